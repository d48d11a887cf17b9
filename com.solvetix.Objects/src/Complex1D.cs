/*
 * Holds a complex number as public real and imaginary doubles, and provides its polar form and
 * basic arithmetic. Each operator returns a new instance and leaves its operands unchanged.
 */
using System;

namespace com.solvetix.Objects
{
    public class Complex1D
    {
        public double Real;
        public double Imaginary;

        public Complex1D()
        {
        }

        public Complex1D(double real, double imaginary)
        {
            Real = real;
            Imaginary = imaginary;
        }

        public double Magnitude()
        {
            return Math.Sqrt(Real * Real + Imaginary * Imaginary);
        }

        public double Phase()
        {
            // Atan2 takes the quadrant from the signs of both parts and returns radians from -π to
            // π. For 0 + 0i it gives 0.
            return Math.Atan2(Imaginary, Real);
        }

        public double PhaseInDeg()
        {
            // The same angle converted to degrees. For -1 + 0i, Atan2 returns π, which becomes
            // 180.
            return Math.Atan2(Imaginary, Real) * 180.0 / Math.PI;
        }

        static public Complex1D operator +(Complex1D a, Complex1D b)
        {
            return new Complex1D(a.Real + b.Real, a.Imaginary + b.Imaginary);
        }

        static public Complex1D operator -(Complex1D a, Complex1D b)
        {
            return new Complex1D(a.Real - b.Real, a.Imaginary - b.Imaginary);
        }

        static public Complex1D operator *(Complex1D a, Complex1D b)
        {
            // Uses (a+bi)(c+di) = (ac-bd) + (bc+ad)i. For (1+2i)(3+4i), the real part is 3-8=-5
            // and the imaginary part is 6+4=10.
            return new Complex1D(a.Real * b.Real - a.Imaginary * b.Imaginary, b.Real * a.Imaginary + a.Real * b.Imaginary);
        }


        /// <summary>
        /// n is converted to double before dividing. An n of zero therefore gives infinite or NaN
        /// parts rather than an exception.
        /// </summary>
        static public Complex1D operator /(Complex1D a, int n)
        {
            return new Complex1D(a.Real / n, a.Imaginary / n);
        }

    }
}
