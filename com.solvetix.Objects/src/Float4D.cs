namespace com.solvetix.Objects
{
    public class Float4D : FloatBase
    {
        public Float4D() : base(4)
        {
        }
        public Float4D(float f0, float f1, float f2, float f3) : base(new float[] { f0, f1, f2, f3 }, 4)
        {
        }
        /// <summary>
        /// A copy of f scaled by sf.
        /// </summary>
        public Float4D(Float4D f, float sf) : base(f, 4)
        {
            Multiply(sf);
        }
        /// <summary>
        /// Adds f scaled by sf. A null f changes nothing.
        /// </summary>
        public void Add(Float4D f, float sf)
        {
            if (f == null) return;
            for (int i = 0; i < 4; i++)
            {
                Data[i] += f.Data[i] * sf;
            }
        }
    }
}
