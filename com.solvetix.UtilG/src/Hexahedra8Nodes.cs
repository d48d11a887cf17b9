/*
 * Computes 8-node trilinear hexahedral finite-element quantities for linear isotropic elasticity:
 * element stiffness, internal forces from nodal displacements, volume, and the Jacobian
 * determinant at one integration point. Each public method evaluates shape-function derivatives at
 * the fixed 2x2x2 Gauss points through ShapeHex8. It builds the Jacobian from node coordinates
 * laid out [3, 8] (row x, y, z; column node) and integrates over the reference cube as weight
 * times detJ. Stiffness and internal forces also map derivatives to physical coordinates with
 * Invert3x3, assemble a 6x24 strain-displacement matrix and apply ConstitutiveMatrix. The class
 * holds no mutable state; the read-only Gauss tables are the only data its methods share.
 */
using System;

namespace com.solvetix.UtilG
{
    public static class Hexahedra8Nodes
    {
        private const int NNodes8 = 8;
        private const int Ndof3 = 3; // x, y, z
        private const int Nstr = 6;  // Voigt: E11, E22, E33, 2E12, 2E23, 2E31
        private const int Ngauss = 8;
        /// <summary>
        /// Two-point Gauss rule per direction; a rule with points at ±1/sqrt(3) integrates
        /// polynomials up to cubic exactly along each axis.
        /// </summary>
        private const double Gp = 0.5773502691896257; // 1/sqrt(3)
        /// <summary>
        /// With unit weights the eight weights sum to 8, the volume of the reference cube [-1,1]^3.
        /// </summary>
        private const double Gw = 1.0;

        // Gauss points
        private static readonly double[,] GaussPts = {
            { -Gp, Gp, Gp, -Gp,
              -Gp, Gp, Gp, -Gp },
            { -Gp, -Gp, Gp, Gp,
              -Gp, -Gp, Gp, Gp },
            { -Gp, -Gp, -Gp, -Gp,
              Gp, Gp, Gp, Gp }
        };
        /// <summary>
        /// Column gp of GaussPts is one point (xi, eta, zeta); the columns follow the same corner
        /// order as the node numbering, so point 0 lies nearest node 0 at (-1,-1,-1).
        /// </summary>
        private static readonly double[] GaussWts = { Gw, Gw, Gw, Gw, Gw, Gw, Gw, Gw };

        /// <summary>
        /// Determinant of Jacobian at the first Gauss point of a Hex8 element.
        /// </summary>
        public static double JacDetAtFirstGP(double[,] xyz) //  xyz [3, NNodes8],
        {
            // Only Gauss point 0, at (-Gp,-Gp,-Gp), is evaluated, so the result describes the
            // element near node 0 and not at its centre.
            int a = 0; // first Gauss point
            double xi = GaussPts[0, a];
            double eta = GaussPts[1, a];
            double zeta = GaussPts[2, a];
            double wt = GaussWts[a];

            // Get shape functions and derivatives
            double[] N;
            double[,] dNdr;
            ShapeHex8(xi, eta, zeta, out N, out dNdr);

            // Compute Jacobian
            double[,] Jac = new double[Ndof3, Ndof3];
            for (int a2 = 0; a2 < NNodes8; a2++)
            {
                for (int i = 0; i < Ndof3; i++)
                {
                    Jac[0, i] += xyz[i, a2] * dNdr[0, a2];
                    Jac[1, i] += xyz[i, a2] * dNdr[1, a2];
                    Jac[2, i] += xyz[i, a2] * dNdr[2, a2];
                }
            }
            return Determinant3x3(Jac);
        }

        // ------------------ Hex8 Shape Functions (Trilinear) ------------------
        //
        //       Node Numbering:
        //       7-------6
        //      /|      /|
        //     3-------2 |
        //     | 4-----|-5
        //     |/      |/
        //     0-------1
        //
        private static void ShapeHex8(double xi, double eta, double zeta, out double[] N, out double[,] dNdr)
        {
            // N_a = (1/8)(1 ± xi)(1 ± eta)(1 ± zeta), with the signs taken from node a's corner;
            // at xi = eta = zeta = -1, N[0] = 0.125·2·2·2 = 1 and every other N is 0.
            N = new double[8];
            dNdr = new double[3, 8];

            double xim = 1 - xi, xip = 1 + xi;
            double etm = 1 - eta, etp = 1 + eta;
            double zetm = 1 - zeta, zetp = 1 + zeta;

            // Shape functions
            N[0] = 0.125 * xim * etm * zetm;
            N[1] = 0.125 * xip * etm * zetm;
            N[2] = 0.125 * xip * etp * zetm;
            N[3] = 0.125 * xim * etp * zetm;
            N[4] = 0.125 * xim * etm * zetp;
            N[5] = 0.125 * xip * etm * zetp;
            N[6] = 0.125 * xip * etp * zetp;
            N[7] = 0.125 * xim * etp * zetp;

            // Derivatives dN/dxi
            dNdr[0, 0] = -0.125 * etm * zetm;
            dNdr[0, 1] = 0.125 * etm * zetm;
            dNdr[0, 2] = 0.125 * etp * zetm;
            dNdr[0, 3] = -0.125 * etp * zetm;
            dNdr[0, 4] = -0.125 * etm * zetp;
            dNdr[0, 5] = 0.125 * etm * zetp;
            dNdr[0, 6] = 0.125 * etp * zetp;
            dNdr[0, 7] = -0.125 * etp * zetp;

            // dN/deta
            dNdr[1, 0] = -0.125 * xim * zetm;
            dNdr[1, 1] = -0.125 * xip * zetm;
            dNdr[1, 2] = 0.125 * xip * zetm;
            dNdr[1, 3] = 0.125 * xim * zetm;
            dNdr[1, 4] = -0.125 * xim * zetp;
            dNdr[1, 5] = -0.125 * xip * zetp;
            dNdr[1, 6] = 0.125 * xip * zetp;
            dNdr[1, 7] = 0.125 * xim * zetp;

            // dN/dzeta
            dNdr[2, 0] = -0.125 * xim * etm;
            dNdr[2, 1] = -0.125 * xip * etm;
            dNdr[2, 2] = -0.125 * xip * etp;
            dNdr[2, 3] = -0.125 * xim * etp;
            dNdr[2, 4] = 0.125 * xim * etm;
            dNdr[2, 5] = 0.125 * xip * etm;
            dNdr[2, 6] = 0.125 * xip * etp;
            dNdr[2, 7] = 0.125 * xim * etp;
        }

        // ------------------ Hex8 Element Stiffness Matrix ------------------
        public static double[,] ComputeStiffnessMatrix(double[,] xcoord, double E, double nu)
        {
            // Nstr * Ngauss / 2 is 6·8/2 = 24, the same as 8 nodes times 3 displacement
            // components.
            double[,] kloc = new double[Nstr * Ngauss / 2, Nstr * Ngauss / 2]; // 24x24
            double[,] D = ConstitutiveMatrix(E, nu); // 6x6

            for (int gp = 0; gp < Ngauss; gp++)
            {
                double xi = GaussPts[0, gp];
                double eta = GaussPts[1, gp];
                double zeta = GaussPts[2, gp];
                double wt = GaussWts[gp];

                double[] N;
                double[,] dNdr;
                ShapeHex8(xi, eta, zeta, out N, out dNdr);

                // Jacobian matrix
                double[,] J = new double[Ndof3, Ndof3];
                for (int a = 0; a < 8; a++)
                {
                    for (int i = 0; i < Ndof3; i++)
                    {
                        J[0, i] += xcoord[i, a] * dNdr[0, a];
                        J[1, i] += xcoord[i, a] * dNdr[1, a];
                        J[2, i] += xcoord[i, a] * dNdr[2, a];
                    }
                }

                double detJ = Determinant3x3(J);
                // The check comes before Invert3x3 so that an inverted or degenerate element stops
                // with this message; a tiny positive detJ below 1e-20 still fails later, inside
                // Invert3x3.
                if (detJ <= 0) throw new InvalidOperationException("Negative or zero Jacobian in Hex8");

                // Because dN/dr = J · dN/dx in this row layout, the physical derivatives are invJ
                // times dNdr.
                double[,] invJ = Invert3x3(J);
                // dN/dx = invJ * dN/dr
                double[,] dNdx = MatrixOperation.MatMul(invJ, dNdr);

                // Strain-displacement matrix B (6 x 24)
                double[,] B = new double[Nstr, 24];
                for (int a = 0; a < 8; a++)
                {
                    double dNdx_a = dNdx[0, a];
                    double dNdy_a = dNdx[1, a];
                    double dNdz_a = dNdx[2, a];

                    // Normal strains
                    B[0, 3 * a] = dNdx_a;
                    B[1, 3 * a + 1] = dNdy_a;
                    B[2, 3 * a + 2] = dNdz_a;

                    // Shear strains (engineering shear: 2*eps)
                    B[3, 3 * a] = dNdy_a;               // eps12
                    B[3, 3 * a + 1] = dNdx_a;           // eps21
                    B[4, 3 * a + 1] = dNdz_a;           // eps23
                    B[4, 3 * a + 2] = dNdy_a;           // eps32
                    B[5, 3 * a] = dNdz_a;               // eps31
                    B[5, 3 * a + 2] = dNdx_a;           // eps13
                }

                double[,] DB = MatrixOperation.MatMul(D, B);
                // The per-point contribution is B^T·D·B (24x24), scaled by detJ and the weight
                // below; summing the eight points gives the element stiffness.
                double[,] BT_DB = MatrixOperation.MatMul(MatrixOperation.Transpose(B), DB);

                // Add to element stiffness (24x24)
                for (int i = 0; i < 24; i++)
                    for (int j = 0; j < 24; j++)
                        kloc[i, j] += BT_DB[i, j] * detJ * wt;
            }
            return kloc;
        }

        private static double[,] ConstitutiveMatrix(double E, double nu)
        {
            double[,] D = new double[Nstr, Nstr];

            // factor is lambda + 2G and factor·coupling reduces to lambda. With E = 200 and nu =
            // 0.25: factor = 150/0.625 = 240, coupling = 1/3, so off-diagonals are 80 and the
            // shear terms are 200/2.5 = 80. At nu = 0.5 the denominator (1 - 2nu) is zero and the
            // normal terms become non-finite.
            double factor = E * (1 - nu) / ((1 + nu) * (1 - 2 * nu));
            double coupling = nu / (1 - nu);

            D[0, 0] = factor;
            D[0, 1] = factor * coupling;
            D[0, 2] = factor * coupling;
            D[1, 0] = factor * coupling;
            D[1, 1] = factor;
            D[1, 2] = factor * coupling;
            D[2, 0] = factor * coupling;
            D[2, 1] = factor * coupling;
            D[2, 2] = factor;

            // Shear terms
            D[3, 3] = E / (2 * (1 + nu));
            D[4, 4] = E / (2 * (1 + nu));
            D[5, 5] = E / (2 * (1 + nu));

            return D;
        }

        // ------------------ Hex8 Volume ------------------
        public static double ComputeVolume(double[,] xcoord)
        {
            double totalVolume = 0.0;

            for (int gp = 0; gp < Ngauss; gp++)
            {
                double xi = GaussPts[0, gp];
                double eta = GaussPts[1, gp];
                double zeta = GaussPts[2, gp];
                double wt = GaussWts[gp];

                // Get shape functions and derivatives
                double[] N;
                double[,] dNdr;
                ShapeHex8(xi, eta, zeta, out N, out dNdr);

                // Compute Jacobian
                double[,] J = new double[Ndof3, Ndof3];
                for (int a = 0; a < NNodes8; a++)
                {
                    for (int i = 0; i < Ndof3; i++)
                    {
                        J[0, i] += xcoord[i, a] * dNdr[0, a];
                        J[1, i] += xcoord[i, a] * dNdr[1, a];
                        J[2, i] += xcoord[i, a] * dNdr[2, a];
                    }
                }

                // Unlike ComputeStiffnessMatrix, a non-positive detJ here only prints a warning
                // and the sum continues.
                double detJ = Determinant3x3(J);

                // Check for negative Jacobian (element validity)
                if (detJ <= 0)
                {
                    Console.WriteLine($"Warning: Negative Jacobian at GP {gp}, detJ = {detJ}");
                }

                // Add contribution: V_e = ∫ J dξ dη dζ
                totalVolume += Math.Abs(detJ) * wt;
            }

            return totalVolume;
        }

        // ------------------ Hex8 Internal Force Vector ------------------
        /// <summary>
        /// Calculate internal force vector for 8-node hexahedral element
        /// </summary>
        /// <param name="xcoord">Node coordinates [3, 8] - [x, y, z] x 8 nodes</param>
        /// <param name="uDisp">Nodal displacements [24] - [u1x, u1y, u1z, u2x, u2y, u2z, ...]</param>
        /// <param name="E">Young's modulus</param>
        /// <param name="nu">Poisson's ratio</param>
        /// <returns>Internal force vector [24] - [f1x, f1y, f1z, f2x, f2y, f2z, ...]</returns>
        public static double[] ComputeInternalForces(double[,] xcoord, double[] uDisp, double E, double nu)
        {
            // uDisp is paired with the 24 columns of B, so it is read as x, y, z per node in node
            // order 0 to 7.
            double[] fint_elem = new double[24]; // 8 nodes × 3 DOF = 24 DOF
            double[,] D = ConstitutiveMatrix(E, nu); // 6x6 constitutive matrix

            // Process each Gauss point
            for (int gss = 0; gss < 8; gss++)
            {
                double xi = GaussPts[0, gss];
                double eta = GaussPts[1, gss];
                double zeta = GaussPts[2, gss];
                double weight = GaussWts[gss];

                // Get shape functions and derivatives wrt natural coordinates
                double[] N;
                double[,] dNdr;
                ShapeHex8(xi, eta, zeta, out N, out dNdr);

                // Compute Jacobian matrix J = dx/dr
                double[,] J = new double[3, 3];
                for (int a = 0; a < 8; a++)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        J[0, i] += xcoord[i, a] * dNdr[0, a]; // dx/dxi
                        J[1, i] += xcoord[i, a] * dNdr[1, a]; // dx/deta
                        J[2, i] += xcoord[i, a] * dNdr[2, a]; // dx/dzeta
                    }
                }

                double detJ = Determinant3x3(J);
                // A non-positive detJ drops only this Gauss point from the sum instead of
                // throwing, so the returned vector can then leave out that point's share.
                if (detJ <= 0)
                {
                    Console.WriteLine($"Negative Jacobian! detJ = {detJ}");
                    continue; // Skip this Gauss point
                }

                // Compute dN/dx = J^-1 * dN/dr
                double[,] invJ = Invert3x3(J);
                double[,] dNdx = MatrixOperation.MatMul(invJ, dNdr);

                // Build strain-displacement matrix B (6 x 24)
                double[,] B = new double[6, 24];
                for (int a = 0; a < 8; a++)
                {
                    double dNda_dx = dNdx[0, a];
                    double dNda_dy = dNdx[1, a];
                    double dNda_dz = dNdx[2, a];

                    // Strain-displacement relationships
                    // ε = [εxx, εyy, εzz, γxy, γyz, γxz]^T
                    B[0, 3 * a] = dNda_dx;      // εxx = ∂u/∂x
                    B[1, 3 * a + 1] = dNda_dy;      // εyy = ∂v/∂y
                    B[2, 3 * a + 2] = dNda_dz;      // εzz = ∂w/∂z
                    B[3, 3 * a] = dNda_dy;      // γxy = ∂u/∂y + ∂v/∂x
                    B[3, 3 * a + 1] = dNda_dx;
                    B[4, 3 * a + 1] = dNda_dz;      // γyz = ∂v/∂z + ∂w/∂y
                    B[4, 3 * a + 2] = dNda_dy;
                    B[5, 3 * a] = dNda_dz;      // γxz = ∂u/∂z + ∂w/∂x
                    B[5, 3 * a + 2] = dNda_dx;
                }

                // Compute strain vector: ε = B * uDisp
                double[] eps = MatrixOperation.MatVecMul(B, uDisp);

                // Compute stress vector: σ = D * ε
                double[] sig = MatrixOperation.MatVecMul(D, eps);

                // Compute internal force at this Gauss point: fint = B^T * σ
                double[] fint_gp = MatrixOperation.MatVecMul(MatrixOperation.Transpose(B), sig);

                // Accumulate to element internal force (numerical integration)
                for (int i = 0; i < 24; i++)
                {
                    // Integration uses the same weight times detJ scaling as the stiffness and
                    // volume routines.
                    fint_elem[i] += fint_gp[i] * detJ * weight;
                }
            }

            return fint_elem;
        }

        // ----------------- Utility functions -----------------
        private static double Determinant3x3(double[,] A)
        {
            // Cofactor expansion along the first row.
            return A[0, 0] * (A[1, 1] * A[2, 2] - A[1, 2] * A[2, 1]) -
                   A[0, 1] * (A[1, 0] * A[2, 2] - A[1, 2] * A[2, 0]) +
                   A[0, 2] * (A[1, 0] * A[2, 1] - A[1, 1] * A[2, 0]);
        }

        private static double[,] Invert3x3(double[,] A)
        {
            double det = Determinant3x3(A);
            // The tolerance is absolute, so it does not scale with element size; very small
            // elements with det below 1e-20 are rejected as singular.
            if (Math.Abs(det) < 1e-20)
                throw new InvalidOperationException("Singular Jacobian");

            double invDet = 1.0 / det;
            double[,] inv = new double[3, 3];

            // Each entry is a cofactor of A placed at the transposed position (adjugate) and
            // divided by det; for example inv[1, 0] uses the cofactor of A[0, 1].
            inv[0, 0] = (A[1, 1] * A[2, 2] - A[1, 2] * A[2, 1]) * invDet;
            inv[1, 0] = -(A[1, 0] * A[2, 2] - A[1, 2] * A[2, 0]) * invDet;
            inv[2, 0] = (A[1, 0] * A[2, 1] - A[1, 1] * A[2, 0]) * invDet;
            inv[0, 1] = -(A[0, 1] * A[2, 2] - A[0, 2] * A[2, 1]) * invDet;
            inv[1, 1] = (A[0, 0] * A[2, 2] - A[0, 2] * A[2, 0]) * invDet;
            inv[2, 1] = -(A[0, 0] * A[2, 1] - A[0, 1] * A[2, 0]) * invDet;
            inv[0, 2] = (A[0, 1] * A[1, 2] - A[0, 2] * A[1, 1]) * invDet;
            inv[1, 2] = -(A[0, 0] * A[1, 2] - A[0, 2] * A[1, 0]) * invDet;
            inv[2, 2] = (A[0, 0] * A[1, 1] - A[0, 1] * A[1, 0]) * invDet;

            return inv;
        }
    }
}
