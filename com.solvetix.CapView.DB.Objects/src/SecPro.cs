namespace com.solvetix.CapView.Objects
{
	/// <summary>
	/// Section type codes: TUBE_TYPE and AISC_TYPE of GenericMember.SecType, and the AISC type
	/// codes of SecAISC.SecType (the indexes of SecAISC.TypeLabels).
	/// </summary>
	public static class SecPro
	{
		public const int TUBE_TYPE = 0;
		public const int AISC_TYPE = 1;
		public const int AISC_ANGLE_TYPE = 3;
		public const int AISC_DOUBLE_TUBES_TYPE = 8;
	}
}
