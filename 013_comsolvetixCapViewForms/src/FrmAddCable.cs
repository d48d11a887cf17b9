using System;
using System.Windows.Forms;

using com.solvetix.UtilG;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Adds cable elements between the last two selected nodes: the structure attached node (I),
	/// picked first, and the horizontal anchor node (J). The vertical direction node (K) and the
	/// force-deformation table come from the lists. Each Add is one undo step and moves on to the
	/// next free element name; the entries are kept for the next dialog.
	/// </summary>
	public class FrmAddCable : FrmAdd
	{
		private static string groupName = "cable";
		private static string memName = "1";
		private static string tableName = "";
		private static string nodeK = "";
		private static int outputCode = 0;

		private DbGroup dbGroup = new DbGroup();
		private ComboBox cmbGroup, cmbTable, cmbNodeK, cmbOutput;
		private TextBox txtName;

		public FrmAddCable(IAddAction parent) : base(parent)
		{
			Text = "Add Cable Elements";
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			int y = 10;
			cmbGroup = FormRows.Add(this, "Group", new ComboBox(), ref y);
			txtName = FormRows.Add(this, "Element Name", FormRows.Text(memName), ref y);
			cmbTable = FormRows.Add(this, "Force Deformation Table", FormRows.List(), ref y);
			cmbNodeK = FormRows.Add(this, "Vertical Direction Node (K)", new ComboBox(), ref y);
			cmbOutput = FormRows.Add(this, "Result Output", FormRows.List("No Output", "Print Results in SSModel.out"), ref y);
			FormRows.Note(this, "Instructions: select the structure attached node (I), then the horizontal anchor node (J), and click Add. Undo removes the last added element.", 3, ref y);
			FormRows.Button(this, "Add", 10, y, delegate { Add(); });
			FormRows.Button(this, "Undo", 95, y, delegate { Undo(); });
			CancelButton = FormRows.Button(this, "Done", 180, y, delegate { Close(); });
			ClientSize = new System.Drawing.Size(350, y + 33);

			dbGroup.PopulateCombo(cmbGroup, ElementTypes.CABLE);
			cmbGroup.Text = groupName;
			DbScreen.CableFDList.PopulateCombo(cmbTable);
			int i = cmbTable.Items.IndexOf(tableName);
			if (i >= 0) cmbTable.SelectedIndex = i;
			DbScreen.Node.PopulateCombo(cmbNodeK, true);
			cmbNodeK.Text = nodeK;
			cmbOutput.SelectedIndex = outputCode;
			txtName.Text = DbScreen.CableElem.GetNewMemberName(GroupBase.AddDashIfNot(groupName), memName);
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
			string grpName = GroupBase.AddDashIfNot(cmbGroup.Text.Trim());
			string name = txtName.Text.Trim();
			if (grpName.Length <= 1 || name.Length == 0)
			{
				MessageBox.Show("Please specify a group name and an element name first.");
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

			undo.InitializeCurrentList("Add Cable Element " + cable.Name);
			undo.AddOriginalName(name);
			bool added = dbGroup.CreateNewGroupIfNotExist(grpName, ElementTypes.CABLE, true)
				&& DbScreen.CableElem.Add(cable);
			undo.AddToUndoList();
			if (!added)
			{
				MessageBox.Show("Fail to create a new cable element named " + cable.Name + ". Please check whether an element with this name exists already.", "Input Data Error!");
				return;
			}
			groupName = cmbGroup.Text.Trim();
			tableName = cmbTable.Text;
			nodeK = k;
			outputCode = cmbOutput.SelectedIndex;
			memName = DbScreen.CableElem.GetNextMemberName(grpName, name);
			txtName.Text = memName;
			DbScreen.NewDraw();
		}

		public override void Undo()
		{
			if (undo.Apply(false))
			{
				string aName = (string)undo.GetOriginalName();
				if (aName != null) txtName.Text = aName;
				DbScreen.NewDraw();
			}
		}
	}
}
