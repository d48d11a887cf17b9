/*
 * Abstract clay base for curves that hold YV, PV and PD points: it blends clay coefficients
 * between two bracketing layers and fills EFIF and SCK from small strength-keyed tables when they
 * are still zero. The two-layer SetParameters runs the base depth interpolation first and reuses
 * its weight FAC. The no-argument SetParameters scales STR by 1000, picks a row from CU0, and sets
 * only the fields still unset.
 */
using System;
using Math = System.Math;

namespace com.solvetix.SoilUtil
{
    /// <summary>
    /// Summary description for ClayPy.
    /// </summary>
    public abstract class ClayPy : SoilPy
    {
        /// <summary>
        /// CU0 holds six bounds; EF and SKT hold five entries, one for each interval between
        /// neighbouring bounds.
        /// </summary>
        public static double[] CU0 = new double[6] { 250, 500, 1000, 2000, 4000, 8000 };
        public static double[] EF = new double[5] { 2.0, 1.0, 0.7, 0.5, 0.4 };
        public static double[] SKT = new double[5] { 30.0, 100.0, 500.0, 1000.0, 2000.0 };

        public double EFIF;
        public double P2;
        public double YC;
        public double SCK;
        public double EMPA;
        public double EMPF;
        public double COEFJ = 0.5;
        public double RL = 1.0;
        public double EL = 1.0;
        public double DL;


        public ClayPy(double piled, double zm, int codeType)
            : base(piled, zm, codeType)
        {
        }



        public override double SetParameters(SoilCurve scA1, SoilCurve scB1)
        {
            ClayPy scA = (ClayPy) scA1;
            ClayPy scB = (ClayPy) scB1;

            double FAC = base.SetParameters(scA, scB);
            double F = 1 - FAC;


            // FAC weights scA and F = 1 - FAC weights scB; with FAC = 0.25 each field is 0.75 of
            // scB plus 0.25 of scA.
            COEFJ = F * scB.COEFJ + FAC * scA.COEFJ;
            SCK = F * scB.SCK + FAC * scA.SCK;
            EMPA = F * scB.EMPA + FAC * scA.EMPA;
            EMPF = F * scB.EMPF + FAC * scA.EMPF;
            EFIF = F * scB.EFIF + FAC * scA.EFIF;

            return FAC;
        }

        public override void SetParameters()
        {
            base.SetParameters();
            double CU1 = 1000.0 * STR;
            int I = 0;

            if (CU1 >= CU0[0])
            {
                for (int II = 1; II < 6; II++)
                {
                    I = II - 1;
                    if (CU1 <= CU0[II]) break;
                }
            }

            // Zero counts as not given, so a value supplied or blended earlier is kept.
            if (EFIF == 0)
            {
                var E1 = EF[I];
                EFIF = 0.01 * E1;
            }

            if (SCK == 0)
            {
                var SK = SKT[I];
                SCK = SK * 1.728;
            }
        }
    }
}
