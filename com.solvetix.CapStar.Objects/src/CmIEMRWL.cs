/*
 * Shared static state: IEMTT and a three-entry vector UVX that forced reads.
 */
namespace com.solvetix.CapStar.Objects
{
    public class CmIEMRWL
    {
        public static int IEMTT;
        public static double[] UVX = new double[3];
    }
}
