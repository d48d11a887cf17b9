/*
 * Two static integers and one static double, each zero until assigned.
 */
using com.solvetix.CapStar.Objects;
namespace com.solvetix.CapStar.Objects
{
    public class CmPPFILE
    {
        public CmPPFILE()
        {
        }
        public static int KKPPS;
        public static int NNPPS;
        public static double TTPPS;
    }
}
