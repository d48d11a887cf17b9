/*
 * Reads a counted set of two-value point tables into Double2DArray objects. Get takes the table
 * count from the next line and calls GetRecord once per table; GetRecord reads its own point count
 * and then that many two-value lines.
 */
using System;
using System.Collections;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapStar.Objects;

namespace com.solvetix.CapStar.Input
{
  /// <summary>
  /// Summary description for ReadDynamicForces.
  /// </summary>
  public class ReadDynamicForces : ReadCapStarInput
  {
    public ReadDynamicForces(ReadAsciiFile inpFile, WriteToTextFile outFile) : base(inpFile, outFile)
    {
    }

    public ArrayList GetRecord()
    {
      // Two lines are read here, and only the second one's first field sets how many point lines
      // follow.
      String[] sa = InpFile.GetNextLineDataInArrayByhWritingCommentLines(OutFile);
      sa = InpFile.GetNextLineDataInArrayByhWritingCommentLines(OutFile);

      int totalNo = StringUtil.ToInt(sa, 0);
      ArrayList dxList = new ArrayList();
      for (int i = 0; i < totalNo; ++i)
      {
        sa = InpFile.GetNextLineDataInArray();
        Double2D dx = new Double2D(sa[0], sa[1]);
        dxList.Add(dx);
      }

      return dxList;
    }

    public ArrayList Get()
    {
      int recordNumber = StringUtil.ToInt(InpFile.GetNextLineDataInArrayByhWritingCommentLines(OutFile), 0);
      return Get(recordNumber);
    }

    public ArrayList Get(int totalNumber)
    {
      ArrayList recordList = new ArrayList();
      for (int i = 0; i < totalNumber; ++i)
      {
        Double2DArray record = new Double2DArray();
        record.DataList = GetRecord();
        recordList.Add(record);
      }
      return recordList;
    }
  }
}
