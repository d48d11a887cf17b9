namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Report of the forces of one gap element (the last one selected) over a range of load
	/// steps.
	/// </summary>
	public class FrmSingleGapReportForces : FrmGapForces
	{
		public FrmSingleGapReportForces() : base(null, "Gap Force Report", false)
		{
			TakeLastSelected();
		}
	}
}
