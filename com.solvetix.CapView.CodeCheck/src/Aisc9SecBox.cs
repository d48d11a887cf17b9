/*
 * Works through box-section checks that choose compactness classes, allowable bending and shear
 * stresses and the axial reduction factor Qa, writing results into an Aisc9Allowables and caching
 * classes on AiscMemberCCData. SetFb is the main entry: it classifies flange and web, takes Fbx
 * and Fby from GetFbF3Box, applies Qa to compression members with a web class above 2, then hands
 * over to the plate-girder routine when NeedToUseChapterG accepts the web ratio. The web and
 * flange ratios are cached in public fields that use zero or below as the not-yet-computed marker.
 */
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using System;

namespace com.solvetix.CapView.CodeCheck
{
    using static com.solvetix.CapView.CodeCheck.Aisc9Util;
    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// BOX
    /// </summary>
    //////////////////////////////////////////////////////////////////////////
    public class Aisc9SecBox : com.solvetix.CapView.Objects.SecBox, IAisc9CC
    {
        ///////////////////////////////////////////////////////////////////////
        /// @brief Constructor
        /// @param[in] sec Member
        ///////////////////////////////////////////////////////////////////////
        public Aisc9SecBox(Objects.SecAISC sec) : base(sec) { }

        ///////////////////////////////////////////////////////////////////////
        /// @brief Get the ratio of h/t of the web
        /// 
        /// h = inner depth of the web
        /// t = thickness of the web
        /// @return h/t 
        ///////////////////////////////////////////////////////////////////////
        public double B5d1htw;
        public double GetB5d1htw()
        {
            // Computed on first call and reused afterwards; a field value of zero or below,
            // whether unset or reset by a caller, triggers a fresh computation.
            if (B5d1htw <= 0)
            {
                B5d1htw = GetWebInnerDepthToWebThickness();
            }
            return B5d1htw;
        }
        public double B5d1btf;
        public double GetB5d1btf()
        {
            // Flange inner width over flange thickness, cached the same way as the web ratio.
            if (B5d1btf <= 0)
                B5d1btf = GetFlangeInnerWidth() / FlangeThickness;
            return B5d1btf;
        }

        ///////////////////////////////////////////////////////////////////////
        /// @brief Get the compactness classification
        /// @param[in] fyKsf Yield stress
        /// @return Compactness classification
        ///////////////////////////////////////////////////////////////////////
        public com.solvetix.Objects.Int2D GetClassificationForWeb(double fyKsf)
        {
            double pW = GetWebInnerDepthToWebThickness();
            // Web and flange both go through GetClassificationForBox, so they share one set of
            // limits and differ only in the ratio passed.
            return Aisc9Util.GetClassificationForBox(fyKsf, pW);
        }
        public com.solvetix.Objects.Int2D GetClassificationForFlange(double fyKsf)
        {
            double pF = GetFlangeInnerWidthToThickness();
            return Aisc9Util.GetClassificationForBox(fyKsf, pF);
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
            // A class already stored on memCC is used as is; otherwise it is computed once from
            // memCC.Fy and stored for later calls.
            if (memCC.ScFlangeFlexure == null)
            {
                memCC.ScFlangeFlexure = GetClassificationForFlange(memCC.Fy);
            }
            var fbxdata = allowables.GetFbF3Box(memCC.ScFlangeFlexure.X, m1Om2, FlangeWidth, FlangeThickness, WebThickness, Depth);
            allowables.FbxKsi = fbxdata.Data;
            allowables.FbxEqn = fbxdata.Comment;

            if (memCC.ScWebFlexure == null)
            {
                memCC.ScWebFlexure = GetClassificationForWeb(memCC.Fy);
            }
            // The y-axis call passes the x-axis dimensions in swapped order, web in the flange's
            // place and flange in the web's, together with the web class.
            var fbydata = allowables.GetFbF3Box(memCC.ScWebFlexure.X
                , m1Om2, Depth, WebThickness, FlangeThickness, FlangeWidth);
            allowables.FbyKsi = fbydata.Data;
            allowables.FbyEqn = fbydata.Comment;

            // Negative axial stress is treated as compression. Qs is fixed at 1.0 for boxes, Qa is
            // reduced only when the web class is above 2, and Fa is recomputed only when Qa ends
            // below 1.0.
            if (axialStress < 0)
            {
                allowables.Qs = 1.0;
                if (memCC.ScWebFlexure.X > 2) SetQa(allowables, axialStress);
                if (allowables.Qa < 1.0)
                    allowables.SetFaE2(memCC);
            }

            double b5d1 = GetB5d1htw();
            if (Aisc9Util.NeedToUseChapterG(allowables.FyKsi, b5d1))
            {
                // Two webs count toward aw, while af takes a single flange's width times
                // thickness.
                double aw = GetWebInnerDepth() * WebThickness * 2;
                double af = FlangeWidth * FlangeThickness;
                allowables.SetFbxG(b5d1, aw, af, false);
            }
        }

        public bool IsPlateGirder(double fyksi)
        {
            double b5d1 = GetB5d1htw();
            if (Aisc9Util.NeedToUseChapterG(fyksi, b5d1))
            {
                return true;
            }
            return false;
        }

        public bool SetFvF4G3(Aisc9Allowables allowables)
        {
            // The flange ratio is halved before the shear checks.
            double b5d1 = GetB5d1htw();
            // The web ratio drives the y shear and the halved flange ratio the x shear; the method
            // returns true on every call.
            allowables.SetFvy(b5d1);
            b5d1 = GetB5d1btf() / 2;
            allowables.SetFvx(b5d1);
            return true;
        }

        ///////////////////////////////////////////////////////////////////////
        /// @brief SetQa value if web height is more then limit
        ///////////////////////////////////////////////////////////////////////
        public bool SetQa(Aisc9Allowables allowables, double axialStress)
        {
            // Dimensions are scaled by 12, stress divided by 144 and area multiplied by 144 before
            // SetQa; the webs are checked at their clear height, Depth less both flanges.
            double tw = WebThickness * 12;
            double wFlg = (Depth - 2 * FlangeThickness) * 12;

            double fa = Math.Abs(axialStress / 144);
            double area = GetAxialArea() * 144;
            allowables.SetQa(fa, tw, wFlg, area, 50.3);

            // The web result is saved before the flange call overwrites Qa; if it is below 1.0 the
            // two multiply, so 0.9 for the webs and 0.8 for the flanges give 0.72, while a web
            // result of 1.0 leaves the flange value in place.
            double q1 = allowables.Qa;

            tw = FlangeThickness * 12;
            wFlg = (FlangeWidth - 2 * WebThickness) * 12;
            allowables.SetQa(fa, tw, wFlg, area, 50.3);
            if (q1 < 1.0)
            {
                allowables.Qa *= q1;
            }
            return true;
        }
    }
}
