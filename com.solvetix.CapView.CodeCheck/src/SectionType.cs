namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// GenericMember.SecType values (DrGenericMember.SEC_TYPE_*_INDEX).
	/// </summary>
	public enum SectionType
	{
		AISC = 1,
		General = 2
	}
}
