/*
 * Holds one 12-entry array, zero-filled by the default constructor or built with CsUtil.NewCopy
 * from another instance.
 */
using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Objects
{
    public class CsBeamWaveForce
    {
        public double[] WFL;

        public CsBeamWaveForce()
        {
            WFL = new double[12];
        }

        public CsBeamWaveForce(CsBeamWaveForce bc)
        {
            WFL = CsUtil.NewCopy(bc.WFL);
        }
    }
}
