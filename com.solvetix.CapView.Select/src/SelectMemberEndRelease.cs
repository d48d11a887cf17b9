using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
	public class SelectMemberEndRelease : SelectMember
	{
		private System.Windows.Forms.CheckBox chkERZMi;
		private System.Windows.Forms.CheckBox chkERZFi;
		private System.Windows.Forms.CheckBox chkERYMi;
		private System.Windows.Forms.CheckBox chkERYFi;
		private System.Windows.Forms.CheckBox chkERXMi;
		private System.Windows.Forms.CheckBox chkERXFi;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.CheckBox chkERZMj;
		private System.Windows.Forms.CheckBox chkERZFj;
		private System.Windows.Forms.CheckBox chkERYMj;
		private System.Windows.Forms.CheckBox chkERYFj;
		private System.Windows.Forms.CheckBox chkERXMj;
		private System.Windows.Forms.CheckBox chkERXFj;
		private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbReset;
        private System.ComponentModel.Container components = null;

		private com.solvetix.Objects.Bool6D eri;
        private com.solvetix.Objects.Bool6D erj;

		public SelectMemberEndRelease()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.chkERZMi = new System.Windows.Forms.CheckBox();
            this.chkERZFi = new System.Windows.Forms.CheckBox();
            this.chkERYMi = new System.Windows.Forms.CheckBox();
            this.chkERYFi = new System.Windows.Forms.CheckBox();
            this.chkERXMi = new System.Windows.Forms.CheckBox();
            this.chkERXFi = new System.Windows.Forms.CheckBox();
            this.label28 = new System.Windows.Forms.Label();
            this.chkERZMj = new System.Windows.Forms.CheckBox();
            this.chkERZFj = new System.Windows.Forms.CheckBox();
            this.chkERYMj = new System.Windows.Forms.CheckBox();
            this.chkERYFj = new System.Windows.Forms.CheckBox();
            this.chkERXMj = new System.Windows.Forms.CheckBox();
            this.chkERXFj = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.cmbReset = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.label1);
            this.grp.Controls.Add(this.cmbReset);
            this.grp.Controls.Add(this.chkERZMi);
            this.grp.Controls.Add(this.chkERZFi);
            this.grp.Controls.Add(this.chkERYMi);
            this.grp.Controls.Add(this.chkERYFi);
            this.grp.Controls.Add(this.chkERXMi);
            this.grp.Controls.Add(this.chkERXFi);
            this.grp.Controls.Add(this.label28);
            this.grp.Controls.Add(this.chkERZMj);
            this.grp.Controls.Add(this.chkERZFj);
            this.grp.Controls.Add(this.chkERYMj);
            this.grp.Controls.Add(this.chkERYFj);
            this.grp.Controls.Add(this.chkERXMj);
            this.grp.Controls.Add(this.chkERXFj);
            this.grp.Controls.Add(this.label29);
            this.grp.Size = new System.Drawing.Size(327, 212);
            this.grp.Text = "End Release";
            // 
            // chkERZMi
            // 
            this.chkERZMi.AutoSize = true;
            this.chkERZMi.Location = new System.Drawing.Point(83, 134);
            this.chkERZMi.Name = "chkERZMi";
            this.chkERZMi.Size = new System.Drawing.Size(74, 17);
            this.chkERZMi.TabIndex = 166;
            this.chkERZMi.Text = "Z Moment";
            // 
            // chkERZFi
            // 
            this.chkERZFi.AutoSize = true;
            this.chkERZFi.Location = new System.Drawing.Point(8, 134);
            this.chkERZFi.Name = "chkERZFi";
            this.chkERZFi.Size = new System.Drawing.Size(63, 17);
            this.chkERZFi.TabIndex = 165;
            this.chkERZFi.Text = "Z Force";
            // 
            // chkERYMi
            // 
            this.chkERYMi.AutoSize = true;
            this.chkERYMi.Location = new System.Drawing.Point(83, 92);
            this.chkERYMi.Name = "chkERYMi";
            this.chkERYMi.Size = new System.Drawing.Size(74, 17);
            this.chkERYMi.TabIndex = 164;
            this.chkERYMi.Text = "Y Moment";
            // 
            // chkERYFi
            // 
            this.chkERYFi.AutoSize = true;
            this.chkERYFi.Location = new System.Drawing.Point(8, 92);
            this.chkERYFi.Name = "chkERYFi";
            this.chkERYFi.Size = new System.Drawing.Size(63, 17);
            this.chkERYFi.TabIndex = 163;
            this.chkERYFi.Text = "Y Force";
            // 
            // chkERXMi
            // 
            this.chkERXMi.AutoSize = true;
            this.chkERXMi.Location = new System.Drawing.Point(83, 51);
            this.chkERXMi.Name = "chkERXMi";
            this.chkERXMi.Size = new System.Drawing.Size(61, 17);
            this.chkERXMi.TabIndex = 162;
            this.chkERXMi.Text = "Torsion";
            // 
            // chkERXFi
            // 
            this.chkERXFi.AutoSize = true;
            this.chkERXFi.Location = new System.Drawing.Point(8, 51);
            this.chkERXFi.Name = "chkERXFi";
            this.chkERXFi.Size = new System.Drawing.Size(40, 11);
            this.chkERXFi.TabIndex = 161;
            this.chkERXFi.Text = "Axial  F";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(50, 27);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(39, 13);
            this.label28.TabIndex = 160;
            this.label28.Text = "Node I";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkERZMj
            // 
            this.chkERZMj.AutoSize = true;
            this.chkERZMj.Location = new System.Drawing.Point(243, 134);
            this.chkERZMj.Name = "chkERZMj";
            this.chkERZMj.Size = new System.Drawing.Size(74, 17);
            this.chkERZMj.TabIndex = 159;
            this.chkERZMj.Text = "Z Moment";
            // 
            // chkERZFj
            // 
            this.chkERZFj.AutoSize = true;
            this.chkERZFj.Location = new System.Drawing.Point(169, 134);
            this.chkERZFj.Name = "chkERZFj";
            this.chkERZFj.Size = new System.Drawing.Size(63, 17);
            this.chkERZFj.TabIndex = 158;
            this.chkERZFj.Text = "Z Force";
            // 
            // chkERYMj
            // 
            this.chkERYMj.AutoSize = true;
            this.chkERYMj.Location = new System.Drawing.Point(243, 92);
            this.chkERYMj.Name = "chkERYMj";
            this.chkERYMj.Size = new System.Drawing.Size(74, 17);
            this.chkERYMj.TabIndex = 157;
            this.chkERYMj.Text = "Y Moment";
            // 
            // chkERYFj
            // 
            this.chkERYFj.AutoSize = true;
            this.chkERYFj.Location = new System.Drawing.Point(169, 92);
            this.chkERYFj.Name = "chkERYFj";
            this.chkERYFj.Size = new System.Drawing.Size(63, 17);
            this.chkERYFj.TabIndex = 156;
            this.chkERYFj.Text = "Y Force";
            // 
            // chkERXMj
            // 
            this.chkERXMj.AutoSize = true;
            this.chkERXMj.Location = new System.Drawing.Point(243, 51);
            this.chkERXMj.Name = "chkERXMj";
            this.chkERXMj.Size = new System.Drawing.Size(61, 17);
            this.chkERXMj.TabIndex = 155;
            this.chkERXMj.Text = "Torsion";
            // 
            // chkERXFj
            // 
            this.chkERXFj.AutoSize = true;
            this.chkERXFj.Location = new System.Drawing.Point(169, 51);
            this.chkERXFj.Name = "chkERXFj";
            this.chkERXFj.Size = new System.Drawing.Size(38, 11);
            this.chkERXFj.TabIndex = 154;
            this.chkERXFj.Text = "Axial F";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(214, 27);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(41, 13);
            this.label29.TabIndex = 153;
            this.label29.Text = "Node J";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbReset
            // 
            this.cmbReset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbReset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReset.FormattingEnabled = true;
            this.cmbReset.Items.AddRange(new object[] {
            "No Reset",
            "Both Ends to Fully Restraint (No Release)",
            "Both Ends to Partial/No (Moment) Restraint",
            "Both Ends to Fully Pinned (w/ Torsion Release)",
            "I End to Fully Pinned & J End Partially/No Restraint",
            "I End to Partial/No Restraint & J End Fully Pinned",
            "I End to Fully Release (like a cantilever)",
            "J End to Fully Release (like a cantilever)",
            "I End to Partial/No Restraint (w/o Torsion Release)",
            "J End to Partial/No Restraint (w/o torsion Release)",
            "I End to Fully Pinned (w/ Torsion Release)",
            "J End to Fully Pinned (w/ Torsion Release)"});
            this.cmbReset.Location = new System.Drawing.Point(59, 172);
            this.cmbReset.Name = "cmbReset";
            this.cmbReset.Size = new System.Drawing.Size(261, 21);
            this.cmbReset.TabIndex = 167;
            this.cmbReset.SelectedIndexChanged += new System.EventHandler(this.cmbReset_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 175);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 168;
            this.label1.Text = "Reset to";
            // 
            // SelectMemberEndRelease
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(327, 212);
            this.Name = "SelectMemberEndRelease";
            this.Load += new System.EventHandler(this.SelectMemberEndRelease_Load);
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region SelectMember member
		public override string GrpName()
		{
			return grp.Text;
		}

        public override bool CanChange() { return true; }

        public override bool SetParametersIn(DrGenericMember target)
        {
            // The argument order is forces X, Y, Z and then moments X, Y, Z, matching the box
            // layout row by row; swapping any two would store a release on the wrong degree of
            // freedom.
            eri = new com.solvetix.Objects.Bool6D(chkERXFi.Checked, chkERYFi.Checked, chkERZFi.Checked,
                chkERXMi.Checked, chkERYMi.Checked, chkERZMi.Checked);
            erj = new com.solvetix.Objects.Bool6D(chkERXFj.Checked, chkERYFj.Checked, chkERZFj.Checked,
                chkERXMj.Checked, chkERYMj.Checked, chkERZMj.Checked);
            return true;
        }

        public override bool CompareParametersIn(DrGenericMember target, DrGenericMember to)
        {
            return (eri.Equals(((GenericMember)to).CanI.EndRelease) && erj.Equals(((GenericMember)to).CanJ.EndRelease));
        }

        public override bool SetParameters(DrGenericMember from, DrGenericMember to, bool radAbsolute)
        {
            bool modified = false;
            // Both ends are written together whenever either one differs, so an unchanged end is
            // rewritten with an equal value; returning false tells the caller the member was left
            // untouched.
            if (!eri.Equals(((GenericMember)to).CanI.EndRelease) || !erj.Equals(((GenericMember)to).CanJ.EndRelease))
            {
                modified = true;
                ((GenericMember)to).CanI.EndRelease.Set(eri);
                ((GenericMember)to).CanJ.EndRelease.Set(erj);
            }
            return modified;
        }

        private void cmbReset_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (cmbReset.SelectedIndex)
            {
                default:
                    return;
                case 1:
                    IEndReleaseSetTo(false);
                    JEndReleaseSetTo(false);
                    return;
                case 2:
                    IEndPartiallyPinned();
                    JEndPartiallyPinned();
                    return;
                case 3:
                    IEndFullyPinned();
                    JEndFullyPinned();
                    return;
                case 4:
                    IEndFullyPinned();
                    JEndPartiallyPinned();
                    return;
                case 5:
                    IEndPartiallyPinned();
                    JEndFullyPinned();
                    return;
                case 6:
                    IEndReleaseSetTo(true);
                    return;
                case 7:
                    JEndReleaseSetTo(true);
                    return;
                case 8:
                    IEndPartiallyPinned();
                    return;
                case 9:
                    JEndPartiallyPinned();
                    return;
                case 10:
                    IEndFullyPinned();
                    return;
                case 11:
                    JEndFullyPinned();
                    return;
            }
        }

        /// <summary>
        /// Passing true releases all six degrees of freedom at node I (the cantilever-like free
        /// end); passing false restrains all six.
        /// </summary>
        private void IEndReleaseSetTo(bool release)
        {
            chkERXFi.Checked = release;
            chkERYFi.Checked = release;
            chkERZFi.Checked = release;
            chkERXMi.Checked = release;
            chkERYMi.Checked = release;
            chkERZMi.Checked = release;
        }

        private void JEndReleaseSetTo(bool release)
        {
            chkERXFj.Checked = release;
            chkERYFj.Checked = release;
            chkERZFj.Checked = release;
            chkERXMj.Checked = release;
            chkERYMj.Checked = release;
            chkERZMj.Checked = release;
        }

        /// <summary>
        /// Pinned here means the three forces stay restrained while all three moments, torsion
        /// included, are released.
        /// </summary>
        private void IEndFullyPinned()
        {
            chkERXFi.Checked = false;
            chkERYFi.Checked = false;
            chkERZFi.Checked = false;
            chkERXMi.Checked = true;
            chkERYMi.Checked = true;
            chkERZMi.Checked = true;
        }

        /// <summary>
        /// Differs from IEndFullyPinned only in keeping torsion (the X moment) restrained, so just
        /// the Y and Z moments are released.
        /// </summary>
        private void IEndPartiallyPinned()
        {
            chkERXFi.Checked = false;
            chkERYFi.Checked = false;
            chkERZFi.Checked = false;
            chkERXMi.Checked = false;
            chkERYMi.Checked = true;
            chkERZMi.Checked = true;
        }

        /// <summary>
        /// Same pattern as IEndFullyPinned, applied to the node J boxes.
        /// </summary>
        private void JEndFullyPinned()
        {
            chkERXFj.Checked = false;
            chkERYFj.Checked = false;
            chkERZFj.Checked = false;
            chkERXMj.Checked = true;
            chkERYMj.Checked = true;
            chkERZMj.Checked = true;
        }

        /// <summary>
        /// Same pattern as IEndPartiallyPinned, applied to the node J boxes.
        /// </summary>
        private void JEndPartiallyPinned()
        {
            chkERXFj.Checked = false;
            chkERYFj.Checked = false;
            chkERZFj.Checked = false;
            chkERXMj.Checked = false;
            chkERYMj.Checked = true;
            chkERZMj.Checked = true;
        }

        private void SelectMemberEndRelease_Load(object sender, System.EventArgs e)
        {
            // Moving from -1 to index 0 raises SelectedIndexChanged, which falls to the default
            // case, so loading shows "No Reset" without altering any box.
            cmbReset.SelectedIndex = 0;
        }
		#endregion
    }
}
