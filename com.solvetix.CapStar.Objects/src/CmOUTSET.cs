/*
 * Eight static doubles shared through the class. Each is zero until assigned, since none has an
 * initializer.
 */
using com.solvetix.CapStar.Objects;
namespace com.solvetix.CapStar.Objects
{
    public class CmOUTSET
    {
        public CmOUTSET()
        {
        }
        public static double TITHJ;
        public static double TITHE;
        public static double TIENV;
        public static double TSAVE;
        public static double TTTHJ;
        public static double TTTHE;
        public static double TTENV;
        public static double TTSAVE;
    }
}
