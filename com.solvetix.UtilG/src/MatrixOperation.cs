/*
 * Multiplies matrix by matrix, multiplies matrix by vector, and transposes. Each result goes into
 * a newly allocated array and the inputs are only read. Both products check that the inner
 * dimensions agree and throw ArgumentException otherwise.
 */
using System;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// Products and transposes of dense matrices.
    /// </summary>
    public static class MatrixOperation
    {
        public static double[,] MatMul(double[,] a, double[,] b)
        {
            // For an n-by-m a and an m-by-p b, c is n-by-p; for example, 2x3 times 3x4 gives 2x4.
            int n = a.GetLength(0), m = a.GetLength(1), p = b.GetLength(1);
            if (b.GetLength(0) != m)
            {
                throw new ArgumentException("Matrix sizes do not match for a product.");
            }
            double[,] c = new double[n, p];
            for (int i = 0; i < n; i++)
            {
                // The i, k, j loop order reads a[i,k] once per row step. The inner loop then walks
                // row k of b and row i of c in row-major order. c starts zeroed, so each product
                // adds into the running sum.
                for (int k = 0; k < m; k++)
                {
                    double aik = a[i, k];
                    for (int j = 0; j < p; j++)
                    {
                        c[i, j] += aik * b[k, j];
                    }
                }
            }
            return c;
        }

        public static double[] MatVecMul(double[,] a, double[] x)
        {
            int n = a.GetLength(0), m = a.GetLength(1);
            // x must have one entry per column of a. The result has one entry per row, so a 3x2
            // matrix times a length-2 vector gives length 3.
            if (x.Length != m)
            {
                throw new ArgumentException("Matrix and vector sizes do not match for a product.");
            }
            double[] y = new double[n];
            for (int i = 0; i < n; i++)
            {
                for (int k = 0; k < m; k++)
                {
                    y[i] += a[i, k] * x[k];
                }
            }
            return y;
        }

        public static double[,] Transpose(double[,] a)
        {
            int n = a.GetLength(0), m = a.GetLength(1);
            // The result swaps the dimensions: a 2x3 input gives a 3x2 t with t[j,i] = a[i,j].
            double[,] t = new double[m, n];
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < m; j++)
                {
                    t[j, i] = a[i, j];
                }
            }
            return t;
        }
    }
}
