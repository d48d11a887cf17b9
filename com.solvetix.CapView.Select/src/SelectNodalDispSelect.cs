using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for NodalDispSelect.
	/// </summary>
	public class SelectNodalDispSelect : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// A bare 358 by 255 form. The designer sets only its size, name and caption, and it holds
		/// no controls of its own.
		/// </summary>
		public SelectNodalDispSelect()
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
			this.SuspendLayout();
			// 
			// SelectNodalDispSelect
			// 
			this.ClientSize = new System.Drawing.Size(358, 255);
			this.Name = "SelectNodalDispSelect";
			this.Text = "SelectNodalDispSelect";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
