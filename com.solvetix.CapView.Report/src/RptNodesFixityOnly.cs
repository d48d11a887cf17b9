/*
 * Lists the six degree-of-freedom fixity flags of each node. When the report is built with
 * condenseData true, it lists only nodes with at least one flag set. SetData chooses the source
 * list first and then sizes Data from it.
 */
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
  /// <summary>
  /// Nodal fixity data.
  /// </summary>
  public class RptNodesFixityOnly : RptNodes
  {
    /// <summary>
    /// Stays false with the parameterless constructor, so that form of the report lists every node.
    /// </summary>
    bool CondensedData;

    public RptNodesFixityOnly()
    {
      Initialization();
    }

    public RptNodesFixityOnly( bool condenseData )
    {
      Initialization();
      CondensedData = condenseData;
    }

    void Initialization()
    {
      Title2 = "//" + CapPropList.IEF_NODE_FIXITY;
    }

    public override void SetTitle()
    {
      Title = "//CAP Nodal Fixity Report " + GetTitleAppended();
    }

    public override void SetHeaders()
    {
      Headers = new string[]  {"//Node_Name","X_DOF",
		    "Y_DOF","Z_DOF","RX_DOF","RY_DOF","RZ_DOF"};
    }

    public override void SetData()
    {
      int nNodes = nodes.Length;

      // condense data
      ArrayList condensedList = new ArrayList();
      if (CondensedData) {
        for (int i = 0; i < nNodes; i++) {
          DrNode node = (DrNode)nodes[i];
          // A node is kept when either its translational or its rotational flag set is not all
          // false, so a node with no fixed degree of freedom is left out.
          if (!node.DofT.IsAllFalse() || !node.DofR.IsAllFalse()) {
            condensedList.Add(node);
          }
        }
        nNodes = condensedList.Count;
      }

      Data = new string[nNodes,7];
      for (int i = 0; i < nNodes; i++) {
        DrNode node = null;
        if (CondensedData) node = (DrNode)condensedList[i];
        else node = (DrNode)nodes[i];

        Data[i, 0] = node.Name;
        Data[i, 1] = node.DofT.IntX().ToString();
        Data[i, 2] = node.DofT.IntY().ToString();
        Data[i, 3] = node.DofT.IntZ().ToString();
        Data[i, 4] = node.DofR.IntX().ToString();
        Data[i, 5] = node.DofR.IntY().ToString();
        Data[i, 6] = node.DofR.IntZ().ToString();
      }
    }
  }
}
