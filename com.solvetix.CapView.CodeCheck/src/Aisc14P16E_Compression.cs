/*
 * Compression-member formulas: critical stress split into an inelastic and an elastic branch,
 * flexural-torsional combination of two buckling stresses, effective slenderness for single
 * angles, and reduction factors for slender elements. E3Fcr is E7Fcr with Q fixed at 1, and E4d5Fe
 * reuses E4d2Fcr. E7D1Qs picks the rolled or built-up unstiffened-element reduction by
 * secBuiltUptype. For built-up sections it first derives a clamped kc from hotw. Some methods take
 * sqrt(E/Fy) as EoFy2 and others take the plain ratio EoFy, so callers must pass the form each one
 * expects.
 */
using com.solvetix.UtilG;
namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc14P16E_Compression
    {
        public static double E3Fcr(double E, double KLor, double Fy, double Fe)
        {
            return E7Fcr(1.0, E, KLor, Fy, Fe);
        }

        public static double E3d4Fe(double KLor, double E)
        {
            return CivilEngUtil.GetEulerBucklingStress(KLor, E);
        }

        public static double E4d2Fcr(double Fcry, double Fcrz, double H)
        {
            // With sum = Fcry + Fcrz, the result is sum/(2H) * (1 - sqrt(1 - 4H*Fcry*Fcrz/sum^2));
            // e.g. Fcry = Fcrz = 10 and H = 0.5 give 20 * (1 - sqrt(0.5)) ≈ 5.86. For positive
            // stresses 4*Fcry*Fcrz/sum^2 is at most 1, so disc stays non-negative while H is at
            // most 1.
            double sum = Fcry + Fcrz;
            double disc = 1.0 - 4.0 * H * Fcry * Fcrz / sum / sum;
            return sum / 2.0 / H * (1.0 - System.Math.Sqrt(disc));
        }

        public static double E4d3Fcrz(double GJ, double Ag, double rob)
        {
            return GJ / Ag / rob / rob;
        }

        public static double E4d4Fe(double E, double Cw, double KzL, double GJ, double Ix, double Iy)
        {
            double numerator = (System.Math.PI * System.Math.PI * E * Cw / KzL / KzL + GJ);
            double denominator = (Ix + Iy);
            return numerator / denominator;
        }

        public static double E4d5Fe(double Fey, double Fez, double H)
        {
            return E4d2Fcr(Fey, Fez, H);
        }

        public static double E4d6Fe(double Fey, double Fez, double H)
        {
            return 0.0;
        }

        /// <summary>
        /// The slenderness from rx is increased by 4*(bl/bs squared - 1) with legs ordered so the
        /// ratio is at least 1. Equal legs add nothing, and the 0.82*L/rz floor still applies.
        /// </summary>
        public static double E5KLr(double L, double rx, double rz, double bl, double bs)
        {
            double KLorrx = E5KLr(L, rx);

            double blbs = bl / bs;
            if (blbs < 1) blbs = 1 / blbs;
            // Worked case: L/rx = 60 gives 117 from the two-argument overload, and legs 4 and 3
            // add 4*(16/9 - 1) ≈ 3.11, giving about 120.1 before the 0.82*L/rz floor.
            double q = 4.0 * (blbs * blbs - 1);
            KLorrx += q;
            double lr = 0.82 * L / rz;
            if (KLorrx < lr) KLorrx = lr;
            return KLorrx;
        }

        public static double E5KLr(double L, double rx)
        {
            // Piecewise in r = L/rx: 72 + 0.75r up to 80, then 32 + 1.25r up to 134.4, then a flat
            // 200. Both branches give 132 at r = 80, and the second reaches 200 at r = 134.4.
            double lr = L / rx;
            if (lr <= 80.0)
            {
                return 72.0 + 0.75 * lr;
            }
            if (lr <= 134.4)
            {
                return 32.0 + 1.25 * lr;
            }
            return 200.0;
        }

        public static double E7Fcr(double Q, double E, double KLor, double Fy, double Fe)
        {
            // With q = Q*Fy/Fe, values up to 2.25 use 0.658^q * Q*Fy and larger values use 0.877 *
            // Fe; e.g. Q = 1, Fy = 50, Fe = 50 gives q = 1 and 32.9. An Fe of zero makes q
            // infinite, so the second branch returns 0.
            double QFy = Q * Fy;
            double q = QFy / Fe;
            if (q <= 2.25)
            {
                return System.Math.Pow(0.658, q) * QFy;
            }
            return 0.877 * Fe;
        }

        public static double E7D1QsForTee(double E, double Fy, double dot)
        {
            // Converts E and Fy into the square-root form that the other overload expects.
            return E7D1QsForTee(System.Math.Sqrt(E / Fy), dot);
        }

        public static double E7D1QsForTee(double EoFy2, double dot)
        {
            // Splits dot into three bands against EoFy2. Up to 0.75 times EoFy2 gives 1. Above
            // 1.03 times it gives 0.69*(EoFy2/dot)^2. In between it uses the linear 1.908 -
            // 1.22*dot/EoFy2.
            if (dot <= 0.75 * EoFy2) return 1.0;
            if (dot > 1.03 * EoFy2)
            {
                return 0.69 * EoFy2 * EoFy2 / dot / dot;
            }
            return 1.908 - 1.22 * dot / EoFy2;
        }

        public static double E7D1Qs(double E, double Fy, double bot, double hotw, int secBuiltUptype)
        {
            double Qs = 1.0;
            double EoFy = E / Fy;
            double EoFy2 = System.Math.Sqrt(EoFy);
            // Only secBuiltUptype 3 takes the built-up path; every other value, including unknown
            // codes, uses the rolled formula.
            bool isBuiltupWithWelds = secBuiltUptype == 3;
            if (!isBuiltupWithWelds)
            {
                Qs = E7D1aQsForSlenderUnstiffenedRolled(EoFy2, bot);
            }
            else
            {
                // This is the same clamp as Aisc14P16B.Getkc, with hotw in place of h/tw; e.g.
                // hotw = 64 gives 4/8 = 0.5.
                double kc = 4.0 / System.Math.Sqrt(hotw);
                if (kc < 0.35) kc = 0.35;
                if (kc > 0.76) kc = 0.76;

                // The built-up formula receives the plain E/Fy ratio, not its square root.
                Qs = E7D1bQsForSlenderUnstiffenedBuiltup(EoFy, bot, kc);
            }
            return Qs;
        }

        public static double E7D1aQsForSlenderUnstiffenedRolled(double EoFy2, double bot)
        {
            // Worked case: EoFy2 = 24 puts the limits at 13.44 and 24.72, and bot = 20 gives 1.415
            // - 0.74*(20/24) ≈ 0.798. Beyond the upper limit the value decays with the inverse
            // square of bot/EoFy2.
            if (bot <= 0.56 * EoFy2) return 1.0;
            double betot = bot / EoFy2;
            if (bot < 1.03 * EoFy2)
            {
                return 1.415 - 0.74 * betot;
            }
            return 0.69 / betot / betot;
        }

        public static double E7D1bQsForSlenderUnstiffenedBuiltup(double EoFy, double bot, double kc)
        {
            // Here kceFy = kc*E/Fy, and both limits use its square root; e.g. E/Fy = 1000 and kc =
            // 0.4 give a root of 20. Then bot <= 12.8 returns 1, and bot >= 23.4 uses
            // 0.90*400/bot^2.
            double kceFy = EoFy * kc;
            double sqrtkceFy = System.Math.Sqrt(kceFy);
            if (bot <= 0.64 * sqrtkceFy)
            {
                return 1;
            }
            if (bot < 1.17 * sqrtkceFy)
            {
                return 1.415 - 0.65 * bot / sqrtkceFy;
            }
            return 0.90 * kceFy / bot / bot;
        }

        public static double E7D1aQsForSlenderSingleAngles(double E, double Fy, double b, double t)
        {
            // Unlike the other Qs methods, this one takes raw b and t plus E and Fy and derives
            // both ratio forms itself.
            double btot = b / t;
            double EoFy = E / Fy;
            double EoFy2 = System.Math.Sqrt(EoFy);
            if (btot <= 0.45 * EoFy2)
            {
                return 1.0;
            }
            if (btot < 0.91 * EoFy2)
            {
                return 1.34 - 0.76 * btot / EoFy2;
            }
            return 0.53 * EoFy / btot / btot;
        }

        /// <summary>
        /// E7.2(a)
        /// </summary>
        public static double E7D2a_beForSlenderStiffenedNotRectangularE7d17(double EoFy2, double b, double t)
        {
            double btot = b / t;
            // The reduction applies only when b/t is at or above 1.49*EoFy2, and the reduced width
            // is never larger than b.
            if (btot >= 1.49 * EoFy2)
            {
                double newb = 1.92 * t * EoFy2 * (1 - 0.34 / btot * EoFy2);
                if (newb < b) b = newb;
            }
            return b;
        }

        /// <summary>
        /// E7.2(b)
        /// </summary>
        public static double E7D2b_beForSlenderStiffenedRectangularE7d18(double Eof2, double b, double t)
        {
            // At or above 1.40*Eof2 the 0.38 formula may shrink b, and below it b is returned
            // unchanged. E7D2b_beForSlenderStiffenedRectangular0 skips this check and always takes
            // the smaller width.
            if (b / t >= 1.40 * Eof2)
            {
                return E7D2b_beForSlenderStiffenedRectangular0(Eof2, b, t);
            }
            return b;
        }

        public static double E7D2b_beForSlenderStiffenedRectangular0(double Eof2, double b, double t)
        {
            double btot = b / t;
            double newb = 1.92 * t * Eof2 * (1 - 0.38 / btot * Eof2);
            if (newb < b) b = newb;
            return b;
        }

        /// <summary>
        /// E7-19.    Qa for slender-element compression elements. Circular shapes. 
        /// </summary>
        public static double E7D2c_beForSlenderStiffenedCircularE7d19(double E, double D, double t, double Fy)
        {
            double Doft = D / t;
            double EoFy = E / Fy;
            // Only a D/t strictly between 0.11 and 0.45 times E/Fy gets 0.038*(E/Fy)/(D/t) + 2/3;
            // both endpoints and everything outside return 1.0. E.g. E/Fy = 1000 and D/t = 200
            // give 0.19 + 0.667 ≈ 0.857.
            if (Doft > 0.11 * EoFy && Doft < 0.45 * EoFy)
            {
                return 0.038 * EoFy / Doft + 2.0 / 3.0;
            }
            return 1.0;
        }
    }
}
