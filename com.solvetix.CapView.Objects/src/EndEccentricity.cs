using System.IO;

using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class EndEccentricity : CapObject, IEqual
    {
        public Double3D I;
        public Double3D J;

        public EndEccentricity()
        {
            SetDefaults();
        }

        /// <summary>
        /// Keeps the given Double3D instances as passed, unlike the default constructor, which
        /// builds zero vectors.
        /// </summary>
        public EndEccentricity(Double3D i, Double3D j)
        {
            this.I = i;
            this.J = j;
        }

        public void SetDefaults()
        {
            I = new Double3D(0, 0, 0);
            J = new Double3D(0, 0, 0);
        }

        public bool Equals(EndEccentricity ecc)
        {
            if (!I.Equal(ecc.I)) return false;
            if (!J.Equal(ecc.J)) return false;
            return true;
        }

        /// <summary>
        /// The argument is cast directly, so passing an object of another type throws
        /// InvalidCastException.
        /// </summary>
        public bool Equal(object ecc)
        {
            return Equals((EndEccentricity) ecc);
        }

        public bool EqualZero()
        {
            if (!I.EqualsZero()) return false;
            if (!J.EqualsZero()) return false;
            return true;
        }

        /// <summary>
        /// Writes a five-space lead and then six 10-character fields, ending with J.Z in both
        /// layouts. Type 0 writes I.X I.Y I.Z J.X J.Y J.Z. Any other type writes I.X J.X I.Y J.Y
        /// I.Z J.Z.
        /// </summary>
        public void Write(StreamWriter outFile, int type)
        {
            outFile.Write("     ");
            outFile.Write(ObjectUtil.To10Chars(I.X));
            if (type == 0)
            {
                outFile.Write(ObjectUtil.To10Chars(I.Y));
                outFile.Write(ObjectUtil.To10Chars(I.Z));
                outFile.Write(ObjectUtil.To10Chars(J.X));
                outFile.Write(ObjectUtil.To10Chars(J.Y));
            }
            else
            {
                outFile.Write(ObjectUtil.To10Chars(J.X));
                outFile.Write(ObjectUtil.To10Chars(I.Y));
                outFile.Write(ObjectUtil.To10Chars(J.Y));
                outFile.Write(ObjectUtil.To10Chars(I.Z));
            }
            outFile.WriteLine(ObjectUtil.To10Chars((J.Z)));
        }

        public static EndEccentricity Read(ReadAsciiFixedFormatFile DF, int type)
        {
            // The integer in the first five columns is read and discarded. The six values then
            // come from 10-wide fields starting at column 10.
            DF.ReadInt(0, 5);
            double a = DF.ReadDouble(10, 10);
            double b = DF.ReadDouble(20, 10);
            double c = DF.ReadDouble(30, 10);
            double d = DF.ReadDouble(40, 10);
            double e = DF.ReadDouble(50, 10);
            double f = DF.ReadDouble(60, 10);
            if (type == 0)
            {
                return new EndEccentricity(new Double3D(a, b, c), new Double3D(d, e, f));
            }
            else
            {
                // In the interleaved layout, fields 1, 3 and 5 give the X, Y and Z of I, and
                // fields 2, 4 and 6 give those of J. This is the same order Write uses for a
                // nonzero type.
                return new EndEccentricity(new Double3D(a, c, e), new Double3D(b, d, f));
            }
        }
    }
}
