/*
 * Tip curve for sand: the no-argument SetParameters converts STR from degrees to radians in PHI.
 * It picks a bearing factor from a table on an exact angle match or from a closed formula
 * otherwise, and interpolates the limit EBVLIM. The two-layer SetParameters blends the remaining
 * fields and computes SIGBAR. The curve builder caps BCF * SIGBAR at EBVLIM and scales it by area
 * and RT. It then builds one or three points for codes 0 and 1, and the shared SoilQz curve for
 * other codes.
 */
using System;
using Math = System.Math;

namespace com.solvetix.SoilUtil
{
    /// <summary>
    /// Summary description for SandQz.
    /// </summary>
    public class SandQz : SoilQz
    {
        /// <summary>
        /// The three tables run in parallel by friction angle in degrees.
        /// </summary>
        public static double[] PHIT = new double[5] { 20.0, 25.0, 30.0, 35.0, 40.0 };
        public static double[] TNQT = new double[5] {  8.0, 12.0, 20.0, 40.0, 50.0 };
        public static double[] EBVTD = new double[5] {  40.0, 60.0, 100.0, 200.0, 250.0 };

        public double PHI;
        public double RRT = 1.0;
        public double TRT;
        public double AONE = 0.1;
        public double ATWO;
        public double RT = 1.0;
        public double ATHREE;
        public double SENST = 1.0;
        public double BCF;
        public double DT;
        public double STRT;
        public double GMODT;
        public double EBVLIM;
        public double SIGBAR;


        public SandQz(double piled, double zm, int codeType) : base(piled, zm, codeType)
        {
        }



        public override double SetParameters(SoilCurve scA1, SoilCurve scB1)
        {
            SandQz scA = (SandQz) scA1;
            SandQz scB = (SandQz) scB1;

            double FAC = base.SetParameters(scA, scB);
            double F = 1 - FAC;

            // These scB copies are the starting values for the ratio logic below; the later lines
            // replace most of them with blends.
            RRT = scB.RRT;
            TRT = scB.TRT;
            AONE = scB.AONE;
            ATWO = scB.ATWO;
            ATHREE = scB.ATHREE;
            RT = scB.RT;
            DT = scB.DT;
            SENST = scB.SENST;

            PHI = F * scB.PHI + FAC * scA.PHI;

            double OP = scA.OverPressure;
            // The average of both layers' unit weights times the depth step is added to scA's
            // overburden.
            SIGBAR = OP + (GAMMA + scA.GAMMA) * 0.5 * (ZM - scA.ZM);
            BCF = F * scB.BCF + FAC * scA.BCF;

            double A1 = scA.ATWO;
            double A2 = scA.ATHREE;

            if (RRT != 1.0 || scA.RRT != 1.0)
            {
                if (RRT != 1.0)
                {
                    // Only scA's ratios need rebuilding here, and only when its RRT is 1 while
                    // scB's is not.
                    if (scA.RRT == 1.0)
                    {
                        A1 = scA.AONE + TOLK;
                        A2 = A1 + TOLK;
                    }
                }
                else
                {
                    ATWO = scB.AONE + TOLK;
                    // Here ATHREE is built from the new ATWO, as in the clay tip curve.
                    ATHREE = ATWO + TOLK;
                }

                ATWO = F * ATWO + FAC * A1;
                ATHREE = F * ATHREE + FAC * A2;
                RRT = F * scB.RRT + FAC * scA.RRT;
            }

            TRT = F * scB.TRT + FAC * scA.TRT;
            AONE = F * AONE + FAC * scA.AONE;
            RT = F * scB.RT + FAC * scA.RT;
            DT = F * scB.DT + FAC * scA.DT;
            SENST = F * scB.SENST + FAC * scA.SENST;
            EBVLIM = F * scB.EBVLIM + FAC * scA.EBVLIM;
            return FAC;
        }



        public override void SetParameters()
        {
            // PHI is in radians for the formula, while STR stays in degrees for the table
            // comparisons.
            PHI = Math.PI * STR / 180.0;

            bool FOUND = false;
            double TNQ = 0.0;

            // Only an exact match uses the table; STR = 30 gives 20, while STR = 31 goes to the
            // formula.
            for (int I = 0; I < 5; I++)
            {
                if (STR == PHIT[I])
                {
                    TNQ = TNQT[I];
                    FOUND = true;
                }
            }

            if (FOUND == false)
            {
                // The factor is an exponential of (constant - PHI) * tan(PHI), divided by twice
                // the squared cosine of (constant + PHI / 2).
                double EV = (4.71238898038469 - PHI) * Math.Tan(PHI);
                double EVS = Math.Exp(EV);

                double DEN = 0.7853981633974483 + 0.5 * PHI;
                DEN = Math.Cos(DEN);
                double DEN1 = 2.0 * DEN * DEN;

                TNQ = EVS / DEN1;
            }

            BCF = TNQ;
            STRT = STR;
            GMODT = GMOD;

            // EBVLIM is derived only when it was not supplied, meaning it is at or below TOLK.
            if (EBVLIM <= TOLK)
            {
                if (STRT <= PHIT[0]) EBVLIM = EBVTD[0];
                else
                {
                    bool FOUND1 = false;
                    for (int I = 1; I < 5; I++)
                    {
                        if (STRT <= PHIT[I])
                        {
                            int II = I - 1;

                            // For STRT = 32 the match is at index 3, giving 100 + 2 * (200 - 100)
                            // / 5 = 140.
                            EBVLIM = EBVTD[II] +
                                (STRT - PHIT[II]) *
                                (EBVTD[I] - EBVTD[II]) / (PHIT[I] - PHIT[II]);
                            FOUND1 = true;
                            break;
                        }
                        else EBVLIM = EBVTD[4];
                    }
                    // Angles above 40 keep the last table value, 250.
                    if (FOUND1 == false) EBVLIM = EBVTD[4];
                }
            }
        }

        public override void ComputeForceDispCurve()
        {
            double APIL = 0.7853981633974483 * PILED * PILED;
            // The cap applies to the unit value before area and RT. For example BCF = 20 and
            // SIGBAR = 6 give 120, which is then limited to an EBVLIM of 100.
            double QMC = BCF * SIGBAR;

            if (QMC > EBVLIM) QMC = EBVLIM;

            QMC = QMC * APIL * RT;

            if (CodeType == 0 || CodeType == 1)
            {
                ComputeForceDispCurve1(QMC);
            }
            else
            {
                CreateAPI2005ForceDispCurve(QMC, PILED, RRT, AONE, ATWO, ATHREE);
            }
        }

        /// <summary>
        /// Same one-or-three point layout as the clay tip curve: the peak at AONE, the peak held to
        /// ATWO, and QMC * RRT at ATHREE.
        /// </summary>
        public void ComputeForceDispCurve1(double QMC)
        {
            int KNEW = 1;       // Number of data points defining Tip response

            if (RRT != 1.0) KNEW = 3;

            ZV = new double[KNEW];
            QV = new double[KNEW];
            QD = new double[KNEW];

            QV[0] = QMC;
            QD[0] = QMC;

            double QRC = 0.0;

            if (KNEW != 1)
            {
                QRC = QMC * RRT;
                QV[1] = QMC;
                QV[2] = QRC;
                QD[1] = QMC;
                QD[2] = QRC;
            }

            double ZONE = AONE * PILED;
            ZV[0] = ZONE;

            if (KNEW != 1)
            {
                double ZTWO = ATWO * PILED;
                ZV[1] = ZTWO;
                double ZTHREE = ATHREE * PILED;
                ZV[2] = ZTHREE;
            }
        }

    }
}
