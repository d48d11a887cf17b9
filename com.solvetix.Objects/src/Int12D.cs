/*
 * Holds exactly twelve integers in a public array, with constructors that fill, copy or load from
 * an array, element-wise + and - that return new instances, and exact element comparison.
 */
namespace com.solvetix.Objects
{
    /// <summary>
    /// Summary description for Int12D.
    /// </summary>
    public class Int12D
    {
        public int[] Data = new int[12];

        public Int12D()
        {
            Zero();
        }
        public Int12D(int i)
        {
            Set(i);
        }
        /// <summary>
        /// Copies at most 12 values and zero-fills the rest: {5,6} gives 5, 6, then ten zeros.
        /// </summary>
        public Int12D(int[] i)
        {
            int iSize = i.Length;
            if (iSize > 12) iSize = 12;
            Zero();
            for (int j = 0; j < iSize; j++)
            {
                Data[j] = i[j];
            }
        }
        public Int12D(Int12D i)
        {
            for (int j = 0; j < 12; j++)
            {
                Data[j] = i.Data[j];
            }
        }
        public static Int12D operator +(Int12D a, Int12D b)
        {
            int[] i = new int[12];
            for (int j = 0; j < 12; j++) i[j] = a.Data[j] + b.Data[j];
            return new Int12D(i);
        }
        public static Int12D operator -(Int12D a, Int12D b)
        {
            int[] i = new int[12];
            for (int j = 0; j < 12; j++) i[j] = a.Data[j] - b.Data[j];
            return new Int12D(i);
        }
        public void Zero()
        {
            Set(0);
        }
        public void Set(int i)
        {
            for (int j = 0; j < 12; j++)
            {
                Data[j] = i;
            }
        }
        /// <summary>
        /// Overload, not an override of object.Equals; a null argument throws
        /// NullReferenceException.
        /// </summary>
        public bool Equals(Int12D i)
        {
            for (int j = 0; j < 12; j++)
            {
                if (Data[j] != i.Data[j]) return false;
            }
            return true;
        }
    }
}
