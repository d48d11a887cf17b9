using System;

namespace com.solvetix.Objects
{
    /// <summary>
    /// Twelve values: the six of end I, then the six of end J.
    /// </summary>
    public class Double12D : DoubleBase
    {
        public Double12D() : base(12)
        {
        }
        public Double12D(Double12D d) : base(d, 12)
        {
        }
        /// <summary>
        /// Takes the first twelve values; a shorter array leaves the rest at 0.
        /// </summary>
        public Double12D(double[] d) : base(12)
        {
            for (int i = 0; i < d.Length && i < 12; i++) Data[i] = d[i];
        }
        public Double12D(float[] endI, float[] endJ) : base(12)
        {
            for (int i = 0; i < 6; i++)
            {
                Data[i] = endI[i];
                Data[i + 6] = endJ[i];
            }
        }
        public Double12D(Double6D endI, Double6D endJ) : base(12)
        {
            Array.Copy(endI.Data, 0, Data, 0, 6);
            Array.Copy(endJ.Data, 0, Data, 6, 6);
        }

        /// <summary>
        /// Copies of the two halves.
        /// </summary>
        public Double6D EndI { get { return GetDouble6D(0); } }
        public Double6D EndJ { get { return GetDouble6D(6); } }

        /// <summary>
        /// The operators return a new Double12D and leave both operands unchanged.
        /// </summary>
        public static Double12D operator +(Double12D a, Double12D b)
        {
            Double12D r = new Double12D(a);
            r.Add(b);
            return r;
        }
        public static Double12D operator -(Double12D a, Double12D b)
        {
            Double12D r = new Double12D(a);
            r.Substract(b);
            return r;
        }
        public static Double12D operator *(Double12D a, double f)
        {
            Double12D r = new Double12D(a);
            r.Multiply(f);
            return r;
        }

        public void Set(Double12D d)
        {
            Set(d.Data);
        }
        /// <summary>
        /// Puts d into slots start to start + 2.
        /// </summary>
        public void Set(Double3D d, int start)
        {
            Data[start] = d.X;
            Data[start + 1] = d.Y;
            Data[start + 2] = d.Z;
        }
        public Double6D GetDouble6D(int start)
        {
            Double6D d = new Double6D();
            Array.Copy(Data, start, d.Data, 0, 6);
            return d;
        }
        public Double3D GetDouble3D(int start)
        {
            return new Double3D(Data[start], Data[start + 1], Data[start + 2]);
        }
        public void SetMomentsToZero()
        {
            for (int i = 3; i < 6; i++)
            {
                Data[i] = 0;
                Data[i + 6] = 0;
            }
        }
        public string[] ToStrings()
        {
            string[] s = new string[12];
            for (int i = 0; i < 12; i++)
            {
                s[i] = Data[i].ToString();
            }
            return s;
        }

        /// <summary>
        /// Turns the shear pair (slots 1, 2) and the moment pair (4, 5) of each end into axes
        /// turned by angleInDeg about the member axis.
        /// </summary>
        public void Rotate(double angleInDeg)
        {
            if (angleInDeg == 0) return;
            double angleInRad = angleInDeg * Math.PI / 180.0;
            double cos = Math.Cos(angleInRad);
            double sin = Math.Sin(angleInRad);
            for (int i = 0; i < 12; i += 3)
            {
                Rotate(cos, sin, ref Data[i + 1], ref Data[i + 2]);
            }
        }
        /// <summary>
        /// (a, b) in axes turned by the angle: a' = a cos + b sin, b' = -a sin + b cos. For example,
        /// 90 degrees takes (1, 0) to (0, -1).
        /// </summary>
        public static void Rotate(double cos, double sin, ref double a, ref double b)
        {
            double a0 = a;
            a = a0 * cos + b * sin;
            b = -a0 * sin + b * cos;
        }
    }
}
