/*
 * Static storage shared elsewhere: a count NWVS, per-wave arrays not allocated here, indices IU
 * and IV, and three-entry vectors UDIR and VDIR.
 */
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Objects
{
    public class CmRANDW
    {
        public static int NWVS;
        public static double[] WF;
        public static double[] WA;
        public static double[] WPHI;
        public static double[] WK;
        public static double[] WFW;
        public static int IU;
        public static int IV;
        public static double[] SINU;
        public static double[] COSU;
        public static double[] UDIR = new double[3];
        public static double[] VDIR = new double[3];
    }
}
