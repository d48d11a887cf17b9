namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// The end forces, in the member's local axes, of one member (the last one selected) over a
	/// range of load steps.
	/// </summary>
	public class FrmSingleMemberLocalForces : FrmMemberForce
	{
		public FrmSingleMemberLocalForces() : base(null, "Member Local Forces")
		{
			TakeLastSelected();
		}
	}
}
