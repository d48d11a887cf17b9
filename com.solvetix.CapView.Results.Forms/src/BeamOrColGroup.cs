namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Group element types (MemberUtil.ElementTypes) whose end moments the member force report
	/// turns to the brace or column sign convention: the Marshall strut is a brace, the
	/// generalized beam-column (SeaStar's slanted column) a column.
	/// </summary>
	public static class BeamOrColGroup
	{
		public const int BC_COLUMN = 5;
		public const int BC_BRACE = 7;
	}
}
