/*
 * Static helpers that turn width-to-thickness ratios into integer class codes by comparing each
 * ratio with multiples of a caller-supplied eoFy2, plus a normalised interpolation ratio and a
 * clamped kc factor. The two-limit GetSecClassification returns 1, 2 or 3, and the one-limit
 * GetSecClassificaiton returns only 1 or 3. The numbered Case wrappers only fix the multipliers.
 * Section classes such as Aisc14SecAngle and Aisc14SecBox call these with their own ratios.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc14P16B
    {
        /// <summary>
        /// Reads the Double3D as (lambda, lambdaP, lambdaR) in First, Second, Third order and gives
        /// the same result as the three-argument overload.
        /// </summary>
        public static double GetRatio(Double3D lambdas)
        {
            return (lambdas.First - lambdas.Second) / (lambdas.Third - lambdas.Second);
        }
        /// <summary>
        /// Gives the linear position of lambda between lambdaP (0) and lambdaR (1); e.g. 12 between
        /// 10 and 20 gives 0.2. Results outside that span are not clamped, and equal limits divide
        /// by zero, giving Infinity or NaN.
        /// </summary>
        public static double GetRatio(double lambda, double lambdaP, double lambdaR)
        {
            return (lambda - lambdaP) / (lambdaR - lambdaP);
        }
        /// <summary>
        /// Clamps 4/sqrt(h/tw) to [0.35, 0.76]; e.g. h/tw = 100 gives 0.4, while h/tw = 16 gives
        /// 1.0, which clamps to 0.76. The result equals GetKc0(h/tw).
        /// </summary>
        public static double Getkc(double h, double tw)
        {
            double kc = 4 / System.Math.Sqrt(h / tw);
            if (kc < 0.35) kc = 0.35;
            else if (kc > 0.76) kc = 0.76;
            return kc;
        }
        /// <summary>
        /// A ratio at or below constant1 * eoFy2 gives 1 and any larger ratio gives 3; this
        /// overload never returns 2.
        /// </summary>
        public static int GetSecClassificaiton(double eoFy2, double b2t, double constant1)
        {
            if (b2t <= constant1 * eoFy2) return 1;
            return 3;
        }
        public static int GetSecClassificaitonForCase1(double eoFy2, double b2t)
        {
            return GetSecClassificaiton(eoFy2, b2t, 0.56);
        }
        public static int GetSecClassificaitonForCase2(double eoFy2, double b2t, double kc)
        {
            // The limit scales with sqrt(kc), so kc = 0.49 moves it to 0.64 * 0.7 = 0.448 times
            // eoFy2.
            if (b2t <= 0.64 * eoFy2 * System.Math.Sqrt(kc)) return 1;
            return 3;
        }
        public static int GetSecClassificaitonForCase5(double eoFy2, double htw)
        {
            return GetSecClassificaiton(eoFy2, htw, 1.49);
        }
        public static int GetSecClassificaitonForCase6(double eoFy2, double b2t)
        {
            return GetSecClassificaiton(eoFy2, b2t, 1.40);
        }
        public static int GetSecClassificaitonForCase9(double eoFy, double d2t)
        {
            return Aisc14P16B.GetSecClassificaiton(eoFy, d2t, 0.11);
        }
        /// <summary>
        /// Ratios at or below constant1 * eoFy2 give 1, ratios at or below constant2 * eoFy2 give
        /// 2, and larger ratios give 3. This expects constant1 &lt; constant2, otherwise 2 cannot
        /// be reached.
        /// </summary>
        public static int GetSecClassification(double eoFy2, double bOt, double constant1, double constant2)
        {
            if (bOt <= constant1 * eoFy2) return 1;
            if (bOt <= constant2 * eoFy2) return 2;
            return 3;
        }
        public static int GetSecClassificaitonForCase10(double eoFy2, double bOt)
        {
            return GetSecClassification(eoFy2, bOt, 0.38, 1.0);
        }
        public static int GetSecClassificaitonForCase11(double eoFy2, double b2t, double kc)
        {
            if (b2t <= 0.38 * eoFy2) return 1;
            // At kc = 0.70 the upper limit reduces to 0.95 * eoFy2. A smaller kc lowers it, down
            // to about 0.67 * eoFy2 at kc = 0.35.
            if (b2t <= 0.95 * eoFy2 * System.Math.Sqrt(kc / 0.70)) return 2;
            return 3;
        }
        public static int GetSecClassificaitonForCase13(double eoFy2, double b2t)
        {
            return GetSecClassification(eoFy2, b2t, 0.38, 1.0);
        }
        public static int GetSecClassificationForCase15(double eoFy2, double hOtw)
        {
            return GetSecClassification(eoFy2, hOtw, 3.76, 5.7);
        }
        public static int GetSecClassificaitonForCase17(double eoFy2, double bOt)
        {
            return GetSecClassification(eoFy2, bOt, 1.12, 1.4);
        }
        public static int GetSecClassificaitonForCase19(double eoFy2, double hOt)
        {
            return GetSecClassification(eoFy2, hOt, 2.42, 5.7);
        }
        public static int GetSecClassificaitonForCase20(double eoFy, double bOt)
        {
            return GetSecClassification(eoFy, bOt, 0.07, 0.31);
        }
        public static double GetKc0(double h2tw)
        {
            double ratio = 4.0 / System.Math.Sqrt(h2tw);
            return GetKc1(ratio);
        }
        /// <summary>
        /// Uses the same [0.35, 0.76] bounds that Getkc and Aisc14P16E_Compression.E7D1Qs apply
        /// inline.
        /// </summary>
        public static double GetKc1(double kc)
        {
            if (kc < 0.35)
            {
                return 0.35;
            }
            if (kc > 0.76)
            {
                return 0.76;
            }
            return kc;
        }
    }
}
