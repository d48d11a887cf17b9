/*
 * Adapts a plate-girder section to the AISC 14 checks, covering flange and web classification and
 * the F2 to F6 major- and minor-axis strength routes. When IsBuiltupSec is true, the flange limits
 * switch to forms scaled by kc, which GetKc derives from the web h/tw. F4 and F5 start from the
 * lateral-torsional result and may lower it with a flange local buckling value when scf is 2 or 3.
 * Each replacement carries the equation label of the governing case. Intermediate values are
 * stored in the caller's SortedList under fixed keys.
 */
using System.Collections;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc14SecPGD : SecPGD, IAisc14CC, IAisc14DoubleSymmetry
    {
        public Aisc14SecPGD(SecAISC sec) : base(sec) { }
        /// <summary>
        /// Uses the flange outstand beyond the web distance, e.g. (16 - 1)/2/1.0 = 7.5.
        /// </summary>
        public double GetTableB4d1a_bot()
        {
            return (FlangeWidth - WebDistance) / 2 / FlangeThickness;
        }
        public double GetTableB4d1a_hotw()
        {
            return GetWebInnerDepth2Thickness();
        }
        /// <summary>
        /// The upper limit depends on built-up status through GetLambda_rfF3d2; kc only matters for
        /// built-up sections.
        /// </summary>
        public Double2D GetTableB4d1bW2TRatiosFlange(double efy2, double kc)
        {
            return new Double2D(0.38 * efy2, GetLambda_rfF3d2(efy2, kc));
        }
        public Double2D GetTableB4d1bW2TRatiosWeb(double efy2)
        {
            return new Double2D(3.76 * efy2, 5.7 * efy2);
        }
        public Int2D GetClassification4FlexureMinor(double eoFy2)
        {
            double bot = GetTableB4d1a_bot();
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase13(eoFy2, bot), 13);
        }
        /// <summary>
        /// Built-up flanges use case 2 with kc; all others use case 1.
        /// </summary>
        public Int2D GetClassificationTable4d1aFlangeCompress(double eoFy2)
        {
            double bot = GetTableB4d1a_bot();
            if (IsBuiltupSec())
            {
                double kc = GetKc();
                return new Int2D(Aisc14P16B.GetSecClassificaitonForCase2(eoFy2, bot, kc), 2);
            }
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase1(eoFy2, bot), 1);
        }
        public Int2D GetClassificationTable4d1aWebCompress(double eoFy2)
        {
            double hotw = GetTableB4d1a_hotw();
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase5(eoFy2, hotw), 5);
        }
        /// <summary>
        /// The built-up limit is 0.64*sqrt(kc)*root, e.g. kc = 0.5 gives 0.64*0.707*24.08 = 10.90,
        /// against 13.49 for a rolled flange.
        /// </summary>
        public double GetTableB4d1a_LrFlange(double eoFy2)
        {
            if (IsBuiltupSec())
            {
                double kc = GetKc();
                return 0.64 * System.Math.Sqrt(kc) * eoFy2;
            }
            return 0.56 * eoFy2;
        }
        public double GetTableB4d1a_LrWeb(double efy2)
        {
            return 1.49 * efy2;
        }
        public Int2D GetClassificationTable4d1bWebFlexure(double eoFy2)
        {
            double hotw = GetTableB4d1a_hotw();
            return new Int2D(Aisc14P16B.GetSecClassificationForCase15(eoFy2, hotw), 15);
        }
        /// <summary>
        /// Passes 4/sqrt(h/tw) to GetKc1, e.g. h/tw = 100 gives 0.4 before GetKc1 applies its own
        /// treatment.
        /// </summary>
        public override double GetKc()
        {
            return Aisc14P16B.GetKc1(4 / System.Math.Sqrt(GetWebInnerDepth2Thickness()));
        }
        /// <summary>
        /// A built-up flange is class 1 up to 0.38*root and class 2 up to 0.95*root*sqrt(kc/0.7);
        /// above that it is class 3, all under case 11. With a root of 24.08 and kc = 0.4, the
        /// upper bound is 17.30, so b/t values of 7.5, 12 and 20 give classes 1, 2 and 3.
        /// </summary>
        public Int2D GetClassificationTable4d1bFlangeFlexure(double eoFy2)
        {
            double bot = GetTableB4d1a_bot();
            if (IsBuiltupSec())
            {
                if (bot <= 0.38 * eoFy2)
                {
                    return new Int2D(1,11);
                }
                double kc = GetKc();
                if (bot <= 0.95 * eoFy2 * System.Math.Sqrt(kc /0.7))
                {
                    return new Int2D(2, 11);
                }
                return new Int2D(3, 11);
            }
            else
            {
                return new Int2D(Aisc14P16B.GetSecClassificaitonForCase10(eoFy2, bot), 10);
            }
        }

        /// <summary>
        /// Same short-length shortcut as the other sections. Beyond Lp, the shared F2 routine is
        /// called with the flag false, using ho from Geth0.
        /// </summary>
        public DoubleString GetF2Mn(double Lb, double Lp, double Cb, double youngsModulus, double yieldStress, double Mpx, SortedList results)
        {
            if (Lb <= Lp)
            {
                return new DoubleString(Mpx, "Mnx(F2-1)");
            }
            double ho = Geth0(); //h0 is defined as the distance between the tension and compression flanges based on Aisc14_V15.0.pdf, F4, PP-87, paragraph 1.

            double Iy = GetMomentOfInertia33();
            double Sxc = GetElasticSM22();
            double J = GetTorsionOfInertia();
            double Cw = GetWarpingConstantCw();
            return Aisc14P16F_Flexure.GetF2Mn(ho, Lb, Lp, Cb, youngsModulus, yieldStress, Mpx, Iy, Sxc, J, results, false, Cw);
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
        /// Rolled flanges use the root itself; built-up flanges use 0.95*root*sqrt(kc/0.7), e.g.
        /// 17.30 for kc = 0.4.
        /// </summary>
        double GetLambda_rfF3d2(double efy2, double kc)
        {
            if (IsBuiltupSec())
            {
                 return 0.95 * efy2 * System.Math.Sqrt(kc / 0.7);
            }
            return efy2;
        }
        public double GetLambda_rWeb(double efy2)
        {
            return 5.7 * efy2;
        }

        /// <summary>
        /// A secClass of 2 interpolates between Mp and Fy*Sxc through F3d1Mn. Any other value takes
        /// the elastic form 0.9*E*kc*Sxc/(b/t)^2, e.g. 0.9*29000*0.4/400 = 26.1 times Sxc for b/t =
        /// 20.
        /// </summary>
        public DoubleString GetF3Mn(double youngsModulus, double yieldStress, double Mp, int secClass)
        {
            double widthThick = GetTableB4d1a_bot();

            double Sxc = GetElasticSM22();
            double kc = GetKc();
            if (secClass == 2)
            {
                double efy2 = System.Math.Sqrt(youngsModulus / yieldStress);
                double lamb_p = GetLambda_pfF3d2(efy2);
                double lamb_r = GetLambda_rfF3d2(efy2, kc);
                return new DoubleString(Aisc14P16F_Flexure.F3d1Mn(Mp, yieldStress * Sxc, widthThick, lamb_p, lamb_r), "Mn F3-1");
            }
            else
            {
                return new DoubleString(0.9 * youngsModulus * kc * Sxc / widthThick / widthThick, "Mn F3-2");            }
        }



        public DoubleString GetF4Mn(double youngsModulus, double yieldStress, double Mp, double Lb, double Cb, double scf, SortedList results)
        {
            double efy2 = System.Math.Sqrt(youngsModulus / yieldStress);
            double hc = GetHcF4d10();
            double lamb_p = GetLambda_pWeb(efy2);
            double hwotw = hc / WebThickness;
            double sxc = GetElasticSM22();
            double FySxc = yieldStress * sxc;
            double lamb_r = GetLambda_rWeb(efy2);
            double Iy = GetMomentOfInertia33();
            double Iyc = GetIycForCompressionFlange();
            
            // Rpc stays 1 unless Iyc/Iy exceeds 0.23. In that case it starts at Mp/(Fy*Sxc) and is
            // reduced by F4d9bRpc only when hc/tw exceeds lambda_p.
            double Rpc = 1;
            double Iycio = Iyc / Iy;
            if (Iycio > 0.23)
            {
                Rpc = Mp / FySxc;
                if (hwotw > lamb_p)
                {
                    Rpc = Aisc14P16F_Flexure.F4d9bRpc(Rpc, hwotw, lamb_p, lamb_r);
                }
            }
            // SortedList.Add throws on a key that is already present, so a given results list can
            // take only one GetF4Mn call.
            results.Add("F4Rpc", Rpc);
            double MpRpc = Rpc * FySxc;

            // Aisc14_V15.0.pdf, P87, last paragraph on the page
            double md1Mnx = MpRpc;
            // The yield value Rpc*Fy*Sxc is the ceiling; each later case replaces it only when
            // smaller.
            DoubleString maxw_Mn_Mn = new DoubleString(md1Mnx, "Mnx(F4-1)");


            double aw = GetAwF4d12(hc);
            results.Add("F4aw", aw);
            double rt = GetRtF4d11(aw, hc);
            results.Add("F4rt", rt);

            double Lp = Aisc14P16F_Flexure.F4d7Lp(rt, efy2);
            results.Add("F4Lp", Lp);
            double FL = 0.7 * yieldStress;
            results.Add("F4FL", FL);
            
            // Past Lp, Lr separates the elastic buckling case F4-3 (Lb > Lr) from the linear case
            // F4-2 between Lp and Lr.
            if (Lb > Lp)
            {

                double ho = Geth0();
                double J = GetTorsionOfInertia();
                double Lr = Aisc14P16F_Flexure.F4d8Lr(J, sxc, ho, FL, youngsModulus, rt);
                results.Add("F4Lr", Lr);

                if (Lb > Lr)
                {
                    double Fcr = Aisc14P16F_Flexure.F4d5Fcr(youngsModulus, Cb, Lb / rt, J, sxc, ho, Iycio);
                    results.Add("F4Fcr",Fcr);
                    double tmpMn_Mnx = Fcr * sxc;
                    if (tmpMn_Mnx < maxw_Mn_Mn.Data)
                    {
                        maxw_Mn_Mn = new DoubleString(tmpMn_Mnx, "Mnx(F4-3)");
                    }
                }
                else
                {
                    double tmpMn_Mnx = Aisc14P16F_Flexure.F4d2Mn(Cb, maxw_Mn_Mn.Data, FL, sxc, Lb, Lp, Lr);
                    if (tmpMn_Mnx < maxw_Mn_Mn.Data)
                    {
                        maxw_Mn_Mn = new DoubleString(tmpMn_Mnx, "Mnx(F4-2)");
                    }
                }
            }
            //F4.3b continue
            if (scf > 1)
            {
                // scf 2 interpolates from Rpc*Fy*Sxc down to 0.7*Fy*Sxc across lambda_p to
                // lambda_r, e.g. b/t = 12 between 9.15 and 17.30 drops 35% of that gap. scf 3 uses
                // the elastic form; other values leave the result unchanged.
                double kc = GetKc();
                double bot = GetTableB4d1a_bot();
                if (scf == 2)
                {
                    double fp = GetLambda_pfF3d2(efy2);
                    double fr = GetLambda_rfF3d2(efy2, kc);
                    double tmpMn_Mnx = MpRpc - (MpRpc - FL * sxc) * (bot - fp) / (fr - fp);
                    if (tmpMn_Mnx < maxw_Mn_Mn.Data)
                    {
                        maxw_Mn_Mn = new DoubleString(tmpMn_Mnx, "Mnx(F4-13)");
                    }
                }
                else if (scf == 3)
                {
                    double tmpMn_Mnx = 0.9 * youngsModulus * kc * sxc / bot / bot;
                    if (tmpMn_Mnx < maxw_Mn_Mn.Data)
                    {
                        maxw_Mn_Mn = new DoubleString(tmpMn_Mnx, "Mnx(F4-14)");
                    }
                }
            }
            return maxw_Mn_Mn;
        }



        /// <summary>
        /// hc removes both flange thicknesses and fillet radii, e.g. 40 - 2*(1 + 0.5) = 37.
        /// </summary>
        public double GetHcF4d10()
        {
            return Depth - 2 * (FlangeThickness + FilletRadius);
        }
        public double GetAwF4d12()
        {
            return GetHcF4d10() * WebThickness / FlangeWidth / FlangeThickness;
        }
        /// <summary>
        /// Web-to-flange area ratio, e.g. 37*0.5/(16*1) = 1.156.
        /// </summary>
        public double GetAwF4d12(double hc)
        {
            return hc * WebThickness / FlangeWidth / FlangeThickness;
        }
        /// <summary>
        /// Combines h0/d with aw*h^2/(6*h0*d), then returns bf/sqrt(12*that sum).
        /// </summary>
        public double GetRtF4d11(double aw, double h)
        {
            double h0 = Geth0();
            double tmp = h0 / Depth + aw * h * h / h0 / Depth / 6.0;
            return FlangeWidth / System.Math.Sqrt(12 * tmp);
        }
        /// <summary>
        /// Capped at 1.0: with aw = 1.156, hc/tw = 74 and 5.7*root = 137.27, the bracket is
        /// negative, val is 1.047, and the method returns 1.0.
        /// </summary>
        public double GetRpgF5d6(double aw, double hc, double efy2)
        {
            double val = 1 - (aw / (1200 + 300 * aw)) * (hc / WebThickness - 5.7 * efy2);
            return (val > 1.0) ? 1.0 : val;
        }
        /// <summary>
        /// aw is clamped, rt and Rpg feed the shared F5 routine, and then scf 2 or 3 may lower the
        /// result using Rpg-scaled flange buckling stresses. The same key-collision rule as F4
        /// applies to results.
        /// </summary>
        public DoubleString GetF5Mn(double youngsModulus, double yieldStress, double Mpx, double Cb, double Lb, int scf, SortedList results)
        {
            double hc = GetHcF4d10();
            double d = hc;
            double aw = GetAwF4d12(hc);
            // Any aw above 10 is replaced by 10 before rt and Rpg use it.
            if (aw > 10)
            {
                aw = 10;
            }
            results.Add("F5aw", aw);
            double rt = GetRtF4d11(aw, d);
            results.Add("F5rt", rt);
            double efy2 = System.Math.Sqrt(youngsModulus / yieldStress);
            double Rpg = GetRpgF5d6(aw, hc, efy2);
            results.Add("F5Rpg", Rpg);

            double Sxc = GetElasticSM22();
            DoubleString maxw = Aisc14P16F_Flexure.GetF5Mn(Rpg, Lb, rt, Cb, youngsModulus, yieldStress, Mpx, Sxc, results);
            if (scf > 1)
            {
                double kc = GetKc();
                double bot = GetTableB4d1a_bot();
                // Class 2 lowers the stress linearly from Fy by up to 0.3*Fy across lambda_p to
                // lambda_r. Class 3 uses 0.9*E*kc/(b/t)^2. Both are scaled by Rpg*Sxc.
                if (scf == 2)
                {
                    double lamp = GetLambda_pfF3d2(efy2);
                    double lamr = GetLambda_rfF3d2(efy2, kc);
                    double tmp = Fy - 0.3 * Fy * (bot - lamp) / (lamr - lamp);
                    double tmp2 = Rpg * tmp * Sxc;
                    if (maxw.Data > tmp2)
                    {
                        maxw = new DoubleString(tmp2, "Mnx(F5-8)");
                    }
                }
                else if (scf == 3)
                {
                    double tmpvalue = 0.9 * youngsModulus * kc / bot / bot;
                    double tmp = Rpg * tmpvalue * Sxc;
                    if (maxw.Data > tmp)
                    {
                        maxw = new DoubleString(tmp, "Mnx(F5-9)");
                    }
                }
            }
            return maxw;
        }
        /// <summary>
        /// Minor-axis strength uses the rolled limits 0.38*root and root whether or not the section
        /// is built up.
        /// </summary>
        public DoubleString GetF6Mn(double youngsModulus, double yieldStress)
        {
            double efy2 = System.Math.Sqrt(youngsModulus / yieldStress);
            double Sy = GetElasticSM33();
            double Mpy = Aisc14P16F_Flexure.F6d1Mn(yieldStress, GetPlasticSM33(), Sy);

            double widthThick = GetTableB4d1a_bot();
            double lamb_p = GetLambda_pfF3d2(efy2);
            GetKc();
            double lamb_r = efy2; 
            return  Aisc14P16F_Flexure.GetF6Mn(youngsModulus, yieldStress, Sy, Mpy, widthThick, lamb_p, lamb_r);
        }

    }
}
