/*
 * Holds three integers, with X, Y and Z as named views onto Data. It offers constructors from
 * values, strings or arrays, element-wise + and -, and exact comparison.
 */
namespace com.solvetix.Objects
{
    /// <summary>
    /// Summary description for Int3D.
    /// </summary>
    public class Int3D
    {
        /// <summary>
        /// These properties read and write Data directly, so a change made through either one is
        /// seen by both.
        /// </summary>
        public int X { get { return Data[0]; } set { Data[0] = value; } }
        public int Y { get { return Data[1]; } set { Data[1] = value; } }
        public int Z { get { return Data[2]; } set { Data[2] = value; } }
        public int[] Data = new int[3];

        public Int3D()
        {
            Zero();
        }
        public Int3D(int i)
        {
            Set(i);
        }
        public Int3D(int i0, int i1, int i2)
        {
            Data[0] = i0;
            Data[1] = i1;
            Data[2] = i2;
        }
        /// <summary>
        /// int.Parse throws on text that is not an integer, so no object is built.
        /// </summary>
        public Int3D(string s0, string s1, string s2)
        {
            Data[0] = int.Parse(s0);
            Data[1] = int.Parse(s1);
            Data[2] = int.Parse(s2);
        }

        /// <summary>
        /// Takes at most three values and zero-pads shorter input: {4} gives (4,0,0).
        /// </summary>
        public Int3D(int[] i)
        {
            int iSize = i.Length;
            if (iSize > 3) iSize = 3;
            Zero();
            for (int j = 0; j < iSize; j++)
            {
                Data[j] = i[j];
            }
        }
        public Int3D(Int3D i)
        {
            for (int j = 0; j < 3; j++)
            {
                Data[j] = i.Data[j];
            }
        }

        /// <summary>
        /// Builds a new Int3D; neither operand changes.
        /// </summary>
        public static Int3D operator +(Int3D a, Int3D b)
        {
            int[] i = new int[3];
            for (int j = 0; j < 3; j++) i[j] = a.Data[j] + b.Data[j];
            return new Int3D(i);
        }
        public static Int3D operator -(Int3D a, Int3D b)
        {
            int[] i = new int[3];
            for (int j = 0; j < 3; j++) i[j] = a.Data[j] - b.Data[j];
            return new Int3D(i);
        }

        public void Zero()
        {
            Set(0);
        }
        public void Set(int i)
        {
            for (int j = 0; j < 3; j++)
            {
                Data[j] = i;
            }
        }
        /// <summary>
        /// Copies values into the existing array, so anything holding this Data reference sees the
        /// new values.
        /// </summary>
        public void Set(Int3D i3)
        {
            for (int j = 0; j < 3; j++)
            {
                Data[j] = i3.Data[j];
            }
        }
        /// <summary>
        /// Overload of object.Equals rather than override; == still compares references.
        /// </summary>
        public bool Equals(Int3D i)
        {
            for (int j = 0; j < 3; j++)
            {
                if (Data[j] != i.Data[j]) return false;
            }
            return true;
        }
        public bool IsAllZeros()
        {
            return Data[0] == 0 && Data[1] == 0 && Data[2] == 0;
        }
    }
}
