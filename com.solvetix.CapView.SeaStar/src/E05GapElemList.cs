using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.SeaStar
{
    /// <summary>
    /// Writes a group of gap elements as element type 5: a control block, the materials, and one
    /// record per element.
    /// </summary>
    public class E05GapElemList : ElementList
    {

        // Constructor
        public E05GapElemList()
        { }

        // Methods for virtual function
        protected override void WriteControl(StreamWriter outFile
            , DrGroup group)
        {
		 
            //Element Type = 5 for Gap Element
            outFile.Write("{0, 5:G}", this.GetElementType());

            //# of Elements
            outFile.Write("{0, 5:G}", ElemList.Count);

            //# First Element Number
            E05GapElem elem1 = (E05GapElem)ElemList[0];
            // The first element number is read from ElemList[0], so the list must not be empty
            // when the control lines are written.
            outFile.Write("{0, 5:G}", elem1.drGapElem.ObjectNumber);

			 //mdest[4]	not used  Beam Condition
            outFile.Write("          ");

            //mdest[5] [6] [7]	 not used  default 6   Degree of Freedom 
            //mdest[5]
            outFile.Write(ObjectUtil.To10Chars(group.Dkt));

            //mdest[8]	not used  saveResults   0   (mcdest(8)= 0 no postpricessing; =1 a post)
            outFile.Write("     {0}", ((group.SaveResults) == 0) ? "    " : "POST");

            //mdest[9]	not used  groupName      (mcdest(9) =  group name)
            outFile.Write(" (GROUP {0}) ", group.SequenceNumber);

            outFile.WriteLine("{0}", group.Name + " " + ElementTypeName());

			 // # of matl
            outFile.Write("{0, 5:G}", MatList.Count);
            // The control block ends with the material count and the section count on the same
            // line.
            outFile.WriteLine("{0, 5:G}", SecList.Count);
        }

        protected override void WriteMat(StreamWriter outFile, DrGroup group)
        {
            for (int i = 0; i < MatList.Count; i++)
            {
                ((IWrite)MatList[i]).Write(outFile, group.ElementType);
            }
        }

        protected override int GetElementType()
        {
            return 5;
        }

        protected override string ElementTypeName()
        {
            return "GapElem";
        }

        // new Methods
        public int Convert(ArrayList eList, DrGroup group, ref int seastarNumber)
        {
            int errCount = 0;

            // Clearing first lets Convert be called again without carrying elements over from an
            // earlier group.
            Clear();
            DbGapMaterial gapMaterials = new DbGapMaterial();
            DbGapContactPlane gapPlns = DbScreen.GapContactPln;
            foreach (DrGapElement item in eList)
            {
                // Element numbers continue from the caller's counter, and the counter moves past
                // every element in eList. Example: a counter of 100 with three gaps gives 100, 101
                // and 102, and the counter ends at 103.
                item.ObjectNumber = seastarNumber++;
                E05GapElem e = new E05GapElem(item);

                gapMaterials.Get(item.Mat);
                DrGapMaterial drMat = gapMaterials.GapMat;
                // A missing material is warned and counted as an error. The element is still
                // added with MatNo 0.
                if (drMat == null)
                {
                    MessageBox.Show(
                     "Could not find material " + item.Mat
                     + " of Gap Element" + item.Name
                     , "Model Error");
                    errCount++;
                }
                else
                    e.MatNo = IndexOfMatList(drMat) + 1;

                DrGapContactPlane p
                    = (DrGapContactPlane)gapPlns.GetFromList(item.ContactPlane);
                // A missing contact plane is also warned and counted. SecNo stays 0, and the
                // plane's one-based index in SecList serves as the section number.
                if (p == null)
                {
                    MessageBox.Show(
                        "Could not find contact plane " + item.ContactPlane
                        + " of Gap Element" + item.Name
                        , "Model Error");
                    errCount++;
                }
                else
                    e.SecNo = IndexOfSecList(p) + 1;

                this.ElemList.Add(e);
            }
            return errCount;
        }
    }
}
