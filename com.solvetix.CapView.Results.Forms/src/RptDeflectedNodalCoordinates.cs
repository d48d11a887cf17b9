/*
 * Lists every node's position moved by its displacement at a given load step, in the current
 * length unit. The constructor loads that step's deformations into the nodes, and SetData adds
 * each node's deformation to its coordinates, giving one row of name and X, Y, Z per node.
 */
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Report;


namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Report of the node coordinates deflected at a load step.
	/// </summary>
	public class RptDeflectedNodalCoordinates : RptNodes
	{
        // =============================================================

		public RptDeflectedNodalCoordinates(int loadStep):base()
		{
			this.Title2 = "//" + CapPropList.IEF_NODE_COORDINATES + " (" + this.Unit.GetCurrentUnits() +")";
            // Must run before SetData, which reads node.Deformed for this step.
            DbScreen.Node.SetDeformed(loadStep);
		}
		
		public override void SetData()
		{
			int nn = ((object[])nodes).Length;
			Data = new string[nn, 4];
			for (int i = 0; i < nn;i++)
			{
				DrNode node = (DrNode)((object[])nodes)[i];
				// Deflected position is the node's coordinates plus its deformation vector.
				Double3D point = node.PointT + node.Deformed.Force;
			
				Data[i,0] = node.Name;
				Data[i,1] = ToDisplayString(Unit.FromDbLength(point.X));
				Data[i,2] = ToDisplayString(Unit.FromDbLength(point.Y));
				Data[i,3] = ToDisplayString(Unit.FromDbLength(point.Z));
			}
		}
	
		public override void SetTitle()
		{
			Title = "//" + "CAP Deflected Node Coordinates Report " + GetTitleAppended();
		}

		public override void SetHeaders()
		{
			string[] hds = {"//Node_Name", "X_Location", "Y_Location", "Z_Location"};
			Headers = hds;
		}
	}
}
