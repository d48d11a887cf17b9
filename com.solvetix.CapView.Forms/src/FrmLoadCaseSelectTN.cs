using System.Drawing;
using System.IO;
using System.Windows.Forms;

using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// The load case tree actions shared by the catalogs and the load case window. A load case
	/// node holds "X.lcd"; an analysis node below it holds "Y.acd".
	/// </summary>
	public class FrmLoadCaseSelectTN : FrmCapBase
	{
		private static string GetCaseFolder(TreeNode tn, string projectLocation)
		{
			return FileUtil.GetFullName(projectLocation, LoadCaseUtil.GetLoadAndAnalysisCaseCombinedName(tn));
		}

		/// <summary>
		/// Marks tn green among the nodes of tnc and their children, and returns its case name.
		/// </summary>
		public static string Select(TreeNode tn, TreeNodeCollection tnc)
		{
			foreach (TreeNode n in tnc)
			{
				n.ForeColor = Color.Black;
				foreach (TreeNode c in n.Nodes) c.ForeColor = Color.Black;
			}
			tn.ForeColor = Color.Green;
			return LoadCaseUtil.GetLoadAndAnalysisCaseCombinedName(tn);
		}

		/// <summary>Removes the result files of a case, after a confirmation.</summary>
		public static bool CleanAction(TreeNode tn, string projectLocation)
		{
			LoadCaseUtil.DeleteLoadCaseGeneratedFiles(GetCaseFolder(tn, projectLocation), true);
			return true;
		}

		/// <summary>Removes the result files of a load case before a new run, without asking.</summary>
		public static void CleanupLoadCaseFolder(TreeNode tn, string projectLocation)
		{
			LoadCaseUtil.DeleteLoadCaseGeneratedFiles(GetCaseFolder(tn, projectLocation), false);
		}

		/// <summary>Deletes a case folder entirely, after a confirmation.</summary>
		public static bool DeleteAction(TreeNode tn, string projectLocation)
		{
			string folder = GetCaseFolder(tn, projectLocation);
			if (!Directory.Exists(folder)) return false;
			if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Delete " + tn.Text + " and all its files?"))) return false;
			Directory.Delete(folder, true);
			return true;
		}

		/// <summary>
		/// Deletes the analysis cases of a load case, those named in acNames or (null) all of
		/// them, after a confirmation; returns how many were deleted.
		/// </summary>
		public static int DeleteAnalysisAction(TreeNode tn, string projectLocation, string[] acNames)
		{
			string[] folders = LoadCaseUtil.GetAnalysisFolderFullNames(GetCaseFolder(tn, projectLocation));
			if (folders.Length == 0) return 0;
			if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Delete the analysis cases of " + tn.Text + "?"))) return 0;
			int count = 0;
			foreach (string folder in folders)
			{
				if (acNames != null && System.Array.IndexOf(acNames, FileUtil.GetLastPortionName(folder)) < 0) continue;
				Directory.Delete(folder, true);
				count++;
			}
			return count;
		}
	}
}
