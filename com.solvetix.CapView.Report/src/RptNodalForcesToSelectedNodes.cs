/*
 * Lumps every selected nodal force onto the nearest selected node and reports the resulting force
 * and moment at each node, plus a total row. GetSelected must run first to fill both arrays.
 * SetData then finds the nearest node by squared distance and moves each force there, adding the
 * moment of its offset. Finally it writes one row per selected node in selection order.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Summary description for RptNodalForcesToSelectedNodes.
	/// </summary>
	public class RptNodalForcesToSelectedNodes:Rpt
	{
		public object[] NodalForces;
		public object[] Nodes;


		public override void GetSelected()
		{
			NodalForces = ((DbEntityListHasName)DbScreen.NodalForce).GetSelectedList().ToArray();
			Nodes = ((DbEntityListHasName)DbScreen.Node).GetSelectedList().ToArray();
		}

		public RptNodalForcesToSelectedNodes()
		{
			Title2 = "//Nodal Forces Lumped to Selected Nodes" + 
				" (" + Unit.GetCurrentUnits() + ")";
		}

		public override void SetTitle()
		{
			Title = "//CAP Nodal Forces Lumped to Selected Nodes Report " + GetTitleAppended();
		}

		public override void SetHeaders()
		{
				Headers = new string[]{"//Node_Name", 
										  "X_Force",
										  "Y_Force",
										  "Z_Force",
										  "X_Moment",
										  "Y_Moment",
										  "Z_Moment"};
		}

		/// <summary>
		/// Returns the index in Nodes with the smallest squared distance to node, or -1 when Nodes
		/// is empty. Ties keep the earlier node because the comparison is strict.
		/// </summary>
		private int GetNearestNodeIndex(Node node)
		{
			int iNode = -1;

			double dist = 1e20;

			for(int i = 0; i < Nodes.Length; i++)
			{
				Node aNode = (Node)Nodes[i];

				Double3D dist_v = node.PointT - aNode.PointT;

				// Comparing squared lengths gives the same nearest node as true distances, without
				// a square root.
				double d = dist_v.DotProduct(dist_v);

				if(dist > d)
				{
					iNode = i;
					dist = d;
				}
			}
			return iNode;
		}
		

		public override void SetData()
		{


			int iNodeCount = Nodes.Length;
			// One accumulator per selected node, each starting at zero, so a node that receives no
			// load still reports a row of zeros.
			Double3D[] aForce = new Double3D[iNodeCount];
			Double3D[] aMoment = new Double3D[iNodeCount];

			for(int i = 0; i < iNodeCount; i++)
			{
				aForce[i] = new Double3D();
				aMoment[i] = new Double3D();
			}

			int iNodalForceCount;
			if (NodalForces == null)
			{
				iNodalForceCount=0;
			}
			else
			{
				iNodalForceCount = NodalForces.Length;
			}

			for(int iNodalForce = 0; iNodalForce < iNodalForceCount; iNodalForce ++)
			{
				DrNodalForce nodalForce = (DrNodalForce)NodalForces[iNodalForce];
				DrNode node = DbScreen.Node.GetNodeWithError(nodalForce.Node);

				if(nodalForce.Force.EqualsZero() && nodalForce.Moment.EqualsZero())
				{
					// skip the no load, no display case
					continue;
				}

				// The index is -1 only when no nodes are selected, and then the load is dropped.
				int index = GetNearestNodeIndex(node);

				if(index < 0)
				{
					continue;
				}

				Node targetNode = (Node)Nodes[index];

				// dist is the offset from the target node to the load's node, so the lines below
				// add dist x F to the load's own moment. For example, F = (10, 0, 0) one unit
				// above the target gives dist = (0, 0, 1), which adds 10 to Y.
				Double3D dist = node.PointT - targetNode.PointT;


				Double3D totalForce = aForce[index];

				Double3D totalMoment = aMoment[index];

				totalForce.Add(nodalForce.Force);

				totalMoment.X += (-nodalForce.Force.Y*dist.Z + nodalForce.Force.Z*dist.Y + nodalForce.Moment.X);
				totalMoment.Y += (nodalForce.Force.X*dist.Z - nodalForce.Force.Z*dist.X + nodalForce.Moment.Y);
				totalMoment.Z += (-nodalForce.Force.X*dist.Y + nodalForce.Force.Y*dist.X + nodalForce.Moment.Z);
			}

			// One extra row after the per-node rows holds the totals.
			Data = new string[iNodeCount + 1, 7];

			Double3D totalForce2 = new Double3D();
			Double3D totalMoment2 = new Double3D();

			for(int iNode = 0; iNode < iNodeCount; iNode ++)
			{
				Node node = (Node)Nodes[iNode];
				Double3D force = aForce[iNode];
				Double3D moment = aMoment[iNode];

				// The total moment sums moments already taken about each target node, not about
				// one common point.
				totalForce2.Add(force);
				totalMoment2.Add(moment);

				Data[iNode, 0] = node.Name;
				Data[iNode, 1] = ToDisplayString(Unit.FromDbForce(force.X));
				Data[iNode, 2] = ToDisplayString(Unit.FromDbForce(force.Y));
				Data[iNode, 3] = ToDisplayString(Unit.FromDbForce(force.Z));
				Data[iNode, 4] = ToDisplayString(Unit.FromDbMoment(moment.X));
				Data[iNode, 5] = ToDisplayString(Unit.FromDbMoment(moment.Y));
				Data[iNode, 6] = ToDisplayString(Unit.FromDbMoment(moment.Z));
			}

			Data[iNodeCount, 0] = "//total";
			Data[iNodeCount, 1] = ToDisplayString(Unit.FromDbForce(totalForce2.X));
			Data[iNodeCount, 2] = ToDisplayString(Unit.FromDbForce(totalForce2.Y));
			Data[iNodeCount, 3] = ToDisplayString(Unit.FromDbForce(totalForce2.Z));
			Data[iNodeCount, 4] = ToDisplayString(Unit.FromDbMoment(totalMoment2.X));
			Data[iNodeCount, 5] = ToDisplayString(Unit.FromDbMoment(totalMoment2.Y));
			Data[iNodeCount, 6] = ToDisplayString(Unit.FromDbMoment(totalMoment2.Z));
		}
	}
}
