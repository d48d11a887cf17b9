/*
 * Lists the saved load case groups on the left and, on the right, checks the load cases of the
 * group chosen there. Choosing a group copies its name to the text box. Save Group writes the
 * checked cases under that name and reloads the list. Select stores the chosen name in the project
 * properties, reloads DbScreen.SelectedAGroup from its file and closes the dialog with OK.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.UtilG;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Chooses the analysis load case group of the project (a ".grp" file in capGroup) and saves
	/// groups: the checked load cases are written to the group named in the box.
	/// </summary>
	public class FrmAnalysisGroupSelection : FrmCapBase
	{
		/// <summary>
		/// Appended to a saved group name unless the name already ends with it, in any letter case;
		/// Loads is saved as Loads.grp.
		/// </summary>
		private const string Extension = ".grp";

		private ListBox lstGroups;
		private CheckedListBox lstLoadCases;
		private TextBox txtName;

		public FrmAnalysisGroupSelection()
		{
			Text = "Analysis Load Case Group";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new Size(470, 330);
			lstGroups = new ListBox();
			lstGroups.Location = new Point(8, 28);
			lstGroups.Size = new Size(200, 260);
			lstLoadCases = new CheckedListBox();
			lstLoadCases.CheckOnClick = true;
			lstLoadCases.Location = new Point(220, 28);
			lstLoadCases.Size = new Size(242, 230);
			txtName = new TextBox();
			txtName.Location = new Point(220, 266);
			txtName.Width = 160;
			Controls.AddRange(new Control[] { Caption("Groups", 8), Caption("Load Cases in the Group", 220), lstGroups, lstLoadCases, txtName });
			FormRows.Button(this, "Save Group", 387, 264, delegate { SaveGroup(); });
			Button ok = FormRows.Button(this, "Select", 302, 298, delegate { SelectGroup(); });
			Button cancel = FormRows.Button(this, "Cancel", 387, 298, null);
			cancel.DialogResult = DialogResult.Cancel;
			AcceptButton = ok;
			CancelButton = cancel;

			// The load cases must be listed and the handler attached before FillGroups runs,
			// because selecting the current group there raises SelectedIndexChanged, and ShowGroup
			// then checks the listed cases.
			foreach (string lc in ProjectUtil.GetLoadCaseShortNames()) lstLoadCases.Items.Add(lc);
			lstGroups.SelectedIndexChanged += delegate { ShowGroup(); };
			FillGroups(GS.GetString(CapPropList.ANALYSIS_GROUP_NAME));
		}

		private static Label Caption(string text, int x)
		{
			Label l = new Label();
			l.Text = text;
			l.Location = new Point(x, 8);
			l.Size = new Size(200, 16);
			return l;
		}

		private void FillGroups(string selected)
		{
			lstGroups.Items.Clear();
			lstGroups.Items.AddRange(ProjectUtil.GetLoadCaseGroupNamesOnly());
			// A null or unlisted name leaves nothing selected, so no group is shown.
			int i = selected == null ? -1 : lstGroups.Items.IndexOf(selected);
			if (i >= 0) lstGroups.SelectedIndex = i;
		}

		/// <summary>
		/// Checks the load cases of the chosen group; cases no longer in the project are left out.
		/// </summary>
		private void ShowGroup()
		{
			string name = (string)lstGroups.SelectedItem;
			if (name == null) return;
			txtName.Text = name;
			DfAnalysisGroup group = new DfAnalysisGroup();
			group.ReadAndCleanup(LoadCaseUtil.GetAnalysisGroupFullFileName(name));
			for (int i = 0; i < lstLoadCases.Items.Count; i++)
			{
				// Every listed case is either checked or cleared, so no checks from a previously
				// shown group remain.
				lstLoadCases.SetItemChecked(i, group.LoadCases.Contains(lstLoadCases.Items[i]));
			}
		}

		private void SaveGroup()
		{
			string name = txtName.Text.Trim();
			if (name.Length == 0 || name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0 || lstLoadCases.CheckedItems.Count == 0)
			{
				MessageBox.Show("Please give a group name (a valid file name) and check its load cases.", "Data Error");
				return;
			}
			if (!name.EndsWith(Extension, StringComparison.OrdinalIgnoreCase)) name += Extension;
			DfAnalysisGroup group = new DfAnalysisGroup();
			foreach (string lc in lstLoadCases.CheckedItems) group.LoadCases.Add(lc);
			// The list is reloaded only when Write reports success, and the saved name is selected
			// again if it is listed, which also runs ShowGroup.
			if (group.Write(LoadCaseUtil.GetAnalysisGroupFullFileName(name)))
			{
				FillGroups(name);
			}
		}

		/// <summary>
		/// Makes the chosen group the project's analysis group.
		/// </summary>
		private void SelectGroup()
		{
			string name = (string)lstGroups.SelectedItem;
			if (name == null)
			{
				MessageBox.Show("Please choose a group, or save one first.", "Data Error");
				return;
			}
			// The project property and DbScreen.SelectedAGroup are both set from the same name
			// before the dialog closes with OK.
			GS.ProjProp.Put(CapPropList.ANALYSIS_GROUP_NAME, name);
			DbScreen.SelectedAGroup.ReadAndCleanup(LoadCaseUtil.GetAnalysisGroupFullFileName(name));
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
