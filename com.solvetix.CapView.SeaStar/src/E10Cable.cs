/*
 * Writes one cable element as one fixed-width line: the connect, anchor and direction node
 * numbers, the table number and the output code, each right-aligned in five characters. Any node
 * name that looks up to a negative number counts as an error; the element gets one message box and
 * the count is returned.
 */
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using System.IO;
using System.Windows.Forms;

namespace com.solvetix.CapView.SeaStar
{
  public class E10Cable : IWrite
  {
    public DrCableElem drCableElem;
    /// <summary>
    /// Written as -1 unless set before Write is called.
    /// </summary>
    public int FDTableNo;

    public E10Cable(DrCableElem ce)
    {
      this.FDTableNo = -1;
      this.drCableElem = ce;
    }

    public int Write(StreamWriter outFile, int grpElemType)
    {
      int errorCount = 0;
      int nodeI = this.NodeNumber(this.drCableElem.NodeIConnect);
      if (nodeI < 0)
        ++errorCount;
      int nodeJ = this.NodeNumber(this.drCableElem.NodeJAnchor);
      if (nodeJ < 0)
        ++errorCount;
      int nodeK = this.NodeNumber(this.drCableElem.NodeKDirection);
      if (nodeK < 0)
        ++errorCount;
      outFile.Write("{0, 5:G}", nodeI);
      outFile.Write("{0, 5:G}", nodeJ);
      outFile.Write("{0, 5:G}", nodeK);
      outFile.Write("{0, 5:G}", this.FDTableNo);
      outFile.WriteLine("{0, 5:G}", this.drCableElem.OutputCode);
      if (errorCount > 0)
        MessageBox.Show("An error is found in Cable element " + this.drCableElem.Name);
      return errorCount;
    }

    private int NodeNumber(string nodeName)
    {
      return DbScreen.Node.GetNodeNumber(nodeName);
    }
  }
}
