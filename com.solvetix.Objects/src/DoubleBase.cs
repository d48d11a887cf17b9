/*
 * Holds a fixed number of doubles, Dof, set once by the constructor that allocates Data to that
 * length. Fill, add, subtract, scale and the zero and display-equality checks all loop over Dof
 * slots, while Set(double[]) loops over the given array's own length.
 */
namespace com.solvetix.Objects
{
    /// <summary>
    /// The double counterpart of FloatBase: a fixed number of values in Data.
    /// </summary>
    public class DoubleBase : CapObject
    {
        private int Dof;
        public double[] Data;
        public DoubleBase(int dof)
        {
            Dof = dof;
            Data = new double[Dof];
        }
        /// <summary>
        /// Copies d.Data; d must not hold more than dof values.
        /// </summary>
        public DoubleBase(DoubleBase d, int dof)
        {
            Dof = dof;
            Data = new double[Dof];
            Set(d.Data);
        }

        public void Set(double d)
        {
            for (int i = 0; i < Dof; i++)
            {
                Data[i] = d;
            }
        }
        /// <summary>
        /// Loops over d.Length rather than Dof: a shorter array leaves the later slots unchanged,
        /// and a longer one throws IndexOutOfRangeException.
        /// </summary>
        public void Set(double[] d)
        {
            for (int i = 0; i < d.Length; i++)
            {
                Data[i] = d[i];
            }
        }
        public bool EqualZero()
        {
            for (int i = 0; i < Dof; i++)
            {
                if (Data[i] != 0.0) return false;
            }
            return true;
        }
        /// <summary>
        /// Compares as displayed (CapObject.EqualD), value by value. Null gives false.
        /// </summary>
        public bool EqualD(DoubleBase d)
        {
            // A length other than Dof gives false before any value is compared.
            if ((d == null) || (d.Data.Length != Dof)) return false;
            for (int i = 0; i < Dof; i++)
            {
                if (!EqualD(Data[i], d.Data[i]))
                    return false;
            }
            return true;
        }

        public void Add(DoubleBase a)
        {
            // A null argument leaves the values unchanged.
            if (a == null) return;
            for (int i = 0; i < Dof; i++)
            {
                // The argument must hold at least Dof values.
                Data[i] += a.Data[i];
            }
        }
        public void Substract(DoubleBase a)
        {
            for (int i = 0; i < Dof; i++)
            {
                Data[i] -= a.Data[i];
            }
        }
        public void Multiply(double a)
        {
            for (int i = 0; i < Dof; i++)
            {
                Data[i] *= a;
            }
        }
    }
}
