using System;
using System.Windows.Forms;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Reports the stresses of the selected plates at one load step and saves their von Mises
	/// utilization ratios (UrOverrideFile.txt of the load case), which the code check display
	/// reads.
	/// </summary>
	public class FrmRptPlateVonMises : FrmSingleLoadStepReport
	{
		public FrmRptPlateVonMises(Form parent) : base(parent, "Plate von Mises Stress Report", new int[] { PlateStresses })
		{
		}

		protected override void btnReport_Click(object sender, EventArgs e)
		{
			base.btnReport_Click(sender, e);
			if (MaxLoadStep > 0)
				new RptPlateStresses((int)nudLoadStep.Value).WriteUR();
		}
	}
}
