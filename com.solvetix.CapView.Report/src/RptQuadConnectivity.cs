/*
 * Writes one row per quad element in `quads`: the group and element name split out of the stored
 * name, then its four node names.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Plate/Quad Element Connectivity
	/// </summary>
	public class RptQuadConnectivity : RptQuad
	{
		public RptQuadConnectivity()
		{
      Title2 = "//" + CapPropList.IEF_PLATE_CONNECTIVITY;
		}

		public override void SetTitle()
		{
			Title = "//CAP Quad Element Connectivity Report " + GetTitleAppended();
		}

		public override void SetHeaders()
		{
      Headers = new string[]   {"//Group", "Name", "Node 1", "Node 2", "Node 3", "Node 4"};
		}

    public override void SetData()
    {
      int n = quads.Length;
      Data = new string[n, 6];
      for (int i = 0; i < n; i++) {
        DrQuadElem quad = (DrQuadElem)quads[i];
        Data[i, 0] = GroupBase.GetGroupName(quad.Name);
        Data[i, 1] = MemberUtil.GetMemberName(quad.Name);
        // All four entries of Nodes are read, so each element's Nodes must hold at least four
        // entries; the values are written as stored, with no check for unused slots.
        Data[i, 2] = quad.Nodes[0];
        Data[i, 3] = quad.Nodes[1];
        Data[i, 4] = quad.Nodes[2];
        Data[i, 5] = quad.Nodes[3];
      }
    }
	}
}
