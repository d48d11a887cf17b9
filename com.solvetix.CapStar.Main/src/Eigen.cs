/*
 * Finds the lowest modes from the lumped masses in CMDyn.FMASS and the stiffness assembled into
 * CM0.BIGKD. The shifted stiffness is copied to CM0.BIGK and passed once through CsMath.optspd in
 * mode 1. Each cycle then passes M·x through optspd in mode 2, takes a Rayleigh quotient, removes
 * the earlier vectors in the M inner product and M-normalises the result. Modes below the cutoff
 * are printed and written to SSModel.Freq and CapStar.ModeShape. The routines share state through
 * CM0 (LBC, BIGK, NA, ISTFC).
 */
using System;

using com.solvetix.UtilG;
using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Main
{
    /// <summary>
    /// Eigenvalue macro (EIGN): the NF lowest modes of K·φ = ω²·M·φ with the lumped nodal masses,
    /// by simultaneous inverse iteration with M-orthonormalisation (NITR cycles, shifted by SHIFT
    /// in (rad/s)²). Frequencies are printed and mode shapes written to the displacement file.
    /// </summary>
    public class Eigen
    {
        public Eigen()
        {
        }

        public bool Run(InpEign inp)
        {
            int neq = CM0.NEQ;
            int neqq = CM0.NEQQ;
            CM0.OutFile.WriteLine("\n*************************************");
            CM0.OutFile.WriteLine("EIGENVALUE ANALYSIS - ANALYSIS MACRO " + CM0.NMACRO);
            CM0.OutFile.WriteLine("*************************************");
            CMDyn.PrintMass(CM0.OutFile);

            double[] m = CMDyn.FMASS;
            int nmass = 0;
            for (int i = 0; i < neq; i++) if (m[i] > 0.0) nmass++;
            // Only equations with positive mass count, so NF = 10 with four massed equations gives
            // four modes.
            int nf = Math.Min(inp.NF, nmass);
            if (nf <= 0)
            {
                CM0.OutFile.WriteLine("     No mass is defined on free degrees of freedom; no modes are computed.");
                return true;
            }

            // stiffness K - shift·M, assembled and reduced
            int indpd = 0, ldof = neq, kevar = CM0.NTELS, istfc = 1, jcol = neq, ndiag = 0;
            // LBC is cleared before SetModbc fills it, so no flags from an earlier macro remain.
            for (int i = 0; i < neq; i++) CM0.LBC[i] = 0;
            CsLoads.SetModbc(CM0.LBC, neq, CM0.LBCP, ref indpd, ref ldof);
            indpd = 0;
            CsStiff.stifst(CM0.BIGKD, CM0.NA, neq, CM0.NSTO, ref jcol, ref kevar, 0, 1, 0.0);
            // NA[i] locates equation i's diagonal, so only the diagonal takes −SHIFT·m[i] and
            // gives K − SHIFT·M.
            for (int i = 0; i < neq; i++) CM0.BIGKD[CM0.NA[i]] -= inp.SHIFT * m[i];
            kevar = 0;
            istfc = 0;
            // BIGKD stays unchanged; only the copy in BIGK is processed by optspd.
            Array.Copy(CM0.BIGKD, CM0.BIGK, CM0.NSTO);
            CsMath.optspd(CM0.BIGK, null, CM0.NA, CM0.LBC, neq, 0, 0, 1);
            CM0.ISTFC = 1;

            // start vectors: unit values on the masses of largest K/M ratio are not needed here,
            // a spread of the mass pattern serves
            double[][] x = new double[nf][];
            for (int j = 0; j < nf; j++)
            {
                x[j] = new double[neqq];
                int c = 0;
                for (int i = 0; i < neq; i++)
                {
                    if (m[i] <= 0.0) continue;
                    // Mode 1 starts as all ones on the massed equations. For mode 2, even c gives
                    // 1 and odd c gives −0.5·(c mod 3): c = 1, 3, 5 give −0.5, 0, −1.0. Massless
                    // equations stay zero.
                    x[j][i] = j == 0 ? 1.0 : ((c % (j + 1)) == 0 ? 1.0 : -0.5 * (c % 3));
                    c++;
                }
            }
            double[] lambda = new double[nf];
            // With the default of 16, the loop below runs 64 cycles.
            int nitr = inp.NITR > 0 ? inp.NITR : 16;
            for (int it = 0; it < nitr * 4; it++)
            {
                for (int j = 0; j < nf; j++)
                {
                    double[] y = new double[neqq];
                    for (int i = 0; i < neq; i++) y[i] = m[i] * x[j][i];
                    // y enters as M·x and, after optspd, becomes the next iterate.
                    CsMath.optspd(CM0.BIGK, y, CM0.NA, CM0.LBC, neq, 0, 0, 2);
                    // Rayleigh quotient of the shifted problem: xᵀMx / xᵀM·y
                    double xmx = 0.0, xmy = 0.0;
                    for (int i = 0; i < neq; i++)
                    {
                        xmx += x[j][i] * m[i] * x[j][i];
                        xmy += x[j][i] * m[i] * y[i];
                    }
                    // lambda belongs to the shifted problem; the shift is added back when output
                    // is written.
                    lambda[j] = xmx / xmy;
                    x[j] = y;
                    // Earlier modes were already updated in this cycle, so each new vector is made
                    // M-orthogonal to their latest versions.
                    for (int k = 0; k < j; k++)
                    {
                        double p = 0.0;
                        for (int i = 0; i < neq; i++) p += x[k][i] * m[i] * x[j][i];
                        for (int i = 0; i < neq; i++) x[j][i] -= p * x[k][i];
                    }
                    double n2 = 0.0;
                    for (int i = 0; i < neq; i++) n2 += x[j][i] * m[i] * x[j][i];
                    // A vector with zero M-norm is left as zeros instead of being divided by zero.
                    double s = n2 > 0.0 ? 1.0 / Math.Sqrt(n2) : 0.0;
                    for (int i = 0; i < neq; i++) x[j][i] *= s;
                }
            }

            CM0.OutFile.WriteLine("\n  Mode   Eigenvalue      Frequency(rad/s)  Frequency(Hz)   Period(s)");
            // SSModel.Freq: four header lines, then mode, rad/s, Hz and period (the table GenerateFreq
            // writes); CapStar.ModeShape: three ints, the middle one NEQ, then per mode its rad/s and
            // its NEQ equations, numbered as in SSModel.nct
            WriteToTextFile freq = new WriteToTextFile(CsUtil.ParentAnalysisFolder, "SSModel.Freq");
            freq.OpenFileToWriteAlways();
            freq.WriteLine("           Mode       Circular                              ");
            freq.WriteLine("            No       Frequency      Frequency         Period");
            freq.WriteLine("                     (Rad/Sec)   (Cycles/Sec)          (Sec)");
            freq.WriteLine("     ----------------------------------------------------------");
            WriteBinary shapes = new WriteBinary(CsUtil.ParentAnalysisFolder + "\\CapStar.ModeShape");
            shapes.Open();
            shapes.Write(0);
            shapes.Write(neq);
            shapes.Write(0);
            for (int j = 0; j < nf; j++)
            {
                // ω² = λ + SHIFT. A negative value is clamped, giving ω = 0 and a period of 0.
                double w2 = lambda[j] + inp.SHIFT;
                double w = Math.Sqrt(Math.Max(w2, 0.0));
                double hz = w / (2.0 * Math.PI), period = w > 0.0 ? 2.0 * Math.PI / w : 0.0;
                // The modes are in ascending order here, so the first frequency above COFT Hz ends
                // the output and drops every later mode. A COFT of 0 keeps all modes.
                if (inp.COFT != 0.0 && hz > inp.COFT) break;
                CM0.OutFile.WriteLine(string.Format("  {0,4} {1,15:E6} {2,15:E6} {3,15:E6} {4,15:E6}", j + 1, w2, w,
                    hz, period));
                // Slaved nodes get their displacements before the shape is printed or stored.
                CM0.SetSlavedNodeDisplacements(x[j]);
                CsPrint.RSTRT6(ref CM0.NOSEQ, w, x[j]);
                freq.WriteLine("          {0, 5:G} {1, 14:G} {2, 14:G} {3, 14:G}", j + 1, w, hz, period);
                shapes.Write(w);
                // Only the first neq entries are written, after the angular frequency for this
                // mode.
                shapes.Write(x[j], neq);
                if (inp.IFPR == 1)
                {
                    CM0.OutFile.WriteLine("\n  ** Mode Shape " + (j + 1));
                    CsPrint.outpri(x[j], null, null, 0.0);
                }
            }
            freq.CloseFileToWrite();
            shapes.Close();
            return true;
        }
    }
}
