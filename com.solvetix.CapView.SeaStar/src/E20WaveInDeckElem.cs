/*
 * Writes one wave-in-deck element as four fixed-width records of the SeaStar input, using
 * 5-character integer fields and 10-character real fields from ObjectUtil.To10Chars.
 * E20WaveInDeckElemList creates one instance per DrWaveInDeck after giving it its ObjectNumber,
 * and Write reads that number back as the element ID. Node names become numbers through
 * DbScreen.Node, and each negative lookup counts as one error. The whole record is still written,
 * and a single message box reports the element if any lookup failed.
 */
using com.solvetix.Objects;
using System.IO;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.SeaStar
{
	public class E20WaveInDeckElem : IWrite
	{
        public DrWaveInDeck drWID;

        public E20WaveInDeckElem()
        {
        }
        
        public E20WaveInDeckElem(DrWaveInDeck wid)
        {
            drWID = wid;
        }

        public int Write(StreamWriter outFile, int grpElemType)
        {
            int errorCount = 0;
            // The first corner node has no null check, unlike the next three, so it must be set.
            int wNod1 = NodeNumber(drWID.Nodes[0]);
            if (wNod1 < 0)
            {
                ++errorCount;
            }
            // A missing second, third or fourth corner is written as 0 rather than looked up.
            int wNod2 = drWID.Nodes[1] == null ? 0 : NodeNumber(drWID.Nodes[1]);
            if (wNod2 < 0)
            {
                ++errorCount;
            }
            int wNod3 = drWID.Nodes[2] == null ? 0 : NodeNumber(drWID.Nodes[2]);
            if (wNod3 < 0)
            {
                ++errorCount;
            }
            int wNod4 = drWID.Nodes[3] == null ? 0 : NodeNumber(drWID.Nodes[3]);
            if (wNod4 < 0)
            {
                ++errorCount;
            }
            outFile.Write("{0, 5:G}", drWID.ObjectNumber);
            outFile.Write("{0, 5:G}", wNod1);
            outFile.Write("{0, 5:G}", wNod2);
            outFile.Write("{0, 5:G}", wNod3);
            outFile.Write("{0, 5:G}", wNod4);
            // A named center node takes precedence: its number is written and the three coordinate
            // fields are zero. With no name (null or empty), the node field is five blanks and
            // CenterLocation supplies the coordinates, so both branches fill the same 35 columns.
            if (drWID.CenterNode != null && drWID.CenterNode.Length > 0)
            {
                int wNod5 = NodeNumber(drWID.CenterNode);
                if (wNod5 < 0)
                {
                    ++errorCount;
                }
                outFile.Write("{0, 5:G}", wNod5);
                outFile.Write(ObjectUtil.To10Chars(0.0));
                outFile.Write(ObjectUtil.To10Chars(0.0));
                outFile.Write(ObjectUtil.To10Chars(0.0));
            }
            else
            {
                outFile.Write("     ");
                outFile.Write(ObjectUtil.To10Chars(drWID.CenterLocation.X));
                outFile.Write(ObjectUtil.To10Chars(drWID.CenterLocation.Y));
                outFile.Write(ObjectUtil.To10Chars(drWID.CenterLocation.Z));
            }
            outFile.Write(ObjectUtil.To10Chars(drWID.ThetaInDegFromX));
            // WriteLine ends the first record after the output code. The next records hold the
            // grid counts and sizes, then CD, KI and the X and Y of FV, then KS.
            outFile.WriteLine("{0, 5:G}", drWID.OutputCode);
            outFile.Write("{0, 5:G}", drWID.NX);
            outFile.Write("{0, 5:G}", drWID.NY);
            outFile.Write(ObjectUtil.To10Chars(drWID.Height));
            outFile.Write(ObjectUtil.To10Chars(drWID.LengthA));
            outFile.Write(ObjectUtil.To10Chars(drWID.WidthB));
            outFile.Write(ObjectUtil.To10Chars(drWID.PhiInDeg));
            outFile.Write(ObjectUtil.To10Chars(drWID.Gamma.X));
            outFile.Write(ObjectUtil.To10Chars(drWID.Gamma.Y));
            outFile.WriteLine(ObjectUtil.To10Chars(drWID.Gamma.Z));
            outFile.Write(ObjectUtil.To10Chars(drWID.CD.X));
            outFile.Write(ObjectUtil.To10Chars(drWID.CD.Y));
            outFile.Write(ObjectUtil.To10Chars(drWID.CD.Z));
            outFile.Write(ObjectUtil.To10Chars(drWID.KI.X));
            outFile.Write(ObjectUtil.To10Chars(drWID.KI.Y));
            outFile.Write(ObjectUtil.To10Chars(drWID.KI.Z));
            outFile.Write(ObjectUtil.To10Chars(drWID.FV.X));
            outFile.WriteLine(ObjectUtil.To10Chars(drWID.FV.Y));
            outFile.Write(ObjectUtil.To10Chars(drWID.KS.X));
            outFile.Write(ObjectUtil.To10Chars(drWID.KS.Y));
            outFile.WriteLine(ObjectUtil.To10Chars(drWID.KS.Z));
            if (errorCount > 0)
            {
                System.Windows.Forms.MessageBox.Show("An error is found in Wave-In-Deck element " + drWID.Name);
            }
            // Returns the number of failed node lookups, from 0 to 5.
            return errorCount;
        }

        private int NodeNumber(string nodeName)
		{
            return DbScreen.Node.GetNodeKNumberWithError(nodeName);
		}
    }
}
