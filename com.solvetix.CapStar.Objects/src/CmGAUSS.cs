/*
 * Holds shared per-Gauss-point state for integrating a distributed load along one member segment,
 * and folds that state into a 12-entry end-load vector. A caller first fills SG with each point's
 * distance from the member start. It then fills F column by column through FORCED, and optionally
 * FORCAM, before calling wfixm or wfixv, which weight each column by GWT and scale by the segment
 * length. FORCEP reuses column 0 for an end-point load, so it must run after the segment's
 * integration has used F. Every member is static, so only one integration can be in progress at a
 * time.
 */
namespace com.solvetix.CapStar.Objects
{
    public class CmGAUSS
    {

        public static int NGAUSS = 2;
        /// <summary>
        /// Column c holds c+1 abscissae on (-1, 1) in its first c+1 rows, paired with column c of
        /// GWT, whose weights sum to 2. Callers read column NGAUSS-1, so with NGAUSS 2 the points
        /// are ±0.5773502692, each with weight 1.
        /// </summary>
        public static double[,] GRS = new double[,] { { 0, 0.5773502692, 0.7745966692, 0.8611363116 }, { 0, -0.5773502692, 0, 0.3399810436 }, { 0, 0, -0.7745966692, -0.3399810436 }, { 0, 0, 0, -0.8611363116 } };
        public static double[,] GWT = new double[,] { { 2, 1, 0.5555555556, 0.3478548451 }, { 0, 1, 0.8888888888, 0.6521451549 }, { 0, 0, 0.5555555556, 0.6521451549 }, { 0, 0, 0, 0.3478548451 } };
        public static double[] SG = new double[4];
        /// <summary>
        /// Rows 0-2 are load components and columns are Gauss point indices, so at most four points
        /// fit.
        /// </summary>
        public static double[,] F = new double[3, 4];
        /// <summary>
        /// Length fractions of each sub-segment, written by the caller or by CURSEG; the 50 slots
        /// bound how many sub-segments one pass can use.
        /// </summary>
        public static double[] SEGFAC = new double[50];

        public static double[] GetFj(int j)
        {
            return com.solvetix.CapStar.Util.CsUtil.GetV3(F, j);
        }

        public static void SetFj(int j, double[] fj)
        {
            com.solvetix.CapStar.Util.CsUtil.SetV3(F, j, fj);
        }

        /// <summary>
        /// Always works on column 0 of F; CmWAVE2.forcep writes only entry 0 when IWAVE is 1 and
        /// entries 0-2 when IWAVE is 2.
        /// </summary>
        public static void FORCEP(double[] UV, double[] UUVV, double[] VELG, double[] ACCG, double[,] T, int IWAVE)
        {
            double[] fj = GetFj(0);
            CmWAVE2.forcep(UV, UUVV, VELG, ACCG, fj, T, IWAVE);
            SetFj(0, fj);
        }

        public static void FORCED(double[] UV, double[] UUVV, double[] VELG, int ng, double[] DC, double[,] T, int IWAVE, double FACR)
        {
            // The Get/Set pair lets the one-dimensional helper fill column ng, which wfixm or
            // wfixv later reads as Gauss point ng.
            double[] fj = GetFj(ng);
            CmWAVE2.forced(UV, UUVV, VELG, fj, DC, T, IWAVE, FACR);
            SetFj(ng, fj);
        }

        /// <summary>
        /// Adjusts column ng in place and does not reset it, so it must follow FORCED for the same
        /// point. The first three entries of Z10, left after the two crosa calls, form the vector
        /// DVX that drives the change.
        /// </summary>
        public static void FORCAM(double FACAM, double[] ACCS, int ng, double[] DC, double[] DCI, double[,] T, int IWAVE, double CKMT)
        {
            double[] Z10 = new double[4];
            double[] DVX = new double[3];
            com.solvetix.CapStar.Util.CsUtil.crosa(DC, ACCS, Z10);
            com.solvetix.CapStar.Util.CsUtil.crosa(Z10, DC, Z10);
            for (int I = 0; I < 3; I++)
                DVX[I] = Z10[I];
            // For IWAVE 2, DVX is applied as it is. Otherwise it is rotated by rows 1 and 2 of T
            // with entry 0 set to zero, so F[0, ng] is left unchanged. Each component gets two
            // subtractions, FACAM·CKMT·v and (1 − Z9²)·CKMT·v; for example, Z9 = 0.6 gives
            // 0.64·CKMT·v.
            if (IWAVE == 2)
            {
                for (int I = 0; I < 3; I++)
                {
                    F[I, ng] = F[I, ng] - FACAM * CKMT * DVX[I];
                    double Z9 = com.solvetix.CapStar.Util.CsUtil.DOT3(DC, DCI);
                    double Z8 = 1 - Z9 * Z9;
                    F[I, ng] = F[I, ng] - Z8 * CKMT * DVX[I];
                }

            }
            else
            {
                Z10[0] = 0;
                for (int I = 1; I < 3; I++)
                {
                    double SUM = 0;
                    for (int J = 0; J < 3; J++)
                        SUM = SUM + T[I, J] * DVX[J];
                    Z10[I] = SUM;

                }
                for (int I = 0; I < 3; I++)
                {
                    int K = I;
                    F[K, ng] = F[K, ng] - FACAM * CKMT * Z10[I];
                    double Z9 = com.solvetix.CapStar.Util.CsUtil.DOT3(DC, DCI);
                    double Z8 = 1 - Z9 * Z9;
                    F[K, ng] = F[K, ng] - Z8 * CKMT * Z10[I];
                }
            }
        }

        /// <summary>
        /// Needs SG and F filled for NGAUSS points. For each point s, it accumulates weighted F
        /// times cubic factors in s and (SL − s) into X21, then adds them into RF 0-2, 4-8, 10 and
        /// 11; RF 3 and 9 are not touched.
        /// </summary>
        public static void wfixm(double SL, double DL, double[] RF)
        {
            var X21 = new double[4, 3];
            com.solvetix.CapStar.Util.CsUtil.Zero(X21, 4, 3);
            var Y = NGAUSS - 1;
            for (var Z = 0; Z < NGAUSS; Z++)
            {
                var Z1 = SG[Z] * SG[Z];
                var Z2 = SL - SG[Z];
                var Z6 = Z2 * Z2;
                var Z7 = GWT[Z, Y];
                for (var I = 1; I < 3; I++)
                {
                    X21[0, I] = X21[0, I] + Z7 * F[I, Z] * Z6 * (3 * SG[Z] + Z2);
                    X21[1, I] = X21[1, I] + Z7 * F[I, Z] * Z1 * (SG[Z] + 3 * Z2);
                    X21[2, I] = X21[2, I] + Z7 * F[I, Z] * SG[Z] * Z6;
                    X21[3, I] = X21[3, I] + Z7 * F[I, Z] * Z1 * Z2;
                }
                X21[0, 0] = X21[0, 0] + Z7 * F[0, Z] * Z2;
                X21[1, 0] = X21[1, 0] + Z7 * F[0, Z] * SG[Z];
            }
            // Weights summing to 2 times 0.5·DL give the segment length DL. For SL 10 and DL 2, Z3
            // is 0.1, Z4 is 0.01 and Z5 is 0.001. SL must be nonzero.
            var Z3 = 0.5 * DL / SL;
            var Z4 = Z3 / SL;
            var Z5 = Z4 / SL;
            RF[0] = RF[0] - X21[0, 0] * Z3;
            RF[6] = RF[6] - X21[1, 0] * Z3;
            RF[1] = RF[1] - X21[0, 1] * Z5;
            RF[7] = RF[7] - X21[1, 1] * Z5;
            RF[5] = RF[5] - X21[2, 1] * Z4;
            RF[11] = RF[11] + X21[3, 1] * Z4;
            RF[2] = RF[2] - X21[0, 2] * Z5;
            RF[8] = RF[8] - X21[1, 2] * Z5;
            RF[4] = RF[4] + X21[2, 2] * Z4;
            RF[10] = RF[10] - X21[3, 2] * Z4;
        }

        /// <summary>
        /// Uses the same weighting but only for components 1 and 2, with linear factors (SL − s)
        /// and s, added into RF 1, 2, 7 and 8; component 0 of F is not read.
        /// </summary>
        public static void wfixv(double SL, double DL, double[] RF)
        {
            var X21 = new double[2, 3];
            com.solvetix.CapStar.Util.CsUtil.Zero(X21, 2, 3);
            var Z = 0.0;
            for (var I = 0; I < NGAUSS; I++)
            {
                var Z1 = SG[I];
                Z = SL - SG[I];
                for (var K = 1; K < 3; K++)
                {
                    X21[0, K] = X21[0, K] + GWT[I, NGAUSS - 1] * F[K, I] * Z;
                    X21[1, K] = X21[1, K] + GWT[I, NGAUSS - 1] * F[K, I] * Z1;
                }
            }
            Z = 0.5 * DL / SL;
            for (var K = 1; K < 3; K++)
            {
                RF[K] = RF[K] - X21[0, K] * Z;
                RF[K + 6] = RF[K + 6] - X21[1, K] * Z;
            }
        }
    }
}
