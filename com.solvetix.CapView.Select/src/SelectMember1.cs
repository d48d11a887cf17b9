using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectMember1.
	/// </summary>
	public class SelectMember1 : com.solvetix.CapView.Select.SelectBase
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// All three typed hooks return true. Every member matches, and SetParameters reports
		/// success without copying anything.
		/// </summary>
		public SelectMember1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Accepts any entry, so selection never stops because of bad input.
		/// </summary>
		public virtual bool SetParametersIn(DrGenericMember target)
		{
			return true;
		}
		public virtual bool CompareParametersIn(DrGenericMember target, DrGenericMember member)
		{
			return true;
		}
		public virtual bool SetParameters(DrGenericMember from, DrGenericMember member, bool radAbsolute)
		{
			return true;
		}

		private void SelectMember1_Load(object sender, System.EventArgs e)
		{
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
			this.SuspendLayout();
			// 
			// SelectMember1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 450);
			this.Name = "SelectMember1";
			this.Text = "SelectMember1";
			this.Load += new System.EventHandler(this.SelectMember1_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
