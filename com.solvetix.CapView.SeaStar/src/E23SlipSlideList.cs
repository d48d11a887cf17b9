/*
 * Numbers slip-slide elements and writes their whole SeaStar group, type 23, without the
 * ElementList base. Convert must run first to fill ElemList. Write emits a control record and then
 * the group's slip-slide properties, looked up by group name. It then writes the slide node
 * numbers and finally the slip node numbers of the elements, each list sixteen per line.
 */
using System;
using System.Collections;
using System.IO;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.SeaStar
{
	public class E23SlipSlideList
	{
		public ArrayList ElemList = new ArrayList();
        public E23SlipSlideList()
        {
            
        }

		private int NodeNumber(string nodeName)
		{
            return DbScreen.Node.GetNodeKNumberWithError(nodeName);
		}

		public void Write(StreamWriter outFile, DrGroup group)
		{
			outFile.Write("{0, 5:G}", GetElementType());
			outFile.Write("{0, 5:G}", ElemList.Count);
			// An empty list writes -1 as the first ID.
			int firstNum = -1;
			if(ElemList.Count > 0)
			{
				firstNum = ((E23SlipSlide)ElemList[0]).drSse.ObjectNumber;
			}
			outFile.Write("{0, 5:G}", firstNum);	// First ID number
			outFile.Write(ObjectUtil.To10Chars(group.Dk0));	// Initial contact deflection
			outFile.Write(ObjectUtil.To10Chars(group.Dkt));	// Target deflection for flattening
			outFile.Write("     {0}", group.SaveResults==0? "    " : "POST");
			outFile.Write(" (GROUP {0}) ", group.SequenceNumber);
			outFile.WriteLine(((HasName)group).Name + " " + ElementTypeName());
			DbGroupSlipSlide dbss = DbStatic.GroupSS;
			DrGroupSlipSlide dross = null;
			// A group with no stored slip-slide data is written with the default values of a new
			// DrGroupSlipSlide.
			if(dbss.Get(group.NameWithoutDash))
                dross = dbss.DrGroupSlipSlide1;
			else
				dross = new DrGroupSlipSlide();
            outFile.Write(To10Chars(dross.OdSlip));
			outFile.Write(To10Chars(dross.ThSlip));
			outFile.Write(To10Chars(dross.OdSlide));
			outFile.Write(To10Chars(dross.ThSlide));
			outFile.Write(To10Chars(dross.SkR));
			outFile.Write(To10Chars(dross.SkA));
			outFile.Write(To10Chars(dross.CFric));
			outFile.WriteLine(To10Chars(dross.TolA));
			int numSlideNodes = dross.SlideNodes.Count;
			outFile.WriteLine("{0, 5:G}", numSlideNodes);
			// j and k bound each line's range. With 20 nodes, the first pass writes indexes 0 to
			// 15, the second writes 16 to 19 after k is capped at 20, and j reaching 32 ends the
			// loop. With no nodes, no line is written after the count.
			int numInALine = 16;
			int j = 0;
			int k = numSlideNodes;
			if(k > numInALine)
				k = numInALine;
			while(j < numSlideNodes)
			{
				for(int i=j; i < k; i++)
				{
					WriteSeaStarNodeNumber(outFile, (string)dross.SlideNodes[i]);
				}
				outFile.WriteLine();	// As the end of 16 numbers
				j += numInALine;
				k += numInALine;
				if(k > numSlideNodes)
					k = numSlideNodes;
			}
			// The second count is the number of elements, followed by KTHO on the same line.
			numSlideNodes = ElemList.Count;
			outFile.Write("{0, 5:G}", numSlideNodes);
			outFile.WriteLine("{0, 5:G}", dross.KTHO);
			j = 0;
			k = numSlideNodes;
			if(k > numInALine)
				k = numInALine;
			while(j < numSlideNodes)
			{
				for(int i=j; i < k; i++)
				{
					E23SlipSlide sse = (E23SlipSlide)ElemList[i];
					WriteSeaStarNodeNumber(outFile, sse.drSse.SlipNode);
				}
				outFile.WriteLine();	// At the end of 16 numbers
				j += numInALine;
				k += numInALine;
				if(k > numSlideNodes)
					k = numSlideNodes;
			}
		}

		protected string To10Chars(double value1)
		{
			return ObjectUtil.To10Chars(value1);
		}

		private void WriteSeaStarNodeNumber(StreamWriter outFile, string capNodeName)
		{
			// Lookup failures are not counted here; the returned number is written as is.
			outFile.Write("{0, 5:G}", NodeNumber(capNodeName));	
		}

		protected int GetElementType()
		{
			return 23;
		}

		protected string ElementTypeName()
		{
			return "Slip-Slide";
		}

        public int Convert(ArrayList eList, DrGroup group, ref int seastarNumber)
        {
            int errorCount = 0;
            ElemList.Clear();
            foreach (DrSlipSlideElem swp in eList)
            {
                // Numbers continue from the shared counter passed by ref, and zero is always
                // returned.
                swp.ObjectNumber = seastarNumber++;
                E23SlipSlide elem = new E23SlipSlide(swp);
                this.ElemList.Add(elem);
            }
            return errorCount;
        }
	}
}
