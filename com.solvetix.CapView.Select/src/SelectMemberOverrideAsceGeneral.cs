/*
 * A Windows Forms panel that sits inside the inherited group box grp and lets the user pick which
 * general ASCE member properties to apply or to match. Each property has a checkbox that enables
 * it and a text box or drop-down list that gives its value. SetParametersIn casts the target to
 * GenericMemberASCE10, copies each enabled value onto it, then validates it with IsQualified.
 * CompareParametersIn uses the same checkboxes to decide whether a member agrees with a target on
 * every enabled field. The constructor must call InitializeComponent before selecting any items,
 * because the lists exist only after that call.
 */
namespace com.solvetix.CapView.Select
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for SelectMemberOverrideAsceGeneral.
	/// </summary>
	public class SelectMemberOverrideAsceGeneral : SelectMemberOverrideAsce
	{
		/// <summary>
		/// Its text is parsed as a double only when chkFu2Fy is checked, and the designer starts it
		/// at "0.0".
		/// </summary>
		private System.Windows.Forms.TextBox txtFu2Fy;
		private System.Windows.Forms.ComboBox cmbMemType;
		/// <summary>
		/// The designer starts this box checked, so on a fresh panel member type is the only field
		/// that is applied or compared.
		/// </summary>
		private System.Windows.Forms.CheckBox chkMemType;
		private System.Windows.Forms.CheckBox chkFu2Fy;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbRestraint;
		private System.Windows.Forms.CheckBox chkRestraint;
		private System.Windows.Forms.ComboBox cmbConcentric;
		private System.Windows.Forms.CheckBox chkConcentric;
		private System.Windows.Forms.ComboBox cmbSpecialCheck;
		private System.Windows.Forms.CheckBox chkSpecialCheck;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SelectMemberOverrideAsceGeneral()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Index 0 in each list is the default entry. Starting there keeps SelectedIndex from
			// being -1 when it is stored as a code.
			this.cmbMemType.SelectedIndex = 0;
			this.cmbConcentric.SelectedIndex = 0;
			this.cmbRestraint.SelectedIndex = 0;
			// The designer items are replaced by SpecialCheckNames so the list position matches
			// the model's special check codes. Setting index 0 needs at least one name, or it
			// throws.
			this.cmbSpecialCheck.Items.Clear();
			this.cmbSpecialCheck.Items.AddRange(com.solvetix.CapView.Objects.GenericMemberASCE10.SpecialCheckNames);
			this.cmbSpecialCheck.SelectedIndex = 0;

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose call, and only then are the designer
			// components released; the base call runs in both cases.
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
			this.txtFu2Fy = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.chkFu2Fy = new System.Windows.Forms.CheckBox();
			this.chkMemType = new System.Windows.Forms.CheckBox();
			this.cmbMemType = new System.Windows.Forms.ComboBox();
			this.cmbConcentric = new System.Windows.Forms.ComboBox();
			this.chkConcentric = new System.Windows.Forms.CheckBox();
			this.cmbRestraint = new System.Windows.Forms.ComboBox();
			this.chkRestraint = new System.Windows.Forms.CheckBox();
			this.cmbSpecialCheck = new System.Windows.Forms.ComboBox();
			this.chkSpecialCheck = new System.Windows.Forms.CheckBox();
			grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.cmbSpecialCheck);
			this.grp.Controls.Add(this.chkSpecialCheck);
			this.grp.Controls.Add(this.cmbRestraint);
			this.grp.Controls.Add(this.chkRestraint);
			this.grp.Controls.Add(this.cmbConcentric);
			this.grp.Controls.Add(this.chkConcentric);
			this.grp.Controls.Add(this.cmbMemType);
			this.grp.Controls.Add(this.chkMemType);
			this.grp.Controls.Add(this.chkFu2Fy);
			this.grp.Controls.Add(this.label2);
			this.grp.Controls.Add(this.txtFu2Fy);
			this.grp.Size = new System.Drawing.Size(339, 211);
			this.grp.Text = "General Properties";
			// 
			// txtFu2Fy
			// 
			this.txtFu2Fy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtFu2Fy.Location = new System.Drawing.Point(154, 174);
			this.txtFu2Fy.Name = "txtFu2Fy";
			this.txtFu2Fy.Size = new System.Drawing.Size(153, 20);
			this.txtFu2Fy.TabIndex = 33;
			this.txtFu2Fy.Text = "0.0";
			this.txtFu2Fy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(5, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(37, 13);
			this.label2.TabIndex = 40;
			this.label2.Text = "Select";
			// 
			// chkFu2Fy
			// 
			this.chkFu2Fy.AutoSize = true;
			this.chkFu2Fy.Location = new System.Drawing.Point(13, 175);
			this.chkFu2Fy.Name = "chkFu2Fy";
			this.chkFu2Fy.Size = new System.Drawing.Size(127, 17);
			this.chkFu2Fy.TabIndex = 41;
			this.chkFu2Fy.Text = "Fu/Fy (Default to 1.4)";
			this.chkFu2Fy.UseVisualStyleBackColor = true;
			// 
			// chkMemType
			// 
			this.chkMemType.AutoSize = true;
			this.chkMemType.Checked = true;
			this.chkMemType.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMemType.Location = new System.Drawing.Point(18, 49);
			this.chkMemType.Name = "chkMemType";
			this.chkMemType.Size = new System.Drawing.Size(91, 17);
			this.chkMemType.TabIndex = 42;
			this.chkMemType.Text = "Member Type";
			this.chkMemType.UseVisualStyleBackColor = true;
			// 
			// cmbMemType
			// 
			this.cmbMemType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbMemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMemType.FormattingEnabled = true;
			this.cmbMemType.Items.AddRange(new object[] {
			                                            	"Undefined",
			                                            	"Leg Member",
			                                            	"Other Member",
			                                            	"Redundant Member",
			                                            	"Guy",
			                                            	"Conductor (No Code Check)",
			                                            	"Shield Wire (No Code Check)"});
			this.cmbMemType.Location = new System.Drawing.Point(154, 46);
			this.cmbMemType.Name = "cmbMemType";
			this.cmbMemType.Size = new System.Drawing.Size(172, 21);
			this.cmbMemType.TabIndex = 43;
			// 
			// cmbConcentric
			// 
			this.cmbConcentric.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbConcentric.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbConcentric.FormattingEnabled = true;
			this.cmbConcentric.Items.AddRange(new object[] {
			                                               	"Default",
			                                               	"Concentric Load at Both Ends (3.7-5)",
			                                               	"Concentric Load at One End Only (3.7-6)",
			                                               	"Eccentricities at Both Ends (3.7-7)"});
			this.cmbConcentric.Location = new System.Drawing.Point(155, 77);
			this.cmbConcentric.Name = "cmbConcentric";
			this.cmbConcentric.Size = new System.Drawing.Size(172, 21);
			this.cmbConcentric.TabIndex = 45;
			// 
			// chkConcentric
			// 
			this.chkConcentric.AutoSize = true;
			this.chkConcentric.Location = new System.Drawing.Point(15, 79);
			this.chkConcentric.Name = "chkConcentric";
			this.chkConcentric.Size = new System.Drawing.Size(132, 17);
			this.chkConcentric.TabIndex = 44;
			this.chkConcentric.Text = "Concentric Load Code";
			this.chkConcentric.UseVisualStyleBackColor = true;
			// 
			// cmbRestraint
			// 
			this.cmbRestraint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbRestraint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRestraint.FormattingEnabled = true;
			this.cmbRestraint.Items.AddRange(new object[] {
			                                               	"Default",
			                                               	"Unrestrained Against Rotation at Both Ends",
			                                               	"Partially Restrained Against Rotation at One End Only",
			                                               	"Partially Restrained Against Rotation at Both Ends"});
			this.cmbRestraint.Location = new System.Drawing.Point(155, 109);
			this.cmbRestraint.Name = "cmbRestraint";
			this.cmbRestraint.Size = new System.Drawing.Size(172, 21);
			this.cmbRestraint.TabIndex = 47;
			// 
			// chkRestraint
			// 
			this.chkRestraint.AutoSize = true;
			this.chkRestraint.Location = new System.Drawing.Point(14, 111);
			this.chkRestraint.Name = "chkRestraint";
			this.chkRestraint.Size = new System.Drawing.Size(96, 17);
			this.chkRestraint.TabIndex = 46;
			this.chkRestraint.Text = "Restraint Code";
			this.chkRestraint.UseVisualStyleBackColor = true;
			// 
			// cmbSpecialCheck
			// 
			this.cmbSpecialCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbSpecialCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSpecialCheck.FormattingEnabled = true;
			this.cmbSpecialCheck.Items.AddRange(new object[] {
			                                                  	"Default",
			                                                  	"Unrestrained Against Rotation at Both Ends",
			                                                  	"Partially Restrained Against Rotation at One End Only",
			                                                  	"Partially Restrained Against Rotation at Both Ends"});
			this.cmbSpecialCheck.Location = new System.Drawing.Point(154, 141);
			this.cmbSpecialCheck.Name = "cmbSpecialCheck";
			this.cmbSpecialCheck.Size = new System.Drawing.Size(172, 21);
			this.cmbSpecialCheck.TabIndex = 49;
			// 
			// chkSpecialCheck
			// 
			this.chkSpecialCheck.AutoSize = true;
			this.chkSpecialCheck.Location = new System.Drawing.Point(13, 142);
			this.chkSpecialCheck.Name = "chkSpecialCheck";
			this.chkSpecialCheck.Size = new System.Drawing.Size(95, 17);
			this.chkSpecialCheck.TabIndex = 48;
			this.chkSpecialCheck.Text = "Special Check";
			this.chkSpecialCheck.UseVisualStyleBackColor = true;
			// 
			// SelectMemberOverrideAsceGeneral
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(339, 211);
			this.Name = "SelectMemberOverrideAsceGeneral";
			this.Text = "z";
			this.Load += new System.EventHandler(this.SelectMemberOverrideAsceGeneral_Load);
			grp.ResumeLayout(false);
			grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Returns the group box caption, which InitializeComponent sets to "General Properties".
		/// </summary>
		public override string GrpName() 
		{
			return grp.Text;
		}

		/// <summary>
		/// Always true, so this panel never blocks a change.
		/// </summary>
		public override bool CanChange() 
		{
			return true;
		}

		/// <summary>
		/// Adds nothing beyond the base initialization.
		/// </summary>
		public override void Init() 
		{
			base.Init();
		}

		/// <summary>
		/// Each checked field is written. The member type and the three codes are stored as list
		/// positions, so the item order in the lists above is the code order. Fu/Fy text that is
		/// not a number makes double.Parse throw. Fields are written before IsQualified runs.
		/// </summary>
		public override bool SetParametersIn(com.solvetix.CapView.DB.Objects.xGenericMemberASCE10 target) 
		{
			// double.Parse uses the current culture, so the decimal separator follows system
			// settings. For example, "1.4" writes 1.4, and the default "0.0" writes 0, which
			// IsQualified accepts.
			if (this.chkFu2Fy.Checked)
				((com.solvetix.CapView.Objects.GenericMemberASCE10) target).Fu2Fy = double.Parse(txtFu2Fy.Text);
			if (this.chkMemType.Checked)
				((com.solvetix.CapView.Objects.GenericMemberASCE10) target).MemberType = this.cmbMemType.SelectedIndex;
			if (this.chkConcentric.Checked)
				((com.solvetix.CapView.Objects.GenericMemberASCE10) target).ConcentricLoadCode = this.cmbConcentric.SelectedIndex;
			if (this.chkRestraint.Checked)
				((com.solvetix.CapView.Objects.GenericMemberASCE10) target).RestraintCode = this.cmbRestraint.SelectedIndex;
			if (this.chkSpecialCheck.Checked)
				((com.solvetix.CapView.Objects.GenericMemberASCE10) target).SpecialCheckType = this.cmbSpecialCheck.SelectedIndex;
			// A false result tells the caller the written values failed validation; IsQualified
			// has already reported the problem.
			if (!IsQualified(target))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// With no box checked this returns false, so nothing matches. Each checked field must
		/// agree: Fu/Fy within EqualD, the codes exactly.
		/// </summary>
		public override bool CompareParametersIn(com.solvetix.CapView.DB.Objects.xGenericMemberASCE10 target, com.solvetix.CapView.DB.Objects.xGenericMemberASCE10 member) 
		{
			if ((!this.chkFu2Fy.Checked) && (!this.chkMemType.Checked) && (!this.chkConcentric.Checked) && (!this.chkRestraint.Checked) && (!this.chkSpecialCheck.Checked))
				return false;
			// The checks run in order and the first mismatch returns false. For example, with
			// chkMemType checked, member MemberType 1 against target 2 fails here no matter what
			// the later fields hold.
			if ((this.chkFu2Fy.Checked) && !EqualD(((com.solvetix.CapView.Objects.GenericMemberASCE10) member).Fu2Fy, ((com.solvetix.CapView.Objects.GenericMemberASCE10) target).Fu2Fy))
			{
				return false;
			}
			if ((this.chkMemType.Checked) && (((com.solvetix.CapView.Objects.GenericMemberASCE10) member).MemberType != ((com.solvetix.CapView.Objects.GenericMemberASCE10) target).MemberType))
			{
				return false;
			}
			if ((this.chkConcentric.Checked) && (((com.solvetix.CapView.Objects.GenericMemberASCE10) member).ConcentricLoadCode != ((com.solvetix.CapView.Objects.GenericMemberASCE10) target).ConcentricLoadCode))
			{
				return false;
			}
			if ((this.chkRestraint.Checked) && (((com.solvetix.CapView.Objects.GenericMemberASCE10) member).RestraintCode != ((com.solvetix.CapView.Objects.GenericMemberASCE10) target).RestraintCode))
			{
				return false;
			}
			if ((this.chkSpecialCheck.Checked) && (((com.solvetix.CapView.Objects.GenericMemberASCE10) member).SpecialCheckType != ((com.solvetix.CapView.Objects.GenericMemberASCE10) target).SpecialCheckType))
			{
				return false;
			}
			return true;
		}
		

		private void SelectMemberOverrideAsceGeneral_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Only Fu/Fy is validated here, because the code fields come from drop-down lists and are
		/// always list positions.
		/// </summary>
		public override bool IsQualified(com.solvetix.CapView.DB.Objects.xGenericMemberASCE10 elem)
		{
			// Zero is accepted and, by the message, stands for the default; only a negative Fu/Fy
			// is rejected.
			if (((com.solvetix.CapView.Objects.GenericMemberASCE10) elem).Fu2Fy < 0.0)
			{
				com.solvetix.UtilG.MessageUtil.BadData("The value of Fu/Fy must be zero for default or greater than zero.");
				return false;
			}	
			return true;
		}
	}
}
