using System;
using System.Collections;
using com.solvetix.Objects;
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
    /// One line per element: name, node N, node M (0: grounded), gap option KDOP, clearance,
    /// K1, yield force 1, K2, yield force 2, K3, friction coefficient, Krx, Kry, Krz and the
    /// gap normal (x, y, z). DCS rows are the normal and two axes across it.
    /// </summary>
    public ArrayList Get(ArrayList nodes)
    {
      ArrayList list = new ArrayList();
      for (int i = 0; i < Group.nels; i++)
      {
        string[] sa = InpFile.GetNextLineDataInArrayByhWritingCommentLines(OutFile);
        FeGapFriction gap = new FeGapFriction(Group);
        gap.Name = sa[0];
        gap.NODN = GetNodeName(sa[1]);
        gap.NODM = GetNodeName(StringUtil.ToString(sa, 2));
        gap.KDOP = StringUtil.ToInt(sa, 3);
        gap.GapClr = StringUtil.ToDouble(sa, 4);
        gap.K1 = StringUtil.ToDouble(sa, 5);
        gap.YF1I = StringUtil.ToDouble(sa, 6);
        gap.K2 = StringUtil.ToDouble(sa, 7);
        gap.YF2I = StringUtil.ToDouble(sa, 8);
        gap.K3 = StringUtil.ToDouble(sa, 9);
        gap.FCoeff = StringUtil.ToDouble(sa, 10);
        gap.Krx = StringUtil.ToDouble(sa, 11);
        gap.Kry = StringUtil.ToDouble(sa, 12);
        gap.Krz = StringUtil.ToDouble(sa, 13);
        Double3D n = new Double3D(StringUtil.ToDouble(sa, 14), StringUtil.ToDouble(sa, 15), StringUtil.ToDouble(sa, 16));
        if (n.EqualsZero()) n = new Double3D(0, 0, 1);
        n.NormalizeItSelf();
        Double3D t = Math.Abs(n.Z) < 0.9 ? new Double3D(0, 0, 1) : new Double3D(1, 0, 0);
        Double3D t1 = t.CrossProduct(n).Normalized();
        Double3D t2 = n.CrossProduct(t1);
        double[][] rows = { n.ToArray(), t1.ToArray(), t2.ToArray() };
        for (int r = 0; r < 3; r++)
          for (int c = 0; c < 3; c++) gap.DCS[r, c] = rows[r][c];
        gap.VECN0 = n;
        list.Add(gap);
      }
      return list;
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
