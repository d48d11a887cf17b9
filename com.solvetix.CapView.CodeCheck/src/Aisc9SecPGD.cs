/*
 * Computes the AISC allowable-stress inputs for this girder section: width-thickness ratios,
 * flange and web classes, and the Fbx, Fby, Fv, Qs and Qa values written onto an Aisc9Allowables.
 * The ratios are cached in public fields and read through their getters. SetFb drives the bending
 * path and stores its classes on the member data. A positive axial stress counts as tension and a
 * negative one as compression. Inputs named ksf are divided by 144 to get ksi.
 */
using System;
using System.Linq;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc9SecPGD: SecPGD, IAisc9CC
    {
        //Width-thickness ratio, from A-table B5.1
        public double B5d1htw=0; //Web whole length/web Thickness
        /// <summary>
        /// Cached (FlangeWidth - WebDistance) / (2 FlangeThickness), with the same rule that 0 or
        /// below means empty.
        /// </summary>
        public double B5d1btf=0;
        public double B5d1btfBox = 0;
        public Aisc9SecPGD(SecAISC sec):base(sec) { }
        public double GetB5d1htw()
        {
            if (B5d1htw <= 0) B5d1htw = GetWebInnerDepth2Thickness();
            return B5d1htw;
        }
        public double GetB5d1btf()
        {
            // Example: FlangeWidth 10, WebDistance 4 and FlangeThickness 0.5 give (10 - 4) / 0.5 /
            // 2 = 6.
            if (B5d1btf <= 0) B5d1btf = (FlangeWidth - WebDistance) / FlangeThickness / 2;
            return B5d1btf;
        }
        public double GetB5d1btfFlangeBox()
        {
            // This ratio is not halved: WebDistance 4 and FlangeThickness 0.5 give 8.
            if (B5d1btfBox <= 0) B5d1btfBox = (WebDistance) / FlangeThickness ;
            return B5d1btfBox;

        }
        public override double GetKc()
        {
            return Aisc9Util.GetKc1989(GetB5d1htw());
        }
        public Int2D GetClassification4WebCompress(double fyKsf, double fbKsf)
        {
            double rootFy = Math.Sqrt(fyKsf / 144);
            // Full Depth over web thickness is tested first. For Fy = 36 ksi (5184 ksf) the limit
            // is 640 / 6 = 106.7.
            if (Depth / WebThickness <= 640.0 / rootFy)
                return new Int2D(1, 10);

            double rootFb = Math.Sqrt(fbKsf / 144);
            if (GetB5d1htw() <= 760 / rootFb) return new Int2D(2, 10);
            return new Int2D(3, 10);
        }
        public Int2D GetClassification4WebFlexure(double fyKsf, double FbKsf, double faKsf)
        {
            double rootFb = Math.Sqrt(FbKsf / 144);
            // A web above 760 / sqrt(Fb) is class 3 without the Case 11 check. With Fb = 21.6 ksi
            // the limit is 760 / 4.648 = 163.5.
            if (GetB5d1htw() > 760 / rootFb) return new Int2D(3, 10);
            return new Int2D(Aisc9Util.GetTableB5d1Case11Web(fyKsf, Depth, WebThickness, faKsf), 11);
        }
        public Int2D GetClassification4WebBoxFlexure(double fyKsf)
        {
            double htw = GetB5d1htw();
            return Aisc9Util.GetClassificationForBox(fyKsf, htw);
        } 
        public Int2D GetClassification4FlangeBoxFlexure(double fyKsf)
        {
            double btf = GetB5d1btfFlangeBox();
            return Aisc9Util.GetClassificationForBox(fyKsf, btf);
        }
        public Int2D GetClassification4FlangeFlexure(double fyKsf)
        {
            // Built-up sections use the welded check, which includes kc; other sections use the
            // rolled check without it.
            if (IsBuiltupSec()) return GetClassification4FlangeFlexureWelded(fyKsf);

            return GetClassification4FlangeFlexureRolled(fyKsf);
        }
        private Int2D GetClassification4FlangeFlexureWelded(double fyKsf)
        {
            double flangeThickness = GetB5d1btf();
            double kc = GetKc();
            return new Int2D(Aisc9Util.GetTableB5d1Case4(fyKsf, kc, flangeThickness), 4);
        }
        private Int2D GetClassification4FlangeFlexureRolled(double fyKsf)
        {
            double flangeThickness = GetB5d1btf();
            return new Int2D(Aisc9Util.GetTableB5d1Case3(fyKsf, flangeThickness), 3);
        }
        public double GetLc1(double fyKsi)
        {
            double rootFy = Math.Sqrt(fyKsi);
            return 76.0 * FlangeWidth / rootFy;
        }
        public double GetLc2(double fyKsi)
        {
            // Example: Depth 20 and flange area 5 give d/Af = 4, so Fy 36 gives 20000 / 36 / 4 =
            // 138.9.
            return 20000 / fyKsi / (Depth / GetFlangeArea());
        }
        public bool SetFbxF1(Aisc9Allowables allowables, int flangeCompactType, int webCompactType, bool isAxialLoadTension)
        {
            double htw = GetB5d1htw();
            double lc1 = GetLc1(allowables.FyKsi);
            double lc2 = GetLc2(allowables.FyKsi);
            bool isBuiltup = IsBuiltupSec();
            double kc = 1;
            if (isBuiltup) kc = GetKc();
            double btf08 = GetB5d1btf();
            double bf = Bf;
            double tf = Tf;
            return allowables.SetFbxF1(flangeCompactType, webCompactType, isAxialLoadTension, htw, lc1, lc2,
                isBuiltup, kc, bf, tf, Depth, false);
        }
        public bool SetFbyF2(Aisc9Allowables allowables, int flangeCompactType, int webCompactType)
        {
            double btf08 = GetB5d1btf();
            return allowables.SetFbyF2ForIH(flangeCompactType, webCompactType, btf08);
        }
        /// <summary>
        /// Classes already stored on memCC are reused, so a member is classified only once. At an
        /// axialStress of exactly 0, neither the tension flag nor the compression steps apply.
        /// </summary>
        public void SetFb(double axialStress, Aisc9Allowables allowables, AiscMemberCCData memCC, double m1Om2)
        {
            double fy = memCC.Fy;
            if (memCC.ScFlangeFlexure == null) memCC.ScFlangeFlexure = GetClassification4FlangeFlexure(fy);
            int flangeType = memCC.ScFlangeFlexure.X;
            if (memCC.ScWebFlexure != null)
            {
                int webType = memCC.ScWebFlexure.X;
                SetFbxF1(allowables, flangeType, webType, axialStress > 0);
                SetFbyF2(allowables, flangeType, webType);
            }
            else
            {
                // The first web class assumes Fb = 0.6 Fy. Later passes use the value GetFbx
                // returns after SetFbxF1, because the web class depends on Fb and Fbx depends on
                // the web class.
                double fbyF1 = 0.6 * fy;
                double faKsi = Math.Abs(axialStress);
                int memWebFBXType = 0;
                int prevWebFBXType = 0;
                memCC.ScWebFlexure = GetClassification4WebFlexure(fy, fbyF1, faKsi);
                // memWebFBXType starts at 0, which no classifier returns, so the body runs at
                // least once. It stops when the class returns to the one before.
                while (memWebFBXType != memCC.ScWebFlexure.X && memCC.ScWebFlexure.X != prevWebFBXType)
                {
                    prevWebFBXType = memWebFBXType;
                    memWebFBXType = memCC.ScWebFlexure.X;
                    SetFbxF1(allowables, flangeType, memWebFBXType, axialStress > 0);
                    SetFbyF2(allowables, flangeType, memWebFBXType);
                    fbyF1 = allowables.GetFbx();
                    memCC.ScWebFlexure = GetClassification4WebFlexure(fy, fbyF1, faKsi);
                }

            }
            if (axialStress < 0)
            {
                if (memCC.ScFlangeFlexure.X > 2) SetQs(allowables);
            }
            // The box formula, with WebDistance + WebThickness as the width, caps Fbx. When the
            // box value is lower it replaces Fbx and its label, and Qs is reset to 1, so the Qs <
            // 1 test below then reacts only to Qa.
            DoubleString fbFbxBox = allowables.GetFbF3Box(memCC.ScFlangeFlexure.X, m1Om2,
                WebDistance + WebThickness, FlangeThickness, WebThickness, Depth);
            if (allowables.FbxKsi > fbFbxBox.Data)
            {
                allowables.FbxKsi = fbFbxBox.Data;
                allowables.FbxEqn = fbFbxBox.Comment;
                allowables.Qs = 1;
            }
            if (axialStress < 0 )//Feb/24/2021
            {
                if (memCC.ScWebFlexure.X > 2) SetQa(allowables, axialStress);
                if (allowables.Qs<1 || allowables.Qa<1)
                {//Feb/24/2021
                    allowables.SetFaE2(memCC);
                }
            }
            double htw = GetB5d1htw();
            if (Aisc9Util.NeedToUseChapterG(allowables.FyKsi, htw))
            {
                // Ad is the inner web depth times the web thickness, and Af is the area of one
                // flange.
                double Ad = GetWebInnerDepth() * WebThickness;
                double Af = FlangeWidth * FlangeThickness;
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
            double btf = (WebDistance / FlangeThickness / 2); // for welded, using the brace to brace of web and flange
            allowables.SetFvx(btf);
            return true;
        }
        /// <summary>
        /// The limits scale with sqrt(Fy / kc). For Fy 36 and kc 1 that root is 6, so b/t up to
        /// 15.8 keeps Qs = 1, b/t up to 32.5 uses the straight line, and above that Qs = 26200 /
        /// (Fy / kc) / (b/t)^2. At b/t = 20, Qs = 1.293 - 0.00309 * 20 * 6 = 0.922.
        /// </summary>
        public bool SetQs(Aisc9Allowables allowables)
        {
            double kc = GetKc();
            double btf = GetB5d1btf();
            //SIX1989: A-F3.1b-14 b/t(f)=(bf -tw)/2t(f)
            //SIX1989: There is a too complicated thing, F3.1a; i do not know how it is complicated; now i just use a simple linear way
            //bf is my FlangeWidth; tw is compareTw; tf is my FlangeThichness
            //KEY: A-F3.1b-14 b/2t=(b-tw)/2t
            double fy_kc = allowables.FyKsi / kc;
            double rootKc = Math.Sqrt(fy_kc);
            if (btf > 195 / rootKc)  //Q<1
                allowables.Qs = 26200 / fy_kc / btf / btf;
            else
                if (btf > 95 / rootKc)  //1>Q>0.476
                    allowables.Qs = 1.293 - 0.00309 * btf * rootKc;
            else //Q=1
                allowables.Qs = 1;
            return true;
        }
        public bool SetQa(Aisc9Allowables allowables, double axialStress)
        {
            double h = WebThickness * 12; //feet to in, for all the date inside
            double d = (Depth - 2 * FlangeThickness)*12;
            double fa = Math.Abs(axialStress / 144);
            // The axial area is multiplied by 144 and then halved before it is passed on. The
            // depth d excludes both flanges.
            double Ae = GetAxialArea() *144/2;
            allowables.SetQa(fa, h, d, Ae, 44.3);
            return true;
        }
    }
}
