using System;

namespace com.solvetix.CapStar.Elements
{
    /// <summary>
    /// Linear 4-node tetrahedron (constant strain). Coordinates are [3, 4] with row = x/y/z and
    /// column = node; displacements and forces are [12] as x, y, z per node.
    /// </summary>
    public static class Tet4Element
    {
        /// <summary>
        /// Signed volume: positive when node 4 lies on the side the right-hand normal of nodes
        /// 1-2-3 points to.
        /// </summary>
        public static double GetVolume(double[,] xyz)
        {
            double[] a = new double[3], b = new double[3], c = new double[3];
            for (int i = 0; i < 3; i++)
            {
                a[i] = xyz[i, 1] - xyz[i, 0];
                b[i] = xyz[i, 2] - xyz[i, 0];
                c[i] = xyz[i, 3] - xyz[i, 0];
            }
            double det = a[0] * (b[1] * c[2] - b[2] * c[1])
                       - a[1] * (b[0] * c[2] - b[2] * c[0])
                       + a[2] * (b[0] * c[1] - b[1] * c[0]);
            return det / 6.0;
        }

        /// <summary>
        /// Fills sk [12, 12] with Bᵀ D B V. The volume argument is not written back.
        /// </summary>
        public static void Tet4StiffnessAndVolume(double[,] xyz, double E, double nu, double[,] sk, double vol)
        {
            double v;
            double[,] B = StrainMatrix(xyz, out v);
            double[,] D = Elasticity(E, nu);
            double[,] DB = new double[6, 12];
            for (int i = 0; i < 6; i++)
                for (int j = 0; j < 12; j++)
                {
                    double s = 0;
                    for (int k = 0; k < 6; k++) s += D[i, k] * B[k, j];
                    DB[i, j] = s;
                }
            for (int i = 0; i < 12; i++)
                for (int j = 0; j < 12; j++)
                {
                    double s = 0;
                    for (int k = 0; k < 6; k++) s += B[k, i] * DB[k, j];
                    sk[i, j] = s * v;
                }
        }

        /// <summary>
        /// Adds K·u into fe, the element's resisting forces for total displacements u.
        /// </summary>
        public static void Tet4InternalForces(double[,] xyz, double[] u, double E, double nu, double[] fe)
        {
            double[,] sk = new double[12, 12];
            Tet4StiffnessAndVolume(xyz, E, nu, sk, 0.0);
            for (int i = 0; i < 12; i++)
            {
                double s = 0;
                for (int j = 0; j < 12; j++) s += sk[i, j] * u[j];
                fe[i] += s;
            }
        }

        /// <summary>
        /// Strain order xx, yy, zz, 2xy, 2yz, 2zx, from the gradients of the linear shape functions.
        /// </summary>
        private static double[,] StrainMatrix(double[,] xyz, out double vol)
        {
            // Inverse of the 4x4 matrix [1 x y z] gives the shape-function gradients.
            double[,] m = new double[4, 4];
            for (int n = 0; n < 4; n++)
            {
                m[n, 0] = 1.0;
                for (int i = 0; i < 3; i++) m[n, i + 1] = xyz[i, n];
            }
            double[,] inv = Invert4(m);
            vol = Math.Abs(GetVolume(xyz));
            if (vol <= 0.0) throw new Exception("Tetrahedron element has zero volume.");

            double[,] B = new double[6, 12];
            for (int n = 0; n < 4; n++)
            {
                double dx = inv[1, n], dy = inv[2, n], dz = inv[3, n];
                int c = 3 * n;
                B[0, c] = dx;
                B[1, c + 1] = dy;
                B[2, c + 2] = dz;
                B[3, c] = dy; B[3, c + 1] = dx;
                B[4, c + 1] = dz; B[4, c + 2] = dy;
                B[5, c] = dz; B[5, c + 2] = dx;
            }
            return B;
        }

        private static double[,] Elasticity(double E, double nu)
        {
            double f = E / ((1 + nu) * (1 - 2 * nu));
            double[,] D = new double[6, 6];
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++) D[i, j] = f * nu;
                D[i, i] = f * (1 - nu);
                D[i + 3, i + 3] = f * (1 - 2 * nu) / 2;
            }
            return D;
        }

        private static double[,] Invert4(double[,] a)
        {
            int n = 4;
            double[,] w = new double[n, 2 * n];
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++) w[i, j] = a[i, j];
                w[i, n + i] = 1.0;
            }
            for (int c = 0; c < n; c++)
            {
                int p = c;
                for (int r = c + 1; r < n; r++) if (Math.Abs(w[r, c]) > Math.Abs(w[p, c])) p = r;
                for (int j = 0; j < 2 * n; j++) { double t = w[c, j]; w[c, j] = w[p, j]; w[p, j] = t; }
                double d = w[c, c];
                for (int j = 0; j < 2 * n; j++) w[c, j] /= d;
                for (int r = 0; r < n; r++)
                {
                    if (r == c) continue;
                    double f = w[r, c];
                    for (int j = 0; j < 2 * n; j++) w[r, j] -= f * w[c, j];
                }
            }
            double[,] inv = new double[n, n];
            for (int i = 0; i < n; i++) for (int j = 0; j < n; j++) inv[i, j] = w[i, n + j];
            return inv;
        }
    }
}
