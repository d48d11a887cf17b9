/*
 * Supplies the section-specific data for the AISC 9th edition checks of a channel-like truss
 * section. It derives web and flange ratios, class numbers, Lc limits and areas, and passes them
 * into Aisc9Allowables through its Set methods. SetFb is the main path: it caches the flange class
 * on the member data, iterates the web class against Fbx, gives compression members Qs, Qa and a
 * recomputed Fa, and applies the Chapter G reduction to deep webs last. SetFvF4G3 sets both shear
 * allowables.
 */
using system = System;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    using Objects = com.solvetix.Objects;

    public class Aisc9SecCTruss : SecCTruss,IAisc9CC
    {
        /// <summary>
        /// Ratios are cached here; a value of zero or less counts as not yet computed, so each
        /// getter fills its field on first use and then returns the stored value.
        /// </summary>
        public double B5d1htw;
        public double B5d1btf;

        public Aisc9SecCTruss(SecAISC sec) : base(sec)
        {
        }

        public double GetB5d1htw()
        {
            if (B5d1htw <= 0)
                B5d1htw = GetWebInnerDepth2Thickness();
            return B5d1htw;
        }

        public double GetB5d1btf()
        {
            if (B5d1btf <= 0)
                B5d1btf = Bf / Thickness;
            return B5d1btf;
        }

        public override double GetKc()
        {
            return Aisc9Util.GetKc1989(GetB5d1htw());
        }

        public Objects.Int2D GetClassification4WebCompress(double fyKsf, double fbKsf)
        {
            double sqrtFy = system.Math.Sqrt(fyKsf / 144.0), sqrtFb = system.Math.Sqrt(fbKsf / 144.0);
            // Class 1 when channel width over thickness is within 640/sqrt(Fy) (106.7 at Fy 36),
            // class 2 when the inner web ratio is within 760/sqrt(Fb), otherwise 3. The second
            // component is 10 in every case here.
            if (GetChannelEqualWidth() / Thickness <= (640 / sqrtFy))
                return new Objects.Int2D( 1, 10);
            if (GetWebInnerDepth2Thickness() <= 760 / sqrtFb)
                return new Objects.Int2D(2, 10);
            return new Objects.Int2D(3, 10); // slender
        }

        public Objects.Int2D GetClassification4WebFlexure(double fyKsf, double FbKsf, double faKsf)
        {
            double sqrtFb = system.Math.Sqrt(FbKsf / 144.0);
            // A web over 760/sqrt(Fb) is class 3 with second component 10. Otherwise Aisc9Util
            // supplies the class from the axial stress, with second component 11.
            if (GetWebInnerDepth2Thickness() > (760.0 / sqrtFb))// slender
                return new Objects.Int2D( 3, 10);
            return new Objects.Int2D( Aisc9Util.GetTableB5d1Case11Web(fyKsf, GetChannelEqualWidth(), Thickness, faKsf), 11);
        }

        private Objects.Int2D  GetClassification4FlangeFlexure(double fyKsf)
        {
            double  btf = GetB5d1btf();
            return Aisc9Util.GetClassification4FlangeFlexureRolled(fyKsf, btf);
        }

        public double GetLc1(double fyKsi)
        {
            double sqrtFy = system.Math.Sqrt(fyKsi);
            // Example: Fy 36 gives 76/6 = 12.67 times the channel height.
            return 76.0 * GetChannelEqualHeight() / sqrtFy;
        }

        public double GetLc2(double fyKsi)
        {
            // Equal to 20000 Af/(Fy d). SetFbxF1 uses the smaller of this and GetLc1.
            return 20000 / fyKsi / (GetChannelEqualWidth() / GetFlangeArea());
        }

        public bool SetFbxF1(Aisc9Allowables allowables, int flangeCompactType, int webCompactType, bool isAxialLoadTension)
        {
            double htw = GetB5d1htw();
            double lc1 = GetLc1(allowables.FyKsi);
            double lc2 = GetLc2(allowables.FyKsi);
            bool isBuiltup=IsBuiltupSec();
            // kc is 1 for rolled sections, and only built-up ones call GetKc. bf/2tf is Bf over
            // twice the thickness, Af is Bf times thickness, and depth is the channel width.
            // isChannel is passed as true, so long spans in compression use F1-8 alone.
            double kc = 1.0;
            if (isBuiltup )
                kc = GetKc();
            double bf2tf2 = Bf / (Thickness) / 2.0;
            double Af = Bf * Thickness;
            return allowables.SetFbxF1(flangeCompactType, webCompactType, isAxialLoadTension,
                htw,  lc1,   lc2,
                isBuiltup,  kc,  bf2tf2,
                Af, GetChannelEqualWidth(), true);
        }

        public bool SetFbyF2(Aisc9Allowables allowables, int flangeCompactType, int webCompactType)
        {
            // The weak-axis ratio here is channel height over thickness, without halving.
            double bf2tf2 = GetChannelEqualHeight() / Thickness;
            return allowables.SetFbyF2ForIH(flangeCompactType, webCompactType,  bf2tf2);
        }

        public void SetFb(double axialStress, Aisc9Allowables allowables,
            AiscMemberCCData memCC, double m1Om2)
        {
            double fyKsi = memCC.Fy;
            // The flange class is computed only when the member data holds none, and is reused
            // after that.
            if (memCC.ScFlangeFlexure == null)
                memCC.ScFlangeFlexure = GetClassification4FlangeFlexure(fyKsi);
            int flexureFlangeCompactType = memCC.ScFlangeFlexure.X;
            if (memCC.ScWebFlexure != null)
            {
                int flexureWebCompactType = memCC.ScWebFlexure.X;
                // A positive axial stress is passed as tension.
                SetFbxF1(allowables, flexureFlangeCompactType, flexureWebCompactType, (axialStress > 0));
                SetFbyF2(allowables, flexureFlangeCompactType, flexureWebCompactType);
            }
            else
            {
                double Fb = 0.6 * fyKsi;
                double axialSressAbs = system.Math.Abs(axialStress);
                int flexureWebCompactType = 0;
                int previousWebCompactType = 0;
                // The web class depends on Fb, and Fb depends on the class. Starting from 0.6Fy,
                // this repeats until the class no longer changes or returns to the one before.
                memCC.ScWebFlexure = GetClassification4WebFlexure(fyKsi, Fb, axialSressAbs); // can be slender
                // Both trackers start at 0. Example: a first class of 2 runs one pass with class
                // 2, and the loop ends if class 2 comes back. If class 1 comes back instead, a
                // second pass runs with class 1 and the loop ends when either 1 or 2 is returned.
                while (flexureWebCompactType != memCC.ScWebFlexure.X && memCC.ScWebFlexure.X != previousWebCompactType)
                {
                    previousWebCompactType = flexureWebCompactType;
                    flexureWebCompactType = memCC.ScWebFlexure.X;
                    SetFbxF1(allowables, flexureFlangeCompactType, flexureWebCompactType, (axialStress > 0));
                    SetFbyF2(allowables, flexureFlangeCompactType, flexureWebCompactType);
                    Fb = allowables.GetFbx();
                    memCC.ScWebFlexure = GetClassification4WebFlexure(fyKsi, Fb, axialSressAbs); // can be slender
                }
            }

            // A negative axial stress is compression. A flange class above 2 sets Qs, and a web
            // class above 2 sets Qa. SetFaE2 recomputes Fa only when either factor is below 1. Qs
            // stays on the allowables object, so GetFbx also applies its cap afterwards.
            if (axialStress < 0)
            {
                if (memCC.ScFlangeFlexure.X > 2)
                    SetQs(allowables);
                if (memCC.ScWebFlexure.X > 2)
                    SetQa(allowables, axialStress);
                if (allowables.Qs < 1 || allowables.Qa < 1)
                    allowables.SetFaE2(memCC);
            }

            double htw = GetB5d1htw();
            // This runs after Fbx is set because SetFbxG scales the current Fbx. Web area uses the
            // inner web depth and flange area the channel height, each times the single thickness,
            // and the girder is treated as non-hybrid.
            if (Aisc9Util.NeedToUseChapterG(allowables.FyKsi, htw))
            {
                double Aw = GetWebInnerDepth() * Thickness;
                double Af = GetChannelEqualHeight() * Thickness; 
                allowables.SetFbxG(htw, Aw, Af, false);
            }
        }

        public bool IsPlateGirder(double fyksi)
        {
            double htw = GetB5d1htw();
            return (Aisc9Util.NeedToUseChapterG(fyksi, htw));
        }

        public bool SetFvF4G3(Aisc9Allowables allowables)
        {
            // Fvy is set before Fvx, and both can update the shared Cv and kv. The x ratio is b/t
            // halved.
            double htw = GetB5d1htw();
            allowables.SetFvy(htw);
            double btf2 = GetB5d1btf() / 2.0;
            allowables.SetFvx(btf2);
            return true;
        }
        /// <summary>
        ///       Table A B5.1 Case 11
        ///       Criteria          case        Conditions    Qs
        ///     unsupported    a              b/t>195/sqrt(Fy / id_b)     26,200 / (Fy / id_b)(b/t)^2 
        ///       element          b              95/sqrt(Fy / id_b) < b/t  <= 195/sqrt(Fy / id_b)    1.293-0.00309 * b/t*sqrt(Fy / id_b)
        ///                                          c                b/t <= 95/sqrt(Fy / id_b)        1.000
        /// </summary>
        /// <param name="allowables"></param>
        /// <returns></returns>
        public bool SetQs( Aisc9Allowables allowables)
        {
            // Before Qs is computed, bbyGbo and tbyGto are checked against 0.25 and 3.0 for
            // built-up sections, or 0.5 and 2.0 for rolled ones. A failed check writes a distinct
            // placeholder Fbx of 0.1 to 0.4 ksi with the Exceed label, leaves Qs unchanged and
            // returns.
            double bbyGbo = Bf / GetChannelEqualWidth(), tbyGto = Thickness / Tw;
            if (IsBuiltupSec())
            {
                if (bbyGbo > 0.25)
                {
                    allowables.FbxKsi = 0.1;
                    allowables.FbxEqn = "Exceed Table A-B5.1";
                    return true;
                }
                if (tbyGto > 3.0)
                {
                    allowables.FbxKsi = 0.2;
                    allowables.FbxEqn = "Exceed Table A-B5.1";
                    return true;
                }
            }
            else
            {
                if (bbyGbo > 0.5)
                {
                    allowables.FbxKsi = 0.3;
                    allowables.FbxEqn = "Exceed Table A-B5.1";
                    return true;
                }
                if (tbyGto > 2.0)
                {
                    allowables.FbxKsi = 0.4;
                    allowables.FbxEqn = "Exceed Table A-B5.1";
                    return true;
                }

            }
            if (!IsBuiltupSec())
            {
                allowables.SetQsRolled(GetB5d1btf());
                return true;
            }
            // Built-up flanges divide Fy by kc. Example with Fy/kc of 36: the limits are 95/6 =
            // 15.8 and 195/6 = 32.5. b/t 40 gives 26200/36/1600 = 0.455, and b/t 20 gives 1.293 -
            // 0.00309·20·6 = 0.922.
            double kc = GetKc(),btfInIn= GetB5d1btf(),
                fyOkcKsi = allowables.FyKsi / kc, sqrt_Fy_F = system.Math.Sqrt(fyOkcKsi);
            if (btfInIn > (195 / sqrt_Fy_F))
                allowables.Qs = 26200 / fyOkcKsi / (btfInIn * btfInIn);
            else if (btfInIn > (95 / sqrt_Fy_F))
                allowables.Qs = 1.293 - 0.00309 * btfInIn * sqrt_Fy_F;
            else
                allowables.Qs = 1.0;
            return true;
        }

        /// <summary>
        /// Reduction factor Qa of the stiffened web element under compression
        /// </summary>
        /// <param name="allowables"></param>
        /// <param name="axialStress"></param>
        /// <returns></returns>
        public bool SetQa(Aisc9Allowables allowables, double axialStress)
        {
            // Converts feet to inches, square feet to square inches and ksf to ksi for GetQa, and
            // drops the stress sign. The element width is the channel width less two thicknesses,
            // and 44.3 is passed as eqC.
            double tIn = Thickness *12,
                bIn = (GetChannelEqualWidth()-2.0* Thickness)*12,
                fKsi = system.Math.Abs(axialStress / 144),
                totalAreaIn = GetAxialArea()*144;
           allowables.SetQa(  fKsi, tIn, bIn,  totalAreaIn,  44.3);
           return true;
        }
    }
}
