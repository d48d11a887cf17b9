/*
 * Holds the geometry ratios, forces and punching shear stresses for one brace meeting a chord.
 * SetChordAndBrace derives TAU, BETA, QB, GAMMA, the brace angle and the chord yield stress. The
 * force setters store forces and recompute punching shear from those values, so geometry must be
 * set first, as the full constructor does. CalculateAllowables and CalculateIRs are virtual and
 * empty here; CalculateAll runs them in that order. GetStrengths scales Pa, MaIP and MaOP, which
 * this class never assigns.
 */
using System;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.CodeCheck
{
    #region *** Abstract Chord and Brace ***

    /// <summary>
    /// This is abstract brace data holder.
    /// </summary>
    public class ChordAndBrace
    {
        public CodeCheckBrace Chord;
        public CodeCheckBrace Brace;

        public double STRINC;

        public static string[] IRShortLabels =
            { "UR1", "UR2", "UR3", "UR4", "UR5"};

        /// <summary>
        /// TAU and BETA stay 1 unless the chord's wall thickness or outside diameter is positive,
        /// which also avoids dividing by zero.
        /// </summary>
        public double TAU = 1;
        public double BETA = 1;
        public double Pc, MIPC, MOPC;
        public double PB, MIPB, MOPB;
        public double FYCHRD;
        public double GAMMA;
        public double THETA;
        public double SinTheta;

        /// <summary>
        /// TauE keeps 1 here, while GammaE is reset to GAMMA on every SetChordAndBrace call.
        /// </summary>
        public double TauE = 1;
        public double GammaE;
        public double QB = 1;

        public double QuAX, QuIPB, QuOPB;
        public double Pa, MaIP, MaOP;
        public bool RingStiffened;

        public double[] IRs;

        public ChordAndBrace(CodeCheckBrace chord, CodeCheckBrace brace,
                             double strInc, bool ringStiffened, double pb, double mipb, double mopb, double pc, double mipc, double mopc)
        {
            Chord = chord;
            Brace = brace;
            STRINC = strInc;
            RingStiffened = ringStiffened;
            // Geometry is set before the brace forces because punching shear uses TAU, SinTheta
            // and the brace tube.
            SetChordAndBrace(chord, brace);
            SetChordForces(pc, mipc, mopc);
            SetBraceForces(pb, mipb, mopb);
        }

        public virtual void CalculateAll()
        {
            CalculateAllowables();
            CalculateIRs();
        }
                             
        /// <summary>
        /// Sets geometry only; forces stay zero, and STRINC and RingStiffened keep their defaults
        /// until assigned.
        /// </summary>
        public ChordAndBrace(CodeCheckBrace chord, CodeCheckBrace brace)
        {
            SetChordAndBrace(chord, brace);
        }

        public void SetChordAndBrace(CodeCheckBrace chord, CodeCheckBrace brace)
        {
            Chord = chord;
            Brace = brace;

            if (Chord.Tube.WallThickness > 0)
                TAU = Brace.Tube.WallThickness / Chord.Tube.WallThickness;

            if (Chord.Tube.OutsideDiameter > 0)
                BETA = Brace.Tube.OutsideDiameter / Chord.Tube.OutsideDiameter;

            SetQB();

            GAMMA = Chord.Tube.GetGammaPnc();
            GammaE = GAMMA;
            // The sign of the brace angle is dropped, and THETA is in radians.
            THETA = Math.Abs(Brace.Angle) * Math.PI / 180;
            SinTheta = Math.Sin(THETA);

            FYCHRD = Chord.GetYieldStressForAPIJointCheck();
        }

        public void SetQB()
        {
            // QB is 1 for BETA up to 0.6, and 0.3/(BETA(1 - 0.833 BETA)) above it. Example: BETA =
            // 0.8 gives 0.3/(0.8 x 0.3336), about 1.124.
            QB = 1;

            if (BETA > 0.6)
                QB =0.3/(BETA * (1-0.833 * BETA));
        }

        /// <summary>
        /// Note that pressure is positive for grouting pressure which is acting inside the pipe
        /// @since 4.5
        /// </summary>
        /// <param name="aF">brace axial force</param>
        /// <param name="mipb">brace in-plane bending moment</param>
        /// <param name="mopb">brace out-of-plane bending moment</param>
        /// <param name="pressure">internal pressure</param>
        public void SetBraceForces(double aF, double mipb, double mopb, double pressure)
        {
            PB = aF;
            MIPB = mipb;
            MOPB = mopb;
            if (!Brace.IEndToJoint)
            {
                PB = -PB;
            }
            PB -= pressure;
            CalculateBracePunchingShear();
        }

        /// <summary>
        /// Unlike the overload with pressure, this one keeps the force signs. Like it, this one
        /// also refreshes punching shear.
        /// </summary>
        public void SetBraceForces(double pb, double mipb, double mopb)
        {
            PB = pb;
            MIPB = mipb;
            MOPB = mopb;
            CalculateBracePunchingShear();
        }

        private void CalculateBracePunchingShear()
        {
            // areaB is the tube wall area pi t (D - t). Each punching shear value is TAU times the
            // absolute nominal stress times sin THETA; a zero area or modulus leaves the matching
            // values as they were.
            double areaB =
                Math.PI * Brace.Tube.WallThickness * (Brace.Tube.OutsideDiameter - Brace.Tube.WallThickness);
            double sectionModule = Brace.Tube.GetSectionModulus();

            if (areaB > 0)
                VpAX = TAU * (Math.Abs(PB) / areaB) * SinTheta;
            if (sectionModule > 0)
            {
                VpIPB = TAU * (Math.Abs(MIPB) / sectionModule) * SinTheta;
                VpOPB = TAU * (Math.Abs(MOPB) / sectionModule) * SinTheta; ;
            }
        }

        public double VpAX, VpIPB, VpOPB;

        public void SetChordForces(double pc, double mipc, double mopc)
        {
            Pc = pc;
            MIPC = mipc;
            MOPC = mopc;
        }

        public virtual void CalculateAllowables()
        {

        }

        public virtual void CalculateIRs()
        {

        }

        public virtual void CalculateAllowables(double fs, double strInc)
        {

        }

        public virtual Double3D GetStrengths(double scaleFactor)
        {
            // Each strength is multiplied by scaleFactor, so the result is zero unless a subclass
            // sets Pa, MaIP and MaOP.
            return new Double3D(scaleFactor* Pa, scaleFactor* MaIP, scaleFactor* MaOP);
        }
    }
    #endregion //Brace data holder
}
