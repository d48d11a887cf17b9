using System.Windows.Forms;

using com.solvetix.UtilG;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Adds cable elements between the last two selected nodes: the structure attached node (I),
	/// picked first, and the horizontal anchor node (J). The vertical direction node (K) and the
	/// force-deformation table come from the lists. Each Add is one undo step and moves on to the
	/// next free element name; the entries are kept for the next dialog.
	/// </summary>
	public class FrmAddCable : FrmAddElement
	{
		private static string groupName = "cable";
		private static string memName = "1";
		private static string tableName = "";
		private static string nodeK = "";
		private static int outputCode = 0;

		private ComboBox cmbTable, cmbNodeK, cmbOutput;

		public FrmAddCable(IAddAction parent) : base(parent, "Add Cable Elements", memName, DbScreen.CableElem, ElementTypes.CABLE)
		{
			cmbTable = FormRows.Add(this, "Force Deformation Table", FormRows.List(), ref y);
			cmbNodeK = FormRows.Add(this, "Vertical Direction Node (K)", new ComboBox(), ref y);
			cmbOutput = FormRows.Add(this, "Result Output", FormRows.List("No Output", "Print Results in SSModel.out"), ref y);
			EndRows("Instructions: select the structure attached node (I), then the horizontal anchor node (J), and click Add. Undo removes the last added element.", groupName, memName);
			DbScreen.CableFDList.PopulateCombo(cmbTable);
			int i = cmbTable.Items.IndexOf(tableName);
			if (i >= 0) cmbTable.SelectedIndex = i;
			DbScreen.Node.PopulateCombo(cmbNodeK, true);
			cmbNodeK.Text = nodeK;
			cmbOutput.SelectedIndex = outputCode;
		}

		public override void Add()
		{
			DrNode nodeJ = DbScreen.LatestSelected.Get(0) as DrNode;
			DrNode nodeI = DbScreen.LatestSelected.Get(1) as DrNode;
			if (nodeI == null || nodeJ == null || nodeI.Name.Equals(nodeJ.Name))
			{
				MessageBox.Show("To add a cable element, the last two selected objects must be two nodes: the structure attached node first, then the anchor node.", "Object Selection Error");
				return;
			}
			string grpName, name;
			if (!ReadNames(out grpName, out name))
			{
				return;
			}
			if (cmbTable.Text.Length == 0)
			{
				MessageBox.Show("Please select a force deformation table first (Data menu, if there are none).");
				return;
			}
			string k = cmbNodeK.Text.Trim();
			if (k.Length > 0 && DbNode.GetNode(k) == null)
			{
				MessageBox.Show("The vertical direction node " + k + " does not exist.", "Data Error");
				return;
			}

			DrCableElem cable = new DrCableElem();
			cable.Name = grpName + name;
			cable.NodeIConnect = nodeI.Name;
			cable.NodeJAnchor = nodeJ.Name;
			cable.NodeKDirection = k.Length > 0 ? k : null;
			cable.FDTableName = cmbTable.Text;
			cable.OutputCode = cmbOutput.SelectedIndex;

			string next = AddElement(cable, "Cable", grpName, name);
			if (next == null)
			{
				return;
			}
			groupName = cmbGroup.Text.Trim();
			tableName = cmbTable.Text;
			nodeK = k;
			outputCode = cmbOutput.SelectedIndex;
			memName = next;
		}
	}
}
