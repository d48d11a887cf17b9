/*
 * Side-friction style curve for clay: it blends parameters between two layers and derives SU from
 * STR scaled by a factor based on STR / SIGBAR. It then turns TONE = EMPKL * EMPKS * SU * PILED *
 * PI * TRIB * RA into ZV, TV and TD points. Codes 0 and 1 give one or three points. Any other code
 * gives five fixed-fraction points plus up to two points that depend on ratios.
 */
using System;
using Math = System.Math;

namespace com.solvetix.SoilUtil
{
    /// <summary>
    /// Summary description for ClayTz.
    /// </summary>
    public class ClayTz : SoilTz
    {
        public double FKTWO;
        public double EMPKL = 1.0;
        public double EMPKS = 1.0;
        public double RR = 1.0;
        public double TR = 1.0;
        public double FKONE = 0.01;
        public double FTHREE = 0.02;
        public double RA = 1.0;
        public double SENS = 1.0;
        public double DA;
        public double STRA;
        public double STRAT;
        public double GMODA;
        public double CUBAR;
        public double SU;
        public double SIGBAR;


        public ClayTz(double piled, double zm, int codeType)
            : base(piled, zm, codeType)
        {
        }



        public override double SetParameters(SoilCurve scA1, SoilCurve scB1)
        {
            ClayTz scA = (ClayTz)scA1;
            ClayTz scB = (ClayTz)scB1;

            double FAC = base.SetParameters(scA, scB);
            double F = 1 - FAC;


            SU = STR;
            EMPKL = F * scB.EMPKL + FAC * scA.EMPKL;
            EMPKS = F * scB.EMPKS + FAC * scA.EMPKS;

            // FK2 and FK3 start as scA's ratios and are replaced only when scA's RR is 1 while
            // scB's is not.
            double FK2 = scA.FKTWO;
            double FK3 = scA.FTHREE;

            RR = scB.RR;
            FKONE = scB.FKONE;
            FKTWO = scB.FKTWO;
            FTHREE = scB.FTHREE;

            // If scB's RR is 1 and scA's is not, scB's FKTWO and FTHREE are rebuilt as FKONE plus
            // TOLK steps. When both differ from 1, the raw ratios are blended.
            if (RR != 1.0 || scA.RR != 1.0)
            {
                if (RR != 1.0)
                {
                    if (scA.RR == 1.0)
                    {
                        FK2 = scA.FKONE + TOLK;
                        FK3 = FK2 + TOLK;
                    }
                }
                else
                {
                    FKTWO = FKONE + TOLK;
                    FTHREE = FKTWO + TOLK;
                }

                FKTWO = F * FKTWO + FAC * FK2;
                FTHREE = F * FTHREE + FAC * FK3;
                RR = F * RR + FAC * scA.RR;
            }

            TR = F * scB.TR + FAC * scA.TR;
            FKONE = F * FKONE + FAC * scA.FKONE;
            RA = F * scB.RA + FAC * scA.RA;
            DA = F * scB.DA + FAC * scA.DA;
            SENS = F * scB.SENS + FAC * scA.SENS;


            double CUP = 1.0;
            double OP = scA.OverPressure;
            // The vertical stress adds the average of the two unit weights times the depth step to
            // scA's overburden. For example OP = 10, GAMMA 0.12 and 0.10, and a step of 5 give
            // 10.55.
            SIGBAR = OP + (GAMMA + scA.GAMMA) * 0.5 * (ZM - scA.ZM);

            double TOSIG = STR / SIGBAR;

            // For TOSIG = 0.25, CUP = 0.5 / 0.5 = 1.0. For TOSIG = 4, CUP = 0.5 * 4^-0.25 ≈ 0.354.
            // Both branches give 0.5 at TOSIG = 1.
            if (TOSIG <= 1.0)
                 CUP = 0.5 / Math.Sqrt(TOSIG);
            else CUP = 0.5 * Math.Pow(TOSIG, -0.25);

            // CUP is capped at 1, so SU never exceeds STR; TOSIG = 0.16 would give 1.25 without
            // the cap.
            if (CUP > 1.0) CUP = 1.0;

            SU = CUP * STR;


            return FAC;
        }

        public override void SetParameters()
        {
            base.SetParameters();
            // These copies of the layer's own strength and modulus are taken before any blending
            // changes STR or GMOD.
            CUBAR = STR;
            STRA = STR;
            GMODA = GMOD;
        }


        public override void ComputeForceDispCurve()
        {
            if (CodeType == 0 || CodeType == 1)
                ComputeForceDispCurve1();
            else ComputeAPI2005ForceDispCurve();
        }

        public void ComputeForceDispCurve1()
        {
            int KNEW = 1;   // One value for each data point
            // RR of exactly 1 means no post-peak drop, so a single point is enough.
            if (RR != 1.0) KNEW = 3;

            ZV = new double[KNEW];
            TV = new double[KNEW];
            TD = new double[KNEW];

            double ABODY = PILED * Math.PI;
            // TONE is the peak force. SU comes from the two-layer SetParameters, so that call must
            // run first.
            double TONE = EMPKL * EMPKS * SU * ABODY * TRIB * RA;

            TV[0] = TONE;
            TD[0] = TONE;

            if (KNEW != 1)
            {
                double TRT = TONE * RR;
                TV[1] = TONE;
                TV[2] = TRT;
                TD[1] = TONE;
                TD[2] = TRT;
            }
            double ZONE = FKONE * PILED;
            ZV[0] = ZONE;

            if (KNEW != 1)
            {
                double ZTWO = FKTWO * PILED;
                ZV[1] = ZTWO;

                double ZTHREE = FTHREE * PILED;
                ZV[2] = ZTHREE;
            }
        }

        public void ComputeAPI2005ForceDispCurve()
        {
            // Five points always exist. A sixth holds TONE at FKTWO when FKTWO > FKONE. The last
            // carries TONE * RR at FTHREE when FTHREE exceeds both ratios.
            int KNEW = 5;
            if (RR != 1.0)
            {
                if (FKTWO > FKONE) KNEW++;
                if (FTHREE > FKONE && FTHREE > FKTWO) KNEW++;
            }

            ZV = new double[KNEW];
            TV = new double[KNEW];
            TD = new double[KNEW];


            double ABODY = PILED * Math.PI;

            double TONE = EMPKL * EMPKS * SU * ABODY * TRIB * RA;

            double ZONE = FKONE * PILED;

            // Each displacement fraction pairs with the force fraction at the same index: 0.16
            // with 0.3 up to 1.0 with 1.0.
            ZV[0] = ZONE * 0.16;
            ZV[1] = ZONE * 0.31;
            ZV[2] = ZONE * 0.57;
            ZV[3] = ZONE * 0.8;
            ZV[4] = ZONE;

            TV[0] = TONE * 0.3;
            TV[1] = TONE * 0.5;
            TV[2] = TONE * 0.75;
            TV[3] = TONE * 0.9;
            TV[4] = TONE;



            if (KNEW > 5)
            {
                if (FKTWO > FKONE)
                {
                    ZV[5] = FKTWO * PILED;
                    TV[5] = TONE;
                }

                if (FTHREE > FKONE && FTHREE > FKTWO)
                {
                    // Using KNEW - 1 puts this point at index 5 when the FKTWO point was skipped,
                    // and at index 6 otherwise.
                    ZV[KNEW - 1] = FTHREE * PILED;
                    TV[KNEW - 1] = TONE * RR;
                }
            }

            // TD copies TV point by point.
            for (int I = 0; I < KNEW; I++)
                TD[I] = TV[I];
        }

    }
}
