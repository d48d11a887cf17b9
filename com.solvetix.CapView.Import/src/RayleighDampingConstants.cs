using System;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Rayleigh damping C = a M + b K: the damping ratio at circular frequency w is
	/// a/(2w) + b w/2. Ratios are given in percent, periods in seconds.
	/// </summary>
	public class RayleighDampingConstants
	{
		private double stiffnessFactor;

		/// <summary>
		/// The constants giving the damping ratio at both periods.
		/// </summary>
		public RayleighDampingConstants(double period1, double period2, double dampingRatioInPercent)
		{
			double w1 = 2 * Math.PI / period1;
			double w2 = 2 * Math.PI / period2;
			double ratio = dampingRatioInPercent / 100;
			stiffnessFactor = 2 * ratio / (w1 + w2);
		}

		public double GetStiffnessDampingFactor()
		{
			return stiffnessFactor;
		}

		/// <summary>
		/// The mass factor giving the damping ratio at the period with the stiffness factor.
		/// </summary>
		public static double GetMassDampingFactor(double dampingRatioInPercent, double stiffnessFactor, double period)
		{
			double w = 2 * Math.PI / period;
			return 2 * w * (dampingRatioInPercent / 100 - stiffnessFactor * w / 2);
		}

		/// <summary>
		/// The stiffness factor giving the damping ratio at the period with the mass factor.
		/// </summary>
		public static double GetStiffnessDampingFactor(double dampingRatioInPercent, double massFactor, double period)
		{
			double w = 2 * Math.PI / period;
			return 2 * (dampingRatioInPercent / 100 - massFactor / (2 * w)) / w;
		}

		/// <summary>
		/// The other period at which the damping ratio is reached, given one period and the mass
		/// factor: both frequencies solve b w^2 - 2 ratio w + a = 0, so w2 = a / (b w1).
		/// </summary>
		public static double GetOtherPeriodInSec(double period, double dampingRatioInPercent, double massFactor)
		{
			double w1 = 2 * Math.PI / period;
			double b = GetStiffnessDampingFactor(dampingRatioInPercent, massFactor, period);
			double w2 = massFactor / (b * w1);
			return 2 * Math.PI / w2;
		}
	}
}
