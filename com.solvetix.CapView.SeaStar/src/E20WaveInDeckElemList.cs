/*
 * Collects the wave-in-deck elements of one group and writes their SeaStar control record and
 * materials as element type 20. Convert must run first: it numbers the elements from the shared
 * counter, and WriteControl reads the first element's number back.
 */
using System;
using System.Collections;
using System.IO;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.SeaStar
{
	public class E20WaveInDeckElemList : ElementList
	{
		public E20WaveInDeckElemList()
		{
		}

        protected override void WriteControl(StreamWriter outFile, DrGroup group)
        {
            outFile.Write("{0, 5:G}", GetElementType());
            outFile.Write("{0, 5:G}", ElemList.Count);
            // Only the first element's number is written, because Convert numbers the group
            // consecutively; this needs at least one element in ElemList.
            outFile.Write("{0, 5:G}", ((E20WaveInDeckElem)ElemList[0]).drWID.ObjectNumber);
            outFile.Write(ObjectUtil.To10Chars(0.0));
            outFile.Write(ObjectUtil.To10Chars(0.0));
            // POST is written when the group saves results and four blanks otherwise, so the
            // column width stays the same.
            outFile.Write("     {0}", group.SaveResults == 0 ? "    " : "POST");
            outFile.Write(" (GROUP {0}) ", group.SequenceNumber);
            outFile.WriteLine(((HasName)group).Name + " " + ElementTypeName());
        }

        protected override void WriteMat(StreamWriter outFile, DrGroup group)
        {
            for (int i = 0; i < MatList.Count; i++)
            {
                // Each material record is preceded by its 1-based position in MatList.
                outFile.Write("{0, 5:G}", i + 1);
                ((IWrite)MatList[i]).Write(outFile, group.ElementType);
            }
        }

        protected override int GetElementType()
        {
            return 20;
        }

        protected override string ElementTypeName()
        {
            return "WaveInDeck";
        }

        public int Convert(ArrayList eList, DrGroup group, ref int seastarNumber)
        {
            int errorCount = 0;
            Clear();
            foreach (DrWaveInDeck e in eList)
            {
                // The counter is passed by ref so numbering continues across groups; starting at
                // 101 with three elements gives 101, 102 and 103 and leaves the counter at 104.
                // Nothing here increments errorCount, so zero is returned.
                e.ObjectNumber = seastarNumber++;
                E20WaveInDeckElem elem = new E20WaveInDeckElem(e);
                this.ElemList.Add(elem);
            }
            return errorCount;
        }
    }
}
