/*
 * Gives short names to three section-type index constants of DrGenericMember, for comparing
 * against a member's SecType.
 */
namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Values of GenericMember.SecType.
	/// </summary>
	public static class GenericMember2
	{
		public const int TUBE = DrGenericMember.SEC_TYPE_TUBULAR_O_INDEX;
		public const int AISC = DrGenericMember.SEC_TYPE_AISC_SPECIAL_INDEX;
		public const int GENERAL = DrGenericMember.SEC_TYPE_GENERAL_AREA_INERTIA_INDEX;
	}
}
