/*
 * Lists the recent project folders that still exist on disk and lets the user add any other folder
 * through a folder browser. Delete acts on the selected entry only after three checks: it is not
 * the folder of the open project, it passes FrmOpenProjectModel.CanOpenProject, and the user
 * confirms. The browse handler both adds and selects the new entry, so Delete can act on it at
 * once. A completed delete also drops the entry from the list.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Deletes a model folder, picked from the recent projects or browsed to, after a
	/// confirmation; the open project cannot be deleted.
	/// </summary>
	public class FrmDeleteProject : Form
	{
		private readonly ListBox lstProjects = new ListBox();

		public FrmDeleteProject()
		{
			Text = "Delete Project";
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(440, 230);
			lstProjects.Location = new Point(8, 8);
			lstProjects.Size = new Size(424, 180);
			lstProjects.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			// Recent entries whose folder is gone are left out of the list.
			foreach (object name in ProjectUtil.GetRecentProjects())
			{
				if (Directory.Exists((string)name)) lstProjects.Items.Add(name);
			}
			Controls.Add(lstProjects);
			AddButton("Browse...", 194, btnBrowse_Click);
			AddButton("Delete", 275, btnDelete_Click);
			AddButton("Close", 356, delegate (object s, EventArgs e) { Close(); });
		}

		private void AddButton(string text, int x, EventHandler click)
		{
			Button btn = new Button();
			btn.Text = text;
			btn.Location = new Point(x, 197);
			btn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btn.Click += click;
			Controls.Add(btn);
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			dialog.Description = "Select a CapView Model Folder to Delete";
			if (DialogResult.OK.Equals(dialog.ShowDialog(this)))
			{
				lstProjects.SelectedIndex = lstProjects.Items.Add(dialog.SelectedPath);
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			string folder = lstProjects.SelectedItem as string;
			if (folder == null) return;
			// The test is exact string equality against the open project's full folder name.
			if (folder.Equals(ProjectUtil.GetFolderFullName()))
			{
				MessageBox.Show("The open project cannot be deleted. Close it first.", "Data Error");
				return;
			}
			// The second argument is passed as true; a false result stops the delete with no
			// further message here.
			if (!FrmOpenProjectModel.CanOpenProject(folder, true)) return;
			if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you really want to delete the project " + folder + " and all its files?")))
				return;
			// Recursive delete: every file and subfolder goes. If this throws, the entry stays in
			// the list because the removal below is not reached.
			Directory.Delete(folder, true);
			lstProjects.Items.Remove(folder);
		}
	}
}
