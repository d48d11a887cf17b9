/*
 * Computes AISC allowable-stress inputs for a channel section and hands each result to an
 * Aisc9Allowables instance: compactness classes for flange and web, the lateral-support lengths
 * Lc1 and Lc2, and the Q reduction factors for slender elements. SetFb is the entry point. It
 * classifies the flange, then either reuses a web class already stored in the capacity data or
 * iterates Fbx and the web class together until the class settles. For compression it then applies
 * Qs and Qa, and a web slender enough for chapter G overrides Fbx last. The b/t and h/t ratios are
 * cached in public fields and reused by later calls unless a field is set to zero or below.
 */
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using System;

namespace com.solvetix.CapView.CodeCheck
{
    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Channel
    /// </summary>
    //////////////////////////////////////////////////////////////////////////
    public class Aisc9SecChannel : com.solvetix.CapView.Objects.SecChannel, IAisc9CC
    {
        ///////////////////////////////////////////////////////////////////////
        /// @brief Constructor
        /// @param[in] sec Member
        ///////////////////////////////////////////////////////////////////////
        public Aisc9SecChannel(Objects.SecAISC sec) : base(sec) { }
        /// <summary>
        /// Cached web h/t; zero or below means not yet computed. GetKc, SetFbxF1, the chapter G
        /// check and the shear check all read it through GetB5d1htw.
        /// </summary>
        public double B5d1htw;
        public double GetB5d1htw()
        {
            if (B5d1htw <= 0)
                B5d1htw = GetWebInnerDepth2Thickness();
            return B5d1htw;
        }
        public double B5d1btf;
        public double GetB5d1btf()
        {
            // Cached flange b/t; the full width is used here, not half.
            if (B5d1btf <= 0)
                B5d1btf = Bf / Tf;
            return B5d1btf;
        }
        /// <summary>
        /// kc for built-up flanges comes from the web h/t. SetFbxF1 and SetQs call this only when
        /// IsBuiltupSec is true.
        /// </summary>
        public override double GetKc()
        {
            return Aisc9Util.GetKc1989(GetB5d1htw());
        }
        /// <summary>
        /// Three-way web classification against Fy and a given bending stress, both in ksf and
        /// divided by 144 to get ksi. Y is always 10 here.
        /// </summary>
        public Int2D GetClassification4WebCompress(double fyKsf, double fbKsf)
        {
            double Fy = Math.Sqrt(fyKsf / 144);
            double pWch = Depth / WebThickness;
            // Depth over web thickness within 640/sqrt(Fy) (106.7 at 36 ksi) counts as compact,
            // class 1.
            if (pWch <= 640.0 / Fy)
            {
                return new Int2D(1, 10);
            }
            double pW = GetWebInnerDepth2Thickness();
            // Example: with Fb = 0.6*36 = 21.6 ksi (3110.4 ksf), sqrt is 4.648 and the slender
            // limit is 760/4.648 = 163.5.
            double Fb = Math.Sqrt(fbKsf / 144);
            // This limit uses the actual bending stress, not Fy: 760/sqrt(Fb).
            if (pW <= 760.0 / Fb)
            {
                return new Int2D(2, 10);
            }
            return new Int2D(3, 10);
        }

        /// <summary>
        /// Only the slender check depends on FbKsf, so a changing Fbx during the SetFb iteration
        /// can move the web between class 3 and the case 11 result, whose X is whatever
        /// GetTableB5d1Case11Web returns.
        /// </summary>
        public Int2D GetClassification4WebFlexure(double fyKsf, double FbKsf, double faKsf)
        {
            double Fb = Math.Sqrt(FbKsf / 144);
            double pW = GetWebInnerDepth2Thickness();
            if (pW > 760.0 / Fb)
            {
                return new Int2D(3, 10);
            }

            // Below the slender limit, the class comes from case 11, which accounts for axial
            // stress.
            return new Int2D(Aisc9Util.GetTableB5d1Case11Web(fyKsf
                , Depth, WebThickness, faKsf), 11);
        }
        /// <summary>
        /// Private; classifies the flange by the rolled-section rule on the full-width b/t from
        /// GetB5d1btf.
        /// </summary>
        Int2D GetClassification4FlangeFlexure(double fyKsf)
        {
            double pF = GetB5d1btf();
            return Aisc9Util.GetClassification4FlangeFlexureRolled(fyKsf, pF);
        }
        /// <summary>
        /// Takes Fy in ksi. Example at 50 ksi: sqrt is 7.071, so Lc1 is 10.75 times the flange
        /// width.
        /// </summary>
        public double GetLc1(double fyKsi)
        {
            double Fy = Math.Sqrt(fyKsi);
            return 76 * FlangeWidth / Fy;
        }
        /// <summary>
        /// Lc2 = 20000/(Fy*d/Af), with Af from GetFlangeArea. Example: d/Af = 4 at 50 ksi gives
        /// 20000/200 = 100.
        /// </summary>
        public double GetLc2(double fyKsi)
        {
            return 20000 / fyKsi / (Depth / GetFlangeArea());
        }
        /// <summary>
        /// Gathers the section inputs for Fbx and delegates to the allowables. The final true
        /// argument matches the tee and differs from the double angles.
        /// </summary>
        public bool SetFbxF1(Aisc9Allowables allowables, int flangeCompactType, int webCompactType, bool isAxialLoadTension)
        {
            double pW = GetB5d1htw();
            double lC1 = GetLc1(allowables.FyKsi);
            double lC2 = GetLc2(allowables.FyKsi);
            bool isBuilt = IsBuiltupSec();
            double kc = 1.0;
            if (isBuilt) kc = GetKc();
            // Half-flange ratio bf/2t. The next value is the flange area bf*tf, despite its name.
            double bfTo2t = Bf / Tf / 2;
            double bf = Bf * Tf;

            return allowables.SetFbxF1(
                 flangeCompactType,
                 webCompactType,
                isAxialLoadTension,
                 pW, lC1, lC2, isBuilt, kc, bfTo2t, bf, Depth, true);
        }
        /// <summary>
        /// The value sent as ry is the full flange width over flange thickness; the double-angle
        /// version halves it.
        /// </summary>
        public bool SetFbyF2(Aisc9Allowables allowables, int flangeCompactType, int webCompactType)
        {
            double ry = FlangeWidth / FlangeThickness;
            return allowables.SetFbyF2ForIH(flangeCompactType, webCompactType, ry);
        }
        ///////////////////////////////////////////////////////////////////////
        /// @brief Modifies Fb
        /// @param[in] axialStress Member axial stress
        /// @param[in,out] allowables Allowable stresses
        /// @param[in,out] memCC Member capacity ratio data 
        /// @param[in] m1Om2 End moment ratio M1/M2
        ///////////////////////////////////////////////////////////////////////
        public void SetFb(double axialStress, Aisc9Allowables allowables
            , AiscMemberCCData memCC, double m1Om2)
        {
            // memCC.Fy goes to classifiers that divide by 144, so it is taken in ksf.
            double fy = memCC.Fy;

            if (memCC.ScFlangeFlexure == null)
            {
                memCC.ScFlangeFlexure = GetClassification4FlangeFlexure(fy);
            }
            int fComType = memCC.ScFlangeFlexure.X;

            // A web class stored earlier is used as is. Fbx and Fby are computed once with it, and
            // no iteration runs.
            if (memCC.ScWebFlexure != null)
            {
                int wComType = memCC.ScWebFlexure.X;

                SetFbxF1(allowables, fComType, wComType, axialStress > 0);
                SetFbyF2(allowables, fComType, wComType);
            }
            else
            {
                // The first guess is Fb = 0.6*Fy. Fb is recomputed from the web class until the
                // class stops changing.
                double fb = 0.6 * fy;
                double fa = Math.Abs(axialStress);
                int wComType = 0;
                // Bit set of web classes already applied, one bit per class value, used to stop a
                // cycle.
                int seenTypes = 0;
                // The first web class is found with the trial Fb of 0.6*Fy.
                memCC.ScWebFlexure = GetClassification4WebFlexure(fy, fb, fa);

                // Termination depends on the class settling. If Fb makes the class return to a
                // class already tried, the loop stops.
                while (wComType != memCC.ScWebFlexure.X
                    && (seenTypes & (1 << memCC.ScWebFlexure.X)) == 0)
                {
                    // Example: results 2, then 3, then 2. Pass one applies 2 and pass two applies
                    // 3. The third result, 2, is already in the set, so the loop ends after two
                    // passes with that latest result in memCC.
                    wComType = memCC.ScWebFlexure.X;
                    seenTypes |= 1 << wComType;
                    SetFbxF1(allowables, fComType, wComType, axialStress > 0);
                    SetFbyF2(allowables, fComType, wComType);
                    // The next classification uses the Fbx produced by this pass.
                    fb = allowables.GetFbx();
                    memCC.ScWebFlexure = GetClassification4WebFlexure(fy, fb, fa);
                };
            }

            // A negative axial stress is compression. Qs and Qa are recomputed only for classes
            // above 2; otherwise the values the allowables already hold go into the test below.
            if (axialStress < 0)
            {
                if (memCC.ScFlangeFlexure.X > 2) SetQs(allowables);
                if (memCC.ScWebFlexure.X > 2) SetQa(allowables, axialStress);
                if (allowables.Qs < 1.0 || allowables.Qa < 1.0)
                    allowables.SetFaE2(memCC);
            }
            // Chapter G runs after every other step and can overwrite the Fbx set above.
            double b5d1htw = GetB5d1htw();
            if (Aisc9Util.NeedToUseChapterG(allowables.FyKsi, b5d1htw))
            {
                // A single web counts toward the web area; the box doubles it.
                double aw = GetWebInnerDepth() * WebThickness;
                double af = FlangeWidth * FlangeThickness;
                allowables.SetFbxG(b5d1htw, aw, af, false);
            }
        }
        /// <summary>
        /// Uses the same chapter G test as SetFb, with Fy given in ksi.
        /// </summary>
        public bool IsPlateGirder(double fyksi)
        {
            double b5d1htw = GetB5d1htw();
            if (Aisc9Util.NeedToUseChapterG(fyksi, b5d1htw))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Shear inputs are the web h/t for Fvy and half the cached full-width flange b/t for Fvx.
        /// Returns true on every call.
        /// </summary>
        public bool SetFvF4G3(Aisc9Allowables allowables)
        {
            double hHot = GetB5d1htw();
            allowables.SetFvy(hHot);
            double b5d1htw = GetB5d1btf() / 2;
            allowables.SetFvx(b5d1htw);
            return true;
        }
        ///////////////////////////////////////////////////////////////////////
        /// @brief SetQs value if flange overhang ratio is more then limit
        /// @return flag to use F5 and F6
        ///////////////////////////////////////////////////////////////////////
        public bool SetQs(Aisc9Allowables allowables)
        {
            // Each of the four failed proportion checks writes its own sentinel Fbx, so the value
            // shows which check failed. The method then returns before Qs is touched.
            double maxbf_d = Bf / Depth;
            double maxtf_tw = Tf / Tw;

            if (IsBuiltupSec())
            {
                // The built-up proportion limits here (0.25 and 3.0) are tighter than the rolled
                // ones (0.5 and 2.0).
                if (maxbf_d > 0.25)
                {
                    allowables.FbxKsi = 0.1;
                    allowables.FbxEqn = "Exceed Table A-B5.1";
                    return true;
                }
                if (maxtf_tw > 3.0)
                {
                    allowables.FbxKsi = 0.2;
                    allowables.FbxEqn = "Exceed Table A-B5.1";
                    return true;
                }
            }
            else
            {
                if (maxbf_d > 0.5)
                {
                    allowables.FbxKsi = 0.3;
                    allowables.FbxEqn = "Exceed Table A-B5.1";
                    return true;
                }
                if (maxtf_tw > 2.0)
                {
                    allowables.FbxKsi = 0.4;
                    allowables.FbxEqn = "Exceed Table A-B5.1";
                    return true;
                }
            }

            // Rolled channels hand the full-width b/t to SetQsRolled; only built-up ones use the
            // kc formulas below.
            if (!IsBuiltupSec())
            {
                allowables.SetQsRolled(GetB5d1btf());
                return true;
            }
            double kc = GetKc();
            double b5d1btf = GetB5d1btf();
            double kcFy = allowables.FyKsi / kc;
            double sqrtKcFy = Math.Sqrt(kcFy);

            // Example with kc = 1 and Fy = 36 ksi: the breaks are 95/6 = 15.8 and 195/6 = 32.5.
            // b/t = 25 gives 1.293 - 0.00309*25*6 = 0.830, and b/t = 35 gives 26200/(36*1225) =
            // 0.594. The formulas nearly meet at the upper break, 0.690 against 0.689.
            if (b5d1btf > 195 / sqrtKcFy)
            {
                allowables.Qs = 26200 / kcFy / b5d1btf / b5d1btf;
            }
            else if (b5d1btf > 95 / sqrtKcFy)
            {
                allowables.Qs = 1.293 - 0.00309 * b5d1btf * sqrtKcFy;
            }
            else
            {
                allowables.Qs = 1.0;
            }
            return true;
        }

        ///////////////////////////////////////////////////////////////////////
        /// @brief SetQa value if web height is more then limit
        ///////////////////////////////////////////////////////////////////////
        public bool SetQa(Aisc9Allowables allowables, double axialStress)
        {
            // Web thickness and clear web depth (depth less two flange thicknesses) are multiplied
            // by 12, and stress is divided by 144, as in the box version. Only the web is checked,
            // so no second Qa is combined.
            double tw = WebThickness * 12;
            double wFlg = (Depth - 2 * FlangeThickness) * 12;
            double fa = Math.Abs(axialStress / 144);
            double area = GetAxialArea() * 144;

            // Channels and tees pass 44.3 as the effective-width constant; boxes pass 50.3.
            allowables.SetQa(fa, tw, wFlg, area, 44.3);
            return true;
        }
    }
}
