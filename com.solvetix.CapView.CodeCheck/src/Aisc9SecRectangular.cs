/*
 * Checks a solid rectangular bar. Flange and web are both fixed at class 1. The strong-axis
 * allowable comes from the box formula with half the depth as the flange thickness, and the
 * weak-axis allowable comes from the solid-bar formula. The ratios are plain Bf/D and D/Bf and are
 * not cached.
 */
using System;
using System.Linq;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc9SecRectangular : SecRectangular, IAisc9CC
    {
        //Width-thickness ratio, from A-table B5.1
        public Aisc9SecRectangular(SecAISC sec) : base(sec) { } 
        public double Get_bot() { return  Bf / D;}
        public double Get_hotw() { return D / Bf; }
        public double GetB5d1htw() { return Get_hotw();}
        public double GetB5d1btf() { return Get_bot(); }
        /// <summary>
        /// Always returns class 1 with tag 0, and SetFb also uses it for the web.
        /// </summary>
        private Int2D GetClassification4FlangeFlexure(double fyKsf)
        {
            return new Int2D (1,0);
           
        }
        public void SetFb(double axialStress, Aisc9Allowables allowables, AiscMemberCCData memCC, double m1Om2)
        {
            double fy = memCC.Fy;
            if (memCC.ScFlangeFlexure == null) memCC.ScFlangeFlexure = GetClassification4FlangeFlexure(fy);
            int flangeType = memCC.ScFlangeFlexure.X;

            if (memCC.ScWebFlexure == null ) memCC.ScWebFlexure = GetClassification4FlangeFlexure(fy);
            int webType = memCC.ScWebFlexure.X;

            // Unlike the flanged sections, this box result overwrites Fbx instead of only capping
            // it.
            DoubleString fbFbx = allowables.GetFbF3Box(memCC.ScFlangeFlexure.X,
                m1Om2, Bf, Depth/2, Bf/2, Depth);
            allowables.FbxKsi = fbFbx.Data;
            allowables.FbxEqn = fbFbx.Comment;
            allowables.SetFbyF2ForSolidBar(flangeType, webType);
        }
        public bool IsPlateGirder(double fyksi)
        {
            double htw = GetB5d1htw();
            return Aisc9Util.NeedToUseChapterG(fyksi, htw);
        }
        public bool SetFbxF1(Aisc9Allowables allowables, int flangeCompactType, int webCompactType, bool isAxialLoadTension)
        {
            double htw = GetB5d1htw();
            double lc1 = GetLc1(allowables.FyKsi);
            double lc2 = GetLc2(allowables.FyKsi);
            bool isBuiltup = IsBuiltupSec();
            double kc = 1;
            if (isBuiltup) kc = GetKc();
            double btf08 = Bf / Depth;
            // The flange area is taken as half the cross-section, Bf times Depth / 2.
            double flangeArea = Bf * Depth/2;
            return allowables.SetFbxF1(flangeCompactType, webCompactType, isAxialLoadTension, htw, lc1, lc2,
                isBuiltup, kc, btf08, flangeArea, Depth, false);
        }
        public double GetLc1(double fyKsi)
        {
            double rootFy = Math.Sqrt(fyKsi);
            return 76.0 * Bf / rootFy;
        }
        public double GetLc2(double fyKsi)
        {
            // The whole axial area stands in for a flange area. For example, Depth 4 and area 8
            // give 20000 / 36 / 0.5 = 1111 for Fy 36.
            return 20000 / fyKsi / (Depth / GetAxialArea());
        }
        public bool SetFvF4G3(Aisc9Allowables allowables)
        {
            double htw = GetB5d1htw();
            allowables.SetFvy(htw);
            double btf = GetB5d1btf();
            allowables.SetFvx(btf);
            return true;
        }
    }
}
