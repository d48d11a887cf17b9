/*
 * Holds one shared static level value, CUTLEV.
 */
namespace com.solvetix.CapStar.Objects
{
    public class CmGRID
    {
        public static double CUTLEV;
    }
}
