/*
 * Places n−1 equally spaced points on each selected generic member, creates a node at every point
 * that has none yet, then splits all selected members at the nodes lying on them. Node names start
 * from the name box and move to the next name after each accepted node. The name left over is
 * shown and remembered for the next Apply and the next dialog.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Splits the selected generic members into equal segments: new joints (nodes) are placed on
	/// each member's axis, or existing nodes there are used, and the members are split through
	/// them. Each Apply is one undo step; the selection in effect when Apply is clicked is used.
	/// </summary>
	public class FrmAddMemberJoints : FrmCapBase
	{
		/// <summary>
		/// Static, so the segment count and the next node name survive closing the dialog; segments
		/// always comes from the NumericUpDown, so it stays within 2 to 100.
		/// </summary>
		private static int segments = 2;
		private static string nodeName = "1001";

		private NumericUpDown nudSegments;
		private TextBox txtNode;

		public FrmAddMemberJoints(Form parent) : base(parent)
		{
			Text = "Split Members to Joints";
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			int y = 10;
			nudSegments = new NumericUpDown();
			nudSegments.Minimum = 2;
			nudSegments.Maximum = 100;
			nudSegments.Value = segments;
			FormRows.Add(this, "Number of Segments", nudSegments, ref y);
			txtNode = FormRows.Add(this, "Name of the First New Node", FormRows.Text(DbScreen.Node.GetNewName(nodeName)), ref y);
			FormRows.Note(this, "Instructions: select the members, then click Apply. Nodes already lying on a member's axis are used as joints too.", 3, ref y);
			FormRows.Button(this, "Apply", 10, y, delegate { Apply(); });
			CancelButton = FormRows.Button(this, "Done", 95, y, delegate { Close(); });
			ClientSize = new System.Drawing.Size(350, y + 33);
		}

		private void Apply()
		{
			ArrayList members = DbScreen.GenericMember.GetSelectedList();
			if (members.Count == 0)
			{
				MessageBox.Show("No generic members are selected. No action is applied.");
				return;
			}
			int n = (int)nudSegments.Value;
			string name = DbScreen.Node.GetNewName(txtNode.Text.Trim());
			Undo undo = DbScreen.UndoProj;
			undo.InitializeCurrentList("Split Members to Joints");
			foreach (DrGenericMember mem in members)
			{
				Double3D start = mem.EndILocation();
				Double3D dir = mem.GetLocal1Dir();
				double length = mem.GetMemberTrueLength();
				for (int k = 1; k < n; k++)
				{
					Double3D p = start + dir * (length * k / n);
					if (DbScreen.Node.GetNode(p) != null) continue;
					DrNode node = new DrNode(name);
					node.PointT = p;
					if (DbScreen.Node.Add(node))
					{
						name = DbScreen.Node.GetNextName(name);
					}
				}
			}
			Int2D split = DbScreen.GenericMember.SplitIntoSegmentsByMiddleNodes(members, undo, false);
			undo.AddToUndoList();
			segments = n;
			nodeName = name;
			txtNode.Text = name;
			DbScreen.NewDraw();
			MessageBox.Show(split.X.ToString() + " member(s) have been split into " + split.Y.ToString() + " members.");
		}
	}
}
