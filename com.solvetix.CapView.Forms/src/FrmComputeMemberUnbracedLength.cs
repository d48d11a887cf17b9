using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Sets the unbraced lengths of the selected generic members from the model: a member's
	/// unbraced length runs on through each end node that joins it to exactly one other member
	/// in line with it (within the angle tolerance) and that has no fixed translation, and stops
	/// at any other node. Each Apply is one undo step.
	/// </summary>
	public class FrmComputeMemberUnbracedLength : FrmCapBase
	{
		private static int direction = 0;
		private static string tolerance = "5";

		private ComboBox cmbDirection;
		private TextBox txtTolerance;

		public FrmComputeMemberUnbracedLength()
		{
			Text = "Update Unbraced Lengths of Selected Members";
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			int y = 10;
			cmbDirection = FormRows.Add(this, "Unbraced Length to Update", FormRows.List("Both Local Y and Z", "Local Y Only", "Local Z Only"), ref y);
			cmbDirection.SelectedIndex = direction;
			txtTolerance = FormRows.Add(this, "In-Line Angle Tolerance (deg)", FormRows.Text(tolerance), ref y);
			FormRows.Note(this, "Select the members, then click Apply.", 1, ref y);
			FormRows.Button(this, "Apply", 10, y, delegate { Apply(); });
			CancelButton = FormRows.Button(this, "Done", 95, y, delegate { Close(); });
			ClientSize = new System.Drawing.Size(350, y + 33);
		}

		private void Apply()
		{
			ArrayList selected = DbScreen.GenericMember.GetSelectedList();
			if (selected.Count == 0)
			{
				MessageBox.Show("No generic members are selected. No action is applied.");
				return;
			}
			double tolDeg;
			if (!double.TryParse(txtTolerance.Text, out tolDeg) || tolDeg < 0)
			{
				MessageBox.Show("Bad angle tolerance: " + txtTolerance.Text, "Data Error");
				return;
			}
			direction = cmbDirection.SelectedIndex;
			tolerance = txtTolerance.Text;
			double cosTol = Math.Cos(tolDeg * Math.PI / 180.0);

			Dictionary<string, List<DrGenericMember>> atNode = new Dictionary<string, List<DrGenericMember>>();
			foreach (DrGenericMember m in DbGenericMember.List.GetValueList())
			{
				AddAt(atNode, m.NodeI, m);
				AddAt(atNode, m.NodeJ, m);
			}

			DbScreen.UndoProj.InitializeCurrentList("Update Unbraced Lengths");
			int updated = 0;
			foreach (DrGenericMember m in selected)
			{
				double length = m.GetMemberTrueLength()
					+ GetRunLength(atNode, m, m.NodeI, cosTol)
					+ GetRunLength(atNode, m, m.NodeJ, cosTol);
				// A copy is changed, so the stored member is still the old one when Replace puts
				// it in the undo list.
				DrGenericMember changed = new DrGenericMember(m);
				if (direction != 2) changed.UnbracedLengthY = length;
				if (direction != 1) changed.UnbracedLengthZ = length;
				if (DbScreen.GenericMember.Replace(changed)) updated++;
			}
			DbScreen.UndoProj.AddToUndoList();
			MessageBox.Show(updated.ToString() + " member(s) updated.", Text);
		}

		private static void AddAt(Dictionary<string, List<DrGenericMember>> atNode, string node, DrGenericMember m)
		{
			if (node == null) return;
			List<DrGenericMember> list;
			if (!atNode.TryGetValue(node, out list))
			{
				list = new List<DrGenericMember>();
				atNode.Add(node, list);
			}
			list.Add(m);
		}

		/// <summary>
		/// The length of the in-line members beyond the member's end at the node, walking on from
		/// node to node while each is unbraced.
		/// </summary>
		private static double GetRunLength(Dictionary<string, List<DrGenericMember>> atNode, DrGenericMember m, string node, double cosTol)
		{
			double run = 0;
			DrGenericMember current = m;
			HashSet<DrGenericMember> seen = new HashSet<DrGenericMember>();
			seen.Add(m);
			while (true)
			{
				List<DrGenericMember> members;
				if (!atNode.TryGetValue(node, out members) || members.Count != 2) return run;
				DrNode n = DbNode.GetNode(node);
				if (n == null || n.DofT.X || n.DofT.Y || n.DofT.Z) return run;
				DrGenericMember next = members[0] == current ? members[1] : members[0];
				if (seen.Contains(next)) return run;
				// Both directions point away from the node, so members in line are opposite.
				Double3D d1 = Away(current, node);
				Double3D d2 = Away(next, node);
				if (-d1.DotProduct(d2) < cosTol) return run;
				run += next.GetMemberTrueLength();
				seen.Add(next);
				current = next;
				node = node.Equals(next.NodeI) ? next.NodeJ : next.NodeI;
			}
		}

		private static Double3D Away(DrGenericMember m, string node)
		{
			Double3D dir = m.GetLocal1Dir();
			return node.Equals(m.NodeI) ? dir : dir * -1.0;
		}
	}
}
