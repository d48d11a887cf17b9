/*
 * Builds one gap friction element from the dialog entries and the current selection, then hands it
 * to the base form's AddElement. The constructor adds four input rows below the base rows, fills
 * the material and contact plane lists from the database and restores the last accepted entries
 * from the static fields. Add checks the selection, then the names, then the two lists, then the
 * angle, and stops at the first failure. The static fields are updated only after AddElement
 * succeeds, so a rejected Add leaves the remembered entries as they were.
 */
using System.Windows.Forms;

using com.solvetix.UtilG;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Adds gap friction elements between the last two selected nodes: the structure node (N),
	/// picked first, and the moving boundary node (M). Each Add is one undo step and moves on to
	/// the next free element name; the entries are kept for the next dialog.
	/// </summary>
	public class FrmAddGap : FrmAddElement
	{
		/// <summary>
		/// Static, so these values last as long as the program and every new dialog starts from the
		/// entries of the last successful Add.
		/// </summary>
		private static string groupName = "gap";
		private static string memName = "1";
		private static string matName = "";
		private static string planeName = "";
		private static string angle = "0.0";
		private static bool printResult = true;

		private ComboBox cmbMaterial, cmbContactPlane;
		private TextBox txtAngle;
		private CheckBox chkPrint;

		public FrmAddGap(IAddAction parent) : base(parent, "Add Gap Friction Elements", memName, DbScreen.GapElem, ElementTypes.GAP)
		{
			cmbMaterial = FormRows.Add(this, "Gap Material", FormRows.List(), ref y);
			cmbContactPlane = FormRows.Add(this, "Contact Plane", FormRows.List(), ref y);
			txtAngle = FormRows.Add(this, "Stiffness Formulation Angle (rad)", FormRows.Text(angle), ref y);
			chkPrint = FormRows.Add(this, "Print Result", new CheckBox(), ref y);
			EndRows("Instructions: select the structure node (N), then the moving boundary node (M), and click Add. Undo removes the last added element.", groupName, memName);

			DbScreen.GapMaterial1.PopulateCombo(cmbMaterial);
			DbScreen.GapContactPln.PopulateCombo(cmbContactPlane);
			// A stored name that is no longer in the list, such as a deleted material, leaves the
			// box unselected instead of failing.
			SelectIfListed(cmbMaterial, matName);
			SelectIfListed(cmbContactPlane, planeName);
			chkPrint.Checked = printResult;
		}

		private static void SelectIfListed(ComboBox cmb, string name)
		{
			int i = cmb.Items.IndexOf(name);
			if (i >= 0) cmb.SelectedIndex = i;
		}

		public override void Add()
		{
			// Index 0 is the most recently selected object, so the node picked second is M and the
			// one before it is N; any object that is not a node gives null here.
			DrNode nodeM = DbScreen.LatestSelected.Get(0) as DrNode;
			DrNode nodeN = DbScreen.LatestSelected.Get(1) as DrNode;
			if (nodeN == null || nodeM == null || nodeN.Name.Equals(nodeM.Name))
			{
				MessageBox.Show("To add a gap element, the last two selected objects must be two nodes: the structure node first, then the moving boundary node.", "Object Selection Error");
				return;
			}
			string grpName, name;
			if (!ReadNames(out grpName, out name))
			{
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

			// A null result means the element was not added; otherwise it is the name offered for
			// the next element, which becomes memName so the next dialog starts there.
			string next = AddElement(gap, "Gap", grpName, name);
			if (next == null)
			{
				return;
			}
			groupName = cmbGroup.Text.Trim();
			matName = cmbMaterial.Text;
			planeName = cmbContactPlane.Text;
			angle = txtAngle.Text;
			printResult = chkPrint.Checked;
			memName = next;
		}
	}
}
