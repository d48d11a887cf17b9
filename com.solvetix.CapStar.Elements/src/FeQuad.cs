/*
 * Builds a flat four-node membrane: Init sets local axes from the first three nodes and keeps each
 * node's in-plane coordinates in XY. LocalStiffness sums Bᵀ·D·B·t·|detJ| over four Gauss points,
 * and ToLocal and ToGlobal move vectors between the twelve global translations and the eight
 * in-plane ones. Stat adds local displacements to Q1, Rint returns K·Q1, and Stif writes the full
 * 12x12 matrix. The stiffness is rebuilt on every call; only SKP keeps the last assembled one.
 */
using System;

using com.solvetix.UtilG;
using com.solvetix.Objects;

using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Elements
{
    /// <summary>
    /// Four-node plane-stress membrane (group type 6): bilinear shape functions, 2x2 Gauss rule,
    /// two translations per node in the element plane (SKP, 8x8), turned to the three global
    /// translations of each node.
    /// </summary>
    public class FeQuad : CsQuad, IElement
    {
        public const int ThisGroupType = 6;
        public const int ThisNDF = 12;
        /// <summary>
        /// The Gauss points ±1/√3 each carry weight 1, so LocalStiffness adds the four point values
        /// without weights.
        /// </summary>
        private static readonly double G = 1.0 / Math.Sqrt(3.0);

        public FeQuad(FeGroup group) : base(group) { }

        public FeQuad(IElement q) : base((CsQuad)q) { }

        public IElement DuplicateObject()
        {
            return new FeQuad(this);
        }

        public void Init(int[] na, int iel)
        {
            KST = 1;
            IMEM = iel;
            if (NODEQ.Length != 4) throw new Exception("Quadrilateral element " + Name + " needs four nodes.");
            ndkodlm = new int[ThisNDF];
            Double3D p1 = CM0.GetNode(NODEQ[0]).PointT;
            // Built from the first three nodes and transposed; afterwards dcos rows 0 and 1 act as
            // the in-plane axes in ToLocal and ToGlobal.
            RotationMatrix r = new RotationMatrix(p1, CM0.GetNode(NODEQ[1]).PointT, CM0.GetNode(NODEQ[2]).PointT, 0);
            r.Transpose();
            CsUtil.CopyTo(dcos, r.v, 3, 3);
            for (int n = 0; n < 4; n++)
            {
                CsNode node = CM0.GetNode(NODEQ[n]);
                // Node 1 is the origin, and the third local coordinate is dropped, so every node
                // is taken as lying in the plane.
                double[] local = CsUtil.Multiply(dcos, (node.PointT - p1).ToArray(), 3, 3);
                XY[0, n] = local[0];
                XY[1, n] = local[1];
                // Only the three translations of each node take part; rotations get no equations
                // here.
                for (int j = 0; j < 3; j++) ndkodlm[3 * n + j] = node.ndkod[j];
            }
            CM0.sband(na, ndkodlm, ThisNDF);
        }

        /// <summary>
        /// Strain-displacement matrix [3, 8] at (r, s) and the Jacobian determinant.
        /// </summary>
        private double[,] B(double r, double s, out double detJ)
        {
            // Derivatives of the bilinear shapes N = (1 ± r)(1 ± s)/4, with the nodes at (−1, −1),
            // (1, −1), (1, 1) and (−1, 1) in that order.
            double[] dr = { -(1 - s) / 4, (1 - s) / 4, (1 + s) / 4, -(1 + s) / 4 };
            double[] ds = { -(1 - r) / 4, -(1 + r) / 4, (1 + r) / 4, (1 - r) / 4 };
            double j11 = 0, j12 = 0, j21 = 0, j22 = 0;
            for (int n = 0; n < 4; n++)
            {
                j11 += dr[n] * XY[0, n]; j12 += dr[n] * XY[1, n];
                j21 += ds[n] * XY[0, n]; j22 += ds[n] * XY[1, n];
            }
            // Example: a 2x2 square at (0,0), (2,0), (2,2), (0,2) gives j11 = j22 = 1 and detJ =
            // 1, and four unit weights give its area 4. A clockwise node order makes detJ
            // negative; that is accepted because the stiffness uses |detJ|.
            detJ = j11 * j22 - j12 * j21;
            if (Math.Abs(detJ) <= 1.0e-12) throw new Exception("Quadrilateral element " + Name + " has a zero Jacobian.");
            double[,] b = new double[3, 8];
            for (int n = 0; n < 4; n++)
            {
                // The inverse Jacobian turns the r and s derivatives into x and y derivatives.
                double dx = (j22 * dr[n] - j12 * ds[n]) / detJ;
                double dy = (-j21 * dr[n] + j11 * ds[n]) / detJ;
                // Rows are εx, εy and γxy; columns 2n and 2n+1 belong to node n in x and y.
                b[0, 2 * n] = dx;
                b[1, 2 * n + 1] = dy;
                b[2, 2 * n] = dy;
                b[2, 2 * n + 1] = dx;
            }
            return b;
        }

        private double[,] D()
        {
            // Plane stress: E/(1 − ν²), with shear modulus f·(1 − ν)/2.
            double f = YoungsModulus / (1 - PoissonRatio * PoissonRatio);
            return new double[,] { { f, f * PoissonRatio, 0 }, { f * PoissonRatio, f, 0 }, { 0, 0, f * (1 - PoissonRatio) / 2 } };
        }

        private double[,] LocalStiffness()
        {
            double[,] k = new double[8, 8];
            double[,] d = D();
            foreach (double r in new[] { -G, G })
                foreach (double s in new[] { -G, G })
                {
                    double detJ;
                    double[,] b = B(r, s, out detJ);
                    for (int i = 0; i < 8; i++)
                        for (int j = 0; j < 8; j++)
                        {
                            double sum = 0;
                            for (int p = 0; p < 3; p++)
                                for (int q = 0; q < 3; q++) sum += b[p, i] * d[p, q] * b[q, j];
                            k[i, j] += sum * THICK * Math.Abs(detJ);
                        }
                }
            return k;
        }

        /// <summary>
        /// In-plane displacement of node n, direction c (0: local x, 1: local y) from the global ones.
        /// </summary>
        private double[] ToLocal(double[] g)
        {
            double[] l = new double[8];
            for (int n = 0; n < 4; n++)
                for (int c = 0; c < 2; c++)
                    for (int j = 0; j < 3; j++) l[2 * n + c] += dcos[c, j] * g[3 * n + j];
            return l;
        }

        private void ToGlobal(double[] l, double[] g)
        {
            for (int n = 0; n < 4; n++)
                for (int j = 0; j < 3; j++)
                    g[3 * n + j] = dcos[0, j] * l[2 * n] + dcos[1, j] * l[2 * n + 1];
        }

        private double[] Apply(double[,] k, double[] l)
        {
            double[] f = new double[8];
            for (int i = 0; i < 8; i++)
                for (int j = 0; j < 8; j++) f[i] += k[i, j] * l[j];
            return f;
        }

        public void Stat(double[] Q, double[] VEL, double[] ACC, double TIME)
        {
            // KST stays zero, since this element's stiffness never depends on its state.
            KST = 0;
            double[] l = ToLocal(Q);
            // Q1 holds the total in-plane displacements.
            for (int i = 0; i < 8; i++) Q1[i] += l[i];
        }

        public void Rint(double[] q, double[] VEL, double[] FE, double[] FD, double time, int IFLAG)
        {
            double[,] k = LocalStiffness();
            // FE is overwritten with K·Q1 in global axes.
            ToGlobal(Apply(k, Q1), FE);
            // Restoring forces only when IFLAG == 1 or at time zero.
            if (IFLAG == 1 || time == 0) return;
            double[] fd = new double[ThisNDF];
            ToGlobal(Apply(k, ToLocal(VEL)), fd);
            // Both damping coefficients multiply the same K, and FD is added to, not overwritten.
            for (int i = 0; i < ThisNDF; i++) FD[i] += (Group.dko + Group.dkt) * fd[i];
        }

        public void Rdyn(double[] VEL, double[] ACC, double[] FZ, double C7, double C8)
        {
            double[] v = new double[ThisNDF];
            for (int i = 0; i < ThisNDF; i++) v[i] = (1 + C7) * VEL[i] + C8 * ACC[i];
            ToGlobal(Apply(LocalStiffness(), ToLocal(v)), FZ);
            for (int i = 0; i < ThisNDF; i++) FZ[i] *= Group.dko + Group.dkt;
        }

        public void Stif(int ISTEP, double CDKO, double CDKT, double[] FK, int ISTFC)
        {
            KST = 0;
            double[,] k = LocalStiffness();
            // Example: CDKT = 0.2 and CDKO = 0.1 give f = 1.3 when ISTEP > 0; otherwise f = 1.
            double f = ISTEP > 0 ? 1 + CDKT + CDKO : 1.0;
            double[] col = new double[8], g = new double[ThisNDF];
            // Column c of the global matrix is K applied to the unit displacement of global DOF c,
            // so FK is stored column by column and fully, both triangles.
            for (int c = 0; c < ThisNDF; c++)
            {
                double[] unit = new double[ThisNDF];
                unit[c] = 1.0;
                double[] l = ToLocal(unit);
                for (int i = 0; i < 8; i++)
                {
                    col[i] = 0;
                    // With ISTFC == 0 the previously stored SKP is subtracted, so FK holds only
                    // the change since the last assembly.
                    for (int j = 0; j < 8; j++) col[i] += (f * k[i, j] - (ISTFC != 0 ? 0.0 : SKP[i, j])) * l[j];
                }
                ToGlobal(col, g);
                for (int r = 0; r < ThisNDF; r++) FK[c * ThisNDF + r] = g[r];
            }
            // SKP is updated only after FK is written, since the subtraction above needs the old
            // values.
            for (int i = 0; i < 8; i++)
                for (int j = 0; j < 8; j++) SKP[i, j] = f * k[i, j];
        }

        public void Mdse(double[] dvele)
        {
            // ToLocal copies dvele before ToGlobal writes into it, so the in-place call works.
            ToGlobal(Apply(LocalStiffness(), ToLocal(dvele)), dvele);
        }

        public void Evnt(double[] q, ref double efac, ref int iev)
        {
            // The element has no events: full step factor and no event flag.
            efac = 1.0;
            iev = 0;
        }

        /// <summary>
        /// Stresses σx, σy, τxy at the element centre.
        /// </summary>
        private double[] CentreStress()
        {
            double detJ;
            // r = s = 0 is the element centre.
            double[,] b = B(0, 0, out detJ);
            double[,] d = D();
            double[] e = new double[3], s = new double[3];
            for (int p = 0; p < 3; p++)
                for (int j = 0; j < 8; j++) e[p] += b[p, j] * Q1[j];
            for (int p = 0; p < 3; p++)
                for (int q = 0; q < 3; q++) s[p] += d[p, q] * e[q];
            return s;
        }

        public void Outs(int kpr, double time, ref bool pTitle)
        {
            if (kpr == 0) return;
            if (pTitle)
            {
                CM0.OutFile.WriteLine("\n  *** Results for Group " + kpr + " (QUADRILATERAL ELEMENTS), time = " + time);
                CM0.OutFile.WriteLine(" ELEMENT      SIGMA-X     SIGMA-Y     TAU-XY   (local, at centre)");
                pTitle = false;
            }
            double[] s = CentreStress();
            CM0.OutFile.WriteLine(CsUtil.Out(Name, 10) + " " + CsUtil.Out11(s[0]) + " " + CsUtil.Out11(s[1]) + " " + CsUtil.Out11(s[2]));
        }

        public void WMFss(SsWriteElementForces file) { }

        public void WMFNew(WriteBinary file)
        {
            // Writes σx, σy and τxy at the centre, in that order.
            foreach (double s in CentreStress()) file.Write(s);
        }
    }
}
