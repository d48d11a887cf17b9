/*
 * Runs the AISC checks for a tee. The stem is classified by full depth over Tw against 127 /
 * sqrt(Fy), the flange by its half-width ratio against 76 / sqrt(Fy), and both classes are stored
 * on the member data. SetFb then sets Fbx and Fby, applies Qs and Qa under compression, and ends
 * with the Chapter G step. Qs combines a flange factor and a stem factor and keeps the smaller
 * one, while Qa is set to 1.
 */
using System;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc9SecTee : SecTee,IAisc9CC
    {
        /// <summary>
        /// Cached half-flange ratio. A value of 0 or below means it is not yet computed.
        /// </summary>
        public double B5d1btf=0;
        public Aisc9SecTee(SecAISC sec):base(sec) { }

        /// <summary>
        /// Uses full Depth rather than the inner web depth, and is recomputed on every call.
        /// </summary>
        public double GetB5d1htw() {
            return Depth / Tw ;
        }
        public double GetB5d1btf()
        {
            if (B5d1btf <= 0) B5d1btf = GetHalfFlangeWidth2Thickness();
            return B5d1btf;
        }
        //3d array1,2,3 is about web; 1,2 is about flange now
        public Int2D GetClassification4WebFlexure(double fyKsf)
        {
            double rootFy = Math.Sqrt(fyKsf/ 144);
            // For Fy = 36 ksi (5184 ksf) the limit is 127 / 6 = 21.2. A tee stem is never class 1
            // here.
            if (GetB5d1htw() <= 127 / rootFy) return new Int2D(2, 5);
            return new Int2D(3,5);
        }
        public Int2D GetClassification4FlangeFlexure(double fyKsf)
        {
            double rootFy = Math.Sqrt(fyKsf / 144);
            // The same Fy gives a limit of 76 / 6 = 12.7.
            if (GetB5d1btf() <= 76 / rootFy) return new Int2D(2, 6);
            return new Int2D(3, 6);
        }
        public double GetLc1(double fyKsi)
        {
            double rootFy = Math.Sqrt(fyKsi);
            return 76.0 * TopFlangeWidth / rootFy;
        }
        public double GetLc2(double fyKsi)
        {
            return 20000 /fyKsi/ (Depth / GetFlangeArea());
        }
        public bool SetFbxF1(Aisc9Allowables allowables, int flangeCompactType, int webCompactType, bool isAxialLoadTension)
        {
            double htw = GetB5d1htw();
            double lc1 = GetLc1(allowables.FyKsi);
            double lc2 = GetLc2(allowables.FyKsi);
            bool isBuiltup = IsBuiltupSec();
            double kc = 1;
            if (isBuiltup) kc = GetKc();
            // Top flange width over twice its thickness. kc stays 1 unless the section is
            // built-up.
            double btf08 = TopFlangeWidth / FlangeThickness / 2;
            double flangeArea = TopFlangeWidth * FlangeThickness;
            return allowables.SetFbxF1(flangeCompactType, webCompactType, isAxialLoadTension, htw, lc1, lc2,
                isBuiltup, kc, btf08, flangeArea, Depth, false);
        }
        public bool SetFbyF2(Aisc9Allowables allowables, int flangeCompactType, int webCompactType)
        {
            double btf08 = TopFlangeWidth / FlangeThickness / 2;
            return allowables.SetFbyF2ForIH(flangeCompactType, webCompactType, btf08);
        }
        /// <summary>
        /// Unlike the girder sections there is no iteration: each class is computed once from Fy
        /// and then reused.
        /// </summary>
        public void SetFb(double axialStress, Aisc9Allowables allowables, AiscMemberCCData memCC, double m1Om2)
        {
            double fy = memCC.Fy;
            if (memCC.ScFlangeFlexure == null) memCC.ScFlangeFlexure = GetClassification4FlangeFlexure(fy);
            int flangeType = memCC.ScFlangeFlexure.X;

            if (memCC.ScWebFlexure == null) memCC.ScWebFlexure = GetClassification4WebFlexure(fy);
            int webType = memCC.ScWebFlexure.X;
            SetFbxF1(allowables, flangeType, webType, axialStress > 0);
            SetFbyF2(allowables, flangeType, webType);

            if (axialStress < 0)
            {
                // SetQs runs when either part is slender, because it reduces Qs for both the
                // flange and the stem.
                if (memCC.ScFlangeFlexure.X > 2 || memCC.ScWebFlexure.X > 2) SetQs(allowables);
                if (memCC.ScWebFlexure.X > 2) SetQa(allowables, axialStress);

                if (allowables.Qs < 1 || allowables.Qa < 1)
                {
                    allowables.SetFaE2(memCC);
                }

            }
            double htw = GetB5d1htw();
            if (Aisc9Util.NeedToUseChapterG(allowables.FyKsi, htw))
            {
                double Ad = GetWebInnerDepth() * WebThickness;
                double Af = TopFlangeWidth * FlangeThickness;
                allowables.SetFbxG(htw, Ad, Af, false);
            }
        }
        public bool IsPlateGirder(double fyksi)
        {
            double htw = GetB5d1htw();
            return Aisc9Util.NeedToUseChapterG(fyksi, htw);
        }
        public bool SetFvF4G3(Aisc9Allowables allowables)
        {
            double htw = GetB5d1htw();
            allowables.SetFvy(htw);
            // Full top flange width over thickness, not halved as it is in SetFbyF2.
            double btf = TopFlangeWidth/ FlangeThickness ; // for welded, using the brace to brace of web and flange
            allowables.SetFvx(btf);
            return true;
        }
        public bool SetQs(Aisc9Allowables allowables)
        {

            // Proportion checks run first. bf/d above 0.5, or tf/tw above 1.25 for built-up
            // sections or 1.1 for rolled ones, ends the method with a marker Fbx and the label,
            // and leaves Qs unchanged. For example, Bf 8 and Depth 10 give 0.8, so the method
            // exits here.
            double btf = Bf /Depth;//bf/dO, the judging Fs-Qs points
            double bt= Tf  / Tw ; //btO=tf/tw
            if (IsBuiltupSec())
            {
                if (btf> 0.5)
                {
                    allowables.FbxKsi = 0.1;
                    allowables.FbxEqn = "Exceed Table A-B5.1";
                    return true;
                }
                if (bt>1.25)
                {
                    allowables.FbxKsi = 0.2;
                    allowables.FbxEqn = "Exceed Table A-B5.1";
                    return true;
                }

            }
            else
            {
                if (btf > 0.5)
                {
                    allowables.FbxKsi = 0.3;
                    allowables.FbxEqn = "Exceed Table A-B5.1";
                    return true;
                }
                if (bt > 1.1)
                {
                    allowables.FbxKsi = 0.4;
                    allowables.FbxEqn = "Exceed Table A-B5.1";
                    return true;
                }
            }

            //regular cases: Q at flange and web
            double kc = GetKc();
            double btf08 = GetB5d1btf();//btf is the flange btf
            double fy_kc = allowables.FyKsi / kc;
            double rootKc = Math.Sqrt(fy_kc);
            // This flange factor matches the one in the other sections. For Fy 36 and kc 1 the
            // limits are 95 / 6 = 15.8 and 195 / 6 = 32.5.
            if (btf08 > 195 / rootKc)  //Q<1
                allowables.Qs = 26200 / fy_kc / btf08 / btf08;
            else
                if (btf08 > 95 / rootKc)  //1>Q>0.476 
                allowables.Qs = 1.293 - 0.00309 * btf08 * rootKc;
            else //Q=1
                allowables.Qs = 1;

            //for web e/w
            double htw = Depth/ Tw;//htw is the web htw
            double QsWeb = 1;
            // The stem factor uses sqrt(Fy) with no kc. For Fy 36 the limits are 127 / 6 = 21.2
            // and 176 / 6 = 29.3. A d/tw of 25 gives 1.908 - 0.00715 * 25 * 6 = 0.836, which
            // replaces the flange Qs if it is smaller.
            rootKc = Math.Sqrt(allowables.FyKsi);
            if (htw > 176 / rootKc)  //Q<1
                QsWeb = 20000 / allowables.FyKsi / htw / htw;
            else
                if (htw > 127 / rootKc)  //1>Q>0.476 
                QsWeb = 1.908 - 0.00715 * htw * rootKc;
            //  else Q=1
            if (QsWeb < allowables.Qs) allowables.Qs = QsWeb;
                
            return true;
        }
        public bool SetQa(Aisc9Allowables allowables, double axialStress)
        {
             // When this method is called it leaves Qa at 1, whatever the stress.
             allowables.Qa = 1;
            return true;
        }
    }
}
