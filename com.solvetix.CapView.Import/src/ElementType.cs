namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Element type codes of groups (MemberUtil.ElementTypes).
	/// </summary>
	public static class ElementType
	{
		public const int Gap = 4;
	}
}
