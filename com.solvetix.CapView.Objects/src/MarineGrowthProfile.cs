/*
 * Gives the four values of Double4D the names top, bottom, mgValue and drydensity; each property
 * reads and writes A, B, C or D directly, with no checks.
 */
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class MarineGrowthProfile : Double4D
    {
        public MarineGrowthProfile() : base() { }

        public double top
        {
            get { return A; }
            set { A = value; }
        }

        public double bottom
        {
            get { return B; }
            set { B = value; }
        }

        public double mgValue
        {
            get { return C; }
            set { C = value; }
        }

        public double drydensity
        {
            get { return D; }
            set { D = value; }
        }
    }
}
