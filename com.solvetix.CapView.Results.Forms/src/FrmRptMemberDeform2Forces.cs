using System.Windows.Forms;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Reports, at one load step, the deformations of the selected members and the end forces
	/// they give.
	/// </summary>
	public class FrmRptMemberDeform2Forces : FrmSingleLoadStepReport
	{
		public FrmRptMemberDeform2Forces(Form parent)
			: base(parent, "Member Deformation and Force Report", new int[] { MemberDeformations, MemberForces })
		{
		}
	}
}
