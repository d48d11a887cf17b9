/*
 * Side-friction curve for sand. The unit friction is EK0 * SIGBAR * tan(DELTA), capped at SFVLIM,
 * then multiplied by PILED * PI * TRIB * RA and floored at TOLK. The no-argument SetParameters
 * sets DELTA 5 degrees below STR and interpolates SFVLIM from the angle tables. The two-layer
 * SetParameters blends the fields and computes SIGBAR. Code 3 gives a five-point curve, and any
 * other code gives one point.
 */
using System;
using Math = System.Math;

namespace com.solvetix.SoilUtil
{
    /// <summary>
    /// Summary description for SandTz.
    /// </summary>
    public class SandTz : SoilTz
    {
        public static double[] PHIT = new double[5] { 20.0, 25.0, 30.0, 35.0,  40.0 };
        /// <summary>
        /// SFVTD values pair with the PHIT angles for the limit lookup.
        /// </summary>
        public static double[] SFVTD = new double[5] {  1.0, 1.4, 1.7,  2.0, 2.4 };

        public double PHI;
        public double SFVLIM;
        public double EK0 = 0.8;
        public double FKONE = 0.01;
        public double SENS = 1.0;
        public double DA;
        public double GMODA;
        public double RA = 1.0;
        public double SIGBAR;
        public double STRA = 25.0;
        public double DELTA = 20.0;



        public SandTz(double piled, double zm, int apiCode) : base(piled, zm, apiCode)
        {
        }



        public override double SetParameters(SoilCurve scA1, SoilCurve scB1)
        {
            SandTz scA = (SandTz) scA1;
            SandTz scB = (SandTz) scB1;

            double FAC = base.SetParameters(scA, scB);
            double F = 1 - FAC;


            PHI = F * scB.PHI + FAC * scA.PHI;
            GAMMA = F * scB.GAMMA + FAC * scA.GAMMA;
            GMOD = F * scB.GMOD + FAC * scA.GMOD;
            double OP = scA.OverPressure;
            // GAMMA here is the blend just computed, averaged with scA's unit weight.
            SIGBAR = OP + (GAMMA + scA.GAMMA) * 0.5 * (ZM - scA.ZM);
            EK0 = F * scB.EK0 + FAC * scA.EK0;
            DELTA = F * scB.DELTA + FAC * scA.DELTA;
            FKONE = F * scB.FKONE + FAC * scA.FKONE;
            RA = F * scB.RA + FAC * scA.RA;
            DA = F * scB.DA + FAC * scA.DA;
            SENS = F * scB.SENS + FAC * scA.SENS;
            SFVLIM = F * scB.SFVLIM + FAC * scA.SFVLIM;

            return FAC;
        }

        public override void SetParameters()
        {
            GMODA = GMOD;
            PHI = STR;
            STRA = STR;
            // For example STR = 30 gives DELTA = 25 degrees.
            DELTA = STR - 5.0;

            // The limit is derived only when not supplied. STRA = 27.5 gives 1.4 + 2.5 * 0.3 / 5 =
            // 1.55, and angles above 40 give 2.4.
            if (SFVLIM <= TOLK)
            {
                if (STRA <= PHIT[0]) SFVLIM = SFVTD[0];
                else
                {
                    bool FOUND = false;
                    for (int I = 1; I < 5; I++)
                    {
                        if (STRA <= PHIT[I])
                        {
                            int II = I - 1;

                            SFVLIM = SFVTD[II] + (STRA - PHIT[II]) *
                                (SFVTD[I] - SFVTD[II]) / (PHIT[I] - PHIT[II]);
                            FOUND = true;
                            break;   // For I
                        }
                        else SFVLIM = SFVTD[4];
                    }
                    if (FOUND == false) SFVLIM = SFVTD[4];
                }
            }
        }


        public override void ComputeForceDispCurve()
        {
            if (CodeType != 3)  // API Geo 2011
                ComputeForceDispCurve1(CodeType);
            else ComputeAPIGeo2011ForceDispCurve();
        }

        public void ComputeForceDispCurve1(int codeType)
        {
            int KNEW = 1;
            ZV = new double[KNEW];
            TV = new double[KNEW];
            TD = new double[KNEW];

            double ABODY = PILED * Math.PI;
            // DELTA stays in degrees; the angle in radians is kept in a local value, so
            // repeated calls give the same angle.
            double DELTAR = DELTA * Math.PI / 180.0;

            double CF = EK0 * SIGBAR * Math.Tan(DELTAR);

            // The cap is applied to the unit friction before it is multiplied by the perimeter,
            // TRIB and RA.
            if (CF > SFVLIM) CF = SFVLIM;

            CF = CF * ABODY * TRIB * RA;

            if (CF < TOLK) CF = TOLK;

            TV[0] = CF;
            TD[0] = CF;

            double ZX = 0.00833333;

            // Only code 0 scales the displacement with FKONE * PILED; other codes keep the fixed
            // value.
            if (codeType == 0) ZX = FKONE * PILED;

            ZV[0] = ZX;
        }

        public void ComputeAPIGeo2011ForceDispCurve()
        {
            int KNEW = 5;

            ZV = new double[KNEW];
            TV = new double[KNEW];
            TD = new double[KNEW];

            double ABODY = PILED * Math.PI;
            double DELTAR = DELTA * Math.PI / 180.0;

            double CF = EK0 * SIGBAR * Math.Tan(DELTAR);

            if (CF > SFVLIM) CF = SFVLIM;
            CF = CF * ABODY * TRIB * RA;

            if (CF < TOLK) CF = TOLK;

            // The displacement fractions 0.16 to 1.0 pair index by index with the force fractions
            // 0.3 to 1.0, the same shape the clay side curve uses.
            double ZONE = FKONE * PILED;

            double ZXX = ZONE * 0.16;
            ZV[0] = ZXX;
            ZXX = ZONE * 0.31;
            ZV[1] = ZXX;
            ZXX = ZONE * 0.57;
            ZV[2] = ZXX;
            ZXX = ZONE * 0.80;
            ZV[3] = ZXX;
            ZXX = ZONE;
            ZV[4] = ZXX;

            double CFXX = CF * 0.3;
            TV[0] = CFXX;
            CFXX = CF * 0.5;
            TV[1] = CFXX;
            CFXX = CF * 0.75;
            TV[2] = CFXX;
            CFXX = CF * 0.9;
            TV[3] = CFXX;
            TV[4] = CF;

            for (int I = 0; I < 5; I++)
                TD[I] = TV[I];
        }

    }
}
