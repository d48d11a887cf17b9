namespace com.solvetix.CapView.Select
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for SelectMemberOverrideAsceBoltI.
	/// </summary>
	public class SelectMemberOverrideAsceBoltI : SelectMemberOverrideAsce
	{
		private System.Windows.Forms.ComboBox cmbSideI;
		private System.Windows.Forms.CheckBox chkSideI;
		private System.Windows.Forms.ComboBox cmbSideJ;
		private System.Windows.Forms.CheckBox chkSideJ;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SelectMemberOverrideAsceBoltI()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Selects the first item, Default, so SelectedIndex reads 0 rather than -1 before the
			// user picks anything.
			this.cmbSideI.SelectedIndex = 0;
			this.cmbSideJ.SelectedIndex = 0;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbSideI = new System.Windows.Forms.ComboBox();
			this.chkSideI = new System.Windows.Forms.CheckBox();
			this.cmbSideJ = new System.Windows.Forms.ComboBox();
			this.chkSideJ = new System.Windows.Forms.CheckBox();
			grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.cmbSideJ);
			this.grp.Controls.Add(this.chkSideJ);
			this.grp.Controls.Add(this.cmbSideI);
			this.grp.Controls.Add(this.chkSideI);
			this.grp.Size = new System.Drawing.Size(313, 152);
			this.grp.Text = "Angle Leg Connection Side";
			// 
			// cmbSideI
			// 
			this.cmbSideI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbSideI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSideI.FormattingEnabled = true;
			this.cmbSideI.Items.AddRange(new object[] {
															"Default",
															"Shorter Face",
															"Longer Face",
															"Both Faces"});
			this.cmbSideI.Location = new System.Drawing.Point(185, 47);
			this.cmbSideI.Name = "cmbSideI";
			this.cmbSideI.Size = new System.Drawing.Size(116, 21);
			this.cmbSideI.TabIndex = 47;
			// 
			// chkSideI
			// 
			this.chkSideI.AutoSize = true;
			this.chkSideI.Checked = true;
			this.chkSideI.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSideI.Location = new System.Drawing.Point(13, 48);
			this.chkSideI.Name = "chkSideI";
			this.chkSideI.Size = new System.Drawing.Size(144, 17);
			this.chkSideI.TabIndex = 46;
			this.chkSideI.Text = "Connection Side at I End";
			this.chkSideI.UseVisualStyleBackColor = true;
			// 
			// cmbSideJ
			// 
			this.cmbSideJ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbSideJ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSideJ.FormattingEnabled = true;
			this.cmbSideJ.Items.AddRange(new object[] {
															"Default",
															"Shorter Leg",
															"Longer Leg",
															"Both Legs"});
			this.cmbSideJ.Location = new System.Drawing.Point(185, 100);
			this.cmbSideJ.Name = "cmbSideJ";
			this.cmbSideJ.Size = new System.Drawing.Size(116, 21);
			this.cmbSideJ.TabIndex = 51;
			// 
			// chkSideJ
			// 
			this.chkSideJ.AutoSize = true;
			this.chkSideJ.Checked = true;
			this.chkSideJ.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSideJ.Location = new System.Drawing.Point(13, 101);
			this.chkSideJ.Name = "chkSideJ";
			this.chkSideJ.Size = new System.Drawing.Size(146, 17);
			this.chkSideJ.TabIndex = 50;
			this.chkSideJ.Text = "Connection Side at J End";
			this.chkSideJ.UseVisualStyleBackColor = true;
			// 
			// SelectMemberOverrideAsceBoltI
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(313, 152);
			this.Name = "SelectMemberOverrideAsceBoltI";
			this.Text = "ASCE CC Override Select/Change";
			this.Load += new System.EventHandler(this.SelectMemberOverrideAsceBoltI_Load);
			grp.ResumeLayout(false);
			grp.PerformLayout();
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

		public override void Init() 
		{
			base.Init();
		}

		public override bool SetParametersIn(com.solvetix.CapView.DB.Objects.xGenericMemberASCE10 target) 
		{
			if (this.chkSideI.Checked)
				((com.solvetix.CapView.Objects.GenericMemberASCE10) target).ConnectionI.ConnectionSide = this.cmbSideI.SelectedIndex;
			if (this.chkSideJ.Checked)
				((com.solvetix.CapView.Objects.GenericMemberASCE10) target).ConnectionJ.ConnectionSide = this.cmbSideJ.SelectedIndex;
			if (!IsQualified(target))
			{
				return false;
			}
			return true;
		}

		public override bool CompareParametersIn(com.solvetix.CapView.DB.Objects.xGenericMemberASCE10 target, com.solvetix.CapView.DB.Objects.xGenericMemberASCE10 member) 
		{
			// If no end is checked there is no criterion, and the method returns false.
			if ((!this.chkSideI.Checked) && (!this.chkSideJ.Checked))
				return false;
			// ConnectionSide values are integer codes, so they are compared directly with !=.
			if ((this.chkSideI.Checked) && (((com.solvetix.CapView.Objects.GenericMemberASCE10) member).ConnectionI.ConnectionSide != ((com.solvetix.CapView.Objects.GenericMemberASCE10) target).ConnectionI.ConnectionSide))
			{
				return false;
			}
			if ((this.chkSideJ.Checked) && (((com.solvetix.CapView.Objects.GenericMemberASCE10) member).ConnectionJ.ConnectionSide != ((com.solvetix.CapView.Objects.GenericMemberASCE10) target).ConnectionJ.ConnectionSide))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// radAbsolute is not used here; the two-argument updateData is called for these integer
		/// codes, and the method returns true if either checked end reports a change.
		/// </summary>
		public override bool SetParameters(com.solvetix.CapView.DB.Objects.xGenericMemberASCE10 from, com.solvetix.CapView.DB.Objects.xGenericMemberASCE10 member, bool radAbsolute) 
		{
			bool any = false;
			if (this.chkSideI.Checked)
			{
				if (updateData(ref ((com.solvetix.CapView.Objects.GenericMemberASCE10) member).ConnectionI.ConnectionSide, ((com.solvetix.CapView.Objects.GenericMemberASCE10) from).ConnectionI.ConnectionSide))
					any = true;
			}
			if (this.chkSideJ.Checked)
			{
				if (updateData(ref ((com.solvetix.CapView.Objects.GenericMemberASCE10) member).ConnectionJ.ConnectionSide, ((com.solvetix.CapView.Objects.GenericMemberASCE10) from).ConnectionJ.ConnectionSide))
					any = true;
			}
			return any;
		}
		

		private void SelectMemberOverrideAsceBoltI_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// No range check is made, because the stored values come from fixed list indexes.
		/// </summary>
		public override bool IsQualified(com.solvetix.CapView.DB.Objects.xGenericMemberASCE10 elem)
		{	
			return true;
		}

		private void cmBoltType_SelectedIndexChanged(object sender, System.EventArgs e) 
		{
		}
	}
}
