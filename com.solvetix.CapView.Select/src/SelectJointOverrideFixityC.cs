using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectJointOverrideFixityC.
	/// </summary>
	public class SelectJointOverrideFixityC : com.solvetix.CapView.Select.SelectJointOverride
	{
		private System.Windows.Forms.TextBox txtFixityC;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SelectJointOverrideFixityC()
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
			base.Dispose (disposing);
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
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label1);
			this.grp.Controls.Add(this.txtFixityC);
			this.grp.Size = new System.Drawing.Size(273, 160);
			this.grp.Text = "Fixity Parameter C";
			// 
			// txtFixityC
			// 
			this.txtFixityC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtFixityC.Location = new System.Drawing.Point(17, 52);
			this.txtFixityC.Name = "txtFixityC";
			this.txtFixityC.Size = new System.Drawing.Size(244, 20);
			this.txtFixityC.TabIndex = 33;
			this.txtFixityC.Text = "0.7";
			this.txtFixityC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.label1.Location = new System.Drawing.Point(15, 93);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(246, 58);
			this.label1.TabIndex = 39;
			this.label1.Text = "Note: The value must between 0.5 and 1.0. The default value is 0.7.";
			// 
			// SelectJointOverrideFixityC
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(273, 160);
			this.Name = "SelectJointOverrideFixityC";
			this.Text = "Select Joint Override";
			this.Load += new System.EventHandler(this.SelectJointOverrideFixityC_Load);
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override string GrpName ()
		{
			return grp.Text;
		}

		public override bool CanChange ()
		{
			return true;
		}

		public override void Init ()
		{
			base.Init ();
		}

		/// <summary>
		/// The text is parsed with the current culture, and text that is not a number shows a
		/// message and returns false. The value is written into the target before it is validated.
		/// </summary>
		public override bool SetParametersIn (xJointOverride target)
		{
			double fixityC;
			if (!double.TryParse (txtFixityC.Text, out fixityC))
			{
				MessageUtil.BadData ("The value of Fixity C must be a number.");
				return false;
			}
			((JointOverride) target).FixityC = fixityC;
			if (!IsQualified(target))
				return false;
			return true;
		}
		
		public override bool CompareParametersIn (xJointOverride target, xJointOverride xJO)
		{
			// Matches when the record's FixityC equals the entered value according to EqualD.
			return EqualD(((JointOverride) xJO).FixityC, ((JointOverride) target).FixityC);
		}
		private void SelectJointOverrideFixityC_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The range is inclusive: 0.5 and 1.0 pass, 0.49 fails. Change and SelectAction call this
		/// for every record, so each stored value outside the range shows its own message and that
		/// record is skipped.
		/// </summary>
		public override bool IsQualified (xJointOverride xJO)
		{
			if (((JointOverride) xJO).FixityC > 1 || ((JointOverride) xJO).FixityC < 0.5)
			{
				MessageUtil.BadData ("The value of Fixity C must be between 0.5 and 1.");
				return false;
			}
			return true;
		}
	}
}
