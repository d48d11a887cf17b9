/*
 * Sums nodal loads per node and per nodal force case and writes them as force and moment rows in
 * current units. For each node it walks every case, takes that case's loads from the group named
 * by NameDashAdded, and adds those aimed at the node. A row is recorded only when the sum is
 * nonzero. A per-node total row follows each node's case rows, and one overall total row closes
 * the table. Three parallel lists hold the row label, force and moment for each row.
 */
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
  /// <summary>
  /// Nodal forces data.
  /// </summary>
  public class RptNodesForce : RptNodes
  {
    public RptNodesForce()
    {
      Title2 = "//" + CapPropList.IEF_NODAL_FORCES
              + " (" + Unit.GetCurrentUnits() + ")";
    }

    public override void SetData()
    {
      int nNodes = nodes.Length;
      IList nodalForceCases = DbStatic.NFC.GetList().GetValueList();
      int nNodalForceCases = nodalForceCases.Count;
      // These three lists grow together: every label added is matched by one force and one moment,
      // so index i refers to the same row in each when Data is filled.
      ArrayList singleForceList = new ArrayList();
      ArrayList singleMomentList = new ArrayList();
      ArrayList whatToOutputList = new ArrayList();

      Double3D totalForceAllNodes = new Double3D();
      Double3D totalMomentAllNodes = new Double3D();
      IList allNFCGroups = DbStatic.NFC.GetListInAllGroup();

      for (int iNode = 0; iNode < nNodes; iNode++) {

        DrNode node = (DrNode)nodes[iNode];

        Double3D totalForcePerNode = new Double3D();  // per code group
        Double3D totalMomentPerNode = new Double3D();

        for (int i = 0; i < nNodalForceCases; i++) {
          DrNodalForceCase nfc = (DrNodalForceCase)nodalForceCases[i];
          ArrayList nfcList = DbGroupBase.GetListInGroup(nfc.NameDashAdded, allNFCGroups);

          // expand nodal member load cases
          if (nfc.ForceType == 1) {
            // Cases of ForceType 1 hold member loads, which are converted to nodal forces before
            // matching so they sum like any other nodal force.
            var memberLoadList = DbMemberLoad.ConvertedToNodalForces(nfcList.ToArray());
            nfcList = DrNodalForce.Convert(memberLoadList);
          }

          Double3D forcePerNode = new Double3D();
          Double3D momentPerNode = new Double3D();

          for (int j = 0; j < nfcList.Count; j++) {
            DrNodalForce nodalForce = (DrNodalForce)nfcList[j];

            // Matching is by exact node name, so loads placed on other nodes do not count toward
            // this node.
            if (node.Name.Equals(nodalForce.Node)) {
              forcePerNode.Add(nodalForce.Force);
              momentPerNode.Add(nodalForce.Moment);
            }

          }//j: nfcList

          // Example: if node N1 gets X force 10 in case LC1 and 5 in LC2, rows "Node N1 (LC=LC1)"
          // with 10 and "Node N1 (LC=LC2)" with 5 are added, then "Node N1 (Total Load)" with 15;
          // a case giving zero force and zero moment adds no row.
          if (!forcePerNode.EqualsZero() || !momentPerNode.EqualsZero()) {
            whatToOutputList.Add("Node " + node.Name + " (LC=" + nfc.Name + ")");
            singleForceList.Add(forcePerNode);
            singleMomentList.Add(momentPerNode);
            totalForcePerNode.Add(forcePerNode);
            totalMomentPerNode.Add(momentPerNode);
          }
        }//i: nodalForceCases

        if (!totalForcePerNode.EqualsZero() || !totalMomentPerNode.EqualsZero()) {
          whatToOutputList.Add("Node " + node.Name + " (Total Load)");
          singleForceList.Add(totalForcePerNode);
          singleMomentList.Add(totalMomentPerNode);
          totalForceAllNodes.Add(totalForcePerNode);
          totalMomentAllNodes.Add(totalMomentPerNode);
        }
      }//iNode: nodes

      // Added unconditionally, so Data has at least this row, holding zeros when no node carries
      // load.
      whatToOutputList.Add("Total Load");
      singleForceList.Add(totalForceAllNodes);
      singleMomentList.Add(totalMomentAllNodes);

      Data = new string[whatToOutputList.Count, 7];
      for (int i = 0; i < whatToOutputList.Count; i++) {
        Data[i, 0] = whatToOutputList[i].ToString();

        Double3D forceToWrite = (Double3D)singleForceList[i];
        Data[i, 1] = ToDisplayString(Unit.FromDbForce(forceToWrite.X));
        Data[i, 2] = ToDisplayString(Unit.FromDbForce(forceToWrite.Y));
        Data[i, 3] = ToDisplayString(Unit.FromDbForce(forceToWrite.Z));

        Double3D momentToWrite = (Double3D)singleMomentList[i];
        Data[i, 4] = ToDisplayString(Unit.FromDbMoment(momentToWrite.X));
        Data[i, 5] = ToDisplayString(Unit.FromDbMoment(momentToWrite.Y));
        Data[i, 6] = ToDisplayString(Unit.FromDbMoment(momentToWrite.Z));
      }
    }

    public override void SetTitle()
    {
      Title = "//CAP " + CapPropList.IEF_NODAL_FORCES + " Report " + GetTitleAppended();
    }

    public override void SetHeaders()
    {
      Headers = new string[]  {"//Node_Name","X_Force","Y_Force","Z_Force",
			                          "X_Moment","Y_Moment","Z_Moment"};
    }
  }
}
