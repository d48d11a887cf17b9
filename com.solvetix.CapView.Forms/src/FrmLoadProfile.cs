/*
 * Groups nodal forces by load pattern and by the elevation of their nodes, then shows one row per
 * elevation from top to bottom with the summed forces there and the running totals from the top
 * down. The pattern list comes from the group part of the force names, sorted. Choosing an entry
 * rebuilds the whole grid through Fill, which calls the public static GetForcesByElevation, a
 * method that can also be used without the form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// The nodal loads of a load pattern (or of all nodal forces) by elevation: the forces at each
	/// node elevation, from the top down, and their running sums, which are the shears and the
	/// vertical load carried below that elevation.
	/// </summary>
	public class FrmLoadProfile : FrmCapBase
	{
		private const string AllPatterns = "(All Nodal Forces)";

		private UnitSystem unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		private ComboBox cmbPattern;
		private DataGridView dgv;

		public FrmLoadProfile(Form parent) : base(parent)
		{
			Text = "Nodal Load Profile";
			ClientSize = new Size(640, 420);
			Label label = new Label();
			label.Text = "Load Pattern";
			label.Location = new Point(8, 11);
			label.Size = new Size(80, 16);
			cmbPattern = new ComboBox();
			cmbPattern.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbPattern.Location = new Point(90, 8);
			cmbPattern.Width = 200;
			dgv = new DataGridView();
			dgv.AllowUserToAddRows = false;
			dgv.AllowUserToDeleteRows = false;
			dgv.ReadOnly = true;
			dgv.RowHeadersVisible = false;
			dgv.Location = new Point(8, 38);
			dgv.Size = new Size(624, 340);
			dgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Button close = new Button();
			close.Text = "Close";
			close.Location = new Point(557, 387);
			close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			close.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { label, cmbPattern, dgv, close });
			CancelButton = close;

			// The SortedList keeps the pattern names sorted and unique; its values are unused.
			SortedList patterns = new SortedList();
			foreach (DrNodalForce f in DbNodalForce.List.GetValueList())
			{
				string p = GroupBase.GetGroupNameWithDash(f.Name);
				// Forces whose name has no group part get no pattern entry but still count under
				// the all-forces entry.
				if (p != null && p.Length > 0 && !patterns.Contains(p)) patterns.Add(p, null);
			}
			cmbPattern.Items.Add(AllPatterns);
			foreach (string p in patterns.Keys) cmbPattern.Items.Add(p);
			cmbPattern.SelectedIndexChanged += delegate { Fill(); };
			// Setting the index fires the handler above, so the grid is filled when the form
			// opens.
			cmbPattern.SelectedIndex = 0;
		}

		private void Fill()
		{
			IList forces = DbNodalForce.List.GetValueList();
			// Index 0 is the all-forces entry, so only the later entries filter by group.
			if (cmbPattern.SelectedIndex > 0)
			{
				forces = DbGroupBase.GetListInGroup(cmbPattern.Text, forces);
			}
			SortedList levels = GetForcesByElevation(forces);

			string f = "(" + unit.GetForceUnit() + ")";
			// Clearing the columns also removes the rows of the previous fill.
			dgv.Columns.Clear();
			dgv.ColumnCount = 8;
			string[] headers = { "Elevation (" + unit.GetLengthUnit() + ")", "Loads", "Fx" + f, "Fy" + f, "Fz" + f,
				"Sum Fx" + f, "Sum Fy" + f, "Sum Fz" + f };
			for (int i = 0; i < headers.Length; i++)
			{
				dgv.Columns[i].HeaderText = headers[i];
				dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			Double3D sum = new Double3D();
			// Levels are sorted by rising elevation, so walking from the last index runs from the
			// top down and sum holds everything at or above the row. Example: Fx 10 at elevation
			// 10 and Fx 5 at -20 give Sum Fx 10, then 15.
			for (int i = levels.Count - 1; i >= 0; i--)
			{
				Level level = (Level)levels.GetByIndex(i);
				sum.Add(level.Force);
				dgv.Rows.Add(Show(unit.FromDbLength((double)levels.GetKey(i))), level.Loads.ToString(),
					Show(unit.FromDbForce(level.Force.X)), Show(unit.FromDbForce(level.Force.Y)), Show(unit.FromDbForce(level.Force.Z)),
					Show(unit.FromDbForce(sum.X)), Show(unit.FromDbForce(sum.Y)), Show(unit.FromDbForce(sum.Z)));
			}
		}

		private static string Show(double v)
		{
			return ObjectUtil.ToDisplayString(v);
		}

		/// <summary>
		/// The forces summed by the elevation of their nodes; forces on missing nodes are left
		/// out.
		/// </summary>
		public class Level
		{
			public Double3D Force = new Double3D();
			public int Loads;
		}

		public static SortedList GetForcesByElevation(IList forces)
		{
			SortedList levels = new SortedList();
			foreach (DrNodalForce f in forces)
			{
				DrNode node = DbNode.GetNode(f.Node);
				if (node == null) continue;
				// Rounded to 6 decimals so elevations that differ only by rounding error share one
				// level.
				double z = Math.Round(node.PointT.Z, 6);
				// The SortedList indexer returns null for a missing key, so the first force at a
				// new elevation creates its level.
				Level level = (Level)levels[z];
				if (level == null)
				{
					level = new Level();
					levels.Add(z, level);
				}
				// Loads counts forces, not nodes: two forces on one node count as two.
				level.Force.Add(f.Force);
				level.Loads++;
			}
			return levels;
		}
	}
}
