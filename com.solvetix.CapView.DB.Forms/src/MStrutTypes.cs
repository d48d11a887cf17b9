namespace com.solvetix.CapView.Objects
{
	/// <summary>
	/// Section types of a Marshall strut member (GenericMember.SecType, as SecBasic's
	/// *_SEC_TYPE_ID).
	/// </summary>
	public static class MStrutSection
	{
		public const int TUBE = SecBasic.TUBE_SEC_TYPE_ID;
	}

	/// <summary>
	/// Strength types of a Marshall strut member (GenericMember.StrengthType), in the order of the
	/// member form's strength list: the API curve generated from the section, the curve given in
	/// the material, and the ISO curve generated from the section.
	/// </summary>
	public static class MStrutStrength
	{
		public const int API = 0;
		public const int ISO = 2;
	}
}
