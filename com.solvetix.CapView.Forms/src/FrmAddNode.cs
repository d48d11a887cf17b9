/*
 * Reads a node name and X, Y, Z in the chosen length unit from a two-column grid, converts the
 * coordinates to database length units and adds the node. Apply reads the grid rows by index, so
 * it depends on the row order set in the constructor: unit, name, X, Y, Z.
 */
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Adds a node by name and coordinates; each Apply adds one node as one undo step and offers
	/// the next free name.
	/// </summary>
	public class FrmAddNode : FrmDataGridViewApply
	{
		private readonly UnitSystemLength LocalLengthUnit = new UnitSystemLength();

		public FrmAddNode(Form parent)
		{
			Text = "Add Node";
			LocalLengthUnit.SetCurrent(new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM)).GetLengthUnit());
			Dgv1.ColumnCount = 2;
			Dgv1.Columns[0].Width = 122;
			Dgv1.Columns[1].Width = 122;
			Dgv1.ColumnHeadersVisible = false;
			AddButtonComboBoxRow("Unit", UnitSystemLength.Names[LocalLengthUnit.Current], UnitSystemLength.Names, Dgv1);
			AddNewStringRow("Name", DbScreen.Node.GetNextName("1"), Dgv1);
			AddNewStringRow("X", "0", Dgv1);
			AddNewStringRow("Y", "0", Dgv1);
			AddNewStringRow("Z", "0", Dgv1);
			Size = new System.Drawing.Size(GetWidth(), GetHeight());
		}

		protected override bool Apply()
		{
			// The unit is read again on each Apply, so a unit changed in the grid applies to the
			// coordinates typed with it.
			LocalLengthUnit.SetCurrent((string)Dgv1.Rows[0].Cells[1].Value);
			string name = Dgv1.Rows[1].Cells[1].Value == null ? "" : Dgv1.Rows[1].Cells[1].Value.ToString().Trim();
			if (name.Length == 0 || DbNode.GetNode(name) != null)
			{
				MessageBox.Show("Node name '" + name + "' is empty or already used.");
				return false;
			}

			DrNode node = new DrNode(name);
			node.PointT = new Double3D(LocalLengthUnit.ToDbLength(Dgv1.Rows[2].Cells[1].Value.ToString()),
				LocalLengthUnit.ToDbLength(Dgv1.Rows[3].Cells[1].Value.ToString()),
				LocalLengthUnit.ToDbLength(Dgv1.Rows[4].Cells[1].Value.ToString()));

			DbScreen.UndoProj.InitializeCurrentList("Add Node " + name);
			if (!DbScreen.Node.Add(node)) return false;
			// A copy of the node is registered with the undo list only after the add has
			// succeeded.
			DbScreen.UndoProj.Delete(new DrNode(node));
			DbScreen.UndoProj.AddToUndoList();

			// The name cell moves on to the next name so that repeated Apply clicks add new nodes
			// instead of failing the duplicate check.
			Dgv1.Rows[1].Cells[1].Value = DbScreen.Node.GetNextName(name);
			DbScreen.NewDraw();
			return true;
		}
	}
}
