using System.Windows.Forms;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// The end forces of the members of a list in every load case of the selected analysis
	/// group, one curve or column per member and load case.
	/// </summary>
	public class FrmGroupRptMemberForces : FrmMemberForce
	{
		public FrmGroupRptMemberForces(Form parent) : base(parent, "Group Member Force")
		{
			IsGroup = true;
		}
	}
}
