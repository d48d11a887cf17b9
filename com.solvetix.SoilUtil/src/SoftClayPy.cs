/*
 * Soft-clay lateral curve: it computes capacity PU from STR, GAMMA, depth and COEFJ. PU follows a
 * shallow formula above depth ZP and equals 9 * STR below it. PU is then scaled by TRIB, PILED and
 * RL. Point displacements are multiples of YC = EMPA * EFIF * PILED. Codes below 3 give four
 * points, and other codes give six by adding two early points. PD drops after the peak, more
 * strongly when ZM is above ZP.
 */
using System;
using Math = System.Math;

namespace com.solvetix.SoilUtil
{
    /// <summary>
    /// Summary description for SoftClayPy.
    /// </summary>
    public class SoftClayPy : ClayPy
    {
        public SoftClayPy(double piled, double zm, int codeType) : base(piled, zm, codeType)
        {
            // These defaults hold until a two-layer SetParameters replaces them with blends.
            EMPA = 2.5;
            EMPF = 1.0;
        }

        public override void ComputeForceDispCurve()
        {
            ComputeForceDispCurve1();
        }

        public void ComputeForceDispCurve1()
        {
            double CU1 = STR;

            // With EFIF = 0.01, PILED = 24 and EMPA = 2.5, YC is 0.6.
            YC = EMPA * EFIF * PILED;

            // ZP is the depth where 3CU + GAMMA * Z + COEFJ * CU * Z / D reaches 9CU. Solving for
            // Z gives 6D / (GAMMA * D / CU + COEFJ).
            double ZP = 6.0 * PILED / (GAMMA * PILED / CU1 + COEFJ);

            if (ZM < ZP)
                 PU = 3.0 * CU1 + GAMMA * ZM + COEFJ * CU1 * ZM / PILED;
            else PU = 9.0 * CU1;
            PU = PU * TRIB * PILED * RL;

            if (PU <= TOLK) PU = 3.0e-10;


            // The indices shift by two for the six-point layout, so the shared points follow the
            // two early ones.
            int I1 = 2;
            int I3 = 3;
            int I4 = 4;
            int I5 = 5;

            if (CodeType < 3) // TERZAGHI or API
            {
                I1 = 0;
                I3 = 1;
                I4 = 2;
                I5 = 3;
                YV = new double[4];
                PV = new double[4];
                PD = new double[4];
            }
            else
            {
                YV = new double[6];
                PV = new double[6];
                PD = new double[6];

                double P0 = 0.23 * PU;
                YV[0] = 0.1 * YC;
                PV[0] = P0;
                PD[0] = P0;

                P0 = 0.33 * PU;
                YV[1] = 0.3 * YC;
                PV[1] = P0;
                PD[1] = P0;
            }

            double P1 = 0.5 * PU;
            YV[I1] = YC;
            PV[I1] = P1;
            PD[I1] = P1;

            P2 = 0.72 * PU;
            YV[I3] = 3.0 * YC;
            PV[I3] = P2;
            PD[I3] = P2;

            YV[I4] = 8.0 * YC;
            PV[I4] = PU;
            PD[I4] = 0.72 * PU;

            if (ZM < ZP)
            {
                // FAC is 7/12 at the surface and 1 at ZP. At ZM = 0 the third-from-peak PD becomes
                // 0.72 * 7/12 ≈ 0.42 PU.
                double FAC = 1.0 + 5.0 / 12.0 * (ZM / ZP - 1.0);
                PD[I4] = PD[I4] * FAC;
            }

            YV[I5] = 15.0 * YC;
            PV[I5] = PU;
            PD[I5] = 0.72 * PU;

            if (ZM < ZP)
            {
                // The final PD falls linearly to zero at the surface.
                PD[I5] = PD[I5] * ZM / ZP;
            }

        }

    }
}
