/*
 * Two static integers, KPJ and KPE, shared through the class.
 */
using com.solvetix.CapStar.Objects;
namespace com.solvetix.CapStar.Objects
{
    public class CmOUTPUT
    {
        public CmOUTPUT()
        {
        }
        public static int KPJ;
        public static int KPE;
    }
}
