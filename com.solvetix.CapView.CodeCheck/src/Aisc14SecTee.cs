/*
 * Supplies AISC 14 slenderness ratios, limits and classifications for a tee section, plus a
 * flexural-torsional buckling stress pair. Flange checks use the flange's b/2t and stem checks use
 * full depth over stem thickness, each returned with its table case number in an Int2D.
 * GetFcrFeE4d2 combines the shear-centre offset, the two inertias and the torsion constant with
 * routines from Aisc14P16E_Compression.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.CodeCheck;
using static com.solvetix.CapView.CodeCheck.Aisc14Util;

namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc14SecTee : SecTee, IAisc14CC
    {
        public Aisc14SecTee(SecAISC sec) : base(sec)
        {
        }
        public double GetTableB4d1a_bot()
        {
            return this.TopFlangeWidth / 2 / this.FlangeThickness;
        }
        public override double GetWebInnerDepth()
        {
            // Inner depth subtracts only one flange thickness.
            return this.D - this.Tf;
        }
        public double GetTableB4d1a_hotw()
        {
            // Uses the full Depth, not the inner depth from GetWebInnerDepth.
            return this.Depth / this.Tw;
        }

        public Int2D GetClassificationTable4d1aFlangeCompress(
            double eoFy2)
        {
            double flangeTF = this.GetTableB4d1a_bot();
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase1(eoFy2, flangeTF), 1);
        }
        public Int2D GetClassificationTable4d1aWebCompress(double eoFy2)
        {
            double hotw = this.GetTableB4d1a_hotw();
            // The stem in compression is case 4, using the same 0.75 coefficient that
            // GetTableB4d1a_LrWeb applies.
            return new Int2D(Aisc14P16B.GetSecClassificaiton(eoFy2, hotw, 0.75), 4);
        }
        public double GetTableB4d1a_LrFlange(double eoFy2)
        {
            return 0.56 * eoFy2;
        }
        public double GetTableB4d1a_LrWeb(double efy2)
        {
            return 0.75 * efy2;
        }

        public Int2D GetClassificationTable4d1bFlangeFlexure(double eoFy2)
        {
            double flangeTF2 = this.GetTableB4d1a_bot();
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase10(eoFy2, flangeTF2), 10);
        }

        public Int2D GetClassification4FlexureMinor(double eoFy2)
        {
            double flangeTF2 = this.GetTableB4d1a_bot();
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase13(eoFy2, flangeTF2), 13);
        }

        public Int2D GetClassificationTable4d1bWebFlexure(double eoFy2)
        {
            double hotw = this.GetTableB4d1a_hotw();
            // The stem in flexure is case 14, using the 0.84 and 1.03 pair that
            // GetTableB4d1bW2TRatiosWeb multiplies by efy2.
            return new Int2D(Aisc14P16B.GetSecClassification(eoFy2,
                hotw, 0.84, 1.03), 14);
        }
        public Double2D GetTableB4d1bW2TRatiosFlange(double efy2, double kc)
        {
            // kc is ignored, and the limits are 0.38·efy2 and 1.0·efy2.
            return new Double2D(0.38 * efy2, efy2);
        }
        public Double2D GetTableB4d1bW2TRatiosWeb(double efy2)
        {
            return new Double2D(0.84 * efy2, 1.03 * efy2);
        }

        public Double2D GetFcrFeE4d2(double E, double fy, double kLry, double Ag)
        {
            // r0² = x0² + (I22 + I33)/Ag, with x1 fixed at zero, and H = 1 − x0²/r0². ff3 is
            // E/2.589286·J/(Ag·r0²). The returned pair holds E4d2Fcr evaluated once with the E3
            // critical stress and once with the elastic Fe.
            double x0 = this.GetShearCenterToCentroidInLocalY();
            double orX0TT2 = x0 * x0;
            double x1 = 0;
            double hh = x1 + orX0TT2
                + ((this.GetMomentOfInertia22() + this.GetMomentOfInertia33()) / Ag);
            double hh2 = 1.0 - ((x1 + orX0TT2) / hh);
            double eOv2p589286 = E / 2.589286;
            double fe = Aisc14P16E_Compression.E3d4Fe(kLry, E);
            double fe1 = Aisc14P16E_Compression.E3Fcr(E, kLry, fy, fe);
            double ff3 = eOv2p589286 * this.GetTorsionOfInertia() / Ag / hh;
            double sol1 = Aisc14P16E_Compression.E4d2Fcr(fe1, ff3, hh2);
            double sol2 = Aisc14P16E_Compression.E4d2Fcr(fe, ff3, hh2);
            return new Double2D(sol1, sol2);
        }
    }
}
