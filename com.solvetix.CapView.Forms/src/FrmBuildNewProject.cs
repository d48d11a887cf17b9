/*
 * Asks for a project name and a parent folder, then checks them and the source project. It then
 * creates the folder, copies the source into it through CopyProject and points the cache and the
 * project properties at it. The dialog ends with OK only after all of these steps; a failed check
 * shows a message and keeps the dialog open.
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
	/// Makes a new project folder from a source project (an example or the blank model) and
	/// makes it the current project; the caller then opens it.
	/// </summary>
	public class FrmBuildNewProject : FrmCapBase
	{
		/// <summary>
		/// The project copied; a path starting with "\" lies under the program folder, as
		/// ProgramUtil.ExampleSourceDirectory does.
		/// </summary>
		public string SourceDirectory;

		/// <summary>
		/// Protected, so derived forms can read or preset the name and the location.
		/// </summary>
		protected TextBox txtName = new TextBox();
		protected TextBox txtLocation = new TextBox();

		public FrmBuildNewProject(string projectName)
		{
			Text = "Build New Project ";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(440, 120);

			AddLabel("Project Name", 15);
			AddLabel("Location", 45);
			txtName.Location = new Point(100, 12);
			txtName.Size = new Size(240, 20);
			txtLocation.Location = new Point(100, 42);
			txtLocation.Size = new Size(240, 20);
			Button btnBrowse = AddButton("Browse...", new Point(350, 40), btnBrowse_Click);
			Button btnOK = AddButton("OK", new Point(270, 85), btnOK_Click);
			Button btnCancel = AddButton("Cancel", new Point(350, 85), null);
			btnCancel.DialogResult = DialogResult.Cancel;
			Controls.Add(txtName);
			Controls.Add(txtLocation);
			AcceptButton = btnOK;
			CancelButton = btnCancel;

			// The location defaults to the parent of the last project folder, so a new project
			// lands beside it, or to My Documents when no project was recorded.
			txtName.Text = projectName == null ? "NewProject" : projectName;
			string lastProject = GS.GetString(CapPropList.PROJECT_LOCATION);
			txtLocation.Text = lastProject != null ? FileUtil.GetParentDirectory(lastProject)
				: Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
		}

		private void AddLabel(string text, int y)
		{
			Label label = new Label();
			label.Text = text;
			label.Location = new Point(12, y);
			label.Size = new Size(85, 20);
			Controls.Add(label);
		}

		private Button AddButton(string text, Point location, EventHandler click)
		{
			Button btn = new Button();
			btn.Text = text;
			btn.Location = location;
			if (click != null) btn.Click += click;
			Controls.Add(btn);
			return btn;
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			dialog.SelectedPath = FileUtil.GetValidFolder(txtLocation.Text);
			if (DialogResult.OK.Equals(dialog.ShowDialog(this)))
			{
				txtLocation.Text = dialog.SelectedPath;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string name = txtName.Text.Trim();
			string location = txtLocation.Text.Trim();
			// The new folder is the location joined with the name; location Work and name Bridge
			// give Work\Bridge.
			string target = location + "\\" + name;
			string source = SourceDirectory;
			// With program folder P, a source \Examples\A becomes P\Examples\A; a source given any
			// other way is used as it stands.
			if (source != null && source.StartsWith("\\"))
			{
				source = ProgramUtil.ProgramPath + source;
			}
			if (name.Length == 0 || !Directory.Exists(location))
			{
				MessageBox.Show("Give a project name and an existing location.", "Data Error");
				return;
			}
			// An existing target is refused, so no project folder is overwritten or merged into.
			if (Directory.Exists(target))
			{
				MessageBox.Show("Folder " + target + " already exists. Choose another project name.", "Data Error");
				return;
			}
			if (source == null || !Directory.Exists(source))
			{
				MessageBox.Show("The source project " + source + " does not exist.", "Data Error");
				return;
			}

			Directory.CreateDirectory(target);
			CopyProject(source, target);
			GS.Cache.Put(CapPropList.PROJECT_LOCATION, target);
			// Project properties are initialized from CapViewProj.cfg in the new folder, and only
			// after the copy has run.
			GS.ProjProp.Initialization(target + "\\CapViewProj.cfg");
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Virtual, so a derived form can copy differently; here the copy is left to
		/// LoadCaseUtil.CopyProjectBasicFiles.
		/// </summary>
		protected virtual void CopyProject(string source, string target)
		{
			LoadCaseUtil.CopyProjectBasicFiles(source, target);
		}
	}
}
