/*
 * Runs the static macro segment by segment. Each segment scales its load pattern RVEC from load
 * level alfa = 0 up to 1 in steps, on top of BaseLoad. Each step iterates displacement corrections
 * against the unbalance RU until the norm meets the tolerance, or restores the start-of-step state
 * and retries with a smaller step. At the end of a segment, alfa·RVEC is added to BaseLoad.
 * BaseLoad is static, so it carries over between instances and macros.
 */
using System;

using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Elements;
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Main
{
    /// <summary>
    /// Static analysis macro (STAT): each segment applies its load pattern in load steps, and each
    /// step iterates K·Δu = unbalance with the skyline stiffness until the unbalance norm is
    /// within tolerance. Loads of finished segments stay applied in later segments and macros.
    /// </summary>
    public class Static
    {
        /// <summary>
        /// External load reached by the segments already run.
        /// </summary>
        private static double[] BaseLoad;

        public Static()
        {
        }

        public bool Run(InpStat stat)
        {
            CM0.OutFile.WriteLine("\n*********************************");
            CM0.OutFile.WriteLine("STATIC ANALYSIS - ANALYSIS MACRO " + CM0.NMACRO);
            CM0.OutFile.WriteLine("*********************************");

            // Cleared in the first macro or when the equation count changes; otherwise it keeps
            // the loads of earlier macros.
            if (BaseLoad == null || BaseLoad.Length != CM0.NEQQ || CM0.NMACRO == 1)
            {
                BaseLoad = new double[CM0.NEQQ];
            }
            CM0.TIME = 0.0;
            CM0.ISTEP = 0;
            CM0.ISTFC = 1;
            CM0.KEVAR = CM0.NTELS;

            int segment = 0;
            foreach (InpStatInc inc in stat.Inc)
            {
                segment++;
                // The first failing segment ends the macro, and later segments are not run.
                if (!RunSegment(inc, segment))
                {
                    return false;
                }
            }
            return true;
        }

        private bool RunSegment(InpStatInc inc, int segment)
        {
            int neq = CM0.NEQ;
            int neqq = CM0.NEQQ;
            CM0.OutFile.WriteLine("\n**** Analysis Segment " + segment);
            CM0.StatusFile.WriteLine(" Static macro " + CM0.NMACRO + " segment " + segment);

            if (inc.ktys == 2)
            {
                CM0.OutFile.WriteLine("     Displacement stepping is not available in this version; the segment is skipped.");
                // Returning false also stops the remaining segments.
                return false;
            }

            CMLoads.Set(inc);
            CM0.KTYS = inc.ktys;
            CM0.KNMS = inc.knms;
            CM0.KDIR = inc.kdir;
            CM0.KTYI = inc.ktyi;
            CM0.KNMI = inc.knmi;
            CM0.NDNM = inc.ndnm;
            CM0.STEPI = inc.stepi;
            CM0.DISI = inc.disi;

            // prescribed displacements, then the load pattern of the segment
            int indpd = 0, ldof = neq;
            double[] pd = new double[neqq];
            CsLoads.pdset(pd, CM0.PDPAT, CM0.LBC, CM0.LBCP, ref indpd, ref ldof, neq);
            CsLoads.incld(CM0.RVEC);
            for (int i = 0; i < neq; i++)
            {
                // Prescribed equations take their PDPAT values into the pattern.
                if (CM0.LBC[i] > 0) CM0.RVEC[i] = CM0.PDPAT[i];
            }

            // Non-positive inputs fall back to 1.
            double step = inc.stepi > 0.0 ? inc.stepi : 1.0;
            double stpmax = inc.stpmax > 0.0 ? inc.stpmax : 1.0;
            int maxst = inc.maxst > 0 ? inc.maxst : 1;
            int maxit = inc.maxit > 0 ? inc.maxit : 1;
            double alfa = 0.0;
            // Every segment starts again at level 0 of its own pattern.
            CM0.ALFA = alfa;
            CM0.NSTEP = 0;

            double[] fext = new double[neqq];
            double[] work = new double[neqq];
            double[] ruStart = new double[neqq];
            int kevar = CM0.KEVAR;
            int istfc = CM0.ISTFC;
            int jcol = neq, ndiag = 0, kpr = 0;
            int nsteps = 0, retries = 0;

            while (alfa < 1.0 - 1.0e-10 && nsteps < maxst)
            {
                nsteps++;
                CM0.NSTEP = nsteps;
                // The unbalance at the start of the step is kept so a retry can restore it.
                CsUtil.CopyTo(ruStart, CM0.RU, neqq);

                double ddalfa = 0.0;
                double dalfa = 0.0, upalfa = 0.0;
                // UPDIS, set here, is what the retry path copies back into DIS.
                CsStatic.stup(CM0.DDIS, ref dalfa, CM0.UPDIS, ref upalfa, CM0.DIS, alfa, neq);
                CsLoads.stpld(CM0.RVEC, CM0.RA, CM0.RU, neq, step, 1, alfa, ref ddalfa);
                CM0.DDALFA = ddalfa;
                bool lastStep = alfa + ddalfa >= 1.0 - 1.0e-10;
                // The final step of the segment uses the tolerance tolfl; earlier steps use tolf.
                double tol = lastStep ? inc.tolfl : inc.tolf;
                CM0.OutFile.WriteLine("\n     Step " + nsteps + "  Load Factor Increment = " + ddalfa + "  Load Level = " + (alfa + ddalfa));

                int istif = 0, istat = 1, nitbf = 0, kksuf = 1, kkuf = 1, iisduf = 1;
                double rnorm = 0.0;
                bool converged = false;
                int nit;
                for (nit = 1; nit <= maxit; nit++)
                {
                    CsStatic.nupdat(nit, inc.kufi, inc.kufs, inc.kufsd, nsteps, ref istif, ref istat, 0, ref nitbf,
                        0, ref kksuf, ref kkuf, ref iisduf);
                    // The stiffness is rebuilt when nupdat asks, when the stiffness flag is set,
                    // or while prescribed displacements are pending.
                    if (istif == 1 || istfc != 0 || indpd != 0)
                    {
                        CsStiff.fstif(CM0.BIGK, CM0.BIGKD, CM0.NA, CMDyn.FMASS, ref indpd, ldof, work, CM0.LBC, 0,
                            ref kevar, 0, ref istfc, neq, CM0.NSTO, ref jcol, ref ndiag, 0.0, 0.0, 0.0, 0.0);
                        CM0.NDIAG = ndiag;
                        if (ndiag > 0)
                        {
                            CM0.OutFile.WriteLine("     Number of Negative Diagonals = " + ndiag);
                        }
                    }

                    // displacement correction
                    CsUtil.CopyTo(work, CM0.RU, neqq);
                    CsStiff.dissol(CM0.BIGK, work, CM0.RA, CM0.NA, CM0.LBC, 1, neq, CM0.NSTO);
                    for (int i = 0; i < neq; i++)
                    {
                        // DDIS collects the change within this step and DIS the total.
                        CM0.DDIS[i] += work[i];
                        CM0.DIS[i] += work[i];
                    }
                    CM0.SetSlavedNodeDisplacements(CM0.DDIS);
                    CM0.SetSlavedNodeDisplacements(CM0.DIS);

                    // element response and unbalance at the new load level
                    CsStatic.respon(CM0.DDIS, CM0.RInternal, inc.kufsd, ref istat, 1, neq, ref kevar, 0, ref kpr, 0.0, 0);
                    for (int i = 0; i < neq; i++)
                    {
                        // Example: BaseLoad 10, RVEC 4, alfa 0.5 and ddalfa 0.25 give fext = 13.
                        fext[i] = BaseLoad[i] + (alfa + ddalfa) * CM0.RVEC[i];
                    }
                    CsStatic.unbal(fext, CM0.RInternal, CM0.RU, CM0.LBC, neq);
                    CsStatic.norm(ref rnorm, CM0.RU, fext, CM0.RInternal, CM0.BIGK, CM0.NA, neq, CM0.Nodes, inc.inrm, inc.mocd);
                    CM0.RNORM = rnorm;
                    CM0.OutFile.WriteLine("     Iteration " + nit + "  Unbalance Norm = " + rnorm);

                    if (rnorm <= tol)
                    {
                        converged = true;
                        break;
                    }
                }

                if (!converged)
                {
                    // back to the start of the step with a smaller step
                    CsElements.UpdateState(CM1.ElementGroupsNT12, CM0.ElementGroups);
                    CsUtil.CopyTo(CM0.DIS, CM0.UPDIS, neq);
                    CM0.SetSlavedNodeDisplacements(CM0.DIS);
                    CsUtil.CopyTo(CM0.RU, ruStart, neqq);
                    double dnfac = inc.dnfac > 0.0 ? inc.dnfac : 0.25;
                    double stpmin = inc.stpmin > 0.0 ? inc.stpmin : 0.0156;
                    // A retry does not count as a step; retries limits how often the step can be
                    // cut. Example: with dnfac 0.25, step 1 is cut to 0.25, 0.0625 and 0.015625,
                    // and the next cut (0.0039) is below 0.0156 and stops the analysis.
                    nsteps--;
                    retries++;
                    if (step * dnfac < stpmin || retries > maxst)
                    {
                        CM0.OutFile.WriteLine("     No convergence within " + maxit + " iterations; analysis stopped at load level " + alfa);
                        CM0.StatusFile.WriteLine(" No convergence at load level " + alfa);
                        return false;
                    }
                    step *= dnfac;
                    CM0.OutFile.WriteLine("     No convergence within " + maxit + " iterations; step reduced to " + step);
                    continue;
                }

                alfa += ddalfa;
                CM0.ALFA = alfa;
                CM0.LdfFile.WriteLine(" " + CM0.NOSEQ + " " + CM0.TIME + " " + alfa + " " + rnorm + " " + CM0.NMACRO + " " + segment);
                CM0.StatusFile.WriteLine("   step " + nsteps + " converged in " + nit + " iterations, load level " + alfa);
                CsPrint.RSTRT6(ref CM0.NOSEQ, CM0.TIME, CM0.DIS);

                if (inc.kprin >= 2 || (inc.kprin == 1 && alfa >= 1.0 - 1.0e-10))
                {
                    int kpe = 1;
                    CsPrint.printe(CM0.DIS, CM0.DIS, CM0.DIS, CM0.TIME, ref kpe, kpr, 0);
                }
                if (inc.minit > 0 && nit < inc.minit && inc.upfac > 0.0)
                {
                    // Example: step 0.25 with upfac 2 and stpmax 1 becomes 0.5.
                    step = Math.Min(step * inc.upfac, stpmax);
                }
            }

            if (alfa < 1.0 - 1.0e-10)
            {
                CM0.OutFile.WriteLine("     Maximum number of steps reached at load level " + alfa);
            }
            for (int i = 0; i < neq; i++)
            {
                // When maxst ends the loop early, only the level actually reached is kept in
                // BaseLoad.
                BaseLoad[i] += alfa * CM0.RVEC[i];
            }
            // The flags are stored back for the next segment or macro.
            CM0.ISTFC = istfc;
            CM0.KEVAR = kevar;
            return true;
        }
    }
}
