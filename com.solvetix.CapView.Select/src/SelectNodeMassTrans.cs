/*
 * Edits a node's translational mass through three axis text boxes, each with a check box beside
 * it. The values pass through the unit converter in both directions. Init and RefreshUnit0 display
 * the shared SelectNode.node in the current mass unit, and SetParametersIn parses the boxes back
 * into database units. The check boxes choose which axes are compared or copied between nodes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Select
{
    public class SelectNodeMassTrans : SelectNodeMass
    {
        private Label lblMassT;
        private CheckBox chkZMassT;
        private CheckBox chkYMassT;
        private CheckBox chkXMassT;
        private TextBox txtZMassT;
        private TextBox txtYMassT;
        private TextBox txtXMassT;
        private Container components = null;

        public SelectNodeMassTrans()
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
        /// The "kSlug" label and the "0.0" texts are only designer defaults, which Init overwrites
        /// with the current unit name and the node's MassT values.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMassT = new System.Windows.Forms.Label();
            this.chkZMassT = new System.Windows.Forms.CheckBox();
            this.chkYMassT = new System.Windows.Forms.CheckBox();
            this.chkXMassT = new System.Windows.Forms.CheckBox();
            this.txtZMassT = new System.Windows.Forms.TextBox();
            this.txtYMassT = new System.Windows.Forms.TextBox();
            this.txtXMassT = new System.Windows.Forms.TextBox();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.lblMassT);
            this.grp.Controls.Add(this.chkZMassT);
            this.grp.Controls.Add(this.chkYMassT);
            this.grp.Controls.Add(this.chkXMassT);
            this.grp.Controls.Add(this.txtZMassT);
            this.grp.Controls.Add(this.txtYMassT);
            this.grp.Controls.Add(this.txtXMassT);
            this.grp.Size = new System.Drawing.Size(250, 154);
            this.grp.Text = "Translational Mass";
            // 
            // lblMassT
            // 
            this.lblMassT.AutoSize = true;
            this.lblMassT.Location = new System.Drawing.Point(197, 72);
            this.lblMassT.Name = "lblMassT";
            this.lblMassT.Size = new System.Drawing.Size(34, 13);
            this.lblMassT.TabIndex = 35;
            this.lblMassT.Text = "kSlug";
            // 
            // chkZMassT
            // 
            this.chkZMassT.AutoSize = true;
            this.chkZMassT.Location = new System.Drawing.Point(21, 113);
            this.chkZMassT.Name = "chkZMassT";
            this.chkZMassT.Size = new System.Drawing.Size(33, 17);
            this.chkZMassT.TabIndex = 34;
            this.chkZMassT.Text = "Z";
            // 
            // chkYMassT
            // 
            this.chkYMassT.AutoSize = true;
            this.chkYMassT.Location = new System.Drawing.Point(20, 73);
            this.chkYMassT.Name = "chkYMassT";
            this.chkYMassT.Size = new System.Drawing.Size(33, 17);
            this.chkYMassT.TabIndex = 33;
            this.chkYMassT.Text = "Y";
            // 
            // chkXMassT
            // 
            this.chkXMassT.AutoSize = true;
            this.chkXMassT.Location = new System.Drawing.Point(20, 33);
            this.chkXMassT.Name = "chkXMassT";
            this.chkXMassT.Size = new System.Drawing.Size(33, 17);
            this.chkXMassT.TabIndex = 32;
            this.chkXMassT.Text = "X";
            // 
            // txtZMassT
            // 
            this.txtZMassT.Location = new System.Drawing.Point(60, 112);
            this.txtZMassT.Name = "txtZMassT";
            this.txtZMassT.Size = new System.Drawing.Size(131, 20);
            this.txtZMassT.TabIndex = 31;
            this.txtZMassT.TextAlign = HorizontalAlignment.Center;
            this.txtZMassT.Text = "0.0";
            // 
            // txtYMassT
            // 
            this.txtYMassT.Location = new System.Drawing.Point(60, 72);
            this.txtYMassT.Name = "txtYMassT";
            this.txtYMassT.Size = new System.Drawing.Size(131, 20);
            this.txtYMassT.TabIndex = 30;
            this.txtYMassT.TextAlign = HorizontalAlignment.Center;
            this.txtYMassT.Text = "0.0";
            // 
            // txtXMassT
            // 
            this.txtXMassT.Location = new System.Drawing.Point(60, 32);
            this.txtXMassT.Name = "txtXMassT";
            this.txtXMassT.Size = new System.Drawing.Size(131, 20);
            this.txtXMassT.TabIndex = 36;
            this.txtXMassT.TextAlign = HorizontalAlignment.Center;
            this.txtXMassT.Text = "0.0";
            // 
            // SelectNodeMassTrans
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(250, 154);
            this.Name = "SelectNodeMassTrans";
            this.Text = "SelectNodeMassTrans";
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public override string GrpName()
        {
            return grp.Text;
        }

        public override void Init()
        {
            RefreshUnit0();
            base.Init();
        }

        /// <summary>
        /// Each MassT component goes through FromDbMass, then ToDisplay. The label text comes from
        /// GetMassUnit, so the boxes and their unit name always come from the same converter state.
        /// </summary>
        private void RefreshUnit0()
        {
            lblMassT.Text = unit.GetMassUnit();
            txtXMassT.Text = ToDisplay(unit.FromDbMass(((Objects.Node)SelectNode.node).MassT.X));
            txtYMassT.Text = ToDisplay(unit.FromDbMass(((Objects.Node)SelectNode.node).MassT.Y));
            txtZMassT.Text = ToDisplay(unit.FromDbMass(((Objects.Node)SelectNode.node).MassT.Z));
        }

        /// <summary>
        /// Parsing happens under the previous unit and display under the new one. If the boxes
        /// showed "2.0" before the switch, that 2.0 is stored as old units and then reappears
        /// converted to the new unit. Skipping the first step would leave the text unconverted.
        /// </summary>
        public override void RefreshUnit(int currentUnit, int prevUnit)
        {
            unit.Current = prevUnit;
            SetParametersIn(SelectNode.node);
            unit.Current = currentUnit;
            RefreshUnit0();
        }

        /// <summary>
        /// Always returns true. It overwrites all three components whether or not their check boxes
        /// are ticked.
        /// </summary>
        public override bool SetParametersIn(DB.Objects.DrNode target)
        {
            ((Objects.Node)target).MassT.X = unit.ToDbMass(txtXMassT.Text);
            ((Objects.Node)target).MassT.Y = unit.ToDbMass(txtYMassT.Text);
            ((Objects.Node)target).MassT.Z = unit.ToDbMass(txtZMassT.Text);
            return true;
        }

        /// <summary>
        /// Unchecked axes are skipped, so the result only turns false when a checked axis differs
        /// under EqualUnderDisplay. With no axis checked, the method returns true.
        /// </summary>
        public override bool CompareParametersIn(DB.Objects.DrNode target, DB.Objects.DrNode node)
        {
            bool ret = true;
            if (chkXMassT.Checked && !ObjectUtil.EqualUnderDisplay(((Objects.Node)target).MassT.X, ((Objects.Node)node).MassT.X))
            {
                ret = false;
            }

            if (chkYMassT.Checked && !ObjectUtil.EqualUnderDisplay(((Objects.Node)target).MassT.Y, ((Objects.Node)node).MassT.Y))
            {
                ret = false;
            }

            if (chkZMassT.Checked && !ObjectUtil.EqualUnderDisplay(((Objects.Node)target).MassT.Z, ((Objects.Node)node).MassT.Z))
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Each checked axis passes its target field by ref, together with the source value and the
        /// radAbsolute flag, to updateData. A true from any axis makes the result true.
        /// </summary>
        public override bool SetParameters(DB.Objects.DrNode from, DB.Objects.DrNode to, bool radAbsolute)
        {
            bool result = false;
            if (chkXMassT.Checked && updateData(ref ((Objects.Node)to).MassT.X, ((Objects.Node)from).MassT.X, radAbsolute))
            {
                result = true;
            }
            if (chkYMassT.Checked && updateData(ref ((Objects.Node)to).MassT.Y, ((Objects.Node)from).MassT.Y, radAbsolute))
            {
                result = true;
            }
            if (chkZMassT.Checked && updateData(ref ((Objects.Node)to).MassT.Z, ((Objects.Node)from).MassT.Z, radAbsolute))
            {
                result = true;
            }
            return result;
        }
    }
}
