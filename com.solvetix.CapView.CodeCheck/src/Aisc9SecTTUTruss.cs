using System;
using System.Linq;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    /// <summary>
    /// Truss section built from channels, using equivalent channel width and height. Every flange
    /// is classified as rolled.
    /// </summary>
    public class Aisc9SecTTUTruss:SecTTUTruss,IAisc9CC
    {
        public double B5d1htw = 0; //Web whole length/web Thickness
        public double B5d1btf = 0;
        public Aisc9SecTTUTruss(SecAISC sec) : base(sec) { }
        public double GetB5d1htw()
        {
            if (B5d1htw <= 0) B5d1htw = GetWebInnerDepth2Thickness();
            return B5d1htw;
        }
        public double GetB5d1btf()
        {
            // Full flange width over thickness, not a half width.
            if (B5d1btf <= 0) B5d1btf = Bf/ Thickness;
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
            // The compact limit uses the equivalent channel width in place of the depth.
            if (GetChannelEqualWidth() / Thickness <= 640.0 / rootFy)
                return new Int2D(1, 10);

            double rootFb = Math.Sqrt(fbKsf / 144);
            if (GetWebInnerDepth2Thickness() <= 760 / rootFb) return new Int2D(2, 10);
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
            double rootFb = Math.Sqrt(FbKsf/ 144);
            // Not cached. Recomputes the inner web ratio on each call.
            if (GetWebInnerDepth2Thickness() > 760 / rootFb) return new Int2D(3,10);

            //Cast 11 
            return new Int2D(Aisc9Util.GetTableB5d1Case11Web(fyKsf, GetChannelEqualWidth(), Thickness, faKsf), 11);
             
        }

        private Int2D GetClassification4FlangeFlexure(double fyKsf)
        {
            //Attention!!!!! consider all flanges as rolled
            double flangeThickness = GetB5d1btf();
            return Aisc9Util.GetClassification4FlangeFlexureRolled(fyKsf, flangeThickness);
        }
        public double GetLc1(double fyKsi)
        {
            double rootFy = Math.Sqrt(fyKsi);
            return 76.0 * GetChannelEqualHeight() / rootFy;
        }
        public double GetLc2(double fyKsi)
        {
            // Uses the equivalent channel width as the depth in 20000/(Fy*d/Af).
            return 20000 / fyKsi / (GetChannelEqualWidth() / GetFlangeArea());
        }
        public bool SetFbxF1(Aisc9Allowables allowables, int flangeCompactType, int webCompactType, bool isAxialLoadTension)
        {
            double htw = GetB5d1htw();
            double lc1 = GetLc1(allowables.FyKsi);
            double lc2 = GetLc2(allowables.FyKsi);
            bool isBuiltup = IsBuiltupSec();
            double kc = 1;
            if (isBuiltup) kc = GetKc();
            double btf08 = Bf / Thickness / 2;
            double flangeArea = Bf*Thickness;
            return allowables.SetFbxF1(flangeCompactType, webCompactType, isAxialLoadTension, htw,  lc1,lc2,
                isBuiltup, kc, btf08, flangeArea, GetChannelEqualWidth(),true);
        }
        public bool SetFbyF2(Aisc9Allowables allowables, int flangeCompactType, int webCompactType)
        {
            // The minor-axis flange ratio uses the equivalent channel height.
            double btf08 = (GetChannelEqualHeight()) / Thickness;
            return allowables.SetFbyF2ForIH(flangeCompactType, webCompactType, btf08);
        }
        /// <summary>
        /// Same order as PLG: flange class, iterated web class, Q factors under compression, then
        /// Chapter G.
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
                double fbyF1 = 0.6 * fy;
                double faKsi = Math.Abs(axialStress);
                int memWebFBXType = 0;
                int prevWebFBXType = -1;
                Int2D usedWebFlexure = null;
                memCC.ScWebFlexure = GetClassification4WebFlexure(fy, fbyF1, faKsi);
                // The loop ends when two passes in a row give the same web class, or when the class
                // returns to the one before last, keeping the class the allowables were set with.
                // A start value of 0 forces the first pass.
                while (memWebFBXType != memCC.ScWebFlexure.X)
                {
                    if (memCC.ScWebFlexure.X == prevWebFBXType)
                    {
                        memCC.ScWebFlexure = usedWebFlexure;
                        break;
                    }
                    prevWebFBXType = memWebFBXType;
                    usedWebFlexure = memCC.ScWebFlexure;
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
                if (memCC.ScWebFlexure.X > 2) SetQa(allowables, axialStress);

                if (allowables.Qs < 1 || allowables.Qa < 1)
                {
                    allowables.SetFaE2(memCC);
                }

            }
            double htw = GetB5d1htw();
            if (Aisc9Util.NeedToUseChapterG(allowables.FyKsi, htw))
            {
                // The channel thickness serves as both web thickness and flange thickness.
                double Ad = GetWebInnerDepth() * Thickness;
                double Af = GetChannelEqualHeight() * Thickness;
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
            double btf = GetB5d1btf()/2; // for welded, using the brace to brace of web and flange
            allowables.SetFvx(btf);
            return true;
        }
        public bool SetQs(Aisc9Allowables allowables)
        {

            // Built-up limits are tighter for the width ratio and looser for the thickness ratio
            // than rolled. A marker Fbx from 0.1 to 0.4 shows which limit failed.
            double btf = Bf / GetChannelEqualWidth();// bf/d in Chap. B5.1;
            double bt = Thickness / Tw; // tf(d)/tw in chap. B5.1
            if (IsBuiltupSec())
            {
                if (btf > 0.25)
                {
                    allowables.FbxKsi = 0.1;
                    allowables.FbxEqn = "Exceed Table A-B5.1";
                    return true;
                }
                if (bt > 3)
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
                if (bt > 2)
                {
                    allowables.FbxKsi = 0.4;
                    allowables.FbxEqn = "Exceed Table A-B5.1";
                    return true;
                }
            }

            //regular cases: Q at flange and web
            if (!IsBuiltupSec())
            {
                allowables.SetQsRolled(GetB5d1btf());
                return true;
            }
            double kc = GetKc();
            double btf08 = GetB5d1btf();//btf is the flange btf
            double fy_kc = allowables.FyKsi / kc;
            double rootKc = Math.Sqrt(fy_kc);
            // Example: Fy 36 ksi with kc 1 and ratio 40 gives 40 > 32.5, so Qs = 26200/36/1600 =
            // 0.455.
            if (btf08 > 195 / rootKc)  //Q<1
                allowables.Qs = 26200 / fy_kc / btf08 / btf08;
            else
                if (btf08 > 95 / rootKc)  //1>Q>0.476
                allowables.Qs = 1.293 - 0.00309 * btf08 * rootKc;
            else //Q=1
                allowables.Qs = 1;
            return true;
        }
        public bool SetQa(Aisc9Allowables allowables, double axialStress)
        {
            // Despite the name h, this holds the thickness. Both values are converted from feet to
            // inches.
            double h = Thickness * 12; //feet to in, for all the date inside
            double d = (GetChannelEqualWidth() - 2 * Thickness)*12;
            double fa = Math.Abs(axialStress / 144);
            double Ae = GetAxialArea() * 144;
            allowables.SetQa(fa, h, d, Ae, 44.3);
            return true;
        }
    }
}
