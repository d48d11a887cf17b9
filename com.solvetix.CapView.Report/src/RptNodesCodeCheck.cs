/*
 * Builds a six-column table of code-check settings for the nodes in `nodes`, optionally narrowed
 * to nodes with at least one setting present. SetData first filters into a temporary list when
 * condensing, then fills Data from either that list or the full array, so the row count follows
 * whichever source was chosen.
 */
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Report
{
  /// <summary>
  /// Nodal code check data.
  /// </summary>
  public class RptNodesCodeCheck : RptNodes
  {
    /// <summary>
    /// Stays false when the parameterless constructor is used, so that form of the report lists
    /// every node.
    /// </summary>
    bool CondensedData;

    public RptNodesCodeCheck()
    {
      Initialization();
    }

    public RptNodesCodeCheck( bool condenseData )
    {
      Initialization();
      CondensedData = condenseData;
    }

    void Initialization()
    {
      Title2 = "//" + CapPropList.IEF_NODE_CODE_CHECK;
    }

    public override void SetTitle()
    {
      Title = "//CAP " + CapPropList.IEF_NODE_CODE_CHECK + " Report " + GetTitleAppended();
    }

    public override void SetHeaders()
    {
      Headers = new string[]  {"//NodeName","IsCodeCheck","ChordName","IsRingStiffened",
                "JointClassification","IsFatigueChec"};
    }

    public override void SetData()
    {
      int nNodes = nodes.Length;

      // condense data
      ArrayList condensedList = new ArrayList();
      // A node is dropped only when all five tested values are in their empty state; a node whose
      // ChordName is an empty string rather than null is still kept.
      if (CondensedData) {
        for (int i = 0; i < nNodes; i++) {
          DrNode node = (DrNode)nodes[i];
          if (node.IsCodeCheck != 0 || node.ChordName != null || node.IsRingStiffened
            || node.IsFatigueCheck != 0 || node.JointClassificationType != 0) {
            condensedList.Add(node);
          }
        }
        nNodes = condensedList.Count;
      }

      Data = new string[nNodes, 6];
      for (int i = 0; i < nNodes; i++) {
        DrNode node = null;
        if (CondensedData) node = (DrNode)condensedList[i];
        else node = (DrNode)nodes[i];

        Data[i, 0] = node.Name;
        Data[i, 1] = node.IsCodeCheck.ToString();
        Data[i, 2] = ObjectUtil.ToStringBlankAsTextNull(node.ChordName);
        // IsRingStiffened is the only boolean column and is written as Yes or No, while the other
        // flags keep their numeric text.
        Data[i, 3] = (node.IsRingStiffened) ? "Yes" : "No";
        Data[i, 4] = node.JointClassificationType.ToString();
        Data[i, 5] = node.IsFatigueCheck.ToString();
      }
    }
  }
}
