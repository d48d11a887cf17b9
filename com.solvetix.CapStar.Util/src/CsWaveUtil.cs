/*
 * Spreads the per-length values in F over a segment of length DL into two end values in WFL. When
 * NDIV is 1 each end gets half; otherwise F[0..2] acts over DWLEV from the start and F[6..8] over
 * the rest.
 */
namespace com.solvetix.CapStar.Util
{
    public sealed class CsWaveUtil
    {
        public static void WBADDF(double[] F, double DL, double[] WFL, int NDIV, double DWLEV)
        {
            if (NDIV == 1)
            {
                for (int i = 0; i < 3; i++)
                {
                    WFL[i] = (-F[i] * DL) / 2.0f;
                    WFL[i + 3] = WFL[i];
                }
                return;
            }

            // Each pair of shares adds up to -F[i] * DW, with the larger part at the start. F 1,
            // DL 4 and DW 1 give -7/8 at the start and -1/8 at the end. The second loop adds to
            // these values only when F[i-6] is nonzero, and otherwise overwrites them.
            for (int i = 0; i < 3; i++)
            {
                if (F[i] != 0)
                {
                    double DW = DWLEV;
                    WFL[i] = -F[i] * DW * (2 * DL - DW) / 2.0f / DL;
                    WFL[i + 3] = -F[i] * DW * (DW) / 2.0f / DL;
                }
            }
            for (int i = 6; i < 9; i++)
            {
                if (F[i] != 0)
                {
                    double DW = DL - DWLEV;
                    WFL[i - 3] = (F[i - 6] != 0 ? WFL[i - 3] : 0) - F[i] * DW * (2 * DL - DW) / 2.0f / DL;
                    WFL[i - 6] = (F[i - 6] != 0 ? WFL[i - 6] : 0) - F[i] * DW * (DW) / 2.0f / DL;
                }
            }
        }
    }
}
