/*
 * Computes code-check values for a tube section from its outside-diameter-to-wall-thickness ratio,
 * classifying it against 3300/Fy and copying each flexural and shear allowable to both axes.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;


namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc9SecTube : SecTubeAisc, IAisc9CC
    {
        public double B5d1htw;
        // ------------------ constructor -------------------

        public Aisc9SecTube(SecAISC sec) : base(sec)
        { }

        public Aisc9SecTube(string name, SecTube s) : base(name, s) { }

        //--------------------- get/set ------------------------



        public double Get_Dot()
        {
            return OutsideDiameter / WallThickness;
        }

        public double GetB5d1htw()
        {
            // A positive stored value is returned as is, and zero or less triggers a fresh D/t.
            if (B5d1htw <= 0)
            {
                B5d1htw = Get_Dot();
            }
            return B5d1htw;
        }

        public double GetB5d1btf()
        {
            return GetB5d1htw();
        }

        public Int2D GetClassification(double fyKsf)
        {
            // Dividing by 144 turns ksf into ksi: Fy 5184 ksf gives 36 ksi, a limit of about 91.7,
            // so D/t 50 yields class 1.
            double fyKsi = fyKsf / 144;
            double check = Get_Dot();
            double criterion = 3300 / fyKsi;
            if (check <= criterion)
            {
                return new Int2D(1, 12);
            }
            else
            {
                return new Int2D(2, 12);
            }
        }

        public void SetFb(double axialStress, Aisc9Allowables allowables, AiscMemberCCData memCC, double m1Om2)
        {
            if (memCC.ScFlangeFlexure == null)
            {
                memCC.ScFlangeFlexure = GetClassification(memCC.Fy);
            }
            // The classification's X component selects the F3 tube equation.
            DoubleString dbF3 = allowables.GetFbF3Tube(memCC.ScFlangeFlexure.X);
            allowables.FbxKsi = dbF3.Data;
            allowables.FbxEqn = dbF3.Comment;
            // Web classification falls back to the flange result only when not already set.
            if (memCC.ScWebFlexure == null)
            {
                memCC.ScWebFlexure = memCC.ScFlangeFlexure;
            }
            allowables.FbyKsi = allowables.FbxKsi;
            allowables.FbyEqn = allowables.FbxEqn;
        }

        public bool SetFvF4G3(Aisc9Allowables allowables)
        {
            double htw = Get_Dot();
            // D/t stands in for h/tw when setting shear.
            allowables.SetFvy(htw);
            allowables.FvxKsi = allowables.FvyKsi;
            allowables.FvxEqn = allowables.FvyEqn;
            return true;
        }

        /// <summary>
        /// Tubes are never treated as plate girders, whatever the yield stress.
        /// </summary>
        public bool IsPlateGirder(double fyksi)
        {
            return false;
        }
    }
}
