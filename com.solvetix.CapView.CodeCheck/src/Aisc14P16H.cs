/*
 * Computes interaction ratios of required over available axial, flexural, shear and torsional
 * strength, plus torsional capacity of round and rectangular HSS. H1D1 chooses between two
 * axial-flexure sums by whether PrOverPc is below 0.2. Each HSS torsion method multiplies a
 * geometric term Ag by a critical stress from its matching Fcr method, and that stress is capped
 * at 0.6*Fy. The H1 and combined-torsion methods are static, while the H2 and H3.1 methods are
 * instance members and need an Aisc14P16H object.
 */
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc14P16H
    {
        public static double H1D1(double PrOverPc, double Mrx, double Mry, double Mcx, double Mcy)
        {
            // Below 0.2 the sum is half the axial ratio plus the full moment ratios; at 0.2 and
            // above, 8/9 of the moment ratios is added. E.g. 0.3 with moment ratios 0.4 and 0.2
            // gives 0.3 + 0.533 = 0.833.
            if (PrOverPc < 0.2)
            {
                return H1d1b(PrOverPc, Mrx, Mry, Mcx, Mcy);
            }
            return H1d1a(PrOverPc, Mrx, Mry, Mcx, Mcy);
        }

        /// <summary>
        /// H1-1a
        /// </summary>
        public static double H1d1a(double PrOverPc, double Mrx, double Mry, double Mcx, double Mcy)
        {
            // The moment ratios enter as magnitudes, while PrOverPc is added as passed.
            return PrOverPc + (8.0 / 9.0) * (System.Math.Abs(Mrx / Mcx) + System.Math.Abs(Mry / Mcy));
        }

        /// <summary>
        /// H1d1b
        /// </summary>
        public static double H1d1b(double PrOverPc, double Mrx, double Mry, double Mcx, double Mcy)
        {
            return System.Math.Abs(PrOverPc) / 2.0 + System.Math.Abs(Mrx / Mcx) + System.Math.Abs(Mry / Mcy);
        }

        public static double H1d2SingleAxisFlexure(double Pr, double Pc0, double Mr, double Mcx)
        {
            // The axial ratio is taken as a magnitude and Mr/Mcx is squared, so the sign of Mr
            // does not change the result.
            double MoMc = Mr / Mcx;
            return System.Math.Abs(Pr / Pc0) + MoMc * MoMc;
        }

        public double H2UnsymmetricAndOtherMembersSubjectToFlexureAndAxialForce(double fa, double Fa, double fbw, double Fbw, double fbz, double Fbz)
        {
            // The three ratios are summed before the absolute value is taken, so opposite signs
            // cancel; e.g. 0.5 - 0.3 + 0.1 gives 0.3.
            return System.Math.Abs(fa / Fa + fbw / Fbw + fbz / Fbz);
        }

        /// <summary>
        /// H3    Members Subject to Torsion and to Combined Torsion, Shear, Flexure, and Axial Force
        /// </summary>
        public void H3MembersSubjectToTorsionAndCombinedTorsionFlexureShearOrAxialForce()
        {

        }

        /// <summary>
        /// H3.1    Torsional Strength
        /// </summary>
        public double H3d1TnRoundHSS(double D, double t, double L, double E, double Fy)
        {
            double Ag = System.Math.PI * (D - t) * (D - t) * t / 2.0;
            double Fcr = H3d1FcrRoundHSS(D, t, L, E, Fy);
            return Ag * Fcr;
        }

        /// <summary>
        /// For round HSS
        /// </summary>
        public double H3d1FcrRoundHSS(double D, double t, double L, double E, double Fy)
        {
            double Doft = D / t;
            // Fcr1 depends on L/D and Fcr2 does not. The larger of the two is kept and then capped
            // at 0.6*Fy.
            double Fcr1 = 1.23 * E / System.Math.Sqrt(L / D) / System.Math.Pow(Doft, 1.25);
            double Fcr2 = 0.6 * E / Doft / System.Math.Sqrt(Doft);
            if (Fcr2 > Fcr1) Fcr1 = Fcr2;
            double termForSteelYield = Fy * 0.6;
            if (Fcr1 > termForSteelYield) Fcr1 = termForSteelYield;
            return Fcr1;
        }

        public double H3d1TnRectangularHSS(double B, double H, double t, double E, double Fy)
        {
            double Ag = 2.0 * (B - t) * (H - t) * t - 3.862833058845931 * t * t * t;
            double Fcr = H3d1FcrRectangularHSS(H, t, E, Fy);
            return Ag * Fcr;
        }

        /// <summary>
        /// Rectangular HSS
        /// </summary>
        public double H3d1FcrRectangularHSS(double h, double t, double E, double Fy)
        {
            double hoft = h / t;
            double termForSteelYield = Fy * 0.60;
            // Here EoFy holds sqrt(|E/Fy|), so the two limits are 2.45 and 3.07 times that root.
            double EoFy = System.Math.Sqrt(System.Math.Abs(E / Fy));
            double limitingRatio1 = 2.45 * EoFy;
            if (hoft <= limitingRatio1)
            {
                return termForSteelYield;
            }
            double limitingRatio2 = 3.07 * EoFy;
            if (hoft <= limitingRatio2)
            {
                // Between the two limits the stress starts at 0.6*Fy at the first limit and falls
                // in proportion to 1/hoft.
                return termForSteelYield * limitingRatio1 / hoft;
            }
            if (hoft <= 260.0)
            {
                return 4.520278815698926 * E / hoft / hoft;
            }
            // Ratios above 260 give zero stress, which makes H3d1TnRectangularHSS return 0.
            return 0.0;
        }

        /// <summary>
        /// H3-6
        /// </summary>
        static double H3d6HSSCombinedTorsion(double Pr, double Pc,
            double Mr, double Mc,
            double Vr, double Vc,
            double Tr, double Tc)
        {
            // The shear and torsion ratios are added before squaring; e.g. 0.3 and 0.2 give 0.25,
            // which is then added to the axial and moment magnitudes.
            double rshear = System.Math.Abs(Vr / Vc) + System.Math.Abs(Tr / Tc);
            return System.Math.Abs(Pr / Pc) + System.Math.Abs(Mr / Mc) + rshear * rshear;
        }
    }
}
