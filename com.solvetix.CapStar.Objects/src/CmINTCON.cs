/*
 * Nineteen static doubles, GAMA, THET and C1 to C17, shared through the class name. None has an
 * initializer, so each reads as zero until assigned. The constructor adds no instance state.
 */
using com.solvetix.CapStar.Objects;

namespace com.solvetix.CapStar.Objects
{
    public class CmINTCON
    {
        public CmINTCON()
        {
        }
        public static double GAMA;
        public static double THET;
        public static double C1;
        public static double C2;
        public static double C3;
        public static double C4;
        public static double C5;
        public static double C6;
        public static double C7;
        public static double C8;
        public static double C9;
        public static double C10;
        public static double C11;
        public static double C12;
        public static double C13;
        public static double C14;
        public static double C15;
        public static double C16;
        public static double C17;
    }
}
