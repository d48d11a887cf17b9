/*
 * Holds the ratios that shape beam-column curves: each rigidity triple scales an elastic stiffness
 * for the later curve segments, and each strength ratio scales a yield strength to later peak
 * values. MatBeamColumn's numeric Set reads these ratios after filling zero entries through
 * SetDefaultsForIndividuals. The preset methods overwrite the whole set, the SetAll methods
 * overwrite only stiffness or only strength, and the EqualD methods compare field by field through
 * the vector types' EqualD.
 */
namespace com.solvetix.CapView.Objects
{
    using com.solvetix.Objects;

    public class MatBeamColRatio : CapObject
    {
        /// <summary>
        /// Written as 0 by the tubular preset and 2 by the API joint preset; EqualD compares it,
        /// but EqualDStiffness and EqualDStrength do not.
        /// </summary>
        public int CurvatureFlag = 0;

        public Double3D MyRigidity = new Double3D();
        public Double2D MyRatio = new Double2D();

        public Double3D MzRigidity = new Double3D();
        public Double2D MzRatio = new Double2D();

        public Double3D TRigidity = new Double3D();
        public Double2D TRatio = new Double2D();

        public Double3D ARigidity = new Double3D();
        public Double3D ARatio = new Double3D();

        public MatBeamColRatio()
        {
        }
        /// <summary>
        /// Each vector is replaced by a new instance built from the source's vector rather than
        /// shared by reference. A null source leaves the freshly constructed vectors.
        /// </summary>
        public MatBeamColRatio(MatBeamColRatio m)
        {
            if (m != null)
            {
                SetMatBeamColRatio(m);
            }
        }
        private void SetMatBeamColRatio(MatBeamColRatio m)
        {
            MyRigidity = new Double3D(m.MyRigidity);
            MzRigidity = new Double3D(m.MzRigidity);
            TRigidity = new Double3D(m.TRigidity);
            ARigidity = new Double3D(m.ARigidity);

            MyRatio = new Double2D(m.MyRatio);
            MzRatio = new Double2D(m.MzRatio);
            TRatio = new Double2D(m.TRatio);
            ARatio = new Double3D(m.ARatio);

            CurvatureFlag = m.CurvatureFlag;
        }
        public void SetDefaults()
        {
            SetDefaultsForTubular();
        }
        /// <summary>
        /// Derives all four rigidity triples from eRatio as eRatio, eRatio/3.5 and a tenth of that,
        /// and the strength ratios from fu2fyRatio and 1.1 times it. For eRatio 0.035 and
        /// fu2fyRatio 1.2 the triples are 0.035, 0.01, 0.001 and the ratios are 1.2 and 1.32, while
        /// ARatio.Third stays 1.0.
        /// </summary>
        public void SetDefaultsForAPIJointStrength(double eRatio, double fu2fyRatio)
        {
            double eSM = eRatio / 3.5;
            double eUT = eSM * 0.1;

            ARigidity.First = eRatio;
            ARigidity.Second = eSM;
            ARigidity.Third = eUT;

            MyRigidity.First = eRatio;
            MyRigidity.Second = eSM;
            MyRigidity.Third = eUT;

            MzRigidity.First = eRatio;
            MzRigidity.Second = eSM;
            MzRigidity.Third = eUT;

            TRigidity.First = eRatio;
            TRigidity.Second = eSM;
            TRigidity.Third = eUT;

            double fSM = fu2fyRatio;
            double fUT = fSM * 1.1;

            MyRatio.First = fSM;
            MyRatio.Second = fUT;

            MzRatio.First = fSM;
            MzRatio.Second = fUT;

            TRatio.First = fSM;
            TRatio.Second = fUT;

            ARatio.First = fSM;
            ARatio.Second = fUT;
            ARatio.Third = 1.0;

            CurvatureFlag = 2;
        }
        /// <summary>
        /// Touches only the rigidity triples; the strength ratios and CurvatureFlag keep their
        /// values.
        /// </summary>
        public void SetAllRigidityTo(double ratio)
        {
            ARigidity.First = ratio;
            ARigidity.Second = ratio;
            ARigidity.Third = ratio;

            MyRigidity.First = ratio;
            MyRigidity.Second = ratio;
            MyRigidity.Third = ratio;

            MzRigidity.First = ratio;
            MzRigidity.Second = ratio;
            MzRigidity.Third = ratio;

            TRigidity.First = ratio;
            TRigidity.Second = ratio;
            TRigidity.Third = ratio;
        }
        /// <summary>
        /// Unlike SetAllRigidityTo, this also overwrites ARatio.Third, the only third strength
        /// entry. Rigidities and CurvatureFlag are left untouched.
        /// </summary>
        public void SetAllStrengthRatiosTo(double ratio)
        {

            MyRatio.First = ratio;
            MyRatio.Second = ratio;

            MzRatio.First = ratio;
            MzRatio.Second = ratio;

            TRatio.First = ratio;
            TRatio.Second = ratio;

            ARatio.First = ratio;
            ARatio.Second = ratio;
            ARatio.Third = ratio;
        }
        /// <summary>
        /// Full tubular preset, also reached through SetDefaults; every entry is overwritten and
        /// CurvatureFlag becomes 0.
        /// </summary>
        public void SetDefaultsForTubular()
        {
            ARigidity.First = 0.03;
            ARigidity.Second = 0.01;
            ARigidity.Third = 0.002;

            MyRigidity.First = 0.5;
            MyRigidity.Second = 0.01;
            MyRigidity.Third = 0.002;

            MzRigidity.First = 0.5;
            MzRigidity.Second = 0.01;
            MzRigidity.Third = 0.002;

            TRigidity.First = 0.03;
            TRigidity.Second = 0.01;
            TRigidity.Third = 0.002;

            MyRatio.First = 1.2;
            MyRatio.Second = 1.273;

            MzRatio.First = 1.2;
            MzRatio.Second = 1.273;

            TRatio.First = 1.45;
            TRatio.Second = 1.5;

            ARatio.First = 1.45;
            ARatio.Second = 1.5;
            ARatio.Third = 1.0;

            CurvatureFlag = 0;
        }
        /// <summary>
        /// Fills only entries that are exactly zero and keeps the rest, so values already set
        /// survive. Within a triple the order matters: a missing second entry is derived from the
        /// first, which may have just been filled, and the third from the second. An all-zero
        /// MyRigidity becomes 0.5, 0.5/50 = 0.01 and 0.01/5 = 0.002, matching the tubular preset.
        /// An ARigidity first entry of 0.06 gives 0.02 and 0.004.
        /// </summary>
        public void SetDefaultsForIndividuals()
        {
            if (ARigidity.First == 0) ARigidity.First = 0.03;
            if (ARigidity.Second == 0) ARigidity.Second = ARigidity.First / 3.0;
            if (ARigidity.Third == 0) ARigidity.Third = ARigidity.Second / 5.0;

            if (TRigidity.First == 0) TRigidity.First = 0.03;
            if (TRigidity.Second == 0) TRigidity.Second = TRigidity.First / 3.0;
            if (TRigidity.Third == 0) TRigidity.Third = TRigidity.Second / 5.0;

            if (MyRigidity.First == 0) MyRigidity.First = 0.5;
            if (MyRigidity.Second == 0) MyRigidity.Second = MyRigidity.First / 50.0;
            if (MyRigidity.Third == 0) MyRigidity.Third = MyRigidity.Second / 5.0;
            
            if (MzRigidity.First == 0) MzRigidity.First = 0.5;
            if (MzRigidity.Second == 0) MzRigidity.Second = MzRigidity.First / 50.0;
            if (MzRigidity.Third == 0) MzRigidity.Third = MzRigidity.Second / 5.0;

            if (MyRatio.First == 0) MyRatio.First = 1.2;
            if (MyRatio.Second == 0) MyRatio.Second = 1.273;

            if (MzRatio.First == 0) MzRatio.First = 1.2;
            if (MzRatio.Second == 0) MzRatio.Second = 1.273;

            if (TRatio.First == 0) TRatio.First = 1.45;
            if (TRatio.Second == 0) TRatio.Second = 1.5;

            if (ARatio.First == 0) ARatio.First = 1.45;
            if (ARatio.Second == 0) ARatio.Second = 1.5;
            if (ARatio.Third == 0) ARatio.Third = 1.0;
        }
        /// <summary>
        /// Compares the four rigidity triples only, and the first mismatch returns false.
        /// </summary>
        public bool EqualDStiffness(MatBeamColRatio m)
        {
            if (!MyRigidity.EqualD(m.MyRigidity)) return false;
            if (!MzRigidity.EqualD(m.MzRigidity)) return false;
            if (!TRigidity.EqualD(m.TRigidity)) return false;
            if (!ARigidity.EqualD(m.ARigidity)) return false;
            return true;
        }
        public bool EqualDStrength(MatBeamColRatio m)
        {
            if (!MyRatio.EqualD(m.MyRatio)) return false;
            if (!MzRatio.EqualD(m.MzRatio)) return false;
            if (!TRatio.EqualD(m.TRatio)) return false;
            if (!ARatio.EqualD(m.ARatio)) return false;
            return true;
        }
        public bool EqualD(MatBeamColRatio m)
        {
            if (CurvatureFlag != m.CurvatureFlag) return false;
            if (!EqualDStiffness(m)) return false;
            if (!EqualDStrength(m)) return false;
            return true;
        }


    }
}
