/*
 * Three static double factors, each zero until other code assigns it.
 */
using com.solvetix.CapStar.Objects;
namespace com.solvetix.CapStar.Objects
{
    public class CmGBFAC
    {
        public CmGBFAC()
        {
        }
        public static double FACG;
        public static double FACB;
        public static double FACC;
    }
}
