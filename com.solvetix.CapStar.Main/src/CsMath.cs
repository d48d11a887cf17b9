/*
 * Solves symmetric skyline-stored equations where some unknowns are prescribed. Each column is
 * stored contiguously from its top row down to its diagonal, and na[j-1] is the zero-based
 * position of column j's diagonal. optspd factors the matrix in place into LDLᵀ form, reduces and
 * back-substitutes the right-hand side, or does both. It relies on dot, which walks the run-coded
 * list written by modbc (negative entries for free equations, positive for prescribed). dot hands
 * each run of the chosen kind to dot1, which runs one of seven vector kernels over a 1-based
 * range.
 */
using com.solvetix.CapStar.Util;

using com.solvetix.CapStar.Objects;

namespace com.solvetix.CapStar.Main
{
    /// <summary>
    /// Static class CsMath
    /// </summary>
    public class CsMath
    {
        #region "Constructors"
        private CsMath() { }

        #endregion "Constructors"


        #region "Methods"


        /// <summary>
        /// Loops run over 1-based i from kf to kl, with array index i-1 plus the offset. aa is
        /// accumulated, never reset, so callers zero it first. An empty range (kf &gt; kl) changes
        /// nothing.
        /// </summary>
        public static int dot1(double[] a, int a0, double[] b, int b0, double[] c, int c0, int[] na, ref double aa, int kf, int kl, int kdot)
        {

            /* PURPOSE */
            /* CALCULATE THE  DOT PRODUCT OF A VECTOR. */

            switch (kdot)
            {
                // Each product is weighted by c at na[i-1]. optspd passes c = a with offset 0, so
                // the weight is the diagonal of equation i.
                case 1:
                    for (int i = kf; i <= kl; i++)
                    {
                        int ii = i - 1;
                        int j = na[ii];
                        aa = aa + a[ii + a0] * b[ii + b0] * c[j + c0];
                    }
                    return 0;
                // Plain dot product; case 7 is the same sum, reached only for prescribed runs.
                case 2:
                    for (int i = kf; i <= kl; i++)
                    {
                        int ii = i - 1;
                        aa = aa + a[ii + a0] * b[ii + b0];
                    }
                    return 0;
                // Subtracts the scalar c[c0] times b from a; aa is untouched.
                case 3:
                    for (int i = kf; i <= kl; i++)
                    {
                        int ii = i - 1;
                        a[ii + a0] -= b[ii + b0] * c[c0];
                    }
                    return 0;
                case 4:
                    for (int i = kf; i <= kl; i++)
                    {
                        int ii = i - 1;
                        aa = aa + a[ii + a0] * b[ii + b0] * c[ii + c0];
                    }
                    return 0;
                // Each a entry is divided by its b entry, aa gains a²/b, and the quotient replaces
                // a. Example: a 6, b 2 makes a 3 and adds 18 to aa.
                case 5:
                    for (int i = kf; i <= kl; i++)
                    {
                        int ii = i - 1;
                        int j = ii + a0;
                        double d = (a[j] / b[ii + b0]);
                        aa += d * a[j];
                        a[j] = d;
                    }
                    return 0;
                // Same as case 5, but the divisor is taken at na, that is the diagonal of equation
                // i, giving the LDLᵀ column scaling.
                case 6:
                    for (int i = kf; i <= kl; i++)
                    {
                        int ii = i - 1;
                        int j = ii + a0;
                        int k = na[ii];
                        double d = (a[j] / b[k + b0]);
                        aa += d * a[j];
                        a[j] = d;
                    }
                    return 0;
                case 7:
                    for (int i = kf; i <= kl; i++)
                    {
                        int ii = i - 1;
                        aa = aa + a[ii + a0] * b[ii + b0];
                    }
                    return 0;
                // Unknown kdot codes do nothing.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// list is coded as modbc leaves it: a free equation holds minus the last index of its free
        /// run, and a prescribed one holds the first index of the next free run. Example: flags
        /// [0,0,1,0] code to [-2,-2,4,-4].
        /// </summary>
        public static int dot(double[] a, int a0, double[] b, int b0, double[] c, int c0, int[] list, int[] na, ref double aa, int kff, int kll, int kdot)
        {
            int keq;

            int kk;

            /* Function Body */
            if (kdot != 7)
            {
                // Visits free runs only. With the example list and range 1..4, dot1 gets 1..2, the
                // prescribed entry 4 jumps to 4, and dot1 gets 4..4 before returning.
                for (int i = kff; ; )
                {
                    keq = -list[i - 1];
                    if (keq > 0)
                    {
                        if (keq > kll)
                        {
                            keq = kll;
                        }
                        dot1(a, a0, b, b0, c, c0, na, ref aa, i, keq, kdot);
                        if (keq >= kll)
                        {
                            return 0;
                        }
                        i = keq + 1;
                    }
                    else
                    {
                        i = -keq;
                        if (i > kll)
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                // Visits prescribed runs only: a positive entry minus one ends the run, and a
                // negative entry jumps past its free run. With the example list only equation 3 is
                // visited, and i 5 then ends the loop.
                for (int i = kff; ; )
                {
                    kk = list[i - 1];
                    if (kk > 0)
                    {
                        kk--;
                        if (kk > kll)
                        {
                            kk = kll;
                        }
                        dot1(a, a0, b, b0, c, c0, na, ref aa, i, kk, kdot);
                        if (kk >= kll)
                        {
                            return 0;
                        }
                        i = kk + 1;
                    }
                    else
                    {
                        i = -kk + 1;
                        if (i > kll)
                        {
                            break;
                        }
                    }
                }
            }

            return 0;
        }
                        
        /// <summary>
        /// kex 1 factors, 2 solves, 3 does both. jcol and jrow let factoring resume after columns
        /// and rows already reduced. list entries &lt;= 0 mark the free equations that are reduced.
        /// </summary>
        public static int optspd(double[] a, double[] b, int[] na, int[] list, int neq, int jcol, int jrow, int kex)
        {
            /* LAST MODIFIED DATE - 6-1-1992. */


            /* ------------INPUT PARAMETERS-------------------------------*/
            /*  I/P     -     A     -  THE VECTOR CONTAINING THE SKYLINE    */
            /*  I/O     -     B     -  THE VECTOR CONTAINING THE RHS VECTOR */
            /*  O/P     -     B     -  THE VECTOR CONTAINING THE SOLUTION   */
            /*  I/P     -     NEQ   -  NUMBER OF EQUATIONS TO BE SOLVED     */
            /*  COMMON VARIABLE  EXTRSO FOR ALTERING THE OUTPUT              */
            /*  EXTRSO.JCOL-  COLUMN# UPTO WHICH THE STIFFNESS  SHOULD BE    */
            /*                REDUCED, TRIANGULARIZATION PROCESS             */
            /*  EXTRSO.JROW-  VALUE OF ROW# UPTO WHICH THE BACK SOLUTION 1S  */
            /*                TO BE PERFORMED, COMPLETION OF TRIANGULARI-    */
            /*                ZATON PROCESS                                  */
            /*  KEX=1,2,3 FOR TRIANGULARIZATION,SOLUTION,COMPLETE FACTORI-   */
            /*  ZATION AND SOLUTION RESPECTIVELY                             */

            double dotx = 0.0;
            int neqm1 = neq - 1;
            int ncol1 = jcol + 1; // index to list.
            int nrow1 = jrow + 1;

            if (kex != 2)
            {
                /* INITIALIZATION FOR GUASSIAN ELIMINATION */

                if (neq == 1)
                {
                    // With one equation there is nothing to factor; kex 3 goes straight to the
                    // solve.
                    return kex < 3 ? 0 : optspd(a, b, na, list, neq, jcol, jrow, 2);
                }

                int nn1;
                // Factoring starts at column max(jcol+1, 2), since column 1 has nothing above its
                // diagonal.
                if (ncol1 > 2)
                {
                    nn1 = ncol1;
                }
                else
                {
                    nn1 = 2;
                }

                int nn2 = nn1 + 1;
                int nn3 = nn1 - 1;
                int ns1 = nrow1 - 1;

                int ll = na[nn3 - 1] + 1;

                for (int neq1 = nn1; neq1 <= neq; neq1++)
                {

                    int neq10 = neq1 - 1;
                    // ll1 is the 1-based position of this column's diagonal, and ll1-ll is the
                    // column's stored length.
                    int ll1 = na[neq10] + 1;

                    // IDENTIFY PRESCRIBED DISPLACEMENTS.

                    if (list[neq10] <= 0)
                    {
                        // ADJUST DIAGONAL ENTRIES.

                        int nt = nn2 - ll1 + ll;

                        // nt is the column's top row. Example: na [0,2,3] at column 2 gives ll 1,
                        // ll1 3 and nt 1, so the column holds rows 1 and 2.
                        if (nt < neq1)
                        {
                            // Adjust starting point to jump start
                            // factorization.
                            int nnn = nt + 1;
                            // Off-diagonal updates begin no earlier than row jrow+1.
                            if (nrow1 > nnn)
                            {
                                nnn = nrow1;
                            }

                            // With this offset, a[kk1 + r - 1] is the entry in row r of the
                            // column, and the diagonal lands at na[neq1-1].
                            int kk1 = ll1 - neq1;

                            // REDUCE A COLUMN HEIGHT ELEMENT STORAGE.

                            if (nnn <= nn3)
                            {
                                int ic = kk1 + nnn;
                                int nn32 = nnn + 1;
                                int nn31 = nnn - 1;
                                int ll11 = na[nn31 - 1] + 1;

                                for (int nn33 = nnn; nn33 <= nn3; nn33++)
                                {
                                    int nn33m1 = nn33 - 1;

                                    int ll2 = na[nn33m1] + 1;

                                    if (list[nn33m1] <= 0)
                                    {
                                        // ADJUST COLUMN ENTRIES.

                                        int kk2 = ll2 - nn33;

                                        int nt1 = nn32 - ll2 + ll11;

                                        if (nt1 < nn33)
                                        {
                                            int ntx;
                                            if (nt1 > nt)
                                            {
                                                ntx = nt1;
                                            }
                                            else
                                            {
                                                ntx = nt;
                                            }

                                            double x = 0.0;
                                            // Rows before jrow+1 are already divided by their
                                            // diagonals, so their terms are weighted by the
                                            // diagonal (kernel 1); later rows use the plain
                                            // product (kernel 2). The overlap starts at the lower
                                            // of the two column tops.
                                            if (ntx < nrow1)
                                            {
                                                // Condense out internal force terms:
                                                CsMath.dot(a, kk1, a, kk2, a, 0, list, na, ref x,
                                                    ntx, ns1, 1);

                                                if (nrow1 <= nn31)
                                                {
                                                    ntx = nrow1;
                                                    CsMath.dot(a, kk1, a, kk2, null, 0, list, null, ref x,
                                                        ntx, nn31, 2);
                                                }
                                            }
                                            else
                                            {
                                                CsMath.dot(a, kk1, a, kk2, null, 0, list, null, ref x,
                                                    ntx, nn31, 2);
                                            }

                                            a[ic - 1] -= x;
                                        }
                                    }

                                    ic++;
                                    nn32++;
                                    nn31++;
                                    ll11 = ll2;
                                }
                            }

                            // Reducing current column.

                            int ntx2 = nt;
                            double y = 0.0;

                            if (nt < nrow1)
                            {
                                // Kernel 6 divides each off-diagonal entry by its row's diagonal
                                // and gathers u²/d, which is taken off this column's diagonal.
                                CsMath.dot(a, kk1, a, kk1, a, 0, list, na, ref y, nt, ns1, 1);
                                if (nrow1 <= nn3)
                                {
                                    ntx2 = nrow1;
                                    CsMath.dot(a, kk1, a, 0, null, 0, list, na, ref y, ntx2,
                                        nn3, 6);
                                }
                            }
                            else
                            {
                                CsMath.dot(a, kk1, a, 0, null, 0, list, na, ref y, ntx2,
                                    nn3, 6);
                            }

                            a[ll1 - 1] -= y;
                        }
                    }

                    nn3++;
                    nn2++;
                    ll = ll1;
                }

                // kex 1 stops once the factors are complete.
                if (kex < 3)
                {
                    return 0;
                }
            }

            /* BACK SOLUTION, EXPANSION PHASE */
            if (neq == 1)
            {
                // A prescribed single equation keeps its value in b.
                if (list[0] > 0)
                {
                    return 0;
                }
                b[0] /= a[0];
                return 0;

            }

            int llb = na[0] + 1;

            // Prescribed couplings move to the right-hand side. A prescribed column subtracts
            // a(i,j)*b[j] from the free rows above it; a free column subtracts its sum over the
            // prescribed rows above it.
            for (int neq1 = 2; neq1 <= neq; neq1++)
            {
                int kk = na[neq1 - 1] + 1;

                int ll2 = llb + 1;

                int kff2 = neq1 - kk + ll2;

                if (kff2 < neq1)
                {
                    int neq11 = neq1 - 1;
                    if (list[neq1 - 1] >= 0)
                    {
                        CsMath.dot(b, 0, a, ll2 - kff2, b, neq11, list, null, ref dotx, kff2, neq11, 3);
                    }
                    else
                    {
                        double x = 0;
                        CsMath.dot(a, ll2 - kff2, b, 0, null, 0, list, null, ref x, kff2, neq11, 7);
                        b[neq11] -= x;
                    }
                }

                llb = kk;
            }

            // is1 is the first nonzero b among the first neq-1 entries, or neq-1 if all are zero.
            // Leading zeros add nothing, so forward reduction starts after them.
            int is1 = neqm1;
            for (int i = 1; i <= neqm1; i++)
            {
                if (b[i - 1] != 0.0)
                {
                    is1 = i;
                    break;
                }
            }

            int neq12 = is1 + 1;
            int ll21 = neq12 + 1;
            int ll1b = is1;
            int ll31 = na[is1 - 1] + 1;

            for (int neq13 = neq12; neq13 <= neq; neq13++)
            {
                int kk1 = na[neq13 - 1] + 1;


                if (list[neq13 - 1] <= 0)
                {
                    // Reduction for a free row uses rows from max(column top, is1) up to the row
                    // above it.
                    int kff21 = ll21 - kk1 + ll31;
                    if (kff21 < neq13)
                    {
                        int kff3;
                        if (kff21 > is1)
                        {
                            kff3 = kff21;
                        }
                        else
                        {
                            kff3 = is1;
                        }
                        int kff22 = kk1 - neq13;
                        double x = 0.0;
                        CsMath.dot(a, kff22, b, 0, null, 0, list, null, ref x, kff3, ll1b, 2);
                        b[neq13 - 1] -= x;
                    }
                }
                ll21++;
                ll1b++;
                ll31 = kk1;
            }

            // Free entries are divided by their diagonals; entries before is1 are zero.
            for (int neq13 = is1; neq13 <= neq; neq13++)
            {
                if (list[neq13 - 1] <= 0)
                {
                    int kk1 = na[neq13 - 1] + 1;
                    b[neq13 - 1] /= a[kk1 - 1];
                }

            }

            int ns2 = neq + 1;
            int ndof = neqm1;
            int kff2m1 = na[neq - 1] + 1;

            // Back substitution runs from the last column upward. dot skips prescribed rows, so
            // prescribed values stay as given.
            for (int neq13 = neq; neq13 >= 2; neq13--)
            {
                int kk1 = na[neq13 - 2] + 1;

                if (list[neq13 - 1] <= 0)
                {
                    int kff21 = ns2 - kff2m1 + kk1;
                    if (kff21 < neq13)
                    {
                        int kff22 = kff2m1 - neq13;
                        CsMath.dot(b, 0, a, kff22, b, neq13 - 1, list, null, ref dotx, kff21, ndof, 3);
                    }
                }
                ns2--;
                ndof--;
                kff2m1 = kk1;
            }

            return 0;
        }

        #endregion "Methods"


    }// end of CsMath class
}
