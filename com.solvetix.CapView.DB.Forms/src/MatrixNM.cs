/*
 * Holds a rectangular array of doubles behind an indexer. Invert, Transpose and Multiply each
 * build a new result and leave their input unchanged.
 */
using System;

namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// A dense n-by-m matrix of doubles with the inverse, transpose and matrix-vector product.
	/// </summary>
	public class MatrixNM
	{
		private double[,] data;

		public MatrixNM(int rows, int columns)
		{
			data = new double[rows, columns];
		}

		public int Rows { get { return data.GetLength(0); } }
		public int Columns { get { return data.GetLength(1); } }

		public double this[int i, int j]
		{
			get { return data[i, j]; }
			set { data[i, j] = value; }
		}

		/// <summary>
		/// The inverse of this square matrix by Gauss-Jordan elimination with partial pivoting;
		/// a singular matrix throws.
		/// </summary>
		public MatrixNM Invert()
		{
			int n = Rows;
			if (n != Columns)
				throw new InvalidOperationException("Only a square matrix can be inverted.");
			// Elimination works on a copy, so the matrix itself is not altered.
			double[,] a = (double[,])data.Clone();
			MatrixNM inv = new MatrixNM(n, n);
			// inv starts as the identity and gets every row operation applied to a, so once a is
			// reduced to the identity, inv is the inverse.
			for (int i = 0; i < n; i++)
				inv[i, i] = 1.0;
			for (int c = 0; c < n; c++)
			{
				// Picks the row at or below c with the largest absolute value in column c, so a
				// column holding 0, 3 and -5 pivots on -5.
				int p = c;
				for (int r = c + 1; r < n; r++)
				{
					if (Math.Abs(a[r, c]) > Math.Abs(a[p, c]))
						p = r;
				}
				// Only an exact zero pivot throws; a nearly singular matrix is still inverted.
				if (a[p, c] == 0.0)
					throw new InvalidOperationException("The matrix is singular and cannot be inverted.");
				for (int j = 0; j < n; j++)
				{
					double t = a[c, j]; a[c, j] = a[p, j]; a[p, j] = t;
					t = inv[c, j]; inv[c, j] = inv[p, j]; inv[p, j] = t;
				}
				// d is kept before the loop because a[c, c] itself is divided when j reaches c.
				double d = a[c, c];
				for (int j = 0; j < n; j++)
				{
					a[c, j] /= d;
					inv[c, j] /= d;
				}
				// Clears column c in every other row, above as well as below, which is why no back
				// substitution follows.
				for (int r = 0; r < n; r++)
				{
					if (r == c || a[r, c] == 0.0)
						continue;
					// Saved first because a[r, c] becomes zero partway through the row; with 2 and
					// 4 on the diagonal the inverse holds 0.5 and 0.25.
					double f = a[r, c];
					for (int j = 0; j < n; j++)
					{
						a[r, j] -= f * a[c, j];
						inv[r, j] -= f * inv[c, j];
					}
				}
			}
			return inv;
		}

		public static MatrixNM Transpose(MatrixNM m)
		{
			MatrixNM t = new MatrixNM(m.Columns, m.Rows);
			for (int i = 0; i < m.Rows; i++)
				for (int j = 0; j < m.Columns; j++)
					t[j, i] = m[i, j];
			return t;
		}

		/// <summary>
		/// The product m·x.
		/// </summary>
		public static double[] Multiply(MatrixNM m, double[] x)
		{
			// x needs at least Columns entries; y starts at zero and each entry sums row i times
			// x.
			double[] y = new double[m.Rows];
			for (int i = 0; i < m.Rows; i++)
				for (int j = 0; j < m.Columns; j++)
					y[i] += m[i, j] * x[j];
			return y;
		}
	}
}
