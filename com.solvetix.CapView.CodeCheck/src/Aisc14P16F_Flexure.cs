using com.solvetix.Objects;
using System.Collections;
using System.Windows.Forms;

namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc14P16F_Flexure
    {
        /// <summary>
        /// e.g. a uniform moment (all four equal) gives 12.5/12.5 = 1.0.
        /// </summary>
        public static double F1d1Cb(double Mmax, double Ma, double Mb, double Mc)
        {
            return 12.5 * Mmax / (2.5 * Mmax + 3.0 * Ma + 4.0 * Mb + 3.0 * Mc);
        }

        /// <summary>
        /// Rm scales Cb, and the product is capped at 3.0.
        /// </summary>
        public static double F1d1Cb2005(double Mmax, double Ma, double Mb, double Mc, double Rm)
        {
            double cbR = F1d1Cb(Mmax, Ma, Mb, Mc) * Rm;
            if (cbR <= 3.0) return cbR;
            return 3.0;
        }

        /// <summary>
        /// Delegates to the F6 interpolation, with FySx taking the place of FySy.
        /// </summary>
        public static double F3d1Mn(double Mp, double FySx, double lambda, double lambdaP, double lambdaR)
        {
            return F6d2Mn(Mp, FySx, lambda, lambdaP, lambdaR);
        }

        /// <summary>
        /// F2.4 lateral torsional buckling.
        /// </summary>
        public static double F2d4(double E, double Lb, double rts, double J, double Sx, double h0, double c)
        {
            double LboRts = Lb / rts;
            double lbRts2 = LboRts * LboRts;
            double piSqr = System.Math.PI * System.Math.PI;
            // Elastic LTB stress; rts and Lb must be nonzero.
            return (piSqr * E / lbRts2) * System.Math.Sqrt(1.0 + 0.078 * J * c / Sx / h0 * lbRts2);
        }

        /// <summary>
        /// Formula F2-5
        /// </summary>
        public static double F2d5Lp(double E, double Fy, double ry)
        {
            return F2d5Lp(System.Math.Sqrt(E / Fy), ry);
        }

        /// <summary>
        /// Formula F2-5
        /// </summary>
        public static double F2d5Lp(double EoFy2, double ry)
        {
            return 1.76 * ry * EoFy2;
        }

        /// <summary>
        /// Formula F2-6. Lr is the value of Lb corresponding to the onset of inelastic lateral-torsional buckling. 
        /// For singly symmetric sections, Lr can be approximated by the following equation:
        /// rts is effective radius of gyration.
        /// </summary>
        public static double F2d6Lr(double E, double Fy, double Sx, double J, double rts, double h0, double c)
        {
            double EoFy = E / Fy;
            // Uses 0.7*Fy as the limiting stress, hence the division of E/Fy by 0.7.
            double EoFyo7 = EoFy / 0.7; // C5-4a.
            double JcoSxh0 = J * c / Sx / h0;
            return 1.95 * rts * EoFyo7 * System.Math.Sqrt(JcoSxh0 + System.Math.Sqrt(JcoSxh0 * JcoSxh0 + 6.76 / EoFyo7 / EoFyo7));
        }

        /// <summary>
        /// Equation F2-7. Approximate the effective radius of gyration by
        /// </summary>
        public static double F2d7Rts(double Iy, double Cw, double Sx)
        {
            // rts squared = sqrt(Iy*Cw)/Sx; e.g. Iy*Cw = 10000 and Sx = 25 give 100/25 = 4, so rts
            // = 2.
            return System.Math.Sqrt(System.Math.Sqrt(Iy * Cw) / Sx);
        }

        /// <summary>
        /// F4 Members With Compact Web Excluding F1 Unbraced Length = Lb
        /// </summary>
        public static double F4d2Mn(double Cb, double Mnx, double FL, double Sxc, double Lb, double Lp, double Lr)
        {
            // Linear drop from Mnx at Lp to FL*Sxc at Lr, then times Cb; there is no cap here.
            return Cb * (Mnx - (Mnx - FL * Sxc) * (Lb - Lp) / (Lr - Lp));
        }

        /// <summary>
        /// Formula F4-5.
        /// </summary>
        public static double F4d5Fcr(double E, double Cb, double Lbort, double J, double Sxc, double h0, double IycoIy)
        {
            double lborth02 = Lbort * Lbort;
            double twistCheck = 1.0;
            // The twist term is used only when Iyc/Iy exceeds 0.23, otherwise 1.
            if (IycoIy > 0.23)
            {
                twistCheck = System.Math.Sqrt(1.0 + 0.078 * J / Sxc / h0 * lborth02);
            }

            return Cb * System.Math.PI * System.Math.PI * E / lborth02 * twistCheck;
        }

        /// <summary>
        /// F4d6FL
        /// </summary>
        public static double F4d6FL(double Sxt, double Sxc, double Fy)
        {
            // Ratio of tension to compression section moduli, giving FL between 0.5*Fy and 0.7*Fy.
            double e = Sxt / Sxc;
            if (e < 0.500)
            {
                return 0.5 * Fy;
            }
            if (e < 0.700)
            {
                return e * Fy;
            }
            return 0.7 * Fy;
        }

        /// <summary>
        /// Equation F4-8 (below).
        /// dep: depth J: torsional constant.
        /// r_t is the minimum radius of gyration of the compression flange plus one-third of the compression web area taken about an axis in the plane of the web.
        /// </summary>
        public static double F4d8Lr(double JTorsionConstant, double Sxc, double h0, double FL, double YoungsModulus, double rt)
        {
            double jsh = JTorsionConstant / Sxc / h0;
            double efl = YoungsModulus / FL;
            double eflefl = efl * efl;
            double jshjsh = jsh * jsh;
            double p = 1.95 * rt * efl;
            // This form stays finite when J = 0.
            double q = System.Math.Sqrt(jsh + System.Math.Sqrt(jshjsh + 6.76 / eflefl));
            return p * q;
        }

        public static double F4d9bRpc(double MpoMyc, double lambda, double lambdaPw, double lambdaRw)
        {
            // Capped at Mp/Myc, so a lambda below lambdaPw cannot raise Rpc.
            double rpc = MpoMyc - (MpoMyc - 1.0) * Aisc14P16B.GetRatio(lambda, lambdaPw, lambdaRw);
            if (rpc < MpoMyc) return rpc;
            return MpoMyc;
        }

        /// <summary>
        /// F4 10.    r_t may be  10.2 For a slender-web box section, the distance from the compression flange to the plastic neutral axis, h_c, can be taken as two-thirds of the clear distance between flanges.
        /// </summary>
        /// <param name="bfc">b_fc width of compression flange</param>
        /// <param name="h0">h_0 is the distance between flange force resultants i.e., h less the distance from the centroid of flange or hybrid tee to the bottom of flange in compression.</param>
        public static double F4d10rt(double bfc, double ho, double d, double h, double h0, double aw)
        {
            return bfc / System.Math.Sqrt(12.0 * (h0 / d + aw / 6.0 * h * h / h0 / d));
        }

        /// <summary>
        /// F4d11aw
        /// </summary>
        /// <param name="tw">t_w is the web thickness, in.</param>
        /// <param name="hc">h_c is two times the distance from the elastic neutral axis to the inside of tension flange</param>
        /// <param name="bfc">b_fc is the width of compression flange, in. the distance from the elastic neutral axis to the inside edge of the compression flange, in.</param>
        /// <param name="tfc">t_fc is the thickness of compression flange, in.</param>
        public static double F4d11aw(double hc, double tw, double bfc, double tfc)
        {
            return hc * tw / bfc / tfc;
        }

        /// <summary>
        /// F6.1.    Yielding (Plastic Moment)
        /// This rule gives the same result for the nominal flexural strength as would be obtained by adding the nominal flexural strengths about each principal axis determinedusing Section F2. This method is less accurate for doubly symmetric shapes and should not be used.
        /// </summary>
        public static double F6d1Mn(double Fy, double Zy, double Sy)
        {
            // Plastic moment is limited to 1.6*Fy*Sy.
            double m1 = Fy * Zy;
            double m2 = Fy * Sy;
            double m3 = 1.6 * m2;
            if (m1 > m3) m1 = m3;
            return m1;
        }

        /// <summary>
        /// F6.2 Local Buckling (Yielding or Inelastic Local Buckling)
        /// </summary>
        public static double F6d2Mn(double Mp, double FySy, double lambdab, double lambdapf, double lambdarf)
        {
            return Mp - (Mp - 0.7 * FySy) * Aisc14P16B.GetRatio(lambdab, lambdapf, lambdarf);
        }

        /// <summary>
        /// F6.3 Local Buckling (Elastic Local Buckling)
        /// </summary>
        public static double F6d3Mn(double Sy, double bf, double tf, double E)
        {
            double a = bf / tf / 2.0;
            double koa2 = 0.69 * E / a / a;
            return koa2 * Sy;
        }

        /// <summary>
        /// F2.For design purposes,
        /// </summary>
        public static DoubleString GetF2Mn(double h0, double Lb, double Lp, double Cb,
            double youngsModulus, double yieldStress, double Mpx, double Iy, double Sx,
            double J, SortedList results, bool isChannelSec, double Cw)
        {
            // At or under Lp the full plastic moment governs, and no Lr entry is added to results.
            if (Lb <= Lp)
            {
                return new DoubleString(Mpx, "Mnx(F2-1)");
            }
            // c = 1 for doubly symmetric shapes; for channels it is derived from Iy and Cw.
            double c = 1.0;
            if (isChannelSec)
            {
                c = h0 / 2.0 * System.Math.Sqrt(Iy / Cw);
            }
            double rts = F2d7Rts(Iy, Cw, Sx);
            double Lr = F2d6Lr(youngsModulus, yieldStress, Sx, J, rts, h0, c);
            // SortedList.Add throws on a duplicate key, so the same results list cannot be reused
            // across calls.
            results.Add("Lr(F2)", Lr);
            if (Lb <= Lr)
            {
                double FLy = yieldStress * Sx;
                double mpppx = F6d2Mn(Mpx, FLy, Lb, Lp, Lr);//  Eq. (F2-2)
                results.Add("MnxCb=1", new DoubleString(mpppx, "Mnx(F2-2)"));
                // Cb is applied after storing the Cb = 1 value, then capped at Mpx.
                mpppx = Cb * mpppx;
                if (mpppx > Mpx) mpppx = Mpx;
                return new DoubleString(mpppx, "Mnx(F2-2)"); //Eq. F2-2
            }
            else if (Lb > Lr)
            {
                double Fcr4 = F2d4(youngsModulus, Lb, rts, J, Sx, h0, c);
                double Mnx = Fcr4 * Sx;//  Eq. (F2-3)
                results.Add("MnxCb=1", new DoubleString(Mnx, "Mnx(F2-3)"));
                Mnx = Cb * Mnx;
                // The elastic branch is capped at Mpx.
                if (Mnx > Mpx) Mnx = Mpx;
                return new DoubleString(Mnx, "Mnx(F2-3)");
            }
            return new DoubleString();
        }

        public static double F4d7Lp(double rt, double efy2)
        {
            return 1.10 * rt * efy2;
        }

        public static DoubleString GetF5Mn(double youngsModulus, double yieldStress, double Lb, double Mpx, double Sxc, double Rpg, double rt, double Cb, SortedList results)
        {
            double efy2 = System.Math.Sqrt(youngsModulus / yieldStress);

            double Lp = F4d7Lp(rt, efy2);
            results.Add("F5Lp", Lp);
            if (Lb <= Lp)
            {
                return new DoubleString(Rpg * yieldStress * Sxc, "Mnx(F5-1)");
            }
            double pi = System.Math.PI;
            // Lr = pi*rt*sqrt(E/(0.7*Fy)).
            double Lr = pi * rt * efy2 / System.Math.Sqrt(0.7);
            results.Add("F5Lr", Lr);
            if (Lb <= Lr)
            {
                // Stress falls from Fy toward 0.7*Fy across Lp to Lr, times Cb, capped at Fy.
                double Fcr = Cb * (yieldStress - 0.3 * yieldStress * (Lb - Lp) / (Lr - Lp));
                if (Fcr > yieldStress) Fcr = yieldStress;
                results.Add("F5Fcr", Fcr);

                return new DoubleString(Rpg * Fcr * Sxc, "Mnx(F5-3)");
            }
            if (Lb > Lr)
            {
                double Lrort = Lb / rt;
                double Fcr = Cb * pi * pi * youngsModulus / Lrort / Lrort;
                if (Fcr > yieldStress) Fcr = yieldStress;
                results.Add("F5Fcr", Fcr);
                return new DoubleString(Rpg * Fcr * Sxc, "Mnx(F5-4)");
            }
            return new DoubleString();
        }

        public static DoubleString GetF6Mn(double youngsModulus, double yieldStress, double Sy, double Mpy,
            double lambda, double lpf, double lrf)
        {
            // Yield, then interpolated local buckling, then an elastic branch with
            // 0.69*E/lambda^2.
            if (lambda <= lpf)
            {
                return new DoubleString(Mpy, "Mny F6-1");
            }
            else if (lambda <= lrf)
            {
                double FySy = yieldStress * Sy;
                return new DoubleString(F6d2Mn    (Mpy, FySy, lambda, lpf, lrf), "Mny F6-2"); ;
            }
            return new DoubleString(0.69 * youngsModulus / lambda / lambda * Sy, "Mny F6-3");
        }
    }
}
