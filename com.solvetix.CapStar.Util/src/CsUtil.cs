/*
 * Static helpers for numeric arrays used as vectors and matrices: zeroing, copying, dot products,
 * matrix products in plain and transposed form, scaling, binary read and write, and fixed-width
 * text output. It also builds a 12x6 matrix from a member length and turns it through a 3x3
 * direction cosine matrix, block by block. Most methods take explicit row and column counts, touch
 * only that top-left block, and leave the caller to size the arrays. The only shared state is the
 * two static strings that GetFileNameSNO joins.
 */
using com.solvetix.Objects;
using System.IO;

namespace com.solvetix.CapStar.Util
{
    public sealed class CsUtil
    {
        /// <summary>
        /// File name and folder are stored apart and only joined in GetFileNameSNO, so changing
        /// either static field changes every later result of that call.
        /// </summary>
        public static string FileNameSNO = "SSModel.sno";
        public static string ParentAnalysisFolder = "";

        /// <summary>
        /// The private constructor stops instances from being made; every member is static.
        /// </summary>
        private CsUtil()
        {
        }

        /// <summary>
        /// Takes 1-based indices and shifts them to 0-based, so GetVf(x, 1, 1) reads x[0, 0] and an
        /// index of 0 throws IndexOutOfRangeException.
        /// </summary>
        public static double GetVf(double[,] XYZ, int idxF, int jdxF)
        {
            return XYZ[idxF - 1, jdxF - 1];
        }

        /// <summary>
        /// Reads rows 0 to 2 of column j, so each column of XYZ is one 3-component vector.
        /// </summary>
        public static double[] GetV3(double[,] XYZ, int j)
        {
            double[] res = new double[3];
            for (int i = 0; i < 3; i++) res[i] = XYZ[i, j];
            return res;
        }

        /// <summary>
        /// Writes the first three elements of vec into column j, the inverse of GetV3.
        /// </summary>
        public static void SetV3(double[,] XYZ, int j, double[] vec)
        {
            for (int i = 0; i < 3; i++) XYZ[i, j] = vec[i];
        }

        /// <summary>
        /// Cross product of A and B goes into C[0..2] and its length into C[3], so C needs at least
        /// four elements; A=(1,0,0), B=(0,1,0) gives C=(0,0,1,1). All three components are computed
        /// before any write, so C may be the same array as A or B.
        /// </summary>
        public static void crosa(double[] A, double[] B, double[] C)
        {
            double C1 = A[1] * B[2] - A[2] * B[1];
            double C2 = A[2] * B[0] - A[0] * B[2];
            double C3 = A[0] * B[1] - A[1] * B[0];
            C[3] = System.Math.Sqrt(C1 * C1 + C2 * C2 + C3 * C3);
            C[2] = C3;
            C[1] = C2;
            C[0] = C1;
        }

        /// <summary>
        /// Joins the two fields with a backslash and does no check for a separator already at the
        /// end of the folder.
        /// </summary>
        public static string GetFileNameSNO()
        {
            return CsUtil.ParentAnalysisFolder + "\\" + CsUtil.FileNameSNO;
        }

        /// <summary>
        /// Returns null rather than the built object when its EqualsZero reports true, so callers
        /// receive null for that case.
        /// </summary>
        public static Double3D ConvertToDouble3D(string[] data, int startId)
        {
            Double3D res = new Double3D(data, startId);
            if (res.EqualsZero())
            {
                return null;
            }
            return res;
        }

        /// <summary>
        /// The float literal 0f widens to 0.0 when stored in a double.
        /// </summary>
        public static void Zero(double[] a)
        {
            for (int i = 0; i < a.Length; i++)
            {
                a[i] = 0f;
            }
        }

        public static void Zero(int[] a)
        {
            for (int i = 0; i < a.Length; i++)
            {
                a[i] = 0;
            }
        }

        /// <summary>
        /// Clears only the first length elements; a length past the array end throws.
        /// </summary>
        public static void Zero(double[] a, int length)
        {
            for (int i = 0; i < length; i++)
            {
                a[i] = 0f;
            }
        }

        public static void Zero(int[] a, int length)
        {
            for (int i = 0; i < length; i++)
            {
                a[i] = 0;
            }
        }

        /// <summary>
        /// A null array gives null back; otherwise the whole array is copied into a new one.
        /// </summary>
        public static int[] NewCopy(int[] from)
        {
            if (from == null)
            {
                return null;
            }
            return NewCopy(from, from.Length);
        }

        /// <summary>
        /// n may be smaller than from.Length to make a shorter copy; a larger n throws.
        /// </summary>
        public static int[] NewCopy(int[] from, int n)
        {
            if (from == null)
            {
                return null;
            }
            int[] to = new int[n];
            for (int i = 0; i < n; i++)
            {
                to[i] = from[i];
            }

            return to;
        }

        /// <summary>
        /// Copies the nr by nc top-left block into a new array of exactly that size.
        /// </summary>
        public static int[,] NewCopy(int[,] from, int nr, int nc)
        {
            if (from == null)
            {
                return null;
            }
            int[,] to = new int[nr, nc];
            for (int i = 0; i < nr; i++)
            {
                for (int j = 0; j < nc; j++)
                {
                    to[i, j] = from[i, j];
                }
            }

            return to;
        }

        public static double[] NewCopy(double[] from)
        {
            if (from == null)
            {
                return null;
            }
            return NewCopy(from, from.Length);
        }

        /// <summary>
        /// nr may be smaller than from.Length to make a shorter copy.
        /// </summary>
        public static double[] NewCopy(double[] from, int nr)
        {
            double[] to;
            to = new double[nr];
            for (int i = 0; i < nr; i++)
            {
                to[i] = from[i];
            }
            return to;
        }

        public static double[,] NewCopy(double[,] from, int nr, int nc)
        {
            if (from == null)
            {
                return null;
            }
            double[,] to = new double[nr, nc];
            for (int i = 0; i < nr; i++)
            {
                for (int j = 0; j < nc; j++)
                {
                    to[i, j] = from[i, j];
                }
            }
            return to;
        }

        public static double[] NewDoubleArray(double[] from, int startIdx, int length)
        {
            // Elements are copied to the same index they came from, starting at startIdx and
            // stopping before length, so with startIdx 2 and length 5, to[2..4] gets from[2..4]
            // and to[0..1] stay zero.
            double[] to = new double[length];
            // the in-coming array may have more rows, since the new array is converted from one joint member to multiple joint members
            // that increases the array size.
            for (int row = startIdx; row < length; row++)
            {
                to[row] = from[row];
            }
            return to;
        }

        /// <summary>
        /// Places all of from into to at offset startIdx, so with startIdx 6 and three values,
        /// to[6..8] are set; to must hold startIdx + from.Length elements.
        /// </summary>
        public static void SetDataToDoubleArray(double[] to, int startIdx, double[] from)
        {
            int nl = from.Length;
            for (int j = 0; j < nl; j++)
            {
                to[j + startIdx] = from[j];
            }
        }

        /// <summary>
        /// Returns 1 after copying length elements, 2 when from is null and to has been cleared
        /// over its whole length, and 0 when both are null.
        /// </summary>
        public static int CopyTo(int[] to, int[] from, int length)
        {
            if (from == null)
            {
                if (to != null)
                {
                    for (int i = 0; i < to.Length; i++)
                    {
                        to[i] = 0;
                    }
                    return 2;
                }
                return 0;
            }
            for (int i = 0; i < length; i++)
            {
                to[i] = from[i];
            }
            return 1;
        }

        public static void CopyTo(int[,] to, int[,] from, int row, int column)
        {
            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < column; j++)
                {
                    to[i, j] = from[i, j];
                }
            }
        }

        public static int CopyTo(double[] to, double[] from, int length)
        {
            if (from == null)
            {
                if (to != null)
                {
                    for (int i = 0; i < to.Length; i++)
                    {
                        to[i] = 0f;
                    }
                    return 2;
                }
                return 0;
            }
            for (int i = 0; i < length; i++)
            {
                to[i] = from[i];
            }
            return 1;
        }

        /// <summary>
        /// The number of copied elements comes from from.Length, so to must be at least that long.
        /// </summary>
        public static void CopyTo(double[] to, double[] from)
        {
            int nn = from.Length;
            for (int i = 0; i < nn; i++)
            {
                to[i] = from[i];
            }
        }

        /// <summary>
        /// Copies string references only.
        /// </summary>
        public static void CopyTo(string[] to, string[] from)
        {
            int nn = from.Length;
            for (int i = 0; i < nn; i++)
            {
                to[i] = from[i];
            }
        }

        /// <summary>
        /// Clears only the row by column top-left block.
        /// </summary>
        public static void Zero(double[,] a, int row, int column)
        {
            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < column; j++)
                {
                    a[i, j] = 0.0f;
                }
            }
        }

        public static void CopyTo(double[,] to, double[,] from, int row, int column)
        {
            int k;
            int j;
            for (k = 0; k < row; k++)
            {
                for (j = 0; j < column; j++)
                {
                    to[k, j] = from[k, j];
                }
            }
        }

        /// <summary>
        /// Indices run row, column, table in that order, and only that block is copied.
        /// </summary>
        public static void CopyTo(double[,,] to, double[,,] from, int row, int column, int table)
        {
            int k;
            int j;
            int i;
            for (k = 0; k < row; k++)
            {
                for (j = 0; j < column; j++)
                {
                    for (i = 0; i < table; i++)
                    {
                        to[k, j, i] = from[k, j, i];
                    }
                }
            }
        }

        /// <summary>
        /// Uses only the first three elements of each array.
        /// </summary>
        public static double DOT3(double[] a, double[] b)
        {
            return Vdot(a, b, 3);
        }

        public static double Vdot(double[] a, double[] b, int n)
        {
            double res = 0;
            for (int i = 0; i < n; i++)
            {
                res += a[i] * b[i];
            }
            return res;
        }

        /// <summary>
        /// Returns the sum of every entry in the n by m top-left block.
        /// </summary>
        public static double Add(double[,] from, int n, int m)
        {
            double res = 0;
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < m; j++)
                {
                    res += from[i, j];
                }
            }
            return res;
        }

        /// <summary>
        /// The element count comes from to.Length, so from must be at least as long as to.
        /// </summary>
        public static void AddTo(double[] to, double[] from)
        {
            AddTo(to, from, to.Length);
        }

        public static void AddTo(double[] to, double[] from, int nr)
        {
            for (int i = 0; i < nr; i++)
            {
                to[i] += from[i];
            }
        }

        public static void AddTo(double[,] to, double[,] from, int nr, int nc)
        {
            for (int i = 0; i < nr; i++)
            {
                for (int j = 0; j < nc; j++)
                {
                    to[i, j] += from[i, j];
                }
            }
        }

        /// <summary>
        /// The element count comes from to.Length, unlike CopyTo(double[], double[]), which is
        /// driven by from.Length.
        /// </summary>
        public static void SetTo(double[] to, double[] from)
        {
            int nn = to.Length;
            for (int i = 0; i < nn; i++)
            {
                to[i] = from[i];
            }
        }

        /// <summary>
        /// Fills the first nr elements with value1.
        /// </summary>
        public static void SetTo(int[] to, int nr, int value1)
        {
            for (int i = 0; i < nr; i++)
            {
                to[i] = value1;
            }
        }

        /// <summary>
        /// Offsets shift each array, so ia 3, ib 0, n 3 gives a[3]*b[0] + a[4]*b[1] + a[5]*b[2].
        /// </summary>
        public static double Vdot(double[] a, int ia, double[] b, int ib, int n)
        {
            double res = 0;
            for (int i = 0; i < n; i++)
            {
                res += a[i + ia] * b[i + ib];
            }
            return res;
        }

        public static double[] Multiply(double[,] a, double[] b, int nr, int nc)
        {
            double[] res = new double[nr];
            Multiply(a, b, nr, nc, res);
            return res;
        }

        /// <summary>
        /// Product of the transpose of a with b: a is nr by nc, b has nr elements, and the result
        /// has nc elements.
        /// </summary>
        public static double[] Multiply4aTb(double[,] a, double[] b, int nr, int nc)
        {
            double[] res = new double[nc];
            Multiply4aTb(a, b, nr, nc, res);
            return res;
        }

        /// <summary>
        /// c must be a different array from b, because each c[i] is written while later rows still
        /// read b.
        /// </summary>
        public static void Multiply(double[,] a, double[] b, int nr, int nc, double[] c)
        {
            for (int i = 0; i < nr; i++)
            {
                double s = 0;
                for (int j = 0; j < nc; j++)
                {
                    s += a[i, j] * b[j];
                }
                c[i] = s;
            }
        }

        public static void MultiplyBy(double sf, double[,] a, int nr, int nc)
        {
            // A factor of exactly 1 skips the loop, since it would leave every entry unchanged.
            if (sf == 1)
            {
                return;
            }
            for (int i = 0; i < nr; i++)
            {
                for (int j = 0; j < nc; j++)
                {
                    a[i, j] *= sf;
                }
            }
        }

        /// <summary>
        /// c[i] sums down column i of a, c[i] = sum over j of a[j, i] * b[j]; c must not be the
        /// same array as b.
        /// </summary>
        public static void Multiply4aTb(double[,] a, double[] b, int nr, int nc, double[] c)
        {
            for (int i = 0; i < nc; i++)
            {
                double s = 0;
                for (int j = 0; j < nr; j++)
                {
                    s += a[j, i] * b[j];
                }
                c[i] = s;
            }
        }

        /// <summary>
        /// c = transpose(a) * b, with a nar by nac, b nar by nbc and c nac by nbc.
        /// </summary>
        public static void Multiply4aTb(double[,] a, double[,] b, int nar, int nac, int nbc, double[,] c)
        {
            for (int i = 0; i < nac; i++)
            {
                for (int j = 0; j < nbc; j++)
                {
                    double s = 0;
                    for (int k = 0; k < nar; k++)
                    {
                        s += a[k, i] * b[k, j];
                    }
                    c[i, j] = s;
                }
            }
        }

        /// <summary>
        /// c = a * b, with a nar by nac, b nac by nbc and c nar by nbc; c must not share storage
        /// with a or b.
        /// </summary>
        public static void Multiply(double[,] a, double[,] b, int nar, int nac, int nbc, double[,] c)
        {
            for (int i = 0; i < nar; i++)
            {
                for (int j = 0; j < nbc; j++)
                {
                    double s = 0;
                    for (int k = 0; k < nac; k++)
                    {
                        s += a[i, k] * b[k, j];
                    }
                    c[i, j] = s;
                }
            }
        }

        /// <summary>
        /// Returns a new nac by nar array.
        /// </summary>
        public static double[,] GetTranspose(double[,] a, int nar, int nac)
        {
            double[,] res = new double[nac, nar];
            for (int i = 0; i < nar; i++)
            {
                for (int j = 0; j < nac; j++)
                {
                    res[j, i] = a[i, j];
                }
            }
            return res;
        }

        /// <summary>
        /// Reads a in column-major order: k always equals j, so res[i, j] = a[j * nar + i]. With
        /// nar 2, nac 3 and a = 1..6, the rows are [1,3,5] and [2,4,6].
        /// </summary>
        public static double[,] GetMatrix(double[] a, int nar, int nac)
        {
            double[,] res = new double[nar, nac];
            int k;
            for (int i = 0; i < nar; i++)
            {
                k = 0;
                for (int j = 0; j < nac; j++)
                {
                    res[i, j] = a[k * nar + i];
                    k++;
                }
            }
            return res;
        }

        public static void ScaleBy(double[] g, double sf)
        {
            for (int j = 0; j < g.Length; j++)
            {
                g[j] *= sf;
            }
        }

        /// <summary>
        /// Scales only the nr by nc top-left block, while the one-dimensional overload scales the
        /// whole array.
        /// </summary>
        public static void ScaleBy(double[,] g, int nr, int nc, double sf)
        {
            for (int i = 0; i < nr; i++)
            {
                for (int j = 0; j < nc; j++)
                {
                    g[i, j] *= sf;
                }
            }
        }

        /// <summary>
        /// Builds the 12x6 matrix from length with GetGlobalToLocalMatrix, then turns it through
        /// dcos0 into a.
        /// </summary>
        public static void SetGlobalToLocalMatrix(double[,] a, double length, double[,] dcos0)
        {
            SetGlobalToLocalMatrix(GetGlobalToLocalMatrix(length), a, dcos0);
        }

        /// <summary>
        /// For each of the six columns, the twelve rows of aa are taken as four 3-row blocks, and
        /// each block is multiplied by the transpose of dcos0: a[3i+k, j] = sum over l of aa[3i+l,
        /// j] * dcos0[l, k]. a must be a different array from aa, because rows of a block are
        /// written while that block is still read.
        /// </summary>
        public static void SetGlobalToLocalMatrix(double[,] aa, double[,] a, double[,] dcos0)
        {
            for (int j = 0; j < 6; j++) // column
            {
                int ii = 0;
                for (int i = 0; i < 4; i++)
                {
                    for (int k = 0; k < 3; k++)
                    {
                        // idx starts at the first row of block i, and ii counts 0 to 11 in step
                        // with 3 * i + k.
                        int idx = 3 * i;// row
                        double s = 0;
                        for (int l = 0; l < 3; l++)
                        {
                            s += aa[idx, j] * dcos0[l, k];
                            idx++;
                        }
                        a[ii, j] = s;
                        ii++;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the same sixteen positions as GetGlobalToLocalMatrix, with columns 0, 2 and 4
        /// negated and columns 1, 3 and 5 equal; every other entry stays zero.
        /// </summary>
        public static double[,] GetGlobalToLocalMatrix21(double length)
        { // xndc0= -BB22,-BB22,BB11,BB11,
            double[,] res = new double[12, 6];
            res[2, 0] = 1 / length;
            res[4, 0] = -1.0f;
            // Later entries copy earlier ones, so the order of these assignments matters: res[8,
            // 0] must be set before res[2, 1] and res[1, 2] read it.
            res[8, 0] = -res[2, 0];
            res[2, 1] = res[8, 0];
            res[8, 1] = res[2, 0];
            res[10, 1] = 1.0f;
            res[1, 2] = res[8, 0];
            res[5, 2] = -1.0f;
            res[7, 2] = res[2, 0];
            res[1, 3] = res[2, 0];
            res[7, 3] = res[8, 0];
            res[11, 3] = 1.0f;
            //page 52 case 8
            res[3, 4] = -1.0f;
            res[9, 4] = 1.0f;
            res[0, 5] = -1.0f;
            res[6, 5] = 1.0f;
            return res;
        }

        public static double[,] GetGlobalToLocalMatrix(double length)
        {
            double[,] res = new double[12, 6];
            /*
             * Equation for xndc0 = {BB22,-BB22,-BB22,BB22,
	         *                        BB11,BB11,BB11,BB11,
	         *                               -1.0,1.0,-1.0,
	         *                               -1.0,1.0,-1.0};
             */
            //page 27, 	case4
            res[2, 0] = -1 / length;
            // With length 2, res[2, 0] is -0.5 and the entries copied from it or negated from it
            // are -0.5 or 0.5. A length of 0 gives infinite values, because the division is done
            // in double.
            res[4, 0] = 1.0f;
            // BB22,-BB22,-BB22,BB22,
            res[8, 0] = -res[2, 0];
            res[2, 1] = res[2, 0];
            res[8, 1] = res[8, 0];
            //page 31, case5
            res[10, 1] = 1.0f;
            res[1, 2] = res[8, 0];
            res[5, 2] = 1.0f;
            res[7, 2] = res[2, 0];
            res[1, 3] = res[1, 2];
            res[7, 3] = res[7, 2];
            //page 33, case6
            res[11, 3] = 1.0f;
            //page 52 case 8
            res[3, 4] = 1.0f;
            res[9, 4] = -1.0f;
            res[0, 5] = -1.0f;
            res[6, 5] = 1.0f;
            return res;
        }

        /// <summary>
        /// Each double is written as 8 bytes, in array order, with no length prefix, so the reader
        /// must already know the size.
        /// </summary>
        public static void Write(BinaryWriter outFile, double[] a)
        {
            for (int i = 0; i < a.Length; i++)
            {
                outFile.Write(a[i]);
            }
        }

        public static void Read(BinaryReader inpFile, double[] a)
        {
            for (int i = 0; i < a.Length; i++)
            {
                a[i] = inpFile.ReadDouble();
            }
        }

        /// <summary>
        /// Writes row by row; Read must use the same nr and nc to get the values back in place.
        /// </summary>
        public static void Write(BinaryWriter outFile, double[,] a, int nr, int nc)
        {
            for (int i = 0; i < nr; i++)
            {
                for (int j = 0; j < nc; j++)
                {
                    outFile.Write(a[i, j]);
                }
            }
        }

        public static void Read(BinaryReader inpFile, double[,] a, int nr, int nc)
        {
            for (int i = 0; i < nr; i++)
            {
                for (int j = 0; j < nc; j++)
                {
                    a[i, j] = inpFile.ReadDouble();
                }
            }
        }

        /// <summary>
        /// Adds one space after the text that ObjectUtil.To10Chars returns.
        /// </summary>
        public static string Out11(double v)
        {
            return ObjectUtil.To10Chars(v) + " ";
        }

        /// <summary>
        /// Pads to width 5 and adds a space, so 42 becomes "   42 "; longer numbers are not cut.
        /// </summary>
        public static string Out6(int v)
        {
            return Out(v.ToString(), 5);
        }

        /// <summary>
        /// Right-aligns v by adding spaces in front up to sizeLess1, then adds one space, so
        /// Out("ab", 5) gives "   ab ". A null v gives sizeLess1 spaces plus one.
        /// </summary>
        public static string Out(string v, int sizeLess1)
        {
            string res = "";
            int num = (v == null ? res.Length : v.Length);
            for (int i = num; i < sizeLess1; i++)
            {
                res += " ";
            }
            if (v != null)
            {
                res += v.ToString();
            }
            return res + " ";
        }

        /// <summary>
        /// Copies rows 0 to noOfRows - 1 of one column into a new array.
        /// </summary>
        public static double[] ToVector(double[,] xyz, int noOfRows, int columnNumber)
        {
            double[] res = new double[noOfRows];
            for (int i = 0; i < noOfRows; i++)
            {
                res[i] = xyz[i, columnNumber];
            }
            return res;
        }

        /// <summary>
        /// Clears elements 3 to 5 and 9 to 11, the second group of three in each half of a
        /// 12-element vector; wfl needs at least 12 elements.
        /// </summary>
        public static void ZeroMomentDOFs(double[] wfl)
        {
            for (int i = 3; i < 6; i++)
            {
                wfl[i] = 0;
                wfl[i + 6] = 0;
            }
        }
    }
}
