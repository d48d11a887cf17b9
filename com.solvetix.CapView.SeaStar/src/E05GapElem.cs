/*
 * Writes one gap element as a single fixed-width record line for SeaStar's model file. The wrapped
 * DrGapElement supplies the node names, number, print flag and Tola, while MatNo and SecNo are set
 * separately, as E05GapElemList.Convert does. Write turns node names into numbers through
 * DbScreen.Node and counts each negative result as an error. It then writes every field and
 * returns the error count.
 */
using System.IO;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.SeaStar
{
    public class E05GapElem : IWrite
    {

        //SeaStar reads model file by E05GapElem class
        public int MatNo;
        public int SecNo;
        public DrGapElement drGapElem;

        public E05GapElem() { }
        public E05GapElem(DrGapElement gapElem)
        {
            drGapElem = gapElem;
        }
        //IWrite의 Write() 메소드 
        public int Write(StreamWriter outFile, int grpElemType )
        {
            int errCount = 0;
            // The first node is always looked up; the other three write 0 when their name is null,
            // and a null name adds no error.
            int ni = NodeNumber(drGapElem.Node1N);
            if (ni < 0) errCount++;
            int nj = (drGapElem.Node2I == null) ? 0 : NodeNumber(drGapElem.Node2I);
            if (nj < 0) errCount++;
            int nk = (drGapElem.Node3J == null) ? 0 : NodeNumber(drGapElem.Node3J);
            if (nk < 0) errCount++;
            int nl = (drGapElem.Node4M == null) ? 0 : NodeNumber(drGapElem.Node4M);
            if (nl < 0) errCount++;

            // The integer fields are right-aligned in five columns, so element number 12 is
            // written as three spaces followed by 12.
            outFile.Write("{0, 5:G}", drGapElem.ObjectNumber); // 요소번호 
            outFile.Write("{0, 5:G}", ni);                     // 절점번호
            outFile.Write("{0, 5:G}", nj);                     // 절점번호
            outFile.Write("{0, 5:G}", nk);                     // 절점번호
            outFile.Write("{0, 5:G}", nl);                     // 절점번호
            outFile.Write("{0, 5:G}", this.MatNo);             // 재료번호 
            // The boolean print flag is written as 1 for true and 0 for false.
            outFile.Write("{0, 5:G}", (drGapElem.PrintOutput) == false ? 0 : 1); // 프린터 출력
            outFile.Write(ObjectUtil.To10Chars(drGapElem.Tola)); // Tola
            outFile.WriteLine("{0, 5:G}", this.SecNo            // 단면번호
			 );
            // The record is written in full even when nodes fail; the warning comes afterwards,
            // and the count lets the caller total errors.
            if (errCount > 0)
                MessageBox.Show("An error is found in Gap element "
                    + drGapElem.Name);
            return errCount;
        }

        private int NodeNumber(string nodeName)
        {
            return DbScreen.Node.GetNodeKNumberWithError(nodeName);
        }
    }
}
