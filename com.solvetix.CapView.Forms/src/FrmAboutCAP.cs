/*
 * Builds a small fixed-size About dialog entirely in code. One label shows three lines: the
 * program name, the version, and either the licence user or "Not registered" when no user is
 * returned.
 */
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// The program name, its version and the registered user.
	/// </summary>
	public class FrmAboutCAP : Form
	{
		public FrmAboutCAP()
		{
			Text = "About CapView";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(340, 120);

			Label label = new Label();
			label.Location = new Point(12, 12);
			label.Size = new Size(316, 65);
			string user = ProgramUtil.GetLicenseUser();
			label.Text = "CapView\r\nVersion " + ProgramUtil.GetVersionLabel()
				+ "\r\n" + (user == null ? "Not registered" : "Registered to " + user);
			Button btnOK = new Button();
			btnOK.Text = "OK";
			// The OK button's DialogResult, together with AcceptButton, lets both a click and the
			// Enter key end the dialog.
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(253, 85);
			Controls.Add(label);
			Controls.Add(btnOK);
			AcceptButton = btnOK;
		}
	}
}
