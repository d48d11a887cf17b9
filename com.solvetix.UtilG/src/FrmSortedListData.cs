using System;
using System.Windows.Forms;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// A form with no controls of its own. The protected Openfd dialog is created with the form for
	/// derived forms to use.
	/// </summary>
	public class FrmSortedListData : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		// This opens the file open dialog to get the filename
		protected OpenFileDialog Openfd	= new OpenFileDialog();

		public FrmSortedListData()
		{
			InitializeComponent();	
		}

		/// <summary>
		/// The designer subscribes this handler, so removing it needs the Load subscription in
		/// InitializeComponent removed too.
		/// </summary>
		private void FrmSortedListData_Load(object sender, System.EventArgs e)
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
			base.Dispose( disposing );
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
			// FrmSortedListData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(392, 255);
			this.Name = "FrmSortedListData";
			this.Text = "FrmSortedListData";
			this.Load += new System.EventHandler(this.FrmSortedListData_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
