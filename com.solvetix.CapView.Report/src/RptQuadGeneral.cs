/*
 * Writes one row of basic properties per quad element: group and name, material, thickness in
 * current length units, shear factor, output code, node count and node names.
 */
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Report
{
  /// <summary>
  /// Plate/Quad element basic data.
  /// </summary>
  public class RptQuadGeneral : RptQuad
  {
    public RptQuadGeneral()
    {
      Title2 = "//" + CapPropList.IEF_PLATE_BASIC
        + " (" + Unit.GetCurrentUnits() + ")";
    }

    public override void SetTitle()
    {
      Title = "//CAP Quad Element Basic Report " + GetTitleAppended();
    }

    public override void SetHeaders()
    {
      Headers = new string[] {
				"//Group", "Name", "MatName", "Thickness", "ShearFactor", "OutputCode",
        "NoOfNodes", "Node 1", "Node 2", "Node 3", "Node 4"
			};
    }

    public override void SetData()
    {
      int n = quads.Length;
      Data = new string[n, 11];
      for (int i = 0; i < n; i++) {
        DrQuadElem quad = (DrQuadElem)quads[i];
        Data[i, 0] = GroupBase.GetGroupName(quad.Name);
        Data[i, 1] = MemberUtil.GetMemberName(quad.Name);
        Data[i, 2] = ObjectUtil.ToStringBlankAsTextNull(quad.MatName);
        Data[i, 3] = ToDisplayString(Unit.FromDbLength(quad.Thickness));
        Data[i, 4] = ToDisplayString(quad.ShearFactor);
        Data[i, 5] = quad.OutputCode.ToString();
        // The count column is capped at 4: three valid nodes gives "3", and four or more gives
        // "4".
        int nValidNode = quad.NoOfValidNodes();
        if(nValidNode<4)
          Data[i,6] = nValidNode.ToString();
        else
          Data[i,6] = "4";
        // The first three node slots are read for every element, so Nodes needs at least three
        // entries.
        Data[i,7] = quad.Nodes[0];
        Data[i,8] = quad.Nodes[1];
        Data[i,9] = quad.Nodes[2];
        // The fourth node is shown only when there are more than three valid nodes; a three-node
        // element gets an empty cell, so the row still has eleven columns.
        if (nValidNode > 3)
          Data[i, 10] = quad.Nodes[3];
        else
          Data[i, 10] = "";
      }
    }
  }
}
