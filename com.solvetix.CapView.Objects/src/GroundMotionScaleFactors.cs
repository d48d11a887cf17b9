/*
 * Keeps, for each of the X, Y and Z directions, an integer nr, a double tr and a factor sfac,
 * starting at nr 1, 2 and 3, tr 0 and sfac 1. The copy constructor and SetGroundMotionScaleFactors
 * copy the name and all nine values, and EqualD compares them.
 */
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class GroundMotionScaleFactors : HasName
    {
        public int nrX = 1;
        public double trX = 0;
        public double sfacX = 1;

        public int nrY = 2;
        public double trY = 0;
        public double sfacY = 1;

        public int nrZ = 3;
        public double trZ = 0;
        public double sfacZ = 1;

        public GroundMotionScaleFactors()
        {
        }

        public GroundMotionScaleFactors(GroundMotionScaleFactors gm)
        {
            SetGroundMotionScaleFactors(gm);
        }

        public void SetGroundMotionScaleFactors(GroundMotionScaleFactors gm)
        {
            this.Name = gm.Name;
            this.nrX = gm.nrX;
            this.trX = gm.trX;
            this.sfacX = gm.sfacX;
            this.nrY = gm.nrY;
            this.trY = gm.trY;
            this.sfacY = gm.sfacY;
            this.nrZ = gm.nrZ;
            this.trZ = gm.trZ;
            this.sfacZ = gm.sfacZ;
        }

        /// <summary>
        /// Compares the name and each double through CapObject.EqualD and the nr integers exactly,
        /// returning false at the first difference; a null argument throws when its Name is read.
        /// </summary>
        public bool EqualD(GroundMotionScaleFactors m)
        {
            if (!CapObject.EqualD(Name, m.Name))
            {
                return false;
            }

            if (nrX != m.nrX ||
                !CapObject.EqualD(trX, m.trX) ||
                !CapObject.EqualD(sfacX, m.sfacX))
            {
                return false;
            }

            if (nrY != m.nrY ||
                !CapObject.EqualD(trY, m.trY) ||
                !CapObject.EqualD(sfacY, m.sfacY))
            {
                return false;
            }

            if (nrZ != m.nrZ ||
                !CapObject.EqualD(trZ, m.trZ) ||
                !CapObject.EqualD(sfacZ, m.sfacZ))
            {
                return false;
            }

            return true;
        }
    }
}
