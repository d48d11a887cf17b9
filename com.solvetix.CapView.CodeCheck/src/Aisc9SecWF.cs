/*
 * Applies allowable-stress checks to an I-shaped section taken from SecWF, classifying the flanges
 * and web and feeding slenderness data into an Aisc9Allowables object that holds the allowable
 * stresses. SetFb ties these steps together. It reuses the flange class stored on AiscMemberCCData
 * and refines the web class against Fbx. For compressive axial stress it applies the Qs and Qa
 * reductions. When Aisc9Util asks for chapter G bending, it switches to that. Stresses given in
 * ksf are turned into ksi by dividing by 144, and lengths are multiplied by 12.
 */
using System;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc9SecWF : SecWF, IAisc9CC
    {
        /// <summary>
        /// Both fields are filled lazily by their getters. A value of zero or less means not yet
        /// computed, so setting a field to 0 forces a recompute on the next call.
        /// </summary>
        public double B5d1htw;//height betw two-thickness.  
        public double B5d1btf;//width/2/thickness

        public Aisc9SecWF(SecAISC sec) : base(sec)
        {
        }

        public double GetB5d1htw()
        {
            if (B5d1htw <= 0)
            {
                B5d1htw = GetWebInnerDepth2Thickness();
            }
            return B5d1htw;
        }

        public double GetB5d1btf()
        {
            if (B5d1btf <= 0)
            {
                B5d1btf = GetHalfFlangeWidth2Thickness();
            }
            return B5d1btf;
        }

        /// <summary>
        /// kc comes from the web h/tw through Aisc9Util.GetKc1989.
        /// </summary>
        public override double GetKc()
        {
            return Aisc9Util.GetKc1989(GetB5d1htw());
        }

        //For web and flange compressions
        public Int2D GetClassification4WebCompress(double fyKsf, double fbKsf)
        {
            // The compact test compares full depth over tw with 640/sqrt(Fy). Fy = 5184 ksf is 36
            // ksi and gives a limit of 106.7. The noncompact test instead compares h/tw with
            // 760/sqrt(fb), and every result is tagged case 10.
            double elasticSqrtKsi = Math.Sqrt(fyKsf / 144);
            if (Depth / WebThickness <= (640.0 / elasticSqrtKsi))
            {
                return new Int2D(1, 10); //compact
            }
            else
            {
                double fb = Math.Sqrt(fbKsf / 144);
                if (GetB5d1htw() <= (760.0 / fb))
                {
                    return new Int2D(2, 10);//non-compact.
                }
                else
                {
                    return new Int2D(3, 10); //slender
                }
            }
        }

        /// <summary>
        /// An h/tw above 760/sqrt(Fb) is slender outright. Otherwise case 11 in Aisc9Util decides,
        /// using depth, tw and the axial stress fa.
        /// </summary>
        public Int2D GetClassification4WebFlexure(double fyKsf, double FbKsf, double faKsf)
        {
            double fb = Math.Sqrt(FbKsf / 144);
            if (GetB5d1htw() > (760.0 / fb))
            {
                return new Int2D(3, 10);//slender
            }
            else
            {
                return new Int2D(Aisc9Util.GetTableB5d1Case11Web(fyKsf, Depth, WebThickness, faKsf), 11);
            }
        }

        public Int2D GetClassification4FlangeFlexure(double fyKsf)
        {
            if (IsBuiltupSec())
            {
                return GetClassification4FlangeFlexureWelded(fyKsf);
            }
            else
            {
                return GetClassification4FlangeFlexureRolled(fyKsf);
            }
        }

        //Table B4.1 B4.2, AISC9p16.1
        private Int2D GetClassification4FlangeFlexureRolled(double fyKsf)
        {
            double tables5d1Case10Flange = GetB5d1btf();
            return Aisc9Util.GetClassification4FlangeFlexureRolled(fyKsf, tables5d1Case10Flange);
        }

        //Table B4.3b, p189
        private Int2D GetClassification4FlangeFlexureWelded(double fyKsf)
        {
            // Half-flange b/t up to 65/sqrt(Fy) is compact, up to 95·sqrt(kc)/sqrt(Fy) is
            // non-compact, and anything above is slender, all tagged case 2. Fy = 36 ksi gives a
            // compact limit of 10.83.
            double elasticSqrtKsi = Math.Sqrt(fyKsf / 144);
            double tables4d3bCase2FlangeHalfW2T = GetB5d1btf();
            if (tables4d3bCase2FlangeHalfW2T <= (65.0 / elasticSqrtKsi))
            {
                return new Int2D(1, 2); //compact
            }
            else
            {
                double kc = GetKc();
                if (tables4d3bCase2FlangeHalfW2T <= (95.0 / elasticSqrtKsi * Math.Sqrt(kc)))
                {
                    return new Int2D(2, 2);//non-compact.
                }
                {
                    return new Int2D(3, 2); //slender
                }
            }

        }

        //Eq F1-2 in p89
        public double GetLc1(double fyKsi)
        {
            // With Fy = 36 ksi, Lc1 is 76/6, or about 12.67, times the flange width.
            double rt = Math.Sqrt(fyKsi);
            return 76 * FlangeWidth / rt;
        }

        //Eq F1-3 in p89
        public double GetLc2(double fyKsi)
        {
            // Lc2 is 20000 divided by Fy·d/Af, where Af comes from GetFlangeArea.
            return (20000.000 / fyKsi) / (((Depth) / GetFlangeArea()));
        }

        //Eq F1-6, F1-7, F1-8 p90
        public bool SetFbxF1(Aisc9Allowables allowables,
                              int flangeCompactType, int webCompactType, bool isAxialLoadTension)
        {
            // Collects the flange terms and leaves kc at 1 unless the section is built-up. lambda
            // is Bf/2Tf and area is Bf·Tf, and allowables uses all of these to choose the F1
            // equation for Fbx.
            double flangeHalfW2T = GetB5d1htw();
            double lc1 = GetLc1(allowables.FyKsi);
            double lc2 = GetLc2(allowables.FyKsi);
            bool isBuiltup = IsBuiltupSec();
            double kc = 1; if (isBuiltup) kc = GetKc();
            double lambda = Bf / Tf / 2;
            double area = Bf * Tf;

            return allowables.SetFbxF1(flangeCompactType, webCompactType, isAxialLoadTension, flangeHalfW2T,
                lc1, lc2, isBuiltup, kc, lambda, area, Depth, false);
        }

        public bool SetFbyF2(Aisc9Allowables allowables,
                             int flangeCompactType, int webCompactType)
        {
            // Fby depends only on the two class codes and the half-flange ratio.
            double flangeW2T = GetB5d1btf();
            return allowables.SetFbyF2ForIH(flangeCompactType, webCompactType, flangeW2T);
        }

        public void SetFb(double axialStress, Aisc9Allowables allowables, AiscMemberCCData memCC, double m1Om2)
        {

            // The flange class is computed only when memCC has none, and is then reused. The web
            // class starts from Fb = 0.6·Fy, and a positive axialStress is passed to SetFbxF1 as
            // tension.
            double fyKsf = memCC.Fy;
            if (memCC.ScFlangeFlexure == null)
            {
                memCC.ScFlangeFlexure = GetClassification4FlangeFlexure(fyKsf);
            }
            int flangeType = memCC.ScFlangeFlexure.X;
            double fbKsf = 0.6 * fyKsf;
            double fa = Math.Abs(axialStress);
            int webTypeNew = 0;
            int webTypePrev = 0;

            memCC.ScWebFlexure = GetClassification4WebFlexure(fyKsf, fbKsf, fa);
            // Fixed-point iteration: the web class sets Fbx, and Fbx sets the web class. It stops
            // once the class no longer changes between passes, or returns to the one before.
            while (webTypeNew != memCC.ScWebFlexure.X && memCC.ScWebFlexure.X != webTypePrev)
            {
                webTypePrev = webTypeNew;
                webTypeNew = memCC.ScWebFlexure.X;
                SetFbxF1(allowables, flangeType, webTypeNew, axialStress > 0);
                SetFbyF2(allowables, flangeType, webTypeNew);
                fbKsf = allowables.GetFbx();
                memCC.ScWebFlexure = GetClassification4WebFlexure(fyKsf, fbKsf, fa);
            }

            // Under compression, a flange or web class above 2 sets Qs or Qa. If either factor
            // ends below 1, Fa is recomputed through SetFaE2.
            if (axialStress < 0) //compression
            {
                if (memCC.ScFlangeFlexure.X > 2)
                {
                    SetQs(allowables);
                }
                if (memCC.ScWebFlexure.X > 2)
                {
                    SetQa(allowables, axialStress);
                }

                if (allowables.Qs < 1 || allowables.Qa < 1)
                {
                    allowables.SetFaE2(memCC); //when Qa, Qs <1, AISC L-25
                }
            }

            double hotw = GetB5d1htw();
            // When Aisc9Util.NeedToUseChapterG reports true for this h/tw, Fbx is reset by the
            // chapter G routine, using web area h·tw and flange area bf·tf.
            if (Aisc9Util.NeedToUseChapterG(allowables.FyKsi, hotw))
            {
                double aw = GetWebInnerDepth() * WebThickness;
                double af = FlangeWidth * FlangeThickness;
                allowables.SetFbxG(hotw, aw, af, false);
            }
        }

        /// <summary>
        /// Runs the same test as the end of SetFb, so callers can learn in advance whether chapter
        /// G applies.
        /// </summary>
        public bool IsPlateGirder(double fyksi)
        {
            double hotw = GetB5d1htw();
            return Aisc9Util.NeedToUseChapterG(fyksi, hotw);
        }

        public bool SetFvF4G3(Aisc9Allowables allowables)
        {
            // Fvy is set from the web h/tw, and the method returns true in every case.
            double hotw = GetB5d1htw();
            allowables.SetFvy(hotw);
            // The half-flange b/t ratio gives the slenderness used for the x-direction shear
            // allowable.
            double lamx = GetB5d1btf();
            allowables.SetFvx(lamx);
            return true;
        }

        /// <summary>
        /// Rolled sections delegate to SetQsRolled. For built-up sections with Fy/kc = 36, the
        /// limits are 15.8 and 32.5, so b/t = 20 falls in the linear range and gives Qs = 1.293 −
        /// 0.371 = 0.922.
        /// </summary>
        public bool SetQs(Aisc9Allowables allowables)
        {
            if (!IsBuiltupSec())
            {
                allowables.SetQsRolled(GetB5d1btf());
                return true;
            }
            double kc = GetKc();
            double hotf = GetB5d1btf();
            double kcFy = allowables.FyKsi / kc;
            double kcFyRt = Math.Sqrt(kcFy);
            if (hotf > 195.0 / kcFyRt)
            {
                allowables.Qs = 26200.0 / kcFy / hotf / hotf;
            }
            else if (hotf > 95.0 / kcFyRt)
            {
                allowables.Qs = 1.293 - 0.00309 * hotf * kcFyRt;
            }
            else
            {
                allowables.Qs = 1;
            }
            return true;
        }

        public bool SetQa(Aisc9Allowables allowables, double axialStress)
        {
            double w = WebThickness * 12;//convert feet to in.
            double la = (Depth - 2 * FlangeThickness) * 12;
            // Stress is turned from ksf to ksi and the gross area from square feet to square
            // inches. The web length is the depth less both flange thicknesses.
            double fa = Math.Abs(axialStress / 144);
            double areag = GetAxialArea() * 144;
            allowables.SetQa(fa, w, la, areag, 44.3);
            return true;
        }
    }
}
