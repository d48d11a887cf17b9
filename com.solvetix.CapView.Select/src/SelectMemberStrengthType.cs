/*
 * A SelectMember panel that edits the member's StrengthType through a drop-down list with two
 * fixed entries. The stored value is simply the list's SelectedIndex. SetParametersIn writes that
 * index into a target member. CompareParametersIn compares two members with exact integer
 * equality. SetParameters copies the value through the updateData overload that takes no
 * absolute/relative flag. Both loading the panel and changing the selection call HighlightAction.
 */
namespace com.solvetix.CapView.Select
{
	using System;
	using DataGrid = System.Windows.Forms.DataGrid;
	using Control = System.Windows.Forms.Control;
	using Objects = com.solvetix.CapView.Objects;
	using DrGenericMember=com.solvetix.CapView.DB.Objects.DrGenericMember;

	/// <summary>
	/// Summary description for SelectMemberStrengthType.
	/// </summary>
	public class SelectMemberStrengthType : SelectMember
	{
		private System.Windows.Forms.ComboBox cmbType;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SelectMemberStrengthType()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();


		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbType = new System.Windows.Forms.ComboBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.cmbType);
			this.grp.Size = new System.Drawing.Size(289, 136);
			this.grp.Text = "Strength Type";
			// 
			// cmbType
			// 
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.FormattingEnabled = true;
			this.cmbType.Items.AddRange(new object[] {
														 "Auto Generation for Marshall Strut Curve",
														 "Use Marshall Strut Curve given in Material"});
			this.cmbType.Location = new System.Drawing.Point(15, 48);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(255, 21);
			this.cmbType.TabIndex = 0;
			this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
			// 
			// SelectMemberStrengthType
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(289, 136);
			this.Name = "SelectMemberStrengthType";
			this.Load += new System.EventHandler(this.SelectMemberStrengthType_Load);
			this.grp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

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
			// The value is a choice index, not a quantity, so a relative change has no meaning and
			// is refused.
			return false;
		}

		public override bool SetParametersIn(DrGenericMember target)
		{
			((Objects.GenericMember) target).StrengthType = cmbType.SelectedIndex;

			return true;
		}

		public override bool CompareParametersIn(DrGenericMember target, DrGenericMember member)
		{
			// Plain integer equality is used because the value is an index, not a measured double.
			return ((Objects.GenericMember) target).StrengthType == ((Objects.GenericMember) member).StrengthType;
		}

		public override bool SetParameters(DrGenericMember from, DrGenericMember member, bool radAbsolute)
		{
			// radAbsolute is ignored; the two-argument updateData overload is used for this
			// integer field.
			return updateData(ref((Objects.GenericMember) member).StrengthType, ((Objects.GenericMember) from).StrengthType);
		}

		private void SelectMemberStrengthType_Load(object sender, System.EventArgs e)
		{
			HighlightAction();
		}

		private void cmbType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}
	}
}
