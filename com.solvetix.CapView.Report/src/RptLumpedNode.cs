/*
 * Base for lumped node element reports. GetSelected copies the selected lumped nodes into an
 * array, and SetData turns each one into a row of twelve strings, so GetSelected must run first.
 * Subclasses supply titles and headers in this column order.
 */
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Report
{
	public abstract class RptLumpedNode : Rpt
	{
        public object[] lumpedNodes;

		public RptLumpedNode()
		{
		}

        public override void GetSelected()
        {
            lumpedNodes = DbScreen.LumpedNodeE.GetSelectedList().ToArray();
        }

        public override void SetData()
        {
            int n = lumpedNodes.Length;
            Data = new string[n, 12];
            for (int i = 0; i < n; i++)
            {
                // Each selected item is cast to DrLumpedNode; the group and member names both come
                // from its Name through the base helpers.
                DrLumpedNode ln = (DrLumpedNode)lumpedNodes[i];
                Data[i, 0] = GetGroupName(ln.Name);
                Data[i, 1] = GetMemberName(ln.Name);
                Data[i, 2] = ln.NodeN;
                Data[i, 3] = ln.OutputCode.ToString();
                Data[i, 4] = ln.LargeDispCode.ToString();
                // Matrix names and node K go through ObjectUtil.ToStringBlankAsTextNull rather
                // than being copied directly.
                Data[i, 5] = ObjectUtil.ToStringBlankAsTextNull(ln.StiffMatrixName);
                Data[i, 6] = ObjectUtil.ToStringBlankAsTextNull(ln.MassMatrixName);
                Data[i, 7] = ObjectUtil.ToStringBlankAsTextNull(ln.DampMatrixName);
                Data[i, 8] = ln.NodeI;
                Data[i, 9] = ln.NodeJ;
                Data[i, 10] = ObjectUtil.ToStringBlankAsTextNull(ln.NodeK);
                Data[i, 11] = ToDisplayString(ln.AngleZInDeg);
            }
        }

	}
}
