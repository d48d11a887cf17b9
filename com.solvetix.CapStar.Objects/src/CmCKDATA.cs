/*
 * Static shared data: a 3×3 matrix, a 3-entry vector, an 8-entry array, scalars, strings and
 * flags. The arrays are allocated once at class load and are not reassigned here, so writers must
 * fill them in place.
 */
using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Objects
{
    public class CmCKDATA
    {
        public static double[,] SIM2SEA = new double[3, 3];
        public static double[] XXYYZZ = new double[3];
        public static double CKSTEP;
        public static double[] VELAC = new double[8];
        public static double EPSIL;
        public static string MFILE;
        public static int IFLGLST;
        public static int MASTR;
        public static int ITLST;
        public static string QAFLAG;
        public CmCKDATA()
        {
        }
    }
}
