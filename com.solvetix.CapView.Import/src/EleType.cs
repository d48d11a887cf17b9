namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Element type code of slip-slide groups (MemberUtil.ElementTypes).
	/// </summary>
	public static class EleType
	{
		public const int SlipSlide = 21;
	}
}
