/*
 * Three static doubles shared through the class, each zero until assigned.
 */
using com.solvetix.CapStar.Objects;
namespace com.solvetix.CapStar.Objects
{
    public class CmINTGRH
    {
        public CmINTGRH()
        {
        }
        public static double DTO;
        public static double DAMPKT;
        public static double DAMPKO;
    }
}
