/*
 * Writes one quadrilateral element as a fixed-width record line for SeaStar's model file. It takes
 * node names and element data from the wrapped DrQuadElem, while MatNo is set separately. Write
 * resolves the four corner nodes through DbScreen.Node and counts each negative result as an
 * error. It fills the fixed columns, writing zeros into several slots, including the mid-node
 * codes, and returns the error count.
 */
using System.IO;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;
using System.Windows.Forms;

namespace com.solvetix.CapView.SeaStar
{
    //SeaStar reads model file by E06QuadElem class
    public class E06QuadElem : IWrite
    {

        public int MatNo;
        public int SecNo;
        public DrQuadElem drQuadElem;

        public E06QuadElem() { }
        public E06QuadElem(DrQuadElem quadElem)
        {
            drQuadElem = quadElem;
        }

        //IWrite의 Write() 메소드 
        public int Write(StreamWriter outFile, int grpElemType)
        {
            int errCount= 0;
          
            // Nodes is read at indexes 0 to 3, so it must hold at least four entries. Index 0 is
            // always looked up, and a null name at index 1, 2 or 3 writes 0 without counting an
            // error.
            int ni = NodeNumber(this.drQuadElem.Nodes[0]);
            if (ni < 0) errCount ++;
            int nj = this.drQuadElem.Nodes[1] == null ? 0 : NodeNumber(this.drQuadElem.Nodes[1]);
            if (nj < 0) errCount ++;
            int nk = this.drQuadElem.Nodes[2] == null ? 0 : NodeNumber(this.drQuadElem.Nodes[2]);
            if (nk < 0) errCount ++;
            int nl = this.drQuadElem.Nodes[3] == null ? 0 : NodeNumber(this.drQuadElem.Nodes[3]);
            if (nl < 0) errCount ++;
            // Each {0, 5:G} field is right-aligned in five columns, so element number 7 becomes
            // four spaces followed by 7.
            outFile.Write("{0, 5:G}", this.drQuadElem.ObjectNumber); // 요소번호 // moveable
            outFile.Write("{0, 5:G}", ni);                 // 절점번호
            outFile.Write("{0, 5:G}", nj);                 // 절점번호
            outFile.Write("{0, 5:G}", nk);                 // 절점번호
            outFile.Write("{0, 5:G}", nl);                 // 절점번호
            outFile.Write("{0, 5:G}", 0);                  // 영오미사용 MeshingParam1 
            outFile.Write("{0, 5:G}", 0);                  // 영오미사용 MeshingParam2 
            outFile.Write("{0, 5:G}", 0);                  // 영오미사용 MeshingParam3 
            outFile.Write("{0, 5:G}", 0);                  // 영오미사용 MeshingParam4 
            outFile.Write("{0, 5:G}", this.MatNo);               // 재료번호 // moveable
            // Thickness goes through ObjectUtil.To5Chars instead of the integer format pattern
            // that the other columns use.
            outFile.Write(ObjectUtil.To5Chars(this.drQuadElem.Thickness));   // 요소 Thickness // moveable
            outFile.Write("{0, 5:G}", 0);                  // 요소 증가두께
            // ReCalcCode, two columns wide, and OutputCode, three columns wide, together fill one
            // five-column slot.
            outFile.Write("{0, 2:G}", 0);  // 영오미사용 ReCalcCode      
            outFile.Write("{0, 3:G}", this.drQuadElem.OutputCode);  // OutputCode
            outFile.Write("{0, 5:G}", 0);			      // Ni Mid HalfShell=0 UpperHS=1 LowerHS=2
            outFile.Write("{0, 5:G}", 0);                 // Nj Mid
            outFile.WriteLine("{0, 5:G}", 0);                 // Nk Mid
            // As with gap elements, the warning comes only after the whole line is written, so a
            // faulty element still leaves a record in the file.
            if(errCount > 0)
                MessageBox.Show("An error is found in Quad element "
                    + this.drQuadElem.Name);
            return errCount;
        }

        private int NodeNumber(string nodeName)
        {
            return DbScreen.Node.GetNodeKNumberWithError(nodeName);
        }
    }
}
