using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Lets the user tick cases from a list of case folders; SelectedCases holds the names ticked
	/// when OK is clicked (empty on Cancel).
	/// </summary>
	public class FrmSelectCases : Form
	{
		public ArrayList SelectedCases = new ArrayList();
		private readonly CheckedListBox lstCases = new CheckedListBox();

		/// <param name="caseFolders">full names of the case folders</param>
		/// <param name="allChecked">whether every case starts ticked</param>
		public FrmSelectCases(string[] caseFolders, bool allChecked)
		{
			Text = "Select Cases";
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(300, 300);
			lstCases.CheckOnClick = true;
			lstCases.Location = new Point(8, 8);
			lstCases.Size = new Size(284, 250);
			lstCases.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			foreach (string folder in caseFolders)
			{
				lstCases.Items.Add(FileUtil.GetLastPortionName(folder), allChecked);
			}
			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.Location = new Point(136, 266);
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.Click += delegate (object s, EventArgs e)
			{
				foreach (object item in lstCases.CheckedItems) SelectedCases.Add(item);
				DialogResult = DialogResult.OK;
			};
			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(217, 266);
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			Controls.Add(lstCases);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}
	}
}
