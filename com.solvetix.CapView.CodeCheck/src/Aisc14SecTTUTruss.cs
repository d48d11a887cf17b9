/*
 * Adapts the truss section to the check interface. One flange ratio, channel height over
 * thickness, and one web ratio, inner depth over thickness, feed every classification. Each
 * classification passes its ratio to a numbered Aisc14P16B case and returns that number as the
 * second field. GetF2Mn returns the plastic moment up to Lp and otherwise hands channel properties
 * to the shared F2 routine. GetF6Mn grades the flange ratio between 0.38*efy2 and efy2. The
 * shear-centre offset is built from channel dimensions.
 */
using com.solvetix.CapView.Objects;
using System;
using System.Collections;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.CodeCheck;
using static com.solvetix.CapView.CodeCheck.Aisc14Util;

namespace com.solvetix.CapView.CodeCheck
{/**
  * TTUTruss
  */
    public class Aisc14SecTTUTruss : SecTTUTruss, IAisc14CC
    {
        public Aisc14SecTTUTruss(SecAISC sec) : base(sec)
        {
        }

        public double GetTableB4d1a_bot()
        {
            // The full channel height is used, not half; a height of 100 and a thickness of 10
            // give 10.
            return this.GetChannelEqualHeight() / this.Thickness;
        }
        public double GetTableB4d1a_hotw()
        {
            return this.GetWebInnerDepth2Thickness();
        }
        public Int2D GetClassificationTable4d1aFlangeCompress(double eoFy2)
        {
            double x = this.GetTableB4d1a_bot();
            // Cases 1, 10 and 13 all read this same ratio, so changing GetTableB4d1a_bot moves all
            // three classifications together.
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase1(eoFy2, x), 1);
        }
        public Int2D GetClassificationTable4d1aWebCompress(double eoFy2)
        {
            double x1 = this.GetTableB4d1a_hotw();
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase5(eoFy2, x1), 5);
        }
        public double GetTableB4d1a_LrFlange(double eoFy2)
        {
            return 0.56 * eoFy2;
        }
        public double GetTableB4d1a_LrWeb(double efy2)
        {
            return 1.49 * efy2;
        }

        public Int2D GetClassificationTable4d1bFlangeFlexure(double eoFy2)
        {
            double x = this.GetTableB4d1a_bot();
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase10(eoFy2, x), 10);
        }
        public Int2D GetClassification4FlexureMinor(double eoFy2)
        {
            double x = this.GetTableB4d1a_bot();
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase13(eoFy2, x), 13);
        }
        public Int2D GetClassificationTable4d1bWebFlexure(double eoFy2)
        {
            double x1 = this.GetTableB4d1a_hotw();
            return new Int2D(Aisc14P16B.GetSecClassificationForCase15(eoFy2, x1), 15);
        }
        public Double2D GetTableB4d1bW2TRatiosFlange(double efy2, double kc)
        {
            // The second limit is efy2 itself, the same lambda_rf that GetF6Mn passes on.
            return new Double2D(0.38 * efy2, efy2);
        }
        public Double2D GetTableB4d1bW2TRatiosWeb(double efy2)
        {
            return new Double2D(3.76 * efy2, 5.7 * efy2);
        }

        public DoubleString GetF2Mn(double Lb, double Lp, double Cb, double youngsModulus,
            double yieldStress, double Mpx, SortedList results)
        {
            // Lb equal to Lp still takes this branch and returns Mpx unchanged.
            if (Lb <= Lp)
            {
                return new DoubleString(Mpx, "Mnx(F2-1)");
            }
            else
            {
                // h0 is taken as the channel width less one thickness.
                double ho = this.GetChannelEqualWidth() - this.Thickness;
                double iy = this.GetMomentOfInertia33();
                double sx = this.GetElasticSM22();
                double j = this.GetTorsionOfInertia();
                double cw = this.GetWarpingConstantCw();
                // Passing true together with cw selects the channel path in the shared F2 routine.
                return Aisc14P16F_Flexure.GetF2Mn(ho, Lb, Lp, Cb, youngsModulus, yieldStress, Mpx, iy, sx, j, results, true, cw);
            }
        }

        public double GetLambda_pfF3d2(double efy2)
        {
            return 0.38 * efy2;
        }
        public DoubleString GetF6Mn(double youngsModulus, double yieldStress)
        {
            double eForE4 = Math.Sqrt(youngsModulus / yieldStress);
            double sx = this.GetElasticSM33();
            // With E 200000 and Fy 250, efy2 is about 28.28, so lambda_pf is about 10.75 and
            // lambda_rf about 28.28.
            double mxTemp = Aisc14P16F_Flexure.F6d1Mn(yieldStress, this.GetPlasticSM33(), sx);
            // Same full-width ratio as the flange classification.
            double fhPTf = this.GetTableB4d1a_bot();
            double lambda_pf = GetLambda_pfF3d2(eForE4);
            double lambda_rf = eForE4;
            return Aisc14P16F_Flexure.GetF6Mn(youngsModulus, yieldStress, sx, mxTemp, fhPTf, lambda_pf, lambda_rf);
        }

        private double Geth()
        {
            // Width less two thicknesses; a width of 200 and a thickness of 10 give 180, where
            // GetF2Mn subtracts only one thickness.
            return this.GetChannelEqualWidth() - 2 * this.Thickness;
        }
        /// <summary>
        /// Offset built from the flange moment terms j1 and j2 and the web term j3, divided by Iy.
        /// </summary>
        public override double GetShearCenterToCentroidInLocalX()
        {
            // With width 200, height 100 and thickness 10, whalf is 100, w2 is 100000 and j1 is
            // 1e9.
            double whalf = this.GetChannelEqualWidth() / 2;
            double hh = this.GetChannelEqualHeight();
            double w2 = hh * this.Thickness * whalf;
            double j1 = w2 * hh / 2 * whalf * 2;
            // Subtracting half a thickness measures ey from the web's mid-thickness rather than
            // its outer edge.
            double ey = this.GetCentroidDistanceToLeftWebEdge() - this.Thickness / 2;
            double w3h = this.GetChannelEqualWidth() * ey;
            double j2 = w2 * w3h;
            double wh2 = whalf * whalf * this.Thickness / 2;
            double j3 = 2.0 / 3.0 * wh2 * ey;
            double Iy = this.GetMomentOfInertia22();
            // The three terms are summed before dividing, so the offset scales inversely with
            // GetMomentOfInertia22.
            return (j1 + j2 + j3) / Iy;
        }

        public override double GetShearCenterToCentroidInLocalY()
        {
            // Taken as zero because the section is treated as symmetric about local x.
            return 0;
        }
    }
}
