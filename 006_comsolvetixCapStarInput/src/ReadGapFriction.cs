using System;
using com.solvetix.CapStar.Elements;
using com.solvetix.UtilG;

namespace com.solvetix.CapStar.Input
{
  /// <summary>
  /// Summary description for ReadGapFriction.
  /// </summary>
  public class ReadGapFriction : ReadElement
  {
    public ReadGapFriction(FeGroup group, ReadAsciiFile inpFile, WriteToTextFile outFile) : base (group, inpFile, outFile)
    {
    }

    /// <summary>
    /// A missing name or "0" means no node. Null is returned so callers can test for absence.
    /// </summary>
    private String GetNodeName(String nodeName)
    {
      if(nodeName==null || nodeName.Equals("0"))
      {
        return null;
      }
      else
      {
        return nodeName;
      }
    }
  }
}
