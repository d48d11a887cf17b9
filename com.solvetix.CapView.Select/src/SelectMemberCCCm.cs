/*
 * Edits a member's code-check Cm settings for the Y and Z directions. A Local check box shows or
 * hides two groups, and each group pairs a choice list with a text box that is shown only for the
 * fifth, user-specified entry. Init and the check box handler both go through SetCCCm, so the
 * groups' visibility follows the check box. SetParametersIn turns each list index and text into
 * one Cm value on the target. CompareParametersIn checks a member against that target, and
 * SetParameters copies the local flag and, when local, the values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
    public class SelectMemberCCCm : SelectMember
    {
        public SelectMemberCCCm()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code
        private System.Windows.Forms.GroupBox grpCmZ;
        private System.Windows.Forms.GroupBox grpCmY;
        private System.Windows.Forms.CheckBox chkCCCmLocal;
  private System.Windows.Forms.ComboBox cmbCmY;
  private System.Windows.Forms.ComboBox cmbCmZ;
  private System.Windows.Forms.TextBox txtCmZ;
  private System.Windows.Forms.TextBox txtCmY;
  private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpCmZ = new System.Windows.Forms.GroupBox();
            this.txtCmZ = new System.Windows.Forms.TextBox();
            this.cmbCmZ = new System.Windows.Forms.ComboBox();
            this.grpCmY = new System.Windows.Forms.GroupBox();
            this.txtCmY = new System.Windows.Forms.TextBox();
            this.cmbCmY = new System.Windows.Forms.ComboBox();
            this.chkCCCmLocal = new System.Windows.Forms.CheckBox();
            this.grp.SuspendLayout();
            this.grpCmZ.SuspendLayout();
            this.grpCmY.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.grpCmZ);
            this.grp.Controls.Add(this.grpCmY);
            this.grp.Controls.Add(this.chkCCCmLocal);
            this.grp.Size = new System.Drawing.Size(297, 176);
            this.grp.Text = "Code Check Cm Equation";
            // 
            // grpCmZ
            // 
            this.grpCmZ.Controls.Add(this.txtCmZ);
            this.grpCmZ.Controls.Add(this.cmbCmZ);
            this.grpCmZ.Location = new System.Drawing.Point(80, 101);
            this.grpCmZ.Name = "grpCmZ";
            this.grpCmZ.Size = new System.Drawing.Size(200, 67);
            this.grpCmZ.TabIndex = 9;
            this.grpCmZ.TabStop = false;
            this.grpCmZ.Text = "CmZ";
            this.grpCmZ.Enter += new System.EventHandler(this.grpCmZ_Enter);
            // 
            // txtCmZ
            // 
            this.txtCmZ.Location = new System.Drawing.Point(15, 39);
            this.txtCmZ.Name = "txtCmZ";
            this.txtCmZ.Size = new System.Drawing.Size(169, 20);
            this.txtCmZ.TabIndex = 160;
            this.txtCmZ.Text = "0.85";
            this.txtCmZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbCmZ
            // 
            this.cmbCmZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCmZ.FormattingEnabled = true;
            this.cmbCmZ.Items.AddRange(new object[] {
            "A (0.85)",
            "B (0.6-0.4 M1/M2)",
            "C (1.0-0.4 fa/fe\')",
            "D (1.0)",
            "E (User\'s Specified)"});
            this.cmbCmZ.Location = new System.Drawing.Point(15, 13);
            this.cmbCmZ.Name = "cmbCmZ";
            this.cmbCmZ.Size = new System.Drawing.Size(169, 21);
            this.cmbCmZ.TabIndex = 159;
            this.cmbCmZ.SelectedIndexChanged += new System.EventHandler(this.cmbCmZ_SelectedIndexChanged);
            // 
            // grpCmY
            // 
            this.grpCmY.Controls.Add(this.txtCmY);
            this.grpCmY.Controls.Add(this.cmbCmY);
            this.grpCmY.Location = new System.Drawing.Point(80, 22);
            this.grpCmY.Name = "grpCmY";
            this.grpCmY.Size = new System.Drawing.Size(200, 73);
            this.grpCmY.TabIndex = 8;
            this.grpCmY.TabStop = false;
            this.grpCmY.Text = "CmY";
            this.grpCmY.Enter += new System.EventHandler(this.grpCmY_Enter);
            // 
            // txtCmY
            // 
            this.txtCmY.Location = new System.Drawing.Point(15, 45);
            this.txtCmY.Name = "txtCmY";
            this.txtCmY.Size = new System.Drawing.Size(169, 20);
            this.txtCmY.TabIndex = 159;
            this.txtCmY.Text = "0.85";
            this.txtCmY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbCmY
            // 
            this.cmbCmY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCmY.FormattingEnabled = true;
            this.cmbCmY.Items.AddRange(new object[] {
            "A (0.85)",
            "B (0.6-0.4 M1/M2)",
            "C (1.0-0.4 fa/fe\')",
            "D (1.0)",
            "E (User\'s Specified)"});
            this.cmbCmY.Location = new System.Drawing.Point(15, 18);
            this.cmbCmY.Name = "cmbCmY";
            this.cmbCmY.Size = new System.Drawing.Size(169, 21);
            this.cmbCmY.TabIndex = 158;
            this.cmbCmY.SelectedIndexChanged += new System.EventHandler(this.cmbCmY_SelectedIndexChanged);
            // 
            // chkCCCmLocal
            // 
            this.chkCCCmLocal.AutoSize = true;
            this.chkCCCmLocal.Location = new System.Drawing.Point(16, 22);
            this.chkCCCmLocal.Name = "chkCCCmLocal";
            this.chkCCCmLocal.Size = new System.Drawing.Size(35, 11);
            this.chkCCCmLocal.TabIndex = 7;
            this.chkCCCmLocal.Text = "Local";
            this.chkCCCmLocal.CheckedChanged += new System.EventHandler(this.chkCCCmLocal_CheckedChanged);
            // 
            // SelectMemberCCCm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(297, 176);
            this.Name = "SelectMemberCCCm";
            this.Load += new System.EventHandler(this.SelectMemberCCCm_Load);
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.grpCmZ.ResumeLayout(false);
            this.grpCmZ.PerformLayout();
            this.grpCmY.ResumeLayout(false);
            this.grpCmY.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #endregion

        #region override
        /// <summary>
        /// Returns the group caption set in InitializeComponent, so the caption also serves as the
        /// panel's name.
        /// </summary>
        public override string GrpName()
        {
            return grp.Text;
        }

        public override bool CanChange()
        {
            return true;
        }

        /// <summary>
        /// Refresh data, 
        /// </summary>
        public override void Init()
        {
            // Visibility is reapplied from the check box's current state before the base class
            // refresh runs.
            SetCCCm();
            base.Init();
        }

        /// <summary>
        /// Set parameters in memory;
        /// </summary>
        public override bool SetParametersIn(DrGenericMember target)
        {
            ((GenericMember)target).CmYTypeValue = DrGenericMember.GetCmTypeValue(cmbCmY.SelectedIndex, txtCmY.Text);
            ((GenericMember)target).CmZTypeValue = DrGenericMember.GetCmTypeValue(cmbCmZ.SelectedIndex, txtCmZ.Text);

            // Both values are written whether or not Local is checked; CompareParametersIn and
            // SetParameters decide whether they are used.
            return true;
        }

        /// <summary>
        /// Compare new parameters with dialog's; return true if same;
        /// </summary>
        public override bool CompareParametersIn(DrGenericMember target, DrGenericMember member)
        {
            // if local setting is different, return false directly;
            bool same = (((GenericMember)member).IsLocalCm == chkCCCmLocal.Checked);
            // Values are compared only when both the member and the dialog say local. If both are
            // non-local, the result stays true without looking at Cm values: member.IsLocalCm
            // false with the box unchecked gives true.
            if (same && chkCCCmLocal.Checked)
            {
                same = (((GenericMember)member).CmYTypeValue == ((GenericMember)target).CmYTypeValue);
                if (same)
                {
                    // Z is compared only after Y matched, so the first difference decides the
                    // result.
                    same = (((GenericMember)member).CmZTypeValue == ((GenericMember)target).CmZTypeValue);
                }
            }

            return same;
        }

        /// <summary>
        /// Set paramters to selected/related members
        /// </summary>
        /// <param name="from">source object, where to get data from</param>
        /// <param name="to">target object, where to set data</param>
        public override bool SetParameters(DrGenericMember from, DrGenericMember to, bool radAbsolute)
        {
            // The local flag is written to every target regardless of the check box, and its
            // result seeds changed.
            bool changed = updateData(ref ((GenericMember)to).IsLocalCm, chkCCCmLocal.Checked);
            if (chkCCCmLocal.Checked)
            {// if local setting becomes false from true, no need to set cm values, but need to set IsLocalCm to false
                // Values come from the from member, not from the controls, and true is always
                // passed as the third argument whatever radAbsolute the caller gave.
                if (updateData(ref ((GenericMember)to).CmYTypeValue, ((GenericMember)from).CmYTypeValue, true))
                    changed = true;
                if (updateData(ref ((GenericMember)to).CmZTypeValue, ((GenericMember)from).CmZTypeValue, true))
                    changed = true; 
            }

            return changed;
        }
        #endregion

        #region local private
        /// <summary>
        /// Shows both Cm groups only when Local is checked; hiding a group leaves its list and text
        /// values as they were.
        /// </summary>
        private void SetCCCm()
        {
            if (chkCCCmLocal.Checked)
            {
                grpCmY.Visible = true;
                grpCmZ.Visible = true;
            }
            else
            {
                grpCmY.Visible = false;
                grpCmZ.Visible = false;
            }
        }
        #endregion

        private void grpCmZ_Enter(object sender, EventArgs e)
        {

        }

        private void chkCCCmLocal_CheckedChanged(object sender, EventArgs e)
        {
            SetCCCm();
        }

        private void grpCmY_Enter(object sender, EventArgs e)
        {

        }

        private void SelectMemberCCCm_Load(object sender, EventArgs e)
        {

        }

        private void cmbCmY_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 4 is the fifth item, "E (User's Specified)", which shows the text box; every
            // other index hides it.
            if (cmbCmY.SelectedIndex == 4)
            {
                txtCmY.Visible = true;
            }
            else
            {
                txtCmY.Visible = false;
            }
        }

        private void cmbCmZ_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as for Y: only index 4 shows the Z text box.
            if (cmbCmZ.SelectedIndex == 4)
            {
                txtCmZ.Visible = true;
            }
            else
            {
                txtCmZ.Visible = false;
            }
        }
    }
}
