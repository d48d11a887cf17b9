namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Group element types as stored in DrGroup.ElementType (the indexes of MemberUtil.ElementTypes).
	/// </summary>
	public static class CapObjectTypes
	{
		public const int GROUP_TYPE_DPBC_SPRING = 15;
		public const int GROUP_TYPE_FIBER18 = 22;
		public const int GROUP_TYPE_FIBER19 = 23;
	}
}
