namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Group element types (MemberUtil.ElementTypes) of the beam-column family whose strength and
	/// component interaction surfaces SeaStar saves.
	/// </summary>
	public static class ElementTypeE
	{
		public const int BEAM_COLUMN = 3;
		public const int TAPERED_BEAM_COLUMN = 5;
		public const int PILE = 15;
	}
}
