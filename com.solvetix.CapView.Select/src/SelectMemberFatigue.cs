/*
 * Sets the fatigue-check value of members for each end. Each end has a check box that decides
 * whether that end is touched, and a list whose index (0 no fatigue analysis, 1 perform it) is the
 * value compared with and written to FatigueCheck. Nothing is snapshotted, so CompareParametersIn
 * and SetParameters read the controls directly at call time. Ticking a box enables its list
 * through the CheckedChanged handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
	public class SelectMemberFatigue : SelectMember
	{
        private System.Windows.Forms.ComboBox cmbIEnd;
        private System.Windows.Forms.ComboBox cmbJEnd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkIEnd;
        private System.Windows.Forms.CheckBox chkJEnd;
        private System.ComponentModel.Container components = null;

		public SelectMemberFatigue()
		{
			InitializeComponent();

		}

		// Clean up any resources being used.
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
            this.cmbIEnd = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbJEnd = new System.Windows.Forms.ComboBox();
            this.chkIEnd = new System.Windows.Forms.CheckBox();
            this.chkJEnd = new System.Windows.Forms.CheckBox();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.chkJEnd);
            this.grp.Controls.Add(this.chkIEnd);
            this.grp.Controls.Add(this.cmbJEnd);
            this.grp.Controls.Add(this.label1);
            this.grp.Controls.Add(this.cmbIEnd);
            this.grp.Size = new System.Drawing.Size(292, 165);
            this.grp.Text = "Perform Fatigue Analysis";
            // 
            // cmbIEnd
            // 
            this.cmbIEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbIEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIEnd.ItemHeight = 13;
            this.cmbIEnd.Items.AddRange(new object[] {
            "No Fatigue Analysis",
            "Perform Fatigue Analysis"});
            this.cmbIEnd.Location = new System.Drawing.Point(73, 55);
            this.cmbIEnd.Name = "cmbIEnd";
            this.cmbIEnd.Size = new System.Drawing.Size(201, 21);
            this.cmbIEnd.TabIndex = 64;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 65;
            // 
            // cmbJEnd
            // 
            this.cmbJEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbJEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJEnd.ItemHeight = 13;
            this.cmbJEnd.Items.AddRange(new object[] {
            "No Fatigue Analysis",
            "Perform Fatigue Analysis"});
            this.cmbJEnd.Location = new System.Drawing.Point(73, 125);
            this.cmbJEnd.Name = "cmbJEnd";
            this.cmbJEnd.Size = new System.Drawing.Size(201, 21);
            this.cmbJEnd.TabIndex = 66;
            // 
            // chkIEnd
            // 
            this.chkIEnd.AutoSize = true;
            this.chkIEnd.Location = new System.Drawing.Point(15, 28);
            this.chkIEnd.Name = "chkIEnd";
            this.chkIEnd.Size = new System.Drawing.Size(183, 17);
            this.chkIEnd.TabIndex = 68;
            this.chkIEnd.Text = "For Fatigue Analysis Flag at I End";
            this.chkIEnd.UseVisualStyleBackColor = true;
            this.chkIEnd.CheckedChanged += new System.EventHandler(this.chkIEnd_CheckedChanged);
            // 
            // chkJEnd
            // 
            this.chkJEnd.AutoSize = true;
            this.chkJEnd.Location = new System.Drawing.Point(15, 94);
            this.chkJEnd.Name = "chkJEnd";
            this.chkJEnd.Size = new System.Drawing.Size(185, 17);
            this.chkJEnd.TabIndex = 69;
            this.chkJEnd.Text = "For Fatigue Analysis Flag at J End";
            this.chkJEnd.UseVisualStyleBackColor = true;
            this.chkJEnd.CheckedChanged += new System.EventHandler(this.chkJEnd_CheckedChanged);
            // 
            // SelectMemberFatigue
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(292, 165);
            this.Name = "SelectMemberFatigue";
            this.Load += new System.EventHandler(this.SelectMemberFatigue_Load);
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

        public override void Init()
		{
            // Resetting both lists to index 0 and then syncing Enabled makes each list match its
            // box before the base initialisation runs.
            cmbIEnd.SelectedIndex = 0;
            cmbJEnd.SelectedIndex = 0;

            SetIEndAttributes();
            SetJEndAttributes();

            base.Init();
        }

        /// <summary>
        /// Returns true without capturing anything, since the other methods read the controls
        /// themselves.
        /// </summary>
        public override bool SetParametersIn(DrGenericMember target)
        {
            return true;
        }

        public override bool CompareParametersIn(DrGenericMember target, DrGenericMember e)
        {
            // Starts as a match, so with neither box ticked every member compares equal; an I-end
            // mismatch skips the J-end check.
            bool b = true;

            if (chkIEnd.Checked)
            {
                b = ((GenericMember)e).CanI.FatigueCheck == cmbIEnd.SelectedIndex;
            }
            if (b && chkJEnd.Checked)
            {
                b = ((GenericMember)e).CanJ.FatigueCheck == cmbJEnd.SelectedIndex;
            }
            return b;
        }

        public override bool SetParameters(DrGenericMember from, DrGenericMember mem, bool radAbsolute)
        {
            bool m1 = false;
            if (chkIEnd.Checked)
            {
                m1 = updateData(ref ((GenericMember)mem).CanI.FatigueCheck, cmbIEnd.SelectedIndex);
            }
            bool m2 = false;
            if (chkJEnd.Checked)
            {
                m2 = updateData(ref ((GenericMember)mem).CanJ.FatigueCheck, cmbJEnd.SelectedIndex);
            }
            return (m1 || m2);
        }

		private void SelectMemberFatigue_Load(object sender, System.EventArgs e)
		{

		}
		#endregion

        private void chkIEnd_CheckedChanged(object sender, System.EventArgs e)
        {
            SetIEndAttributes();
        }

        private void SetIEndAttributes()
        {
            // Disabling the list only greys it out; its index is still the one used if the box is
            // ticked later.
            if (chkIEnd.Checked)
            {
                cmbIEnd.Enabled = true;
            }
            else
            {
                cmbIEnd.Enabled = false;
            }
        }

        private void chkJEnd_CheckedChanged(object sender, System.EventArgs e)
        {
            SetJEndAttributes();
        }

        private void SetJEndAttributes()
        {
            if (chkJEnd.Checked)
            {
                cmbJEnd.Enabled = true;
            }
            else
            {
                cmbJEnd.Enabled = false;
            }
        }
	}
}
