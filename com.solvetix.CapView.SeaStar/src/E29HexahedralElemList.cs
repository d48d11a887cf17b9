/*
 * Turns a list of 3D solid elements into a group of SeaStar hexahedral element records and writes
 * the group's control line. Convert gives each element a number from a running counter and wraps
 * it with the macro's stiffness multiplier. It also attaches a copy of the element's named
 * material, calling RemoveWeight when the gravity/water load generation code is zero. WriteControl
 * replaces the inherited two-line control block with one line. That line holds the type code,
 * element count, first element number, the group's Dk0 and Dkt values, a POST flag, and the group
 * name with a type label.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace com.solvetix.CapView.SeaStar
{

    public class E29HexahedralElemList : ElementList
    {
        public E29HexahedralElemList()
        {
        }

        protected override void WriteControl(StreamWriter outFile, DrGroup group)
        {
            int iel = GetElementType();
            string elemName = ElementTypeName();
            // Only this line changes for type 25 groups: code 29 and the label Tetrahedral replace
            // 30 and Hexahedral.
            if (group.ElementType == 25) // TETRAHEDRAL4
            {
                iel = 29;
                elemName = "Tetrahedral";
            }
            outFile.Write("{0, 5:G}", iel);
            outFile.Write("{0, 5:G}", ElemList.Count);
            int no = -1;
            if (ElemList.Count > 0)
            {
                // Reads the number Convert assigned to the first element; an empty group writes
                // -1.
                no = ((E29HexahedralElem)ElemList[0]).drSolidElem.ObjectNumber;
            }
            outFile.Write("{0, 5:G}", no);
            outFile.Write(group.Dk0.To10Chars());
            outFile.Write(group.Dkt.To10Chars());
            outFile.Write("     " + (0 != group.SaveResults ? "POST" : "    "));
            outFile.Write(" (GROUP {0}) ", group.SequenceNumber);
            outFile.WriteLine(group.Name + " " + elemName);
        }

        protected override int GetElementType()
        {
            return 30;
        }
        protected override string ElementTypeName()
        {
            return "Hexahedral";
        }

        public int Convert(ArrayList eList, DrGroup group, ref int seastarNumber, DfEditMacro editMacro)
        {
            int maxNode = 0;
            // Clear first so a repeated conversion rebuilds the list instead of appending to it.
            Clear();
            DbQuadMat db = DbScreen.QuadMat1;
            foreach (DrSolid3DElem elem in eList)
            {
                // Post-increment leaves the caller's counter one past the last number used: a
                // counter of 10 with three elements assigns 10, 11, 12 and leaves 13 for the next
                // group.
                elem.ObjectNumber = seastarNumber++;
                E29HexahedralElem ee = new E29HexahedralElem(elem, editMacro.StiffnessMultiplier);
                // A missing material shows a dialog and then throws, leaving the elements added so
                // far in ElemList.
                if (!db.Get(elem.MatName))
                {
                    string msg = "Could not find 3D Solid material " + elem.MatName + " used by 3D Solid Element " + elem.Name;
                    MessageBox.Show(msg, "Model Error");
                    throw new Exception(msg);
                }
                ee.qm = new QuadMat(db.QuadMat);
                if (editMacro.SeaStarGravityWaterLoadGenerationCode == 0)
                    ee.qm.RemoveWeight();
                ElemList.Add(ee);
            }
            return maxNode;
        }
    }

}
