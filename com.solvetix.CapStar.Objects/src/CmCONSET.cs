/*
 * Static counters and a start time shared through the class. All are int except TSTART, and each
 * is zero until assigned.
 */
using com.solvetix.CapStar.Objects;
namespace com.solvetix.CapStar.Objects
{
    public class CmCONSET
    {
        public CmCONSET()
        {
        }
        public static double TSTART;
        public static int MAXIT;
        public static int NNTHJ;
        public static int NNTHE;
        public static int NNENV;
        public static int NNSAVE;
        public static int KENV;
        public static int KKSAVE;
    }
}
