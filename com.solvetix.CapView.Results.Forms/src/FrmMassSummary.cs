using System;
using System.Windows.Forms;

using com.solvetix.CapView.Report;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Shows one of the mass summary reports: the total masses of the CAP model, the masses of
	/// the loads converted to mass, or the masses SeaStar used in the current load case.
	/// </summary>
	public class FrmMassSummary : FrmResultsInputBase
	{
		private static readonly string[] Reports = { "CAP Total Mass", "Load Mass", "SeaStar Mass" };
		private ComboBox cmbReport;

		public FrmMassSummary()
		{
			Text = "Mass Summary";
			cmbReport = AddCombo("Report:", Reports, 0);
			AddButton("&Report", new EventHandler(btnReport_Click));
		}

		private void btnReport_Click(object sender, EventArgs e)
		{
			Rpt rpt;
			if (cmbReport.SelectedIndex == 0)
				rpt = new RptMassCAP();
			else if (cmbReport.SelectedIndex == 1)
				rpt = new RptMassLoads();
			else
				rpt = new RptMassSeaStar();
			rpt.ShowAt(this);
		}
	}
}
