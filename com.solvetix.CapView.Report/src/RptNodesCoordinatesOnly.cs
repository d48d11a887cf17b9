/*
 * Reports the name and X, Y, Z location of every node in `nodes`, with each coordinate passed
 * through Unit.FromDbLength before formatting.
 */
using System;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
  /// <summary>
  /// Nodal coordinates data.
  /// </summary>
  public class RptNodesCoordinatesOnly : RptNodes
  {
    public RptNodesCoordinatesOnly()
    {
      // The unit label is read once here, when the report is built, whereas the coordinate values
      // are converted later, when SetData runs.
      Title2 = "//" + CapPropList.IEF_NODE_COORDINATES + " (" + Unit.GetCurrentUnits() + ")";
    }

    public override void SetTitle()
    {
      Title = "//CAP " + CapPropList.IEF_NODE_COORDINATES + " Report " + GetTitleAppended();
    }

    public override void SetHeaders()
    {
      Headers = new String[]{"//Node_Name","X_Location","Y_Location","Z_Location"};
    }

    public override void SetData()
    {
      int nNodes = nodes.Length;
      Data = new String[nNodes, 4];
      for (int i = 0; i < nNodes; i++) {
        DrNode node = (DrNode)nodes[i];
        Data[i, 0] = node.Name;
        Data[i, 1] = ToDisplayString(Unit.FromDbLength(node.PointT.X));
        Data[i, 2] = ToDisplayString(Unit.FromDbLength(node.PointT.Y));
        Data[i, 3] = ToDisplayString(Unit.FromDbLength(node.PointT.Z));
      }
    }
  }
}
