/*
 * Lateral sand curve: it blends friction angle, weight, stiffness and related fields between two
 * layers and reads coefficients C1 to C3 from tables keyed by PHI. SK comes either from SCK or
 * from a table scaled by 1.728. The curve builder takes the smaller of two capacity expressions
 * and fills nine equally spaced points. PV follows a tanh shape with factor A2, and PD follows one
 * with factor 0.9.
 */
using System;
using Math = System.Math;

namespace com.solvetix.SoilUtil
{
    /// <summary>
    /// Summary description for SandPy.
    /// </summary>
    public class SandPy : SoilPy
    {
        public double C1;
        public double C2;
        public double C3;
        public double PUS;
        public double PUD;
        public double PUM;
        public double PHI;
        public double EK0;
        public double YU;
        public double SCK;
        public double SK;
        public double DL;
        public double RL = 1.0;
        public double AS = -1.0;
        public double BS = -1.0;
        public double AC = -1.0;
        public double BC = -1.0;




        /// <summary>
        /// The C tables run in parallel with the angles in PCAPI, and INTR14KODE1 interpolates them
        /// by PHI. For PHI = 25, C1 = 1.13 + 0.22 * (25 - 24) / 2 = 1.24.
        /// </summary>
        public static double[] C1API = new double[11] { 0.75,  0.89, 1.13, 1.35, 1.61, 1.92,  2.29, 2.76, 3.30, 4.00, 4.69 };
        public static double[] C2API = new double[11] { 1.58,  1.74, 1.96, 2.15, 2.38, 2.65,  3.00, 3.29, 3.68, 4.00, 4.35 };
        public static double[] C3API = new double[11] { 8.70, 10.40, 13.4, 17.6, 22.3, 28.6, 36.50, 47.2, 60.0, 80.0, 104.6 };
        public static double[] PCAPI = new double[11] { 19.99, 22.00, 24.0, 26.0, 28.0, 30.0, 32.00, 34.0, 36.0, 38.0, 40.01 };

        public static double[] AWTK = new double[5] { 10.7,  10.7, 44.1, 157.9, 277.3 };
        public static double[] BWTK = new double[5] { 10.7,  10.7, 33.0,  93.4, 154.2 };
        /// <summary>
        /// BWTK values are paired with these angles for the SK lookup.
        /// </summary>
        public static double[] PKAPI = new double[5] { 27.99, 29.0, 30.0,  36.0, 40.01 };



        public SandPy(double piled, double zm, int codeType) : base(piled, zm, codeType)
        {
        }



        public override double SetParameters(SoilCurve scA1, SoilCurve scB1)
        {
            SandPy scA = (SandPy) scA1;
            SandPy scB = (SandPy) scB1;

            double FAC = base.SetParameters(scA, scB);
            double F = 1 - FAC;


            PHI = F * scB.PHI + FAC * scA.PHI;
            GAMMA = F * scB.GAMMA + FAC * scA.GAMMA;
            GMOD = F * scB.GMOD + FAC * scA.GMOD;
            EK0 = F * scB.EK0 + FAC * scA.EK0;
            SCK = F * scB.SCK + FAC * scA.SCK;
            GAP = F * scB.GAP + FAC * scA.GAP;

            double ZCA = scA.ZCRIT;
            if (ZCA == -1.0) ZCA = 5.0 * PILED;

            ZCRIT = F * scB.ZCRIT + FAC * ZCA;
            RL = F * scB.RL + FAC * scA.RL;
            DL = F * scB.DL + FAC * scA.DL;

            C1 = INTR14KODE1(C1API, PCAPI, PHI);
            C2 = INTR14KODE1(C2API, PCAPI, PHI);
            C3 = INTR14KODE1(C3API, PCAPI, PHI);
            // An SCK larger than TOLK overrides the table. Otherwise SK is interpolated from BWTK
            // by PHI and then scaled.
            if (SCK > TOLK) SK = SCK;
            else
            {
                SK = INTR14KODE1(BWTK, PKAPI, PHI);
                SK *= 1.728;
            }
            return FAC;
        }

        public override void SetParameters()
        { 
            // Only PHI is set, taken from STR in the same units.
            PHI = STR;
        }

        
        public override void ComputeForceDispCurve()
        {
            ComputeForceDispCurve1();
        }

        public void ComputeForceDispCurve1()
        {
            YV = new double[9];
            PV = new double[9];
            PD = new double[9];

            // PS and PD2 are per-depth rates. PUS and PUD multiply them by ZM, and the smaller
            // product sets both PU (times TRIB) and the rate PUM.
            double PS = (C1 * ZM + C2 * PILED) * GAMMA;
            double PD2 = C3 * PILED * GAMMA;

            PUS = PS * ZM;
            PUD = PD2 * ZM;

            if (PUS <= PUD)
            {
                PUM = PS;
                PU = PUS * TRIB;
            }
            else
            {
                PUM = PD2;
                PU = PUD * TRIB;
            }

            // The floors keep the divisions by PUM and SK below nonzero and the curve positive.
            if (PUM < TOLK) PUM = TOLK;
            if (PU < TOLK) PU = TOLK;

            AC = 0.9;

            // For ZM / PILED = 1, A2 = 2.2. From ZM / PILED = 2.625 downward in depth it is held
            // at 0.9.
            double A2 = 3.0 - 0.8 * ZM / PILED;
            if (A2 <= 0.9) A2 = 0.9;
            YU = 3.0 * A2 * PUM / SK;

            // Nine steps of YU / 9 place the last point exactly at YU.
            double YINC = YU / 9.0;

            for (int I = 0; I < 9; I++)
            {
                YV[I] = (1.0 + I) * YINC;
                double XX = SK * YV[I] / PUM;
                PV[I] = A2 * PU * Math.Tanh(XX / A2);
                PD[I] = AC * PU * Math.Tanh(XX / AC);
            }

        }

    }
}
