/*
 * Fixed-size dialog whose four buttons close it through their DialogResult values. Enter chooses
 * Yes and Escape chooses Cancel, so Yes to All comes only from a click or Alt+A.
 */
using System;
using System.Windows.Forms;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Question with four answers, given as the dialogue result: Yes to All (OK), Yes, No and
	/// Cancel.
	/// </summary>
	public class FrmMessageBoxYesToAll : FrmCapBase
	{
		private Label lblMessage;
		private Button btnYesToAll;
		private Button btnYes;
		private Button btnNo;
		private Button btnCancel;

		public FrmMessageBoxYesToAll(string message)
		{
			InitializeComponent();
			lblMessage.Text = message;
		}

		private void InitializeComponent()
		{
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnYesToAll = new System.Windows.Forms.Button();
			this.btnYes = new System.Windows.Forms.Button();
			this.btnNo = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(12, 9);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(360, 48);
			// 
			// btnYesToAll
			// 
			this.btnYesToAll.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnYesToAll.Location = new System.Drawing.Point(12, 64);
			this.btnYesToAll.Name = "btnYesToAll";
			this.btnYesToAll.Size = new System.Drawing.Size(84, 23);
			this.btnYesToAll.TabIndex = 0;
			this.btnYesToAll.Text = "Yes to &All";
			// 
			// btnYes
			// 
			this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnYes.Location = new System.Drawing.Point(104, 64);
			this.btnYes.Name = "btnYes";
			this.btnYes.Size = new System.Drawing.Size(84, 23);
			this.btnYes.TabIndex = 1;
			this.btnYes.Text = "&Yes";
			// 
			// btnNo
			// 
			this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btnNo.Location = new System.Drawing.Point(196, 64);
			this.btnNo.Name = "btnNo";
			this.btnNo.Size = new System.Drawing.Size(84, 23);
			this.btnNo.TabIndex = 2;
			this.btnNo.Text = "&No";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(288, 64);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(84, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "&Cancel";
			// 
			// FrmMessageBoxYesToAll
			// 
			this.AcceptButton = this.btnYes;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(384, 96);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnYesToAll);
			this.Controls.Add(this.btnYes);
			this.Controls.Add(this.btnNo);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmMessageBoxYesToAll";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Confirmation";
			this.ResumeLayout(false);
		}
	}
}
