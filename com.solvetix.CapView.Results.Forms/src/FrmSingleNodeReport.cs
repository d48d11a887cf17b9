namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Report of the displacements and rotations of one node (the last one selected) over a
	/// range of load steps.
	/// </summary>
	public class FrmSingleNodeReport : FrmNodalDisplacement
	{
		public FrmSingleNodeReport() : base(null, "Node Displacement Report")
		{
			TakeLastSelected();
		}
	}
}
