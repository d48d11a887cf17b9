/*
 * Supports a residual-driven line search and an iteration-count forecast for a nonlinear solver.
 * lsinit resets the step factors and sets a large best-norm sentinel. lsmin keeps the
 * smallest-norm residual pair seen so far. linsch picks the next step factor: a norm-ratio scaling
 * on the first iteration, trials at the lower and upper bounds, then the vertex of a parabola
 * through three (factor, norm) points. pritcn compares successive residual norms to forecast how
 * many iterations remain, and raises itkod when the forecast or the iteration limit says to stop.
 * All state moves between calls through ref parameters held by the caller.
 */
using System;
using com.solvetix.CapStar.Util;
using com.solvetix.CapStar.Objects;

namespace com.solvetix.CapStar.Main
{
    /// <summary>
    /// Static class CsLineSearch
    /// </summary>
    public class CsLineSearch
    {
        /// <summary>
        /// Only static members; the private constructor blocks instances.
        /// </summary>
        private CsLineSearch() { }
        #region "Methods"
        /// <summary>
        /// Must run before lsmin: the 1e20 record makes sure the first residual norm offered to
        /// lsmin is accepted, and both step factors restart at 1. Only the first neq entries of
        /// rimin and rumin are cleared.
        /// </summary>
        public static int lsinit(int neq, double[] rimin, double[] rumin,
            ref double gam, ref double gam1, ref double rnmin)
        {
            gam1 = 1.0;
            gam = gam1;
            rnmin = 1e20;
            CsUtil.Zero(rimin, neq);
            CsUtil.Zero(rumin, neq);
            return 0;
        }
        /// <summary>
        /// Compares absolute values, and ties count, so a later equal norm replaces an earlier one.
        /// On acceptance the current gam becomes gamin, rnorm becomes the new record, and the first
        /// neq entries of ri and ru are paired with rimin and rumin through CsUtil.CopyTo;
        /// otherwise nothing changes.
        /// </summary>
        public static int lsmin(double[] ri, double[] ru, double[] rimin, double[] rumin, int neq, double rnorm,
            double gam, ref double rnmin, ref double gamin)
        {
            if (Math.Abs(rnorm) <= Math.Abs(rnmin))
            {
                gamin = gam;
                rnmin = rnorm;
                CsUtil.CopyTo(rimin, ri, neq);
                CsUtil.CopyTo(rumin, ru, neq);
            }
            return 0;
        }

        public static int linsch(double rnorm,
            int ls, int nit, ref double dalfa, ref double gam,
            ref double gam1, ref double gam2, ref double gam3,
            ref double unb1, ref double gamin, double upls, double bmls, double unbls, ref int lsk)
        {
            // First iteration scales the step by target norm over current norm. Example: gam 1,
            // rnorm 4, unbls 2 gives gam 0.5, gamin 0.5 and halves dalfa; only this branch changes
            // dalfa.
            if (nit == 1)
            {
                gam1 = gam;
                unb1 = rnorm;
                gam = unbls / unb1 * gam1;
                gamin = gam;
                dalfa = gam * dalfa;
                return 0;
            }
            else
            {
                // Both are locals reset to zero on every call; only unb1 survives between calls
                // through its ref parameter.
                double unb2 = 0.0;
                double unb3 = 0.0;
                // ls 1 tries the lower bound bmls and ls 2 the upper bound upls, each storing the
                // norm of the previous trial; any other ls fits the parabola.
                if (ls == 1)
                {
                    unb1 = rnorm;
                    gam2 = bmls;
                    gam =gam2;
                }
                else if (ls == 2)
                {
                    unb2 = rnorm;
                    gam3 = upls;
                    gam = gam3;
                }
                else
                {
                    unb3 = rnorm;
                    double d11 = gam1 * gam1;
                    double d22 = gam2 * gam2;
                    double d33 = gam3 * gam3;
                    // b and s come from the parabola through (gam1,unb1), (gam2,unb2),
                    // (gam3,unb3), and -0.5*b/s is its vertex. Example: points (0,1), (1,0), (2,1)
                    // give b 4 and s -2, so gam = 4*(-0.5)/(-2) = 1, the minimum. With s zero the
                    // division yields an infinity or NaN.
                    double b = d11 * unb2 + d22 * unb3 + d33 * unb1 -
                        d11 * unb3 - d22 * unb1 - d33 * unb2;
                    double s = unb1 * gam2 + unb2 * gam3 + unb3 * gam1
                                    - unb3 * gam2 - unb2 * gam1 - unb1 * gam3;
                    gam = b * (-0.5) / s;
                    // Slide the three-point window: the oldest point drops out and the new
                    // estimate becomes gam3.
                    gam1 = gam2;
                    gam2 = gam3;
                    gam3 = gam;
                    unb1 = unb2;
                    unb2 = unb3;
                }
                // Written with negations so that a NaN gam, which fails both comparisons, is
                // flagged like any value outside [bmls, upls].
                if (!(gam <= upls) || !(gam >= bmls))
                {
                    lsk = -1;
                }
                return 0;
            }
        }

        /// <summary>
        /// rnum and denom build a weighted mean of successive norm ratios in conv, wfac is the
        /// weight for the next ratio, rnmn holds the previous norm, and itkod 1 tells the caller to
        /// stop iterating.
        /// </summary>
        public static int pritcn(double tol, double wtfac, double rnorm, ref double denom, ref double rnum, ref double wfac, ref double conv, double grace, int nit, int maxit, ref int itkod, int itpr, ref double rnmn)
        {
            int ncon = 0;


            /* PURPOSE */
            /* PRINT IF CONVERGENCE PREDICTION. */


            /* LAST MODIFIED DATE - 29-AUG-1990. */

            /*     INPUT */
            /*     ----- */

            /*          TOL  = DISPLACEMENT/ROTATION ERROR TOLERANCE. */
            /*        WTFAC  = CONVERGENCE PREDICTION FACTOR. */
            /*         NIT   = ITERATION NUMBER. */
            /*         WFAC  = CONVERGENCE PREDICTION FACTOR. */

            /*     INPUT and OUTPUT */
            /*     ---------------- */

            /*         DENMON= DENOMINATOR FOR CONVERGENCE PREDICTION. */
            /*     CONVERGENCE PREDICTION FORMULA DERIVED IN THE FOLLOWING */
            /*     MANNER.  NORM = NORM AT STEP M. */
            /*              NORM/NORM = RATIO OF CONVERGENCE. */
            /*              CONV = CONVERGENCE PREDICTION TABLES. */

            /*              CONV = ( NORM/NORM + C*NORM/NORM + .... */
            /*                        1     2          3     2 */
            /*                     + C).NORM/NORM */
            /*                        N-1   N      N     N */

            /*     USING PROPERTY X*Y**N + Y**(N+1) + ... -----> */
            /*     CONVERGENCE PREDICTION, X / (Y**(N-1)*(Y-1)) */

            /*     OUT */
            /*     --- */

            /*         CONVERGENCE PREDICTION FACTOR */
            /*                     NORM/NORM */
            /*                     NITH    0 */
            /*         CONVERGENCE PREDICTION, CONV =  -------- */
            /*                                         Y-1 */

            /*       0
            /*      NORM  = RESIDUAL NORM.
            /*        NIT */
            /*      ITTP  = FIRST ITERATION AT WHICH CONVERGENCE */
            /*             PREDICTION IS MADE. */
            /*      GRACE = GRACE OF 25 PER CENT OR FACTOR SPECIFIED. */
            /*       ITKOD = 1 PREDICTS TOO MANY ITERNATION, */
            /*       ITKOD = 0 PERMITS ITERATION TO CONTINUE. */
            /*       MAXIT = MAXIMUM ALLOWABLE NUMBER OF ITERATIONS IN A */
            /*               LOAD INCREMENTS. */


            if (nit == 1)
            {
                // First iteration resets the accumulators and stores rnorm as the reference. With
                // maxit 1 no further iteration is allowed, so the stop flag is set at once.
                rnum = 0.0;
                denom = 1.0;
                wfac = 1.0;
                conv = 0.0;
                rnmn = rnorm;
                ncon = maxit - 1;
                itkod = 0;
                if (maxit == 1)
                {
                    itkod = 1;
                }
                return 0;
            }
            /*
             C     MINIMUM ITERATIONS TO BE PERFORMED
             C
            */
            if (itpr != 0)
            {

                // The old norm is kept before rnmn advances to the current one, so the next call
                // compares against this iteration.
                double rnmnbak = rnmn;
                rnmn = rnorm;
                if (rnmnbak > rnmn)
                {
                    // The ratio is weighted by wfac from the previous call (1 after a reset), and
                    // denom holds the weights added so far.
                    rnum += rnmn / rnmnbak * wfac;
                    conv = rnum / denom;

                    // Linear extrapolation: the excess over tol divided by the last drop,
                    // truncated toward zero, plus one. Example: tol 0.1, previous 0.9, rnorm 0.5
                    // gives 0.4/0.4 + 1 = 2. Below tol the quotient is negative: -0.5 truncates to
                    // 0, giving 1, and only quotients in (-2,-1] give 0. ncon1 is the forecast
                    // total iteration count.
                    int nit2 = (int)((rnorm - tol) / (rnmnbak - rnmn)) + 1;
                    int ncon1 = nit2 + nit;
                    // Example: wtfac 2 at nit 3 gives wfac 4, which is added to denom so conv
                    // stays a weighted mean.
                    wfac = Math.Pow(wtfac, (double)(nit - 1.0));
                    denom = denom + wfac;
                    ncon--;

                    if (nit2 > 0)
                    {
                        CM0.OutFile.WriteLine("     Convergence Prediction - " + nit2.ToString() + " more iterations to converge");
                    }
                    else if (nit2 == 0)
                    {
                        CM0.OutFile.WriteLine("     Convergence Prediction - solution is diverging");
                    };

                    // Before iteration itpr the forecast is only printed and never stops the
                    // solution.
                    if (nit < itpr)
                    {
                        return 0;
                    }

                    // Iteration continues if the forecast total fits within maxit, or the
                    // remaining count is within grace*nit (grace 0.25 at nit 8 gives itgr 2). A
                    // negative nit2 skips both tests and falls through to the stop flag.
                    if (nit2 >= 0)
                    {
                        if (ncon1 <= maxit)
                        {
                            return 0;
                        }

                        int itgr = (int)(grace * (double)(nit));
                        if (nit2 <= itgr)
                        {
                            return 0;
                        }

                    }
                }
                else
                {
                    CM0.OutFile.WriteLine("     Convergence Prediction - solution is diverging");
                    if (nit < itpr)
                    {
                        return 0;
                    }

                }
                // Reached when the norm did not fall after itpr, or when every continue test
                // failed.
                itkod = 1;
            }
            //...END IF (ITPR /= 0)
            else if (nit >= maxit)
            {
                // Without prediction (itpr 0) only the iteration limit stops the solution.
                itkod = 1;
            }

            return 0;
        }
        #endregion
    }
}
