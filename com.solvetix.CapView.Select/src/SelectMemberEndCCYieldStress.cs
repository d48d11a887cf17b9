/*
 * A member-selection panel for the local code-check yield stress at member ends, used both to find
 * members that match it and to write it to them. The user picks an end in cmbEnd, sets the Local
 * check box, and types a value whose unit label follows the current unit system. SetParametersIn
 * and RefreshUnit convert the typed text into ys in database units. CompareParametersIn and
 * SetParameters read only ys, so they use the value from whichever of those two calls ran last.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Sets the local code-check yield stress at end I, end J or both, picked by cmbEnd: index 0 is
	/// both ends, 1 is End I, 2 is End J.
	/// </summary>
	public class SelectMemberEndCCYieldStress : SelectMember
	{
		private System.Windows.Forms.Label lblCcYieldStressUnit;
		private System.Windows.Forms.CheckBox chkCcYieldStress;
		private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtCcYieldStress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbEnd;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Text box value in database stress units. SetParametersIn and RefreshUnit refresh it, and
        /// the compare and set methods read it.
        /// </summary>
        double ys;
        
        public SelectMemberEndCCYieldStress()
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
            this.lblCcYieldStressUnit = new System.Windows.Forms.Label();
            this.chkCcYieldStress = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtCcYieldStress = new System.Windows.Forms.TextBox();
            this.cmbEnd = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.label2);
            this.grp.Controls.Add(this.label1);
            this.grp.Controls.Add(this.cmbEnd);
            this.grp.Controls.Add(this.lblCcYieldStressUnit);
            this.grp.Controls.Add(this.chkCcYieldStress);
            this.grp.Controls.Add(this.txtCcYieldStress);
            this.grp.Controls.Add(this.label24);
            this.grp.Size = new System.Drawing.Size(315, 190);
            this.grp.Text = "Joint Code Check Yield Stress";
            // 
            // lblCcYieldStressUnit
            // 
            this.lblCcYieldStressUnit.AutoSize = true;
            this.lblCcYieldStressUnit.Location = new System.Drawing.Point(228, 88);
            this.lblCcYieldStressUnit.Name = "lblCcYieldStressUnit";
            this.lblCcYieldStressUnit.Size = new System.Drawing.Size(21, 13);
            this.lblCcYieldStressUnit.TabIndex = 55;
            this.lblCcYieldStressUnit.Tag = "";
            this.lblCcYieldStressUnit.Text = "Ksi";
            // 
            // chkCcYieldStress
            // 
            this.chkCcYieldStress.AutoSize = true;
            this.chkCcYieldStress.Checked = true;
            this.chkCcYieldStress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCcYieldStress.Location = new System.Drawing.Point(20, 56);
            this.chkCcYieldStress.Name = "chkCcYieldStress";
            this.chkCcYieldStress.Size = new System.Drawing.Size(52, 17);
            this.chkCcYieldStress.TabIndex = 54;
            this.chkCcYieldStress.Text = "Local";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(34, 90);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(63, 13);
            this.label24.TabIndex = 53;
            this.label24.Tag = "";
            this.label24.Text = "Local Value";
            // 
            // txtCcYieldStress
            // 
            this.txtCcYieldStress.Location = new System.Drawing.Point(124, 88);
            this.txtCcYieldStress.Name = "txtCcYieldStress";
            this.txtCcYieldStress.Size = new System.Drawing.Size(88, 20);
            this.txtCcYieldStress.TabIndex = 52;
            this.txtCcYieldStress.Text = "0.0";
            this.txtCcYieldStress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbEnd
            // 
            this.cmbEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEnd.Items.AddRange(new object[] {
            "Both Ends",
            "End I",
            "End J"});
            this.cmbEnd.Location = new System.Drawing.Point(168, 32);
            this.cmbEnd.Name = "cmbEnd";
            this.cmbEnd.Size = new System.Drawing.Size(121, 21);
            this.cmbEnd.TabIndex = 56;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Member End Affected";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(16, 128);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(280, 48);
            this.label2.TabIndex = 57;
            this.label2.Text = "*Note: Local Value is used only when the Local check box is checked. To ignore th" +
                "e Local Value for the Local case, set it to 0.";
            // 
            // SelectMemberEndCCYieldStress
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(315, 190);
            this.Name = "SelectMemberEndCCYieldStress";
            this.Load += new System.EventHandler(this.SelectMemberEndCCYieldStress_Load);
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
        public override bool CanRelativeChange() { return true; }

        public override void Init()
		{
            // The unit label is set before base initialisation, so it shows the current stress
            // unit from the start.
            lblCcYieldStressUnit.Text = unit.GetStressUnit();

            base.Init();
        }

       /// <summary>
        /// Refresh the units for this select member
        /// </summary>
        /// <param name="currentUnit">The current unit system</param>
        /// <param name="prevUnit">The previous unit system</param>
        public override void RefreshUnit(int currentUnit, int prevUnit)
        {
            // Parse the text under the previous unit system before switching, because it was typed
            // in that system's units.
            unit.Current = prevUnit;
            ys = unit.ToDbStress(txtCcYieldStress.Text);
            unit.Current = currentUnit;

            lblCcYieldStressUnit.Text = unit.GetStressUnit();

            // The stored value is converted back into the new unit system, so the text keeps the
            // same physical stress after the switch.
            txtCcYieldStress.Text = ToDisplay(unit.FromDbStress(ys));
        }

        public override bool SetParametersIn(DrGenericMember target)
        {
            // The target is not read here; the call only caches the parsed text for the compare
            // and set calls.
            ys = unit.ToDbStress(txtCcYieldStress.Text);

            return true;
        }

        /// <summary>
        /// With both ends picked, a member matches only if the local flag at both ends equals the
        /// check box. Stress is compared only when Local is checked and ys is nonzero, so a value
        /// of 0 matches any stored stress.
        /// </summary>
        public override bool CompareParametersIn(DrGenericMember target, DrGenericMember e)
        {
            // Example: with Local checked and ys of 36, stored CanI.Fy4CC of 36 and CanJ.Fy4CC of
            // 50 give false, because both ends must match.
            if (cmbEnd.SelectedIndex == 0)
            {
                bool b = (((GenericMember)member).CanI.IsLocalFy4CC == chkCcYieldStress.Checked);
                if (((GenericMember)member).CanJ.IsLocalFy4CC != chkCcYieldStress.Checked)
                {
                    b = false;
                }

                if (b && chkCcYieldStress.Checked)
                {
                    if (ys != 0)
                    {
                        b = EqualD(ys, ((GenericMember)member).CanI.Fy4CC);
                    }

                    if (b && this.ys != 0)
                    {
                        b = EqualD(ys, ((GenericMember)member).CanJ.Fy4CC);
                    }
                }
                return b;
            }
            else if (cmbEnd.SelectedIndex == 1)
            {
                // The single-end cases check only that end's flag and stress and ignore the other
                // end.
                return check(((GenericMember)member).CanI, ys);
            }
            else if (cmbEnd.SelectedIndex == 2)
            {
                return check(((GenericMember)member).CanJ, ys);
            }
            // No end selected (index -1) matches nothing.
            return false;
        }

        /// <summary>
        /// When ys is 0, the local flag is still written but the stored Fy4CC is left as it is, as
        /// the note label says.
        /// </summary>
        public override bool SetParameters(DrGenericMember from, DrGenericMember member, bool radAbsolute)
        {
            bool modified = false;
            if (cmbEnd.SelectedIndex == 0 || cmbEnd.SelectedIndex == 1)
            {
                // Plain assignment is enough here because modified is still false; later steps
                // only ever set it to true.
                modified = updateData(ref ((GenericMember)member).CanI.IsLocalFy4CC, chkCcYieldStress.Checked);
                if (chkCcYieldStress.Checked && ys != 0)
                {
                    // radAbsolute is passed through to updateData with ys, and the result is true
                    // only when the stored stress changed.
                    if (updateData(ref ((GenericMember)member).CanI.Fy4CC, ys, radAbsolute))
                    {
                        modified = true;
                    }
                }
            }
            if (cmbEnd.SelectedIndex == 0 || cmbEnd.SelectedIndex == 2)
            {
                if (updateData(ref ((GenericMember)member).CanJ.IsLocalFy4CC, chkCcYieldStress.Checked))
                {
                    modified = true;
                }
                if (chkCcYieldStress.Checked && ys != 0)
                {
                    if (updateData(ref ((GenericMember)member).CanJ.Fy4CC, ys, radAbsolute))
                    {
                        modified = true;
                    }
                }
            }
            return modified;
        }

        /// <summary>
        /// Single-end form of the both-ends comparison in CompareParametersIn.
        /// </summary>
        private bool check(MemberCan mCan, double ys)
        {
            // With Local unchecked, only the flag is compared and the stored stress is ignored.
            bool b = (mCan.IsLocalFy4CC == chkCcYieldStress.Checked);

            if (b && chkCcYieldStress.Checked)
            {
                if (ys != 0)
                {
                    b = EqualD(ys, mCan.Fy4CC);
                }
            }
            return b;
        }

		private void SelectMemberEndCCYieldStress_Load(object sender, System.EventArgs e)
		{
		}
		#endregion
    }
}
