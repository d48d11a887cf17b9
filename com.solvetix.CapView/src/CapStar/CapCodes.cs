using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.CapStar
{
	/// <summary>
	/// Codes the solver writers compare with: a member's section type, the sub type of a special
	/// (AISC) section, and the wave coefficient type of the analysis macro.
	/// </summary>
	public sealed class CapCodes
	{
		public const int SECTION_TYPE_TUBE = SecBasic.TUBE_SEC_TYPE_ID;
		public const int SECTION_TYPE_AISC = SecBasic.AISC_SEC_TYPE_ID;
		public const int SECTION_TYPE_GENERAL = SecBasic.GENERAL_SEC_TYPE_ID;

		public const int SECTION_TYPE_CONE = SecCone.SubType;
		public const int SECTION_TYPE_ET = SecET.SubType;
		public const int SECTION_TYPE_TTUTRUSS = SecTTUTruss.SubType;

		/// <summary>
		/// Wave coefficient type 1: the coefficients are worked out from the section and written
		/// back to the member.
		/// </summary>
		public const int FANNING_COEFFICIENTS = 1;

		private CapCodes()
		{
		}
	}
}
