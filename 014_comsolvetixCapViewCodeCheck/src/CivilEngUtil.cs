using System;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Column formulas shared by the code checks (AISC ASD 9th edition chapter E, API RP 2A
	/// 3.2.2), in any consistent units.
	/// </summary>
	public class CivilEngUtil
	{
		/// <summary>
		/// Cc = sqrt(2 pi^2 E / Fy), the slenderness that separates inelastic from elastic buckling.
		/// </summary>
		public static double GetCc(double e, double fy)
		{
			return Math.Sqrt(2.0 * Math.PI * Math.PI * e / fy);
		}

		/// <summary>
		/// Allowable axial compression: E2-1 for KL/r below Cc, E2-2 (12 pi^2 E / 23 (KL/r)^2, with
		/// E = Cc^2 Fy / 2 pi^2) above.
		/// </summary>
		public static double GetFa(double klor, double cc, double fy)
		{
			double r = klor / cc;
			if (r >= 1.0)
			{
				return 6.0 * fy / (23.0 * r * r);
			}
			return (1.0 - r * r / 2.0) * fy / (5.0 / 3.0 + 3.0 * r / 8.0 - r * r * r / 8.0);
		}

		/// <summary>
		/// Euler buckling stress pi^2 E / (KL/r)^2.
		/// </summary>
		public static double GetEulerBucklingStress(double klor, double e)
		{
			return Math.PI * Math.PI * e / (klor * klor);
		}

		/// <summary>
		/// The smaller end moment over the larger, signs kept; 0 when both are 0.
		/// </summary>
		public static double GetM1OM2(double m1, double m2)
		{
			if (Math.Abs(m1) >= Math.Abs(m2))
			{
				return m1 == 0 ? 0 : m2 / m1;
			}
			return m1 / m2;
		}
	}
}
