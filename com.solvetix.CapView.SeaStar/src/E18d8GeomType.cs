/*
 * Describes a member geometry as end connection hinge and rigid end zone type numbers plus an
 * ordered list of E18d8d1Segment objects. Write puts these out as a header row followed by one row
 * per segment. EqualD and GetIndexFrom deduplicate geometries into a numbered list.
 */
using System;
using System.IO;
using System.Collections;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.SeaStar
{
    public class E18d8GeomType : SsBase
    {
        public int EndIConnectionHingeType = 0;
        public int EndJConnectionHingeType = 0;
        public int EndIRidigEndZoneType = 0;
        public int EndJRidigEndZoneType = 0;
        public ArrayList E18d8d1Segments = new ArrayList();

        public E18d8GeomType()
        {
        }

        public void Write(StreamWriter outFile)
        {
            // The first field is the segment count, which matches the number of rows written under
            // "#E.18.8.1 Segment Definitions".
            outFile.Write("{0, 5:G}", E18d8d1Segments.Count);
            outFile.Write("{0, 5:G}", EndIConnectionHingeType);
            outFile.Write("{0, 5:G}", EndJConnectionHingeType);
            outFile.Write("{0, 5:G}", EndIRidigEndZoneType);
            outFile.WriteLine("{0, 5:G}", EndJRidigEndZoneType);
            outFile.WriteLine("#E.18.8.1 Segment Definitions");
            foreach (E18d8d1Segment segment in E18d8d1Segments)
                segment.Write(outFile);
        }

        public bool EqualD(E18d8GeomType to)
        {
            if (EndIConnectionHingeType != to.EndIConnectionHingeType || EndJConnectionHingeType != to.EndJConnectionHingeType ||
                EndIRidigEndZoneType != to.EndIRidigEndZoneType || EndJRidigEndZoneType != to.EndJRidigEndZoneType) return false;
            // Segments are compared by position only after the four end types and the counts
            // agree, so the same segments in another order make a different geometry.
            if (E18d8d1Segments.Count != to.E18d8d1Segments.Count) return false;
            for (int i = 0; i < E18d8d1Segments.Count; i++)
                if (!((E18d8d1Segment)E18d8d1Segments[i]).EqualD((E18d8d1Segment)to.E18d8d1Segments[i])) return false;
            return true;
        }

        public int GetIndexFrom(ArrayList e18d8GeomTypes)
        {
            // The first match returns i + 1. Without a match, this instance is appended and takes
            // the new Count as its number.
            for (int i = 0; i < e18d8GeomTypes.Count; i++)
                if (EqualD((E18d8GeomType)e18d8GeomTypes[i])) return i + 1;
            e18d8GeomTypes.Add(this);
            return e18d8GeomTypes.Count;
        }
    }
}
