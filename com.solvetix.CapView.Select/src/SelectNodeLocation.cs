/*
 * Provides a location filter for node selection. The user enters X, Y and Z coordinates and a
 * tolerance, then ticks <, = or > for each axis. SetParametersIn parses the text boxes into
 * database length units. RefreshUnit0 writes the stored values back out in the current display
 * unit. CompareParametersIn tests each node's PointT against the stored values. The coordinates
 * sit in a static field, so all instances of the panel share them.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;

using DrNode = com.solvetix.CapView.DB.Objects.DrNode;
using Node = com.solvetix.CapView.Objects.Node;

namespace com.solvetix.CapView.Select
{
    public class SelectNodeLocation : com.solvetix.CapView.Select.SelectNode
    {
        private System.Windows.Forms.CheckBox chkZGt;
        private System.Windows.Forms.CheckBox chkZEq;
        private System.Windows.Forms.CheckBox chkZLs;
        private System.Windows.Forms.CheckBox chkYGt;
        private System.Windows.Forms.CheckBox chkYEq;
        private System.Windows.Forms.CheckBox chkYLs;
        private System.Windows.Forms.CheckBox chkXGt;
        private System.Windows.Forms.CheckBox chkXEq;
        private System.Windows.Forms.CheckBox chkXLs;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtLocationAccuracy;
        private System.Windows.Forms.TextBox txtUnitZ;
        private System.Windows.Forms.TextBox txtUnitY;
        private System.Windows.Forms.TextBox txtUnitX;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txtLocationZ;
        private System.Windows.Forms.TextBox txtLocationY;
        private System.Windows.Forms.TextBox txtLocationX;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox txtAccuracy;

        /// <summary>
        /// Tolerance for the = checks, in database length units. Unlike location, each panel
        /// instance has its own.
        /// </summary>
        private double accuracy = 0.001;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Static, so the last coordinates entered are shared by every instance and outlive any
        /// single panel.
        /// </summary>
        private static com.solvetix.Objects.Double3D location = new com.solvetix.Objects.Double3D();

        public SelectNodeLocation()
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


        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.chkZGt = new System.Windows.Forms.CheckBox();
            this.chkZEq = new System.Windows.Forms.CheckBox();
            this.chkZLs = new System.Windows.Forms.CheckBox();
            this.chkYGt = new System.Windows.Forms.CheckBox();
            this.chkYEq = new System.Windows.Forms.CheckBox();
            this.chkYLs = new System.Windows.Forms.CheckBox();
            this.chkXGt = new System.Windows.Forms.CheckBox();
            this.chkXEq = new System.Windows.Forms.CheckBox();
            this.chkXLs = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtLocationAccuracy = new System.Windows.Forms.TextBox();
            this.txtUnitZ = new System.Windows.Forms.TextBox();
            this.txtUnitY = new System.Windows.Forms.TextBox();
            this.txtUnitX = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.txtLocationZ = new System.Windows.Forms.TextBox();
            this.txtLocationY = new System.Windows.Forms.TextBox();
            this.txtLocationX = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtAccuracy = new System.Windows.Forms.TextBox();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.txtAccuracy);
            this.grp.Controls.Add(this.txtLocationAccuracy);
            this.grp.Controls.Add(this.txtUnitZ);
            this.grp.Controls.Add(this.txtUnitY);
            this.grp.Controls.Add(this.txtUnitX);
            this.grp.Controls.Add(this.txtLocationZ);
            this.grp.Controls.Add(this.txtLocationY);
            this.grp.Controls.Add(this.txtLocationX);
            this.grp.Controls.Add(this.chkZGt);
            this.grp.Controls.Add(this.chkZEq);
            this.grp.Controls.Add(this.chkZLs);
            this.grp.Controls.Add(this.chkYGt);
            this.grp.Controls.Add(this.chkYEq);
            this.grp.Controls.Add(this.chkYLs);
            this.grp.Controls.Add(this.chkXGt);
            this.grp.Controls.Add(this.chkXEq);
            this.grp.Controls.Add(this.chkXLs);
            this.grp.Controls.Add(this.label18);
            this.grp.Controls.Add(this.label42);
            this.grp.Controls.Add(this.label43);
            this.grp.Controls.Add(this.label44);
            this.grp.Controls.Add(this.label45);
            this.grp.Size = new System.Drawing.Size(316, 183);
            this.grp.Text = "Location";
            // 
            // chkZGt
            // 
            this.chkZGt.AutoSize = true;
            this.chkZGt.Location = new System.Drawing.Point(119, 104);
            this.chkZGt.Name = "chkZGt";
            this.chkZGt.Size = new System.Drawing.Size(32, 17);
            this.chkZGt.TabIndex = 12;
            this.chkZGt.Text = ">";
            // 
            // chkZEq
            // 
            this.chkZEq.AutoSize = true;
            this.chkZEq.Location = new System.Drawing.Point(79, 104);
            this.chkZEq.Name = "chkZEq";
            this.chkZEq.Size = new System.Drawing.Size(32, 17);
            this.chkZEq.TabIndex = 11;
            this.chkZEq.Text = "=";
            // 
            // chkZLs
            // 
            this.chkZLs.AutoSize = true;
            this.chkZLs.Location = new System.Drawing.Point(39, 104);
            this.chkZLs.Name = "chkZLs";
            this.chkZLs.Size = new System.Drawing.Size(32, 17);
            this.chkZLs.TabIndex = 10;
            this.chkZLs.Text = "<";
            // 
            // chkYGt
            // 
            this.chkYGt.AutoSize = true;
            this.chkYGt.Location = new System.Drawing.Point(119, 72);
            this.chkYGt.Name = "chkYGt";
            this.chkYGt.Size = new System.Drawing.Size(32, 17);
            this.chkYGt.TabIndex = 9;
            this.chkYGt.Text = ">";
            // 
            // chkYEq
            // 
            this.chkYEq.AutoSize = true;
            this.chkYEq.Location = new System.Drawing.Point(79, 72);
            this.chkYEq.Name = "chkYEq";
            this.chkYEq.Size = new System.Drawing.Size(32, 17);
            this.chkYEq.TabIndex = 8;
            this.chkYEq.Text = "=";
            // 
            // chkYLs
            // 
            this.chkYLs.AutoSize = true;
            this.chkYLs.Location = new System.Drawing.Point(39, 72);
            this.chkYLs.Name = "chkYLs";
            this.chkYLs.Size = new System.Drawing.Size(32, 17);
            this.chkYLs.TabIndex = 7;
            this.chkYLs.Text = "<";
            // 
            // chkXGt
            // 
            this.chkXGt.AutoSize = true;
            this.chkXGt.Location = new System.Drawing.Point(119, 40);
            this.chkXGt.Name = "chkXGt";
            this.chkXGt.Size = new System.Drawing.Size(32, 17);
            this.chkXGt.TabIndex = 6;
            this.chkXGt.Text = ">";
            // 
            // chkXEq
            // 
            this.chkXEq.AutoSize = true;
            this.chkXEq.Location = new System.Drawing.Point(79, 40);
            this.chkXEq.Name = "chkXEq";
            this.chkXEq.Size = new System.Drawing.Size(32, 17);
            this.chkXEq.TabIndex = 5;
            this.chkXEq.Text = "=";
            // 
            // chkXLs
            // 
            this.chkXLs.AutoSize = true;
            this.chkXLs.Location = new System.Drawing.Point(39, 40);
            this.chkXLs.Name = "chkXLs";
            this.chkXLs.Size = new System.Drawing.Size(32, 17);
            this.chkXLs.TabIndex = 4;
            this.chkXLs.Text = "<";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(14, 144);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(85, 9);
            this.label18.TabIndex = 68;
            this.label18.Text = "Accuracy(applicable to =)";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtLocationAccuracy
            // 
            this.txtLocationAccuracy.Location = new System.Drawing.Point(164, 144);
            this.txtLocationAccuracy.Name = "txtLocationAccuracy";
            this.txtLocationAccuracy.Size = new System.Drawing.Size(88, 20);
            this.txtLocationAccuracy.TabIndex = 3;
            this.txtLocationAccuracy.Text = "0.001";
            this.txtLocationAccuracy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtUnitZ
            // 
            this.txtUnitZ.BackColor = System.Drawing.SystemColors.Control;
            this.txtUnitZ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUnitZ.Location = new System.Drawing.Point(268, 104);
            this.txtUnitZ.Name = "txtUnitZ";
            this.txtUnitZ.Size = new System.Drawing.Size(24, 13);
            this.txtUnitZ.TabIndex = 66;
            this.txtUnitZ.Text = "Ft";
            // 
            // txtUnitY
            // 
            this.txtUnitY.BackColor = System.Drawing.SystemColors.Control;
            this.txtUnitY.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUnitY.Location = new System.Drawing.Point(268, 72);
            this.txtUnitY.Name = "txtUnitY";
            this.txtUnitY.Size = new System.Drawing.Size(24, 13);
            this.txtUnitY.TabIndex = 65;
            this.txtUnitY.Text = "Ft";
            // 
            // txtUnitX
            // 
            this.txtUnitX.BackColor = System.Drawing.SystemColors.Control;
            this.txtUnitX.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUnitX.Location = new System.Drawing.Point(268, 40);
            this.txtUnitX.Name = "txtUnitX";
            this.txtUnitX.Size = new System.Drawing.Size(24, 13);
            this.txtUnitX.TabIndex = 64;
            this.txtUnitX.Text = "Ft";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(12, 72);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(14, 13);
            this.label42.TabIndex = 63;
            this.label42.Text = "Y";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(12, 104);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(14, 13);
            this.label43.TabIndex = 62;
            this.label43.Text = "Z";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(12, 40);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(14, 13);
            this.label44.TabIndex = 61;
            this.label44.Text = "X";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtLocationZ
            // 
            this.txtLocationZ.Location = new System.Drawing.Point(164, 104);
            this.txtLocationZ.Name = "txtLocationZ";
            this.txtLocationZ.Size = new System.Drawing.Size(88, 20);
            this.txtLocationZ.TabIndex = 2;
            this.txtLocationZ.Text = "0.0";
            this.txtLocationZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLocationY
            // 
            this.txtLocationY.Location = new System.Drawing.Point(164, 72);
            this.txtLocationY.Name = "txtLocationY";
            this.txtLocationY.Size = new System.Drawing.Size(88, 20);
            this.txtLocationY.TabIndex = 1;
            this.txtLocationY.Text = "0.0";
            this.txtLocationY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLocationX
            // 
            this.txtLocationX.Location = new System.Drawing.Point(164, 40);
            this.txtLocationX.Name = "txtLocationX";
            this.txtLocationX.Size = new System.Drawing.Size(88, 20);
            this.txtLocationX.TabIndex = 0;
            this.txtLocationX.Text = "0.0";
            this.txtLocationX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(168, 16);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(88, 16);
            this.label45.TabIndex = 57;
            this.label45.Text = "Coordinates";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAccuracy
            // 
            this.txtAccuracy.BackColor = System.Drawing.SystemColors.Control;
            this.txtAccuracy.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAccuracy.Location = new System.Drawing.Point(269, 144);
            this.txtAccuracy.Name = "txtAccuracy";
            this.txtAccuracy.Size = new System.Drawing.Size(24, 13);
            this.txtAccuracy.TabIndex = 78;
            this.txtAccuracy.Text = "Ft";
            // 
            // SelectNodeLocation
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(316, 183);
            this.Name = "SelectNodeLocation";
            this.Text = "SelectNodeLocation";
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public override string GrpName()
        {
            return grp.Text;
        }

        public override void Init()
        {
            // Fills the value boxes and unit labels from the stored values before the base
            // initialisation runs.
            this.RefreshUnit0();
            base.Init();
        }

        public override void RefreshUnit(int currentUnit, int prevUnit)
        {
            // The text on screen is still in the previous unit, so it must be parsed under that
            // unit before the switch. Switching first would read the old numbers as if they were
            // in the new unit.
            unit.Current = prevUnit;
            this.SetParametersIn(null);
            unit.Current = currentUnit;

            this.RefreshUnit0();
        }

        private void RefreshUnit0()
        {
            string unitName = unit.GetLengthUnit();
            txtUnitX.Text = unitName;
            txtUnitY.Text = unitName;
            txtUnitZ.Text = unitName;
            txtAccuracy.Text = unitName;

            this.txtLocationX.Text = ToDisplay(unit.FromDbLength(location.X));
            this.txtLocationY.Text = ToDisplay(unit.FromDbLength(location.Y));
            this.txtLocationZ.Text = ToDisplay(unit.FromDbLength(location.Z));
            this.txtLocationAccuracy.Text = ToDisplay(unit.FromDbLength(accuracy));
        }

        public override bool SetParametersIn(DrNode target)
        {
            // The target is not used, and the result is always true. The parsed values replace the
            // stored ones for every later comparison.
            location.X = unit.ToDbLength(this.txtLocationX.Text);
            location.Y = unit.ToDbLength(this.txtLocationY.Text);
            location.Z = unit.ToDbLength(this.txtLocationZ.Text);
            accuracy = unit.ToDbLength(this.txtLocationAccuracy.Text);

            return true;
        }

        public override bool CompareParametersIn(DrNode target, DrNode node)
        {
            // This is a direct cast, so a node that is not a Node throws.
            com.solvetix.Objects.Double3D p = ((Node)node).PointT;

            // The ticked tests are combined with AND. With no box ticked every node passes, and
            // ticking both < and > on one axis rejects every node.
            bool ok = true;

            // The < and > tests are strict, so a node exactly on the coordinate fails both.
            if (chkXLs.Checked && p.X >= location.X) ok = false;
            if (ok && chkYLs.Checked && p.Y >= location.Y) ok = false;
            if (ok && chkZLs.Checked && p.Z >= location.Z) ok = false;

            if (ok && chkXGt.Checked && p.X <= location.X) ok = false;
            if (ok && chkYGt.Checked && p.Y <= location.Y) ok = false;
            if (ok && chkZGt.Checked && p.Z <= location.Z) ok = false;

            // The = test accepts the closed band location ± accuracy. For example, with X 10 and
            // accuracy 0.001, 9.9995 passes and 10.002 is rejected.
            if (ok && chkXEq.Checked && (p.X > (location.X + accuracy) || p.X < (location.X - accuracy))) ok = false;
            if (ok && chkYEq.Checked && (p.Y > (location.Y + accuracy) || p.Y < (location.Y - accuracy))) ok = false;
            if (ok && chkZEq.Checked && (p.Z > (location.Z + accuracy) || p.Z < (location.Z - accuracy))) ok = false;

            return ok;
        }
    }
}
