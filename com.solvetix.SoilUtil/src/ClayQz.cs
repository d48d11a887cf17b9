/*
 * Tip curve for clay: it blends tip parameters between two layers, takes CU from STR, and turns
 * capacity QMC = BCF * CU * area * RT into ZV, QV and QD points. Codes 0 and 1 give one or three
 * points from this class. Any other code uses the shared five-to-seven point builder in SoilQz.
 */
using System;
using Math = System.Math;

namespace com.solvetix.SoilUtil
{
    /// <summary>
    /// Summary description for ClayQz.
    /// </summary>
    public class ClayQz : SoilQz
    {
        public double TRT;
        public double ATWO;
        public double ATHREE;
        public double DT;
        /// <summary>
        /// BCF multiplies CU directly in the capacity, so the default 9.0 sets capacity to nine
        /// times CU per unit area.
        /// </summary>
        public double BCF = 9.0;
        public double RRT = 1.0;
        public double AONE = 0.1;
        public double RT = 1.0;
        public double SENST = 1.0;
        public double GMODT = 1.0;
        public double QRC = 1.0;
        public double CU = 1.0;



        public ClayQz(double piled, double zm, int codeType)
            : base(piled, zm, codeType)
        {
        }



        public override double SetParameters(SoilCurve scA1, SoilCurve scB1)
        {
            ClayQz scA = (ClayQz)scA1;
            ClayQz scB = (ClayQz)scB1;

            double FAC = base.SetParameters(scA, scB);
            double F = 1 - FAC;


            BCF = F * scB.BCF + FAC * scA.BCF;

            // The ratios start from scB. When either layer has RRT other than 1, a layer whose RRT
            // is 1 gets ATWO and ATHREE rebuilt as AONE plus one and two TOLK steps. Both sides
            // then increase before they are blended.
            AONE = scB.AONE;
            ATWO = scB.ATWO;
            ATHREE = scB.ATHREE;

            double AT2 = scA.ATWO;
            double AT1 = scA.ATHREE;

            if (scB.RRT != 1.0 || scA.RRT != 1.0)
            {
                if (scB.RRT == 1.0)
                {
                    ATWO = AONE + TOLK;
                    ATHREE = ATWO + TOLK;
                }
                else if (scA.RRT == 1.0)
                {
                    AT2 = scA.AONE + TOLK;
                    AT1 = AT2 + TOLK;
                }

                // With F = 0.5, ATWO 0.2 from scB and AT2 0.3 from scA give ATWO = 0.25.
                ATWO = F * ATWO + FAC * AT2;
                ATHREE = F * ATHREE + FAC * AT1;
                RRT = F * scB.RRT + FAC * scA.RRT;
            }

            TRT = F * scB.TRT + FAC * scA.TRT;
            // AONE here already holds scB.AONE from above, so this is a normal blend of the two
            // layers.
            AONE = F * AONE + FAC * scA.AONE;
            RT = F * scB.RT + FAC * scA.RT;
            DT = F * scB.DT + FAC * scA.DT;
            SENST = F * scB.SENST + FAC * scA.SENST;
            CU = F * scB.CU + FAC * scA.CU;

            return FAC;
        }


        public override void SetParameters()
        {
            base.SetParameters();
            CU = STR;
        }


        public override void ComputeForceDispCurve()
        {
            double APIL = 0.7853981633974483 * PILED * PILED;
            double QMC = BCF * CU * APIL * RT;

            // Codes 0 and 1 take the one-or-three point path; every other code takes the shared
            // builder.
            if (CodeType == 0 || CodeType == 1)
                 ComputeForceDispCurve1(QMC);
            else CreateAPI2005ForceDispCurve(QMC, PILED, RRT, AONE, ATWO, ATHREE);
        }


        public void ComputeForceDispCurve1(double QMC)
        {
            // One point at AONE * PILED when RRT is 1. Otherwise three points: the peak at AONE,
            // the peak held to ATWO, then QMC * RRT at ATHREE. For example QMC = 100 and RRT = 0.7
            // give QV = 100, 100, 70.
            int KNEW = 1;

            if (RRT != 1.0) KNEW = 3;

            ZV = new double[KNEW];
            QV = new double[KNEW];
            QD = new double[KNEW];

            QV[0] = QMC;
            QD[0] = QMC;

            if (KNEW != 1)
            {
                // The residual is kept in the QRC field as well as in the arrays.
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
