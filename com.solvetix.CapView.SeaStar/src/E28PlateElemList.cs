/*
 * Converts a list of quad elements into plate records and writes the group's header line. Convert
 * empties the list, gives each element the next number from a shared counter and builds a QuadMat
 * from its material. A missing material stops the conversion. WriteControl then writes the type
 * code, element count, first element number, group stiffness values and a label. The default type
 * is 28, "Plate", but a group of element type 26 is written as 31, "Shell".
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.SeaStar
{
    public class E28PlateElemList : ElementList
    {
        /// <summary>
        /// This default is overwritten by the constructor and passed on to every element that
        /// Convert creates.
        /// </summary>
        int SeaStarVersion = 1;

        public E28PlateElemList(int ssVersion)
        {
            SeaStarVersion = ssVersion;
        }

        protected override void WriteControl(System.IO.StreamWriter outFile,
            DrGroup group)      //Parent Group with the control data Seastar needs
        {
            int gElemType = GetElementType();   //Plate or Thin Shell
            string eTypeName = ElementTypeName();

            if (group.ElementType == 26)
            {
                gElemType = 31;
                eTypeName = "Shell";
            }

            outFile.Write("{0, 5:G}", gElemType);    //Type Number
            outFile.Write("{0, 5:G}", ElemList.Count);
            // An empty list writes -1 as the first element number. Otherwise the first element's
            // ObjectNumber is used, which Convert set from the running counter.
            int firstlementNo = -1;
            if (ElemList.Count > 0) 
            {
                firstlementNo = ((E28PlateElem)ElemList[0]).drQuadElem.ObjectNumber;
            }
            outFile.Write("{0, 5:G}", firstlementNo);
            outFile.Write(ObjectUtil.To10Chars(group.Dk0));
            outFile.Write(ObjectUtil.To10Chars(group.Dkt));
            // Writes POST when results are saved and four blanks otherwise, so the line keeps the
            // same width.
            outFile.Write("     {0}", group.SaveResults != 0 ? "POST" : "    ");
            outFile.Write(" (GROUP {0}) ", group.SequenceNumber);
            outFile.WriteLine(group.Name + " " + eTypeName);
        }

        protected override int GetElementType()
        {
            return 28;
        }

        protected override string ElementTypeName()
        {
            return "Plate";
        }

        public int Convert(System.Collections.ArrayList eList,
            DrGroup group,      //Parent Group with the control data Seastar needs
            ref int seastarNumber, DfEditMacro editMacro)
        {
            int oops = 0;

            // Clearing first stops a repeated Convert from adding to the elements of an earlier
            // call.
            Clear();

            DbQuadMat qmDb = DbScreen.QuadMat1;

            foreach (DrQuadElem quadElem in eList)
            {
                // The counter is passed by reference. Starting at 101 with three elements gives
                // 101, 102 and 103 and leaves 104 for the next group. A number is used up even if
                // that element's material lookup then fails.
                quadElem.ObjectNumber = seastarNumber++;

                E28PlateElem ss = new E28PlateElem(quadElem,
                    editMacro.StiffnessMultiplier, SeaStarVersion);

                if (qmDb.Get(quadElem.MatName))
                {
                    // The element gets a new QuadMat built from the database record. RemoveWeight
                    // is applied to it when the gravity and water load generation code is 0.
                    ss.qm = new QuadMat(qmDb.QuadMat);

                    if (editMacro.SeaStarGravityWaterLoadGenerationCode == 0) 
                        ss.qm.RemoveWeight();
                }
                else
                {
                    string msg = "Could not find Plate material " + quadElem.MatName 
                        + " used by Plate Element " + quadElem.Name;

                    System.Windows.Forms.MessageBox.Show(msg, "Model Error");
                    // The message box is followed by an exception, so elements already added stay
                    // in ElemList.
                    throw new System.Exception(msg);
                }

                ElemList.Add(ss);
            }

            return oops;
        }
    }
}
