using System;
using System.Collections;

namespace com.solvetix.Objects
{
    /// <summary>
    /// A point or vector in 3D. First, Second and Third are other names for X, Y and Z.
    /// </summary>
    public class Double3D : CapObject
    {
        public double X;
        public double Y;
        public double Z;

        public double First { get { return X; } set { X = value; } }
        public double Second { get { return Y; } set { Y = value; } }
        public double Third { get { return Z; } set { Z = value; } }

        public Double3D()
        {
        }
        public Double3D(double x, double y, double z)
        {
            Set(x, y, z);
        }
        public Double3D(Double3D d)
        {
            Set(d.X, d.Y, d.Z);
        }
        /// <summary>
        /// Takes the first three values; a shorter array leaves the rest at 0.
        /// </summary>
        public Double3D(double[] d)
        {
            if (d.Length > 0) X = d[0];
            if (d.Length > 1) Y = d[1];
            if (d.Length > 2) Z = d[2];
        }
        /// <summary>
        /// The point at ratio along the way from d0 to d1: d0 + (d1 - d0) * ratio.
        /// </summary>
        public Double3D(Double3D d0, Double3D d1, double ratio)
        {
            Set(d0.X + (d1.X - d0.X) * ratio, d0.Y + (d1.Y - d0.Y) * ratio, d0.Z + (d1.Z - d0.Z) * ratio);
        }
        public Double3D(string x, string y, string z)
        {
            Set(double.Parse(x), double.Parse(y), double.Parse(z));
        }
        /// <summary>
        /// Each value as ObjectUtil.ToDouble reads it: blank text gives 0.
        /// </summary>
        public Double3D(object x, object y, object z)
        {
            Set(ObjectUtil.ToDouble(x), ObjectUtil.ToDouble(y), ObjectUtil.ToDouble(z));
        }
        /// <summary>
        /// Parses the three fields from s[start] on. Fields past the end of s stay 0.
        /// </summary>
        public Double3D(string[] s, int start)
        {
            if (s.Length > start) X = double.Parse(s[start]);
            if (s.Length > start + 1) Y = double.Parse(s[start + 1]);
            if (s.Length > start + 2) Z = double.Parse(s[start + 2]);
        }

        public static Double3D operator +(Double3D a, Double3D b)
        {
            return new Double3D(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }
        public static Double3D operator -(Double3D a, Double3D b)
        {
            return new Double3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }
        public static Double3D operator -(Double3D a)
        {
            return new Double3D(-a.X, -a.Y, -a.Z);
        }
        public static Double3D operator *(Double3D a, double f)
        {
            return new Double3D(a.X * f, a.Y * f, a.Z * f);
        }
        public static Double3D operator *(double f, Double3D a)
        {
            return new Double3D(a.X * f, a.Y * f, a.Z * f);
        }
        public static Double3D operator /(Double3D a, double f)
        {
            return new Double3D(a.X / f, a.Y / f, a.Z / f);
        }
        /// <summary>
        /// Value by value: (a.X * b.X, a.Y * b.Y, a.Z * b.Z), e.g. a displacement by its
        /// amplification factors.
        /// </summary>
        public static Double3D operator *(Double3D a, Double3D b)
        {
            return new Double3D(a.X * b.X, a.Y * b.Y, a.Z * b.Z);
        }

        public void Set(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
        public void Set(Double3D d)
        {
            Set(d.X, d.Y, d.Z);
        }
        public void SetDefaults()
        {
            Set(0, 0, 0);
        }
        public void SetAllTo(double v)
        {
            Set(v, v, v);
        }
        /// <summary>
        /// Takes the first three values; a shorter array leaves the rest unchanged.
        /// </summary>
        public void Set(double[] d)
        {
            if (d.Length > 0) X = d[0];
            if (d.Length > 1) Y = d[1];
            if (d.Length > 2) Z = d[2];
        }

        /// <summary>
        /// Add, Subtract, MultipliedBy and DividedBy change this object; the operators return a new
        /// one.
        /// </summary>
        public void Add(Double3D d)
        {
            X += d.X;
            Y += d.Y;
            Z += d.Z;
        }
        public void Subtract(Double3D d)
        {
            X -= d.X;
            Y -= d.Y;
            Z -= d.Z;
        }
        public void MultipliedBy(double f)
        {
            X *= f;
            Y *= f;
            Z *= f;
        }
        /// <summary>
        /// This vector, given in the frame of the unit axes x, y and z, in the frame those axes
        /// are given in: X x + Y y + Z z.
        /// </summary>
        public Double3D MultipliedBy(Double3D x, Double3D y, Double3D z)
        {
            return new Double3D(X * x.X + Y * y.X + Z * z.X, X * x.Y + Y * y.Y + Z * z.Y, X * x.Z + Y * y.Z + Z * z.Z);
        }
        public void DividedBy(double f)
        {
            X /= f;
            Y /= f;
            Z /= f;
        }

        public double DotProduct(Double3D d)
        {
            return X * d.X + Y * d.Y + Z * d.Z;
        }
        /// <summary>
        /// this × d as a new vector, for example X × Y = Z.
        /// </summary>
        public Double3D CrossProduct(Double3D d)
        {
            return new Double3D(Y * d.Z - Z * d.Y, Z * d.X - X * d.Z, X * d.Y - Y * d.X);
        }
        public Double3D CrossProductUnit(Double3D d)
        {
            Double3D c = CrossProduct(d);
            c.NormalizeItSelf();
            return c;
        }
        /// <summary>
        /// Component by component, not a vector cross product: each load component times the
        /// matching coordinate, so summing these and dividing by the summed loads
        /// (CrossDivisionForMomentBy) gives the load centroid.
        /// </summary>
        public Double3D CrossProductForMoment(Double3D point)
        {
            return new Double3D(X * point.X, Y * point.Y, Z * point.Z);
        }
        /// <summary>
        /// Divides each component by the matching component of load, in place.
        /// </summary>
        public void CrossDivisionForMomentBy(Double3D load)
        {
            X /= load.X;
            Y /= load.Y;
            Z /= load.Z;
        }

        public double Magnitude()
        {
            return Math.Sqrt(X * X + Y * Y + Z * Z);
        }
        public double GetDistanceTo(Double3D d)
        {
            return (d - this).Magnitude();
        }
        /// <summary>
        /// Scales this vector to unit length. A zero vector stays zero.
        /// </summary>
        public void NormalizeItSelf()
        {
            double m = Magnitude();
            if (m > 0) DividedBy(m);
        }
        /// <summary>
        /// Returns a unit-length copy and leaves this vector unchanged. A zero vector gives zero.
        /// </summary>
        public Double3D Normalized()
        {
            Double3D d = new Double3D(this);
            d.NormalizeItSelf();
            return d;
        }

        /// <summary>
        /// The point at ratio along the way from this to d, as a new Double3D.
        /// </summary>
        public Double3D GetMidPointTo(Double3D d, double ratio)
        {
            return new Double3D(this, d, ratio);
        }

        /// <summary>
        /// "X, Y, Z", for messages.
        /// </summary>
        public override string ToString()
        {
            return X + ", " + Y + ", " + Z;
        }

        /// <summary>
        /// Each value followed by the delimiter, e.g. "1 2 3 " for " ".
        /// </summary>
        public string ToString(string delimiter)
        {
            return X + delimiter + Y + delimiter + Z + delimiter;
        }

        public double[] ToArray()
        {
            return new double[] { X, Y, Z };
        }

        public bool EqualsZero()
        {
            return X == 0 && Y == 0 && Z == 0;
        }
        /// <summary>
        /// True when any component differs from v.
        /// </summary>
        public bool NotAllEqual2(double v)
        {
            return X != v || Y != v || Z != v;
        }
        /// <summary>
        /// Exact comparison. The argument must not be null.
        /// </summary>
        public bool Equal(Double3D d)
        {
            return X == d.X && Y == d.Y && Z == d.Z;
        }
        public bool Equals(Double3D d)
        {
            return Equal(d);
        }
        /// <summary>
        /// Compares as displayed (CapObject.EqualD) component by component. Null gives false.
        /// </summary>
        public bool EqualD(Double3D d)
        {
            if (d == null) return false;
            return EqualD(X, d.X) && EqualD(Y, d.Y) && EqualD(Z, d.Z);
        }
        /// <summary>
        /// Each component within the relative tolerance tol (ObjectUtil.EqualUnderDisplay).
        /// </summary>
        public bool EqualD(Double3D d, double tol)
        {
            return ObjectUtil.EqualUnderDisplay(X, d.X, tol) && ObjectUtil.EqualUnderDisplay(Y, d.Y, tol)
                && ObjectUtil.EqualUnderDisplay(Z, d.Z, tol);
        }
        /// <summary>
        /// Like EqualD, with null taken as the zero vector.
        /// </summary>
        public static bool EqualDNullZero(Double3D d1, Double3D d2)
        {
            if (d1 == null) d1 = new Double3D();
            if (d2 == null) d2 = new Double3D();
            return d1.EqualD(d2);
        }

        /// <summary>
        /// Returns the 1-based position of the first EqualD entry of list; when there is none this
        /// is added to the end and the new count is returned.
        /// </summary>
        public int GetIndexFrom(ArrayList list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (EqualD((Double3D)list[i])) return i + 1;
            }
            list.Add(this);
            return list.Count;
        }
    }
}
