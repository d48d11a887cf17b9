using System;
using System.Collections;
using com.solvetix.Objects;

namespace com.solvetix.UtilG
{
    public sealed class MathUtil
    {
        private MathUtil() { }

        public static double ToRadian(double degree)
        {
            return degree * Math.PI / 180.0;
        }

        public static double ToDegree(double radian)
        {
            return radian * 180.0 / Math.PI;
        }

        /// <summary>
        /// The direction of (x, y) from the x axis, in degrees from 0 up to 360.
        /// </summary>
        public static double GetAngleInDeg(double x, double y)
        {
            double angle = ToDegree(Math.Atan2(y, x));
            return angle < 0 ? angle + 360.0 : angle;
        }

        /// <summary>
        /// True when the two directions differ by no more than tolerance degrees, whole turns
        /// apart counted as equal.
        /// </summary>
        public static bool IsAnglesEqual(double angle1, double angle2, double tolerance)
        {
            double difference = Math.Abs(angle1 - angle2) % 360.0;
            return Math.Min(difference, 360.0 - difference) <= tolerance;
        }

        public static Double2D Get2DVector(double angleInDeg)
        {
            double angle = ToRadian(angleInDeg);
            return new Double2D(Math.Cos(angle), Math.Sin(angle));
        }

        /// <summary>
        /// The horizontal unit vector of the direction in degrees.
        /// </summary>
        public static Double3D GetDirection3Components(double angleInDeg)
        {
            double angle = ToRadian(angleInDeg);
            return new Double3D(Math.Cos(angle), Math.Sin(angle), 0.0);
        }

        /// <summary>
        /// 0 to pi; 0 when either vector is zero, which makes no angle.
        /// </summary>
        public static double GetAngleInRadianBetween(Double3D v1, Double3D v2)
        {
            double magnitudes = v1.Magnitude() * v2.Magnitude();
            if (magnitudes == 0) return 0;
            double cos = v1.DotProduct(v2) / magnitudes;
            return Math.Acos(Math.Max(-1.0, Math.Min(1.0, cos)));
        }

        /// <summary>
        /// (p2 - p1) x (p3 - p2): its sign along a normal tells the turn at p2.
        /// </summary>
        public static Double3D GetCrossProduct(Double3D p1, Double3D p2, Double3D p3)
        {
            return (p2 - p1).CrossProduct(p3 - p2);
        }

        /// <summary>
        /// The unit vector in the plane of v and axis that is normal to axis, on the side of v.
        /// </summary>
        public static Double3D GetInPlaneOrthogonalUnitVector(Double3D v, Double3D axis)
        {
            Double3D normal = v - axis * (v.DotProduct(axis) / axis.DotProduct(axis));
            return normal.Normalized();
        }

        /// <summary>
        /// The ratios along p1-p2 (X) and p3-p4 (Y) of the closest points of the two lines; null
        /// when the lines are parallel.
        /// </summary>
        public static Double2D GetFourPointsIntersectedRatios(Double3D p1, Double3D p2, Double3D p3, Double3D p4)
        {
            Double3D d1 = p2 - p1;
            Double3D d2 = p4 - p3;
            Double3D r = p1 - p3;
            double a = d1.DotProduct(d1);
            double b = d1.DotProduct(d2);
            double c = d2.DotProduct(d2);
            double d = d1.DotProduct(r);
            double e = d2.DotProduct(r);
            double denominator = a * c - b * b;
            if (Math.Abs(denominator) <= 1.0e-12 * a * c)
            {
                return null;
            }
            return new Double2D((b * e - c * d) / denominator, (a * e - b * d) / denominator);
        }

        /// <summary>
        /// The point of the second line (pt2 along dir2) closest to the first line (pt1 along
        /// dir1); where the lines cross, their intersection.
        /// </summary>
        public static Double3D GetIntersectedPoint(Double3D pt1, Double3D pt2, Double3D dir1, Double3D dir2)
        {
            Double2D ratios = GetFourPointsIntersectedRatios(pt1, pt1 + dir1, pt2, pt2 + dir2);
            if (ratios == null)
            {
                return new Double3D(pt2);
            }
            return pt2 + dir2 * ratios.Y;
        }

        /// <summary>
        /// The moments of inertia (X, Y) and product of inertia (Z) about axes turned by the angle
        /// in degrees.
        /// </summary>
        public static Double3D GetMomentOfInertiaByRotation(Double3D inertia, double angleInDeg)
        {
            double angle = 2.0 * ToRadian(angleInDeg);
            double mean = (inertia.X + inertia.Y) / 2.0;
            double half = (inertia.X - inertia.Y) / 2.0;
            double cos = Math.Cos(angle);
            double sin = Math.Sin(angle);
            return new Double3D(mean + half * cos - inertia.Z * sin,
                mean - half * cos + inertia.Z * sin,
                half * sin + inertia.Z * cos);
        }

        /// <summary>
        /// Six times the signed volume of the tetrahedron whose corners are the columns of the
        /// 3 x 4 array.
        /// </summary>
        public static double GetSigned6Volume(double[,] xyz)
        {
            double[,] e = new double[3, 3];
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    e[i, j] = xyz[i, j + 1] - xyz[i, 0];
                }
            }
            return e[0, 0] * (e[1, 1] * e[2, 2] - e[2, 1] * e[1, 2])
                - e[0, 1] * (e[1, 0] * e[2, 2] - e[2, 0] * e[1, 2])
                + e[0, 2] * (e[1, 0] * e[2, 1] - e[2, 0] * e[1, 1]);
        }

        /// <summary>
        /// The value at x on the straight line through (x1, y1) and (x2, y2).
        /// </summary>
        public static double GetTrapezoidalValue(double x, double x1, double y1, double x2, double y2)
        {
            if (x2 == x1)
            {
                return y1;
            }
            return y1 + (x - x1) * (y2 - y1) / (x2 - x1);
        }

        /// <summary>
        /// The value at x between the points of the ascending xs; the end values outside them.
        /// </summary>
        public static double GetInterpolatedValue(double x, double[] xs, double[] ys)
        {
            if (x <= xs[0])
            {
                return ys[0];
            }
            for (int i = 1; i < xs.Length; i++)
            {
                if (x <= xs[i])
                {
                    return GetTrapezoidalValue(x, xs[i - 1], ys[i - 1], xs[i], ys[i]);
                }
            }
            return ys[xs.Length - 1];
        }

        public static void Multiple(ref double[] values, double factor)
        {
            for (int i = 0; i < values.Length; i++)
            {
                values[i] *= factor;
            }
        }

        public static double MaxValue(double[] values)
        {
            double max = double.MinValue;
            foreach (double value in values)
            {
                max = Math.Max(max, value);
            }
            return max;
        }

        public static double MaxValue(float[] values)
        {
            return MaxValue(Array.ConvertAll(values, v => (double)v));
        }

        public static double AbsMaxAbsValue(double[] values)
        {
            double max = 0.0;
            foreach (double value in values)
            {
                max = Math.Max(max, Math.Abs(value));
            }
            return max;
        }

        public static int PowIntegers(int number, int power)
        {
            int result = 1;
            for (int i = 0; i < power; i++)
            {
                result *= number;
            }
            return result;
        }

        /// <summary>
        /// The gamma function (Lanczos approximation, g = 7).
        /// </summary>
        public static double GAMMA(double x)
        {
            if (x < 0.5)
            {
                return Math.PI / (Math.Sin(Math.PI * x) * GAMMA(1.0 - x));
            }
            double[] c = { 0.99999999999980993, 676.5203681218851, -1259.1392167224028, 771.32342877765313,
                -176.61502916214059, 12.507343278686905, -0.13857109526572012, 9.9843695780195716e-6, 1.5056327351493116e-7 };
            x -= 1.0;
            double a = c[0];
            double t = x + 7.5;
            for (int i = 1; i < 9; i++)
            {
                a += c[i] / (x + i);
            }
            return Math.Sqrt(2.0 * Math.PI) * Math.Pow(t, x + 0.5) * Math.Exp(-t) * a;
        }

        public static double[,] GetMatrix33Rx(double radian)
        {
            double c = Math.Cos(radian), s = Math.Sin(radian);
            return new double[,] { { 1, 0, 0 }, { 0, c, -s }, { 0, s, c } };
        }

        public static double[,] GetMatrix33Ry(double radian)
        {
            double c = Math.Cos(radian), s = Math.Sin(radian);
            return new double[,] { { c, 0, s }, { 0, 1, 0 }, { -s, 0, c } };
        }

        public static double[,] GetMatrix33Rz(double radian)
        {
            double c = Math.Cos(radian), s = Math.Sin(radian);
            return new double[,] { { c, -s, 0 }, { s, c, 0 }, { 0, 0, 1 } };
        }

        public static Double3D Matrix33ByVector3(double[,] m, Double3D v)
        {
            return new Double3D(m[0, 0] * v.X + m[0, 1] * v.Y + m[0, 2] * v.Z,
                m[1, 0] * v.X + m[1, 1] * v.Y + m[1, 2] * v.Z,
                m[2, 0] * v.X + m[2, 1] * v.Y + m[2, 2] * v.Z);
        }

        public const int NoOfStatistics = 12;

        /// <summary>
        /// Statistics of each series, one column per series, in rows: maximum, its index,
        /// minimum, its index, maximum - minimum, mean, standard deviation, skewness, kurtosis
        /// less 3, the largest rise or fall between neighbouring peak and trough, and the indexes
        /// of that peak and trough.
        /// </summary>
        public static double[,] GetStatistics(IList series)
        {
            double[,] result = new double[NoOfStatistics, series.Count];
            for (int j = 0; j < series.Count; j++)
            {
                SetStatistics(result, j, ToDoubles(series[j]));
            }
            return result;
        }

        /// <summary>
        /// As GetStatistics for the columns of a values x noOfColumns array.
        /// </summary>
        public static double[,] GetStatistics(double[,] data, int noOfColumns)
        {
            double[,] result = new double[NoOfStatistics, noOfColumns];
            int n = data.GetLength(0);
            for (int j = 0; j < noOfColumns; j++)
            {
                double[] values = new double[n];
                for (int i = 0; i < n; i++)
                {
                    values[i] = data[i, j];
                }
                SetStatistics(result, j, values);
            }
            return result;
        }

        private static double[] ToDoubles(object values)
        {
            if (values is double[])
            {
                return (double[])values;
            }
            IList list = (IList)values;
            double[] result = new double[list.Count];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = Convert.ToDouble(list[i]);
            }
            return result;
        }

        private static void SetStatistics(double[,] result, int column, double[] v)
        {
            int n = v.Length;
            if (n == 0)
            {
                return;
            }
            int iMax = 0, iMin = 0;
            double sum = 0.0;
            for (int i = 0; i < n; i++)
            {
                if (v[i] > v[iMax]) iMax = i;
                if (v[i] < v[iMin]) iMin = i;
                sum += v[i];
            }
            double mean = sum / n;
            double m2 = 0.0, m3 = 0.0, m4 = 0.0;
            foreach (double value in v)
            {
                double d = value - mean;
                m2 += d * d;
                m3 += d * d * d;
                m4 += d * d * d * d;
            }
            m2 /= n;
            m3 /= n;
            m4 /= n;
            double std = Math.Sqrt(m2);

            // Turning points: every sample where the series changes direction, and both ends.
            ArrayList turns = new ArrayList();
            turns.Add(0);
            for (int i = 1; i < n - 1; i++)
            {
                if ((v[i] - v[i - 1]) * (v[i + 1] - v[i]) < 0)
                {
                    turns.Add(i);
                }
            }
            if (n > 1)
            {
                turns.Add(n - 1);
            }
            double maxDistance = 0.0;
            int start = 0, end = 0;
            for (int k = 1; k < turns.Count; k++)
            {
                int i0 = (int)turns[k - 1], i1 = (int)turns[k];
                if (Math.Abs(v[i1] - v[i0]) > maxDistance)
                {
                    maxDistance = Math.Abs(v[i1] - v[i0]);
                    start = i0;
                    end = i1;
                }
            }

            result[0, column] = v[iMax];
            result[1, column] = iMax;
            result[2, column] = v[iMin];
            result[3, column] = iMin;
            result[4, column] = v[iMax] - v[iMin];
            result[5, column] = mean;
            result[6, column] = std;
            result[7, column] = std > 0 ? m3 / (std * std * std) : 0.0;
            result[8, column] = std > 0 ? m4 / (m2 * m2) - 3.0 : 0.0;
            result[9, column] = maxDistance;
            result[10, column] = start;
            result[11, column] = end;
        }
    }
}
