/*
 * Holds the restraint state of a node as a connected-DOF code plus three per-axis fixed flags.
 * AddTo merges further restraints into the flags by logical OR, so a flag can only switch from
 * false to true. isAllFixed is true when the code is 2 or all three flags are set.
 */
using System.Windows.Forms;
using com.solvetix.CapView.Report;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;


namespace com.solvetix.CapView.Report
{
	public class NodeConnected
	{
		public int ConnectedDOF;
		public Bool3D FixedDOFs = new Bool3D();
		
		public NodeConnected(int cDof)
		{
			ConnectedDOF = cDof;
		}

		public NodeConnected(Bool3D fixedDOFs)
		{
			FixedDOFs.Set(fixedDOFs);
		}
		public NodeConnected(bool flag)
		{
			FixedDOFs.SetAllTo(true);
		}
		
		public bool isAllFixed()
		{
			return ConnectedDOF == 2 
				|| FixedDOFs.IsAllTrue();
		}
		
		public void AddTo(Bool3D fixedDOFs)
		{
			FixedDOFs.X = FixedDOFs.X || fixedDOFs.X;
			FixedDOFs.Y = FixedDOFs.Y || fixedDOFs.Y;
			FixedDOFs.Z = FixedDOFs.Z || fixedDOFs.Z;
		}
	}
}
