using System.Collections;

namespace com.solvetix.Objects
{
    /// <summary>
    /// Six values: the first three are translational (force), the last three rotational (moment).
    /// As coordinate extents the order is XMin, YMin, ZMin, XMax, YMax, ZMax.
    /// </summary>
    public class Double6D : DoubleBase
    {
        public Double6D() : base(6)
        {
        }
        public Double6D(double d) : base(6)
        {
            Set(d);
        }
        public Double6D(double d0, double d1, double d2, double d3, double d4, double d5) : base(6)
        {
            Set(new double[] { d0, d1, d2, d3, d4, d5 });
        }
        public Double6D(Double6D d) : base(d, 6)
        {
        }
        public Double6D(string d0, string d1, string d2, string d3, string d4, string d5)
            : this(double.Parse(d0), double.Parse(d1), double.Parse(d2), double.Parse(d3), double.Parse(d4), double.Parse(d5))
        {
        }
        /// <summary>
        /// Takes the first six values; a shorter array leaves the rest at 0.
        /// </summary>
        public Double6D(double[] d) : base(6)
        {
            for (int i = 0; i < d.Length && i < 6; i++) Data[i] = d[i];
        }
        /// <summary>
        /// Only slot dof (0-based) is set to value; the others are 0.
        /// </summary>
        public Double6D(int dof, double value) : base(6)
        {
            Data[dof] = value;
        }
        /// <summary>
        /// The first three values of each array, e.g. a velocity and an acceleration; a null or
        /// shorter array leaves its values at 0.
        /// </summary>
        public Double6D(double[] first3, double[] last3) : base(6)
        {
            for (int i = 0; i < 3; i++)
            {
                if (first3 != null && i < first3.Length) Data[i] = first3[i];
                if (last3 != null && i < last3.Length) Data[3 + i] = last3[i];
            }
        }
        /// <summary>
        /// A null half stays 0.
        /// </summary>
        public Double6D(Double3D first3, Double3D last3) : base(6)
        {
            if (first3 != null) Set(0, first3);
            if (last3 != null) Set(3, last3);
        }

        /// <summary>
        /// Returns a new Double6D and leaves both operands unchanged.
        /// </summary>
        public static Double6D operator +(Double6D a, Double6D b)
        {
            Double6D r = new Double6D(a);
            r.Add(b);
            return r;
        }

        public double XMin { get { return Data[0]; } set { Data[0] = value; } }
        public double YMin { get { return Data[1]; } set { Data[1] = value; } }
        public double ZMin { get { return Data[2]; } set { Data[2] = value; } }
        public double XMax { get { return Data[3]; } set { Data[3] = value; } }
        public double YMax { get { return Data[4]; } set { Data[4] = value; } }
        public double ZMax { get { return Data[5]; } set { Data[5] = value; } }

        /// <summary>
        /// Force and Moment read as copies; setting one copies the three values in.
        /// </summary>
        public Double3D Force { get { return GetFirst3(); } set { Set(0, value); } }
        public Double3D Moment { get { return GetLast3(); } set { Set(3, value); } }

        public void Set(double d0, double d1, double d2, double d3, double d4, double d5)
        {
            Set(new double[] { d0, d1, d2, d3, d4, d5 });
        }
        private void Set(int start, Double3D d)
        {
            Data[start] = d.X;
            Data[start + 1] = d.Y;
            Data[start + 2] = d.Z;
        }
        public Double3D GetFirst3()
        {
            return new Double3D(Data[0], Data[1], Data[2]);
        }
        /// <summary>
        /// Adds a force to the first three values and a moment to the last three.
        /// </summary>
        public void Add(Double3D force, Double3D moment)
        {
            Add(new Double6D(force, moment));
        }
        public Double3D GetLast3()
        {
            return new Double3D(Data[3], Data[4], Data[5]);
        }

        /// <summary>
        /// Moves a load acting at offset ecc from the node to the node itself: the force is kept and
        /// ecc × force is added to the moment. A null ecc gives an unchanged copy.
        /// </summary>
        public Double6D TransformedBy(Double3D ecc)
        {
            Double6D r = new Double6D(this);
            if (ecc != null)
            {
                Double3D m = GetLast3();
                m.Add(ecc.CrossProduct(GetFirst3()));
                r.Set(3, m);
            }
            return r;
        }

        /// <summary>
        /// The bounds of a list of Double3D points. An empty list gives all zeros.
        /// </summary>
        public static Double6D GetMaximumCoordinates(IList points)
        {
            Double6D d = new Double6D();
            if (points.Count > 0)
            {
                Double3D z = (Double3D)points[0];
                d.Set(z.X, z.Y, z.Z, z.X, z.Y, z.Z);
                foreach (Double3D p in points)
                {
                    if (p.X < d.XMin) d.XMin = p.X;
                    if (p.Y < d.YMin) d.YMin = p.Y;
                    if (p.Z < d.ZMin) d.ZMin = p.Z;
                    if (p.X > d.XMax) d.XMax = p.X;
                    if (p.Y > d.YMax) d.YMax = p.Y;
                    if (p.Z > d.ZMax) d.ZMax = p.Z;
                }
            }
            return d;
        }
    }
}
