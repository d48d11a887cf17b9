/*
 * Performs AISC Table B4.1 slenderness classification and Chapter F flexural strength checks for a
 * doubly symmetric I-shaped section, using the flange, web and depth properties inherited from
 * SecWF. Slenderness ratios from the base getters are compared with limits that scale with efy2,
 * which the Mn methods compute as the square root of E over Fy. Classifications come back as an
 * Int2D that pairs a class code with the table case number. Each Mn method gathers section
 * properties and passes the equation work to Aisc14P16F_Flexure. Intermediate values go into the
 * caller's SortedList, and the result is a DoubleString holding the governing moment with its
 * equation label.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc14SecWF : SecWF, IAisc14CC, IAisc14DoubleSymmetry
    {
        public Aisc14SecWF(SecAISC sec) : base(sec)
        {

        }
        /// <summary>
        /// The flange ratio b/t for Table B4.1 is half the flange width over the flange thickness,
        /// taken from the base class.
        /// </summary>
        public double GetTableB4d1a_bot()
        {
            return GetHalfFlangeWidth2Thickness();
        }

        public double GetTableB4d1a_hotw()
        {
            return GetWebInnerDepth2Thickness();
        }


        /// <summary>
        /// Minor-axis flexure reuses the half-flange ratio and tags the result with case 13.
        /// </summary>
        public Int2D GetClassification4FlexureMinor(double eoFy2)
        {
            double hotf = GetTableB4d1a_bot();
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase13(eoFy2, hotf), 13);
        }

        /// <summary>
        /// Built-up sections pass kc, derived from the web h/tw, to case 2. Rolled sections use
        /// case 1 with the flange ratio alone.
        /// </summary>
        public Int2D GetClassificationTable4d1aFlangeCompress(double eoFy2)
        {
            double hotf = GetTableB4d1a_bot();
            if (IsBuiltupSec())
            {
                double kc = GetKc();
                return new Int2D(Aisc14P16B.GetSecClassificaitonForCase2(eoFy2, hotf, kc), 2);
            }
            else
            {
                return new Int2D(Aisc14P16B.GetSecClassificaitonForCase1(eoFy2, hotf), 1);
            }
        }

        /// <summary>
        /// Rolled sections return 0.56·efy2. Built-up sections scale by sqrt(kc), so kc = 0.49
        /// gives 0.64·0.7·efy2 = 0.448·efy2.
        /// </summary>
        public double GetTableB4d1a_LrFlange(double eoFy2)
        {
            if (IsBuiltupSec())
            {
                double kc = GetKc();
                return 0.64 * Math.Sqrt(kc) * eoFy2;
            }
            else
            {
                return 0.56 * eoFy2;
            }
        }

        public double GetTableB4d1a_LrWeb(double efy2)
        {
            return 1.49 * efy2;
        }

        public Int2D GetClassificationTable4d1aWebCompress(double eoFy2)
        {
            double hotw = GetTableB4d1a_hotw();
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase5(eoFy2, hotw), 5);
        }

        public Int2D GetClassificationTable4d1bWebFlexure(double eoFy2)
        {
            double hotw = GetTableB4d1a_hotw();
            return new Int2D(Aisc14P16B.GetSecClassificationForCase15(eoFy2, hotw), 15);
        }

        /// <summary>
        /// kc is found by passing 4/sqrt(h/tw) to GetKc1. For example, h/tw = 64 gives an argument
        /// of 0.5.
        /// </summary>
        public override double GetKc()
        {
            return Aisc14P16B.GetKc1(4.0 / Math.Sqrt(GetWebInnerDepth2Thickness()));
        }

        /// <summary>
        /// Built-up flanges are classified inline. A ratio up to 0.38·efy2 is class 1, up to
        /// 0.95·efy2·sqrt(kc/0.7) is class 2, and anything above is class 3, all tagged case 11.
        /// For example, with efy2 = 28 and kc = 0.7 the limits are 10.64 and 26.6, so b/t = 12 is
        /// class 2.
        /// </summary>
        public Int2D GetClassificationTable4d1bFlangeFlexure(double eoFy2)
        {
            double hotf = GetHalfFlangeWidth2Thickness();
            if (IsBuiltupSec())
            {
                if (hotf <= 0.38 * eoFy2) return new Int2D(1, 11);
                else
                {
                    double kc = GetKc();
                    if (hotf <= 0.95 * eoFy2 * Math.Sqrt(kc / 0.7)) return new Int2D(2, 11);
                    else return new Int2D(3, 11);
                }
            }
            else
            {
                return new Int2D(Aisc14P16B.GetSecClassificaitonForCase10(eoFy2, hotf), 10);
            }
        }

        /// <summary>
        /// Returns the compact and noncompact flange limits as a pair. The second value comes from
        /// GetLambda_rfF3d2, so it changes with whether the section is built-up.
        /// </summary>
        public Double2D GetTableB4d1bW2TRatiosFlange(double efy2, double kc)
        {
            return new Double2D(0.38 * efy2, GetLambda_rfF3d2(efy2));
        }

        public Double2D GetTableB4d1bW2TRatiosWeb(double efy2)
        {
            return new Double2D(3.76 * efy2, 5.7 * efy2);
        }

        /// <summary>
        /// When Lb is no greater than Lp, the plastic moment Mpx governs directly. Otherwise h0,
        /// GetMomentOfInertia33, GetElasticSM22, J and Cw are passed to the shared F2 routine,
        /// which also writes into results.
        /// </summary>
        public DoubleString GetF2Mn(double Lb, double Lp, double Cb,
                      double youngsModulus, double yieldStress, double Mpx, SortedList results)
        {
            if (Lb <= Lp)
            {
                return new DoubleString(Mpx,"Mnx(F2-1)");
            }
            else
            {
                double h0 = Geth0();
                double iy = GetMomentOfInertia33();
                double sy = GetElasticSM22();
                double j = GetTorsionOfInertia();
                double Cw = GetWarpingConstantCw();
                return Aisc14P16F_Flexure.GetF2Mn(h0, Lb, Lp, Cb, youngsModulus,
                    yieldStress, Mpx, iy, sy, j, results, false, Cw);
            }
        }

        public double GetLambda_pfF3d2(double efy2)
        {
            return 0.38 * efy2;
        }
        public double GetLambda_pWeb(double efy2)
        {
            return 3.76 * efy2;
        }

        /// <summary>
        /// Rolled sections use efy2 itself. Built-up sections use 0.95·efy2·sqrt(kc/0.7), which
        /// reduces to 0.95·efy2 when kc is 0.7.
        /// </summary>
        private double GetLambda_rfF3d2(double efy2)
        {
            if (!IsBuiltupSec())
            {
                return efy2;
            }
            else
            {
                double kc = GetKc();
                return 0.95 * efy2 * Math.Sqrt(kc / 0.7);
            }
        }

        public double GetLambda_rWeb(double efy2)
        {
            return 5.7 * efy2;
        }

        /// <summary>
        /// Here rt is the half-flange b/t. Class 2 interpolates through F3d1Mn between Mp and
        /// yieldStress·sy. Any other class uses 0.9·E·kc·sy/rt², so E = 29000, kc = 0.5, sy = 10
        /// and rt = 20 give 326.25.
        /// </summary>
        public DoubleString GetF3Mn(double youngsModulus, double yieldStress,
                                    double Mp, int secClass)
        {
            double rt = FlangeWidth / FlangeThickness / 2;
            double sy = GetElasticSM22();
            double kc = GetKc();
            if (secClass == 2) //compact
            {
                double efy2 = Math.Sqrt(youngsModulus / yieldStress);
                double lp = GetLambda_pfF3d2(efy2);
                double lr = GetLambda_rfF3d2(efy2);
                double mn=Aisc14P16F_Flexure.F3d1Mn(Mp, yieldStress * sy, rt, lp, lr);
                return new DoubleString(mn, "Mn F3-1");
            }
            else // non or slender
            {
                double mn = 0.9 * youngsModulus * kc * sy / rt / rt;
                return new DoubleString(mn, "Mn F3-2");
            }
        }

        /// <summary>
        /// Starts from Rpc·yieldStress·sy as the yielding limit. Lateral-torsional buckling checks
        /// and then flange local buckling checks may lower it, and the smallest value is kept with
        /// its label. Each intermediate is added to results with SortedList.Add, which throws if
        /// the caller's list already holds one of these keys.
        /// </summary>
        public DoubleString GetF4Mn(double youngsModulus, double yieldStress,double Mp,
            double Lb, double Cb, double scf,SortedList results)
        {
            double efy2 = Math.Sqrt(youngsModulus / yieldStress);
            double hc = GetHcF4d10();
            double Lp_factor = GetLambda_pWeb(efy2);
            double w = hc / WebThickness;
            double sy = GetElasticSM22();
            double mpw = yieldStress * sy;
            double Lr_factor = GetLambda_rWeb(efy2);
            double iy = GetMomentOfInertia33();
            double iyc = GetIycForCompressionFlange();
            // Rpc stays 1 unless iyc/iy exceeds 0.23. In that case it starts at Mp/mpw and is
            // replaced by the F4d9b interpolation when hc/tw exceeds the compact web limit. For
            // example, iyc/iy = 0.5 with Mp = 1.1·mpw and a compact web gives Rpc = 1.1.
            double Rpc = 1;
            double iRatio = iyc / iy;
            if (iRatio > 0.23)
            {
                Rpc = Mp / mpw;
                if (w > Lp_factor)
                {
                    Rpc = Aisc14P16F_Flexure.F4d9bRpc(Rpc, w, Lp_factor, Lr_factor);
                }
            }
            results.Add("F4Rpc", Rpc);
            double mn1 = Rpc * mpw;
            double Mn = mn1;
            DoubleString ds_Mn = new DoubleString(Mn, "Mnx(F4-1)");
            double aw = GetAwF4d12(hc);
            results.Add("F4aw", aw);
            double h = hc;
            double rt = GetRtF4d11(aw, h);
            results.Add("F4rt", rt);
            double Lp = Aisc14P16F_Flexure.F4d7Lp(rt, efy2);
            results.Add("F4Lp", Lp);
            double FL = 0.7 * yieldStress;
            results.Add("F4FL", FL);
            // If Lb is no greater than Lp, the yield value stands. Between Lp and Lr the F4-2
            // interpolation applies, and beyond Lr the form Fcr·sy applies. Each replaces Mn only
            // when it is smaller.
            if (Lb > Lp)
            {
                double h0 = Geth0();
                double J = GetTorsionOfInertia();
                double Lr = Aisc14P16F_Flexure.F4d8Lr(J, sy, h0, FL, youngsModulus, rt);
                results.Add("F4Lr", Lr);
                if (Lb > Lr)
                {
                    double Fcr = Aisc14P16F_Flexure.F4d5Fcr(youngsModulus, Cb, Lb / rt, J, sy, h0, iRatio);
                    results.Add("F4Fcr", Fcr);
                    double mn2 = Fcr * sy;
                    if (mn2 < Mn)
                    {
                        Mn = mn2;
                        ds_Mn = new DoubleString(Mn, "Mnx(F4-3)");
                    }
                }
                else
                {
                    double mn3 = Aisc14P16F_Flexure.F4d2Mn(Cb, Mn, FL, sy, Lb, Lp, Lr);
                    if (mn3 < Mn)
                    {
                        Mn = mn3;
                        ds_Mn = new DoubleString(Mn, "Mnx(F4-2)");
                    }
                }
            }

            // scf 2 interpolates linearly from mn1 at lp down to FL·sy at lr, so a flange ratio
            // midway between them gives (mn1 + FL·sy)/2. scf 3 uses the elastic buckling form. Any
            // other scf value adds no flange check.
            if (scf > 1)
            {
                double rtf = GetHalfFlangeWidth2Thickness();
                if (scf == 2)
                {
                    double lp = GetLambda_pfF3d2(efy2);
                    double lr = GetLambda_rfF3d2(efy2);
                    double ffy2 = mn1 - (mn1 - FL * sy) * (rtf - lp) / (lr - lp);
                    if (ffy2 < Mn)
                    {
                        Mn = ffy2;
                        ds_Mn = new DoubleString(Mn, "Mnx(F4-13)");
                    }
                }
                else if (scf == 3)
                {
                    double kc = GetKc();
                    double mn4 = 0.9 * youngsModulus * kc * sy / rtf / rtf;
                    if (mn4 < Mn)
                    {
                        Mn = mn4;
                        ds_Mn = new DoubleString(Mn, "Mnx(F4-14)");
                    }
                }
            }
            return ds_Mn;
        }

        /// <summary>
        /// hc is the web depth clear of both flanges and fillets. For example, Depth 20, tf 1 and
        /// fillet radius 0.5 give 17.
        /// </summary>
        public double GetHcF4d10()
        {
            return Depth - 2 * (FlangeThickness + FilletRadius);
        }
        /// <summary>
        /// aw is the web area hc·tw divided by the flange area bf·tf.
        /// </summary>
        public double GetAwF4d12()
        {
            return GetHcF4d10() * WebThickness / FlangeWidth / FlangeThickness;
        }
        public double GetAwF4d12(double hc)//in the build up plate girder with hybrid steels,
                                           // dw should be replaced with hc in F4-12
        {
            return hc * WebThickness / FlangeWidth / FlangeThickness;
        }
        /// <summary>
        /// With h = h0 = Depth, the bracket ch reduces to 1 + aw/6, so aw = 6 gives rt =
        /// bf/sqrt(24).
        /// </summary>
        public double GetRtF4d11(double aw, double h)
        {
            double h0 = Geth0();
            double ch = h0 / Depth + aw * h * h / h0 / Depth / 6;
            return FlangeWidth / Math.Sqrt(12 * ch);
        }
        /// <summary>
        /// Rpg is capped at 1. For example, aw = 1 with hc/tw exceeding 5.7·efy2 by 150 gives 1 −
        /// 150/1500 = 0.9.
        /// </summary>
        public double GetRpgF5d6(double aw, double hc, double efy2)
        {
            double val = 1- aw / (1200 + 300 * aw) * (hc / WebThickness - 5.7 * efy2);
            if (val > 1) return 1;
            return val;
        }

        /// <summary>
        /// aw is clamped to 10 before both rt and Rpg use it. The shared F5 routine gives the base
        /// Mn, and flange local buckling for scf 2 or 3 can lower it, scaled by Rpg.
        /// </summary>
        public DoubleString GetF5Mn(double youngsModulus, double yieldStress,
           double Mpx, double Cb, double Lb, int scf, SortedList results)
        {
            double hc = GetHcF4d10();
            double h = hc;
            double aw = GetAwF4d12(hc);
            if (aw > 10)
            {
                aw = 10;
            }
            results.Add("F5aw", aw);
            double rt = GetRtF4d11(aw, h);
            results.Add("F5rt", rt);
            double efy2 = Math.Sqrt(youngsModulus / yieldStress);
            double rpg = GetRpgF5d6(aw, hc, efy2);
            results.Add("F5Rpg", rpg);
            double sy = GetElasticSM22();
            DoubleString ds_Mn = Aisc14P16F_Flexure.GetF5Mn(rpg, Lb, rt, Cb, youngsModulus, yieldStress, Mpx, sy, results);
            
            if (scf > 1)
            {
                double kc = GetKc();
                double hotf = GetHalfFlangeWidth2Thickness();
                if (scf == 2)
                {                    
                    double lp = GetLambda_pfF3d2(efy2);
                    double lr = GetLambda_rfF3d2(efy2);
                    // The stress falls linearly from Fy at lp to 0.7·Fy at lr as the half-flange
                    // ratio grows.
                    double val = Fy - 0.3 * Fy * (hotf - lp) / (lr - lp);
                    double mn = rpg * val * sy;
                    if (ds_Mn.Data > mn)
                    {
                        ds_Mn = new DoubleString(mn, "Mnx(F5-8)");
                    }
                }
                else if (scf == 3)
                {
                    double val = 0.9 * youngsModulus * kc / hotf / hotf;
                    double mn = rpg * val * sy;
                    if (ds_Mn.Data> mn)
                    {
                        ds_Mn = new DoubleString(mn, "Mnx(F5-9)");
                    }
                }
            }
            return ds_Mn;
        }

        //F6.1
        public DoubleString GetF6Mn(double youngsModulus, double yieldStress)
        {
            // The plastic limit comes from F6d1Mn using GetPlasticSM33 and GetElasticSM33. The
            // shared F6 routine then checks the flange with the half-flange ratio rt, lp =
            // 0.38·efy2 and lr = efy2.
            double efy2 = Math.Sqrt(youngsModulus / yieldStress);
            double sz = GetElasticSM33();
            double mn = Aisc14P16F_Flexure.F6d1Mn(yieldStress,
                GetPlasticSM33(), sz);
            double rt = FlangeWidth / FlangeThickness / 2;
            double lp = GetLambda_pfF3d2(efy2);
            double kc = GetKc();
            double lr = efy2;
            return Aisc14P16F_Flexure.GetF6Mn(youngsModulus, yieldStress, sz, mn, rt, lp, lr);
        }
    }
}
