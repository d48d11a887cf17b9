using com.solvetix.UtilG;

namespace com.solvetix.CapView.Util
{
	/// <summary>
	/// Converts values given in the project's unit system to the database units.
	/// </summary>
	public static class CapUnit
	{
		private static UnitSystem ProjectUnit()
		{
			return new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		}

		public static double ToDbLength(string text) { return ProjectUnit().ToDbLength(text); }
		public static double ToDbArea(string text) { return ProjectUnit().ToDbArea(text); }
		public static double ToDbStress(string text) { return ProjectUnit().ToDbStress(text); }
		public static double ToDbWeightDensity(string text) { return ProjectUnit().ToDbWeightDensity(text); }
	}
}
