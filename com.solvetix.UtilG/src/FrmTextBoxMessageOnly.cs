/*
 * Shows a message in a read-only multiline text box that fills the form above a bottom button
 * panel. Close is also the form's CancelButton, so Escape closes the dialog too.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Shows a long message in a read-only, scrollable text box with a Close button.
	/// </summary>
	public class FrmTextBoxMessageOnly : FrmCapBase
	{
		protected TextBox txtMessage;
		protected Panel pnlButtons;
		protected Button btnClose;

		public FrmTextBoxMessageOnly(string message, string title) : this(message, title, new Size(480, 300))
		{
		}

		public FrmTextBoxMessageOnly(string message, string title, Size size)
		{
			InitializeComponent();
			Text = title;
			txtMessage.Text = message;
			// Size is set after InitializeComponent, so it replaces the designer's ClientSize. The
			// short constructor passes 480 by 300.
			Size = size;
		}

		private void InitializeComponent()
		{
			this.txtMessage = new System.Windows.Forms.TextBox();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtMessage
			// 
			this.txtMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtMessage.Multiline = true;
			this.txtMessage.Name = "txtMessage";
			this.txtMessage.ReadOnly = true;
			this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnClose);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(464, 36);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(381, 6);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.Text = "&Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// FrmTextBoxMessageOnly
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(464, 261);
			this.Controls.Add(this.txtMessage);
			this.Controls.Add(this.pnlButtons);
			this.Name = "FrmTextBoxMessageOnly";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
