/*
 * Two static integers and three static doubles shared through the class, all zero until assigned.
 */
using com.solvetix.CapStar.Objects;
namespace com.solvetix.CapStar.Objects
{
    public class CmSTRETCH
    {
        public CmSTRETCH()
        {
        }
        public static int isthc;
        public static int isthd;
        public static double tfixed;
        public static double tapp;
        public static double wlambda;
    }
}
