/*
 * Collects the program version, program and user data folders, open project folder, current load
 * case, operating system and runtime version into a read-only multi-line text box, one item per
 * line, where the user can select and copy them, with a Close button that Enter also triggers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// What a support request needs: the program version and folders, the open project and the
	/// system, ready to copy.
	/// </summary>
	public class FrmTechnicalSupport : Form
	{
		public FrmTechnicalSupport()
		{
			Text = "Technical Support";
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(460, 220);

			TextBox txtInfo = new TextBox();
			txtInfo.Multiline = true;
			txtInfo.ReadOnly = true;
			txtInfo.ScrollBars = ScrollBars.Vertical;
			txtInfo.Location = new Point(8, 8);
			txtInfo.Size = new Size(444, 170);
			txtInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			// The ?? fallbacks show "(none)" when no project is open or no load case name is set.
			txtInfo.Text = "CapView version: " + ProgramUtil.GetVersionLabel()
				+ "\r\nProgram folder: " + ProgramUtil.ProgramPath
				+ "\r\nUser data folder: " + ProgramUtil.ApplicationDataFolder
				+ "\r\nProject: " + (ProjectUtil.GetFolderFullName() ?? "(none)")
				+ "\r\nLoad case: " + (GS.GetString(CapPropList.LOAD_CASE_NAME) ?? "(none)")
				+ "\r\nSystem: " + Environment.OSVersion + ", CLR " + Environment.Version;

			Button btnClose = new Button();
			btnClose.Text = "Close";
			btnClose.DialogResult = DialogResult.OK;
			btnClose.Location = new Point(377, 186);
			btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			Controls.Add(txtInfo);
			Controls.Add(btnClose);
			AcceptButton = btnClose;
		}
	}
}
