namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Element types of member groups (MemberUtil.ElementTypes); cables and springs are both
	/// 3-D cable-spring elements.
	/// </summary>
	public enum EnMemberElementType
	{
		BEAM = 2,
		CABLE = 9,
		SPRING = 9
	}
}
