using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Buoyancy kinds given to imported members (GenericMember.BuoyancyType).
	/// </summary>
	public enum EnGenericMemberBuoyancyType
	{
		CANCEL = GenericMember.CAP_NO_BUOYANCY,
		REGULAR = GenericMember.CAP_VARIABLE_BUOY_NOT_FLOODED,
		ADDED_MASS = GenericMember.CAP_VARIABLE_BUOY_FLOODED
	}
}
