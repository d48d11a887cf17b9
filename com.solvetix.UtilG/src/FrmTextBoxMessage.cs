using System;
using System.Windows.Forms;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Shows a long message or question in a text box and closes with Yes or No.
	/// </summary>
	public class FrmTextBoxMessage : FrmTextBoxMessageOnly
	{
		private Button btnYes;

		public FrmTextBoxMessage(string message, string title) : base(message, title)
		{
			btnYes = new Button();
			btnYes.DialogResult = DialogResult.Yes;
			btnYes.Location = new System.Drawing.Point(8, 6);
			btnYes.Name = "btnYes";
			btnYes.Size = new System.Drawing.Size(75, 23);
			btnYes.Text = "&Yes";
			pnlButtons.Controls.Add(btnYes);
			btnClose.Text = "&No";
			btnClose.DialogResult = DialogResult.No;
			AcceptButton = btnYes;
		}
	}
}
