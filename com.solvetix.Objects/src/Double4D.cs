/*
 * Holds four doubles with set, copy, scale and compare operations. Every constructor and both Set
 * overloads go through Set(a, b, c, d), and EqualD compares the values pair by pair.
 */
namespace com.solvetix.Objects
{
    /// <summary>
    /// Four doubles. First to Fourth are other names for A to D.
    /// </summary>
    public class Double4D : CapObject
    {
        public double A;
        public double B;
        public double C;
        public double D;

        public double First { get { return A; } set { A = value; } }
        public double Second { get { return B; } set { B = value; } }
        public double Third { get { return C; } set { C = value; } }
        public double Fourth { get { return D; } set { D = value; } }

        public Double4D()
        {
        }
        public Double4D(double a, double b, double c, double d)
        {
            Set(a, b, c, d);
        }
        /// <summary>
        /// Copies the values, so later changes to d do not affect this object; d must not be null.
        /// </summary>
        public Double4D(Double4D d)
        {
            Set(d.A, d.B, d.C, d.D);
        }
        public Double4D(string a, string b, string c, string d)
        {
            // All four strings are parsed before Set runs, so a string that is not a number throws
            // before any field changes.
            Set(double.Parse(a), double.Parse(b), double.Parse(c), double.Parse(d));
        }

        public void Set(double a, double b, double c, double d)
        {
            A = a;
            B = b;
            C = c;
            D = d;
        }
        public void Set(Double4D d)
        {
            Set(d.A, d.B, d.C, d.D);
        }
        public void SetDefaults()
        {
            Set(0, 0, 0, 0);
        }
        public void Multiply(double f)
        {
            A *= f;
            B *= f;
            C *= f;
            D *= f;
        }
        public bool EqualD(Double4D d)
        {
            // A null argument gives false instead of an exception; the two-argument EqualD used
            // for each pair comes from the base class.
            if (d == null) return false;
            return EqualD(A, d.A) && EqualD(B, d.B) && EqualD(C, d.C) && EqualD(D, d.D);
        }
    }
}
