/*
 * Provides an override panel for the Lb/L ratio of CC members, set from a single text box with no
 * checkbox. SetParametersIn parses the box into the target and then validates it.
 * CompareParametersIn reports whether a member's ratio equals the target's, using EqualD. Unlike
 * the ASCE panels, it derives from SelectMemberOverride and works on xGenericMemberCC.
 */
namespace com.solvetix.CapView.Select
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for SelectMemberOverrideLbOverL.
	/// </summary>
	public class SelectMemberOverrideLbOverL : SelectMemberOverride
	{
		/// <summary>
		/// Text box that SetParametersIn reads into LbOverL; it starts at 1.0.
		/// </summary>
		private System.Windows.Forms.TextBox txtFixityC;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SelectMemberOverrideLbOverL()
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
			this.txtFixityC = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label1);
			this.grp.Controls.Add(this.txtFixityC);
			this.grp.Size = new System.Drawing.Size(265, 152);
			this.grp.Text = "Lb / Member Length";
			// 
			// txtFixityC
			// 
			this.txtFixityC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtFixityC.Location = new System.Drawing.Point(19, 45);
			this.txtFixityC.Name = "txtFixityC";
			this.txtFixityC.Size = new System.Drawing.Size(237, 20);
			this.txtFixityC.TabIndex = 33;
			this.txtFixityC.Text = "1.0";
			this.txtFixityC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(16, 83);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(240, 52);
			this.label1.TabIndex = 39;
			this.label1.Text = "Note: The value must be greater than zero. The default value is 1.0.";
			// 
			// SelectMemberOverrideLbOverL
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(265, 152);
			this.Name = "SelectMemberOverrideLbOverL";
			this.Text = "Member Override Select/Change";
			this.Load += new System.EventHandler(this.SelectMemberOverrideLbOverL_Load);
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

		/// <summary>
		/// The value is always written first and then checked, so a negative entry stays in target
		/// when false is returned. double.Parse throws if the text is not a number.
		/// </summary>
		public override bool SetParametersIn(com.solvetix.CapView.DB.Objects.xGenericMemberCC target) 
		{
			((com.solvetix.CapView.Objects.GenericMemberCC) target).LbOverL = double.Parse(txtFixityC.Text);
			if (!IsQualified(target))
			{
				return false;
			}
			return true;
		}

		public override bool CompareParametersIn(com.solvetix.CapView.DB.Objects.xGenericMemberCC target, com.solvetix.CapView.DB.Objects.xGenericMemberCC member)
		{
			// Only LbOverL is compared, and since there is no checkbox, every call compares it.
			return EqualD(((com.solvetix.CapView.Objects.GenericMemberCC) member).LbOverL, ((com.solvetix.CapView.Objects.GenericMemberCC) target).LbOverL);
		}

		private void SelectMemberOverrideLbOverL_Load(object sender, System.EventArgs e)
		{
		
		}

		public override bool IsQualified(com.solvetix.CapView.DB.Objects.xGenericMemberCC elem)
		{
			// Only values below 0.0 are rejected. For example, -1.0 shows the message and returns
			// false, while 0.0 and 1.0 pass.
			if (((com.solvetix.CapView.Objects.GenericMemberCC) elem).LbOverL < 0.0)
			{
				com.solvetix.UtilG.MessageUtil.BadData("The value of Lb/L must be greater than zero.");
				return false;
			}	
			return true;
		}
	}
}
