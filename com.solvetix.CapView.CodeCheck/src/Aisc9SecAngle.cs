/*
 * Classifies the elements of a single rolled angle against width-to-thickness limits and works out
 * a slenderness reduction factor. Ratios come from the base section through Get_bot and Get_hotw,
 * or from the local B5d1 getters. Each classification returns an Int2D whose X is 2 inside the
 * limit and 3 beyond it, with Y a fixed tag chosen by the path taken. Yield stress arrives in ksf
 * and is divided by 144 before its square root is taken.
 */
using com.solvetix.Objects;
using System;

namespace com.solvetix.CapView.CodeCheck
{
    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Rolled Angles
    /// </summary>
    //////////////////////////////////////////////////////////////////////////
    public class Aisc9SecAngle : com.solvetix.CapView.Objects.SecAngle
    {
        //////////////////////////////////////////////////////////////////////////
        /// @brief Constructor
        /// @param[in] sec Member
        //////////////////////////////////////////////////////////////////////////
        public Aisc9SecAngle(Objects.SecAISC sec) : base(sec) { }

        //////////////////////////////////////////////////////////////////////////
        /// @brief Get the ratio of b/t of a member
        ///
        /// b = membe depth inch
        /// t = member web thickness inch
        /// @return b/t 
        //////////////////////////////////////////////////////////////////////////
        public double B5d1htw;
        public double GetB5d1htw()
        {
            // Depth less three flange thicknesses, over web thickness; Depth 6, FlangeThickness
            // 0.5 and WebThickness 0.5 give (6 − 1.5) / 0.5 = 9.
            return (Depth - 3 * FlangeThickness) / WebThickness;
        }

        public double GetB5d1btf()
        {
            // Mirrors GetB5d1htw with the roles swapped: flange width less three web thicknesses,
            // over flange thickness.
            return (FlangeWidth - 3 * WebThickness) / FlangeThickness;
        }

        public bool IsPlateGirder(double fyksi)
        {
            // True only when Aisc9Util.NeedToUseChapterG accepts the ratio from GetB5d1htw at the
            // given yield stress.
            double b5d1htw = GetB5d1htw();
            if (Aisc9Util.NeedToUseChapterG(fyksi, b5d1htw))
            {
                return true;
            }
            return false;
        }
        public Int2D GetClassification4FlangeFlexure(
            double fyKsf
            , bool continuousContact
            )
        {
            // Uses the section's own ratio from Get_bot(); GetClassification4WebFlexure reaches
            // the same overload with Get_hotw() instead, so web and flange share these limits.
            return GetClassification4FlangeFlexure(
            fyKsf
            , continuousContact
            , Get_bot());
        }
        public Int2D GetClassification4FlangeFlexure(
    double fyKsf
    , bool continuousContact
    , double bot
    )
        {
            // With continuous contact kc is fixed at 1.0, so Y is always 3 on this path; without
            // contact the lower no-contact limit applies and Y is 6.
            if (continuousContact)
            {
                return GetClassification4AngleLeg(fyKsf, 1.0, bot);
            }
            return GetClassification4UnstiffenedElementNoContact(fyKsf, bot);
        }
        public Int2D GetClassification4AngleLeg(
            double fyKsf
            , double kc
            , double bot
            )
        {
            int designChapter = 3;
            // Y is 3 only for kc of exactly 1.0 and 4 for any other kc; X depends only on bot.
            if (kc != 1.0) designChapter = 4;

            // Fy holds the square root of the stress in ksi, not the stress itself: fyKsf 5184 (36
            // ksi) gives 6 and a limit of 95 / 6 ≈ 15.8, so bot 15 gives X 2 and bot 16 gives X 3.
            double Fy = Math.Sqrt(fyKsf / 144);
            if (bot <= 95.0 / Fy)
            {
                return new Int2D(2, designChapter);
            }
            return new Int2D(3, designChapter);
        }
        public Int2D GetClassification4UnstiffenedElementNoContact(
            double fyKsf
            , double bot
            )
        {
            // Same square-root scaling as the angle leg, but the limit is 76 / Fy, about 12.7 at
            // 36 ksi.
            double Fy = Math.Sqrt(fyKsf / 144);
            if (bot <= 76.0 / Fy)
            {
                return new Int2D(2, 6);
            }
            return new Int2D(3, 6);
        }
        public Int2D GetClassification4WebFlexure(
            double fyKsf, bool continuousContact)
        {
            return GetClassification4FlangeFlexure(
            fyKsf
            , continuousContact
            , Get_hotw());
        }
        public double GetQs(
            double fyKsf,
            double bot
            )
        {
            // Qs is taken from three ranges of bot. At 36 ksi (kcFy 36, Fy 6), bot up to 12.67
            // gives 1.0, bot 20 is below 155 / 6 ≈ 25.8 and gives 1.34 − 0.00447·20·6 ≈ 0.804, and
            // bot 30 gives 15500 / 30² / 36 ≈ 0.478.
            double kcFy = fyKsf / 144;
            double Fy = Math.Sqrt(kcFy);
            if (bot <= 76.0 / Fy)
            {
                return 1.0;
            }
            if (bot < 155.0 / Fy)
            {
                return 1.34 - 0.00447 * bot * Fy;
            }
            return 15500 / bot / bot / kcFy;
        }
    }
}
