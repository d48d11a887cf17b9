using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using System;
using System.Collections;

namespace com.solvetix.CapView.CodeCheck
{
    /// <summary>
    /// Plate girder section checked to the 14th edition; web and flange limits here follow Table
    /// B4.1a/B4.1b and chapter F, with built-up sections using kc in the flange limits.
    /// </summary>
    public class Aisc14SecPLG : SecPLG, IAisc14CC, IAisc14DoubleSymmetry
    {

        #region Constructors

        public Aisc14SecPLG(SecAISC sec) : base(sec)
        {
        }

        #endregion

        #region Function
        /// <summary>
        /// b/t in Table B4.1a for bottom flange under bending
        /// </summary>
        /// <returns></returns>
        public double GetTableB4d1a_bot() => GetHalfFlangeWidth2Thickness();

        /// <summary>
        /// h over tw in Table B4.1a for Webs of Built-Up Box Sections under bending
        /// </summary>
        /// <returns></returns>
        public double GetTableB4d1a_hotw() => GetWebInnerDepth2Thickness();


        /// <summary>
        /// Minor-axis flexure uses case 13 of Table B4.1b on the half flange width over thickness;
        /// the second value of the pair is that case number.
        /// </summary>
        public Int2D GetClassification4FlexureMinor(double eoFy2)
        {
            var bot = GetTableB4d1a_bot();
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase13(eoFy2, bot), 13);
        }
        /// <summary>
        /// For I-Shaped members and channels
        /// flanges of rolled I-shaped sections, 
        /// flanges of channels, and flanges of built-up 
        /// I-shaped sections with Iyc/Iy equal or greater
        /// than 0.23 but not greater than 0.81 compression;
        /// </summary>
        /// <param name="eoFy2">sqrt(E/Fy)</param>
        /// <returns></returns>
        public Int2D GetClassificationTable4d1aFlangeCompress(double eoFy2)
        {
            var bot = GetTableB4d1a_bot();
            // Built-up sections take case 2, whose limit scales with sqrt(kc); rolled sections
            // take case 1 with no kc term.
            if (this.IsBuiltupSec())
            {
                var kc = base.GetKc();
                return new Int2D(Aisc14P16B.GetSecClassificaitonForCase2(eoFy2, bot, kc), 2);
            }
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase1(eoFy2, bot), 1);


        }

        /// <summary>
        /// Table B4.1a limiting width-to-thickness ratio of flanges in compression:
        /// 0.64 * sqrt(kc) * eoFy2 for built-up sections, 0.56 * eoFy2 otherwise
        /// </summary>
        /// <param name="eoFy2"></param>
        /// <returns></returns>
        public double GetTableB4d1a_LrFlange(double eoFy2)
        {
            if (IsBuiltupSec())
            {
                var kc = base.GetKc();
                return 0.64 * Math.Sqrt(kc) * eoFy2;
            }
            return 0.56 * eoFy2;
        }


        /// <summary>
        /// 1.49 * eoFy2 for rolled and built up I-shaped and channerl webs
        /// </summary>
        /// <param name="efy2"></param>
        /// <returns></returns>
        public double GetTableB4d1a_LrWeb(double efy2) => 1.49 * efy2;


        /// <summary>
        ///  Table B4.1a webs of rolled I-shaped, built up I-shaped and channels compress
        /// </summary>
        /// <returns></returns>
        public Int2D GetClassificationTable4d1aWebCompress(double eoFy2)
        {
            var hotw = GetTableB4d1a_hotw();
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase5(eoFy2, hotw), 5);
        }

        /// <summary>
        /// Table B4.1b Webs of rolled I-shaped, built-up I-shaped flexure
        /// </summary>
        /// <param name="eoFy2"></param>
        /// <returns></returns>
        public Int2D GetClassificationTable4d1bWebFlexure(double eoFy2)
        {
            var hotw = GetTableB4d1a_hotw();
            return new Int2D(Aisc14P16B.GetSecClassificationForCase15(eoFy2, hotw), 15);
        }

        /// <summary>
        /// kc = 4 / sqrt(h/tw); for h/tw = 100 the argument is 0.4, and GetKc1 receives it before
        /// any range limit is applied.
        /// </summary>
        public override double GetKc()
        {
            return Aisc14P16B.GetKc1(4 / Math.Sqrt(GetWebInnerDepth2Thickness()));
        }

        /// <summary>
        /// Table B4.1b Flange Bending
        /// </summary>
        /// <param name="eoFy2"></param>
        public Int2D GetClassificationTable4d1bFlangeFlexure(double eoFy2)
        {
            var bot = GetHalfFlangeWidth2Thickness();
            if (this.IsBuiltupSec())
            {
				// The compact limit 0.38 * sqrt(E/Fy) holds for built-up flanges too, so it is
				// tested before kc is needed.
				if (bot <= 0.38 * eoFy2)
				{
					return new Int2D(1, 11);
				}
				var kc = base.GetKc();
                // Noncompact limit 0.95 * sqrt(E/Fy) * sqrt(kc/0.7); with kc = 0.7 it reduces to
                // 0.95 * sqrt(E/Fy).
                if (bot <= (0.95 * eoFy2) * Math.Sqrt(kc / 0.7))
                {
					return new Int2D(2, 11);
				}
                return new Int2D(3, 11);
            }
            return new Int2D(Aisc14P16B.GetSecClassificaitonForCase10(eoFy2, bot), 10);
        }

        /// <summary>
        /// Table B4.1b
        /// 1st = 0.38 for flange in bending
        /// 2nd = 0.95 for a built-up I-shaped flexural member with a slender web.
        /// </summary>
        /// <param name="efy2"></param>
        /// <returns></returns>
        public Double2D GetTableB4d1bW2TRatiosFlange(double efy2, double kc)
        {
            // The kc argument is not read; the second limit comes from GetLambda_rfF3d2, which
            // fetches kc itself for built-up sections.
            return new Double2D(0.38 * efy2, GetLambda_rfF3d2(efy2));
        }

        /// <summary>
        /// Table B4.1b for webs of rolled and built-up I-sectaion
        /// </summary>
        /// <param name="efy2"></param>
        /// <returns></returns>
        public Double2D GetTableB4d1bW2TRatiosWeb(double efy2)
        {
            return new Double2D(3.76 * efy2, 5.7 * efy2);
        }

        /// <summary>
        /// Returns the plastic moment at once when Lb &lt;= Lp, so no torsion or warping properties
        /// are read in that case.
        /// </summary>
        public DoubleString GetF2Mn(double Lb, double Lp, double Cb, double youngsModulus, double yieldStress, double Mpx, SortedList results)
        {
            if (Lb <= Lp)
            {
                return new DoubleString(Mpx, "Mnx(F2-1)");
            }

            #region F2 for double Symmetric Secm I and Channels bending

            double h0 = Geth0();
            double sx = GetMomentOfInertia33();
            double smx = GetElasticSM22();
            double j = GetTorsionOfInertia();
            double cw = GetWarpingConstantCw();

            var mnx = Aisc14P16F_Flexure.GetF2Mn(h0, Lb, Lp, Cb, youngsModulus, yieldStress, Mpx, sx, smx, j, results, false, cw);
            #endregion
            return mnx;
        }

        public double GetLambda_pfF3d2(double efy2)
        {
            return 0.38 * efy2;
        }
        /// <summary>
        /// F3.2-3 p16.1-77, Lambda p
        /// </summary>
        /// <param name="efy2">sqrt(E/Fy)</param>
        /// <returns></returns>
        public double GetLambda_pWeb(double efy2)
        {
            return 3.76 * efy2;
        }

        /// <summary>
        /// Rolled sections use a limit of 1.0 * sqrt(E/Fy); built-up sections use 0.95 * sqrt(E/Fy)
        /// * sqrt(kc/0.7).
        /// </summary>
        private double GetLambda_rfF3d2(double efy2)
        {
            if (!IsBuiltupSec())
            {
                return efy2;
            }
            var kc = base.GetKc();
            return 0.95 * efy2 * Math.Sqrt(kc / 0.7);
        }
        /// <summary>
        /// F3.2-4 p16.1-77, Lambda r
        /// </summary>
        /// <param name="efy2">sqrt(E/Fy)</param>
        /// <returns>5.7 * efy2</returns>
        public double GetLambda_rWeb(double efy2)
        {
            return 5.7 * efy2;
        }

        /// <summary>
        /// F3 I-Shaped member Flanges’ flexural strength is determined per F3.1 and F3.2
        /// </summary>
        /// <param name="youngsModulus"></param>
        /// <param name="yieldStress"></param>
        /// <param name="Mp"></param>
        /// <param name="secClass"></param>
        /// <returns></returns>
        public DoubleString GetF3Mn(double youngsModulus, double yieldStress, double Mp, int secClass)
        {
            // bf/2tf is computed directly from the flange dimensions; FlangeThickness must be
            // nonzero.
            var bf2tf = FlangeWidth / FlangeThickness / 2.0;
            var sxc = GetElasticSM22();
            var kc = base.GetKc();

            // Only class 2 interpolates between lambda p and lambda r; every other value goes
            // through the slender flange formula 0.9 * E * kc * Sxc / (bf/2tf)^2.
            if (secClass == 2)
            {
                var efy2 = Math.Sqrt(youngsModulus / yieldStress);
                var lp = GetLambda_pfF3d2(efy2);
                var lr = GetLambda_rfF3d2(efy2);
                return new DoubleString(Aisc14P16F_Flexure.F3d1Mn(Mp, yieldStress * sxc, bf2tf, lp, lr), "Mn F3-1");
            }
            return new DoubleString(0.9 * youngsModulus * kc * sxc / bf2tf / bf2tf, "Mn F3-2");
        }


        /// <summary>
        /// F4.1, Flexural strength of I-Shaped member
        /// </summary>
        /// <param name="youngsModulus"></param>
        /// <param name="yieldStress"></param>
        /// <param name="Mp"></param> Mpx
        /// <param name="Lb">Unbrace length</param>
        /// <param name="Cb">モーメント勾配係数 Cb</param>
        /// <param name="scf">Secm Class Flange 1=compact, 2=non-compact, 3=slender flange</param>
        /// <param name="results">Calculation Results for debug</param>
        /// <returns></returns>
        public DoubleString GetF4Mn(double youngsModulus, double yieldStress, double Mp, double Lb,
			double Cb, double scf, SortedList results)
		{
			// sqrt(E/Fy); yieldStress must be positive.
			var efy2 = Math.Sqrt(youngsModulus / yieldStress);
			var hc = GetHcF4d10();
			double lpWeb = GetLambda_pWeb(efy2);
			var htw = hc / WebThickness;
			var sxc = GetElasticSM22();
			var myf = yieldStress * sxc;
			double lrWeb = GetLambda_rWeb(efy2);
			var ix = GetMomentOfInertia33();
			var iyc = GetIycForCompressionFlange();
			//F4.2
			var Rpc = 1.0;

			// Rpc keeps 1.0 unless Iyc/Ix exceeds 0.23; above it Rpc starts from Mp/Myc and is
			// reduced only when the web is noncompact.
			var iycFiy = iyc / ix;
			if (iycFiy > 0.23)
			{
				Rpc = Mp / myf;
				// F4.9b
				if (htw > lpWeb)
				{
					Rpc = Aisc14P16F_Flexure.F4d9bRpc(Rpc, htw, lpWeb, lrWeb);
				}
			}

			// SortedList.Add throws on a duplicate key, so the same results list cannot be passed
			// twice through this method.
			results.Add("F4Rpc", Rpc);

			// The yield moment times Rpc is the first upper bound; every later limit state only
			// lowers mnx.
			var MyCLTB = Rpc * myf;

			var mnx = MyCLTB;
			DoubleString mnxDs = new DoubleString(mnx, "Mnx(F4-1)");

			var aw = GetAwF4d12(hc);
			results.Add("F4aw", aw);
			var h = hc;
			var rtF4d11 = GetRtF4d11(aw, h);
			results.Add("F4rt", rtF4d11);

			var lp = Aisc14P16F_Flexure.F4d7Lp(rtF4d11, efy2);
			results.Add("F4Lp", lp);

			var FL = 0.7 * yieldStress;
			results.Add("F4FL", FL);
			// For Lb <= Lp the yielding value stands; Lr is computed only when lateral-torsional
			// buckling can govern.
			if (Lb > lp)
			{
				// F4.2
				var h0 = Geth0();
				var j = GetTorsionOfInertia();
				var lr = Aisc14P16F_Flexure.F4d8Lr(j, sxc, h0, FL, youngsModulus, rtF4d11);
				results.Add("F4Lr", lr);

				// Beyond Lr the elastic Fcr times Sxc applies; between Lp and Lr F4-2
				// interpolates. Either one is used only if smaller.
				if (Lb > lr)
				{
					var fcr = Aisc14P16F_Flexure.F4d5Fcr(youngsModulus, Cb, Lb / rtF4d11, j, sxc, h0, iycFiy);
					results.Add("F4Fcr", fcr);
					var mn = fcr * sxc;
					if (mn < mnx)
					{
						mnx = mn;
						mnxDs = new DoubleString(mnx, "Mnx(F4-3)");
					}
				}
				else
				{
					var mn = Aisc14P16F_Flexure.F4d2Mn(Cb, mnx, FL, sxc, Lb, lp, lr);
					if (mn < mnx)
					{
						mnx = mn;
						mnxDs = new DoubleString(mnx, "Mnx(F4-2)");
					}
				}
			}


			// scf 1 means a compact flange, so flange local buckling is checked only for 2
			// (noncompact) or 3 (slender).
			if (scf > 1)
			{
				//F4.8 Compression Flange Local buckling definitional
				var bf_2tf = GetHalfFlangeWidth2Thickness();
				if (scf == 2)
				{
					//F4.8 - 13
					var lpf = GetLambda_pfF3d2(efy2);
					var lr = GetLambda_rfF3d2(efy2);
					// Linear interpolation from Rpc*Myc at lambda pf down to 0.7*Fy*Sxc at lambda
					// rf.
					var mn = MyCLTB - (MyCLTB - FL * sxc) * (bf_2tf - lpf) / (lr - lpf);
					if (mn < mnx)
					{
						mnx = mn;
						mnxDs = new DoubleString(mnx, "Mnx(F4-13)");
					}
				}
				else if (scf == 3)
				{
                    var kc = base.GetKc();
                    //F4.8 - 14
                    var mn = 0.90 * youngsModulus * kc * sxc / (bf_2tf * bf_2tf);
					if (mn < mnx)
					{
						mnx = mn;
						mnxDs = new DoubleString(mnx, "Mnx(F4-14)");
					}
				}
			}

			return mnxDs;
		}

        /// <summary>
        /// F4.1, Aisc 14 P16.1-76, Determine distance between flange centroids for F4d10
        /// </summary>
        /// <returns>distance between flange centroids</returns>
        public double GetHcF4d10() => Depth - 2.0 * (FlangeThickness + FilletRadius);

		/// <summary>
		/// aw = hc * tw / (bf * tf), the web-to-flange area ratio used for rt.
		/// </summary>
		public double GetAwF4d12() => GetHcF4d10() * WebThickness / FlangeWidth / FlangeThickness;

		public double GetAwF4d12(double hc) => hc * WebThickness / FlangeWidth / FlangeThickness;
        /// <summary>
        /// F4.2, Aisc 14 P 16.1-76 F4d11, r_basic
        /// </summary>
        /// <param name="aw"></param>
        /// <param name="h"></param>
        /// <returns></returns>
        public double GetRtF4d11(double aw, double h)
        {
            var h0 = Geth0();
            // rt = bf / sqrt(12 * (h0/d + aw * h^2 / (6 * h0 * d))).
            var xx = h0 / Depth + aw * h * h / h0 / Depth / 6;
            return FlangeWidth / Math.Sqrt(12.0 * xx);
        }

        /// <summary>
        /// F5 B=0.5 Table B4.1b
        /// </summary>
        /// <param name="aw"></param>
        /// <param name="hc"></param>
        /// <param name="efy2"></param>
        /// <returns></returns>
        public double GetRpgF5d6(double aw, double hc, double efy2)
        {
            // Rpg = 1 - aw / (1200 + 300aw) * (hc/tw - 5.7 * sqrt(E/Fy)); capped at 1.0 so a
            // stocky web does not raise the strength.
            var xx = 1 - aw / (1200 + 300 * aw) * (hc / WebThickness - 5.7 * efy2);
            if (xx > 1)
            {
                return 1.0;
            }
            return xx;
        }

        public DoubleString GetF5Mn(double youngsModulus, double yieldStress, double Mpx, double Cb,
			double Lb, int scf, SortedList results)
		{
			var hc = GetHcF4d10();
			var h = hc;
			var aw = GetAwF4d12(hc);
			// aw is capped at 10 before computing rt and Rpg.
			if (aw > 10)
			{
				aw = 10;
			}
			results.Add("F5aw", aw);
			var rt = GetRtF4d11(aw, h);
			results.Add("F5rt", rt);

			var efy2 = Math.Sqrt(youngsModulus / yieldStress);
			//F5.6 RPG
			var rpg = GetRpgF5d6(aw, hc, efy2);
			results.Add("F5Rpg", rpg);

			var sxc = GetElasticSM22();
			DoubleString fbx = Aisc14P16F_Flexure.GetF5Mn(rpg, Lb, rt, Cb, youngsModulus, yieldStress, Mpx, sxc, results);

			if (scf > 1)
			{
                double kc = base.GetKc();
                var bf2tf = GetHalfFlangeWidth2Thickness();
				if (scf == 2)
				{
					//F5.3-8
					var lp = GetLambda_pfF3d2(efy2);
					var lr = GetLambda_rfF3d2(efy2);
					// This reads the Fy property, not the yieldStress argument, so the two must
					// agree.
					var fcrri = Fy - 0.30 * Fy * (bf2tf - lp) / (lr - lp);
					var MyCLTA = rpg * fcrri * sxc;
					// The flange local buckling value replaces the result only when it is lower.
					if (fbx.Data > MyCLTA)
					{
						fbx = new DoubleString(MyCLTA, "Mnx(F5-8)");
					}
				}
				else if (scf == 3)
				{
					//F5.3-9
					var fcrri = 0.9 * youngsModulus * kc / bf2tf / bf2tf;
					var MyCLTA = rpg * fcrri * sxc;
					if (fbx.Data > MyCLTA)
					{
						fbx = new DoubleString(MyCLTA, "Mnx(F5-9)");
					}
				}
			}
			return fbx;
		}

		/// <summary>
		/// F6 Doubly Symmetric Rectangular tubing
		/// </summary>
		/// <param name="youngsModulus"></param>
		/// <param name="yieldStress"></param>
		/// <returns></returns>
		public DoubleString GetF6Mn(double youngsModulus, double yieldStress)
		{
			var efy2 = Math.Sqrt(youngsModulus / yieldStress);
			var sxc = GetElasticSM33();

			var mnx = Aisc14P16F_Flexure.F6d1Mn(yieldStress, GetPlasticSM33(), sxc);

			// bf/2tf here comes from FlangeWidth and FlangeThickness; lambda r is taken as 1.0 *
			// sqrt(E/Fy).
			var bf2tf = FlangeWidth / FlangeThickness / 2.0;
			var lp = GetLambda_pfF3d2(efy2);
            double kc = GetKc();
            var lr = efy2;

			return Aisc14P16F_Flexure.GetF6Mn(youngsModulus, yieldStress, sxc, mnx, bf2tf, lp, lr);
		}
		#endregion
	}
}
