/*
 * Shows groups of objects that sit where another one does, as a tree with each kept name over the
 * names of its duplicates, and deletes all the duplicates with one button. The groups come as a
 * SortedList from kept name to an ArrayList of duplicate names. The click handler opens one undo
 * step, calls the virtual Remove for each duplicate, closes the step, redraws and lists the names
 * that failed. The node dialog overrides Remove to move nodal loads and member ends to the kept
 * node before deleting it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Lists the objects that lie at the same place as another one, each group under the object
	/// kept, and removes the others in one undo step.
	/// </summary>
	public class FrmRemoveAllDuplicateMembers : Form
	{
		/// <summary>
		/// Each value is cast to ArrayList in both the constructor and the click handler.
		/// </summary>
		protected SortedList Duplicates;
		private readonly TreeView tvDuplicates = new TreeView();
		private readonly Button btnRemove = new Button();

		public FrmRemoveAllDuplicateMembers() : this("Remove Duplicate Members", "Remove Duplicates", DbGenericMember.GetDuplicateMemberList())
		{
		}

		protected FrmRemoveAllDuplicateMembers(string title, string action, SortedList duplicates)
		{
			Duplicates = duplicates;
			Text = title;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 320);
			tvDuplicates.Location = new Point(8, 8);
			tvDuplicates.Size = new Size(344, 270);
			tvDuplicates.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			foreach (string kept in duplicates.Keys)
			{
				TreeNode tn = tvDuplicates.Nodes.Add(kept);
				foreach (string name in (ArrayList)duplicates[kept]) tn.Nodes.Add(name);
			}
			tvDuplicates.ExpandAll();
			// This placeholder never reaches Remove, because the button below stays disabled when
			// there are no groups.
			if (duplicates.Count == 0) tvDuplicates.Nodes.Add("No duplicates are found.");
			btnRemove.Text = action;
			btnRemove.Width = 130;
			btnRemove.Location = new Point(141, 288);
			btnRemove.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnRemove.Enabled = duplicates.Count > 0;
			btnRemove.Click += btnRemove_Click;
			Button btnClose = new Button();
			btnClose.Text = "Close";
			btnClose.DialogResult = DialogResult.Cancel;
			btnClose.Location = new Point(277, 288);
			btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			Controls.Add(tvDuplicates);
			Controls.Add(btnRemove);
			Controls.Add(btnClose);
			CancelButton = btnClose;
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			ArrayList failed = new ArrayList();
			// The undo step is named after the dialog title and opened before any change; every
			// Delete and Replace recorded up to AddToUndoList goes into it.
			DbScreen.UndoProj.InitializeCurrentList(Text);
			foreach (string kept in Duplicates.Keys)
			{
				foreach (string name in (ArrayList)Duplicates[kept])
				{
					if (!Remove(kept, name)) failed.Add(name);
				}
			}
			DbScreen.UndoProj.AddToUndoList();
			DbScreen.NewDraw();
			if (failed.Count > 0)
				MessageBox.Show("These could not be removed: " + string.Join(", ", (string[])failed.ToArray(typeof(string))));
			// Duplicates is not rebuilt after a run, so the button is turned off.
			btnRemove.Enabled = false;
		}

		/// <summary>
		/// False when the member is not found or the delete fails; a copy of it is recorded for
		/// undo only after a successful delete.
		/// </summary>
		protected virtual bool Remove(string kept, string duplicate)
		{
			DrGenericMember member = DbGenericMember.GetGenericMember(duplicate);
			if (member == null || !DbScreen.GenericMember.Delete(duplicate)) return false;
			DbScreen.UndoProj.Delete(new DrGenericMember(member));
			return true;
		}
	}

	/// <summary>
	/// Merges each node into the node at the same place that is kept: its nodal loads and the
	/// members ending at it move to the kept node, then it is removed.
	/// </summary>
	public class FrmRemoveAllDuplicateNodes : FrmRemoveAllDuplicateMembers
	{
		public FrmRemoveAllDuplicateNodes() : base("Remove Duplicate Nodes", "Merge and Remove", DbNode.GetDuplicateNodeList())
		{
		}

		protected override bool Remove(string kept, string duplicate)
		{
			// Fetched before the merge so the undo copy holds the node as it was.
			DrNode node = DbNode.GetNode(duplicate);
			if (node == null) return false;
			// A failed merge does not stop the member moves or the delete; it only makes the
			// result false.
			bool ok = DbNode.MergerFirstNodeToSecondNode(duplicate, kept);
			// Loops over a copy because Replace changes the member list during the loop.
			foreach (DrGenericMember m in new ArrayList(DbScreen.GenericMember.GetList().GetValueList()))
			{
				if (!duplicate.Equals(m.NodeI) && !duplicate.Equals(m.NodeJ) && !duplicate.Equals(m.NodeK)) continue;
				// The old member is recorded before replacing. The new one has each end that
				// equalled the duplicate set to the kept node, so NodeI = duplicate and NodeJ =
				// other becomes NodeI = kept, NodeJ = other.
				DbScreen.UndoProj.Replace(new DrGenericMember(m));
				DrGenericMember moved = new DrGenericMember(m);
				if (duplicate.Equals(moved.NodeI)) moved.NodeI = kept;
				if (duplicate.Equals(moved.NodeJ)) moved.NodeJ = kept;
				if (duplicate.Equals(moved.NodeK)) moved.NodeK = kept;
				if (!DbScreen.GenericMember.Replace(moved)) ok = false;
			}
			// If the delete fails, members already moved stay moved and recorded, and no node undo
			// is recorded.
			if (!DbScreen.Node.Delete(duplicate)) return false;
			DbScreen.UndoProj.Delete(new DrNode(node));
			// False when the merge or any member move failed, even though the node is now deleted.
			return ok;
		}
	}
}
