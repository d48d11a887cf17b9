using System;
using System.Linq;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    /// <summary>
    /// Check adapter for the SecPLG shape. It mirrors the PGD logic but uses a half-flange ratio.
    /// </summary>
    public class Aisc9SecPLG:SecPLG, IAisc9CC
    {
        //Width-thickness ratio, from A-table B5.1
        public double B5d1htw=0; //Web whole length/web Thickness
        public double B5d1btf=0;
        public Aisc9SecPLG(SecAISC sec):base(sec) { }
        public double GetB5d1htw()
        {
            if (B5d1htw <= 0) B5d1htw = GetWebInnerDepth2Thickness();
            return B5d1htw;
        }
        public double GetB5d1btf()
        {
            // Half flange width over thickness, cached. Zero means not yet computed.
            if (B5d1btf <= 0) B5d1btf = GetHalfFlangeWidth2Thickness();
            return B5d1btf;
        }
        public override double GetKc()
        {
            return Aisc9Util.GetKc1989(GetB5d1htw());
        }
        //3d array1,2,3 is about web; 1,2,3,4 is about flange now
        public Int2D GetClassification4WebCompress(double fyKsf, double fbKsf)
        {
            double rootFy = Math.Sqrt(fyKsf / 144);
            // Case 10 uses full Depth/tw for the compact limit.
            if (Depth / WebThickness <= 640.0 / rootFy)
                return new Int2D(1, 10);

            double rootFb = Math.Sqrt(fbKsf / 144);
            if (GetB5d1htw() <= 760 / rootFb) return new Int2D(2, 10);
            return new Int2D(3,10);
             
        }
        //3d array1,2,3 is about web; 1,2 is about flange now
        public Int2D GetClassification4WebFlexure(double fyKsf, double FbKsf, double faKsf)
        {
            //for Htw, note Htw=(1/6)*length, check the define of Htw
            //from Design Guide1990, page8
            //Actually, 1998 gives a Case-11 in Table B5.1; the agreement between 
            //the Table and Design Guide 1, where 760 appears as well and does not
            //depend on fy; however, Table B5.1 differs the qualification, see below:
            /*
             * Research has shown that for Fb<=0.35Fy 380/sqrt(fb) <380/sqrt(fy),
             * for Fb between 0.35Fy and 0.80Fy, 
             * where fb is the largest calculated flexural compressive stress permitted in the
             * absence of local buckling
             * Fy is the specified minimum yield stress of the steel.
             * In this range fby/fres >=1.15, where Ib is the net moment of inertia of the web
             * and lres is the moment of inertia about the centerline of the web of all material
             * within the depth of the web.
             */
            //First step;
            double rootFb = Math.Sqrt(FbKsf / 144);
            // The Case 10 slender limit takes precedence over Case 11.
            if (GetB5d1htw() > 760 / rootFb) return new Int2D(3, 10);

            //Cast 11 
            return new Int2D(Aisc9Util.GetTableB5d1Case11Web(fyKsf, Depth, WebThickness, faKsf), 11);
            
        }
        public Int2D GetClassification4FlangeFlexure(double fyKsf)
        {
            if (IsBuiltupSec()) return GetClassification4FlangeFlexureWelded(fyKsf);

            return GetClassification4FlangeFlexureRolled(fyKsf);

        }
        private Int2D GetClassification4FlangeFlexureRolled(double fyKsf)
        {
            double flangeThickness = GetB5d1btf();
            return Aisc9Util.GetClassification4FlangeFlexureRolled(fyKsf, flangeThickness);
        }
        private Int2D GetClassification4FlangeFlexureWelded(double fyKsf)
        {
            //Flange width==T width now, and you need only half
            //KEY!!############this Kc is only for Welded, do NOT forget to wrap the method 
            //GetClassification4FlangeFlexure() since rolled is independent of it.
            double rootFy= Math.Sqrt(fyKsf / 144);
            double flangeThickness =GetB5d1btf();
            // Example: Fy 36 ksi gives a compact limit of 65/6 = 10.8 and a noncompact limit of
            // 95/6*sqrt(kc). Only the noncompact limit is scaled by kc.
            if (flangeThickness <= 65 / rootFy) return new Int2D(1,2);
            double kc = GetKc();
            if (flangeThickness <= 95 / rootFy* Math.Sqrt(kc)) return new Int2D(2,2);
            return new Int2D(3,2);
        }
        public double GetLc1(double fyKsi)
        {
            double rootFy = Math.Sqrt(fyKsi);
            return 76.0 * FlangeWidth / rootFy;
        }
        public double GetLc2(double fyKsi)
        {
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
            // Here the flange ratio and the flange area are passed on. PGD passes the raw Bf and
            // Tf at these slots.
            double btf08 = Bf / Tf / 2;
            double flangeArea = Bf * Tf ;
            return allowables.SetFbxF1(flangeCompactType, webCompactType, isAxialLoadTension, htw,  lc1,lc2, 
                isBuiltup, kc, btf08, flangeArea, Depth, false);
        }
        public bool SetFbyF2(Aisc9Allowables allowables, int flangeCompactType, int webCompactType)
        {
            double btf08 = GetB5d1btf();
            return allowables.SetFbyF2ForIH(flangeCompactType, webCompactType, btf08);
        }
        /// <summary>
        /// Same sequence as PGD, but without the box F3 cap, so Qs and Qa are both applied together
        /// under compression.
        /// </summary>
        public void SetFb(double axialStress, Aisc9Allowables allowables, AiscMemberCCData memCC, double m1Om2)
        {
            double fy = memCC.Fy;
            if (memCC.ScFlangeFlexure == null) memCC.ScFlangeFlexure = GetClassification4FlangeFlexure(fy);
            int flangeType =memCC.ScFlangeFlexure.X;
            if (memCC.ScWebFlexure != null)
            {
                int webType = memCC.ScWebFlexure.X;
                SetFbxF1(allowables, flangeType, webType, axialStress > 0);
                SetFbyF2(allowables, flangeType, webType);
            }
            else
            {
                double fbyF1 = 0.6 * fy;
                double faKsi = Math.Abs(axialStress);
                int memWebFBXType = 0;
                int prevWebFBXType = 0;
                memCC.ScWebFlexure = GetClassification4WebFlexure(fy, fbyF1, faKsi);
                // Iterates until the web class returned for the current Fbx matches the class used
                // to compute it, or returns to the one before. The start value 0 forces a pass.
                while(memWebFBXType!= memCC.ScWebFlexure.X && memCC.ScWebFlexure.X != prevWebFBXType)
                {
                    prevWebFBXType = memWebFBXType;
                    memWebFBXType = memCC.ScWebFlexure.X;
                    SetFbxF1(allowables, flangeType, memWebFBXType, axialStress > 0);
                    SetFbyF2(allowables, flangeType, memWebFBXType);
                    fbyF1 = allowables.GetFbx();
                    memCC.ScWebFlexure = GetClassification4WebFlexure(fy, fbyF1, faKsi);
                }

            }
            if (axialStress<0)
            {
                if (memCC.ScFlangeFlexure.X>2) SetQs(allowables);
                if (memCC.ScWebFlexure.X > 2) SetQa(allowables, axialStress);

                if (allowables.Qs<1 || allowables.Qa<1)
                {
                    allowables.SetFaE2(memCC);
                }

            }
            //Apr_30_2021: For Lateral torsion, chapter G
            double htw = GetB5d1htw();
            if (Aisc9Util.NeedToUseChapterG(allowables.FyKsi,htw))
            {
                double Ad = GetWebInnerDepth() * WebThickness;
                double Af = FlangeWidth * FlangeThickness;
                allowables.SetFbxG(htw, Ad, Af, false);
            }
        }
        public bool IsPlateGirder(double fyksi)
        {
            double htw = GetB5d1htw();
            return Aisc9Util.NeedToUseChapterG(fyksi,htw);
        }
        public bool SetFvF4G3(Aisc9Allowables allowables)
        {
            double htw = GetB5d1htw();
            allowables.SetFvy(htw);
            // The cached half-flange ratio is used directly for the shear input.
            double btf = GetB5d1btf(); // for welded, using the brace to brace of web and flange
            allowables.SetFvx(btf);
            return true;
        }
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
            // Example: Fy 36 ksi with kc 1 gives limits of 95/6 = 15.8 and 195/6 = 32.5. A ratio
            // of 20 gives Q = 1.293 - 0.00309*20*6 = 0.922.
            if (btf > 195 / rootKc)  //Q<1
                allowables.Qs = 26200 / fy_kc / btf/btf;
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
            // Converts ft² to in², with no halving.
            double Ae = GetAxialArea()*144;
            allowables.SetQa(fa, h, d, Ae, 44.3);
            return true;
        }
    }
}
