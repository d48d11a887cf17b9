namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Report of the end forces of one member (the last one selected) over a range of load steps.
	/// </summary>
	public class FrmSingleMemberReportForces : FrmMemberForce
	{
		public FrmSingleMemberReportForces() : base(null, "Member Force Report")
		{
			TakeLastSelected();
		}
	}
}
