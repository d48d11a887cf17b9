/*
 * Computes AISC allowable-stress inputs for a tee section by treating it as an equivalent channel.
 * In most places where a channel uses its depth, this code uses the equivalent width. The
 * equivalent height stands in for flange width in Lc1, Fby and the chapter G flange area, and
 * Thickness serves as the flange thickness. SetFb classifies the flange, then either reuses a
 * stored web class or iterates Fbx and the web class until they agree. It applies Qs and Qa for
 * compression and finally lets chapter G override Fbx for a slender web. Flange b/t and web h/t
 * are cached in public fields on first use.
 */
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using System;

namespace com.solvetix.CapView.CodeCheck
{
    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Rolled Tee
    /// </summary>
    //////////////////////////////////////////////////////////////////////////
    public class Aisc9SecET : com.solvetix.CapView.Objects.SecET, IAisc9CC
    {
        public Aisc9SecET(Objects.SecAISC sec) : base(sec) { }

        /// <summary>
        /// Cached web h/t from the inner web depth; zero or below means not yet computed.
        /// </summary>
        public double B5d1htw;
        public double GetB5d1htw()
        {
            if (B5d1htw <= 0)
                B5d1htw = GetWebInnerDepth2Thickness();
            return B5d1htw;
        }
        /// <summary>
        /// Cached flange b/t as Bf over Thickness, using the full width, not half.
        /// </summary>
        public double B5d1btf;
        public double GetB5d1btf()
        {
            if (B5d1btf <= 0)
                B5d1btf = Bf / Thickness;
            return B5d1btf;
        }
        /// <summary>
        /// kc comes from the web h/t and is used only for built-up sections.
        /// </summary>
        public override double GetKc()
        {
            return Aisc9Util.GetKc1989(GetB5d1htw());
        }

        /// <summary>
        /// The compact check uses the equivalent width over Thickness, while the other two classes
        /// use the inner web depth ratio. Both stresses are in ksf and are divided by 144. Example
        /// at 50 ksi: the compact limit is 640/7.071 = 90.5.
        /// </summary>
        public Int2D GetClassification4WebCompress(double fyKsf, double fbKsf)
        {
            double Fy = Math.Sqrt(fyKsf / 144);
            // A tee uses its equivalent channel width in place of depth.
            double equalWidth = GetChannelEqualWidth();
            double pWch = equalWidth / Thickness;
            if (pWch <= 640.0 / Fy)
            {
                return new Int2D(1, 10);
            }
            double pW = GetWebInnerDepth2Thickness();
            double Fb = Math.Sqrt(fbKsf / 144);
            if (pW <= 760.0 / Fb)
            {
                return new Int2D(2, 10);
            }
            return new Int2D(3, 10);
        }

        /// <summary>
        /// Slender when the inner web h/t exceeds 760/sqrt(Fb). Otherwise case 11 decides from the
        /// equivalent width, Thickness and the axial stress.
        /// </summary>
        public Int2D GetClassification4WebFlexure(double fyKsf, double FbKsf, double faKsf)
        {
            double Fb = Math.Sqrt(FbKsf / 144);
            double pW = GetWebInnerDepth2Thickness();
            if (pW > 760.0 / Fb)
            {
                return new Int2D(3, 10);
            }

            double equalWidth = GetChannelEqualWidth();
            

            return new Int2D(Aisc9Util.GetTableB5d1Case11Web(fyKsf
                , equalWidth, Thickness, faKsf), 11);
        }
        /// <summary>
        /// Private; classifies the flange by the rolled rule on Bf/Thickness.
        /// </summary>
        Int2D GetClassification4FlangeFlexure(double fyKsf)
        {
            double pF = GetB5d1btf();
            return Aisc9Util.GetClassification4FlangeFlexureRolled(fyKsf, pF);
        }
        /// <summary>
        /// Lc1 uses the equivalent height in place of flange width, with Fy in ksi. Example at 36
        /// ksi: 76/6 = 12.67 times that height.
        /// </summary>
        public double GetLc1(double fyKsi)
        {
            double Fy = Math.Sqrt(fyKsi);
            return 76 * GetChannelEqualHeight() / Fy;
        }
        public double GetLc2(double fyKsi)
        {
            // Lc2 takes the equivalent width in place of depth.
            return 20000 / fyKsi / (GetChannelEqualWidth() / GetFlangeArea());
        }
        /// <summary>
        /// Same delegation as the channel, except that the depth argument is the equivalent width.
        /// kc stays 1.0 for rolled tees.
        /// </summary>
        public bool SetFbxF1(Aisc9Allowables allowables, int flangeCompactType, int webCompactType, bool isAxialLoadTension)
        {
            double pW = GetB5d1htw();
            double lC1 = GetLc1(allowables.FyKsi);
            double lC2 = GetLc2(allowables.FyKsi);
            bool isBuilt = IsBuiltupSec();
            double kc = 1.0;
            if (isBuilt) kc = GetKc();
            double bfTo2t = Bf / Thickness / 2;
            double bf = Bf * Thickness;

            return allowables.SetFbxF1(
                 flangeCompactType,
                 webCompactType,
                isAxialLoadTension,
                 pW, lC1, lC2, isBuilt, kc, bfTo2t, bf, GetChannelEqualWidth(), true);
        }
        /// <summary>
        /// The ratio sent as ry is the equivalent height over Thickness.
        /// </summary>
        public bool SetFbyF2(Aisc9Allowables allowables, int flangeCompactType, int webCompactType)
        {
            double ry = GetChannelEqualHeight() / Thickness;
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
            // Fy here is in ksf, since the classifiers divide it by 144. The trial Fb of 0.6*Fy
            // below is in the same unit.
            double fy = memCC.Fy;

            if (memCC.ScFlangeFlexure == null)
            {
                memCC.ScFlangeFlexure = GetClassification4FlangeFlexure(fy);
            }
            int fComType = memCC.ScFlangeFlexure.X;

            // A stored web class skips the iteration.
            if (memCC.ScWebFlexure != null)
            {
                int wComType = memCC.ScWebFlexure.X;

                SetFbxF1(allowables, fComType, wComType, axialStress > 0);
                SetFbyF2(allowables, fComType, wComType);
            }
            else
            {
                double fb = 0.6 * fy;
                // This is a ksf value like fb, so the ratio passed to case 11 stays in consistent
                // units.
                double fa = Math.Abs(axialStress);
                // wComType is the class last applied and prevComType the one applied before it.
                // lastWeb is the classification that produced wComType. Starting at 0 makes the
                // first pass always run.
                int wComType = 0;
                int prevComType = 0;
                memCC.ScWebFlexure = GetClassification4WebFlexure(fy, fb, fa);
                Int2D lastWeb = memCC.ScWebFlexure;

                // Iterates to a stable web class. A class that flips back and forth settles on the
                // less compact of the two.
                while (wComType != memCC.ScWebFlexure.X)
                {
                    // Fires when a two-step cycle returns to a lower class. Example: results 2, 3,
                    // 2. Pass two applies 3 with prevComType 2. The next result, 2, matches
                    // prevComType, and 3 > 2, so lastWeb (class 3) is restored and Fbx stays as
                    // computed for 3. Starting 3, 2, 3 takes one more pass before the same exit.
                    if (memCC.ScWebFlexure.X == prevComType && wComType > prevComType)
                    {
                        memCC.ScWebFlexure = lastWeb;
                        break;
                    }
                    prevComType = wComType;
                    lastWeb = memCC.ScWebFlexure;
                    wComType = memCC.ScWebFlexure.X;
                    // Fbx and Fby are set for the class just taken, and the next class is judged
                    // against that Fbx.
                    SetFbxF1(allowables, fComType, wComType, axialStress > 0);
                    SetFbyF2(allowables, fComType, wComType);
                    fb = allowables.GetFbx();
                    memCC.ScWebFlexure = GetClassification4WebFlexure(fy, fb, fa);
                };
            }

            // Compression only. Qs runs for a flange class above 2 and Qa for a web class above 2,
            // and SetFaE2 recomputes Fa when either factor is below 1.
            if (axialStress < 0)
            {
                if (memCC.ScFlangeFlexure.X > 2) SetQs(allowables);
                if (memCC.ScWebFlexure.X > 2) SetQa(allowables, axialStress);
                if (allowables.Qs < 1.0 || allowables.Qa < 1.0)
                    allowables.SetFaE2(memCC);
            }
            // Chapter G comes last and can replace the Fbx set above.
            double b5d1htw = GetB5d1htw();
            if (Aisc9Util.NeedToUseChapterG(allowables.FyKsi, b5d1htw))
            {
                // Web area is the inner web depth times Thickness, and flange area is the
                // equivalent height times Thickness.
                double aw = GetWebInnerDepth() * Thickness;
                double af = GetChannelEqualHeight() * Thickness;
                allowables.SetFbxG(b5d1htw, aw, af, false);
            }
        }
        /// <summary>
        /// Uses the same chapter G test as SetFb, with Fy in ksi.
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
        /// Web h/t goes to Fvy, and half the full-width flange ratio goes to Fvx. Returns true on
        /// every call.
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
            // Proportion limits are taken on the equivalent channel width.
            double maxbf_d = Bf / GetChannelEqualWidth();
            // tf/tw is Thickness over Tw. A failed proportion check stores a sentinel Fbx (0.1 or
            // 0.2 built-up, 0.3 or 0.4 rolled) with flag text and returns before any Qs work.
            double maxtf_tw = Thickness / Tw;

            if (IsBuiltupSec())
            {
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

            // Rolled tees delegate to SetQsRolled with the full-width b/t; built-up ones use kc
            // below.
            if (!IsBuiltupSec())
            {
                allowables.SetQsRolled(GetB5d1btf());
                return true;
            }
            double kc = GetKc();
            double b5d1btf = GetB5d1btf();
            double kcFy = allowables.FyKsi / kc;
            double sqrtKcFy = Math.Sqrt(kcFy);

            // Example with kc = 0.8 and Fy = 36: Fy/kc = 45 with root 6.708, so the breaks are
            // 14.2 and 29.1. b/t = 20 falls between them and gives 1.293 - 0.00309*20*6.708 =
            // 0.879.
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
            // Thickness, the equivalent width and the area are converted with 12 and 144, and
            // stress with 144, before the effective-width Qa check with constant 44.3.
            double tw = Thickness * 12;
            // The effective-width length deducts two thicknesses from the equivalent width.
            double wFlg = (GetChannelEqualWidth() - 2 * Thickness) * 12;
            double fa = Math.Abs(axialStress / 144);
            double area = GetAxialArea() * 144;

            allowables.SetQa(fa, tw, wFlg, area, 44.3);
            return true;
        }
    }
}
