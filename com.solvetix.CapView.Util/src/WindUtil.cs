using System;

namespace com.solvetix.CapView.Util
{
    public sealed class WindUtil
    {
        private WindUtil()
        {
        }

        /// <summary>
        /// Gets design wind velocity at the 1-hour duration according to API
        /// </summary>
        /// <param name="z">Vertical distance from the mean water level [ft]</param>
        /// <param name="u0">1-Hour mean wind velocity at 33 ft above the 
        /// mean water level [ft/s]</param>
        public static double GetDesign1HourWindVelocity(double z, double u0)
        {
            // Speed-dependent profile factor, which grows with u0. Example: u0 = 100 ft/s gives x
            // = 5.57 and y ≈ 0.135.
            double x = 1 + 0.0457 * u0;

            double y = 0.0573 * Math.Sqrt(x);

            // Log profile anchored at 32.8 ft, where ln(1) = 0 returns u0 unchanged. z must be
            // positive, or Math.Log yields NaN or -Infinity.
            double result = u0 * (1 + y * Math.Log(z / 32.8));

            return result;
        }
        public static double GetWindVelocity(double elevationInFeet, double oneHourMeanWindVelocity, double targetDurationInSec)
        {
            return GetWindVelocity(elevationInFeet, oneHourMeanWindVelocity, referenceDurationInSec: 3600, targetDurationInSec);
        }

        private static double GetWindVelocity(double elevationInFeet, double oneHourMeanWindVelocity, double referenceDurationInSec, double targetDurationInSec)
        {
            double u1 = GetDesign1HourWindVelocity(elevationInFeet, oneHourMeanWindVelocity);

            // Turbulence intensity, which decreases with height via the -0.22 power.
            double z = 0.06 * (1 + 0.0131 * oneHourMeanWindVelocity) * Math.Pow(elevationInFeet / 32.8, -0.22);

            // Durations shorter than the reference make the log negative, which raises the speed.
            // Example: 3 s against 3600 s gives ln ≈ -7.09. Equal durations return u1.
            return u1 * (1 - 0.41 * z * Math.Log(targetDurationInSec / referenceDurationInSec));
        }

        /// <summary>
        /// Gets design wind velocity at the specified level and using ISO 19905 method
        /// </summary>
        /// <param name="z">Vertical distance from the mean water level [ft]</param>
        /// <param name="u0">Wind velocity at 10 m (32.84 ft) above the 
        /// mean water level [ft/s]</param>
        public static double GetISO19905DesignWindVelocity(double z, double u0)
        {
            // At or below 10 m the reference speed is used, so the profile never reduces it.
            if(z <= 32.8)
            {
                return u0;
            }

            double result = u0 * Math.Pow(z / 32.84, 0.1);

            return result;
        }
    }
}
