// Stand-in for the Managed DirectX Matrix: a working 4x4 matrix in the left-handed, row-vector D3D convention (v' = v * M).
using System;

namespace Microsoft.DirectX
{
    public struct Matrix
    {
        public float M11, M12, M13, M14;
        public float M21, M22, M23, M24;
        public float M31, M32, M33, M34;
        public float M41, M42, M43, M44;

        public static Matrix Identity
        {
            get
            {
                Matrix m = new Matrix();
                m.M11 = 1f;
                m.M22 = 1f;
                m.M33 = 1f;
                m.M44 = 1f;
                return m;
            }
        }

        /// <summary>Translation sits in the fourth row.</summary>
        public static Matrix Translation(float offsetX, float offsetY, float offsetZ)
        {
            Matrix m = Identity;
            m.M41 = offsetX;
            m.M42 = offsetY;
            m.M43 = offsetZ;
            return m;
        }

        public static Matrix Translation(Vector3 v)
        {
            return Translation(v.X, v.Y, v.Z);
        }

        /// <summary>Rotation about X by angle radians: y' = y cos - z sin, z' = y sin + z cos.</summary>
        public static Matrix RotationX(float angle)
        {
            float c = (float)Math.Cos(angle);
            float s = (float)Math.Sin(angle);
            Matrix m = Identity;
            m.M22 = c;
            m.M23 = s;
            m.M32 = -s;
            m.M33 = c;
            return m;
        }

        /// <summary>Rotation about Y by angle radians: z' = z cos - x sin, x' = x cos + z sin.</summary>
        public static Matrix RotationY(float angle)
        {
            float c = (float)Math.Cos(angle);
            float s = (float)Math.Sin(angle);
            Matrix m = Identity;
            m.M11 = c;
            m.M13 = -s;
            m.M31 = s;
            m.M33 = c;
            return m;
        }

        /// <summary>Rotation about Z by angle radians: x' = x cos - y sin, y' = x sin + y cos.</summary>
        public static Matrix RotationZ(float angle)
        {
            float c = (float)Math.Cos(angle);
            float s = (float)Math.Sin(angle);
            Matrix m = Identity;
            m.M11 = c;
            m.M12 = s;
            m.M21 = -s;
            m.M22 = c;
            return m;
        }

        /// <summary>Roll about Z first, then pitch about X, then yaw about Y.</summary>
        public static Matrix RotationYawPitchRoll(float yaw, float pitch, float roll)
        {
            return RotationZ(roll) * RotationX(pitch) * RotationY(yaw);
        }

        public static Matrix operator *(Matrix left, Matrix right)
        {
            float[,] a = left.ToArray();
            float[,] b = right.ToArray();
            float[,] r = new float[4, 4];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    float sum = 0f;
                    for (int k = 0; k < 4; k++)
                    {
                        sum += a[i, k] * b[k, j];
                    }
                    r[i, j] = sum;
                }
            }
            return FromArray(r);
        }

        /// <summary>General inverse by Gauss-Jordan elimination with partial pivoting, in double precision.</summary>
        public static Matrix Invert(Matrix source)
        {
            float[,] s = source.ToArray();
            double[,] a = new double[4, 8];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    a[i, j] = s[i, j];
                }
                a[i, 4 + i] = 1.0;
            }
            for (int col = 0; col < 4; col++)
            {
                int pivot = col;
                for (int row = col + 1; row < 4; row++)
                {
                    if (Math.Abs(a[row, col]) > Math.Abs(a[pivot, col]))
                    {
                        pivot = row;
                    }
                }
                if (pivot != col)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        double t = a[col, j];
                        a[col, j] = a[pivot, j];
                        a[pivot, j] = t;
                    }
                }
                double p = a[col, col];
                for (int j = 0; j < 8; j++)
                {
                    a[col, j] /= p;
                }
                for (int row = 0; row < 4; row++)
                {
                    if (row == col)
                    {
                        continue;
                    }
                    double f = a[row, col];
                    if (f != 0.0)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            a[row, j] -= f * a[col, j];
                        }
                    }
                }
            }
            float[,] r = new float[4, 4];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    r[i, j] = (float)a[i, 4 + j];
                }
            }
            return FromArray(r);
        }

        private float[,] ToArray()
        {
            return new float[4, 4]
            {
                { M11, M12, M13, M14 },
                { M21, M22, M23, M24 },
                { M31, M32, M33, M34 },
                { M41, M42, M43, M44 }
            };
        }

        private static Matrix FromArray(float[,] r)
        {
            Matrix m = new Matrix();
            m.M11 = r[0, 0]; m.M12 = r[0, 1]; m.M13 = r[0, 2]; m.M14 = r[0, 3];
            m.M21 = r[1, 0]; m.M22 = r[1, 1]; m.M23 = r[1, 2]; m.M24 = r[1, 3];
            m.M31 = r[2, 0]; m.M32 = r[2, 1]; m.M33 = r[2, 2]; m.M34 = r[2, 3];
            m.M41 = r[3, 0]; m.M42 = r[3, 1]; m.M43 = r[3, 2]; m.M44 = r[3, 3];
            return m;
        }
    }
}
