/*
 * Holds six integers, with constructors from values, booleans, arrays or another Int6D,
 * element-wise + and - that return new instances, and exact comparison.
 */
namespace com.solvetix.Objects
{
    /// <summary>
    /// Summary description for Int6D.
    /// </summary>
    public class Int6D
    {
        public int[] Data = new int[6];

        public Int6D()
        {
            Zero();
        }
        public Int6D(int i)
        {
            Set(i);
        }
        public Int6D(int i0, int i1, int i2, int i3, int i4, int i5)
        {
            Data[0] = i0;
            Data[1] = i1;
            Data[2] = i2;
            Data[3] = i3;
            Data[4] = i4;
            Data[5] = i5;
        }
        /// <summary>
        /// Maps each flag to 1 or 0, so flags true,false,true,false,false,true give 1,0,1,0,0,1.
        /// </summary>
        public Int6D(Bool6D b6)
        {
            for (int i = 0; i < 6; i++)
            {
                Data[i] = b6.Data[i] ? 1 : 0;
            }
        }
        /// <summary>
        /// Copies up to six values and zero-fills the rest, which is also how the operators below
        /// build their results.
        /// </summary>
        public Int6D(int[] i)
        {
            int iSize = i.Length;
            if (iSize > 6) iSize = 6;
            Zero();
            for (int j = 0; j < iSize; j++)
            {
                Data[j] = i[j];
            }
        }
        /// <summary>
        /// Copy constructor; the new instance gets its own array.
        /// </summary>
        public Int6D(Int6D i)
        {
            for (int j = 0; j < 6; j++)
            {
                Data[j] = i.Data[j];
            }
        }

        public static Int6D operator +(Int6D a, Int6D b)
        {
            int[] i = new int[6];
            for (int j = 0; j < 6; j++) i[j] = a.Data[j] + b.Data[j];
            return new Int6D(i);
        }
        public static Int6D operator -(Int6D a, Int6D b)
        {
            int[] i = new int[6];
            for (int j = 0; j < 6; j++) i[j] = a.Data[j] - b.Data[j];
            return new Int6D(i);
        }

        public void Zero()
        {
            Set(0);
        }
        public void Set(int i)
        {
            for (int j = 0; j < 6; j++)
            {
                Data[j] = i;
            }
        }
        /// <summary>
        /// Compares all six values in order and stops at the first difference; a null argument
        /// throws.
        /// </summary>
        public bool Equals(Int6D i)
        {
            for (int j = 0; j < 6; j++)
            {
                if (Data[j] != i.Data[j]) return false;
            }
            return true;
        }
    }
}
