/*
 * Two static arrays of 3×2 and 12 doubles, allocated once; the private constructor blocks
 * instances.
 */
using com.solvetix.CapStar.Objects;
namespace com.solvetix.CapStar.Objects
{
    public class CmWORK
    {
        public static double[,] XYZC = new double[3, 2];
        public static double[] DOUBLE12 = new double[12];
        private CmWORK()
        {
        }
    }
}
