/*
 * Edits a node's rotational mass as X, Y and Z text boxes, each paired with a check box. Init
 * loads the shared SelectNode.node into the boxes through the unit converter. SetParametersIn
 * writes the boxes back in database units, and RefreshUnit chains the two when the unit system
 * changes. The check boxes limit CompareParametersIn and SetParameters to the chosen axes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Select
{
    public class SelectNodeMassRot : SelectNodeMass
    {
        private Label lblMassR;
        private CheckBox chkZMassR;
        private CheckBox chkYMassR;
        private CheckBox chkXMassR;
        private TextBox txtZMassR;
        private TextBox txtYMassR;
        private TextBox txtXMassR;
        private Container components = null;

        public SelectNodeMassRot()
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
        /// The "kslug" label and the "0.0" defaults are only placeholders until Init replaces them
        /// with the current unit name and the node's values.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMassR = new System.Windows.Forms.Label();
            this.chkZMassR = new System.Windows.Forms.CheckBox();
            this.chkYMassR = new System.Windows.Forms.CheckBox();
            this.chkXMassR = new System.Windows.Forms.CheckBox();
            this.txtZMassR = new System.Windows.Forms.TextBox();
            this.txtYMassR = new System.Windows.Forms.TextBox();
            this.txtXMassR = new System.Windows.Forms.TextBox();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.lblMassR);
            this.grp.Controls.Add(this.chkZMassR);
            this.grp.Controls.Add(this.chkYMassR);
            this.grp.Controls.Add(this.chkXMassR);
            this.grp.Controls.Add(this.txtZMassR);
            this.grp.Controls.Add(this.txtYMassR);
            this.grp.Controls.Add(this.txtXMassR);
            this.grp.Size = new System.Drawing.Size(253, 149);
            this.grp.Text = "Rotational Mass";
            // 
            // lblMassR
            // 
            this.lblMassR.AutoSize = true;
            this.lblMassR.Location = new System.Drawing.Point(194, 77);
            this.lblMassR.Name = "lblMassR";
            this.lblMassR.Size = new System.Drawing.Size(32, 13);
            this.lblMassR.TabIndex = 45;
            this.lblMassR.Text = "kslug";
            this.lblMassR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkZMassR
            // 
            this.chkZMassR.AutoSize = true;
            this.chkZMassR.Location = new System.Drawing.Point(18, 113);
            this.chkZMassR.Name = "chkZMassR";
            this.chkZMassR.Size = new System.Drawing.Size(33, 17);
            this.chkZMassR.TabIndex = 44;
            this.chkZMassR.Text = "Z";
            // 
            // chkYMassR
            // 
            this.chkYMassR.AutoSize = true;
            this.chkYMassR.Location = new System.Drawing.Point(18, 73);
            this.chkYMassR.Name = "chkYMassR";
            this.chkYMassR.Size = new System.Drawing.Size(33, 17);
            this.chkYMassR.TabIndex = 43;
            this.chkYMassR.Text = "Y";
            // 
            // chkXMassR
            // 
            this.chkXMassR.AutoSize = true;
            this.chkXMassR.Location = new System.Drawing.Point(18, 33);
            this.chkXMassR.Name = "chkXMassR";
            this.chkXMassR.Size = new System.Drawing.Size(33, 17);
            this.chkXMassR.TabIndex = 42;
            this.chkXMassR.Text = "X";
            // 
            // txtZMassR
            // 
            this.txtZMassR.Location = new System.Drawing.Point(61, 112);
            this.txtZMassR.Name = "txtZMassR";
            this.txtZMassR.Size = new System.Drawing.Size(120, 20);
            this.txtZMassR.TabIndex = 41;
            this.txtZMassR.TextAlign = HorizontalAlignment.Center;
            this.txtZMassR.Text = "0.0";
            // 
            // txtYMassR
            // 
            this.txtYMassR.Location = new System.Drawing.Point(61, 72);
            this.txtYMassR.Name = "txtYMassR";
            this.txtYMassR.Size = new System.Drawing.Size(120, 20);
            this.txtYMassR.TabIndex = 40;
            this.txtYMassR.TextAlign = HorizontalAlignment.Center;
            this.txtYMassR.Text = "0.0";
            // 
            // txtXMassR
            // 
            this.txtXMassR.Location = new System.Drawing.Point(61, 32);
            this.txtXMassR.Name = "txtXMassR";
            this.txtXMassR.Size = new System.Drawing.Size(120, 20);
            this.txtXMassR.TabIndex = 39;
            this.txtXMassR.TextAlign = HorizontalAlignment.Center;
            this.txtXMassR.Text = "0.0";
            // 
            // SelectNodeMassRot
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(253, 149);
            this.Name = "SelectNodeMassRot";
            this.Text = "SelectNodeMassRot";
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
        /// Converts each stored MassR component from database units to the current rotational-mass
        /// unit, formats it with ToDisplay, and labels the boxes with that unit's name.
        /// </summary>
        private void RefreshUnit0()
        {
            unit.GetLengthUnit();
            lblMassR.Text = unit.GetRotMassUnit();
            txtXMassR.Text = ToDisplay(unit.FromDbRotMass(((Node)SelectNode.node).MassR.X));
            txtYMassR.Text = ToDisplay(unit.FromDbRotMass(((Node)SelectNode.node).MassR.Y));
            txtZMassR.Text = ToDisplay(unit.FromDbRotMass(((Node)SelectNode.node).MassR.Z));
        }

        /// <summary>
        /// Order matters here. With unit.Current set back to prevUnit, the box text is parsed as
        /// old-unit values and stored in the node. Switching to currentUnit then lets RefreshUnit0
        /// show those values in the new unit. Swapping the steps would read old-unit text as
        /// new-unit numbers.
        /// </summary>
        public override void RefreshUnit(int currentUnit, int prevUnit)
        {
            unit.Current = prevUnit;
            SetParametersIn(SelectNode.node);
            unit.Current = currentUnit;
            RefreshUnit0();
        }

        public override bool SetParametersIn(DB.Objects.DrNode target)
        {
            ((Node)target).MassR.X = unit.ToDbRotMass(txtXMassR.Text);
            ((Node)target).MassR.Y = unit.ToDbRotMass(txtYMassR.Text);
            ((Node)target).MassR.Z = unit.ToDbRotMass(txtZMassR.Text);
            return true;
        }

        /// <summary>
        /// Only checked axes are compared, using EqualUnderDisplay. An unchecked axis never makes
        /// the result false, so with nothing checked the result is true.
        /// </summary>
        public override bool CompareParametersIn(DB.Objects.DrNode target, DB.Objects.DrNode node)
        {
            bool ret = true;
            if (chkXMassR.Checked && !ObjectUtil.EqualUnderDisplay(((Node)target).MassR.X, ((Node)node).MassR.X))
            {
                ret = false;
            }

            if (chkYMassR.Checked && !ObjectUtil.EqualUnderDisplay(((Node)target).MassR.Y, ((Node)node).MassR.Y))
            {
                ret = false;
            }

            if (chkZMassR.Checked && !ObjectUtil.EqualUnderDisplay(((Node)target).MassR.Z, ((Node)node).MassR.Z))
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// The three conditions are tested separately, so every checked axis is updated. The method
        /// returns true if any updateData call returned true.
        /// </summary>
        public override bool SetParameters(DB.Objects.DrNode from, DB.Objects.DrNode to, bool radAbsolute)
        {
            bool result = false;
            if (chkXMassR.Checked && updateData(ref ((Node)to).MassR.X, ((Node)from).MassR.X, radAbsolute))
            {
                result = true;
            }
            if (chkYMassR.Checked && updateData(ref ((Node)to).MassR.Y, ((Node)from).MassR.Y, radAbsolute))
            {
                result = true;
            }
            if (chkZMassR.Checked && updateData(ref ((Node)to).MassR.Z, ((Node)from).MassR.Z, radAbsolute))
            {
                result = true;
            }
            return result;
        }
    }
}
