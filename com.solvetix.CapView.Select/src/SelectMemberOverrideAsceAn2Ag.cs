namespace com.solvetix.CapView.Select
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for SelectMemberOverrideAsceAn2Ag.
	/// </summary>
	public class SelectMemberOverrideAsceAn2Ag : SelectMemberOverrideAsce
	{
		/// <summary>
		/// Text box for the J end ratio; it starts at 0.0 and is parsed only while chkAn2AgJ is
		/// checked.
		/// </summary>
		private System.Windows.Forms.TextBox txtAn2AgJ;
		private System.Windows.Forms.CheckBox chkAn2AgJ;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox chkAn2AgI;
		private System.Windows.Forms.TextBox txtAn2AgI;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SelectMemberOverrideAsceAn2Ag()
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtAn2AgJ = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.chkAn2AgJ = new System.Windows.Forms.CheckBox();
			this.chkAn2AgI = new System.Windows.Forms.CheckBox();
			this.txtAn2AgI = new System.Windows.Forms.TextBox();
			grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.chkAn2AgI);
			this.grp.Controls.Add(this.txtAn2AgI);
			this.grp.Controls.Add(this.chkAn2AgJ);
			this.grp.Controls.Add(this.label2);
			this.grp.Controls.Add(this.txtAn2AgJ);
			this.grp.Size = new System.Drawing.Size(310, 152);
			this.grp.Text = "Member CC Net Area Properties";
			// 
			// txtAn2AgJ
			// 
			this.txtAn2AgJ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtAn2AgJ.Location = new System.Drawing.Point(153, 92);
			this.txtAn2AgJ.Name = "txtAn2AgJ";
			this.txtAn2AgJ.Size = new System.Drawing.Size(136, 20);
			this.txtAn2AgJ.TabIndex = 33;
			this.txtAn2AgJ.Text = "0.0";
			this.txtAn2AgJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 25);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(37, 13);
			this.label2.TabIndex = 40;
			this.label2.Text = "Select";
			// 
			// chkAn2AgJ
			// 
			this.chkAn2AgJ.AutoSize = true;
			this.chkAn2AgJ.Checked = true;
			this.chkAn2AgJ.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAn2AgJ.Location = new System.Drawing.Point(13, 93);
			this.chkAn2AgJ.Name = "chkAn2AgJ";
			this.chkAn2AgJ.Size = new System.Drawing.Size(111, 17);
			this.chkAn2AgJ.TabIndex = 41;
			this.chkAn2AgJ.Text = "J End An/Ag (1.0)";
			this.chkAn2AgJ.UseVisualStyleBackColor = true;
			// 
			// chkAn2AgI
			// 
			this.chkAn2AgI.AutoSize = true;
			this.chkAn2AgI.Checked = true;
			this.chkAn2AgI.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAn2AgI.Location = new System.Drawing.Point(12, 57);
			this.chkAn2AgI.Name = "chkAn2AgI";
			this.chkAn2AgI.Size = new System.Drawing.Size(109, 17);
			this.chkAn2AgI.TabIndex = 43;
			this.chkAn2AgI.Text = "I End An/Ag (1.0)";
			this.chkAn2AgI.UseVisualStyleBackColor = true;
			// 
			// txtAn2AgI
			// 
			this.txtAn2AgI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtAn2AgI.Location = new System.Drawing.Point(152, 56);
			this.txtAn2AgI.Name = "txtAn2AgI";
			this.txtAn2AgI.Size = new System.Drawing.Size(136, 20);
			this.txtAn2AgI.TabIndex = 42;
			this.txtAn2AgI.Text = "0.0";
			this.txtAn2AgI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// SelectMemberOverrideAsceAn2Ag
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(310, 152);
			this.Name = "SelectMemberOverrideAsceAn2Ag";
			this.Text = "ASCE CC Override Select/Change";
			this.Load += new System.EventHandler(this.SelectMemberOverrideAsceAn2Ag_Load);
			grp.ResumeLayout(false);
			grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Returns the caption of the group box, which InitializeComponent sets to "Member CC Net
		/// Area Properties".
		/// </summary>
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

		/// <summary>
		/// Parsed values are written into target before validation, so on a negative entry the
		/// target already holds that value when false is returned. double.Parse throws on text that
		/// is not a number, such as an empty box.
		/// </summary>
		public override bool SetParametersIn(com.solvetix.CapView.DB.Objects.xGenericMemberASCE10 target) 
		{
			if (this.chkAn2AgI.Checked)
				((com.solvetix.CapView.Objects.GenericMemberASCE10) target).ConnectionI.An2Ag = double.Parse(txtAn2AgI.Text);
			if (this.chkAn2AgJ.Checked)
				((com.solvetix.CapView.Objects.GenericMemberASCE10) target).ConnectionJ.An2Ag = double.Parse(txtAn2AgJ.Text);
			if (!IsQualified(target))
			{
				return false;
			}
			return true;
		}

		public override bool CompareParametersIn(com.solvetix.CapView.DB.Objects.xGenericMemberASCE10 target, com.solvetix.CapView.DB.Objects.xGenericMemberASCE10 member) 
		{
			// With neither end checked there is no criterion, and the member counts as not
			// matching.
			if ((!this.chkAn2AgI.Checked) && (!this.chkAn2AgJ.Checked))
				return false;
			// Doubles are compared through EqualD rather than with ==, and only for the ends that
			// are checked.
			if ((this.chkAn2AgI.Checked) && !EqualD(((com.solvetix.CapView.Objects.GenericMemberASCE10) member).ConnectionI.An2Ag, ((com.solvetix.CapView.Objects.GenericMemberASCE10) target).ConnectionI.An2Ag))
			{
				return false;
			}
			if ((this.chkAn2AgJ.Checked) && !EqualD(((com.solvetix.CapView.Objects.GenericMemberASCE10) member).ConnectionJ.An2Ag, ((com.solvetix.CapView.Objects.GenericMemberASCE10) target).ConnectionJ.An2Ag))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true if updateData reports true for at least one checked end; radAbsolute is
		/// passed through to updateData unchanged.
		/// </summary>
		public override bool SetParameters(com.solvetix.CapView.DB.Objects.xGenericMemberASCE10 from, com.solvetix.CapView.DB.Objects.xGenericMemberASCE10 member, bool radAbsolute) 
		{
			bool any = false;
			if (this.chkAn2AgI.Checked)
			{
				if (updateData(ref ((com.solvetix.CapView.Objects.GenericMemberASCE10) member).ConnectionI.An2Ag, ((com.solvetix.CapView.Objects.GenericMemberASCE10) from).ConnectionI.An2Ag, radAbsolute))
					any = true;
			}
			if (this.chkAn2AgJ.Checked)
			{
				if (updateData(ref ((com.solvetix.CapView.Objects.GenericMemberASCE10) member).ConnectionJ.An2Ag, ((com.solvetix.CapView.Objects.GenericMemberASCE10) from).ConnectionJ.An2Ag, radAbsolute))
					any = true;
			}
			return any;
		}

		private void SelectMemberOverrideAsceAn2Ag_Load(object sender, System.EventArgs e)
		{
		
		}

		public override bool IsQualified(com.solvetix.CapView.DB.Objects.xGenericMemberASCE10 elem)
		{
			// A negative ratio at either end fails, and zero passes. For example, I = 1.0 and J =
			// -0.5 shows the message and returns false.
			if ((((com.solvetix.CapView.Objects.GenericMemberASCE10) elem).ConnectionI.An2Ag < 0.0) || (((com.solvetix.CapView.Objects.GenericMemberASCE10)elem).ConnectionJ.An2Ag < 0.0))
			{
				com.solvetix.UtilG.MessageUtil.BadData("The value of An2AgI cannot be negative.");
				return false;
			}	
			return true;
		}
	}
}
