/*
 * Adapts a rolled channel to the AISC 14 code checks, using the separate FlangeWidth,
 * FlangeThickness, WebThickness and Depth values. The flange ratio feeds classification cases 1,
 * 10 and 13, and the web ratio feeds cases 5 and 15. Each result is returned in an Int2D with its
 * case number. The major-axis (F2) and minor-axis (F6) strengths collect section properties for
 * Aisc14P16F_Flexure. The shear-centre offset is computed locally.
 */
using System.Collections;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc14SecChannel : SecChannel, IAisc14CC
    {
        public Aisc14SecChannel(SecAISC sec) : base(sec) { }

        /// <summary>
        /// Uses the full flange width rather than an outstand, e.g. 3.0/0.5 = 6.0.
        /// </summary>
        public double GetTableB4d1a_bot()
        {
            return FlangeWidth / FlangeThickness;
        }
        public double GetTableB4d1a_hotw()
        {
            return GetWebInnerDepth2Thickness();
        }
        public Int2D GetClassificationTable4d1aFlangeCompress(double eoFy2)
        {
            double bot = GetTableB4d1a_bot();
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase1(eoFy2, bot), 1);
        }
        public Int2D GetClassificationTable4d1aWebCompress(double eoFy2)
        {
            double hotw = GetTableB4d1a_hotw();
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase5(eoFy2, hotw), 5);
        }
        /// <summary>
        /// Slender limit for a compressed flange, e.g. 0.56*24.08 = 13.49 for a root of 24.08 (E =
        /// 29000, Fy = 50).
        /// </summary>
        public double GetTableB4d1a_LrFlange(double eoFy2)
        {
            return 0.56 * eoFy2;
        }
        /// <summary>
        /// Slender web limit, e.g. 1.49*24.08 = 35.88.
        /// </summary>
        public double GetTableB4d1a_LrWeb(double efy2)
        {
            return 1.49 * efy2;
        }

        public Int2D GetClassificationTable4d1bFlangeFlexure(double eoFy2)
        {
            double bot = GetTableB4d1a_bot();
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase10(eoFy2, bot), 10);
        }

        public Int2D GetClassification4FlexureMinor(double eoFy2)
        {
            double bot = GetTableB4d1a_bot();
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase13(eoFy2, bot), 13);
        }

        public Int2D GetClassificationTable4d1bWebFlexure(double eoFy2)
        {
            double hotw = GetTableB4d1a_hotw();
            return new Int2D(Aisc14P16B.GetSecClassificationForCase15(eoFy2, hotw), 15);
        }

        /// <summary>
        /// lambda_p and lambda_r for flange bending, e.g. 9.15 and 24.08.
        /// </summary>
        public Double2D GetTableB4d1bW2TRatiosFlange(double efy2, double kc)
        {
            return new Double2D(0.38 * efy2, efy2);
        }

        /// <summary>
        /// lambda_p and lambda_r for web bending, e.g. 90.55 and 137.27.
        /// </summary>
        public Double2D GetTableB4d1bW2TRatiosWeb(double efy2)
        {
            return new Double2D(3.76 * efy2, 5.7 * efy2);
        }

        /// <summary>
        /// Returns Mpx labelled F2-1 when Lb &lt;= Lp. Otherwise the shared F2 routine computes the
        /// buckling strength with the flag true and may add entries to results.
        /// </summary>
        public DoubleString GetF2Mn(double Lb, double Lp, double Cb, double youngsModulus, double yieldStress, double Mpx, SortedList results)
        {
            if (Lb <= Lp)
            {
                return new DoubleString(Mpx, "Mnx(F2-1)");
            }
            // Each flange centroid lies half a flange thickness inside the outer face, so a depth
            // of 10 with a flange thickness of 0.5 gives 9.5.
            double ho = Depth - FlangeThickness; //h0 is the distance between the flange centroids

            double Iy = GetMomentOfInertia33();
            double Sxc = GetElasticSM22();
            double J = GetTorsionOfInertia();
            double Cw = GetWarpingConstantCw();
            return Aisc14P16F_Flexure.GetF2Mn(ho, Lb, Lp, Cb, youngsModulus, yieldStress, Mpx, Iy, Sxc, J, results, true, Cw);
        }

        public double GetLambda_pfF3d2(double efy2)
        {
            return 0.38 * efy2;
        }
        /// <summary>
        /// Minor-axis strength: the yield moment Mpy comes from the 33 moduli, and the
        /// flange-buckling limits are 0.38*root and the root itself.
        /// </summary>
        public DoubleString GetF6Mn(double youngsModulus, double yieldStress)
        {
            double efy2 = System.Math.Sqrt(youngsModulus / yieldStress);
            double Sy = GetElasticSM33();
            double Mpy = Aisc14P16F_Flexure.F6d1Mn(yieldStress, GetPlasticSM33(), Sy);
            // Same full-width ratio as the flange classification.
            double widthThick = GetTableB4d1a_bot();
            double lamb_p = GetLambda_pfF3d2(efy2);
            double lamb_r = efy2;
            return Aisc14P16F_Flexure.GetF6Mn(youngsModulus, yieldStress, Sy, Mpy, widthThick, lamb_p, lamb_r);
        }
        double Geth()
        {
            return Depth - 2 * FlangeThickness;
        }
        //Table 6-1
        //http://www.aisc.org/Co-Channels/20414/func-product_summary/objKey-515585073?Action=Channel_Product_Detail&Product_ProductId=2639
        public override double GetShearCenterToCentroidInLocalX()
        {
            // Combines a flange product term, a term built on the area of Depth times dClip, and a
            // web term, then divides by the 22 inertia.
            double halfh = Depth / 2;
            double area2 = FlangeWidth * FlangeThickness * halfh;
            double Iyx2 = area2 * FlangeWidth / 2 * halfh * 2;
            // Moves from the web edge to the web's mid-thickness line by removing half the web
            // thickness.
            double dClip = (GetCentroidDistanceToLeftWebEdge() - WebThickness / 2);
            double areaClip = Depth * dClip;
            double Iyxc = area2 * areaClip;
            double Ixc = halfh * halfh * WebThickness / 2;
            double Iyxc2 = 2.0 / 3.0 * Ixc * areaClip;
            double iy = GetMomentOfInertia22();
            return (Iyx2 + Iyxc + Iyxc2) / iy;
        }
        /// <summary>
        /// Returns zero, so no offset is taken along local Y.
        /// </summary>
        public override double GetShearCenterToCentroidInLocalY()
        {
            return 0.0;
        }
    }
}
