using System.Windows.Forms;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// The displacements of the nodes of a list in every load case of the selected analysis
	/// group, one curve or column per node and load case.
	/// </summary>
	public class FrmGroupRptNodalDisplacement : FrmNodalDisplacement
	{
		public FrmGroupRptNodalDisplacement(Form parent) : base(parent, "Group Nodal Displacement")
		{
			IsGroup = true;
		}
	}
}
