/*
 * Adapts the ET section to the AISC 14 code checks with the same arithmetic as the channel truss.
 * Ratios come from the equal height, the equal width and a single Thickness. Those ratios go to
 * the Aisc14P16B classifiers, and each result is returned in an Int2D with its case number. The
 * flexure methods pass properties to Aisc14P16F_Flexure, and the shear-centre offset is overridden
 * here.
 */
using System.Collections;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc14SecET : SecET, IAisc14CC
    {
        public Aisc14SecET(SecAISC sec) : base(sec) { }

        /// <summary>
        /// b/t is the equal height over the single Thickness, e.g. 4.0/0.25 = 16.
        /// </summary>
        public double GetTableB4d1a_bot()
        {
            return GetChannelEqualHeight() / Thickness;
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
        /// Compression flange slender limit, e.g. 0.56*24.08 = 13.49 when E = 29000 and Fy = 50.
        /// </summary>
        public double GetTableB4d1a_LrFlange(double eoFy2)
        {
            return 0.56 * eoFy2;
        }
        /// <summary>
        /// Compression web slender limit, e.g. 35.88 for the same root.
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
        /// Flange bending limits of 0.38 and 1.0 times the root, e.g. (9.15, 24.08).
        /// </summary>
        public Double2D GetTableB4d1bW2TRatiosFlange(double efy2, double kc)
        {
            return new Double2D(0.38 * efy2, efy2);
        }

        /// <summary>
        /// Web bending limits of 3.76 and 5.7 times the root, e.g. (90.55, 137.27).
        /// </summary>
        public Double2D GetTableB4d1bW2TRatiosWeb(double efy2)
        {
            return new Double2D(3.76 * efy2, 5.7 * efy2);
        }

        /// <summary>
        /// Short unbraced lengths (Lb &lt;= Lp) return Mpx directly. Longer ones call the shared F2
        /// routine with the flag true, passing the 33 inertia as Iy and the 22 modulus as Sxc.
        /// </summary>
        public DoubleString GetF2Mn(double Lb, double Lp, double Cb, double youngsModulus, double yieldStress, double Mpx, SortedList results)
        {
            if (Lb <= Lp)
            {
                return new DoubleString(Mpx, "Mnx(F2-1)");
            }
            // Width minus one Thickness places each flange centroid half a thickness in from the
            // outer face.
            double ho = GetChannelEqualWidth() - Thickness; //h0 is the distance between the flange centroids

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
        /// Minor-axis nominal moment: Mpy comes from the 33 moduli, and the flange b/t with limits
        /// 0.38*root and root goes to the shared F6 routine.
        /// </summary>
        public DoubleString GetF6Mn(double youngsModulus, double yieldStress)
        {
            //Aisc14_V15.0.pdf, F6.1, PP-26
            double efy2 = System.Math.Sqrt(youngsModulus / yieldStress);
            double Sy = GetElasticSM33();
            double Mpy = Aisc14P16F_Flexure.F6d1Mn(yieldStress, GetPlasticSM33(), Sy);

            //Aisc14_V14.2_P16_F6, PP-88, 3rd paragraph, if a channel section
            double widthThick = GetTableB4d1a_bot();
            double lamb_p = GetLambda_pfF3d2(efy2);
            double lamb_r = efy2;
            return Aisc14P16F_Flexure.GetF6Mn(youngsModulus, yieldStress, Sy, Mpy, widthThick, lamb_p, lamb_r);
        }
        double Geth()
        {
            return GetChannelEqualWidth() - 2 * Thickness;
        }
        //Table 6-1
        //http://www.aisc.org/Co-Channels/20414/func-product_summary/objKey-515585073?Action=Channel_Product_Detail&Product_ProductId=2639
        public override double GetShearCenterToCentroidInLocalX()
        {
            // The offset is a sum of three product terms from the flange, the clipped area and the
            // web, divided by the 22 inertia.
            double halfh = GetChannelEqualWidth() / 2;
            double channelHeight = GetChannelEqualHeight() ;
            double area2 = channelHeight * Thickness * halfh;
            double Iyx2 = area2 * channelHeight / 2 * halfh * 2;
            // The centroid is measured from the web edge, so subtracting half the Thickness moves
            // the reference to the web's centre line.
            double dClip = (GetCentroidDistanceToLeftWebEdge() - Thickness / 2);
            double areaClip = GetChannelEqualWidth() * dClip;
            double Iyxc = area2 * areaClip;
            double Ixc = halfh * halfh * Thickness / 2;
            double Iyxc2 = 2.0 / 3.0 * Ixc * areaClip;
            double iy = GetMomentOfInertia22();
            return (Iyx2 + Iyxc + Iyxc2) / iy;
        }
        /// <summary>
        /// The local-Y offset is fixed at zero.
        /// </summary>
        public override double GetShearCenterToCentroidInLocalY()
        {
            return 0.0;
        }
    }
}
