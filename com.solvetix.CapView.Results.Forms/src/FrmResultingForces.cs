using System.Windows.Forms;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Base of the dialogs that add up element forces over a range of load steps.
	/// </summary>
	public class FrmResultingForces : FrmLoadStepBase
	{
		public FrmResultingForces(Form parent) : base(parent)
		{
		}
	}
}
