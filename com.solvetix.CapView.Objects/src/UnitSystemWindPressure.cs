namespace com.solvetix.CapView.Objects
{
	/// <summary>
	/// Wind pressure q = AirMassDensity * V^2 / 2 in database units (kip, ft, s).
	/// </summary>
	public class UnitSystemWindPressure
	{
		/// <summary>
		/// kip-s^2/ft^4: the density behind the NESC pressure 0.00256 V^2 (psf, V in mph).
		/// </summary>
		public static double AirMassDensity = 2 * 0.00256 / 1000 * (3600.0 / 5280) * (3600.0 / 5280);
	}
}
