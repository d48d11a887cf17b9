/*
 * Reports equal-displacement slaving records for the nodes in `nodes`, one row per node that is
 * slaved to a master. SetData looks up each node by name as the slaved side and keeps the records
 * it finds. Each row holds the master, the slaved node and six degree-of-freedom flags written as
 * "1" or "0".
 */
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
  /// <summary>
  /// (IEF) Nodal slaving data.
  /// </summary>
  public class RptNodesSlave : RptNodes
  {
    public DbEQSlave dbEQSlave = DbScreen.EQSlave;

    public RptNodesSlave()
    {
      Title2 = "//" + CapPropList.IEF_NODE_SLAVING;
    }

    public override void SetTitle()
    {
      Title = "//CAP " + CapPropList.IEF_NODE_SLAVING + " (Equal Displacement) Report " + GetTitleAppended();
    }

    public override void SetHeaders()
    {
      Headers = new string[]{"//Master_Node","Slaved_Node","X_DOF",
			    "Y_DOF","Z_DOF","RX_DOF","RY_DOF","RZ_DOF"};
    }

    public override void SetData()
    {
      int nNodes = nodes.Length;
      ArrayList eqList = new ArrayList();

      for (int i = 0; i < nNodes; i++) {
        DrEQSlave eq = DbEQSlave.GetEQWithThisSlavedNode(((DrNode)nodes[i]).Name);
        // A node with no record on the slaved side gives no row, so a node that is only a master
        // is not listed on its own.
        if (eq != null) {
          eqList.Add(eq);
        }
      }

      int neq = eqList.Count;
      Data = new string[neq, 8];
      for (int i = 0; i < neq; i++) {
        DrEQSlave eqSlave = (DrEQSlave)eqList[i];
        Data[i, 0] = eqSlave.MasterNodeName;
        Data[i, 1] = eqSlave.SlavedNodeName;
        Data[i, 2] = (eqSlave.IsSlaved.X) ? "1" : "0";
        Data[i, 3] = (eqSlave.IsSlaved.Y) ? "1" : "0";
        Data[i, 4] = (eqSlave.IsSlaved.Z) ? "1" : "0";
        Data[i, 5] = (eqSlave.IsSlaved.Rx) ? "1" : "0";
        Data[i, 6] = (eqSlave.IsSlaved.Ry) ? "1" : "0";
        Data[i, 7] = (eqSlave.IsSlaved.Rz) ? "1" : "0";
      }
    }
  }
}
