using System;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// A choice among the units of a list; Current is the index of the chosen one.
    /// </summary>
    public class UnitSystemBase
    {
        public int Current;

        public UnitSystemBase(int current)
        {
            Current = current;
        }

        /// <summary>
        /// The index of the name in the first list that holds it (case ignored), or -1.
        /// </summary>
        protected static int IndexOf(string name, params string[][] lists)
        {
            if (name == null)
            {
                return -1;
            }
            name = name.Trim();
            foreach (string[] list in lists)
            {
                for (int i = 0; i < list.Length; i++)
                {
                    if (string.Equals(list[i], name, StringComparison.OrdinalIgnoreCase))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// A database speed (ft/s) in the current unit: a speed of the multipliers, or beyond
        /// them a pressure 0.5 * rho * v^2, rho the mass density in database units.
        /// </summary>
        protected double SpeedFromDb(double speed, double[] multipliers, double[] pressureMultipliers, double massDensity)
        {
            if (Current < multipliers.Length)
            {
                return speed * multipliers[Current];
            }
            return 0.5 * massDensity * speed * Math.Abs(speed) * pressureMultipliers[Current - multipliers.Length];
        }

        protected double SpeedToDb(double value, double[] multipliers, double[] pressureMultipliers, double massDensity)
        {
            if (Current < multipliers.Length)
            {
                return value / multipliers[Current];
            }
            double pressure = value / pressureMultipliers[Current - multipliers.Length];
            return Math.Sign(pressure) * Math.Sqrt(2 * Math.Abs(pressure) / massDensity);
        }

        public static double Parse(string text)
        {
            return double.Parse(text);
        }
    }
}
