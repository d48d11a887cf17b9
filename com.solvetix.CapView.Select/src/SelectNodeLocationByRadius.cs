/*
 * A node-selection panel that matches nodes whose 3D distance from a center point is within a
 * tolerance of a given radius, and can move nodes onto that radius. The center, radius and
 * tolerance are typed as text in display units and kept in fields in stored units: SetParametersIn
 * reads the boxes into the fields through unit.ToDbLength, and RefreshUnit0 writes the fields back
 * through unit.FromDbLength. CompareParametersIn and SetParameters use only the fields, so
 * SetParametersIn must run first for them to see what was typed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Select
{
    public class SelectNodeLocationByRadius : SelectNode
    {
        /// <summary>
        /// Stored-unit lengths. accuracy is the allowed deviation shown as "Effective Ring Width".
        /// radius starts at 0, so Init replaces the designer's "100.0" with 0 unless
        /// SetParametersIn has already run.
        /// </summary>
        private double accuracy = 1.0,
                       radius = 0;
        /// <summary>
        /// Static, so the center is shared by every instance of this panel and kept between uses.
        /// Accuracy and radius belong to each instance.
        /// </summary>
        private static Double3D center = new Double3D();

        private Label label18;
    private TextBox txtLocationAccuracy;
        /// <summary>
        /// lblRadius and lblWidth are borderless text boxes used as unit captions; RefreshUnit0
        /// sets them to the current length unit name.
        /// </summary>
        private TextBox lblRadius;
        private Label label42;
    private Label label43;
    private Label label44;
    private TextBox txtLocationZ;
        private TextBox txtLocationY;
        private TextBox txtLocationX;
        private TextBox lblWidth;
        private Label label1;
        private GroupBox grpCoord;
        private TextBox txtRadius;
        private Container components = null;

        public SelectNodeLocationByRadius()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The controls are added to grp, the group box inherited from the base class, which also
        /// supplies the caption that GrpName returns.
        /// </summary>
        private void InitializeComponent()
        {
            this.label18 = new System.Windows.Forms.Label();
            this.txtLocationAccuracy = new System.Windows.Forms.TextBox();
            this.lblRadius = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.txtLocationZ = new System.Windows.Forms.TextBox();
            this.txtLocationY = new System.Windows.Forms.TextBox();
            this.txtLocationX = new System.Windows.Forms.TextBox();
            this.lblWidth = new System.Windows.Forms.TextBox();
            this.grpCoord = new System.Windows.Forms.GroupBox();
            this.txtRadius = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grp.SuspendLayout();
            this.grpCoord.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.txtRadius);
            this.grp.Controls.Add(this.label1);
            this.grp.Controls.Add(this.grpCoord);
            this.grp.Controls.Add(this.lblWidth);
            this.grp.Controls.Add(this.txtLocationAccuracy);
            this.grp.Controls.Add(this.lblRadius);
            this.grp.Controls.Add(this.label18);
            this.grp.Size = new System.Drawing.Size(316, 187);
            this.grp.Text = "Location by Radius";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(15, 144);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(105, 13);
            this.label18.TabIndex = 68;
            this.label18.Text = "Effective Ring Width";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLocationAccuracy
            // 
            this.txtLocationAccuracy.Location = new System.Drawing.Point(160, 146);
            this.txtLocationAccuracy.Name = "txtLocationAccuracy";
            this.txtLocationAccuracy.Size = new System.Drawing.Size(88, 20);
            this.txtLocationAccuracy.TabIndex = 3;
            this.txtLocationAccuracy.Text = "1.0";
            this.txtLocationAccuracy.TextAlign = HorizontalAlignment.Center;
            // 
            // lblRadius
            // 
            this.lblRadius.BackColor = System.Drawing.SystemColors.Control;
            this.lblRadius.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblRadius.Location = new System.Drawing.Point(268, 120);
            this.lblRadius.Name = "lblRadius";
            this.lblRadius.Size = new System.Drawing.Size(24, 13);
            this.lblRadius.TabIndex = 66;
            this.lblRadius.Text = "Ft";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(136, 25);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(14, 13);
            this.label42.TabIndex = 63;
            this.label42.Text = "Y";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(224, 25);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(14, 13);
            this.label43.TabIndex = 62;
            this.label43.Text = "Z";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(41, 25);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(14, 13);
            this.label44.TabIndex = 61;
            this.label44.Text = "X";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtLocationZ
            // 
            this.txtLocationZ.Location = new System.Drawing.Point(192, 45);
            this.txtLocationZ.Name = "txtLocationZ";
            this.txtLocationZ.Size = new System.Drawing.Size(80, 20);
            this.txtLocationZ.TabIndex = 2;
            this.txtLocationZ.Text = "0.0";
            this.txtLocationZ.TextAlign = HorizontalAlignment.Center;
            // 
            // txtLocationY
            // 
            this.txtLocationY.Location = new System.Drawing.Point(104, 45);
            this.txtLocationY.Name = "txtLocationY";
            this.txtLocationY.Size = new System.Drawing.Size(80, 20);
            this.txtLocationY.TabIndex = 1;
            this.txtLocationY.Text = "0.0";
            this.txtLocationY.TextAlign = HorizontalAlignment.Center;
            // 
            // txtLocationX
            // 
            this.txtLocationX.Location = new System.Drawing.Point(8, 45);
            this.txtLocationX.Name = "txtLocationX";
            this.txtLocationX.Size = new System.Drawing.Size(80, 20);
            this.txtLocationX.TabIndex = 0;
            this.txtLocationX.Text = "0.0";
            this.txtLocationX.TextAlign = HorizontalAlignment.Center;
            // 
            // lblWidth
            // 
            this.lblWidth.BackColor = System.Drawing.SystemColors.Control;
            this.lblWidth.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblWidth.Location = new System.Drawing.Point(268, 150);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(24, 13);
            this.lblWidth.TabIndex = 78;
            this.lblWidth.Text = "Ft";
            // 
            // grpCoord
            // 
            this.grpCoord.Controls.Add(this.txtLocationY);
            this.grpCoord.Controls.Add(this.label42);
            this.grpCoord.Controls.Add(this.label43);
            this.grpCoord.Controls.Add(this.label44);
            this.grpCoord.Controls.Add(this.txtLocationX);
            this.grpCoord.Controls.Add(this.txtLocationZ);
            this.grpCoord.Location = new System.Drawing.Point(8, 24);
            this.grpCoord.Name = "grpCoord";
            this.grpCoord.Size = new System.Drawing.Size(288, 80);
            this.grpCoord.TabIndex = 79;
            this.grpCoord.TabStop = false;
            this.grpCoord.Text = "Circular Center Location";
            // 
            // txtRadius
            // 
            this.txtRadius.Location = new System.Drawing.Point(160, 114);
            this.txtRadius.Name = "txtRadius";
            this.txtRadius.Size = new System.Drawing.Size(88, 20);
            this.txtRadius.TabIndex = 80;
            this.txtRadius.Text = "100.0";
            this.txtRadius.TextAlign = HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 81;
            this.label1.Text = "Ring Radius";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SelectNodeLocationByRadius
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(316, 187);
            this.Name = "SelectNodeLocationByRadius";
            this.Text = "SelectNodeLocationByRadius";
            this.Load += new System.EventHandler(this.SelectNodeLocationByRadius_Load);
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.grpCoord.ResumeLayout(false);
            this.grpCoord.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        public override string GrpName()
        {
            return grp.Text;
        }

        /// <summary>
        /// Returning true lets the caller use SetParameters to move matched nodes.
        /// </summary>
        public override bool CanChange()
        {
            return true;
        }

        public override void Init()
        {
            // Fills the boxes from the stored fields in the current unit before the base
            // initialization runs.
            RefreshUnit0();
            base.Init();
        }

        /// <summary>
        /// The text boxes still hold values in the previous unit, so they are read under prevUnit
        /// before switching. Reading them after the switch would convert them wrongly. The target
        /// is ignored, so null is passed.
        /// </summary>
        public override void RefreshUnit(int currentUnit, int prevUnit)
        {
            unit.Current = prevUnit;
            SetParametersIn(null);
            unit.Current = currentUnit;
            RefreshUnit0();
        }

        /// <summary>
        /// Converts the stored fields to display text under unit.Current. Because center is static,
        /// the boxes can show a center entered in another instance of this panel.
        /// </summary>
        private void RefreshUnit0()
        {
            String s = unit.GetLengthUnit();
            lblRadius.Text = s;
            txtLocationX.Text = ToDisplay(unit.FromDbLength(center.X));
            txtLocationY.Text = ToDisplay(unit.FromDbLength(center.Y));
            txtLocationZ.Text = ToDisplay(unit.FromDbLength(center.Z));

            lblWidth.Text = s;
            lblRadius.Text = s;
            txtLocationAccuracy.Text = ToDisplay(unit.FromDbLength(accuracy));
            txtRadius.Text = ToDisplay(unit.FromDbLength(radius));
        }

        /// <summary>
        /// Ignores target. The panel's own center, accuracy and radius keep the stored-unit values.
        /// </summary>
        public override bool SetParametersIn(DB.Objects.DrNode target)
        {
            // Each box is converted independently; the order of the five reads does not matter.
            center.X = unit.ToDbLength(txtLocationX.Text);
            center.Y = unit.ToDbLength(txtLocationY.Text);
            center.Z = unit.ToDbLength(txtLocationZ.Text);

            accuracy = unit.ToDbLength(txtLocationAccuracy.Text);
            radius = unit.ToDbLength(txtRadius.Text);

            return true;
        }

        /// <summary>
        /// A node matches when its distance from center is within accuracy of radius, inclusive.
        /// With radius 100 and accuracy 1, distances from 99 to 101 match and 101.5 does not.
        /// </summary>
        public override bool CompareParametersIn(DB.Objects.DrNode target, DB.Objects.DrNode node)
        {
                Double3D center1 = ((Objects.Node)node).PointT;
                bool ok = true;
                // The target parameter is not used. Example: with center (0,0,0), radius 100 and
                // accuracy 1, a node at (60,80,0) is 100 away, so the difference is 0 and it
                // matches.
                if (Math.Abs(center.GetDistanceTo(center1) - radius) > accuracy)
                {
                    ok = false;
                }

                return ok;
        }

        /// <summary>
        /// Replaces the node's point with center plus the direction from center to the node, scaled to
        /// radius length. Returns true only if that differs from the current point.
        /// </summary>
        public override bool SetParameters(DB.Objects.DrNode from, DB.Objects.DrNode to, bool radAbsolute)
        {
            bool result = false;
            // Example: with center (0,0,0), radius 100 and node (3,4,0), the direction (3,4,0)
            // becomes (0.6,0.8,0), then (60,80,0) after scaling, and (60,80,0) after the center is
            // added back.
            Double3D vec = ((Objects.Node)to).PointT-center;
            vec.NormalizeItSelf();
            vec.MultipliedBy(radius);
            vec.Add(center);

            // The new position is written into the node's existing PointT object, so the return
            // value tells the caller whether the node changed.
            if( ! vec.EqualD( ((Objects.Node)to).PointT) )
            {
                ((Objects.Node)to).PointT.Set(vec);
                result = true;
            }

            return result;
        }


        /// <summary>
        /// This handler is wired to Load but does nothing; all filling happens in Init.
        /// </summary>
        private void SelectNodeLocationByRadius_Load(object sender, EventArgs e)
        {

        }
    }
}
