/*
 * Carries three dynamic parameters with field defaults of 5.0, 2.0 and 0.5, a copy constructor
 * that accepts null, and a comparison of all three.
 */
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class MacroDynParam : CapObject
    {
        public double DampingRatio = 5.0;
        public double PeriodFund = 2.0;
        public double PeriodHigh = 0.5;

        public MacroDynParam()
        {
        }

        /// <summary>
        /// A null source keeps the field defaults.
        /// </summary>
        public MacroDynParam(MacroDynParam m)
        {
            if (m != null)
            {
                SetMacroDynParam(m);
            }
        }

        private void SetMacroDynParam(MacroDynParam m)
        {
            DampingRatio = m.DampingRatio;
            PeriodFund = m.PeriodFund;
            PeriodHigh = m.PeriodHigh;
        }

        /// <summary>
        /// Each double goes through CapObject.EqualD. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public bool EqualD(MacroDynParam s)
        {
            if (!CapObject.EqualD(DampingRatio, s.DampingRatio) || !CapObject.EqualD(PeriodFund, s.PeriodFund) || !CapObject.EqualD(PeriodHigh, s.PeriodHigh))
            {
                return false;
            }
            return true;
        }
    }
}
