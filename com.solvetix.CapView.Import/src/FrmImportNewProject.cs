using System.IO;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Base of the dialogs that build a new project from another program's model file: the
	/// project folder is made next to the file (C:\m\tower.dxf gives C:\m\tower.prj) from the
	/// blank database, the model is imported into it, saved and closed, and the folder is left as
	/// the project location, for the caller to open.
	/// </summary>
	public abstract class FrmImportNewProject : FrmImportFile
	{
		protected FrmImportNewProject(string title, string fileName) : base(title, fileName)
		{
		}

		/// <summary>
		/// Imports the model into the open new project.
		/// </summary>
		protected abstract bool ImportModel(string fileName);

		/// <summary>
		/// An existing project folder is never overwritten. The project is kept once it is made,
		/// even when the import of the model fails part way.
		/// </summary>
		protected override bool RunImport(string fileName)
		{
			string folder = FileUtil.GetParentDirectory(fileName) + "\\" + FileUtil.GetLastPortionNameWithoutExtension(fileName) + ".prj";
			if (Directory.Exists(folder))
			{
				MessageBox.Show("Project folder " + folder + " exists already. Remove or rename it before this import.", "Import Error");
				return false;
			}
			if (com.solvetix.CapView.Forms.FrmCapView.ProcessAfterImportCheck(folder) == 0)
			{
				return false;
			}
			ImportModel(fileName);

			DbHasName.TurnOffAutoBackup();
			DbStatic.SaveProject(null, true);
			DbHasName.TurnOnAutoBackup();
			DbStatic.CloseProject();
			return true;
		}
	}
}
