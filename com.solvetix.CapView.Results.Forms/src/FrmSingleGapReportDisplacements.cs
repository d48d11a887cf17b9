namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Report of the contact node displacements of one gap element (the last one selected) over a
	/// range of load steps.
	/// </summary>
	public class FrmSingleGapReportDisplacements : FrmGapForces
	{
		public FrmSingleGapReportDisplacements() : base(null, "Gap Displacement Report", true)
		{
			TakeLastSelected();
		}
	}
}
