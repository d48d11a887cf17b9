/*
 * Five-value DoubleBase whose constructors fix the length at 5 and can fill the values in order
 * through Set.
 */
namespace com.solvetix.Objects
{
    public class Double5D : DoubleBase
    {
        public Double5D() : base(5)
        {
        }
        public Double5D(double d0, double d1, double d2, double d3, double d4) : base(5)
        {
            Set(new double[] { d0, d1, d2, d3, d4 });
        }
    }
}
