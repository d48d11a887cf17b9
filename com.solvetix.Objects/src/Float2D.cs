/*
 * A pair of floats that can be copied or raised toward another pair; repeated SetMax calls keep a
 * running maximum of each value.
 */
namespace com.solvetix.Objects
{
    public class Float2D
    {
        public float First;
        public float Second;

        public Float2D()
        {
        }
        public Float2D(float first, float second)
        {
            First = first;
            Second = second;
        }
        public Float2D(Float2D f)
        {
            First = f.First;
            Second = f.Second;
        }
        /// <summary>
        /// Each value keeps the larger of its own and f's.
        /// </summary>
        public void SetMax(Float2D f)
        {
            // For example, (1, 5) with f = (3, 2) becomes (3, 5).
            if (f.First > First) First = f.First;
            if (f.Second > Second) Second = f.Second;
        }
    }
}
