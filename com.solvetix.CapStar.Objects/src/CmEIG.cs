/*
 * Static integers and doubles shared through the class, each zero until assigned.
 */
using com.solvetix.CapStar.Objects;

namespace com.solvetix.CapStar.Objects
{
    public class CmEIG
    {
        public CmEIG()
        {
        }
        public static int NVV;
        public static int NFP;
        public static double COFB;
        public static double COFQ;
        public static double ANORM;
    }
}
