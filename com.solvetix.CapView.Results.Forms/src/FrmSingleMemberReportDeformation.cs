namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Report of the deformations of one member (the last one selected) over a range of load
	/// steps.
	/// </summary>
	public class FrmSingleMemberReportDeformation : FrmMemberForceDeform
	{
		public FrmSingleMemberReportDeformation() : base(null, "Member Deformation Report")
		{
			TakeLastSelected();
		}
	}
}
