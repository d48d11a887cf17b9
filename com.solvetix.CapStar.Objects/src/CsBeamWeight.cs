/*
 * Holds a beam's weight and mass per unit length and two nodal load arrays. The string constructor
 * parses the first one or two entries. IsNoWeight reports when both values are zero. Allocate
 * sizes GFLN and GFL, which stay null until then unless set by the copy constructor.
 */
using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Objects
{
    /// <summary> DataHolder for Beam section weight data 
    /// </summary>
    public class CsBeamWeight
    {
        public double WeightPerLength, MassPerLength;
        public double[] GFLN, GFL;  // loads to be calculated directly => nodal forces

        public CsBeamWeight() {}
        public CsBeamWeight(string[] data)
        {
            // A null or empty array leaves both values zero, and a single entry sets only the
            // weight. double.Parse follows the current culture and throws on text it cannot read.
            if (data == null || data.Length == 0) return;
            WeightPerLength = double.Parse(data[0]);
            if (data.Length < 2)
                return;
            MassPerLength = double.Parse(data[1]);
        }

        public CsBeamWeight(CsBeamWeight bw)
        {
            WeightPerLength = bw.WeightPerLength;
            MassPerLength = bw.MassPerLength;
            GFLN = CsUtil.NewCopy(bw.GFLN);
            GFL = CsUtil.NewCopy(bw.GFL);
        }

        public bool IsNoWeight()
        {
            // Returns true only when both the weight and the mass are exactly zero.
            if (WeightPerLength == 0 && MassPerLength == 0) return true;
            return false;
        }

        public void Allocate(int ndf)
        {
            // Both arrays get a fresh length of ndf, which replaces any earlier contents.
            GFLN = new double[ndf];
            GFL = new double[ndf];
        }
    }
}
