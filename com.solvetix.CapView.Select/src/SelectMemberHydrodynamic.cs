/*
 * Bulk-edits four wave load coefficients (drag, tangential drag, added mass and inertia) on
 * selected members. SetParametersIn parses all four value boxes into the cached fields.
 * CompareParametersIn and SetParameters then read those fields, so SetParametersIn has to run
 * first or they see zeros or stale values. CompareParametersIn checks whether a member already
 * matches each chosen coefficient, and SetParameters writes the Local flag and, for local
 * coefficients, the value. The Local checkbox handlers show or hide each value box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;


namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Panel for bulk-editing four wave load coefficients. Each coefficient has a Local flag, and
	/// its value box is used only when that flag is checked.
	/// </summary>
	public class SelectMemberHydrodynamic : SelectMember
	{
		/// <summary>
		/// The four Local checkboxes start checked in InitializeComponent, so every value box is
		/// visible at first.
		/// </summary>
		private System.Windows.Forms.CheckBox chkInertiaL;
		private CheckBox chkAddedMassL;
		private CheckBox chkTangDragL;
		private CheckBox chkDragL;
		/// <summary>
		/// These checkboxes pick which coefficients take part in comparing and writing. All four
		/// start unchecked.
		/// </summary>
		private System.Windows.Forms.CheckBox chkInertiaC;
		private System.Windows.Forms.TextBox txtInertiaC;
		private System.Windows.Forms.CheckBox chkAddedMassC;
		private System.Windows.Forms.TextBox txtAddedMassC;
		private System.Windows.Forms.CheckBox chkTangDragC;
		private System.Windows.Forms.TextBox txtTangDragC;
		private System.Windows.Forms.CheckBox chkDragC;
		private System.Windows.Forms.TextBox txtDragC;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Filled by SetParametersIn and read by CompareParametersIn and SetParameters. They keep
		/// the last parsed values.
		/// </summary>
		private double dragC;
		private double tangDragC;
		private double addedMassC;
		private double inertiaC;

		public SelectMemberHydrodynamic()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.chkInertiaL = new System.Windows.Forms.CheckBox();
			this.chkAddedMassL = new System.Windows.Forms.CheckBox();
			this.chkTangDragL = new System.Windows.Forms.CheckBox();
			this.chkDragL = new System.Windows.Forms.CheckBox();
			this.chkInertiaC = new System.Windows.Forms.CheckBox();
			this.txtInertiaC = new System.Windows.Forms.TextBox();
			this.chkAddedMassC = new System.Windows.Forms.CheckBox();
			this.txtAddedMassC = new System.Windows.Forms.TextBox();
			this.chkTangDragC = new System.Windows.Forms.CheckBox();
			this.txtTangDragC = new System.Windows.Forms.TextBox();
			this.chkDragC = new System.Windows.Forms.CheckBox();
			this.txtDragC = new System.Windows.Forms.TextBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.chkInertiaL);
			this.grp.Controls.Add(this.chkAddedMassL);
			this.grp.Controls.Add(this.chkTangDragL);
			this.grp.Controls.Add(this.chkDragL);
			this.grp.Controls.Add(this.txtInertiaC);
			this.grp.Controls.Add(this.txtAddedMassC);
			this.grp.Controls.Add(this.txtTangDragC);
			this.grp.Controls.Add(this.txtDragC);
			this.grp.Controls.Add(this.chkInertiaC);
			this.grp.Controls.Add(this.chkAddedMassC);
			this.grp.Controls.Add(this.chkTangDragC);
			this.grp.Controls.Add(this.chkDragC);
			this.grp.Size = new System.Drawing.Size(317, 158);
			this.grp.Text = "Hydrodynamic Coefficients";
			// 
			// chkInertiaL
			// 
			this.chkInertiaL.AutoSize = true;
			this.chkInertiaL.Checked = true;
			this.chkInertiaL.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkInertiaL.Location = new System.Drawing.Point(141, 94);
			this.chkInertiaL.Name = "chkInertiaL";
			this.chkInertiaL.Size = new System.Drawing.Size(52, 17);
			this.chkInertiaL.TabIndex = 44;
			this.chkInertiaL.Text = "Local";
			this.chkInertiaL.CheckedChanged += new System.EventHandler(this.chkInertiaL_CheckedChanged);
			// 
			// chkAddedMassL
			// 
			this.chkAddedMassL.AutoSize = true;
			this.chkAddedMassL.Checked = true;
			this.chkAddedMassL.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAddedMassL.Location = new System.Drawing.Point(141, 123);
			this.chkAddedMassL.Name = "chkAddedMassL";
			this.chkAddedMassL.Size = new System.Drawing.Size(52, 17);
			this.chkAddedMassL.TabIndex = 43;
			this.chkAddedMassL.Text = "Local";
			this.chkAddedMassL.CheckedChanged += new System.EventHandler(this.chkAddedMassL_CheckedChanged);
			// 
			// chkTangDragL
			// 
			this.chkTangDragL.AutoSize = true;
			this.chkTangDragL.Checked = true;
			this.chkTangDragL.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTangDragL.Location = new System.Drawing.Point(141, 65);
			this.chkTangDragL.Name = "chkTangDragL";
			this.chkTangDragL.Size = new System.Drawing.Size(52, 17);
			this.chkTangDragL.TabIndex = 42;
			this.chkTangDragL.Text = "Local";
			this.chkTangDragL.CheckedChanged += new System.EventHandler(this.chkTangDragL_CheckedChanged);
			// 
			// chkDragL
			// 
			this.chkDragL.AutoSize = true;
			this.chkDragL.Checked = true;
			this.chkDragL.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDragL.Location = new System.Drawing.Point(141, 34);
			this.chkDragL.Name = "chkDragL";
			this.chkDragL.Size = new System.Drawing.Size(52, 17);
			this.chkDragL.TabIndex = 41;
			this.chkDragL.Text = "Local";
			this.chkDragL.CheckedChanged += new System.EventHandler(this.chkDragL_CheckedChanged);
			// 
			// chkInertiaC
			// 
			this.chkInertiaC.AutoSize = true;
			this.chkInertiaC.Location = new System.Drawing.Point(16, 94);
			this.chkInertiaC.Name = "chkInertiaC";
			this.chkInertiaC.Size = new System.Drawing.Size(83, 17);
			this.chkInertiaC.TabIndex = 40;
			this.chkInertiaC.Text = "Inertia Coef.";
			// 
			// txtInertiaC
			// 
			this.txtInertiaC.Location = new System.Drawing.Point(205, 91);
			this.txtInertiaC.Name = "txtInertiaC";
			this.txtInertiaC.Size = new System.Drawing.Size(88, 20);
			this.txtInertiaC.TabIndex = 39;
			this.txtInertiaC.Text = "0.0";
			this.txtInertiaC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chkAddedMassC
			// 
			this.chkAddedMassC.AutoSize = true;
			this.chkAddedMassC.Location = new System.Drawing.Point(16, 123);
			this.chkAddedMassC.Name = "chkAddedMassC";
			this.chkAddedMassC.Size = new System.Drawing.Size(113, 17);
			this.chkAddedMassC.TabIndex = 38;
			this.chkAddedMassC.Text = "Added Mass Coef.";
			// 
			// txtAddedMassC
			// 
			this.txtAddedMassC.Location = new System.Drawing.Point(205, 120);
			this.txtAddedMassC.Name = "txtAddedMassC";
			this.txtAddedMassC.Size = new System.Drawing.Size(88, 20);
			this.txtAddedMassC.TabIndex = 37;
			this.txtAddedMassC.Text = "0.0";
			this.txtAddedMassC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chkTangDragC
			// 
			this.chkTangDragC.AutoSize = true;
			this.chkTangDragC.Location = new System.Drawing.Point(16, 65);
			this.chkTangDragC.Name = "chkTangDragC";
			this.chkTangDragC.Size = new System.Drawing.Size(105, 17);
			this.chkTangDragC.TabIndex = 36;
			this.chkTangDragC.Text = "Tang Drag Coef.";
			// 
			// txtTangDragC
			// 
			this.txtTangDragC.Location = new System.Drawing.Point(205, 64);
			this.txtTangDragC.Name = "txtTangDragC";
			this.txtTangDragC.Size = new System.Drawing.Size(88, 20);
			this.txtTangDragC.TabIndex = 35;
			this.txtTangDragC.Text = "0.0";
			this.txtTangDragC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chkDragC
			// 
			this.chkDragC.AutoSize = true;
			this.chkDragC.Location = new System.Drawing.Point(16, 34);
			this.chkDragC.Name = "chkDragC";
			this.chkDragC.Size = new System.Drawing.Size(77, 17);
			this.chkDragC.TabIndex = 34;
			this.chkDragC.Text = "Drag Coef.";
			// 
			// txtDragC
			// 
			this.txtDragC.Location = new System.Drawing.Point(205, 32);
			this.txtDragC.Name = "txtDragC";
			this.txtDragC.Size = new System.Drawing.Size(88, 20);
			this.txtDragC.TabIndex = 33;
			this.txtDragC.Text = "0.0";
			this.txtDragC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// SelectMemberHydrodynamic
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(317, 158);
			this.Name = "SelectMemberHydrodynamic";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Returns the group caption set in InitializeComponent, "Hydrodynamic Coefficients".
		/// </summary>
		public override string GrpName()
		{
			return grp.Text;
		}

		public override bool CanChange()
		{
            return true;
		}

		public override bool CanRelativeChange()
		{
            return true;
		}

		public override bool SetParametersIn(DrGenericMember target)
		{
			// Returns false when no coefficient is selected. Otherwise all four boxes are parsed,
			// including hidden or unchecked ones, so each must hold a number.
			if (!chkDragC.Checked && !chkTangDragC.Checked && 
				!chkAddedMassC.Checked && !chkInertiaC.Checked) return false;

			// double.Parse uses the current culture and throws FormatException on text such as ""
			// or "abc", so one bad box stops the whole call.
			dragC = double.Parse(txtDragC.Text);
			tangDragC = double.Parse(txtTangDragC.Text);
			addedMassC = double.Parse(txtAddedMassC.Text);
			inertiaC = double.Parse(txtInertiaC.Text);

			return true;
		}

		public override bool CompareParametersIn(DrGenericMember target,	DrGenericMember member)
		{
			// A member matches when, for every checked coefficient, its Local flag equals the box.
			// Only a local coefficient also has its value compared. Later checks are skipped once
			// r is false.
			bool r = true;
            // Example: Drag checked and Local checked, member has IsDragCLocal true, so the result
            // is EqualD of its Drag and dragC. If the member is non-local, the flags differ and r
            // becomes false. If both sides are non-local, r stays true with no value compared.
            if (chkDragC.Checked) {
				if ( ((GenericMember)member).IsDragCLocal == chkDragL.Checked ) {
					if (chkDragL.Checked) 
						r = EqualD(member.GetWaveLoadCoeffs().Drag, dragC);
				} else r = false;
			}
			// Each later block tests r first, so the first mismatch decides the result.
			if ( r && chkTangDragC.Checked ) {
				if (((GenericMember)member).IsDragTCLocal == chkTangDragL.Checked) {
					if (chkTangDragL.Checked)
						r = EqualD(member.GetWaveLoadCoeffs().DragTangential, tangDragC);
				} else r = false;
			}
			if (r && chkAddedMassC.Checked ) {
				if (((GenericMember)member).IsAddedMassCLocal == chkAddedMassL.Checked) {
					if (chkAddedMassL.Checked) 
						r = EqualD(member.GetWaveLoadCoeffs().AddedMass, addedMassC);
				} else r = false;
			}
			if (r && chkInertiaC.Checked ) {
				if (((GenericMember)member).IsInertiaCLocal == chkInertiaL.Checked) {
					if (chkInertiaL.Checked) 
						r = EqualD(member.GetWaveLoadCoeffs().Inertia, inertiaC);
				} else r = false;
			}

			return r;
		}

		public override bool SetParameters(DrGenericMember from,
			DrGenericMember member, bool radAbsolute)
		{
			// The Local flag is written first, and the value is written only when the coefficient
			// is local. A non-local member keeps its stored value. The `from` member is not read.
			// The cached values are used instead.
			bool r = false;
			// r starts false and becomes true if any updateData call in the blocks below returns
			// true.
			if (chkDragC.Checked)
			{
				// The flag goes through the updateData overload that takes no radAbsolute, so a
				// Local flag is always written as given.
				if( updateData(ref ((GenericMember)member).IsDragCLocal, chkDragL.Checked)) 
					r = true;
				// Because of the short-circuit &&, updateData is never called for the value while
				// Local is unchecked.
				if (chkDragL.Checked && 
					updateData(ref ((GenericMember)member).WaveCoeffs.Drag, dragC, radAbsolute))
					r = true;
			}
			if (chkTangDragC.Checked)
			{
				if( updateData(ref ((GenericMember)member).IsDragTCLocal, chkTangDragL.Checked)) 
					r = true;
				if (chkTangDragL.Checked && 
					updateData(ref ((GenericMember)member).WaveCoeffs.DragTangential, 
					tangDragC, radAbsolute))
					r = true;
			}
			if (chkAddedMassC.Checked)
			{
				if( updateData(ref ((GenericMember)member).IsAddedMassCLocal, chkAddedMassL.Checked)) 
					r = true;
				if (chkAddedMassL.Checked && 
					updateData(ref ((GenericMember)member).WaveCoeffs.AddedMass, 
					addedMassC, radAbsolute))
					r = true;
			}
			if (chkInertiaC.Checked)
			{
				if( updateData(ref ((GenericMember)member).IsInertiaCLocal, chkInertiaL.Checked)) 
					r = true;
				if (chkInertiaL.Checked && 
					updateData(ref ((GenericMember)member).WaveCoeffs.Inertia, 
					inertiaC, radAbsolute))
					r = true;
			}
			// A false result can mean that no coefficient was checked or that no updateData call
			// returned true.
			return r;
		}

		/// <summary>
		/// The value box is shown only while the coefficient is local, because otherwise its value
		/// is ignored.
		/// </summary>
		private void chkDragL_CheckedChanged(object sender, System.EventArgs e)
		{
			txtDragC.Visible = chkDragL.Checked;
		}

		/// <summary>
		/// Works like chkDragL_CheckedChanged, for the tangential drag box.
		/// </summary>
		private void chkTangDragL_CheckedChanged(object sender, System.EventArgs e)
		{
			txtTangDragC.Visible = chkTangDragL.Checked;
		}

		/// <summary>
		/// Works like chkDragL_CheckedChanged, for the inertia box.
		/// </summary>
		private void chkInertiaL_CheckedChanged(object sender, System.EventArgs e)
		{
			txtInertiaC.Visible = chkInertiaL.Checked;
		}

		/// <summary>
		/// Works like chkDragL_CheckedChanged, for the added mass box.
		/// </summary>
		private void chkAddedMassL_CheckedChanged(object sender, System.EventArgs e)
		{
			txtAddedMassC.Visible = chkAddedMassL.Checked;
		}
	}
}
