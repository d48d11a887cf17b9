/*
 * Static load counters with explicit zero start values, plus three arrays of fixed length 3
 * allocated at class load. Any index above 2 on those arrays throws.
 */
using com.solvetix.CapStar.Objects;

namespace com.solvetix.CapStar.Objects
{
    public class CmLOADCN
    {
        public CmLOADCN()
        {
        }
        public static int NGAR = 0;
        public static int NDLR = 0;
        public static int NSDR = 0;
        public static int NFHN = 0;
        public static int NSDN = 0;
        public static int MNDIP = 0;
        public static int NSDGC;
        public static int[] NACCR = new int[3];
        public static double[] TIMREC = new double[3];
        public static double[] FACACC = new double[3];
    }
}
