/*
 * Carries out double-angle checks that classify flange and web, set allowable bending stresses and
 * reduce axial capacity through Qs and Qa. SetFb is the entry point: it fills missing classes on
 * AiscMemberCCData, then calls SetFbxF1 and SetFbyF2. For compression members it applies SetQs and
 * SetQa to elements of class above 2 and recomputes Fa when either factor is below 1.0. Last, it
 * hands over to the plate-girder routine when NeedToUseChapterG accepts Depth / Tw. The
 * classifiers take yield stress in ksf; the other members take it in ksi.
 */
using com.solvetix.Objects;
using System;

namespace com.solvetix.CapView.CodeCheck
{
    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Rolled Double Angles
    /// </summary>
    //////////////////////////////////////////////////////////////////////////
    public class Aisc9SecDAngles : com.solvetix.CapView.Objects.SecDoubleAngles, IAisc9CC
    {
        ///////////////////////////////////////////////////////////////////////
        /// @brief Constructor
        /// @param[in] sec Member
        ///////////////////////////////////////////////////////////////////////
        public Aisc9SecDAngles(Objects.SecAISC sec) : base(sec) { }

        ///////////////////////////////////////////////////////////////////////
        /// @brief Get the ratio of b/t of a member
        ///
        /// b = membe depth inch
        /// t = member web thickness inch
        /// @return b/t 
        ///////////////////////////////////////////////////////////////////////
        public double GetB5d1htw()
        {
            // Recomputed on every call, unlike the cached flange ratio below.
            return Depth / Tw;
        }

        public double B5d1btf;
        public double GetB5d1btf()
        {
            // Caches half flange width to thickness; zero or below in the field means not yet
            // computed.
            if (B5d1btf <= 0)
                B5d1btf = GetHalfFlangeWidth2Thickness();
            return B5d1btf;
        }
        public Int2D GetClassification4WebFlexure(double fyKsf)
        {
            // Fy is the square root of the stress in ksi: at 36 ksi the web limit is 127 / 6 ≈
            // 21.2 and the flange limit below is 76 / 6 ≈ 12.7. X is 2 within the limit and 3
            // beyond; Y is 5 for the web and 6 for the flange.
            double Fy = Math.Sqrt(fyKsf / 144);
            double pW = GetB5d1htw();
            if (pW <= 127 / Fy)
            {
                return new Int2D(2, 5);
            }
            return new Int2D(3, 5);
        }

        public Int2D GetClassification4FlangeFlexure(double fyKsf)
        {
            double Fy = Math.Sqrt(fyKsf / 144);
            if (GetB5d1btf() <= 76.0 / Fy)
            {
                return new Int2D(2, 6);
            }
            return new Int2D(3, 6);
        }
        public double GetLc1(double fyKsi)
        {
            // Takes yield stress in ksi directly, unlike the classifiers; TopTotalFlangeWidth 8 at
            // 36 ksi gives 76·8 / 6 ≈ 101.3.
            double Fy = Math.Sqrt(fyKsi);
            return 76 * TopTotalFlangeWidth / Fy;
        }
        public double GetLc2(double fyKsi)
        {
            // Works out to 20000 · flangeArea / (fyKsi · Depth); Depth 10 and a flange area of 4
            // at 36 ksi give 20000 / 36 / 2.5 ≈ 222.2.
            return 20000 / fyKsi / (Depth / GetFlangeArea());
        }

        public bool SetFbxF1(Aisc9Allowables allowables, int flangeCompactType, int webCompactType, bool isAxialLoadTension)
        {
            double pW = GetB5d1htw();
            double lC1 = GetLc1(allowables.FyKsi);
            double lC2 = GetLc2(allowables.FyKsi);
            bool isBuilt = IsBuiltupSec();
            // kc stays 1.0 for rolled sections and comes from GetKc only when IsBuiltupSec is
            // true.
            double kc = 1.0;
            if (isBuilt) kc = GetKc();
            // bfTo2t is the total top flange width over twice its thickness, while bf is width
            // times thickness, an area.
            double bfTo2t = TopTotalFlangeWidth / FlangeThickness / 2;
            double bf = TopTotalFlangeWidth * FlangeThickness;

            return allowables.SetFbxF1(
                 flangeCompactType,
                 webCompactType,
                isAxialLoadTension,
                 pW, lC1, lC2, isBuilt, kc, bfTo2t, bf, Depth, false);
        }
        public bool SetFbyF2(Aisc9Allowables allowables, int flangeCompactType, int webCompactType)
        {
            // ry is the same width-over-twice-thickness ratio as bfTo2t, passed as the third
            // argument of SetFbyF2ForIH.
            double ry = TopTotalFlangeWidth / FlangeThickness / 2;
            return allowables.SetFbyF2ForIH(flangeCompactType, webCompactType, ry);
        }
        ///////////////////////////////////////////////////////////////////////
        /// @brief Modifies Fb
        /// @param[in] axialStress Member axial stress
        /// @param[in,out] allowables Allowable stresses
        /// @param[in,out] memCC Member capacity ratio data 
        /// @param[in] m1Om2 End moment ratio M1/M2
        //////////////////////////////////////////////////////////////////////
        public void SetFb(double axialStress, Aisc9Allowables allowables
            , AiscMemberCCData memCC, double m1Om2)
        {
            double fy = memCC.Fy;

            // Classes already stored on memCC are reused; missing ones are computed from memCC.Fy
            // and stored, so later calls see the same values.
            if (memCC.ScFlangeFlexure == null)
            {
                memCC.ScFlangeFlexure = GetClassification4FlangeFlexure(fy);
            }
            int fComType = memCC.ScFlangeFlexure.X;

            if (memCC.ScWebFlexure == null)
            {
                memCC.ScWebFlexure = GetClassification4WebFlexure(fy);
            }
            int wComType = memCC.ScWebFlexure.X;

            // Only positive axial stress sets the tension flag; zero stress takes neither the
            // tension flag nor the compression branch below.
            SetFbxF1(allowables, fComType, wComType, axialStress > 0);
            SetFbyF2(allowables, fComType, wComType);

            // SetQs runs after SetFbxF1 because its early exits overwrite FbxKsi and FbxEqn. A
            // factor whose element is class 2 is left untouched here.
            if (axialStress < 0)
            {
                if (memCC.ScFlangeFlexure.X > 2) SetQs(allowables);
                if (memCC.ScWebFlexure.X > 2) SetQa(allowables, axialStress);
                if (allowables.Qs < 1.0 || allowables.Qa < 1.0)
                    allowables.SetFaE2(memCC);
            }
            double b5d1htw = GetB5d1htw();
            if (Aisc9Util.NeedToUseChapterG(allowables.FyKsi, b5d1htw))
            {
                // aw is the inner web depth times WebThicknessDouble, and af is the top flange
                // width times thickness.
                double aw = GetWebInnerDepth() * WebThicknessDouble;
                double af = TopTotalFlangeWidth * FlangeThickness;
                allowables.SetFbxG(b5d1htw, aw, af, false);
            }
        }
        public bool IsPlateGirder(double fyksi)
        {
            double b5d1htw = GetB5d1htw();
            if (Aisc9Util.NeedToUseChapterG(fyksi, b5d1htw))
            {
                return true;
            }
            return false;
        }
        public bool SetFvF4G3(Aisc9Allowables allowables)
        {
            double hHot = GetB5d1htw();
            allowables.SetFvy(hHot);
            // The web ratio drives the y shear; the x shear uses the full top flange width over
            // thickness, not a halved ratio.
            double b5d1htw = TopTotalFlangeWidth / FlangeThickness;
            allowables.SetFvx(b5d1htw);
            return true;
        }

        ///////////////////////////////////////////////////////////////////////
        /// @brief SetQs value if flange overhang ratio is more then limit
        /// @return flag to use F5 and F6
        ///////////////////////////////////////////////////////////////////////
        public bool SetQs(Aisc9Allowables allowables)
        {
            // Proportion checks come first: if Bf / Depth exceeds 0.5, or Tf / Tw exceeds 1.25 for
            // built-up or 1.1 for rolled sections, FbxKsi and FbxEqn get fixed values and the
            // method returns before Qs is touched.
            double maxb5d1bfh = Bf / Depth;
            double maxb5d1btf2tw = Tf / Tw;

            if (IsBuiltupSec())
            {
                if (maxb5d1bfh > 0.5)
                {
                    allowables.FbxKsi = 0.1;
                    allowables.FbxEqn = "Exceed Table A-B5.1";
                    return true;
                }
                if (maxb5d1btf2tw > 1.25)
                {
                    allowables.FbxKsi = 0.2;
                    allowables.FbxEqn = "Exceed Table A-B5.1";
                    return true;
                }
            }
            else
            {
                if (maxb5d1bfh > 0.5)
                {
                    allowables.FbxKsi = 0.3;
                    allowables.FbxEqn = "Exceed Table A-B5.1";
                    return true;
                }
                if (maxb5d1btf2tw > 1.1)
                {
                    allowables.FbxKsi = 0.4;
                    allowables.FbxEqn = "Exceed Table A-B5.1";
                    return true;
                }
            }

            // Qs comes from the flange ratio in three ranges scaled by kc. At 36 ksi with kc 1.0
            // the breaks are 95 / 6 ≈ 15.8 and 195 / 6 = 32.5; a ratio of 20 gives 1.293 −
            // 0.00309·20·6 ≈ 0.922 and a ratio of 40 gives 26200 / 36 / 1600 ≈ 0.455.
            double kc = GetKc();
            double b5d1btf = GetB5d1btf();
            double kcFy = allowables.FyKsi / kc;
            double sqrtKcFy = Math.Sqrt(kcFy);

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
            // A second factor comes from Depth / Tw without kc, and the smaller of the two is
            // kept. Depth / Tw of 25 at 36 ksi lies between 21.2 and 29.3, giving 1.908 −
            // 0.00715·25·6 ≈ 0.836, which replaces 0.922.
            double maxB5d1btf2tw = Depth / Tw;
            double qs = 1.0;
            double sqrtFy = Math.Sqrt(allowables.FyKsi);
            if (maxB5d1btf2tw > 176 / sqrtFy)
            {
                qs = 20000 / allowables.FyKsi / maxB5d1btf2tw / maxB5d1btf2tw;
            }
            else if (maxB5d1btf2tw > 127 / sqrtFy)
            {
                qs = 1.908 - 0.00715 * maxB5d1btf2tw * sqrtFy;
            }
            if (qs < allowables.Qs)
            {
                allowables.Qs = qs;
            }
            return true;
        }

        ///////////////////////////////////////////////////////////////////////
        /// @brief SetQa value if web height is more then limit
        ///////////////////////////////////////////////////////////////////////
        public bool SetQa(Aisc9Allowables allowables, double axialStress)
        {
            // Qa is set to 1.0 and true is returned whatever the stress or section.
            allowables.Qa = 1.0;
            return true;
        }

    }
}
