using System;
using System.Windows.Forms;

using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Turns a mode shape of the eigenvalue analysis into a nodal load pattern, optionally
	/// scaled by the nodal masses, for all or one degree of freedom.
	/// </summary>
	public class FrmModeShape2Loads : FrmResultsInputBase
	{
		private static readonly string[] Dofs = { "All", "X", "Y", "Z", "RX", "RY", "RZ" };
		private TextBox txtName;
		private NumericUpDown nudMode;
		private ComboBox cmbDof;
		private CheckBox chkMass;

		public FrmModeShape2Loads()
		{
			Text = "Mode Shape to Loads (" + CurrentLoadCaseName + ")";
			txtName = AddText("Load Pattern Name:", "");
			nudMode = AddRow("Mode:", new NumericUpDown());
			nudMode.Minimum = 1;
			nudMode.Maximum = Math.Max(LoadCaseUtil.GetTotalNumbeOfModeShapes(), 1);
			cmbDof = AddCombo("Degree of Freedom:", Dofs, 0);
			chkMass = AddWide(new CheckBox());
			chkMass.Text = "Multiply by the nodal masses";
			AddButton("&Generate", new EventHandler(btnGenerate_Click));
		}

		private void btnGenerate_Click(object sender, EventArgs e)
		{
			new ModeShapeLoadGeneration(txtName.Text, (int)nudMode.Value, chkMass.Checked, cmbDof.SelectedIndex, Unit).Process();
		}
	}
}
