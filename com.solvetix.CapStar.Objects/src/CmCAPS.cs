/*
 * Static values shared program-wide. Instances hold nothing, and the three fields start at 0, 1
 * and 0.
 */
using com.solvetix.CapStar.Objects;

namespace com.solvetix.CapStar.Objects
{
    public class CmCAPS
    {
        public CmCAPS()
        {
        }
        public static double CAPFAC = 0;
        public static int IDSCAP = 1;
        public static int ISFCAP = 0;
    }
}
