/*
 * Holds a static analysis macro with three counters and a list of segments. It supports defaults,
 * copying of the segment list through MacroStatSegment.NewList, and a comparison that walks the
 * segments in order.
 */
using System.Collections;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class MacroStat : Macro
    {
        public int nsas;
        public int lastnsas;
        public int sas;
        public ArrayList segments = new ArrayList();

        public MacroStat()
        {
            SetDefaults();
        }

        /// <summary>
        /// The Macro copy constructor copies the base state, then SetNew takes the counters and the
        /// list that MacroStatSegment.NewList builds from the source segments.
        /// </summary>
        public MacroStat(MacroStat m) : base(m)
        {
            SetNew(m);
        }

        private void SetNew(MacroStat m)
        {
            nsas = m.nsas;
            lastnsas = m.lastnsas;
            sas = m.sas;
            segments = MacroStatSegment.NewList(m.segments);
        }

        public void SetDefaults()
        {
            Type = 2;
            MacTitle = "Default Static Analysis";

            // Clears the existing list rather than replacing it, so any other holder of this list
            // also sees it empty.
            segments.Clear();
            nsas = 1;
            lastnsas = 1;
            sas = 0;
        }

        public override bool EqualD(Macro macro)
        {
            if (!(macro is MacroStat))
            {
                return false;
            }
            if (!base.BasicEquals(macro))
            {
                return false;
            }
            MacroStat s = (MacroStat)macro;
            if (nsas != s.nsas || lastnsas != s.lastnsas || sas != s.sas)
            {
                return false;
            }
            if (segments.Count != s.segments.Count)
            {
                return false;
            }
            // Segments are compared pairwise by position, so the same segments in another order
            // count as unequal. Every element must cast to Macro.
            for (int i = 0; i < segments.Count; i++)
            {
                if (!((Macro)segments[i]).EqualD((Macro)s.segments[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
