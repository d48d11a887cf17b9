/*
 * Builds a two-level tree from the open project's folder: each load case at the top, with its
 * analysis cases under it, each shown by the last part of its path. The node matching the current
 * load case property is coloured green. A click selects the case through FrmLoadCaseSelectTN,
 * changes the screen's load case if it differs, and asks the parent to refresh its named cases
 * when the parent implements IRefresh. RefreshData is public, so the tree can be rebuilt after
 * cases change.
 */
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// The load cases of the project and their analysis cases; a click makes one the current
	/// case, shown green.
	/// </summary>
	public class FrmLoadCaseSelection : FrmCapBase
	{
		private readonly TreeView tvCases = new TreeView();

		public FrmLoadCaseSelection(Form parent) : base(parent)
		{
			Text = "Select Load Case";
			ClientSize = new Size(260, 320);
			tvCases.Dock = DockStyle.Fill;
			tvCases.NodeMouseClick += tvCases_NodeMouseClick;
			Controls.Add(tvCases);
			RefreshData();
		}

		public void RefreshData()
		{
			tvCases.Nodes.Clear();
			string projectLocation = ProjectUtil.GetFolderFullName();
			// With no project open the tree stays empty.
			if (projectLocation == null) return;
			string current = GS.GetString(CapPropList.LOAD_CASE_NAME);
			foreach (string lcName in LoadCaseUtil.GetLoadCaseFullNames(projectLocation))
			{
				TreeNode tnLC = tvCases.Nodes.Add(FileUtil.GetLastPortionName(lcName));
				foreach (string acName in LoadCaseUtil.GetAnalysisFolderFullNames(lcName))
				{
					tnLC.Nodes.Add(FileUtil.GetLastPortionName(acName));
				}
			}
			foreach (TreeNode tn in tvCases.Nodes)
			{
				if (tn.Text.Equals(current)) tn.ForeColor = Color.Green;
				foreach (TreeNode child in tn.Nodes)
				{
					// Child nodes are matched by the combined load and analysis case name, so the
					// current-case value may name an analysis case as well as a load case.
					if (LoadCaseUtil.GetLoadAndAnalysisCaseCombinedName(child).Equals(current)) child.ForeColor = Color.Green;
				}
			}
			tvCases.ExpandAll();
		}

		private void tvCases_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			string selectedName = FrmLoadCaseSelectTN.Select(e.Node, tvCases.Nodes);
			DbScreen.ChangeLoadCaseWhenDifferent(selectedName);
			if (FrmParent is IRefresh)
			{
				((IRefresh)FrmParent).RefreshAction(UpdateFlag.FLAG_UPDATE_NAMEDCASES);
			}
		}
	}
}
