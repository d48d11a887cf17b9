/*
 * Base for tip curves stored as parallel ZV, QV and QD arrays. It also provides a shared builder
 * that places five fixed-fraction points up to capacity QMC, plus up to two more that depend on
 * the given ratios.
 */
using System;
using Math = System.Math;

namespace com.solvetix.SoilUtil
{
    /// <summary>
    /// Summary description for SoilQz.
    /// </summary>
    public abstract class SoilQz : SoilCurve
    {
        public double[] ZV;
        public double[] QV;
        public double[] QD;

        public SoilQz(double piled, double zm, int codeType) : base(piled, zm, codeType)
        {
        }

        public void CreateAPI2005ForceDispCurve(double QMC, double pileD, double rrt, double aOne, double aTwo, double aThree)
        {
            // For rrt 0.8, aOne 0.1, aTwo 0.15 and aThree 0.2 there are seven points. If aTwo does
            // not exceed aOne, the aThree point lands at index 5 instead.
            int KNEW = 5;
            if (rrt != 1.0)
            {
                if (aTwo > aOne) KNEW++;
                if (aThree > aOne && aThree > aTwo) KNEW++;
            }

            ZV = new double[KNEW];
            QV = new double[KNEW];
            QD = new double[KNEW];

            double ZONE = aOne * PILED;
            // Each displacement fraction, from 0.02 to 1.0, pairs with the force fraction at the
            // same index, from 0.25 to 1.0.
            ZV[0] = ZONE * 0.02;
            ZV[1] = ZONE * 0.13;
            ZV[2] = ZONE * 0.42;
            ZV[3] = ZONE * 0.73;
            ZV[4] = ZONE;

            QV[0] = QMC * 0.25;
            QV[1] = QMC * 0.50;
            QV[2] = QMC * 0.75;
            QV[3] = QMC * 0.90;
            QV[4] = QMC;

            if (rrt != 1.0)
            {
                int I = 5;
                if (aTwo > aOne)
                {
                    ZV[5] = aTwo * PILED;
                    QV[5] = QMC;
                    I++;
                }

                if (aThree > aOne && aThree > aTwo)
                {
                    QV[I] = QMC * rrt;
                    ZV[I] = aThree * PILED;
                }
            }

            // QD copies QV point by point.
            for (int I = 0; I < KNEW; I++)
                QD[I] = QV[I];
        }
    }
}
