namespace com.solvetix.Objects
{
    /// <summary>
    /// A pair of doubles. First and Second are other names for X and Y.
    /// </summary>
    public class Double2D : CapObject
    {
        public double X;
        public double Y;

        public double First { get { return X; } set { X = value; } }
        public double Second { get { return Y; } set { Y = value; } }

        public Double2D()
        {
        }
        public Double2D(double x, double y)
        {
            Set(x, y);
        }
        public Double2D(string x, string y)
        {
            Set(double.Parse(x), double.Parse(y));
        }
        /// <summary>
        /// Each value as ObjectUtil.ToDouble reads it: blank text gives 0.
        /// </summary>
        public Double2D(object x, object y)
        {
            Set(ObjectUtil.ToDouble(x), ObjectUtil.ToDouble(y));
        }
        public Double2D(Double2D d)
        {
            Set(d.X, d.Y);
        }

        public void Set(double x, double y)
        {
            X = x;
            Y = y;
        }
        public void Set(Double2D d)
        {
            Set(d.X, d.Y);
        }
        public void MultipliedBy(double f)
        {
            X *= f;
            Y *= f;
        }
        /// <summary>
        /// Widens the range to take in v: First keeps the smallest value, Second the largest. The
        /// range starts from the values already held.
        /// </summary>
        public void UpdateRange(double v)
        {
            if (v < X) X = v;
            if (v > Y) Y = v;
        }
        /// <summary>
        /// The point in axes turned by the angle: X' = X cos + Y sin, Y' = -X sin + Y cos.
        /// </summary>
        public void Rotate(double cos, double sin)
        {
            double x = X;
            X = x * cos + Y * sin;
            Y = -x * sin + Y * cos;
        }
        public bool Equals(Double2D d)
        {
            return X == d.X && Y == d.Y;
        }
        public bool EqualD(Double2D d)
        {
            if (d == null) return false;
            return EqualD(X, d.X) && EqualD(Y, d.Y);
        }
    }
}
