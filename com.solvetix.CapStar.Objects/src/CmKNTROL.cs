/*
 * Twelve static integer counts shared through the class name. None has an initializer, so each is
 * zero until assigned, and instances carry no data.
 */
using com.solvetix.CapStar.Objects;
namespace com.solvetix.CapStar.Objects
{
    public class CmKNTROL
    {
        public CmKNTROL()
        {
        }
        public static int NODES;
        public static int NCNOD;
        public static int NODGC;
        public static int NDCON;
        public static int NIDDOF;
        public static int NMAXD;
        public static int NMSGC;
        public static int NELGR;
        public static int NTELS;
        public static int MINFEL;
        public static int NCSYS;
        public static int NDSYS;
    }
}
