/*
 * Holds static coefficient tables and adds a two-component drag and lift force into a force
 * vector. D3WC07 reads the direction of the velocity components W[1] and W[2]. It picks four
 * consecutive entries from the 12-entry tables CDT3D and CLT3D, whose entries are spaced 30
 * degrees around the circle, and blends them with cubic Lagrange weights. It then adds drag along
 * the flow and lift at right angles to it into F[1] and F[2].
 */
using com.solvetix.CapStar.Objects;
using System;

namespace com.solvetix.CapStar.Objects
{
    using System;

    public class CmD3WAVE
    {
        public CmD3WAVE()
        {
        }
        public static int ID3W;
        public static int IETYPE;
        /// <summary>
        /// Each table has 12 entries; D3WC07 reads only CDT3D and CLT3D.
        /// </summary>
        public static double[] CD3D = new double[12];
        public static double[] CL3D = new double[12];
        public static double[] CDT3D = new double[12];
        public static double[] CLT3D = new double[12];
        public static double CM3D;
        public static double CMT3D;

        // 3D Wave Force (Morison  Surface form)  09/08
        public static void D3WC07(double[] F, double[] W, double VELMAG, double FACR)
        {
            double ang, c0, c1, c2, c3;
            // Only indexes 1 and 2 of W and F are used. The sign of W[1] picks the half-plane, and
            // the sign of W[2] picks the direction in which the table is walked.
            if (W[1] >= 0) 
            {
                // ang lies in [0, π/2]: the flow angle folded into one quadrant. VELMAG must be
                // positive and at least |W[1]|, or Acos returns NaN.
                ang = Math.Acos(W[1] / VELMAG);
                if (W[2] >  0) 
                {
                    c0 = CDT3D[0]; c1 = CDT3D[1]; c2 = CDT3D[2]; c3 = CDT3D[3];
                }
                else
                {
                    // Below the axis the table is walked backwards from index 0 (11, 10, 9), so
                    // entry 9 stands for the downward direction at 270 degrees.
                    c0 = CDT3D[0]; c1 = CDT3D[11]; c2 = CDT3D[10]; c3 = CDT3D[9];
                }
            }
            else
            {
                ang = Math.Acos(-W[1] / VELMAG);
                if (W[2] >= 0)
                {
                    c0 = CDT3D[6]; c1 = CDT3D[5]; c2 = CDT3D[4]; c3 = CDT3D[3];
                }
                else
                {
                    c0 = CDT3D[6]; c1 = CDT3D[7]; c2 = CDT3D[8]; c3 = CDT3D[9];
                }
            }

            // x runs from 0 to 3 as ang goes from 0 to π/2, one unit per 30-degree table step. The
            // four weights are the cubic Lagrange basis on nodes 0 to 3, so x = 3 gives w3 = 1 and
            // the other weights 0.
            double x = ang / Math.PI * 6;
            double w0 = -(x - 1) * (x - 2) * (x - 3) / 6;
            double w1 = x * (x - 2) * (x - 3) / 2;
            double w2 = -x * (x - 1) * (x - 3) / 2;
            double w3 = x * (x - 1) * (x - 2) / 6;

            double coef = c0 * w0 + c1 * w1 + c2 * w2 + c3 * w3;
            double drag = FACR * coef * VELMAG * VELMAG;

            // The lift pass reuses the weights computed from the folded angle. ang is turned into
            // the true flow angle only after those weights exist.
            if (W[1] >= 0)
            {
                if (W[2] >= 0)
                {
                    c0 = CLT3D[0]; c1 = CLT3D[1]; c2 = CLT3D[2]; c3 = CLT3D[3];
                }
                else
                {
                    c0 = CLT3D[0]; c1 = CLT3D[11]; c2 = CLT3D[10]; c3 = CLT3D[9]; ang = -ang;
                }
            }
            else
            {
                if (W[2] >= 0)
                {
                    c0 = CLT3D[6]; c1 = CLT3D[5]; c2 = CLT3D[4]; c3 = CLT3D[3]; ang = Math.PI - ang;
                }
                else
                {
                    c0 = CLT3D[6]; c1 = CLT3D[7]; c2 = CLT3D[8]; c3 = CLT3D[9]; ang = ang - Math.PI;
                }
            }
            coef = c0 * w0 + c1 * w1 + c2 * w2 + c3 * w3;
            double lift = FACR * coef * VELMAG * VELMAG;
            // Drag acts along the flow angle and lift 90 degrees ahead of it. For W = (_, 0, 2)
            // and VELMAG = 2, F[2] gains FACR·CDT3D[3]·4 and F[1] loses FACR·CLT3D[3]·4.
            F[1] = F[1] + drag * Math.Cos(ang) - lift * Math.Sin(ang);
            F[2] = F[2] + drag * Math.Sin(ang) + lift * Math.Cos(ang);
        }
    }
}
