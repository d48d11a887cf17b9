using System.Windows.Forms;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Reports the end forces of the selected members at one load step.
	/// </summary>
	public class FrmRptMemberForces : FrmSingleLoadStepReport
	{
		public FrmRptMemberForces(Form parent) : base(parent, "Member Force Report", new int[] { MemberForces })
		{
		}
	}
}
