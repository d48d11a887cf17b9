using System;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc9Util
    {
        /// <summary>
        /// Section types the 1989 check supports; GetMemberListForCodeCheckAISC9 uses this list for
        /// every filter except 2, which passes null.
        /// </summary>
        public static int[] CurrentAisc9ImplementedTypes = { (int)SecTypeNew.States.WIDE_FLANGE, (int)SecTypeNew.States.BOX_13,
                (int)SecTypeNew.States.PIPE_13, (int)SecTypeNew.States.C_CHANNEL_13, (int)SecTypeNew.States.RECTANGULAR_13,
                (int)SecTypeNew.States.PlateGirderDH, (int)SecTypeNew.States.TEE_MAT, (int)SecTypeNew.States.DOUBLE_ANGLE_13 };

        /// <summary>
        /// applicableType values 0 to 4 map to fixed flag pairs for GetMemberSortedList; any other
        /// value returns an empty list.
        /// </summary>
        public static IList GetMemberListForCodeCheckAISC9(int applicableType, IList gmList)
        {
            if (applicableType == 0)
            {
                return DbGenericMember.GetMemberSortedList(CurrentAisc9ImplementedTypes, false, false, gmList).GetValueList();
            }
            if (applicableType == 1)
            {
                return DbGenericMember.GetMemberSortedList(CurrentAisc9ImplementedTypes, true, false, gmList).GetValueList();
            }
            if (applicableType == 2)
            {
                return DbGenericMember.GetMemberSortedList(null, true, true, gmList).GetValueList(); //all prestressed types
            }
            if (applicableType == 3)
            {
                return DbGenericMember.GetMemberSortedList(CurrentAisc9ImplementedTypes, false, true, gmList).GetValueList();
            }
            if (applicableType == 4)
            {
                return DbGenericMember.GetMemberSortedList(CurrentAisc9ImplementedTypes, true, true, gmList).GetValueList();
            }
            return new ArrayList();
        }

        /// <summary>
        /// For h/t = 100, kc = 4.05 / 100^0.46, about 0.49; at or below 70 kc is 1.0. The jump at
        /// 70 (4.05 / 70^0.46 is about 0.59) is part of the rule.
        /// </summary>
        public static double GetKc1989(double hot)
        {
            if (hot > 70)
            {
                return 4.05 / Math.Pow(hot, 0.46);
            }
            return 1.0;
        }
        //For Web (table B5.1 in AISC 14) F3 (Table B4.1) 9th Ed. Page 6-39
        public static bool NeedToUseChapterG(double fyksi, double hotw)
        {
            // For Fy = 36 ksi the limit is 970 / 6 = 161.7, so a web with h/tw above that goes to
            // chapter G.
            if (hotw > 970.0 / Math.Sqrt(fyksi)) //B5.3a, 
            {
                return true;
            }
            return false;
        }

        //Page 6-34
        public static Int2D GetClassification4FlangeFlexureRolled(double fyKsf, double bot)  //(fy in ksf), (bt in inch) (Rolled)
        {
            return new Int2D(GetTableB5d1Case1(fyKsf, bot), 1);
        }

        //Case: 1. Flanges of rolled I-shaped sections
        public static int GetTableB5d1Case1(double fyKsf, double bot)  //(fyksf in ksf), (bt in inches)
        {
            // fyKsf / 144 converts ksf to ksi, so the limits below are the ksi forms. For Fy = 36
            // ksi (5184 ksf), limit1 = 6, so b/t <= 10.83 is compact and b/t <= 15.83 is
            // noncompact.
            double limit1 = Math.Sqrt(fyKsf / 144.0);
            if (bot <= 65 / limit1)
            {
                return 1;
            }
            if (bot <= 95 / limit1)
            {
                return 2;
            }
            return 3;
        }

        //Case: 3. Flanges of channels
        public static int GetTableB5d1Case3(double fyKsf, double bot)  //(fyksf in ksf), (bt in inches)
        {
            double limit1 = Math.Sqrt(fyKsf / 144.0);
            if (bot <= 95 / limit1)
            { //flexure is most likely to cntrol, therefore NO BUCKLING TERM ( ksoil)
                return 2;
            }
            return 3;
        }

        //Case: 4. Flanges of I Sections and channels of hybrid/ welded girders
        public static int GetTableB5d1Case4(double fyKsf, double kc, double bot) //(fyksf in ksf), (bt in inches)
        {
            // kc divides Fy inside the root, so a smaller kc lowers the limit; kc of 0 gives an
            // infinite limit1 and always returns 3.
            double limit1 = Math.Sqrt(fyKsf / 144 / kc);
            if (bot <= 95 / limit1)
            { //flexure is most likely to cntrol, therefore NO BUCKLING TERM ( ksoil)
                return 2;
            }
            return 3;
        }

        //case 5 unstiffened
        public static int GetTableB5d1Case5Unstiffened(double fyKsf, double bot)
        {
            double limit1 = Math.Sqrt(fyKsf / 144.0);
            if (bot <= 76 / limit1)
            { //flexure is most likely to cntrol, therefore NO BUCKLING TERM ( ksoil)
                return 2;
            }
            return 3;
        }

        public static int GetTableB5d1Case9Stiffened(double fyKsf, double bot)
        {
            double limit1 = Math.Sqrt(fyKsf / 144.0);
            if (bot <= 253 / limit1)
            { //flexure is most likely to cntrol, therefore NO BUCKLING TERM ( ksoil)
                return 2;
            }
            return 3;
        }

        public static int GetTableB5d1Case11Web(double fyKsf, double depth, double webThickness, double faKsf)
        {
            double limit1 = Math.Sqrt(fyKsf / 144.0);
            // pKsf is a ratio, fa/Fy, so it is unitless as long as both arguments are in ksf.
            double pKsf = faKsf / fyKsf;
            double limit2 = 0;
            if (pKsf > 0.16)
            {
                limit2 = 257.0 / limit1;
            }
            else
            {
                // Above fa/Fy = 0.16 the limit is a flat 257/sqrt(Fy); below it, the limit falls
                // linearly from 640/sqrt(Fy). For Fy = 36 at fa/Fy = 0.1 it is 106.7 * 0.626,
                // about 66.8.
                limit2 = 640.0 / limit1 * (1.0 - 3.74 * pKsf);
            }

            // Returns only 1 or 2, so a web is never classed slender by this case.
            if (depth / webThickness <= limit2) { return 1; }
            return 2;
        }

        public static Int2D GetClassificationForBox(double fyKsf, double bot)
        {
            double limit1 = Math.Sqrt(fyKsf / 144.0);
            // For Fy = 36 ksi the box limits are b/t 31.7 for class 1 and 39.7 for class 2; Y is
            // always 7.
            if (bot <= 190 / limit1)
            {
                return new Int2D(1, 7);
            }
            if (bot <= 238 / limit1)
            {
                return new Int2D(2, 7);
            }
            return new Int2D(3, 7);
        }
    }
}
