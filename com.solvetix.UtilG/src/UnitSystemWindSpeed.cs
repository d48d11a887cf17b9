using System;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// A unit for wind: five speeds (the database speed is ft/s), then the pressures
    /// 0.5 * rho * v^2 of the air mass density rho.
    /// </summary>
    public class UnitSystemWindSpeed : UnitSystemBase
    {
        public static string[] Names = new string[] { "m/s", "ft/s", "mph", "km/h", "knot", "Pa", "psf" };
        private static readonly double[] Multipliers = { 0.3048, 1, 3600.0 / 5280, 0.3048 * 3.6, 0.3048 * 3600 / 1852 };
        // Display pressure per ksf.
        private static readonly double[] PressureMultipliers = { 47880.25898, 1000 };

        /// <summary>
        /// The air mass density in database units (kip-s^2/ft^4).
        /// </summary>
        public double AirMassDensity = 0.0000756 / 32.2;

        public UnitSystemWindSpeed() : base(UnitSystemLength.DbUnit)
        {
        }

        public double FromDbSpeed(double speed)
        {
            return SpeedFromDb(speed, Multipliers, PressureMultipliers, AirMassDensity);
        }

        public double ToDbSpeed(double value)
        {
            return SpeedToDb(value, Multipliers, PressureMultipliers, AirMassDensity);
        }

        public double ToDbSpeed(string text)
        {
            return ToDbSpeed(Parse(text));
        }
    }
}
