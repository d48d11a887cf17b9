/*
 * Lists translational and rotational nodal masses in current units, optionally narrowed to nodes
 * that carry any mass. Translational components go through Unit.FromDbMass and rotational ones
 * through Unit.FromDbRotMass, after SetData has chosen the source list.
 */
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
  /// <summary>
  /// Nodal Mass (Moment of Inertia) data.
  /// </summary>
  public class RptNodesInertia : RptNodes
  {
    /// <summary>
    /// Stays false with the parameterless constructor, so that form of the report lists every node,
    /// including massless ones.
    /// </summary>
    bool CondensedData;

    public RptNodesInertia()
    {
      Initialization();
    }

    public RptNodesInertia( bool condenseData )
    {
      Initialization();
      CondensedData = condenseData;
    }

    void Initialization()
    {
      Title2 = "//" + CapPropList.IEF_NODE_MASS + " (" + Unit.GetCurrentUnits() + ")";
    }

    public override void SetTitle()
    {
      Title = "//CAP " + CapPropList.IEF_NODE_MASS + " Report " + GetTitleAppended();
    }

    public override void SetHeaders()
    {
      Headers = new string[]{"//Node_Name","Xt_Mass","Yt_Mass","Zt_Mass",
			                        "Xr_Mass","Yr_Mass","Zr_Mass"};
    }

    public override void SetData()
    {
      int nNodes = nodes.Length;

      // condense data
      ArrayList condensedList = new ArrayList();
      if (CondensedData) {
        for (int i = 0; i < nNodes; i++) {
          DrNode node = (DrNode)nodes[i];
          // A node is kept when either mass vector is nonzero; for example, translational mass
          // (0,0,0) with rotational mass (0,0,2) still gives a row.
          if (!node.MassT.EqualsZero() || !node.MassR.EqualsZero()) {
            condensedList.Add(node);
          }
        }
        nNodes = condensedList.Count;
      }

      // The row count follows the filtered list when condensing, so index i below reads from the
      // same source that set this size.
      Data = new string[nNodes,7];
      for (int i = 0; i < nNodes; i++) {
        DrNode node = null;
        if (CondensedData) node = (DrNode)condensedList[i];
        else node = (DrNode)nodes[i];

        Data[i, 0] = node.Name;
        Data[i, 1] = ToDisplayString(Unit.FromDbMass(node.MassT.X));
        Data[i, 2] = ToDisplayString(Unit.FromDbMass(node.MassT.Y));
        Data[i, 3] = ToDisplayString(Unit.FromDbMass(node.MassT.Z));
        Data[i, 4] = ToDisplayString(Unit.FromDbRotMass(node.MassR.X));
        Data[i, 5] = ToDisplayString(Unit.FromDbRotMass(node.MassR.Y));
        Data[i, 6] = ToDisplayString(Unit.FromDbRotMass(node.MassR.Z));
      }
    }
  }
}
