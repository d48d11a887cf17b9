namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Report of the stresses of one plate element (the last one selected) over a range of load
	/// steps.
	/// </summary>
	public class FrmSinglePlateReportStresses : FrmPlateStress
	{
		public FrmSinglePlateReportStresses() : base(null, "Plate Stress Report")
		{
			TakeLastSelected();
		}
	}
}
