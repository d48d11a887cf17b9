using System;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// A unit for water current: the speeds of Multipliers first (the database speed is ft/s),
    /// then the pressures 0.5 * rho * v^2 of the water mass density rho.
    /// </summary>
    public class UnitSystemCurrentSpeed : UnitSystemBase
    {
        // Speeds in the order of UnitSystemLength.Labels, so a length unit names its speed.
        public static string[] Names = new string[] { "m/s", "ft/s", "in/s", "mm/s", "knot", "kPa", "psf" };
        public static double[] Multipliers = new double[] { 0.3048, 1, 12, 304.8, 0.3048 * 3600 / 1852 };
        // Display pressure per ksf.
        private static readonly double[] PressureMultipliers = { 47.88025898, 1000 };

        /// <summary>
        /// The water mass density in database units (kip-s^2/ft^4), 0.064 / 32.2 until set.
        /// </summary>
        protected double WaterMassDensity = 0.064 / 32.2;

        public UnitSystemCurrentSpeed() : base(UnitSystemLength.DbUnit)
        {
        }

        public void SetWaterMassDensity(double massDensity)
        {
            WaterMassDensity = massDensity;
        }

        /// <summary>
        /// Chooses the unit by its name, or the speed in a length unit by the length's label.
        /// </summary>
        public void SetCurrent(string unit)
        {
            int index = IndexOf(unit, Names, UnitSystemLength.Labels);
            if (index >= 0)
            {
                Current = index;
            }
        }

        public double GetSpeedMultiplier()
        {
            return Multipliers[Current];
        }

        public double FromDbSpeed(double speed)
        {
            return SpeedFromDb(speed, Multipliers, PressureMultipliers, WaterMassDensity);
        }

        public double ToDbSpeed(double value)
        {
            return SpeedToDb(value, Multipliers, PressureMultipliers, WaterMassDensity);
        }

        public double ToDbSpeed(string text)
        {
            return ToDbSpeed(Parse(text));
        }
    }
}
