/*
 * Extends the damping and period parameters of MacroDynParam with a list of times held as boxed
 * doubles, and supports copying, comparing and bulk replacement of that list.
 */
using System.Collections;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class MacroDyn2Param : MacroDynParam
    {
        public ArrayList MacroTimes = new ArrayList();

        /// <summary>
        /// A new instance starts with one time of 10.0. The copy constructor does not run this
        /// body, so a copy holds exactly the source's times, and a copy of null has an empty list.
        /// </summary>
        public MacroDyn2Param()
        {
            MacroTimes.Add(10.0);
        }

        public MacroDyn2Param(MacroDyn2Param m) : base(m)
        {
            if (m != null)
            {
                for (int i = 0; i < m.MacroTimes.Count; i++)
                {
                    MacroTimes.Add(m.MacroTimes[i]);
                }
            }
        }

        public bool EqualD(MacroDyn2Param s)
        {
            if (!base.EqualD(s))
            {
                return false;
            }
            if (MacroTimes.Count != s.MacroTimes.Count)
            {
                return false;
            }
            for (int i = 0; i < MacroTimes.Count; i++)
            {
                // Each element must be a boxed double, or the cast throws InvalidCastException.
                if (!CapObject.EqualD((double)MacroTimes[i], (double)s.MacroTimes[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public void SetMacroTime(double[] times)
        {
            // A null array leaves the list as it is. Any other array, even an empty one, replaces
            // it with a fresh list.
            if (times != null)
            {
                MacroTimes = new ArrayList();
                for (int i = 0; i < times.Length; i++)
                {
                    MacroTimes.Add(times[i]);
                }
            }
        }
    }
}
