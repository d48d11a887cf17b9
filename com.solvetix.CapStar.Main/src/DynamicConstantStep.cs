/*
 * Advances a linear dynamic solution in constant steps from the current state. The effective
 * stiffness is formed once before the loop and reused for every step. Each step builds a right
 * side from the load increment and the mass and damping terms, solves it in place for the
 * displacement increment du, then updates DIS, velocity and acceleration with the CmINTCON
 * constants. Elements follow each step through respon, and output is written every nithj steps.
 */
using System;

using com.solvetix.Objects;
using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Main
{
    /// <summary>
    /// Dynamic macro (DYN2): linear Newmark integration in NSTEPS constant steps DT, with the
    /// lumped masses, mass-proportional damping DAMPM and the dynamic load records. The state
    /// reached by the earlier macros is the starting point; elements follow every step.
    /// </summary>
    public class DynamicConstantStep
    {
        public DynamicConstantStep()
        {
        }

        public bool Run(InpDynConstStep iDyn)
        {
            int neq = CM0.NEQ;
            int neqq = CM0.NEQQ;
            CM0.OutFile.WriteLine("\n**********************************");
            CM0.OutFile.WriteLine("DYNAMIC ANALYSIS - ANALYSIS MACRO " + CM0.NMACRO);
            CM0.OutFile.WriteLine("**********************************");
            CMDyn.PrintMass(CM0.OutFile);

            double rnorm = 0.0, tinc = 0.0;
            int[] intg = new int[3];
            CsDynamic.intk(1, ref iDyn);
            CsDynamic.dynset(CM0.NTELS, ref rnorm, ref tinc, intg, iDyn.KEVENT, iDyn);
            int indpd = 0, ldof = neq;
            CsDynamic.dynmbc(CM0.LBC, CM0.LBCP, ref indpd, ref ldof, iDyn);

            // effective stiffness K + (C1 + C2·DAMPM)·M
            CM0.ISTEP = 1;
            CM0.KITRN = 0;
            int kevar = CM0.NTELS, istfc = 1, jcol = neq, ndiag = 0;
            indpd = 1;
            CsStiff.fstif(CM0.BIGK, CM0.BIGKD, CM0.NA, CMDyn.FMASS, ref indpd, ldof, CM0.RU, CM0.LBC, 0, ref kevar,
                CM0.ISTEP, ref istfc, neq, CM0.NSTO, ref jcol, ref ndiag, CmINTCON.C2, iDyn.DT, iDyn.DAMPM, 0.0);
            // Set after the stiffness is formed, so later code sees the flag as forming left it.
            CM0.ISTFC = 1;

            double[] m = CMDyn.FMASS, v = CMDyn.VEL, acc = CMDyn.ACC;
            double[] du = new double[neqq];
            // Loads at the start time, so the first step uses the increment f(t + DT) − f(t).
            double[] fPrev = DynamicForce(iDyn, CM0.TIME, neqq);
            int kpr = 0, istat = 0, kpe = 0, kpj = 0;
            // With NITHJ ≤ 0 only the last step is printed.
            int nithj = iDyn.NITHJ > 0 ? iDyn.NITHJ : iDyn.NSTEPS;
            for (int n = 1; n <= iDyn.NSTEPS; n++)
            {
                CM0.TIME += iDyn.DT;
                double[] f = DynamicForce(iDyn, CM0.TIME, neqq);
                for (int i = 0; i < neq; i++)
                {
                    double inertia = CmINTCON.C5 * v[i] + (CmINTCON.C6 + 1.0) * acc[i];
                    double damping = (CmINTCON.C7 + 1.0) * v[i] + CmINTCON.C8 * acc[i];
                    // Restrained equations (LBC > 0) get no increment; the others get the load
                    // change plus mass times the inertia and DAMPM damping terms.
                    du[i] = CM0.LBC[i] > 0 ? 0.0 : f[i] - fPrev[i] + m[i] * (inertia + iDyn.DAMPM * damping);
                }
                // Cleared because it is not one of the neq equations.
                du[neq] = 0.0;
                // du is solved in place; afterwards it holds the displacement increment.
                CsMath.optspd(CM0.BIGK, du, CM0.NA, CM0.LBC, neq, 0, 0, 2);
                for (int i = 0; i < neq; i++)
                {
                    // Both increments use the old v and acc, and they are assigned only
                    // afterwards.
                    double da = CmINTCON.C1 * du[i] - CmINTCON.C5 * v[i] - (CmINTCON.C6 + 1.0) * acc[i];
                    double dv = CmINTCON.C2 * du[i] - (CmINTCON.C7 + 1.0) * v[i] - CmINTCON.C8 * acc[i];
                    CM0.DIS[i] += du[i];
                    v[i] += dv;
                    acc[i] += da;
                }
                // Slaved nodes are set for both the increment and the total displacements.
                CM0.SetSlavedNodeDisplacements(du);
                CM0.SetSlavedNodeDisplacements(CM0.DIS);
                CM0.SetSlavedNodeVelocities(v);
                // Elements are updated with this step's increment.
                CsStatic.respon(du, CM0.RInternal, 1, ref istat, 1, neq, ref kevar, n, ref kpr, CM0.TIME, 0);
                fPrev = f;

                CsPrint.RSTRT6(ref CM0.NOSEQ, CM0.TIME, CM0.DIS, acc);
                if (n % nithj == 0 || n == iDyn.NSTEPS)
                {
                    kpj = 1;
                    kpe = 1;
                    CsPrint.prindy(CM0.DIS, v, acc, CM0.TIME, ref kpe, ref kpj, 0);
                    CM0.StatusFile.WriteLine("   dynamic step " + n + " time " + CM0.TIME);
                }
            }
            return true;
        }

        /// <summary>
        /// Dynamic nodal forces at time: each applied record value times its scale factor.
        /// </summary>
        private static double[] DynamicForce(InpDynConstStep iDyn, double time, int neqq)
        {
            double[] f = new double[neqq];
            foreach (ApplyRecord ar in iDyn.ApplyForceRecordList)
            {
                // Equation numbers outside 0..NEQ−1 are skipped.
                if (ar.EquationNo < 0 || ar.EquationNo >= CM0.NEQ) continue;
                Double2DArray record = (Double2DArray)CMDyn.DynamicForceList[ar.RecordNumber];
                // The record is read at a shifted time, and records on one equation add up.
                // Example: time 0.5 with RecordTimeAtStepZero 1.0 reads the record at 1.5.
                f[ar.EquationNo] += record.GetY(time + ar.RecordTimeAtStepZero) * ar.ScaleFactor;
            }
            return f;
        }
    }
}
