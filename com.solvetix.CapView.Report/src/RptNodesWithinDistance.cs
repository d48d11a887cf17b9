/*
 * Finds every pair of nodes in the base report's nodes that lie no farther apart than Distance,
 * and lists each pair with both locations and the distance between them. Pairs are gathered in
 * four parallel lists filled in step, so index n in each refers to the same pair.
 */
using System;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Summary description for RptNodesWithinDistance.
	/// </summary>
	public class RptNodesWithinDistance : RptNodes
	{
		private double Distance;

		public RptNodesWithinDistance (double distance)
		{
			Distance = distance;
		} // end of RptNodesWithinDistance

		public override void SetData ()
		{
			ArrayList refNodes = new ArrayList ();
			ArrayList distances = new ArrayList ();
			ArrayList originalNodes = new ArrayList ();
			ArrayList originalPoints = new ArrayList ();
			// Holds the nodes already used as reference, by name, and also supplies the reference
			// point when rows are written. Node names must be unique, because SortedList.Add
			// rejects a repeated key.
			SortedList processedNode = new SortedList ();

			foreach (DrNode node in nodes)
			{
				// Adding the node before the inner loop makes it skip itself and every earlier
				// node, so each pair appears once: for nodes A, B and C the rows are A-B, A-C and
				// B-C.
				processedNode.Add (node.Name, node.PointT);
				foreach (DrNode node2 in nodes)
				{
					if (processedNode.Contains (node2.Name))
						continue;
					double tmp = node.PointT.GetDistanceTo (node2.PointT);
					// The comparison uses database units and includes nodes exactly at Distance.
					if (tmp <= Distance)
					{
						refNodes.Add (node.Name);
						distances.Add (tmp);
						originalNodes.Add (node2.Name);
						originalPoints.Add (node2.PointT);
					}
				}
			}

			int nrefNodes = refNodes.Count;
			Data = new string [nrefNodes, 9];
			for (int n = 0;n < nrefNodes; n ++)
			{
				string name = refNodes [n].ToString ();
				Data [n, 0] = name;
				Double3D refPoint = (Double3D) processedNode [name];
				Data [n, 1] = ToDisplayStringShort (Unit.FromDbLength (refPoint.X));
				Data [n, 2] = ToDisplayStringShort (Unit.FromDbLength (refPoint.Y));
				Data [n, 3] = ToDisplayStringShort (Unit.FromDbLength (refPoint.Z));
				Data [n, 4] = ToDisplayStringShort (Unit.FromDbLength ((double) distances [n]));
				Data [n, 5] = originalNodes [n].ToString ();
				Double3D oriPoint = (Double3D)originalPoints [n];
				Data [n, 6] = ToDisplayStringShort (Unit.FromDbLength (oriPoint.X));
				Data [n, 7] = ToDisplayStringShort (Unit.FromDbLength (oriPoint.Y));
				Data [n, 8] = ToDisplayStringShort (Unit.FromDbLength (oriPoint.Z));
			}
		} // end of SetData

		public override void SetTitle ()
		{
			Title = "//CAP Selected Node Report for Nodes within " + 
				ObjectUtil.ToDisplayStringShort (Unit.FromDbLength (Distance)) + " " + Unit.GetLengthUnit () + " " + 
				GetTitleAppended  ();
		} // end of SetTitle

		public override void SetHeaders ()
		{
			Headers = new string [] {"//Reference_Node", "X_Location", 
										"Y_Location", "Z_Location", 
										"Distance_to_(" + Unit.GetLengthUnit () + ")", 
										"Node", "X_Location", 
											"Y_Location", "Z_Location"};
		} // end of SetHeaders
	} // end of RptNodesWithinDistance
} // end of com.solvetix.CapView.Report
