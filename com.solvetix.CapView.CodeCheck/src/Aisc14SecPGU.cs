/*
 * Computes AISC 14 slenderness ratios, limits, local-buckling classifications and nominal flexural
 * strengths (equations labelled F4, F5 and F6) for a section with two flanges and a web. Geometry
 * comes from the SecPGU base: flange widths and thicknesses, depth, web thickness, moduli,
 * inertias and h0. Classification work is delegated to Aisc14P16B, and strength formulas to
 * Aisc14P16F_Flexure. Methods that take a stresses array choose a flange by sign: a negative
 * stresses[1] picks the top flange, otherwise a negative stresses[2] picks the bottom, and
 * otherwise each method makes its own larger-or-smaller choice between the two. The strength
 * methods also write intermediate values into the caller's results list under F4- or F5-prefixed
 * keys.
 */
using com.solvetix.CapView.Objects;
using System;
using System.Collections;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.CodeCheck;
using static com.solvetix.CapView.CodeCheck.Aisc14Util;

namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc14SecPGU : SecPGU, IAisc14CC
    {
        public Aisc14SecPGU(SecAISC sec) : base(sec)
        {
        }


        /// <summary>
        /// Returns 0 when the top and bottom flanges have exactly equal width and thickness, and 1
        /// for any mismatch. The test is exact double equality, so two values that differ only by
        /// rounding still give 1.
        /// </summary>
        public int CheckData()
        {
            if (this.TopFlangeWidth == this.BottomFlangeWidth &&
                this.TopFlangeThickness == this.BottomFlangeThickness)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Returns the larger of the two flanges' b/2t ratios. Example: a 300/20 top flange gives
        /// 7.5 and a 400/25 bottom flange gives 8, so the result is 8.
        /// </summary>
        public double GetTableB4d1a_bot()
        {
            double x1 = GetTopFlangeBotRatio();
            double x2 = GetBottomFlangeBotRation();
            if (x1 > x2)
            {
                return x1;
            }
            return x2;
        }
        /// <summary>
        /// stresses must hold at least three entries unless stresses[1] is negative. When neither
        /// entry is negative, this falls back to the larger ratio from the overload without
        /// arguments.
        /// </summary>
        public double GetTableB4d1a_bot(double[] stresses)
        {
            if (stresses[1] < 0)
            {
                return GetTopFlangeBotRatio();
            }
            if (stresses[2] < 0)
            {
                return GetBottomFlangeBotRation();
            }
            return GetTableB4d1a_bot();
        }
        private double GetTopFlangeBotRatio()
        {
            return this.TopFlangeWidth / this.TopFlangeThickness / 2;
        }
        private double GetBottomFlangeBotRation()
        {
            return this.BottomFlangeWidth / this.BottomFlangeThickness / 2;
        }

        /// <summary>
        /// Web h/tw on the clear depth between the flanges. Example: depth 1000, flanges 20 and 25
        /// thick and a 10 web give 955/10 = 95.5.
        /// </summary>
        public double GetTableB4d1a_hotw()
        {
            return this.GetWebClearDepth() / this.WebThickness;
        }
        private double GetWebClearDepth()
        {
            return this.Depth - this.TopFlangeThickness - this.BottomFlangeThickness;
        }

        /// <summary>
        /// hc from GetHcF4d10 subtracts the same two flange thicknesses, so this equals
        /// GetTableB4d1a_hotw for this section.
        /// </summary>
        public double GetTableB4d1b_hotw()
        {
            return this.GetHcF4d10() / this.WebThickness;
        }
        /// <summary>
        /// Returns the pair (lambda_p, lambda_r) for a flange in flexure: 0.38·efy2 and the limit
        /// from GetLambda_rfF3d2.
        /// </summary>
        public Double2D GetTableB4d1bW2TRatiosFlange(double efy2, double kc)
        {
            return new Double2D(0.38 * efy2, GetLambda_rfF3d2(efy2, kc));
        }
        /// <summary>
        /// Non-built-up sections get 1.0·efy2, while built-up ones get 0.95·efy2·sqrt(kc/0.7). With
        /// kc = 0.7 the built-up limit becomes 0.95·efy2.
        /// </summary>
        private double GetLambda_rfF3d2(double efy2, double kc)
        {
            if (!this.IsBuiltupSec())
            {
                return efy2;
            }
            else
            {
                return 0.95 * efy2 * Math.Sqrt(kc / 0.7);
            }
        }
        /// <summary>
        /// The case-16 factor is multiplied by efy2 here because GetTableB4d1bCase16LamdaP returns
        /// it unscaled.
        /// </summary>
        public Double2D GetTableB4d1bW2TRatiosWeb(double efy2)
        {
            return new Double2D(GetTableB4d1bCase16LamdaP(efy2) * efy2, 5.7 * efy2);
        }

        /// <summary>
        /// Returns an unscaled factor, (hc/hp) / (0.54·Mp/My − 0.09)², capped at 5.7. Mp/My is the
        /// plastic modulus over the elastic modulus from the 22 accessors. Example: hc/hp = 1.2 and
        /// Mp/My = 1.2 give 0.558² ≈ 0.311, so the factor is 1.2/0.311 ≈ 3.85.
        /// </summary>
        public double GetTableB4d1bCase16LamdaP(double efy2)
        {
            double x1 = this.GetHcF4d10() / this.Gethp();
            double ypCFy2 = this.GetPlasticSM22() / this.GetElasticSM22();
            double x2 = 0.54 * ypCFy2 - 0.09;
            double x3 = x1 / x2 / x2;
            // The cap equals the 5.7 web coefficient used for lambda_r, so with a non-negative
            // efy2 the web lambda_p never exceeds lambda_r.
            if (x3 > 5.7)
            {
                x3 = 5.7;
            }
            return x3;
        }

        /// <summary>
        /// Builds kc from 4/sqrt(h/tw), where h/tw comes from the base's
        /// GetWebInnerDepth2Thickness. Example: h/tw = 100 passes 0.4 to GetKc1, which produces the
        /// returned value.
        /// </summary>
        public override double GetKc()
        {
            double x = this.GetWebInnerDepth2Thickness();
            return Aisc14P16B.GetKc1(4 / Math.Sqrt(x));
        }
        /// <summary>
        /// Returns (classification, table case). Built-up sections use case 2 with kc and all
        /// others use case 1. The ratio is always the larger flange b/2t, whatever the stress
        /// state.
        /// </summary>
        public Int2D GetClassificationTable4d1aFlangeCompress(
            double eoFy2)
        {
            double x = this.GetTableB4d1a_bot();
            if (this.IsBuiltupSec())
            {
                double kc = this.GetKc();
                return new Int2D(Aisc14P16B.GetSecClassificaitonForCase2(eoFy2, x, kc), 2);
            }
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase1(eoFy2, x), 1);
        }
        public Int2D GetClassificationTable4d1aWebCompress(double eoFy2)
        {
            // The web in compression is always classified as case 5, on the clear-depth h/tw.
            double x = this.GetTableB4d1a_hotw();
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase5(eoFy2, x), 5);
        }
        public double GetTableB4d1a_LrFlange(double eoFy2)
        {
            // Flange lambda_r: 0.64·sqrt(kc)·eoFy2 for built-up sections and 0.56·eoFy2 otherwise.
            if (this.IsBuiltupSec())
            {
                double kc = this.GetKc();
                return 0.64 * Math.Sqrt(kc) * eoFy2;
            }
            return 0.56 * eoFy2;
        }
        public double GetTableB4d1a_LrWeb(double efy2)
        {
            return 1.49 * efy2;
        }

        /// <summary>
        /// Both branches classify with case 15; only the reported case number changes to 16 when
        /// hc/tw exceeds the case-16 limit.
        /// </summary>
        public Int2D GetClassificationTable4d1bWebFlexure(
            double eoFy2)
        {
            double x1 = this.GetTableB4d1a_hotw();
            double x2 = Aisc14P16B.GetSecClassificationForCase15(eoFy2, x1);
            double x3 = this.GetTableB4d1b_hotw();
            double x4 = this.GetTableB4d1bCase16LamdaP(eoFy2);
            // x4 is the unscaled case-16 factor, so it is multiplied by eoFy2 before being
            // compared with hc/tw.
            if (x3 > x4 * eoFy2)
            {
                return new Int2D(Aisc14P16B.GetSecClassificationForCase15(eoFy2, x1), 16);
            }
            return new Int2D(Aisc14P16B.GetSecClassificationForCase15(eoFy2, x1), 15);
        }

        public Int2D GetClassificationTable4d1bFlangeFlexure(
            double eoFy2)
        {
            // Only the top flange's b/2t is used here, regardless of which flange is in
            // compression.
            double x = this.TopFlangeWidth / 2 / this.TopFlangeThickness;
            // Built-up sections are classified inline as case 11: class 1 up to 0.38·eoFy2, class
            // 2 up to 0.95·eoFy2·sqrt(kc/0.7), and class 3 beyond. kc is computed only once the
            // first limit is passed. Example: eoFy2 = 24, b/2t = 10 and kc = 0.5 exceed 9.12 but
            // stay under ≈ 19.27, giving class 2.
            if (IsBuiltupSec())
            {
                if (x <= 0.38 * eoFy2)
                {
                    return new Int2D(1, 11);
                }
                double kc = this.GetKc();
                if (x <= 0.95 * eoFy2 * Math.Sqrt(kc / 0.7))
                {
                    return new Int2D(2, 11);
                }
                return new Int2D(3, 11);
            }
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase10(eoFy2, x), 10);
        }

        public double GetLambda_pWeb(double efy2)
        {
            return 3.76 * efy2;
        }
        public double GetLambda_pfF3d2(double efy2)
        {
            return 0.38 * efy2;
        }

        public double GetLambda_rWeb(double efy2)
        {
            return 5.7 * efy2;
        }

        public double GetHcF4d10()
        {
            // Uses the same clear depth that GetWebClearDepth returns: overall depth less both
            // flange thicknesses.
            return this.Depth - (this.TopFlangeThickness + this.BottomFlangeThickness);
        }

        /// <summary>
        /// Returns tf·bf³/12 of the flange chosen by the stress signs. Example: a 300 wide, 20
        /// thick flange gives 20·27,000,000/12 = 45,000,000. When neither stress is negative, the
        /// larger of the two flanges' values is returned.
        /// </summary>
        public double GetIycForCompressionFlange(double[] stresses)
        {
            if (stresses[1] < 0)
            {
                return this.TopFlangeThickness
                    * this.TopFlangeWidth 
                    * this.TopFlangeWidth 
                    * this.TopFlangeWidth / 12.0;
            }
            if (stresses[2] < 0)
            {
                return this.BottomFlangeThickness
                    * this.BottomFlangeWidth
                    * this.BottomFlangeWidth 
                    * this.BottomFlangeWidth / 12.0;
            }

            double x1 = this.TopFlangeThickness * this.TopFlangeWidth;
            x1 *= this.TopFlangeWidth * this.TopFlangeWidth / 12.0;
            double x2 = this.BottomFlangeThickness * this.BottomFlangeWidth;
            x2 *= this.BottomFlangeWidth * this.BottomFlangeWidth / 12.0;
            if (x1 > x2)
            {
                return x1;
            }
            return x2;
        }
        /// <summary>
        /// aw = hc·tw/(bf·tf) for the chosen flange, and the larger ratio is used when no stress is
        /// negative. Example: hc 1000, tw 10 and a 300 by 20 flange give 10000/6000 ≈ 1.67.
        /// </summary>
        public double GetAwF4d12(double hc, double[] stresses)
        {
            if (stresses[1] < 0)
            {
                return hc * this.WebThickness / this.TopFlangeWidth / this.TopFlangeThickness;
            }
            if (stresses[2] < 0)
            {
                return hc * this.WebThickness / this.BottomFlangeWidth / this.BottomFlangeThickness;
            }
            double x = hc * this.WebThickness;
            double x1 = x / this.TopFlangeWidth / this.TopFlangeThickness;
            double x2 = x / this.BottomFlangeWidth / this.BottomFlangeThickness;
            if(x1 > x2)
            {
                return x1;
            }
            return x2;
        }

        /**F4d11 */
        public double GetRtF4d11(double aw, double h, double[] stresses)
        {
            double x = this.Geth0();
            // x2 = h0/d + aw·h²/(6·h0·d) is shared by both flanges, so only bf changes between the
            // top and bottom results.
            double x2 = x / this.Depth + (aw * h * h / x / this.Depth / 6.0);
            if (stresses[1] < 0)
            {
                return this.TopFlangeWidth / Math.Sqrt(12.0 * x2);
            }
            if (stresses[2] < 0)
            {
                return this.BottomFlangeWidth / Math.Sqrt(12.0 * x2);
            }
            // With no negative stress, the smaller of the two flanges' rt values is returned.
            double xx = Math.Sqrt(12.0 * x2);
            double x21 = this.TopFlangeWidth / xx;
            double x22 = this.BottomFlangeWidth / xx;
            if(x21 > x22)
            {
                return x22;
            }
            return x21;
        }
        /** Sxc = Iy / ycx */
        private Double2D GetSxcSxt(double[] stresses)
        {
            // Returns (Sxc, Sxt) as moduli about the inertia from GetMomentOfInertia22. x1 = I/yc
            // goes to the top fibre and x2 = I/(d − yc) to the bottom fibre.
            double iy = this.GetMomentOfInertia22();
            double ycx = this.GetCentroidDistanceFromTopForElastic();
            double x1 = iy / ycx;
            double yzx = this.Depth - ycx;
            double x2 = iy / yzx;
            if (stresses[1] < 0)
            {
                return new Double2D(x1, x2);
            }
            if (stresses[2] < 0)
            {
                return new Double2D(x2, x1);
            }
            // With no negative stress the smaller modulus becomes Sxc, so the Sxt/Sxc ratio used
            // by GetF4Mn is then at least 1.
            if(x1 > x2)
            {
                return new Double2D(x2, x1);
            }
            return new Double2D(x1, x2);
        }
        public DoubleString GetF4Mn(double youngsModulus, double yieldStress, double Mp, 
            double Lb, double Cb, double scf, SortedList results, double[] stresses)
        {
            // sqrt(E/Fy) scales every slenderness limit below. Example: E = 29000 and Fy = 50 give
            // about 24.08.
            double eForE4 = Math.Sqrt(youngsModulus / yieldStress);
            double hc = this.GetHcF4d10();

            double wLambda_p = this.GetLambda_pWeb(eForE4);
            double hct = hc / this.WebThickness;
            Double2D sxtsxc = this.GetSxcSxt(stresses);
            double sxc = sxtsxc.X;
            double Fy_Sxc = yieldStress * sxc;
            double wLambda_r = this.GetLambda_rWeb(eForE4);
            double Iy = this.GetMomentOfInertia33();
            double IyForCompress = this.GetIycForCompressionFlange(stresses);
            // Rpc stays 1.0 unless Iyc/Iy exceeds 0.23. In that case it starts at Mp/(Fy·Sxc) and
            // is reduced by F4d9bRpc when hc/tw is above 3.76·sqrt(E/Fy).
            double Rpc = 1.0;
            if ((IyForCompress / Iy) > 0.23)
            {
                Rpc = Mp / Fy_Sxc;
                if (hct > wLambda_p)
                {
                    Rpc = Aisc14P16F_Flexure.F4d9bRpc(Rpc, hct, wLambda_p, wLambda_r);
                }
            }
            results.Add("F4Rpc", Rpc);
            // Mnx is the compression-flange yielding value. temp and tempmin then carry the
            // running minimum and the label of the equation that produced it.
            double Mnx = Rpc * Fy_Sxc;
            double temp = Mnx;
            DoubleString tempmin = new DoubleString(temp, "Mnx(F4-1)");

            double aw = this.GetAwF4d12(hc, stresses);
            results.Add("F4aw", aw);
            double hLimit = hc;
            double rt = this.GetRtF4d11(aw, hLimit, stresses);
            results.Add("F4rt", rt);
            double Lp = Aisc14P16F_Flexure.F4d7Lp(rt, eForE4);
            results.Add("F4Lp", Lp);
            // FL depends on fh = Sxt/Sxc: 0.7·Fy when fh ≥ 0.7, fh·Fy between 0.5 and 0.7, and
            // 0.5·Fy otherwise. Example: fh = 0.6 gives FL = 0.6·Fy.
            double Flimit = 0.5 * yieldStress;
            double fh = sxtsxc.Y / sxc;
            if(fh >= 0.7)
            {
                Flimit = 0.7 * yieldStress;
            }
            else if(fh > 0.5)
            {
                Flimit = fh * yieldStress;
            }
            results.Add("F4FL", Flimit);
            // Lateral-torsional buckling is checked only when Lb exceeds Lp. Otherwise Mnx stands
            // and no F4Lr entry is written.
            if (Lb > Lp)
            {
                double ho = Geth0();
                double j = this.GetTorsionOfInertia();
                double lr = Aisc14P16F_Flexure.F4d8Lr(j, sxc, ho, Flimit, youngsModulus, rt);
                results.Add("F4Lr", lr);
                if (Lb > lr)
                {
                    // J is passed into Fcr only under the same Iyc/Iy > 0.23 condition that
                    // enables Rpc; otherwise zero is passed.
                    double jc = 0;
                    if (IyForCompress / Iy > 0.23)
                    {
                        jc = j;
                    }
                    double Fcr = Aisc14P16F_Flexure.F4d5Fcr(youngsModulus, Cb, Lb/rt, jc, sxc, ho,
                        IyForCompress / Iy);
                    results.Add("F4Fcr", Fcr);
                    double tempNew = Fcr * sxc;
                    if(tempNew < temp)
                    {
                        temp = tempNew;
                        tempmin = new DoubleString(temp, "Mnx(F4-3)");
                    }
                }
                else
                {
                    double tempNew = Aisc14P16F_Flexure.F4d2Mn(Cb, temp, Flimit, sxc, Lb, Lp, lr);
                    if (tempNew < temp)
                    {
                        temp = tempNew;
                        tempmin = new DoubleString(temp, "Mnx(F4-2)");
                    }
                }
            }


            // scf 2 interpolates between Mnx at lambda_pf and FL·Sxc at lambda_rf, and scf 3 uses
            // 0.9·E·kc·Sxc/λ². Any other value above 1 adds no check. scf is a double matched by
            // exact equality.
            if (scf > 1)
            {
                double tpf = GetTableB4d1a_bot(stresses);
                if(scf == 2)
                {
                    double lp_bf = GetLambda_pfF3d2(eForE4);
                    double lr_bf = GetLambda_rfF3d2(eForE4, GetKc());
                    double t = Mnx - ((Mnx - (Flimit * sxc)) * (tpf - lp_bf) / (lr_bf - lp_bf));
                    if(t < temp)
                    {
                        temp = t;
                        tempmin = new DoubleString(temp, "Mnx(F4-13)");
                    }
                }
                else if(scf == 3)
                {
                    double kc = GetKc();
                    double t = 0.9 * youngsModulus * kc * sxc / tpf / tpf;
                    if(t < temp)
                    {
                        temp = t;
                        tempmin = new DoubleString(temp, "Mnx(F4-14)");
                    }
                }
            }
            return tempmin;
        }


        /// <summary>
        /// Rpg = 1 − aw/(1200 + 300·aw)·(hc/tw − 5.7·efy2), capped at 1. Example: aw 2, hc/tw 150
        /// and efy2 24.08 give 2/1800·12.7 ≈ 0.014, so Rpg ≈ 0.986. A web slenderness below
        /// 5.7·efy2 makes the bracket negative, and the cap then returns 1.
        /// </summary>
        public double GetRpgF5d6(double aw, double hc, double efy2)
        {
            double temp = 1.0 - (aw / (1200.0 + 300.0 * aw) * 
                (hc / this.WebThickness - 5.7 * efy2));
            if(temp > 1)
            {
                return 1;
            }
            return temp;
        }

        public DoubleString GetF5Mn(double youngsModulus, double yieldStress, double Mpx, double Cb, double Lb,
            int scf, SortedList results, double[] stresses)
        {
            double hc = GetHcF4d10();
            // hc also serves as the h passed to GetRtF4d11, and aw is capped at 10 before it
            // enters rt and Rpg.
            double ho = hc;
            double aw = this.GetAwF4d12(hc, stresses);
            if(aw > 10.0)
            {
                aw = 10.0;
            }
            results.Add("F5aw", aw);
            double rt = this.GetRtF4d11(aw, ho, stresses);
            results.Add("F5rt", rt);
            double eForE4 = Math.Sqrt(youngsModulus / yieldStress);
            double rpg = this.GetRpgF5d6(aw, hc, eForE4);
            results.Add("F5Rpg", rpg);
            Double2D sxtsxc = this.GetSxcSxt(stresses);
            double sxc = sxtsxc.X;
            // Aisc14P16F_Flexure.GetF5Mn supplies the starting minimum and its label; the flange
            // checks below can only lower it.
            DoubleString temp = Aisc14P16F_Flexure.GetF5Mn(rpg, Lb, rt, Cb, youngsModulus, yieldStress, Mpx, sxc, results);
            // scf 2 reduces the stress linearly from Fy by up to 0.3·Fy between lambda_pf and
            // lambda_rf, and scf 3 uses 0.9·E·kc/λ². Both stresses are then multiplied by Rpg·Sxc.
            if(scf > 1)
            {
                double kc = GetKc();
                double fhPTf = GetTableB4d1a_bot(stresses);
                if(scf == 2)
                {
                    double lh = GetLambda_pfF3d2(eForE4);
                    double lhh = GetLambda_rfF3d2(eForE4, kc);
                    double f = Fy 
                        - (0.3 * Fy
                        * (fhPTf - lh) / (lhh - lh));
                    double f5 = rpg * f * sxc;
                    if(temp.Data > f5)
                    {
                        temp = new DoubleString(f5, "Mnx(F5-8)");
                    }
                }
                else if(scf == 3)
                {
                    double ff3d3 = 0.9 * youngsModulus * kc / fhPTf / fhPTf;
                    double f5 = rpg * ff3d3 * sxc;
                    if(temp.Data > f5)
                    {
                        temp = new DoubleString(f5, "Mnx(F5-9)");
                    }
                }
            }
            return temp;
        }

        public DoubleString GetF6Mn(double youngsModulus, double yieldStress, double[] stresses)
        {
            double eForE4 = Math.Sqrt(youngsModulus / yieldStress);
            double sx = this.GetElasticSM33();
            // The yielding value comes from the 33 plastic and elastic moduli. lambda_rf is
            // 1.0·sqrt(E/Fy), and the flange ratio follows the stress-sign rule.
            double mxTemp = Aisc14P16F_Flexure.F6d1Mn(yieldStress, this.GetPlasticSM33(), sx);
            double fhPTf = GetTableB4d1a_bot(stresses);
            double lambda_pf = GetLambda_pfF3d2(eForE4);
            double lambda_rf = eForE4;
            return Aisc14P16F_Flexure.GetF6Mn(youngsModulus, yieldStress, sx, mxTemp, fhPTf, lambda_pf, lambda_rf);
        }
    }
}
