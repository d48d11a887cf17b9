/*
 * Wraps a double-angle section for AISC 14 width-to-thickness checks and for flexural-torsional
 * compression strength. Slenderness comes from two ratios: half the top flange width over flange
 * thickness, and full depth over web thickness. Each classification method passes one ratio and
 * sqrt(E/Fy) to Aisc14P16B and pairs the returned class with its table case number in an Int2D.
 * The compression method combines base-class section properties with routines from
 * Aisc14P16E_Compression.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using System;

namespace com.solvetix.CapView.CodeCheck
{
    /// <summary>
    /// Double angles for AISC 14
    /// </summary>
    public class Aisc14SecDAngles : SecDoubleAngles, IAisc14CC
    {
        #region Constructors

        public Aisc14SecDAngles(SecAISC sec) : base(sec)
        {
        }

        #endregion

        #region Functions for UC0307

        /// <summary>
        /// Halves the total top width before dividing, e.g. total width 8 and thickness 0.5 give 8
        /// / 2 / 0.5 = 8.0.
        /// </summary>
        public double GetTableB4d1a_bot() => TopTotalFlangeWidth / 2.0 / FlangeThickness;

        public override double GetWebInnerDepth()
        {
            // Overrides the base depth by taking away only one flange thickness.
            return D - Tf;
        }

        /// <summary>
        /// Uses the full depth with no deduction for flange or fillet.
        /// </summary>
        public double GetTableB4d1a_hotw() => Depth / Tw;

        public Int2D GetClassificationTable4d1aFlangeCompress(double eoFy2)
        {
            var hotf = GetTableB4d1a_bot();
            // The second value tags the Table B4.1a case used, here 1; the other methods tag 4,
            // 10, 13 and 14.
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase1(eoFy2, hotf), 1);
        }

        public Int2D GetClassificationTable4d1aWebCompress(double eoFy2)
        {
            var hotw = GetTableB4d1a_hotw();
            // The 0.75 factor matches GetTableB4d1a_LrWeb, so this classification and the reported
            // web limit agree.
            return new Int2D(Aisc14P16B.GetSecClassificaiton(eoFy2, hotw, 0.75), 4);
        }

        public double GetTableB4d1a_LrFlange(double eoFy2) => 0.56 * eoFy2;

        public double GetTableB4d1a_LrWeb(double efy2) => 0.75 * efy2;

        public Int2D GetClassificationTable4d1bFlangeFlexure(double eoFy2)
        {
            var bot = GetTableB4d1a_bot();
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase10(eoFy2, bot), 10);
        }

        public Int2D GetClassification4FlexureMinor(double eoFy2)
        {
            var bot = GetTableB4d1a_bot();
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase13(eoFy2, bot), 13);
        }

        public Int2D GetClassificationTable4d1bWebFlexure(double eoFy2)
        {
            double hotw = GetTableB4d1a_hotw();
            // 0.84 and 1.03 are the same factors that GetTableB4d1bW2TRatiosWeb reports as the web
            // limits.
            return new Int2D(Aisc14P16B.GetSecClassification(eoFy2, hotw, 0.84, 1.03), 14);
        }

        /// <summary>
        /// Table B4.1b
        /// </summary>
        /// <param name="efy2"></param>
        /// <returns></returns>
        public Double2D GetTableB4d1bW2TRatiosFlange(double efy2, double kc)
        {
            return new Double2D(0.38 * efy2, (efy2));
        }

        /// <summary>
        /// Table B4.1b
        /// </summary>
        /// <param name="efy2"></param>
        /// <returns></returns>
        public Double2D GetTableB4d1bW2TRatiosWeb(double efy2)
        {
            return new Double2D(0.84 * efy2, 1.03 * efy2);
        }

        /// <summary>
        /// C4d2, Fcr for Compression calculation for double angles 
        /// AISC 14 P16.1-72 E4.2
        /// </summary>
        /// <param name="E"></param>
        /// <param name="fy"></param>
        /// <param name="kLry"></param>
        /// <param name="Ag"></param>
        /// <returns>[1] Fcrz [2] Fcry</returns>
        public Double2D GetFcrFeE4d2(double E, double fy, double kLry, double Ag)
        {
            var x0 = this.GetShearCenterToCentroidInLocalY();
            var xxo2 = x0 * x0;
            // yo is fixed at zero, so only the shear-centre offset along local y enters rho2 and
            // H.
            double yo = 0;
            // Squared polar radius about the shear centre, e.g. x0 = 1, I22 + I33 = 20 and Ag = 4
            // give rho2 = 1 + 5 = 6, so H = 1 - 1/6 ≈ 0.833.
            var rho2 = xxo2 + yo * yo + (this.GetMomentOfInertia22() + this.GetMomentOfInertia33()) / Ag;
            var H = 1.0 - (xxo2 + yo * yo) / rho2;
            double eio = E / 2.589286;//shear modulus G

            // Flexural buckling about y gives fey, which E3Fcr then turns into the critical stress
            // fcry.
            var fey = Aisc14P16E_Compression.E3d4Fe(kLry, E);
            var fcry = Aisc14P16E_Compression.E3Fcr(E, kLry, fy, fey);

            // Torsional buckling stress, computed as eio times the torsion constant divided by Ag
            // and rho2.
            var fez = eio * this.GetTorsionOfInertia() / Ag / rho2;
            // E4d2Fcr runs twice with the same fez and H: first with fcry, then with fey. The
            // results go into the returned pair in that order.
            var fcrz = Aisc14P16E_Compression.E4d2Fcr(fcry, fez, H);
            var fcry2 = Aisc14P16E_Compression.E4d2Fcr(fey, fez, H);

            return new Double2D(fcrz, fcry2);
        }
        #endregion
    }
}
