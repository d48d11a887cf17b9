namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Section kinds of a generic member (GenericMember.SecType).
	/// </summary>
	public enum EnMemberSecType
	{
		TUBE = 0,
		USER_SECTION = 1,
		SECTION_GENERAL = 2
	}
}
