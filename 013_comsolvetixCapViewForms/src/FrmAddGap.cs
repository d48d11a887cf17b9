using System;
using System.Windows.Forms;

using com.solvetix.UtilG;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Adds gap friction elements between the last two selected nodes: the structure node (N),
	/// picked first, and the moving boundary node (M). Each Add is one undo step and moves on to
	/// the next free element name; the entries are kept for the next dialog.
	/// </summary>
	public class FrmAddGap : FrmAdd
	{
		private static string groupName = "gap";
		private static string memName = "1";
		private static string matName = "";
		private static string planeName = "";
		private static string angle = "0.0";
		private static bool printResult = true;

		private DbGroup dbGroup = new DbGroup();
		private ComboBox cmbGroup, cmbMaterial, cmbContactPlane;
		private TextBox txtName, txtAngle;
		private CheckBox chkPrint;

		public FrmAddGap(IAddAction parent) : base(parent)
		{
			Text = "Add Gap Friction Elements";
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			int y = 10;
			cmbGroup = FormRows.Add(this, "Group", new ComboBox(), ref y);
			txtName = FormRows.Add(this, "Element Name", FormRows.Text(memName), ref y);
			cmbMaterial = FormRows.Add(this, "Gap Material", FormRows.List(), ref y);
			cmbContactPlane = FormRows.Add(this, "Contact Plane", FormRows.List(), ref y);
			txtAngle = FormRows.Add(this, "Stiffness Formulation Angle (rad)", FormRows.Text(angle), ref y);
			chkPrint = FormRows.Add(this, "Print Result", new CheckBox(), ref y);
			FormRows.Note(this, "Instructions: select the structure node (N), then the moving boundary node (M), and click Add. Undo removes the last added element.", 3, ref y);
			FormRows.Button(this, "Add", 10, y, delegate { Add(); });
			FormRows.Button(this, "Undo", 95, y, delegate { Undo(); });
			CancelButton = FormRows.Button(this, "Done", 180, y, delegate { Close(); });
			ClientSize = new System.Drawing.Size(350, y + 33);

			dbGroup.PopulateCombo(cmbGroup, ElementTypes.GAP);
			cmbGroup.Text = groupName;
			DbScreen.GapMaterial1.PopulateCombo(cmbMaterial);
			DbScreen.GapContactPln.PopulateCombo(cmbContactPlane);
			SelectIfListed(cmbMaterial, matName);
			SelectIfListed(cmbContactPlane, planeName);
			chkPrint.Checked = printResult;
			txtName.Text = DbScreen.GapElem.GetNewMemberName(GroupBase.AddDashIfNot(groupName), memName);
		}

		private static void SelectIfListed(ComboBox cmb, string name)
		{
			int i = cmb.Items.IndexOf(name);
			if (i >= 0) cmb.SelectedIndex = i;
		}

		public override void Add()
		{
			DrNode nodeM = DbScreen.LatestSelected.Get(0) as DrNode;
			DrNode nodeN = DbScreen.LatestSelected.Get(1) as DrNode;
			if (nodeN == null || nodeM == null || nodeN.Name.Equals(nodeM.Name))
			{
				MessageBox.Show("To add a gap element, the last two selected objects must be two nodes: the structure node first, then the moving boundary node.", "Object Selection Error");
				return;
			}
			string grpName = GroupBase.AddDashIfNot(cmbGroup.Text.Trim());
			string name = txtName.Text.Trim();
			if (grpName.Length <= 1 || name.Length == 0)
			{
				MessageBox.Show("Please specify a group name and an element name first.");
				return;
			}
			if (cmbMaterial.Text.Length == 0 || cmbContactPlane.Text.Length == 0)
			{
				MessageBox.Show("Please select a gap material and a contact plane first (Data menu, if there are none).");
				return;
			}
			double tola;
			if (!double.TryParse(txtAngle.Text, out tola))
			{
				MessageBox.Show("Bad stiffness formulation angle: " + txtAngle.Text, "Data Error");
				return;
			}

			DrGapElement gap = new DrGapElement(true);
			gap.Name = grpName + name;
			gap.Node1N = nodeN.Name;
			gap.Node4M = nodeM.Name;
			gap.Mat = cmbMaterial.Text;
			gap.ContactPlane = cmbContactPlane.Text;
			gap.Tola = tola;
			gap.PrintOutput = chkPrint.Checked;

			// The group is created in the same undo step as the element.
			undo.InitializeCurrentList("Add Gap Element " + gap.Name);
			undo.AddOriginalName(name);
			bool added = dbGroup.CreateNewGroupIfNotExist(grpName, ElementTypes.GAP, true)
				&& DbScreen.GapElem.Add(gap);
			undo.AddToUndoList();
			if (!added)
			{
				MessageBox.Show("Fail to create a new gap element named " + gap.Name + ". Please check whether an element with this name exists already.", "Input Data Error!");
				return;
			}
			groupName = cmbGroup.Text.Trim();
			matName = cmbMaterial.Text;
			planeName = cmbContactPlane.Text;
			angle = txtAngle.Text;
			printResult = chkPrint.Checked;
			memName = DbScreen.GapElem.GetNextMemberName(grpName, name);
			txtName.Text = memName;
			DbScreen.NewDraw();
		}

		/// <summary>
		/// The name given back is the one the undone element had, so it is offered again.
		/// </summary>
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
