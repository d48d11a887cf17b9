using System;
using System.Windows.Forms;

using com.solvetix.CapView.Report;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Reports the centroid of the selected nodal forces for the component chosen, X, Y or Z,
	/// with their values or their absolute values.
	/// </summary>
	public class FrmRptNodalForceCentroid : FrmResultsInputBase
	{
		private static readonly string[] Components = { "X", "Y", "Z" };
		private ComboBox cmbComponent;
		private CheckBox chkAbsolute;

		public FrmRptNodalForceCentroid()
		{
			Text = "Nodal Force Centroid";
			cmbComponent = AddCombo("Force Component:", Components, 2);
			chkAbsolute = AddWide(new CheckBox());
			chkAbsolute.Text = "Use absolute values";
			chkAbsolute.Checked = true;
			AddButton("&Report", new EventHandler(btnReport_Click));
		}

		private void btnReport_Click(object sender, EventArgs e)
		{
			new RptNodalForcesCentroid(cmbComponent.SelectedIndex, chkAbsolute.Checked).ShowAt(this);
		}
	}
}
