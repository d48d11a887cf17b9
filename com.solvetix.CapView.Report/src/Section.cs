/*
 * Gives report code short names for the section type indices of DrGenericMember, so a member's
 * SecType can be compared against them.
 */
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Section type codes of GenericMember.SecType.
	/// </summary>
	public static class Section
	{
		public const int SEC_TYPE_TUBE = DrGenericMember.SEC_TYPE_TUBULAR_O_INDEX;
		public const int SEC_TYPE_AISC = DrGenericMember.SEC_TYPE_AISC_SPECIAL_INDEX;
		public const int SEC_TYPE_GENERAL = DrGenericMember.SEC_TYPE_GENERAL_AREA_INERTIA_INDEX;
	}
}
