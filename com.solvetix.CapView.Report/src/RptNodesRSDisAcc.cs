/*
 * Builds an eight-column table of node name, node number and six response values, looked up in a
 * list keyed by node number. With SelectedNodeOnly, the rows follow the nodes array of the base
 * report; otherwise every key in the list is resolved to a node through DbScreen.Node. A progress
 * window is shown when there are more than 1000 rows.
 */
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Printing;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Summary description RptNodesRSDisAcc.
	/// </summary>
	public class RptNodesRSDisAcc : RptNodes
	{
		private SortedList RespNodeList;
		private bool SelectedNodeOnly = true;

		public RptNodesRSDisAcc (SortedList respNodeList, bool selectedNodeOnly)
		{
			RespNodeList = respNodeList;
			SelectedNodeOnly = selectedNodeOnly;
		} // end of RptNodesRSDisAcc

		public override void SetData ()
		{
			if (RespNodeList == null)
				return;
			// All six values, the acceleration columns included, are scaled by this length
			// multiplier.
			double lenMult = Unit.GetLengthMultiplier ();
			int n = RespNodeList.Count;
			if (SelectedNodeOnly)
				n = nodes.Length;
			Data = new string [n, 8];
			FrmStatusReport progress = null;
			if (n > 1000)
				progress = new FrmStatusReport ("Creating data ...", n);
			for (int i = 0; i < n; i ++)
			{
				if (progress != null)
					progress.Next ();
				DrNode node = null;
				if (SelectedNodeOnly)
					node = (DrNode) nodes [i];
				else
					node = (DrNode) DbScreen.Node.GetEntity ((int) RespNodeList.GetKey (i));
				if (node != null)
				{
					Data [i, 0] = node.Name;
					int num = node.ObjectNumber;
					Data [i, 1] = num.ToString ();
					// The lookup uses the node's ObjectNumber, so a selected node absent from the
					// list keeps its value columns empty.
					Double6D tmp = (Double6D) RespNodeList [num];
					if (tmp != null)
					{
						for (int d = 0; d < 6; d ++)
						{	
							Data [i, d + 2] = ToDisplayString (lenMult * tmp.Data [d]);
						}
					}
				}
			}
			if (progress != null)
				progress.Exit ();
		} // end of SetData

		public override void SetTitle ()
		{
			Title = "//CAP " + CapPropList.IEF_NODE_COORDINATES + " Report " + GetTitleAppended ();
		} // end of SetTitle

		public override void SetHeaders ()
		{
			Headers = new string [] {"//Node_Name", "SeaStar_ID", "X_Displacement", "Y_Displacement", "Z_Displacement", 
									"X_Acceleration", "Y_Acceleration", "Z_Acceleration"};
		} // end of SetHeaders
	} // end of RptNodesRSDisAcc
} // end of com.solvetix.CapView.Report
