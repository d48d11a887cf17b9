/*
 * Fills an eleven-column table per node: name, object number, coordinates converted from database
 * length units to the current units, and the six translational and rotational degree-of-freedom
 * flags as integers. Headers lists the same eleven columns in the same order, so a column added to
 * one must be added to the other.
 */
using System;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
  /// <summary>
  /// (IEF) Nodes coordinates data.
  /// </summary>
  public class RptNodesCoordinates : RptNodes
  {
    public RptNodesCoordinates()
    {
    }

    public override void SetData()
    {
      int nNodes = nodes.Length;
      Data = new String[nNodes, 11];
      for (int i = 0; i < nNodes; i++) {
        DrNode node = (DrNode)nodes[i];
        Data[i, 0] = node.Name;
        Data[i, 1] = node.ObjectNumber.ToString();
        Data[i, 2] = ToDisplayString(Unit.FromDbLength(node.PointT.X));
        Data[i, 3] = ToDisplayString(Unit.FromDbLength(node.PointT.Y));
        Data[i, 4] = ToDisplayString(Unit.FromDbLength(node.PointT.Z));
        // DofT holds the translational flags and DofR the rotational ones; each flag is written in
        // its integer form through IntX, IntY and IntZ.
        Data[i, 5] = node.DofT.IntX().ToString();
        Data[i, 6] = node.DofT.IntY().ToString();
        Data[i, 7] = node.DofT.IntZ().ToString();
        Data[i, 8] = node.DofR.IntX().ToString();
        Data[i, 9] = node.DofR.IntY().ToString();
        Data[i, 10] = node.DofR.IntZ().ToString();
      }
    }

    public override void SetTitle()
    {
      Title = "//CAP Node Coordinates and Basic Properties Report " + GetTitleAppended();
    }

    public override void SetHeaders()
    {
      Headers = new String[]{"//Node_Name","SeaStar_ID","X_Location","Y_Location",
                              "Z_Location","X_DOF","Y_DOF","Z_DOF","RX_DOF",
                              "RY_DOF","RZ_DOF"};
    }
  }
}
