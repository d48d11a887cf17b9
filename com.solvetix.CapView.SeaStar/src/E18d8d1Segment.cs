/*
 * Holds one segment of a member: its length as a ratio of the total length, its kind as a char,
 * and a definition number. These are written as one row and compared field by field.
 */
using System.IO;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.SeaStar
{
    public class E18d8d1Segment : SsBase
    {
        public double SegementLengthRatio2TotalLength = 0;
        public int SegmentDefinitionNumber = 0;
        public char SegmentType = 'E';

        public E18d8d1Segment()
        {
        }

        public E18d8d1Segment(double segmentRatio, char segmentType, int segmentDefinitionNo)
        {
            this.SegementLengthRatio2TotalLength = segmentRatio;
            this.SegmentType = segmentType;
            this.SegmentDefinitionNumber = segmentDefinitionNo;
        }

        public void Write(StreamWriter outFile)
        {
            outFile.Write(To10Chars(SegementLengthRatio2TotalLength));
            // Any SegmentType other than 'E' is written as "  F", but EqualD compares the raw
            // char, so 'F' and another letter write alike yet compare unequal.
            if (SegmentType == 'E')
                outFile.Write("  E");
            else outFile.Write("  F");
            // The definition number fills a two-wide field and ends the row.
            outFile.WriteLine("{0, 2:G}", SegmentDefinitionNumber);
        }

        public bool EqualD(E18d8d1Segment to)
        {
            if (SegmentDefinitionNumber != to.SegmentDefinitionNumber) return false;
            if (SegmentType != to.SegmentType) return false;
            if (!ObjectUtil.EqualUnderDisplay(SegementLengthRatio2TotalLength, to.SegementLengthRatio2TotalLength)) return false;
            return true;
        }
    }
}
