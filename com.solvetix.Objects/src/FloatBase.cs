/*
 * Holds a float vector whose length is fixed at construction, with in-place fill, copy,
 * arithmetic, comparison and maximum queries. Every loop runs over the private length Dof, so Data
 * and any argument array must hold at least that many elements. Add, Substract and Multiply change
 * this instance instead of returning a new one. ToArray hands out a copy, so callers cannot alter
 * Data through it.
 */
namespace com.solvetix.Objects
{
    /// <summary>
    /// Summary description for FloatBase.
    /// </summary>
    public class FloatBase : CapObject
    {
        private int Dof;
        public float[] Data;
        public FloatBase(int dof)
        {
            Dof = dof;
            Data = new float[Dof];
            Set(0.0f);
        }
        /// <summary>
        /// Allocates dof elements and copies d's values in through a temporary array; d may be
        /// shorter than dof (the rest stay 0) but not longer.
        /// </summary>
        public FloatBase(FloatBase d, int dof)
        {
            Dof = dof;
            Data = new float[Dof];
            Set(d.ToArray());
        }

        public FloatBase(float[] d, int dof)
        {
            Dof = dof;
            Data = new float[Dof];
            Set(d);
        }
        /// <summary>
        /// Sizes the vector from d; a null d leaves Dof at 0, giving an empty vector.
        /// </summary>
        public FloatBase(float[] d)
        {
            if (d != null)
            {
                Dof = d.Length;
            }
            Data = new float[Dof];
            if (d != null) Set(d);
        }

        public void Set(float d)
        {
            for (int i = 0; i < Dof; i++)
            {
                Data[i] = d;
            }
        }
        /// <summary>
        /// Copies d.Length values from the start, so a shorter d leaves the tail unchanged: Data
        /// {1,2,3} with d {9} becomes {9,2,3}.
        /// </summary>
        public void Set(float[] d)
        {
            for (int i = 0; i < d.Length; i++)
            {
                Data[i] = d[i];
            }
        }
        public float[] ToArray()
        {
            float[] fs = new float[Dof];
            for (int i = 0; i < Dof; i++)
            {
                fs[i] = Data[i];
            }
            return fs;
        }
        public bool EqualZero()
        {
            for (int i = 0; i < Dof; i++)
            {
                if (Data[i] != 0.0f) return false;
            }
            return true;
        }

        /// <summary>
        /// Exact comparison; a different length is never equal. This overloads rather than
        /// overrides object.Equals, so == and collections do not use it.
        /// </summary>
        public bool Equals(FloatBase d)
        {
            if (d == null) return false;
            return Equals(d.ToArray());
        }

        public bool Equals(float[] d)
        {
            if ((d == null) || (d.Length != Dof)) return false;
            for (int i = 0; i < Dof; i++)
            {
                if (Data[i] != d[i])
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Compares element by element through the inherited two-value EqualD rather than !=;
        /// lengths must match.
        /// </summary>
        public bool EqualD(FloatBase d)
        {
            if (d == null) return false;
            return EqualD(d.ToArray());
        }
        public bool EqualD(float[] d)
        {
            if ((d == null) || (d.Length != Dof)) return false;
            for (int i = 0; i < Dof; i++)
            {
                if (!EqualD(Data[i], d[i]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Adds in place; a null a is ignored, and a must hold at least Dof elements.
        /// </summary>
        public void Add(FloatBase a)
        {
            if (a == null) return;
            for (int i = 0; i < Dof; i++)
            {
                Data[i] += a.Data[i];
            }
        }
        public void Substract(FloatBase a)
        {
            for (int i = 0; i < Dof; i++)
            {
                Data[i] -= a.Data[i];
            }
        }
        public void Multiply(float a)
        {
            for (int i = 0; i < Dof; i++)
            {
                Data[i] *= a;
            }
        }

        public void AddToStringArray(System.Collections.ArrayList aList)
        {
            for (int i = 0; i < Dof; i++)
            {
                aList.Add(Data[i].ToString());
            }
        }

        /// <summary>
        /// Returns the largest element if it exceeds minimum, otherwise minimum: {1,5,3} gives 5
        /// with minimum 2 and 10 with minimum 10; an empty vector gives minimum.
        /// </summary>
        public float GetMax(float minimum)
        {
            float result = minimum;
            for (int i = 0; i < Dof; i++)
            {
                if (Data[i] > result) result = Data[i];
            }
            return result;
        }
        /// <summary>
        /// Returns -1 for an empty vector; the strict &gt; keeps the first of equal maxima, so
        /// {2,7,7} gives 1.
        /// </summary>
        public int GetMaxMemberIndex()
        {
            int ret = -1;
            if (Dof > 0)
            {
                ret = 0;
                float max = Data[0];
                for (int i = 1; i < Dof; i++)
                {
                    if (Data[i] > max)
                    {
                        max = Data[i];
                        ret = i;
                    }
                }
            }
            return ret;
        }
    }
}
