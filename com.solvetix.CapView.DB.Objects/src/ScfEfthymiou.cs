/*
 * Evaluates the Efthymiou parametric SCF equations and returns either a single value or a set of
 * four values (chord saddle, chord crown, brace saddle, brace crown) for the T, X, K and KT method
 * families under axial load and bending. Most entry points come in two overloads: the scalar one
 * computes from plain geometry, and the Double2D one computes with the X values, repeats with any
 * positive Y put in for alpha and/or gamma, and keeps the larger result, per location through
 * SetMaximumTo. The combined builders first call the single-location equations, and those that
 * apply a short-chord factor (F1 to F4) scale only the two saddle values by it when 0 < alpha <
 * 12. Parameters named theta go through Math.Sin and are therefore radians, while those named
 * sinTheta are already sines. GetReportTitle and GetValidityInformation build the text header of
 * the warning report.
 */
using System;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Has only static members and no fields, so calls share no state and can be made in any order.
	/// </summary>
	public class ScfEfthymiou
	{
		public ScfEfthymiou()
		{
		}

		#region CONSTANTS
		/// <summary>
		/// C1, C2 and C3 turn the fixity constant into coefficients for the general-fixity
		/// equations. C1 is 0 at 0.5 and 1 at 1.0, so T5 falls back to T1 at 0.5. C2(0.5) = 0.25
		/// and C3(0.5) = 0.1 are the same alpha coefficients that T2 and T4 use.
		/// </summary>
		private static double C1(double c)
		{
			return 2.0*(c-0.5);
		}
		private static double C2(double c)
		{
			return c/2.0;
		}
		private static double C3(double c)
		{
			return c/5.0;
		}
		#endregion

		/// <summary>
		/// This report is different than the one in Report title
		/// </summary>
		public static string GetReportTitle(string addToBeginingOfEveryLine)
		{
			// Only null is replaced by the default prefix "//". Any other string is used exactly
			// as given.
			if (addToBeginingOfEveryLine == null)
			{
				addToBeginingOfEveryLine = "//";
			}
			// cr ends the current line and starts the next one with the prefix, so every emitted
			// line begins with it. The first line gets the prefix directly, and
			// GetValidityInformation adds the prefix to its own first line.
			string cr = Environment.NewLine + addToBeginingOfEveryLine;
			// The result ends in Environment.NewLine with no prefix after it, so text the caller
			// appends starts on a fresh line.
			return addToBeginingOfEveryLine + "SCF Generation Warning Report " + Environment.NewLine +
				GetValidityInformation(addToBeginingOfEveryLine) + cr + 
				"Report Format: " + cr + "Brace_Group-Brace_Name-Node_Name: Warning Messages ..." +
				Environment.NewLine;
		}

		public static string GetValidityInformation(string addToBeginingOfEveryLine)
		{
			if (addToBeginingOfEveryLine == null)
			{
				addToBeginingOfEveryLine = "//";
			}
			string cr = Environment.NewLine + addToBeginingOfEveryLine;
			// Returns one block with no trailing newline, so the caller supplies the break after
			// it, as GetReportTitle does with cr. The ranges are text only: no equation method in
			// this class checks or clamps its inputs against them.
			return addToBeginingOfEveryLine + "The validity ranges for the Efthymiou parametric SCF equations are as follows:" + cr +
				"  beta from 0.2 to 1.0;" + cr + "  tau from 0.2 to 1.0;" + cr +
				"  gamma from 8 to 32;" + cr + "  alpha(length) from 4 to 40;" + cr +
				"  theta from 20 to 90 degrees;" + cr + "  zeta(gap) from -0.6β/sinθ to 1.0." + cr +
				"For cases where one or more parameters (see Note) fall outside this range, the following procedure may be adopted:" + cr +
				"  i) evaluate SCFs using the actual values of geometric parameters," + cr +
				"  ii) evaluate SCFs using the limit values of geometric parameters," + cr +
				"  iii) use the maximum of i) or ii) above in the fatigue analysis." + cr +
				"Note: Only gamma and alpha are considered in the above procedure. For the remaining parameters, the actual values are used in the calculations.";
		}

		#region Section 3.3.2
		// 3.3.2
		/// <summary>
		/// Equation 45.  If Alpha.Y and Gamma.Y are not negative then we need
		/// to do more work
		/// </summary>
		public static double F1ShortChordCorrectionFactor(Double2D alpha2, double beta, Double2D gamma2)
		{
			// A positive Y in alpha2 or gamma2 marks a second value to try, and a zero or negative
			// Y means only X is used. When both Y values are positive, they are substituted
			// together in one second evaluation rather than tried one at a time.
			double alpha = alpha2.X;
			double gamma = gamma2.X;
			double f1 = F1ShortChordCorrectionFactor(alpha, beta, gamma);
			if (alpha2.Y > 0.0 || gamma2.Y > 0.0)
			{
				if (alpha2.Y > 0.0)
				{
					alpha = alpha2.Y;
				}
				if (gamma2.Y > 0.0)
				{
					gamma = gamma2.Y;
				}
				double f1IS = F1ShortChordCorrectionFactor(alpha, beta, gamma);
				// Keeps the larger factor. For example, if the X values give 0.95 and the Y values
				// give 0.98, the method returns 0.98.
				if (f1IS > f1)
				{
					f1 = f1IS;
				}
			}
			return f1;
		}

		/// <summary>
		/// Equation 45
		/// </summary>
		public static double F1ShortChordCorrectionFactor(double alpha, double beta, double gamma)
		{
			// preN is the leading beta polynomial; at beta = 0.5 it is 0.415 − 0.14 − 0.02 =
			// 0.255. When it is zero or negative (beta = 0 gives −0.02), the factor is exactly
			// 1.0, so no correction is made.
			double preN = 0.83 * beta - 0.56 * beta*beta - 0.02;
			if (preN <= 0.0)
			{
				return 1.0;
			}
			// Worked example with alpha = 8, beta = 0.5, gamma = 10: gamma^0.23 ≈ 1.70, and the
			// exponent is about −0.21 × 0.069 × 181 ≈ −2.63, so exp ≈ 0.072. F1 is then ≈ 1 −
			// 0.255 × 1.70 × 0.072 ≈ 0.97. Larger alpha drives the exponential toward zero and F1
			// toward 1. No alpha limit is tested here; the builders check it.
			return (1-preN * Math.Pow(gamma, 0.23) * Math.Exp(-0.21 * Math.Pow(gamma, -1.16) * Math.Pow(alpha, 2.5)));
		}

		/// <summary>
		/// Use the worst of max alpha or max gamma
		/// </summary>
		public static double F2ShortChordCorrectionFactor(Double2D alpha2, double beta, Double2D gamma2)
		{
			// Uses the same scheme as the F1 overload: X values first, then positive Y values
			// substituted together for a second evaluation, keeping the larger factor.
			double alpha = alpha2.X;
			double gamma = gamma2.X;
			double f2 = F2ShortChordCorrectionFactor(alpha, beta, gamma);
			if (alpha2.Y > 0.0 || gamma2.Y > 0.0)
			{
				if (alpha2.Y > 0.0)
				{
					alpha = alpha2.Y;
				}
				if (gamma2.Y > 0.0)
				{
					gamma = gamma2.Y;
				}
				double f2IS = F2ShortChordCorrectionFactor(alpha, beta, gamma);
				if (f2IS > f2)
				{
					f2 = f2IS;
				}
			}
			return f2;
		}

		/// <summary>
		/// Equation 46
		/// </summary>
		public static double F2ShortChordCorrectionFactor(double alpha, double beta, double gamma)
		{
			// Has the same shape as F1 with its own coefficients. At beta = 0.5, preN = 0.715 −
			// 0.2425 − 0.03 = 0.4425, and a non-positive preN again gives exactly 1.0.
			double preN = 1.43*beta - 0.97*beta*beta - 0.03;
			if (preN <= 0.0)
			{
				return 1.0;
			}
			// No alpha limit is checked here. The builders in this class call it only when 0 <
			// alpha < 12.
			return (1-preN * Math.Pow(gamma, 0.04) * Math.Exp(-0.71 * Math.Pow(gamma, -1.38) * Math.Pow(alpha, 2.5))); 
		}

		/// <summary>
		/// Use the worst of max alpha or max gamma
		/// </summary>
		public static double F3ShortChordCorrectionFactor(Double2D alpha2, double beta, Double2D gamma2)
		{
			// Uses the same X-then-Y maximum as the other factor overloads.
			double alpha = alpha2.X;
			double gamma = gamma2.X;
			double f3 = F3ShortChordCorrectionFactor(alpha, beta, gamma);
			if (alpha2.Y > 0.0 || gamma2.Y > 0.0)
			{
				if (alpha2.Y > 0.0)
				{
					alpha = alpha2.Y;
				}
				if (gamma2.Y > 0.0)
				{
					gamma = gamma2.Y;
				}
				double f3IS = F3ShortChordCorrectionFactor(alpha, beta, gamma);
				if (f3IS > f3)
				{
					f3 = f3IS;
				}
			}
			return f3;
		}

		/// <summary>
		/// Equation 47.  Note that there's a mistake on the CBand report Beta^2 is actually Beta^1.8
		/// </summary>
		public static double F3ShortChordCorrectionFactor(double alpha, double beta, double gamma)
		{
			// Has no clamp on the leading term. beta^1.8 is non-negative for non-negative beta, so
			// the factor is at most 1, and at beta = 0 the product vanishes and the result is
			// exactly 1.0.
			return (1.0-0.55*Math.Pow(beta, 1.8) * Math.Pow(gamma, 0.16) * Math.Exp(-0.49 * Math.Pow(gamma, -0.89) * Math.Pow(alpha, 1.8)));
		}

		/// <summary>
		/// Use the worst of max alpha or max gamma
		/// </summary>
		public static double F4ShortChordCorrectionFactor(Double2D alpha2, double beta, Double2D gamma2)
		{
			// The Y alpha still goes through the 0 < alpha < 12 test inside the scalar overload. A
			// Y alpha of 12 or more therefore produces 1.0, which then replaces any smaller factor
			// from the X evaluation.
			double alpha = alpha2.X;
			double gamma = gamma2.X;
			double f4 = F4ShortChordCorrectionFactor(alpha, beta, gamma);
			if (alpha2.Y > 0.0 || gamma2.Y > 0.0)
			{
				if (alpha2.Y > 0.0)
				{
					alpha = alpha2.Y;
				}
				if (gamma2.Y > 0.0)
				{
					gamma = gamma2.Y;
				}
				double f4IS = F4ShortChordCorrectionFactor(alpha, beta, gamma);
				if (f4IS > f4)
				{
					f4 = f4IS;
				}
			}
			return f4;
		}

		/// <summary>
		/// Equation 48
		/// </summary>
		public static double F4ShortChordCorrectionFactor(double alpha, double beta, double gamma)
		{
			// F4 checks the alpha range itself, so KBening and the KT bending builders multiply by
			// it without their own test. Alpha that is zero, negative, or 12 or more (12 exactly
			// included) returns 1.0.
			if ((alpha < 12) && (alpha > 0.0))
			{
				return (1.0-1.07*Math.Pow(beta, 1.88) * Math.Exp(-0.16 * Math.Pow(gamma, -1.06) * Math.Pow(alpha, 2.4))); 
			}
			return 1.0;
		}
		// 3.3.2

		#endregion

		#region Section 3.3.3.1.1
		//3.3.3.1.1

		public static ScfAt4Locations TAxialLoadChordEndsFixed(Double2D alpha2, double beta, Double2D gamma2, double tau, double sinTheta)
		{
			// SetMaximumTo maximises each of the four locations separately. The returned set may
			// therefore take its chord saddle from the X evaluation and its brace crown from the Y
			// evaluation.
			double alpha = alpha2.X;
			double gamma = gamma2.X;
			ScfAt4Locations scf = TAxialLoadChordEndsFixed(alpha, beta, gamma, tau, sinTheta);
			if (alpha2.Y > 0.0 || gamma2.Y > 0.0)
			{
				if (alpha2.Y > 0.0)
				{
					alpha = alpha2.Y;
				}
				if (gamma2.Y > 0.0)
				{
					gamma = gamma2.Y;
				}
				ScfAt4Locations scfIS = TAxialLoadChordEndsFixed(alpha, beta, gamma, tau, sinTheta);
				SetMaximumTo(scf, scfIS);
			}
			return scf;
		}

		/// <summary>
		/// Equations 49, 50, 51 and 52.  Different than Report Published.  F1 added to 1 and 3
		/// </summary>
		public static ScfAt4Locations TAxialLoadChordEndsFixed(double alpha, double beta, double gamma, double tau, double sinTheta)
		{
			// sinTheta is used as given rather than derived from an angle, unlike in the
			// general-fixity and bending builders, so the caller passes the sine itself.
			ScfAt4Locations scf = new ScfAt4Locations();
			scf.ChordSaddle = T1ChordSaddleAxialLoadChordEndsFixed(beta, gamma, tau, sinTheta);
			scf.ChordCrown = T2ChordCrownAxialLoadChordEndsFixed(alpha, beta, gamma, tau,sinTheta);
			scf.BraceSaddle = T3BraceSaddleAxialLoadChordEndsFixed(alpha, beta, gamma, tau, sinTheta);
			scf.BraceCrown = T4BraceCrownAxialLoadChordEndsFixed(alpha, beta, gamma, tau, sinTheta);
			// The short-chord correction runs only after all four raw values exist, and only when
			// 0 < alpha < 12. Alpha of 12 or more leaves the raw values unchanged.
			if ((alpha < 12) && (alpha > 0.0))
			{
				double f1 = F1ShortChordCorrectionFactor(alpha, beta, gamma);
				// F1 is applied to the chord saddle and the brace saddle only. The chord crown and
				// the brace crown stay uncorrected.
				scf.ChordSaddle *= f1;
				scf.BraceSaddle *= f1;
			}
			return scf;
		}

		/// <summary>
		/// Equation 49.  Different than CBand Report.  Alg adds F1C to result
		/// </summary>
		public static double T1ChordSaddleAxialLoadChordEndsFixed(double beta, Double2D gamma2, double tau, double sinTheta)
		{
			// Only gamma has a second value here, because this equation has no alpha term.
			// Non-positive beta or tau returns 0.0 before either evaluation runs.
			if (beta <= 0.0 || tau <= 0.0) return 0.0;
			double gamma = gamma2.X;
			double t1 = T1ChordSaddleAxialLoadChordEndsFixed(beta, gamma, tau, sinTheta);
			if (gamma2.Y > 0.0)
			{
				gamma = gamma2.Y;
				double t1Is = T1ChordSaddleAxialLoadChordEndsFixed(beta, gamma, tau, sinTheta);
				if (t1Is > t1)
				{
					t1 = t1Is;
				}
			}
			return t1;
		}

		/// <summary>
		/// Equation 49
		/// </summary>
		public static double T1ChordSaddleAxialLoadChordEndsFixed(double beta, double gamma, double tau, double sinTheta)
		{
			if (beta <= 0.0 || tau <= 0.0) return 0.0;
			// tp centres the beta term on 0.52, where (1.11 − 3·tp²) peaks at 1.11. Example: beta
			// = 0.52, gamma = 10, tau = 0.5, sinTheta = 1 gives 10 × 0.5^1.1 (≈ 0.467) × 1.11 ≈
			// 5.18.
			double tp = beta - 0.52;
			return gamma * Math.Pow(tau, 1.1) * (1.11 - 3*tp*tp) * Math.Pow(sinTheta, 1.6);
		}

		/// <summary>
		/// Equation 50
		/// </summary>
		public static double T2ChordCrownAxialLoadChordEndsFixed(Double2D alpha2, double beta, Double2D gamma2, double tau, double sinTheta)
		{
			// Alpha and gamma can both be replaced by their Y values before the second evaluation;
			// beta, tau and sinTheta stay fixed.
			double alpha = alpha2.X;
			double gamma = gamma2.X;
			double t2 = T2ChordCrownAxialLoadChordEndsFixed(alpha, beta, gamma, tau, sinTheta);
			if (alpha2.Y > 0.0 || gamma2.Y > 0.0)
			{
				if (alpha2.Y > 0.0)
				{
					alpha = alpha2.Y;
				}
				if (gamma2.Y > 0.0)
				{
					gamma = gamma2.Y;
				}
				double t2IS = T2ChordCrownAxialLoadChordEndsFixed(alpha, beta, gamma, tau, sinTheta);
				if (t2IS > t2)
				{
					t2 = t2IS;
				}
			}
			return t2;
		}

		/// <summary>
		/// Equation 50
		/// </summary>
		public static double T2ChordCrownAxialLoadChordEndsFixed(double alpha, double beta, double gamma, double tau, double sinTheta)
		{
			if (beta <= 0.0 || tau <= 0.0) return 0.0;
			// The alpha term tau·beta·(0.25·alpha − 3)·sinTheta is negative for alpha below 12 and
			// positive above it. At alpha = 8 it equals −tau·beta·sinTheta, and at alpha = 12 it
			// vanishes.
			double tp = beta - 0.65;
			return (Math.Pow(gamma, 0.2) * tau * (2.65 + 5*tp*tp) + tau * beta * (0.25*alpha - 3)*sinTheta);
		}

		/// <summary>
		/// Equation 51
		/// </summary>
		public static double T3BraceSaddleAxialLoadChordEndsFixed(Double2D alpha2, double beta, Double2D gamma2, double tau, double sinTheta)
		{
			double alpha = alpha2.X;
			double gamma = gamma2.X;
			double t3 = T3BraceSaddleAxialLoadChordEndsFixed(alpha, beta, gamma, tau, sinTheta);
			if (alpha2.Y > 0.0 || gamma2.Y > 0.0)
			{
				if (alpha2.Y > 0.0)
				{
					alpha = alpha2.Y;
				}
				if (gamma2.Y > 0.0)
				{
					gamma = gamma2.Y;
				}
				double t3IS = T3BraceSaddleAxialLoadChordEndsFixed(alpha, beta, gamma, tau, sinTheta);
				if (t3IS > t3)
				{
					t3 = t3IS;
				}
			}
			return t3;
		}

		/// <summary>
		/// Equation 51
		/// </summary>
		public static double T3BraceSaddleAxialLoadChordEndsFixed(double alpha, double beta, double gamma, double tau, double sinTheta)
		{
			// The sine exponent pn falls as alpha rises: alpha = 10 gives 2.6, and alpha = 40
			// gives 2.3. There is no guard on beta or tau, so zero beta or tau still returns the
			// 1.3 base rather than 0.0.
			double pn = 2.7 - 0.01 * alpha;
			double sp = 0.0;
			// sp stays 0.0 only when sinTheta is 0 and pn is not positive (alpha of 270 or more).
			// This keeps Math.Pow from raising zero to a non-positive power; in every other case
			// the power is taken.
			if (sinTheta != 0.0 || pn > 0.0)
			{
				sp = Math.Pow(sinTheta, pn);
			}
			return 1.3 + gamma * Math.Pow(tau, 0.52) * Math.Pow(alpha, 0.1) * (0.187 - 1.25 * Math.Pow(beta, 1.1)*(beta - 0.96)) * sp;
		}


		/// <summary>
		/// Equation 52
		/// </summary>
		public static double T4BraceCrownAxialLoadChordEndsFixed(Double2D alpha2, double beta, Double2D gamma2, double tau, double sinTheta)
		{
			double alpha = alpha2.X;
			double gamma = gamma2.X;
			double t4 = T4BraceCrownAxialLoadChordEndsFixed(alpha, beta, gamma, tau, sinTheta);
			if (alpha2.Y > 0.0 || gamma2.Y > 0.0)
			{
				if (alpha2.Y > 0.0)
				{
					alpha = alpha2.Y;
				}
				if (gamma2.Y > 0.0)
				{
					gamma = gamma2.Y;
				}
				double t4IS = T4BraceCrownAxialLoadChordEndsFixed(alpha, beta, gamma, tau, sinTheta);
				if (t4IS > t4)
				{
					t4 = t4IS;
				}
			}
			return t4;
		}

		/// <summary>
		/// Equation 52
		/// </summary>
		public static double T4BraceCrownAxialLoadChordEndsFixed(double alpha, double beta, double gamma, double tau, double sinTheta)
		{
			// The last term, beta·tau·(0.1·alpha − 1.2), vanishes at alpha = 12 and is negative
			// below it. The gamma term does not depend on alpha or sinTheta.
			if (beta <= 0.0 || tau <= 0.0) return 0.0;
			return 3 + Math.Pow(gamma, 1.2) * (0.12 * Math.Exp(-4 * beta) + 0.011 * beta * beta - 0.045)
				+ beta * tau * (0.1 * alpha - 1.2);
		}
		// 3.3.3.1.1
		#endregion

		#region Section 3.3.3.1.2
		// 3.3.3.1.2

		public static ScfAt4Locations TAxialLoadGeneralFixity(Double2D alpha2, double beta, Double2D gamma2, double tau, double theta, double fixityConstant)
		{
			// fixityConstant and theta are passed unchanged to both evaluations; only alpha and
			// gamma take Y values.
			double alpha = alpha2.X;
			double gamma = gamma2.X;
			ScfAt4Locations scf = TAxialLoadGeneralFixity(alpha, beta, gamma, tau, theta, fixityConstant);
			if (alpha2.Y > 0.0 || gamma2.Y > 0.0)
			{
				if (alpha2.Y > 0.0)
				{
					alpha = alpha2.Y;
				}
				if (gamma2.Y > 0.0)
				{
					gamma = gamma2.Y;
				}
				ScfAt4Locations scfIS = TAxialLoadGeneralFixity(alpha, beta, gamma, tau, theta, fixityConstant);
				SetMaximumTo(scf, scfIS);
			}
			return scf;
		}

		/// <summary>
		/// Equation 53, 54, 55 and 56.  Different Results than Report (multiply by F1 or F2)
		/// </summary>
		public static ScfAt4Locations TAxialLoadGeneralFixity(double alpha, double beta, double gamma, double tau, double theta, double fixityConstant)
		{
			ScfAt4Locations scf = new ScfAt4Locations();
			// Math.Sin works in radians, so theta must be given in radians. Math.Abs keeps the
			// sine non-negative, so the fractional powers in the location equations do not turn
			// negative angles into NaN.
			double sinTheta = Math.Abs(Math.Sin(theta));
			// The brace saddle uses the fixed-end equation in both branches; only the other three
			// locations depend on the fixity constant.
			scf.BraceSaddle = T3BraceSaddleAxialLoadChordEndsFixed(alpha, beta, gamma, tau, sinTheta);
			double f;
			// A fixity of 0.5 or less takes the fixed-end equations and F1; a fixity above 0.5
			// takes the general-fixity equations and F2. Example: 0.7 gives C1 = 0.4, C2 = 0.35
			// and C3 = 0.14 in T5, T6 and T7.
			if (fixityConstant <= 0.5)
			{
				scf.ChordSaddle = T1ChordSaddleAxialLoadChordEndsFixed(beta, gamma, tau, sinTheta);
				scf.ChordCrown = T2ChordCrownAxialLoadChordEndsFixed(alpha, beta, gamma, tau,sinTheta);
				scf.BraceCrown = T4BraceCrownAxialLoadChordEndsFixed(alpha, beta, gamma, tau, sinTheta);
				f = 1.0d;
				if ((alpha < 12) && (alpha > 0.0))
				{
					f = F1ShortChordCorrectionFactor(alpha, beta, gamma);
				}
			}
			else
			{
				// T5 receives theta rather than its sine because it also needs sin(2·theta). In
				// its argument list, fixityConstant comes before theta.
				scf.ChordSaddle = T5ChordSaddleAxialLoadGeneralFixity(alpha, beta, gamma, tau, fixityConstant, theta);
				scf.ChordCrown = T6ChordCrownAxialLoadGeneralFixity(alpha, beta, gamma, tau, sinTheta, fixityConstant);
				scf.BraceCrown = T7BraceCrownAxialLoadGeneralFixity(alpha, beta, gamma, tau, sinTheta, fixityConstant);
				f = 1.0;
				if ((alpha < 12) && (alpha > 0.0))
				{
					f = F2ShortChordCorrectionFactor(alpha, beta, gamma);
				}
			}
			// In both branches the factor is applied to the chord saddle and the brace saddle.
			// This matches TAxialLoadChordEndsFixed, which corrects the same two locations.
			scf.ChordSaddle *= f;
			scf.BraceSaddle *= f;
			return scf;
		}

		/// <summary>
		/// Equation 53
		/// </summary>
		public static double T5ChordSaddleAxialLoadGeneralFixity(Double2D alpha2, double beta, Double2D gamma2, double tau, double fixityConstant, double theta)
		{
			// Has the same X-then-Y maximum as the other Double2D overloads, with fixityConstant
			// and theta fixed.
			double alpha = alpha2.X;
			double gamma = gamma2.X;
			double t5 = T5ChordSaddleAxialLoadGeneralFixity(alpha, beta, gamma, tau, fixityConstant, theta);
			if (alpha2.Y > 0.0 || gamma2.Y > 0.0)
			{
				if (alpha2.Y > 0.0)
				{
					alpha = alpha2.Y;
				}
				if (gamma2.Y > 0.0)
				{
					gamma = gamma2.Y;
				}
				double t5IS = T5ChordSaddleAxialLoadGeneralFixity(alpha, beta, gamma, tau, fixityConstant, theta);
				if (t5IS > t5)
				{
					t5 = t5IS;
				}
			}
			return t5;
		}

		/// <summary>
		/// Equation 53
		/// </summary>
		public static double T5ChordSaddleAxialLoadGeneralFixity(double alpha, double beta, double gamma, double tau, double fixityConstant, double theta)
		{
			if (beta <= 0.0 || tau <= 0.0) return 0.0;
			// sinTheta is recomputed here for the T1 base. s2 keeps the sign of sin(2·theta), and
			// squaring it makes that sign irrelevant.
			double sinTheta = Math.Abs(Math.Sin(theta));
			double t1v = T1ChordSaddleAxialLoadChordEndsFixed(beta, gamma, tau, sinTheta);
			double t11 = beta*beta;
			double s2 = Math.Sin(2*theta);
			// The fixity term vanishes when C1 is 0 (fixity 0.5) or when theta is 90°, so T5 then
			// equals T1. Example: fixity 1.0, alpha = 10, beta = 0.5, tau = 0.5, theta = 45° adds
			// 1 × 2 × 0.5 × 0.25 × √0.75 × 1 ≈ 0.217 to T1.
			return (t1v + C1(fixityConstant) * (0.8*alpha - 6.0)* tau*t11* Math.Sqrt(1-t11)*s2*s2);
		}

		/// <summary>
		/// Equation 54
		/// </summary>
		public static double T6ChordCrownAxialLoadGeneralFixity(Double2D alpha2, double beta, Double2D gamma2, double tau, double sinTheta, double fixityConstant)
		{
			double alpha = alpha2.X;
			double gamma = gamma2.X;
			double t6 = T6ChordCrownAxialLoadGeneralFixity(alpha, beta, gamma, tau, sinTheta, fixityConstant);
			if (alpha2.Y > 0.0 || gamma2.Y > 0.0)
			{
				if (alpha2.Y > 0.0)
				{
					alpha = alpha2.Y;
				}
				if (gamma2.Y > 0.0)
				{
					gamma = gamma2.Y;
				}
				double t6IS = T6ChordCrownAxialLoadGeneralFixity(alpha, beta, gamma, tau, sinTheta, fixityConstant);
				if (t6IS > t6)
				{
					t6 = t6IS;
				}
			}
			return t6;
		}
		/// <summary>
		/// Equation 54
		/// </summary>
		public static double T6ChordCrownAxialLoadGeneralFixity(double alpha, double beta, double gamma, double tau, double sinTheta, double fixityConstant)
		{
			if (beta <= 0.0 || tau <= 0.0) return 0.0;
			double pv = beta - 0.65;
			// Identical to T2 except that 0.25 is replaced by C2(fixity) = fixity/2. Fixity 0.5
			// reproduces T2 exactly, and fixity 1.0 doubles the alpha coefficient to 0.5.
			return (Math.Pow(gamma, 0.2) * tau * (2.65 + 5*pv*pv) + tau * beta * (C2(fixityConstant) * alpha - 3.0)*sinTheta);
		}

		/// <summary>
		/// Equation 55
		/// </summary>
		public static double T7BraceCrownAxialLoadGeneralFixity(Double2D alpha2, double beta, Double2D gamma2, double tau, double sinTheta, double fixityConstant)
		{
			double alpha = alpha2.X;
			double gamma = gamma2.X;
			double t7 = T7BraceCrownAxialLoadGeneralFixity(alpha, beta, gamma, tau, sinTheta, fixityConstant);
			if (alpha2.Y > 0.0 || gamma2.Y > 0.0)
			{
				if (alpha2.Y > 0.0)
				{
					alpha = alpha2.Y;
				}
				if (gamma2.Y > 0.0)
				{
					gamma = gamma2.Y;
				}
				double t7IS = T7BraceCrownAxialLoadGeneralFixity(alpha, beta, gamma, tau, sinTheta, fixityConstant);
				if (t7IS > t7)
				{
					t7 = t7IS;
				}
			}
			return t7;
		}
		/// <summary>
		/// Equation 55
		/// </summary>
		public static double T7BraceCrownAxialLoadGeneralFixity(double alpha, double beta, double gamma, double tau, double sinTheta, double fixityConstant)
		{
			// Identical to T4 with 0.1 replaced by C3(fixity) = fixity/5. At fixity 1.0 the alpha
			// term is beta·tau·(0.2·alpha − 1.2), which is zero at alpha = 6 instead of 12.
			if (beta <= 0.0 || tau <= 0.0) return 0.0;
			return 3 + Math.Pow(gamma, 1.2) * (0.12 * Math.Exp(-4 * beta) + 0.011 * beta * beta - 0.045)
				+ beta * tau * (C3(fixityConstant) * alpha - 1.2);
		}
		// 3.3.3.1.2

		#endregion

		#region Section 3.3.3.2
		// 3.3.3.2

		public static ScfAt4Locations TBending(Double2D alpha2, double beta, Double2D gamma2, double tau, double theta)
		{
			// In the scalar overload, alpha appears only in the F3 correction, so a Y alpha can
			// change only the two saddle values.
			double alpha = alpha2.X;
			double gamma = gamma2.X;
			ScfAt4Locations scf = TBending(alpha, beta, gamma, tau, theta);
			if (alpha2.Y > 0.0 || gamma2.Y > 0.0)
			{
				if (alpha2.Y > 0.0)
				{
					alpha = alpha2.Y;
				}
				if (gamma2.Y > 0.0)
				{
					gamma = gamma2.Y;
				}
				ScfAt4Locations scfIS = TBending(alpha, beta, gamma, tau, theta);
				SetMaximumTo(scf, scfIS);
			}
			return scf;
		}

		/// <summary>
		/// Equation 57, 58, 59 and 60.  5th parameter sinTheta (vs. theta)
		/// Different Report.  Doesn't have F3 always 
		/// </summary>
		public static ScfAt4Locations TBending(double alpha, double beta, double gamma, double tau, double theta)
		{
			ScfAt4Locations scf = new ScfAt4Locations();
			// The saddles come from the out-of-plane equations and the crowns from the in-plane
			// ones, so one set carries both bending modes.
			double sinTheta = Math.Abs(Math.Sin(theta));
			scf.ChordSaddle = T10ChordSaddleOutOfPlaneBending(beta, gamma, tau, sinTheta);
			scf.ChordCrown = T8ChordCrownInPlaneBending(beta, gamma, tau, sinTheta);
			scf.BraceSaddle = T11BraceSaddleOutOfPlaneBending(beta, gamma, tau, sinTheta);
			scf.BraceCrown = T9BraceCrownInPlaneBending(beta, gamma, tau, sinTheta);
			// Only the saddles are scaled by F3, and only for 0 < alpha < 12; the crowns are never
			// corrected.
			if ((alpha < 12) && (alpha > 0.0))
			{
				double f3 = F3ShortChordCorrectionFactor(alpha, beta, gamma);
				scf.ChordSaddle *= f3;
				scf.BraceSaddle *= f3;
			}
			return scf;
		}

		/// <summary>
		/// Equation 57
		/// </summary>
		public static double T8ChordCrownInPlaneBending(double beta, Double2D gamma2, double tau, double sinTheta)
		{
			// The guard is repeated here, so non-positive beta or tau returns 0.0 without
			// evaluating either gamma.
			if (beta <= 0.0 || tau <= 0.0) return 0.0;
			double gamma = gamma2.X;
			double t8 = T8ChordCrownInPlaneBending(beta, gamma, tau, sinTheta);
			if (gamma2.Y > 0.0)
			{
				gamma = gamma2.Y;
				double t8IS = T8ChordCrownInPlaneBending(beta, gamma, tau, sinTheta);
				if (t8IS > t8)
				{
					t8 = t8IS;
				}
			}
			return t8;
		}

		/// <summary>
		/// Equation 57
		/// </summary>
		public static double T8ChordCrownInPlaneBending(double beta, double gamma, double tau, double sinTheta)
		{
			if (beta <= 0.0 || tau <= 0.0) return 0.0;
			// The gamma exponent falls as beta rises: beta = 0.5 gives gamma^0.66, and beta = 1.0
			// gives gamma^0.32.
			return 1.45 * beta * Math.Pow(tau, 0.85) * Math.Pow(gamma, 1-0.68*beta) * Math.Pow(sinTheta, 0.7);
		}

		/// <summary>
		/// Equation 58
		/// </summary>
		public static double T9BraceCrownInPlaneBending(double beta, Double2D gamma2, double tau, double sinTheta)
		{
			if (beta <= 0.0 || tau <= 0.0) return 0.0;
			double gamma = gamma2.X;
			double t9 = T9BraceCrownInPlaneBending(beta, gamma, tau, sinTheta);
			if (gamma2.Y > 0.0)
			{
				gamma = gamma2.Y;
				double t9IS = T9BraceCrownInPlaneBending(beta, gamma, tau, sinTheta);
				if (t9IS > t9)
				{
					t9 = t9IS;
				}
			}
			return t9;
		}

		/// <summary>
		/// Equation 58
		/// </summary>
		public static double T9BraceCrownInPlaneBending(double beta, double gamma, double tau, double sinTheta)
		{
			if (beta <= 0.0 || tau <= 0.0) return 0.0;
			// pvd first holds the sine exponent 0.06·gamma − 1.16, which is negative for gamma
			// below about 19.3. With sinTheta = 0 that would make Math.Pow infinite, so 1.0 is
			// returned instead. The variable is then reused to hold the power itself.
			double pvd = 0.06 * gamma - 1.16;
			if (sinTheta == 0.0 && pvd < 0)
			{
				return 1.0;
			}
			pvd = Math.Pow(sinTheta, pvd);
			return (1.0 + 0.65 * beta * Math.Pow(tau, 0.4) * Math.Pow(gamma, 1.09-0.77*beta) * pvd);
		}

		/// <summary>
		/// Equation 59
		/// </summary>
		public static double T10ChordSaddleOutOfPlaneBending(double beta, Double2D gamma2, double tau, double sinTheta)
		{
			if (beta <= 0.0 || tau <= 0.0) return 0.0;
			double gamma = gamma2.X;
			double t10 = T10ChordSaddleOutOfPlaneBending(beta, gamma, tau, sinTheta);
			if (gamma2.Y > 0.0)
			{
				gamma = gamma2.Y;
				double t10IS = T10ChordSaddleOutOfPlaneBending(beta, gamma, tau, sinTheta);
				if (t10IS > t10)
				{
					t10 = t10IS;
				}
			}
			return t10;
		}

		/// <summary>
		/// Equation 59
		/// </summary>
		public static double T10ChordSaddleOutOfPlaneBending(double beta, double gamma, double tau, double sinTheta)
		{
			if (beta <= 0.0 || tau <= 0.0) return 0.0;
			// The beta bracket (1.7 − 1.05·beta³) is 1.7 at beta = 0 and 0.65 at beta = 1, so it
			// stays positive over that range.
			return (gamma * tau * beta * (1.7-1.05*beta*beta*beta) * Math.Pow(sinTheta, 1.6));
		}

		/// <summary>
		/// Equation 60
		/// </summary>
		public static double T11BraceSaddleOutOfPlaneBending(double beta, Double2D gamma2, double tau, double sinTheta)
		{
			// This level has no guard; the scalar overload returns 0.0 for non-positive beta or
			// tau in both evaluations.
			double gamma = gamma2.X;
			double t11 = T11BraceSaddleOutOfPlaneBending(beta, gamma, tau, sinTheta);
			if (gamma2.Y > 0.0)
			{
				gamma = gamma2.Y;
				double t11IS = T11BraceSaddleOutOfPlaneBending(beta, gamma, tau, sinTheta);
				if (t11IS > t11)
				{
					t11 = t11IS;
				}
			}
			return t11;
		}

		/// <summary>
		/// Equation 60
		/// </summary>
		public static double T11BraceSaddleOutOfPlaneBending(double beta, double gamma, double tau, double sinTheta)
		{
			if (beta <= 0.0 || tau <= 0.0) return 0.0;
			// T11 is T10 scaled by tau^−0.54 · gamma^−0.05 · (0.99 − 0.47·beta + 0.08·beta⁴), the
			// same multiplier used by X6, K5 and KTBLeadingConstant. At beta = 0.5 the bracket is
			// 0.99 − 0.235 + 0.005 = 0.76.
			double te = beta*beta;
			double t10v = T10ChordSaddleOutOfPlaneBending(beta, gamma, tau, sinTheta);
			return (Math.Pow(tau, -0.54) * Math.Pow(gamma, -0.05) * (0.99-0.47*beta+0.08*te*te) * t10v);
		}
		// 3.3.3.2

		#endregion

		#region Section 3.3.3.3
		// 3.3.3.3

		public static ScfAt4Locations XAxialLoad(Double2D alpha2, double beta, Double2D gamma2, double tau, double theta, double fixityConstant)
		{
			// fixityConstant passes through unchanged to both evaluations; it only chooses between
			// F1 and F2.
			double alpha = alpha2.X;
			double gamma = gamma2.X;
			ScfAt4Locations scf = XAxialLoad(alpha, beta, gamma, tau, theta, fixityConstant);
			if (alpha2.Y > 0.0 || gamma2.Y > 0.0)
			{
				if (alpha2.Y > 0.0)
				{
					alpha = alpha2.Y;
				}
				if (gamma2.Y > 0.0)
				{
					gamma = gamma2.Y;
				}
				ScfAt4Locations scfIS = XAxialLoad(alpha, beta, gamma, tau, theta, fixityConstant);
				SetMaximumTo(scf, scfIS);
			}
			return scf;
		}

		/// <summary>
		/// Equation 61, 62, 63 and 64.  2 additional parameters - beta = geom. mean of ovwerlap joint diams.
		/// Different than report - Don't multiply by F1 or F2 on 2 and 4
		/// New report differes slightly from old (CBand) report equation 64 for T4X vs T4.
		/// (3 + Pow is multiplied by Sin of Theta ^ 2.5
		/// </summary>
		public static ScfAt4Locations XAxialLoad(double alpha, double beta, double gamma, double tau, double theta, double fixityConstant)
		{
			ScfAt4Locations scf = new ScfAt4Locations();
			// The sine is taken in radians and made non-negative. The four X equations use no
			// alpha, so alpha matters only for the short-chord factor.
			double sinTheta = Math.Abs(Math.Sin(theta));
			scf.ChordSaddle = X1AChordSaddleAxialLoad(beta, gamma, tau, sinTheta);
			scf.ChordCrown = X2AChordCrownAxialLoad(beta, gamma, tau, sinTheta);
			scf.BraceSaddle = X3BraceSaddleAxialLoad(beta, gamma, tau, sinTheta);
			scf.BraceCrown = X4BraceCrownAxialLoad(beta, gamma, tau, sinTheta);
			if ((alpha < 12) && (alpha > 0.0))
			{
				double f = 1.0;
				// Equality is exact here: only a fixity of precisely 0.5 takes F1, and any other
				// value, 0.4 included, takes F2. TAxialLoadGeneralFixity, by contrast, takes F1
				// for every fixity up to 0.5.
				if (fixityConstant == 0.5)
				{
					f = F1ShortChordCorrectionFactor(alpha, beta, gamma);
				}
				else
				{
					f = F2ShortChordCorrectionFactor(alpha, beta, gamma);
				}
				scf.ChordSaddle *= f;
				scf.BraceSaddle *= f;
			}
			return scf;
		}

		/// <summary>
		/// Equation 61
		/// </summary>
		public static double X1AChordSaddleAxialLoad(double beta, Double2D gamma2, double tau, double sinTheta)
		{
			if (beta <= 0.0 || tau <= 0.0) return 0.0;
			double gamma = gamma2.X;
			double x1a = X1AChordSaddleAxialLoad(beta, gamma, tau, sinTheta);
			if (gamma2.Y > 0.0)
			{
				gamma = gamma2.Y;
				double x1aIS = X1AChordSaddleAxialLoad(beta, gamma, tau, sinTheta);
				if (x1aIS > x1a)
				{
					x1a = x1aIS;
				}
			}
			return x1a;
		}

		/// <summary>
		/// Equation 61
		/// </summary>
		public static double X1AChordSaddleAxialLoad(double beta, double gamma, double tau, double sinTheta)
		{
			if (beta <= 0.0 || tau <= 0.0) return 0.0;
			// Example: beta = 0.5, gamma = 10, tau = 0.5, sinTheta = 1 gives 3.87 × 10 × 0.5 × 0.5
			// × (1.10 − 0.287) ≈ 7.86.
			return (3.87 * gamma * tau * beta * (1.10-Math.Pow(beta, 1.8)) * Math.Pow(sinTheta, 1.7));
		}

		/// <summary>
		/// Equation 62
		/// </summary>
		public static double X2AChordCrownAxialLoad(double beta, Double2D gamma2, double tau, double sinTheta)
		{
			if (beta <= 0.0 || tau <= 0.0) return 0.0;
			double gamma = gamma2.X;
			double x2a = X2AChordCrownAxialLoad(beta, gamma, tau, sinTheta);
			if (gamma2.Y > 0.0)
			{
				gamma = gamma2.Y;
				double x2aIS = X2AChordCrownAxialLoad(beta, gamma, tau, sinTheta);
				if (x2aIS > x2a)
				{
					x2a = x2aIS;
				}
			}
			return x2a;
		}

		/// <summary>
		/// Equation 62
		/// </summary>
		public static double X2AChordCrownAxialLoad(double beta, double gamma, double tau, double sinTheta)
		{
			if (beta <= 0.0 || tau <= 0.0) return 0.0;
			double pTheta = beta - 0.65;
			// Equals T2 with alpha = 0, since T2's alpha term then reduces to
			// −3·tau·beta·sinTheta.
			return (Math.Pow(gamma, 0.2) * tau * (2.65 + 5*pTheta*pTheta) - 3*tau*beta * sinTheta);
		}

		/// <summary>
		/// Equation 63
		/// </summary>
		public static double X3BraceSaddleAxialLoad(double beta, Double2D gamma2, double tau, double sinTheta)
		{
			double gamma = gamma2.X;
			double x3 = X3BraceSaddleAxialLoad(beta, gamma, tau, sinTheta);
			if (gamma2.Y > 0.0)
			{
				gamma = gamma2.Y;
				double x3IS = X3BraceSaddleAxialLoad(beta, gamma, tau, sinTheta);
				if (x3IS > x3)
				{
					x3 = x3IS;
				}
			}
			return x3;
		}
		/// <summary>
		/// Equation 63
		/// </summary>
		public static double X3BraceSaddleAxialLoad(double beta, double gamma, double tau, double sinTheta)
		{
			if (beta <= 0.0 || tau <= 0.0) return 0.0;
			// sinTheta enters with exponent 2.5. At 90° the full term is added to 1, while at 30°
			// (sine 0.5) the term is cut to about 0.18 of that.
			return 1.0 + 1.9 * gamma * Math.Sqrt(tau) * Math.Pow(beta, 0.9) * (1.09 - Math.Pow(beta, 1.7)) * Math.Pow(sinTheta, 2.5);
		}

		/// <summary>
		/// Equation 64
		/// </summary>
		public static double X4BraceCrownAxialLoad(double beta, Double2D gamma2, double tau, double sinTheta)
		{
			double gamma = gamma2.X;
			double x4 = X4BraceCrownAxialLoad(beta, gamma, tau, sinTheta);
			if (gamma2.Y > 0.0)
			{
				gamma = gamma2.Y;
				double x4IS = X4BraceCrownAxialLoad(beta, gamma, tau, sinTheta);
				if (x4IS > x4)
				{
					x4 = x4IS;
				}
			}
			return x4;
		}

		/// <summary>
		/// Equation 64
		/// </summary>
		public static double X4BraceCrownAxialLoad(double beta, double gamma, double tau, double sinTheta)
		{
			if (beta <= 0.0 || tau <= 0.0) return 0.0;
			// Same as T4 without the beta·tau·(0.1·alpha − 1.2) term, so the result does not
			// depend on alpha or sinTheta.
			return (3.0 + Math.Pow(gamma, 1.2) * (0.12 * Math.Exp(-4 * beta) + 0.011 * beta * beta - 0.045));
		}
		// 3.3.3.3

		#endregion

		#region Section 3.3.3.4
		// 3.3.3.4

		public static ScfAt4Locations XBending(Double2D alpha2, double beta, Double2D gamma2, double tau, double theta)
		{
			// Alpha reaches only the F3 correction of the saddles, so a Y alpha cannot change the
			// crown values.
			double alpha = alpha2.X;
			double gamma = gamma2.X;
			ScfAt4Locations scf = XBending(alpha, beta, gamma, tau, theta);
			if (alpha2.Y > 0.0 || gamma2.Y > 0.0)
			{
				if (alpha2.Y > 0.0)
				{
					alpha = alpha2.Y;
				}
				if (gamma2.Y > 0.0)
				{
					gamma = gamma2.Y;
				}
				ScfAt4Locations scfIS = XBending(alpha, beta, gamma, tau, theta);
				SetMaximumTo(scf, scfIS);
			}
			return scf;
		}

		/// <summary>
		/// Equation 65, 66, 67 and 68.  5th parameter sinTheta (vs. theta)
		/// Different Report.  Doesn't have F3 always 
		/// </summary>
		public static ScfAt4Locations XBending(double alpha, double beta, double gamma, double tau, double theta)
		{
			ScfAt4Locations scf = new ScfAt4Locations();
			double sinTheta = Math.Abs(Math.Sin(theta));
			// The crowns reuse the in-plane equations T8 and T9; only the saddles use the
			// out-of-plane equations X5 and X6.
			scf.ChordSaddle = X5ChordSaddleOutOfPlaneBending(beta, gamma, tau, sinTheta);
			scf.ChordCrown = T8ChordCrownInPlaneBending(beta, gamma, tau, sinTheta);
			scf.BraceSaddle = X6BraceSaddleOutOfPlaneBending(beta, gamma, tau, sinTheta);
			scf.BraceCrown = T9BraceCrownInPlaneBending(beta, gamma, tau, sinTheta);
			if ((alpha < 12) && (alpha > 0.0))
			{
				double f3 = F3ShortChordCorrectionFactor(alpha, beta, gamma);
				scf.ChordSaddle *= f3;
				scf.BraceSaddle *= f3;
			}
			return scf;
		}

		/// <summary>
		/// Equation 65
		/// </summary>
		public static double X5ChordSaddleOutOfPlaneBending(double beta, Double2D gamma2, double tau, double sinTheta)
		{
			double gamma = gamma2.X;
			double x5 = X5ChordSaddleOutOfPlaneBending(beta, gamma, tau, sinTheta);
			if (gamma2.Y > 0.0)
			{
				gamma = gamma2.Y;
				double x5IS = X5ChordSaddleOutOfPlaneBending(beta, gamma, tau, sinTheta);
				if (x5IS > x5)
				{
					x5 = x5IS;
				}
			}
			return x5;
		}
		/// <summary>
		/// Equation 65
		/// </summary>
		public static double X5ChordSaddleOutOfPlaneBending(double beta, double gamma, double tau, double sinTheta)
		{
			if (beta <= 0.0 || tau <= 0.0) return 0.0;
			// The beta bracket is 1.56 − 1.34·beta⁴, which is about 1.476 at beta = 0.5 and 0.22
			// at beta = 1.
			double pv = beta*beta;
			return (gamma * tau * beta * (1.56 - 1.34 * pv * pv) * Math.Pow(sinTheta, 1.6));
		}

		/// <summary>
		/// Equation 66
		/// </summary>
		public static double X6BraceSaddleOutOfPlaneBending(double beta, Double2D gamma2, double tau, double sinTheta)
		{
			double gamma = gamma2.X;
			double x6 = X6BraceSaddleOutOfPlaneBending(beta, gamma, tau, sinTheta);
			if (gamma2.Y > 0.0)
			{
				gamma = gamma2.Y;
				double x6IS = X6BraceSaddleOutOfPlaneBending(beta, gamma, tau, sinTheta);
				if (x6IS > x6)
				{
					x6 = x6IS;
				}
			}
			return x6;
		}
		/// <summary>
		/// Equation 66
		/// </summary>
		public static double X6BraceSaddleOutOfPlaneBending(double beta, double gamma, double tau, double sinTheta)
		{
			if (beta <= 0.0 || tau <= 0.0) return 0.0;
			double pv = beta*beta;
			// X6 is X5 times the same tau, gamma and beta multiplier that turns T10 into T11.
			return (X5ChordSaddleOutOfPlaneBending(beta, gamma, tau, sinTheta) 
				* Math.Pow(tau, -0.54) * Math.Pow(gamma, -0.05) * (0.99-0.47*beta+0.08*pv*pv)) ;
		}
		// 3.3.3.4

		#endregion

		#region Section 3.3.4.1
		// 3.3.4.1
		public static ScfAt4Locations KAxialLoad(double beta, Double2D gamma2, double tau, double zeta, double theta, double betaC, double tauC, double thetaC)
		{
			// Only gamma has a Y value here; these K axial equations take no alpha, and no
			// short-chord factor is applied.
			double gamma = gamma2.X;
			ScfAt4Locations scf = KAxialLoad(beta, gamma, tau, zeta, theta, betaC, tauC, thetaC);
			if (gamma2.Y > 0.0)
			{
				gamma = gamma2.Y;
				ScfAt4Locations scfIS = KAxialLoad(beta, gamma, tau, zeta, theta, betaC, tauC, thetaC);
				SetMaximumTo(scf, scfIS);
			}
			return scf;
		}

		public static ScfAt4Locations KAxialLoad(double beta, double gamma, double tau, double zeta, double theta, double betaC, double tauC, double thetaC)
		{
			ScfAt4Locations retValue = new ScfAt4Locations();
			// The two braces are ordered independently by angle and by beta, so thetaMax and
			// betaMax can come from different braces.
			bool useBraceIsMax = theta > thetaC;
			double thetaMax = useBraceIsMax?theta:thetaC;
			double thetaMin = useBraceIsMax?thetaC:theta;
			bool useBraceIsMaxBeta = beta > betaC;
			double betaMax = useBraceIsMaxBeta?beta:betaC;
			double betaMin = useBraceIsMaxBeta?betaC:beta;
			// One value is computed per member and stored at both locations. ChordCrown must be
			// set before ChordSaddle copies it, and BraceCrown before BraceSaddle.
			retValue.ChordCrown = K1ChordBalancedAxialLoad(beta, gamma, tau, zeta, theta, betaMax, betaMin, thetaMax, thetaMin);
			retValue.ChordSaddle = retValue.ChordCrown;
			retValue.BraceCrown = K2BraceBalancedAxialLoad1(beta, gamma, tau, zeta, theta, betaMax, betaMin, thetaMax, thetaMin);
			retValue.BraceSaddle = retValue.BraceCrown;
			return retValue;
		}

		public static double K1ChordBalancedAxialLoad(double beta, Double2D gamma2, double tau, double zeta, double theta, double betaMax, double betaMin, double thetaMax, double thetaMin)
		{
			double gamma = gamma2.X;
			double k1 = K1ChordBalancedAxialLoad(beta, gamma, tau, zeta, theta, betaMax, betaMin, thetaMax, thetaMin);
			// Has the same X-then-Y maximum over gamma as the other single-value overloads.
			if (gamma2.Y > 0)
			{
				gamma = gamma2.Y;
				double k1IS = K1ChordBalancedAxialLoad(beta, gamma, tau, zeta, theta, betaMax, betaMin, thetaMax, thetaMin);
				if (k1IS > k1)
				{
					k1 = k1IS;
				}
			}
			return k1;
		}

		public static double K1ChordBalancedAxialLoad(double beta, double gamma, double tau, double zeta, double theta, double betaMax, double betaMin, double thetaMax, double thetaMin)
		{
			// betaMin is a divisor in d, so it is checked together with beta and tau; if any of
			// them is non-positive, the method returns 0.0.
			if (betaMin <= 0.0 || beta <= 0.0 || tau <= 0.0)
				return 0.0;
			double sinTheta = Math.Abs(Math.Sin(theta));
			// d is (sin thetaMax · betaMax) / (sin thetaMin · betaMin), which is at least 1 when
			// both angles lie between 0 and π/2. Example: betas 0.5 and 0.4 at equal angles give d
			// = 1.25, and d^0.3 ≈ 1.069. Math.Abs in pn1 keeps the power real.
			double d = Math.Sin(thetaMax) * betaMax / Math.Sin(thetaMin) / betaMin;
			double pn = Math.Pow(tau, 0.9) * Math.Pow(gamma, 0.5) * (0.67 - beta*beta + 1.16*beta);
			double pn1 = sinTheta * Math.Pow(Math.Abs(d), 0.3);
			// pn2 brings in the gap through Atan(8·zeta): zeta = 0 gives exactly 1.64, and beta =
			// 0.5 with zeta = 0.1 gives 1.64 + 0.29 × 1.30 × 0.675 ≈ 1.89. A negative zeta lowers
			// it.
			double pn2 = 1.64 + 0.29 * Math.Pow(beta, -0.38) * Math.Atan(8.0 * zeta);
			return pn * pn1 * pn2;
		}

		/// <summary>
		/// Maps the gap to the constant C: zeta of zero or above gives 0.0, a negative zeta above
		/// −beta gives 0.5, and zeta at or below −beta gives 1.0. Example with beta = 0.4: zeta 0.1
		/// gives 0.0, −0.2 gives 0.5, and −0.4 gives 1.0.
		/// </summary>
		public static double GetGapConstantC(double zeta, double beta)
		{
			double retValue = 0.0;
			if (zeta < 0.0)
			{
				if (zeta <= -beta)
				{
					retValue = 1.0;
				}
				else
				{
					retValue = 0.5;
				}
			}
			return retValue;
		}

		public static double K2BraceBalancedAxialLoad1(double beta, Double2D gamma2, double tau, double zeta, double theta, double betaMax, double betaMin, double thetaMax, double thetaMin)
		{
			double gamma = gamma2.X;
			// The gamma Y value flows into the K1 value that this call recomputes internally, so
			// chord and brace terms always use the same gamma.
			double k2 = K2BraceBalancedAxialLoad1(beta, gamma, tau, zeta, theta, betaMax, betaMin, thetaMax, thetaMin);
			if (gamma2.Y > 0)
			{
				gamma = gamma2.Y;
				double k2IS = K2BraceBalancedAxialLoad1(beta, gamma, tau, zeta, theta, betaMax, betaMin, thetaMax, thetaMin);
				if (k2IS > k2)
				{
					k2 = k2IS;
				}
			}
			return k2;
		}

		public static double K2BraceBalancedAxialLoad1(double beta, double gamma, double tau, double zeta, double theta, double betaMax, double betaMin, double thetaMax, double thetaMin)
		{
			// The gap constant is taken from betaMin, not from this brace's beta. K1 is recomputed
			// with the same inputs so that K2 builds on the matching chord value.
			double constantC = GetGapConstantC(zeta, betaMin);
			double k1 = K1ChordBalancedAxialLoad(beta, gamma, tau, zeta, theta, betaMax, betaMin, thetaMax, thetaMin);
			return K2BraceBalancedAxialLoad(beta, gamma, tau, zeta, theta, thetaMax, thetaMin, k1, constantC);
		}

		public static double K2BraceBalancedAxialLoad(double beta, double gamma, double tau, double zeta, double theta, double thetaMax, double thetaMin, double k1, double constantC)
		{
			if (beta <= 0.0 || tau <= 0.0)
				return 0.0;
			double sinTheta = Math.Abs(Math.Sin(theta));
			// sin(thetaMax + thetaMin) gives the same value whichever brace has the larger angle.
			double d = Math.Sin(thetaMax + thetaMin);
			double pn = (1.97 - 1.57 * Math.Pow(beta, 0.25))* Math.Pow(tau, -0.14) * Math.Pow(sinTheta, 0.7);
			// The base value is 1 + K1 × pn, so K1 must already be computed;
			// K2BraceBalancedAxialLoad1 supplies it.
			double retValue = 1.0 + k1 * pn;
			// The second term is added only for a negative gap, where C is 0.5 or 1.0. For zeta of
			// zero or above, the result is just 1 + K1·pn.
			if (constantC > 0.0)
			{
				double pn1 = Math.Pow(beta, 1.5) * Math.Pow(gamma, 0.5) * Math.Pow(tau, -1.22) * Math.Pow(d, 1.8);
				double pn2 = 0.131 - 0.084 * Math.Atan(14.0 * zeta + 4.2 * beta);
				retValue += constantC * pn1 * pn2;
			}
			return retValue;
		}

		public static double K3UnbalanceIPBChordCrownSCF(double beta, Double2D gamma2, double tau, double zeta, double sinTheta)
		{
			double gamma = gamma2.X;
			double k3 = K3UnbalanceIPBChordCrownSCF(beta, gamma, tau, zeta, sinTheta);
			if (gamma2.Y > 0.0)
			{
				gamma = gamma2.Y;
				double k3IS = K3UnbalanceIPBChordCrownSCF(beta, gamma, tau, zeta, sinTheta);
				if (k3IS > k3)
				{
					k3 = k3IS;
				}
			}
			return k3;
		}

		public static double K3UnbalanceIPBChordCrownSCF(double beta, double gamma, double tau, double zeta, double sinTheta)
		{
			// The chord crown is raised by 20% only when zeta < −0.3·beta/sinTheta. Example: beta
			// = 0.5 and sinTheta = 0.5 give a threshold of −0.3, so zeta = −0.4 takes the 1.2
			// factor and zeta = −0.2 does not.
			bool useIt = zeta < -beta*0.3/sinTheta;
			double retValue = T8ChordCrownInPlaneBending(beta, gamma, tau, sinTheta);
			if (useIt)
			{
				retValue *= 1.2;
			}
			return retValue;
		}

		public static double K3UnbalanceIPBBraceCrownSCF(double beta, double gamma, double tau, double zeta, double sinTheta)
		{
			// For any negative zeta, the T9 brace crown is scaled by 0.9 + 0.4·beta (1.1 at beta =
			// 0.5); zeta of zero or above leaves T9 unchanged.
			double retValue = T9BraceCrownInPlaneBending(beta, gamma, tau, sinTheta);
			if (zeta < 0)
			{
				retValue *= 0.9 + 0.4 * beta;
			}
			return retValue;
		}

		public static ScfAt4Locations KBening(Double2D alpha2, double beta, Double2D gamma2, double tau, double zeta, double sinTheta, double betaC, double tauC, double sinThetaC)
		{
			double alpha = alpha2.X;
			double gamma = gamma2.X;
			ScfAt4Locations scf = KBening(alpha, beta, gamma, tau, zeta, sinTheta, betaC, tauC, sinThetaC);
			// Alpha reaches only F4, so a Y alpha can change only the two saddle values.
			if (alpha2.Y > 0.0 || gamma2.Y > 0.0)
			{
				if (alpha2.Y > 0.0)
				{
					alpha = alpha2.Y;
				}
				if (gamma2.Y > 0.0)
				{
					gamma = gamma2.Y;
				}
				ScfAt4Locations scfIS = KBening(alpha, beta, gamma, tau, zeta, sinTheta, betaC, tauC, sinThetaC);
				SetMaximumTo(scf, scfIS);
			}
			return scf;
		}

		public static ScfAt4Locations KBening(double alpha, double beta, double gamma, double tau, double zeta, double sinTheta, double betaC, double tauC, double sinThetaC)
		{
			ScfAt4Locations scf = new ScfAt4Locations();
			scf.ChordCrown = K3UnbalanceIPBChordCrownSCF(beta, gamma, tau, zeta, sinTheta);
			// The chord saddle needs the other brace's betaC, tauC and sinThetaC, while both
			// crowns depend only on this brace.
			scf.ChordSaddle = K4ChordSaddleUnbalancedOPB(beta, gamma, zeta, tau, sinTheta, betaC, tauC, sinThetaC);
			scf.BraceCrown = K3UnbalanceIPBBraceCrownSCF(beta, gamma, tau, zeta, sinTheta);
			// K5 is computed from the chord saddle before F4 is applied, so the brace saddle is
			// scaled by F4 once (below) and not twice.
			scf.BraceSaddle = K5BraceSaddleUnbalancedOPB(beta, gamma, zeta, tau, sinTheta, scf.ChordSaddle);
			// F4 returns 1.0 unless 0 < alpha < 12, so no range test is needed here.
			double f = F4ShortChordCorrectionFactor(alpha, beta, gamma);
			scf.ChordSaddle *= f;
			scf.BraceSaddle *= f;
			return scf;
		}

		public static double K3BraceCrownInPlaneBending(bool overlapJoint, double beta, Double2D gamma2, double tau, double sinTheta)
		{
			double gamma = gamma2.X;
			double k3 = K3BraceCrownInPlaneBending(overlapJoint, beta, gamma, tau, sinTheta);
			if (gamma2.Y > 0.0)
			{
				gamma = gamma2.Y;
				double k3IS = K3BraceCrownInPlaneBending(overlapJoint, beta, gamma, tau, sinTheta);
				if (k3IS > k3)
				{
					k3 = k3IS;
				}
			}
			return k3;
		}

		/// <summary>
		/// Applies the same 0.9 + 0.4·beta scaling as K3UnbalanceIPBBraceCrownSCF, but chooses it
		/// by the overlapJoint flag instead of by the sign of zeta.
		/// </summary>
		public static double K3BraceCrownInPlaneBending(bool overlapJoint, double beta, double gamma, double tau, double sinTheta)
		{
			double k3 = T9BraceCrownInPlaneBending(beta, gamma, tau, sinTheta);
			if (overlapJoint)
			{
				return (0.9 + 0.4 * beta) * k3;
			}
			return k3;
		}


		public static double K4ChordSaddleUnbalancedOPB(double beta, Double2D gamma2, double zeta, double tau, double sinTheta, double betaC, double tauC, double sinThetaC)
		{
			double gamma = gamma2.X;
			double k4 = K4ChordSaddleUnbalancedOPB(beta, gamma, zeta, tau, sinTheta, betaC, tauC, sinThetaC);
			if (gamma2.Y > 0.0)
			{
				gamma = gamma2.Y;
				double k4IS = K4ChordSaddleUnbalancedOPB(beta, gamma, zeta, tau, sinTheta, betaC, tauC, sinThetaC);
				if (k4IS > k4)
				{
					k4 = k4IS;
				}
			}
			return k4;
		}

		public static double K4ChordSaddleUnbalancedOPB(double beta, double gamma, double zeta, double tau, double sinTheta, double betaC, double tauC, double sinThetaC)
		{
			if (beta <= 0.0 || tau <= 0.0 || betaC <= 0.0 || tauC <= 0.0)
			{
				return 0.0;
			}
			double t10v = T10ChordSaddleOutOfPlaneBending(beta, gamma, tau, sinTheta);
			double t10vC = T10ChordSaddleOutOfPlaneBending(betaC, gamma, tauC, sinThetaC);
			// vn = 1 + zeta·sinTheta/beta. A zero gap gives vn = 1, so vn1 = e^−0.8 ≈ 0.449 and
			// the later decay e^−1.3 ≈ 0.273. A wider positive gap shrinks both.
			double vn = 1.0 + zeta * sinTheta/beta;
			double vn1 = Math.Exp(-0.8*vn);
			double maxBetaBetaC = beta > betaC?beta:betaC;
			// The reduction factors are crossed: this brace's T10 is reduced using betaC, and the
			// other brace's T10 using this beta. Example: betaC = 0.5, gamma = 16 and zero gap
			// give fb = 1 − 0.08 × √8 × 0.449 ≈ 0.898.
			double fb = 1.0-0.08*Math.Sqrt(betaC * gamma) * vn1;
			double fbC = 1.0-0.08*Math.Sqrt(beta * gamma) * vn1;
			// vn2 uses the larger of the two betas. A maximum beta of 0.5 with zero gap gives 2.05
			// × 0.707 × 0.273 ≈ 0.395.
			double vn2 = 2.05 * Math.Sqrt(maxBetaBetaC) * Math.Exp(-1.3 * vn);
			return t10v * fb + t10vC * fbC * vn2;
		}

		public static double K5BraceSaddleUnbalancedOPB(double beta, Double2D gamma2, double zeta, double tau, double sinTheta, double k4)
		{
			double gamma = gamma2.X;
			double k5 = K5BraceSaddleUnbalancedOPB(beta, gamma, zeta, tau, sinTheta, k4);
			if (gamma2.Y > 0.0)
			{
				gamma = gamma2.Y;
				double k5IS = K5BraceSaddleUnbalancedOPB(beta, gamma, zeta, tau, sinTheta, k4);
				if (k5IS > k5)
				{
					k5 = k5IS;
				}
			}
			return k5;
		}

		public static double K5BraceSaddleUnbalancedOPB(double beta, double gamma, double zeta, double tau, double sinTheta, double k4)
		{
			// A zero chord saddle returns 0.0 directly. Otherwise the result is the chord saddle
			// times the T11 multiplier of tau, gamma and beta.
			if (beta <= 0.0 || tau <= 0.0 || k4 == 0.0)
			{
				return 0.0;
			}
			double te = beta*beta;
			return (Math.Pow(tau, -0.54) * Math.Pow(gamma, -0.05) * (0.99-0.47*beta+0.08*te*te) * k4);
		}
		// 3.3.4.1

		#endregion

		#region Section 3.3.4.2.2.1
		// 3.3.4.2.2.1

		public static ScfAt4Locations KTAxialLoadDiagonal(Double2D gamma2, double beta, double tau, double zeta, double theta, double betaMax, double betaMin, double thetaMax, double thetaMin)
		{
			// Unlike KAxialLoad, this takes the max/min betas and angles from the caller instead
			// of ordering them itself.
			double gamma = gamma2.X;
			ScfAt4Locations scf = KTAxialLoadDiagonal(gamma, beta, tau, zeta, theta, betaMax, betaMin, thetaMax, thetaMin);
			if (gamma2.Y > 0.0)
			{
				gamma = gamma2.Y;
				ScfAt4Locations scfIS = KTAxialLoadDiagonal(gamma, beta, tau, zeta, theta, betaMax, betaMin, thetaMax, thetaMin);
				SetMaximumTo(scf, scfIS);
			}
			return scf;
		}

		public static ScfAt4Locations KTAxialLoadDiagonal(double gamma, double beta, double tau, double zeta, double theta, double betaMax, double betaMin, double thetaMax, double thetaMin)
		{
			ScfAt4Locations retValue = new ScfAt4Locations();
			// ChordSaddle is computed first and copied to ChordCrown; the two brace locations
			// likewise share one K2 result.
			retValue.ChordSaddle = K1ChordBalancedAxialLoad(beta, gamma, tau, zeta, theta, betaMax, betaMin, thetaMax, thetaMin);
			retValue.ChordCrown = retValue.ChordSaddle;
			retValue.BraceSaddle = K2BraceBalancedAxialLoad1(beta, gamma, tau, zeta, theta, betaMax, betaMin, thetaMax, thetaMin);
			retValue.BraceCrown = retValue.BraceSaddle;
			return retValue;
		}
		// 3.3.4.2.2.1
		#endregion

		#region Section 3.3.4.2.2.2
		// 3.3.4.2.2.2

		public static ScfAt4Locations KTAxialLoadCenter1(Double2D gamma2, double betaM, double tauM, double thetaM, double zeta, double betaMax, double betaMin, double thetaMax, double thetaMin)
		{
			double gamma = gamma2.X;
			ScfAt4Locations scf = KTAxialLoadCenter1(gamma, betaM, tauM, thetaM, zeta, betaMax, betaMin, thetaMax, thetaMin);
			if (gamma2.Y > 0.0)
			{
				gamma = gamma2.Y;
				ScfAt4Locations scfIS = KTAxialLoadCenter1(gamma, betaM, tauM, thetaM, zeta, betaMax, betaMin, thetaMax, thetaMin);
				SetMaximumTo(scf, scfIS);
			}
			return scf;
		}

		/// <summary>
		/// Same as KTAxialLoadDiagonal, but evaluated with the M-suffixed beta, tau and theta; the
		/// extremes still come from the caller.
		/// </summary>
		public static ScfAt4Locations KTAxialLoadCenter1(double gamma, double betaM, double tauM, double thetaM, double zeta, double betaMax, double betaMin, double thetaMax, double thetaMin)
		{
			ScfAt4Locations retValue = new ScfAt4Locations();
			retValue.ChordSaddle = K1ChordBalancedAxialLoad(betaM, gamma, tauM, zeta, thetaM, betaMax, betaMin, thetaMax, thetaMin);
			retValue.ChordCrown = retValue.ChordSaddle;
			retValue.BraceSaddle = K2BraceBalancedAxialLoad1(betaM, gamma, tauM, zeta, thetaM, betaMax, betaMin, thetaMax, thetaMin);
			retValue.BraceCrown = retValue.BraceSaddle;
			return retValue;
		}
		// 3.3.4.2.2.2
		#endregion

		#region Section 3.3.4.2.3.1
		// 3.3.4.2.3.1

		public static ScfAt4Locations KTBendingForDiagonalBrace(Double2D alpha2, double betaA, Double2D gamma2, double zetaAB, double tauA, double sinThetaA, double betaC, double tauC, double sinThetaC, double betaB, double tauB, double zetaBC, double sinThetaB)
		{
			double alpha = alpha2.X;
			double gamma = gamma2.X;
			ScfAt4Locations scf = KTBendingForDiagonalBrace(alpha, betaA, gamma, zetaAB, tauA, sinThetaA, betaC, tauC, sinThetaC, betaB, tauB, zetaBC, sinThetaB);
			if (alpha2.Y > 0.0 || gamma2.Y > 0.0)
			{
				if (alpha2.Y > 0.0)
				{
					alpha = alpha2.Y;
				}
				if (gamma2.Y > 0.0)
				{
					gamma = gamma2.Y;
				}
				ScfAt4Locations scfIS = KTBendingForDiagonalBrace(alpha, betaA, gamma, zetaAB, tauA, sinThetaA, betaC, tauC, sinThetaC, betaB, tauB, zetaBC, sinThetaB);
				SetMaximumTo(scf, scfIS);
			}
			return scf;
		}

		public static ScfAt4Locations KTBendingForDiagonalBrace(double alpha, double betaA, double gamma, double zetaAB, double tauA, double sinThetaA, double betaC, double tauC, double sinThetaC, double betaB, double tauB, double zetaBC, double sinThetaB)
		{
			ScfAt4Locations retValue = new ScfAt4Locations();
			// The saddle terms take braces A, B and C with both gaps, while the crowns use only
			// brace A's beta, tau and sine.
			retValue.ChordSaddle = KT1ChordSaddleUnbalancedOPBDiagonal(betaA, gamma, zetaAB, tauA, sinThetaA, 
				betaC, tauC, sinThetaC, betaB, tauB, zetaBC, sinThetaB);
			retValue.ChordCrown = T8ChordCrownInPlaneBending(betaA, gamma, tauA, sinThetaA);
			retValue.BraceSaddle = KTB1BraceSaddleUnbalancedOPBDiagonal(betaA, gamma, zetaAB, tauA, sinThetaA,
				betaC, tauC, sinThetaC, betaB, tauB, zetaBC, sinThetaB);
			retValue.BraceCrown = T9BraceCrownInPlaneBending(betaA, gamma, tauA, sinThetaA);
			// F4 uses betaA, the same brace as the crowns.
			double f = F4ShortChordCorrectionFactor(alpha, betaA, gamma);
			retValue.ChordSaddle *= f;
			retValue.BraceSaddle *= f;
			// We are not corecting any other values here
			return retValue;
		}

		public static ScfAt4Locations KTBendingForCenterlBrace(Double2D alpha2, double betaA, Double2D gamma2, double zetaAB, double tauA, double sinThetaA, double betaC, double tauC, double sinThetaC, double betaB, double tauB, double zetaBC, double sinThetaB)
		{
			double alpha = alpha2.X;
			double gamma = gamma2.X;
			ScfAt4Locations scf = KTBendingForCenterlBrace(alpha, betaA, gamma, zetaAB, tauA, sinThetaA, betaC, tauC, sinThetaC, betaB, tauB, zetaBC, sinThetaB);
			if (alpha2.Y > 0.0 || gamma2.Y > 0.0)
			{
				if (alpha2.Y > 0.0)
				{
					alpha = alpha2.Y;
				}
				if (gamma2.Y > 0.0)
				{
					gamma = gamma2.Y;
				}
				ScfAt4Locations scfIS = KTBendingForCenterlBrace(alpha, betaA, gamma, zetaAB, tauA, sinThetaA, betaC, tauC, sinThetaC, betaB, tauB, zetaBC, sinThetaB);
				SetMaximumTo(scf, scfIS);
			}
			return scf;
		}

		public static ScfAt4Locations KTBendingForCenterlBrace(double alpha, double betaA, double gamma, double zetaAB, double tauA, double sinThetaA, double betaC, double tauC, double sinThetaC, double betaB, double tauB, double zetaBC, double sinThetaB)
		{
			ScfAt4Locations retValue = new ScfAt4Locations();
			// For this brace, the crowns and F4 use brace B's parameters, while KT2 and KTB2 still
			// receive the full A, B and C set.
			retValue.ChordSaddle = KT2ChordSaddleUnbalancedOPBCenter(betaA, gamma, zetaAB, tauA, sinThetaA, betaC, tauC, sinThetaC, betaB, tauB, zetaBC, sinThetaB);
			retValue.ChordCrown = T8ChordCrownInPlaneBending(betaB, gamma, tauB, sinThetaB);
			retValue.BraceSaddle = KTB2BraceSaddleUnbalancedOPBCenter(betaA, gamma, zetaAB, tauA, sinThetaA, betaC, tauC, sinThetaC, betaB, tauB, zetaBC, sinThetaB);
			retValue.BraceCrown = T9BraceCrownInPlaneBending(betaB, gamma, tauB, sinThetaB);
			double f = F4ShortChordCorrectionFactor(alpha, betaB, gamma);
			retValue.ChordSaddle *= f;
			retValue.BraceSaddle *= f;
			return retValue;
		}

		/// <summary>
		/// Raises each of toScf's four values to fromScf's value where that is larger, comparing
		/// locations independently; fromScf is not changed. Example: to = (5, 3, 2, 5) and from =
		/// (4, 4, 2, 6) give to = (5, 4, 2, 6).
		/// </summary>
		private static void SetMaximumTo(ScfAt4Locations toScf, ScfAt4Locations fromScf)
		{
			if (fromScf.ChordSaddle > toScf.ChordSaddle)
			{
				toScf.ChordSaddle = fromScf.ChordSaddle;
			}
			if (fromScf.ChordCrown > toScf.ChordCrown)
			{
				toScf.ChordCrown = fromScf.ChordCrown;
			}
			if (fromScf.BraceSaddle > toScf.BraceSaddle)
			{
				toScf.BraceSaddle = fromScf.BraceSaddle;
			}
			if (fromScf.BraceCrown > toScf.BraceCrown)
			{
				toScf.BraceCrown = fromScf.BraceCrown;
			}
		}

		public static double KT1ChordSaddleUnbalancedOPBDiagonal(double beta, Double2D gamma2, double zetaAB, double tau, double sinTheta, double betaC, double tauC, 
			double sinThetaC, double betaB, double tauB, double zetaBC, double sinThetaB)
		{
			double gamma = gamma2.X;
			double kt1 = KT1ChordSaddleUnbalancedOPBDiagonal(beta, gamma, zetaAB, tau, sinTheta, betaC, tauC, 
				sinThetaC, betaB, tauB, zetaBC, sinThetaB);
			if (gamma2.Y > 0.0)
			{
				gamma = gamma2.Y;
				double ktIS = KT1ChordSaddleUnbalancedOPBDiagonal(beta, gamma, zetaAB, tau, sinTheta, betaC, tauC, 
					sinThetaC, betaB, tauB, zetaBC, sinThetaB);
				if (ktIS > kt1)
				{
					kt1 = ktIS;
				}
			}
			return kt1;
		}

		public static double KT1ChordSaddleUnbalancedOPBDiagonal(double beta, double gamma, double zetaAB, double tau, double sinTheta, double betaC, double tauC, 
			double sinThetaC, double betaB, double tauB, double zetaBC, double sinThetaB)
		{
			// Every beta and tau of the three braces is checked, because each feeds a T10 call or
			// a divisor.
			if (beta <= 0.0 || tau <= 0.0 || betaC <= 0.0 || betaB <= 0.0 || tauC <= 0.0 || tauB <= 0.0)
			{
				return 0.0;
			}
			// betaMax is the largest of the three betas and is used only in the vn2 decay factor.
			double betaMax = beta>betaC?beta:betaC;
			if (betaMax < betaB)
			{
				betaMax = betaB;
			}
			double t10v = T10ChordSaddleOutOfPlaneBending(beta, gamma, tau, sinTheta);
			double t10vB = T10ChordSaddleOutOfPlaneBending(betaB, gamma, tauB, sinThetaB);
			double t10vC = T10ChordSaddleOutOfPlaneBending(betaC, gamma, tauC, sinThetaC);
			// vn uses zetaAB alone, while vn1 uses zetaAB + zetaBC + betaB; both are scaled by
			// this brace's sinTheta/beta. Example: beta = 0.5, sinTheta = 1, zetaAB = zetaBC =
			// 0.1, betaB = 0.5 give vn = 1.2 and vn1 = 2.4.
			double vn = 1.0 + zetaAB * sinTheta/beta;
			double vn1 = 1.0 + (zetaAB + zetaBC + betaB) * sinTheta/beta;
			double vne = Math.Exp(-0.8*vn);
			double vne1 = Math.Exp(-0.8*vn1);
			double b = 0.08 * Math.Sqrt(beta * gamma);
			double fb = 1.0-0.08*Math.Sqrt(betaB * gamma) * vne;
			double fa = 1.0 - b*vne;
			double fc = 1.0 - b*vne1;
			double fbcC = 1.0-0.08*Math.Sqrt(betaC * gamma)*vne1;
			double vn2 = 2.05 * Math.Sqrt(betaMax);
			double vn2Esqu = vn2 * Math.Exp(-1.3 * vn);
			double vn2Ecccuu = vn2 * Math.Exp(-1.3 * vn1);
			// The result has three terms. The first is this brace's T10 reduced by both fb (betaB)
			// and fbcC (betaC). The second is brace B's T10 with the vn decay, and the third is
			// brace C's T10 with the vn1 decay. For positive gaps vn1 exceeds vn, so the C term is
			// damped most.
			return t10v*fb*fbcC + t10vB*fa*vn2Esqu + t10vC*fc*vn2Ecccuu;
		}

		public static double KT2ChordSaddleUnbalancedOPBCenter(double betaA, Double2D gamma2, double zetaAB, double tauA, double sinThetaA, double betaC, double tauC, 
			double sinThetaC, double betaB, double tauB, double zetaBC, double sinThetaB)
		{
			double gamma = gamma2.X;
			double kt2 = KT2ChordSaddleUnbalancedOPBCenter(betaA, gamma, zetaAB, tauA, sinThetaA, betaC, tauC, 
				sinThetaC, betaB, tauB, zetaBC, sinThetaB);
			if (gamma2.Y > 0.0)
			{
				gamma = gamma2.Y;
				double ktIS = KT2ChordSaddleUnbalancedOPBCenter(betaA, gamma, zetaAB, tauA, sinThetaA, betaC, tauC, 
					sinThetaC, betaB, tauB, zetaBC, sinThetaB);
				if (ktIS > kt2)
				{
					kt2 = ktIS;
				}
			}
			return kt2;
		}

		public static double KT2ChordSaddleUnbalancedOPBCenter(double betaA, double gamma, double zetaAB, double tauA, double sinThetaA, double betaC, double tauC, 
			double sinThetaC, double betaB, double tauB, double zetaBC, double sinThetaB)
		{
			if (betaA <= 0.0 || tauA <= 0.0 || betaC <= 0.0 || betaB <= 0.0 || tauC <= 0.0 || tauB <= 0.0)
			{
				return 0.0;
			}
			double betaMax = betaA>betaC?betaA:betaC;
			if (betaMax < betaB)
			{
				betaMax = betaB;
			}
			double t10vB = T10ChordSaddleOutOfPlaneBending(betaB, gamma, tauB, sinThetaB);
			double t10v = T10ChordSaddleOutOfPlaneBending(betaA, gamma, tauA, sinThetaA);
			double t10vC = T10ChordSaddleOutOfPlaneBending(betaC, gamma, tauC, sinThetaC);
			// Both decay arguments use brace B's sine and beta; vn takes zetaAB and vn1 takes
			// zetaBC.
			double vn = 1.0 + zetaAB * sinThetaB/betaB;
			double vn1 = 1.0 + zetaBC * sinThetaB /betaB;
			double vne = Math.Exp(-0.8*vn);
			double vne1 = Math.Exp(-0.8*vn1);
			double b = 0.08 * Math.Sqrt(betaA * gamma);
			double fa = 1.0 - b*vne;
			double fc = 1.0 - 0.08*Math.Sqrt(betaC * gamma)*vne1;
			double fbcc = 0.08 * Math.Sqrt(betaB * gamma);
			double fb = 1.0 - fbcc*vne;
			double vn2 = 2.05 * Math.Sqrt(betaMax);
			double vne2 = vn2 * Math.Exp(-1.3 * vn);
			double fbc = 1.0-fbcc*vne1;
			double vne3 = vn2 * Math.Exp(-1.3 * vn1);
			// The first term reduces B's T10 by fa and fc raised to (betaA/betaB)² and
			// (betaC/betaB)²; with equal betas both powers are 1. The other two terms add A's and
			// C's T10, each reduced with betaB and decayed by its own gap.
			return t10vB * Math.Pow(fa, (betaA*betaA)/(betaB*betaB))*Math.Pow(fc, (betaC*betaC)/(betaB*betaB)) + t10v*fb*vne2 + t10vC*fbc*vne3;
		}

		public static double KTB1BraceSaddleUnbalancedOPBDiagonal(double beta, double gamma, double zetaAB, double tau, double sinTheta, double betaC, double tauC, 
			double sinThetaC, double betaB, double tauB, double zetaBC, double sinThetaB)
		{
			if (beta <= 0.0 || tau <= 0.0 || betaC <= 0.0 || betaB <= 0.0 || tauC <= 0.0 || tauB <= 0.0)
			{
				return 0.0;
			}
			// KT1 is recomputed here rather than taken from the builder's ChordSaddle, so it is
			// the value before F4; the builder then applies F4 once.
			double kt1 = KT1ChordSaddleUnbalancedOPBDiagonal(beta, gamma, zetaAB, tau, sinTheta, betaC, tauC, 
				sinThetaC, betaB, tauB, zetaBC, sinThetaB);
			double c = KTBLeadingConstant(beta, tau, gamma);
			return kt1 * c;
		}

		public static double KTB2BraceSaddleUnbalancedOPBCenter(double beta, double gamma, double zetaAB, double tau, double sinTheta, double betaC, double tauC, 
			double sinThetaC, double betaB, double tauB, double zetaBC, double sinThetaB)
		{
			if (beta <= 0.0 || tau <= 0.0 || betaC <= 0.0 || betaB <= 0.0 || tauC <= 0.0 || tauB <= 0.0)
			{
				return 0.0;
			}
			double kt2 = KT2ChordSaddleUnbalancedOPBCenter(beta, gamma, zetaAB, tau, sinTheta, betaC, tauC, 
				sinThetaC, betaB, tauB, zetaBC, sinThetaB);
			// The multiplier uses brace B's beta and tau, while KT2 receives this method's beta
			// and tau as brace A.
			double c = KTBLeadingConstant(betaB, tauB, gamma);
			return kt2 * c;
		}

		// this is the equation as written
		public static double KTBLeadingConstant(double beta, double tau, double gamma)
		{
			// Returns 0.0 for non-positive beta or tau, which makes KTB1 and KTB2 return 0.0 as
			// well. Example: beta = 0.5, tau = 1, gamma = 1 give 0.76.
			if (beta <= 0.0 || tau <= 0.0)
			{
				return 0.0;
			}
			double vf = beta*beta;
			return (Math.Pow(tau, -0.54) * Math.Pow(gamma, -0.05) * (0.99-0.47*beta+0.08*vf*vf));
		}
		// 3.3.4.2.3.1

		#endregion
	}
}
