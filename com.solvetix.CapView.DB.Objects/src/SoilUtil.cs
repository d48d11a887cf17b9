using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Util
{
	/// <summary>
	/// Codes of the soil data (SoilData.CodeType and ModelType) and soil layers (Type,
	/// ClayType) of the soil properties T.
	/// </summary>
	public static class SoilUtil<T>
	{
		public enum CodeType { API = 0 }
		public enum ModelType { SoilProfile = SoilData.AUTOMATIC_MODEL }
		public enum Type { Clay = SoilProperties.CLAY_TYPE, Sand = SoilProperties.SAND_TYPE }
		public enum ClayType { SoftClay = SoilProperties.SOFT_CLAY }
	}
}
