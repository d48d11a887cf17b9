/*
 * Holds the allowable stresses of one member under the AISC ASD 9th edition rules, each with the
 * text of the equation that produced it. Yield stress comes in as ksf and is kept in ksi. The Set
 * methods compute allowables in ksi from section data that a caller passes in, and the Get methods
 * multiply them back to ksf. Qs, Qa, Cb, Cv, kv and the lengths are public fields that earlier
 * calls leave for later ones. So Qs and Qa must be set before SetFaE2, Cb and Lb before the
 * bending methods, and the bending allowable before SetFbxG scales it.
 */
using System;
using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc9Allowables
    {
        /// <summary>
        /// FyKsi is the yield stress in ksi. FyKsi2 holds its square root, which F2-3, the slender
        /// F2 value and the G2 web limit read.
        /// </summary>
        public double FyKsi, FyKsi2; // square root of Fy
        public double IncreaseFactor = 1.0;
        public string FaEqn = "";
        /// <summary>
        /// Allowable stresses in ksi; each matching Get method multiplies by 144 to return ksf.
        /// </summary>
        public double FaKsi, FtKsi, FbxKsi, FbyKsi, FvyKsi, FvxKsi;
        /// <summary>
        /// KL/r about each axis is copied by Set, and the elastic E2-3 stresses in ksi are computed
        /// by SetFaE2.
        /// </summary>
        public double Klorx, Klory, Fex1Ksi, Fey1Ksi;// equation E2-3 Bending constant in AISC 9th for compression members
        public string FtEqn = "", FbxEqn = "", FbyEqn = "";
        public string FvyEqn = "", FvxEqn = "";
        /// <summary>
        /// LbInFt is set by callers. SetFbxF1 writes LcInFt as the smaller of its two limits.
        /// </summary>
        public double LbInFt, LcInFt;
        /// <summary>
        ///C'c = constant in slenderness ratio
        /// </summary>
        public double Cc;

        /// <summary>
        ///rT = Effective radius of gyration, ft
        /// </summary>
        public double rTinFt;
        /// <summary>
        ///Cb = Reduction coeff on LTB resistance
        /// </summary>
        public double Cb = 1.0;
        /// <summary>
        /// Cv and kv are written by GetFvF4 only when h/tw exceeds 380/sqrt(Fy); otherwise they
        /// keep the value from an earlier call. GetFvG and the Cv checks in SetFvx and SetFvy read
        /// whatever is stored.
        /// </summary>
        public double Cv, kv = 9.34;
        /// <summary>
        /// A value of 1.0 means no reduction. SetQsRolled and SetQa change these, and GetFromQsQa,
        /// GetFromQs and SetFaE2 read them.
        /// </summary>
        public double Qs = 1.0, Qa = 1.0;

        public Aisc9Allowables(double fyKsf)
        {
            // Dividing by 144 converts ksf to ksi (144 square inches per square foot), and every
            // Get method multiplies by 144 to undo it. Example: 5184 ksf gives 36 ksi with a
            // square root of 6.
            FyKsi = fyKsf / 144;
            FyKsi2 = Math.Sqrt(FyKsi);
        }

        public void Set(AiscMemberCCData memCC)
        {
            // Only copies the slenderness ratios; SetFaE2 reads them again from memCC itself.
            Klorx = memCC.KLr22x;
            Klory = memCC.KLr33y;
        }

        public double GetFy()
        {
            return FyKsi * 144;
        }

        public double GetFa()
        {
            return FaKsi * 144;
        }

        /// <summary>
        ///  Reduction of axial stress by Qs * Qa when it is below 1
        /// </summary>
        /// <param name="fa"></param>
        /// <returns></returns>
        public double GetFromQsQa(double fa)
        {
            // Example: Qs 0.9 and Qa 0.95 give 0.855, so fa 20 becomes 17.1. A product of 1 or
            // more returns fa unchanged.
            double qsQa = Qs * Qa;
            if (qsQa < 1)
                return fa * qsQa;
            return fa;
        }

        /// <summary>
        /// AISC ASD 89 Eq (F4-1)
        /// </summary>
        /// <returns></returns>
        public double GetFt()
        {
            return FtKsi * 144;
        }

        /// <summary>
        /// GetFbx
        /// </summary>
        /// <returns></returns>
        public double GetFbx()
        {
            // The ksi value is converted to ksf before the Qs cap, because GetFromQs compares in
            // ksf.
            return GetFromQs(FbxKsi * 144);
        }

        /// <summary>
        ///  Reduction of flange stress when Qs is below 1
        /// </summary>
        /// <param name="fb"></param>
        /// <returns></returns>
        public double GetFromQs(double fb)
        {
            double fbCrit;
            if (Qs < 1)
            {
                // When Qs < 1 the input, taken as ksf, is capped at 0.6 Fy Qs. Example: Fy 36 ksi
                // with Qs 0.89 caps at 19.22 ksi (2768 ksf); a larger fb drops to that value and a
                // smaller one is kept.
                fbCrit = FyKsi * 0.6 * Qs * 144;
                if (fbCrit < fb)
                    fb = fbCrit;
            }
            return fb;
        }

        /// <summary>
        ///  Y-Y bending stress
        /// </summary>
        /// <returns></returns>
        public double GetFby()
        {
            return GetFromQs(FbyKsi * 144);
        }

        /// <summary>
        ///   stress of Across the webs; It is 0.4 * Fy when there is no stiffener
        /// </summary>
        /// <returns></returns>
        public double GetFvx()
        {
            return FvxKsi * 144;
        }

        public double GetFvy()
        {
            return FvyKsi * 144;
        }

        /// <summary>
        /// E2-3
        /// </summary>
        /// <returns></returns>
        public double GetFex1()
        {
            return Fex1Ksi * 144;
        }

        /// <summary>
        /// E2-3
        /// </summary>
        /// <returns></returns>
        public double GetFey1()
        {
            return Fey1Ksi * 144;
        }

        /// <summary>
        /// D1-1
        /// </summary>
        /// <param name="memCC"></param>
        public void SetFtD1(AiscMemberCCData memCC)
        {
            // Gets Fu, gross area and effective net area from the member; the private overload
            // takes Fu in ksf.
            SetFtD1(memCC.GetFu(), memCC.Ag, memCC.GetAe());
        }

        private void SetFtD1(double fuKsf, double ag, double ae)
        {
            // 0.6 Fy is the default. 0.5 Fu Ae/Ag replaces it only when it is smaller and only
            // when Fu, Ae and Ag are all positive, so missing data keeps 0.6 Fy. Example: Fy 36
            // gives 21.6 ksi. Fu 58 ksi with Ae/Ag 0.7 gives 20.3 ksi, which governs, while Ae/Ag
            // 0.8 gives 23.2 ksi and leaves 0.6 Fy.
            FtKsi = 0.6 * FyKsi;
            FtEqn = "0.6Fy(D1)";
            if (fuKsf > 0 && ae > 0 && ag > 0)
            {
                double ftKsi = 0.5 * fuKsf / 144 * ae / ag;
                if (ftKsi < FtKsi)
                {
                    FtKsi = ftKsi;
                    FtEqn = "0.5Fu(D1)";
                }
            }
        }

        public void SetFaE2(AiscMemberCCData memCC)
        {
            SetFaE2(memCC.YoungsModulus, memCC.KLr22x, memCC.KLr33y);
        }

        private void SetFaE2(double youngModulus, double klrx, double klry)
        {
            double qsQa = Qs * Qa;
            // Cc is divided by sqrt(Qs Qa), so a reduced section raises the limit between the
            // inelastic and elastic branches. For example, Qs Qa of 0.81 makes Cc larger by a
            // factor of 1/0.9, about 11%. Fy is passed in ksf through GetFy.
            Cc = CodeCheckAllowables.GetCc(youngModulus, GetFy()) / Math.Sqrt(qsQa);
            // E2-3 
            double PiSqrTimesTimesElasticModyoyT111 = 118.4352528130723 * youngModulus / 23 / 144;
            // The constant and the divisions by 23 and 144 scale Young's modulus. Dividing the
            // result by KL/r squared gives the E2-3 stress for each axis, which serves as Fa in
            // the elastic range and stays in Fex1Ksi/Fey1Ksi for GetFex1/GetFey1.
            Fex1Ksi = PiSqrTimesTimesElasticModyoyT111 / klrx / klrx;
            Fey1Ksi = PiSqrTimesTimesElasticModyoyT111 / klry / klry;
            // The larger KL/r governs, and a tie goes to the x branch. Below Cc the inelastic
            // value from CodeCheckAllowables is used and then multiplied by Qs Qa when that
            // product is below 1. At or above Cc the elastic value is used unchanged, and only the
            // A-B5-12 label marks the reduced case.
            if (klrx >= klry)
            {
                if (klrx < Cc)
                {
                    FaKsi = CodeCheckAllowables.GetFa(klrx, Cc, FyKsi);
                    if (qsQa < 1)
                    {
                        FaKsi *= qsQa;
                        FaEqn = "A-B5-11x";
                    }
                    else
                        FaEqn = "E2-1x";
                }
                else
                {
                    FaKsi = Fex1Ksi;
                    if (qsQa < 1)
                        FaEqn = "A-B5-12x";
                    else
                        FaEqn = "E2-2x";
                }
            }
            else
            {
                if (klry < Cc)
                {
                    FaKsi = CodeCheckAllowables.GetFa(klry, Cc, FyKsi);
                    if (qsQa < 1)
                    {
                        FaKsi *= qsQa;
                        FaEqn = "A-B5-11y";
                    }
                    else
                        FaEqn = "E2-1y";
                }
                else
                {
                    FaKsi = Fey1Ksi;
                    if (qsQa < 1)
                        FaEqn = "A-B5-12y";
                    else
                        FaEqn = "E2-2y";
                }
            }
        }

        public void SetFbxBasic()
        {
            FbxKsi = 0.6 * FyKsi;
            FbxEqn = "F1-5";
        }

        /// <summary>
        /// Fb = 0.66 Fy for the Compact category of F1-1 in ALLOWABLE STRESS DESIGN F89.pdf.
        /// </summary>
        public void SetFbxCompactF1d1()
        {
            FbxKsi = 0.66 * FyKsi;
            FbxEqn = "F1-1";
        }

        /// <summary>
        /// Fb = 0.75 Fy for the Compact category of F2-1 in ALLOWABLE STRESS DESIGN F89.pdf.
        /// </summary>
        public void SetFbyCompactF2d1()
        {
            FbyKsi = 0.75 * FyKsi;
            FbyEqn = "F2-1";
        }

        /// <summary>
        /// Fb = 0.60 Fy 
        /// </summary>
        public void SetFbyNoncompactF2d2()
        {
            FbyKsi = 0.6 * FyKsi;
            FbyEqn = "F2-2";
        }

        public double GetCb102()
        {
            // This is the lower Lb/rT limit with Fy in ksi; Fy 36 and Cb 1 give about 53.2.
            return Math.Sqrt(102000.0 * Cb / FyKsi);
        }

        /// <summary>
        /// Used in Flanges, F1-8;; Compression Flanges
        /// </summary>
        /// <returns></returns>
        public double GetCb510()
        {
            // This is the upper Lb/rT limit; Fy 36 and Cb 1 give about 119.0.
            return Math.Sqrt(510000.0 * Cb / FyKsi);
        }

        public void SetCbByRatio(double m1m2)
        {
            // Example: an M1/M2 of -0.5 gives 1.75 - 0.525 + 0.075 = 1.3. A ratio of 1 gives 3.1,
            // which the cap below lowers to 2.3.
            Cb = 1.75 + 1.05 * m1m2 + 0.3 * m1m2 * m1m2;
            //        Constant 2.3 for cantilevers in
            //            “Specification for structural steel buildings – allowable stress design and plastic design,
            //            9th edition, June 1, “AISC, 1989
            //            which slightly exceed equation (F1-12) of AISC 360-10, 12.
            if (Cb > 2.3)
                Cb = 2.3;
        }

        /// <summary>
        /// F4-2, F5-3
        /// </summary>
        /// <returns></returns>
        public double GetFy380()
        {
            // Example: Fy 36 ksi gives 63.3. GetFvF4 uses this h/tw limit to move from F4-1 to
            // F4-2.
            return 380.0 / Math.Sqrt(FyKsi);
        }

        public void SetFbxNoncompactLongerUnderCompression()
        {
            // lbr is Lb/rT. Starting from 0.6 Fy, F1-7 applies at or above the upper limit and
            // F1-6 between the two limits, and the final clamp keeps the result at or below 0.6
            // Fy. Example with Fy 36 and Cb 1: lbr 150 gives 170000/22500 = 7.56 ksi (F1-7), lbr
            // 80 gives (0.667 - 36·6400/1530000)·36 = 18.6 ksi (F1-6), and lbr 40 keeps 21.6 ksi.
            double lbr = LbInFt / rTinFt, lbr2 = lbr * lbr, j = 0.6 * FyKsi;
            FbxKsi = j;
            FbxEqn = "0.6Fy(F1.3)";
            if (lbr >= GetCb510())
            {
                FbxKsi = 170000 * Cb / lbr2;
                FbxEqn = "F1-7";
            }
            else if (lbr >= GetCb102())
            {
                FbxKsi = (2.0 / 3.0 - FyKsi * lbr2 / 1530000 / Cb) * FyKsi;
                FbxEqn = "F1-6";
            }
            if (FbxKsi > j)
                FbxKsi = j;
        }

        /// <summary>
        ///
        /// F1-4 at Page 41; F3-3 at Page 63 for Tubular
        /// </summary>
        /// <param name="flangeCompactType"></param>
        /// <param name="webCompactType"></param>
        /// <param name="isAxialLoadTension"></param>
        /// <param name="htw"></param>
        /// <param name="Lc1"></param>
        /// <param name="Lc2"></param>
        /// <param name="isBuiltup"></param>
        /// <param name="kc"></param>
        /// <param name="bf2tf2"></param>
        /// <param name="Af"></param>
        /// <param name="depth"></param>
        /// <param name="isChannel"></param>
        public bool SetFbxF1(int flangeCompactType, int webCompactType, bool isAxialLoadTension,
            double htw, double Lc1, double Lc2, bool isBuiltup, double kc, double bf2tf2, double Af, double depth, bool isChannel)
        {
            // Lc is the smaller of the two limits, and d is the larger of the two class numbers.
            // Larger numbers are treated as less compact, and anything above 2 takes the final
            // placeholder branch.
            LcInFt = Lc1 < Lc2 ? Lc1 : Lc2;
            int d = flangeCompactType < webCompactType ? webCompactType : flangeCompactType;
            // The F1-1 and F1-3/F1-4 values apply only when Fy is at most 65 ksi and Lb is within
            // Lc. Two compact classes give F1-1. A noncompact flange with a web class of at most 2
            // gives F1-4 with kc for built-up sections; rolled sections get F1-3 with kc 1 only
            // when the web is compact. Any other combination falls through to the tests below.
            if (FyKsi <= 65 && LbInFt <= LcInFt)
            {
                if (d <= 1)
                {
                    SetFbxCompactF1d1();
                    return true;
                }
                else if (flangeCompactType == 2 && webCompactType <= 2)
                {
                    if (isBuiltup)
                    {
                        SetFbxNoncompact(isBuiltup, kc, bf2tf2);
                        return true;
                    }
                    else if (webCompactType <= 1)
                    {
                        SetFbxNoncompact(false, 1, bf2tf2);
                        return true;
                    }
                }
            }

            // This test compares Lb with the governing Lc, so a member longer than either limit
            // goes on to the lateral-torsional buckling checks.
            if (LbInFt <= LcInFt && d <= 2)
            {
                SetFbxBasic();
                return true;
            }

            // When Lb exceeds Lc, tension keeps 0.6 Fy and compression goes on to F1-6, F1-7 or
            // F1-8.
            if (d <= 2 && LbInFt > LcInFt)
            {
                if (isAxialLoadTension)
                {
                    SetFbxBasic();
                    return true;
                }
                SetFbxNonSlenderLongerUnderCompression(depth, Af, isChannel);
                return true;
            }

            // A class above 2 gets a placeholder of 0.01 ksi and the method returns false.
            FbxKsi = 0.01;
            FbxEqn = "NA in F1";
            return false;
        }

        /// <summary>
        ///  Set the allowable bending stress for strong axis with Noncompact flanges.
        /// </summary>
        /// <param name="isBuiltup"></param>
        /// <param name="kc"></param>
        /// <param name="bf2tf2"></param>
        public void SetFbxNoncompact(bool isBuiltup, double kc, double bf2tf2)
        {
            double fyKsi = FyKsi;
            FbxEqn = "F1-3x";
            if (isBuiltup)
                FbxEqn = "F1-4x";
            // Example: Fy 36, kc 1 and bf/2tf 12 give (0.79 - 0.002·6·12)·36 = 0.646·36 = 23.3
            // ksi. kc divides Fy under the root, so a kc above 1 raises the allowable.
            FbxKsi = 0.79 - 0.002 * Math.Sqrt(fyKsi / kc) * bf2tf2;
            FbxKsi *= fyKsi;
        }
        /// <summary>
        ///  Set the allowable bending stress for strong axis with Compact or Noncompact
        /// </summary>
        public void SetFbxNonSlenderLongerUnderCompression(double depth, double Af, bool isChannel)
        {
            double fbxKsi;
            // For channels, F1-8 is taken alone: it is clamped to 0.6Fy but not compared with
            // F1-6 or F1-7.
            if (isChannel)
            {
                // F1-8 is 12000 Cb Af/(Lb d); an Lb of zero makes the quotient infinite before the
                // clamp.
                fbxKsi = 12000 * Cb / LbInFt / depth * Af;
                if (fbxKsi > 0.6 * FyKsi)
                    fbxKsi = 0.6 * FyKsi;
                FbxKsi = fbxKsi;
                FbxEqn = "F1-8";
                return;
            }

            // For other shapes, F1-6 or F1-7 is first written into FbxKsi. F1-8, capped at 0.6 Fy,
            // then replaces it only if larger, so the larger of the two governs.
            SetFbxNoncompactLongerUnderCompression();
            fbxKsi = 12000 * Cb / LbInFt / depth * Af;
            double fbxMaxKsi = 0.6 * FyKsi;
            if (fbxKsi > fbxMaxKsi)
                fbxKsi = fbxMaxKsi;
            if (fbxKsi > FbxKsi)
            {
                FbxKsi = fbxKsi;
                FbxEqn = "F1-8";
            }
        }

        /// <summary>
        /// for weak axis of I and H shapes
        /// </summary>
        /// <param name="flangeCompactType"></param>
        /// <param name="webCompactType"></param>
        /// <param name="bf2tf2"></param>
        /// <returns></returns>
        public bool SetFbyF2ForIH(int flangeCompactType, int webCompactType, double bf2tf2)
        {
            // compactType is the smaller (more compact) of the two classes, whereas SetFbxF1 takes
            // the larger. It only picks the fallback after the flange rules have not returned.
            int compactType = flangeCompactType < webCompactType ? flangeCompactType : webCompactType;

            if (FyKsi <= 65)
            {
                if (flangeCompactType == 1)
                {
                    SetFbyCompactF2d1();
                    return true;
                }
                else  if (flangeCompactType == 2)
                {
                    // Example for F2-3: Fy 36 and bf/2tf 12 give (1.075 - 0.005·12·6)·36 =
                    // 0.715·36 = 25.7 ksi.
                    FbyKsi = 1.075 - 0.005 * bf2tf2 * FyKsi2;
                    FbyKsi *= FyKsi;
                    FbyEqn = "F2-3";
                    return true;
                }
            }

            // This is reached when Fy exceeds 65 ksi or the flange class is above 2. It gives 0.6
            // Fy if either class is at most 2, otherwise 0.01 times the square root of Fy.
            if (compactType <= 2)
                SetFbyNoncompactF2d2();
            else
            {
                FbyKsi = 0.01 * FyKsi2;
                FbyEqn = "F2-Slender";
            }
            return true;
        }

        /// <summary>
        /// for solid bars
        /// </summary>
        /// <param name="flangeCompactType"></param>
        /// <param name="webCompactType"></param>
        /// <returns></returns>
        public bool SetFbyF2ForSolidBar(int flangeCompactType, int webCompactType)
        {
            int compactType = flangeCompactType < webCompactType ? flangeCompactType : webCompactType;

            // Unlike SetFbyF2ForIH, a class 1 flange gets 0.75 Fy here at any Fy.
            if (flangeCompactType == 1)
            {
                SetFbyCompactF2d1();
            }
            else if (compactType <= 2)
                SetFbyNoncompactF2d2();
            else 
            {
                FbyKsi = 0.01 * FyKsi2;
                FbyEqn = "F2-Slender";
            }
            return true;
        }

        /// <summary>
        /// AISC 9th / SECTION F3 - Tubular Member Flexural Design Stresses
        /// </summary>
        /// <param name="compactType"></param>
        /// <returns></returns>
        public DoubleString GetFbF3Tube(int compactType)
        {
            // Starts at 0.6 Fy (F3-3); only class 1 raises it to 0.66 Fy, and every other class
            // keeps 0.6 Fy.
            DoubleString out1 = new DoubleString(0.6 * FyKsi, "F3-3");
            if (compactType == 1)
            {
                out1.Data = 0.66 * FyKsi;
                out1.Comment = "F3-1";
            }
            else if (compactType == 2)
            {
                out1 = new DoubleString(0.6 * FyKsi, "F3-3");
            }
            else
            {
                out1 = new DoubleString(0.6 * FyKsi, "F3-3");
            }
            return out1;
        }

        /// <summary>
        ///    F3-1= 0.66 Fy
        /// F3-3= 0.6Fy
        /// F3-Slender= 0.01 * Fy
        /// </summary>
        /// <param name="compactType"></param>
        /// <param name="m1om2OnStrongAxis"></param>
        /// <param name="flangeWidth"></param>
        /// <param name="flangeThickness"></param>
        /// <param name="webThickness"></param>
        /// <param name="depth"></param>
        /// <returns>F3-1,F3-3,F3-Slender</returns>
        public DoubleString GetFbF3Box(int compactType, double m1om2OnStrongAxis, double flangeWidth, double flangeThickness, double webThickness, double depth)
        {
            // Passes this object's Fy, Lc and Lb to the static overload. The overload assigns only
            // to its own lcInFt parameter, so LcInFt here stays unchanged.
            return GetFbF3Box(
                compactType, m1om2OnStrongAxis, flangeWidth, flangeThickness, webThickness, depth,
                FyKsi, LcInFt, LbInFt);
        }

        public static DoubleString GetFbF3Box(int compactType, double m1om2OnStrongAxis, double flangeWidth, double flangeThickness, double webThickness, double depth,
            double fyKsi, double lcInFt, double lbInFt)
        {
            DoubleString out1 = new DoubleString(0.6 * fyKsi, "F3-3");

            // F3-1 (0.66 Fy) requires class 1, flange thickness at most twice the web thickness,
            // depth at most six times the flange width, and Lb within 1200 times flange width over
            // Fy. Otherwise 0.6 Fy stays, except that a class of 3 or more with depth over six
            // widths drops to 0.01 Fy.
            if (compactType == 1 && flangeThickness / webThickness <= 2 && depth / flangeWidth <= 6)
            {
                double Bef = flangeWidth / fyKsi;
                double Df = (1950 + 1200 * m1om2OnStrongAxis) * Bef;
                double Bf = 1200 * Bef;
                lcInFt = Bf;
                if (lbInFt <= lcInFt)
                {
                    out1.Data = 0.66 * fyKsi;
                    out1.Comment = "F3-1";
                }
            }
            if (compactType >= 3 && depth / flangeWidth > 6)
            {
                out1 = new DoubleString(0.01 * fyKsi, "F3-Slender");
            }
            return out1;
        }

        /// <summary>
        ///   F4-1, F4-2
        /// </summary>
        /// <param name="htw"></param>
        /// <param name="aoh"></param>
        /// <returns></returns>
        public DoubleString GetFvF4(double htw, double aoh)
        {
            // F4-1 (0.4 Fy) holds while h/tw is at most 380/sqrt(Fy). Above that, kv comes from
            // a/h and Cv = 45000 kv/(Fy (h/tw)²); Cv switches to 190/(h/tw)·sqrt(kv/Fy) when it
            // exceeds 0.8, and Fv = Fy Cv/2.89 capped at 0.4 Fy. Example: Fy 36, h/tw 100 and a/h
            // 3 give kv 5.78, Cv 0.723 and Fv 9.0 ksi.
            DoubleString result = new DoubleString(0.4 * FyKsi, "F4-1");
            if (htw > GetFy380())
            {
                // kv=4.0+(5.34/(aoh*aoh)); aoh <= 1
                //kv=5.34+(4.0/(aoh*aoh)); aoh > 1
                if (aoh < 0.01) kv = 53404.0;
                else if (aoh <= 1) kv = 4.0 + 5.34 / (aoh * aoh);
                else kv = 5.34 + 4.0 / (aoh * aoh);

                Cv = 45000 * kv / FyKsi / htw / htw;
                if (Cv > 0.8)
                    Cv = 190 / htw * Math.Sqrt(kv / FyKsi);
                double outFvKsi = Cv / 2.89;
                if (outFvKsi > 0.4)
                    result.Data = 0.4 * FyKsi;
                else
                    result.Data = FyKsi * outFvKsi;
                result.Comment = "F4-2";
            }
            return result;
        }

        public static double GetAoHF5d1(double hotw)
        {
            // a/h is (260/(h/tw))², capped at 3. Example: h/tw 100 gives 6.76, returned as 3; h/tw
            // 200 gives 1.69.
            double j = 260 / hotw;
            double aoh = j * j;
            if (aoh > 3)
                return 3;
            return aoh;
        }

        /// <summary>
        /// AISC 89 Section G2
        /// </summary>
        /// <param name="htw"></param>
        /// <param name="Aw"></param>
        /// <param name="Af"></param>
        /// <param name="isHybridGirders"></param>
        /// <returns></returns>
        public bool SetFbxG(double htw, double Aw, double Af, bool isHybridGirders)
        {
            // There is no reduction while h/tw is within 970/sqrt(Fy), which is 161.7 at Fy 36.
            // Beyond that, FbxKsi must already hold the F1 allowable, because Rpg uses its root
            // and the result scales it. Example: Fy 36, h/tw 200, Aw/Af 2 and Fbx 21.6 give Rpg =
            // 1 - 0.0005·2·(200 - 163.5) = 0.964 and Fbx 20.8 ksi.
            if (htw <= 970 / FyKsi2)
                return true;
            double j = Aw / Af;

            double Rpg = 1 - 0.0005 * j * (htw - 760 / Math.Sqrt(FbxKsi));
            if (Rpg > 1) Rpg = 1;
            double re = 1.0;
            // For hybrid girders, Re uses 0.6 Fy/Fbx capped at 1 and is itself capped at 1; other
            // girders keep Re at 1.
            if (isHybridGirders)
            {
                double j1 = 0.6 * FyKsi / FbxKsi;
                if (j1 > 1)
                    j1 = 1;
                re = (12 + j * (3 * j1 - j1 * j1 * j1)) / (12 + 2 * j);
                if (re > 1)
                    re = 1;
            }
            FbxKsi = FbxKsi * Rpg * re;
            FbxEqn = "G2-1";
            return true;
        }

        /// <summary>
        ///   G3-1
        /// </summary>
        /// <param name="htw"></param>
        /// <param name="aoh"></param>
        /// <returns></returns>
        public DoubleString GetFvG(double htw, double aoh)
        {
            DoubleString result = new DoubleString();
            // Reads the Cv field rather than computing Cv; SetFvx and SetFvy call GetFvF4 with the
            // same ratio just before. Example: Cv 0.723 and a/h 3 give (0.723 +
            // 0.277/1.15/3.162)/2.89 = 0.277, or 9.95 ksi at Fy 36. The result is capped at 0.4
            // Fy.
            double j = (Cv + (1.0 - Cv) / 1.15 / Math.Sqrt(1.0 + aoh * aoh)) / 2.89;
            double j2 = 0.013;
            if (j <= 0.4)
                j2 = j * FyKsi;
            else
                j2 = 0.4 * FyKsi;
            return new DoubleString(j2, "G3-1");
        }

        public void SetFvx(double btf2)
        {
            // The F4 value comes first. G3-1 replaces it only when Cv is at most 1, Chapter G
            // applies to the ratio, and the G3-1 value is smaller. With the numbers traced in
            // GetFvG, 9.95 ksi does not fall below 9.0 ksi, so F4-2 stays.
            double aoh = GetAoHF5d1(btf2);
            DoubleString result = GetFvF4(btf2, aoh);
            FvxKsi = result.Data;
            FvxEqn = result.Comment;
            if ((Cv <= 1))
            {
                if (Aisc9Util.NeedToUseChapterG(FyKsi, btf2))
                {
                    DoubleString outdata = GetFvG(btf2, aoh);
                    if (outdata.Data < FvxKsi)
                    {
                        FvxKsi = outdata.Data;
                        FvxEqn = outdata.Comment;
                    }
                }
            }
        }

        public void SetFvy(double htw)
        {
            // Same procedure as SetFvx, applied to h/tw. Both methods can overwrite the shared Cv
            // and kv, so the later call decides what those fields hold.
            double aoh = GetAoHF5d1(htw);
            DoubleString result = GetFvF4(htw, aoh);
            FvyKsi = result.Data;
            FvyEqn = result.Comment;
            if ((Cv <= 1))
            {
                if (Aisc9Util.NeedToUseChapterG(FyKsi, htw))
                {
                     DoubleString outdata = GetFvG(htw, aoh);
                    if (outdata.Data < FvyKsi)
                    {
                        FvyKsi = outdata.Data;
                        FvyEqn = outdata.Comment;
                    }
                }
            }
        }

        /// <summary>
        /// Qs of an unstiffened element of a rolled shape from its b/t ratio (A-B5-3 and A-B5-4,
        /// kc 1); built-up shapes keep their own kc equations.
        /// </summary>
        public void SetQsRolled(double bt)
        {
            // Example: Fy 36 puts the limits at 95/6 = 15.8 and 176/6 = 29.3. b/t 20 gives 1.415 -
            // 0.00437·20·6 = 0.891, b/t 35 gives 20000/36/1225 = 0.454, and any b/t up to 15.8
            // keeps 1.0.
            double sqrtFy = Math.Sqrt(FyKsi);
            if (bt > 176 / sqrtFy)
                Qs = 20000 / FyKsi / bt / bt;
            else if (bt > 95 / sqrtFy)
                Qs = 1.415 - 0.00437 * bt * sqrtFy;
            else
                Qs = 1.0;
        }

        public void SetQa(double fKsi, double tIn, double bIn, double totalAreaIn, double eqC)
        {
            Qa = GetQa(fKsi, tIn, bIn, totalAreaIn, eqC);
        }

        private static double ComputeBe(double tIn253, double eqCbt, double fKsi, double bIn)
        {
            // Effective width is clamped between zero and the full width b.
            double be = ComputeBeNoUpperLimit( tIn253, eqCbt,  fKsi, bIn);
            if (be >= bIn)
                return bIn;
            return be;
        }

        private static double ComputeBeNoLimit(double tIn253, double eqCbt, double fKsi, double bIn)
        {
            // be = 253 t/sqrt(f)·(1 - (C/(b/t))/sqrt(f)). Nothing clamps it, so it can be negative
            // or wider than b.
            double fKsqrt = Math.Sqrt(fKsi),
                be = tIn253 / fKsqrt * (1.0 - eqCbt / fKsqrt);
            return be;
        }

        private static double  ComputeBeNoUpperLimit(double tIn253, double eqCbt, double fKsi, double bIn)
        {
            double be = ComputeBeNoLimit(tIn253, eqCbt, fKsi, bIn);
            if (be <= 0)
                return 0;
            return be;
        }

        public static double GetQa(double fKsi, double tIn, double bIn, double totalAreaIn, double eqC)
        {
            // Qa is effective area over total area, and eqCbt is C divided by b/t. If the element
            // is fully effective at the given stress f, Qa is 1.
            double wt = bIn / tIn,
                eqCbt = eqC / wt,
                tIn253 = 253.0 * tIn,
                be = ComputeBeNoLimit( tIn253, eqCbt,  fKsi, bIn);
            if (be >= bIn)
                return 1;            //   EQ. A-B5-4  &   EQ. (A-B5-23)    
            // fr is the total axial force, and fa is the stress if this element were dropped
            // entirely, the highest the stress can reach. If no width is effective even at fa, or
            // fa is below eqCbt² (where the bracket in the width formula reaches zero), the
            // element is dropped and Qa is net area over total.
            double fr = fKsi  * totalAreaIn,
                anet = totalAreaIn - bIn * tIn,
                fa = fr / anet
                , beNoUBonUpper = ComputeBe(tIn253, eqCbt, fa, bIn);
            if (beNoUBonUpper <= 0)
                return anet / totalAreaIn;                // EQ. A-B5-8
            double faUpper = eqCbt * eqCbt, faLower = fa;
            if (faLower < faUpper)
                return anet / totalAreaIn;     //   Equation A-B5-6b, A-B5-7a, A-B5-7b
            int aa = 0;

            // it has no close error value here; but. accuracy is enough to have the error limit of 0.002;
            while (Math.Abs((faLower - faUpper) / faLower) > 0.002)
            {
                // Each pass finds the effective width at the midpoint stress and recomputes the
                // stress on the resulting area. The pair is then replaced by the midpoint and the
                // new stress, with faLower holding the larger. The loop also stops on an exact
                // repeat or after 1000 passes, and anet from the last pass gives Qa.
                double faMiddle = (faLower + faUpper) / 2.0;
                be = ComputeBe(tIn253, eqCbt, faMiddle, bIn);
                anet = totalAreaIn - (bIn - be) * tIn;
                double fa2 = fr / anet;
                if (fa2 == faMiddle)
                    break;
                if (fa2 > faMiddle)
                {
                    faLower = fa2;
                    faUpper = faMiddle;
                }
                else
                {
                    faUpper = fa2;
                    faLower = faMiddle;
                }
                aa++;
                if (aa > 1000)
                    break;
            }
            return  anet / totalAreaIn;
        }

        /// <summary>
        /// wd is cast to WriteToTextFile, so any other WriteData type throws InvalidCastException.
        /// Stresses come from the ksf getters, so Fbx and Fby include the Qs cap, and stresses and
        /// lengths go through the unit system's conversions. Cb, Cc and Cv print as plain numbers.
        /// </summary>
        public void Write(WriteData wd,UnitSystem Unit)      {
            ((WriteToTextFile)wd).WriteLine("***Allowable Stresses***");
            ((WriteToTextFile)wd).WriteLineWithTab("Cb(F1-8)", ToDisplayString(Cb));
            ((WriteToTextFile)wd).WriteLineWithTab("rT(P5-47)", ToDisplayString(Unit.FromDbLength( rTinFt)));
            ((WriteToTextFile)wd).WriteLineWithTab("Fex1 ", ToDisplayString(Unit.FromDbStress( GetFex1())), "Fey1 ", ToDisplayString(Unit.FromDbStress(GetFey1())));
            ((WriteToTextFile)wd).WriteLineWithTab("Cc", ToDisplayString(Cc));
            ((WriteToTextFile)wd).WriteLineWithTab("Ft", ToDisplayString(Unit.FromDbStress(GetFt())), "Controlling Eqn = " + FtEqn);
            ((WriteToTextFile)wd).WriteLineWithTab("Fa", ToDisplayString(Unit.FromDbStress(GetFa())), "Controlling Eqn = " + FaEqn);
            ((WriteToTextFile)wd).WriteLineWithTab("Fvx", ToDisplayString(Unit.FromDbStress(GetFvx())), "Controlling Eqn = " + FvxEqn);
            ((WriteToTextFile)wd).WriteLineWithTab("Fvy", ToDisplayString(Unit.FromDbStress(GetFvy())), "Controlling Eqn = " + FvyEqn);
            ((WriteToTextFile)wd).WriteLineWithTab("Fbx", ToDisplayString(Unit.FromDbStress(GetFbx())), "Controlling Eqn = " + FbxEqn);
            ((WriteToTextFile)wd).WriteLineWithTab("Fby", ToDisplayString(Unit.FromDbStress( GetFby())), "Controlling Eqn = " + FbyEqn);
            ((WriteToTextFile)wd).WriteLineWithTab("Lb", ToDisplayString(Unit.FromDbLength(LbInFt)), "Lc", ToDisplayString(Unit.FromDbLength(LcInFt)));
            ((WriteToTextFile)wd).WriteLineWithTab("rT", ToDisplayString(Unit.FromDbLength(rTinFt)));
            ((WriteToTextFile)wd).WriteLineWithTab("Cb", ToDisplayString(Cb), "Cv", ToDisplayString(Cv));
        }

        private  string ToDisplayString(double d)
        {
            return com.solvetix.Objects.ObjectUtil.ToDisplayStringShort(d);
        }
    }
}
