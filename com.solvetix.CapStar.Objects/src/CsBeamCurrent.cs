/*
 * Holds two 12-entry arrays. The default constructor allocates them filled with zeros, and the
 * copy constructor builds its own arrays with CsUtil.NewCopy from the source's arrays.
 */
using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Objects
{
    public class CsBeamCurrent
    {
        public double[] CFLN;
        public double[] CFL;

        public CsBeamCurrent()
        {
            CFLN = new double[12];
            CFL = new double[12];
        }

        public CsBeamCurrent(CsBeamCurrent bc)
        {
            CFLN = CsUtil.NewCopy(bc.CFLN);
            CFL = CsUtil.NewCopy(bc.CFL);
        }
    }
}
