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

		/// <summary>
		/// The smaller resultant end moment over the larger, positive when the two end moment
		/// vectors point the same way (double curvature in end-force signs).
		/// </summary>
		public static double GetMiOMj(double m22i, double m33i, double m22j, double m33j)
		{
			double mi = Math.Sqrt(m22i * m22i + m33i * m33i);
			double mj = Math.Sqrt(m22j * m22j + m33j * m33j);
			double ratio = GetM1OM2(mi, mj);
			return m22i * m22j + m33i * m33j < 0 ? -ratio : ratio;
		}

		/// <summary>
		/// Column slenderness parameter, API RP 2A LRFD Eq. D.2.2-2c: (KL/r / pi) sqrt(Fy / E).
		/// </summary>
		public static double GetLambdaApiLRFDEqD2d2d2c(double klor, double fy, double e)
		{
			return klor / Math.PI * Math.Sqrt(fy / e);
		}

		/// <summary>
		/// Nominal axial compressive strength, API RP 2A LRFD Eq. D.2.2-2: (1 - 0.25 lambda^2) Fy up
		/// to lambda = sqrt(2), Fy / lambda^2 above.
		/// </summary>
		public static double GetFcnApiLRFDEqD2d2d2(double lambda, double fy)
		{
			if (lambda < Math.Sqrt(2.0))
			{
				return (1.0 - 0.25 * lambda * lambda) * fy;
			}
			return fy / (lambda * lambda);
		}

		/// <summary>
		/// Local buckling strength, API RP 2A LRFD Eq. D.2.2-3: Fy up to D/t = 60, then
		/// (1.64 - 0.23 (D/t)^0.25) Fy, never above Fy.
		/// </summary>
		public static double GetFxc(double dbyt, double fy)
		{
			if (dbyt <= 60)
			{
				return fy;
			}
			return Math.Min(fy, (1.64 - 0.23 * Math.Pow(dbyt, 0.25)) * fy);
		}

		/// <summary>
		/// Nominal bending strength, API RP 2A LRFD Eq. D.2.3-2: Z/S Fy times 1, 1.13 - 2.58 Fy D/(E t)
		/// or 0.94 - 0.76 Fy D/(E t) by Fy D/(E t) against 0.0517 and 0.1034; 0 past D/t = 300.
		/// </summary>
		public static double GetFbnApiLRFDEqD2d3d2(double fy, double z, double s, double dbyt, double e)
		{
			return dbyt > 300 ? 0 : GetTubeBendingStrength(fy, z, s, dbyt, e);
		}

		/// <summary>
		/// Bending strength, ISO 19902 Eq. 13.2-13: the same three ranges as API; 0 past D/t = 120.
		/// </summary>
		public static double GetFbnIso19902Eq13d2d13(double fy, double z, double s, double dbyt, double e)
		{
			return dbyt > 120 ? 0 : GetTubeBendingStrength(fy, z, s, dbyt, e);
		}

		private static double GetTubeBendingStrength(double fy, double z, double s, double dbyt, double e)
		{
			double r = fy * dbyt / e;
			double factor = r <= 0.0517 ? 1.0 : r <= 0.1034 ? 1.13 - 2.58 * r : 0.94 - 0.76 * r;
			return factor * z / s * fy;
		}
	}
}
