/*
 * Common base for the nodal force and nodal displacement readers; it adds nothing beyond passing
 * on the files.
 */
using com.solvetix.CapStar.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapStar.Input
{
  /// <summary>
  /// Summary description for ReadNodalLoad.
  /// </summary>
  public class ReadNodalLoad : ReadCapStarInput
  {
    public ReadNodalLoad(ReadAsciiFile inpFile, WriteToTextFile outFile) : base(inpFile, outFile)
    {
    }
  }
}
