using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Saves the open project, then copies it to a new folder that becomes the current project:
	/// all its files, or (allFiles false) only its input files without results.
	/// </summary>
	public class FrmProjectSaveAs : FrmBuildNewProject
	{
		private readonly bool AllFiles;

		public FrmProjectSaveAs(bool allFiles) : base(ProjectUtil.GetName() + "_Copy")
		{
			Text = "Save Project As";
			AllFiles = allFiles;
			SourceDirectory = ProjectUtil.GetFolderFullName();
		}

		protected override void CopyProject(string source, string target)
		{
			DbStatic.SaveProject(null, true);
			if (AllFiles)
				FileUtil.CopyDirectory(source, target);
			else
				LoadCaseUtil.CopyProjectBasicFiles(source, target);
		}
	}
}
