using System.Windows.Forms;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// The resultant of the resulting forces of the nodes of a list in every load case of the
	/// selected analysis group, one curve or column per load case.
	/// </summary>
	public class FrmGroupRptSelectedResultingForces : FrmSelectedResultingForces
	{
		public FrmGroupRptSelectedResultingForces(Form parent) : base(parent, "Group Selected Resulting Force")
		{
			IsGroup = true;
		}
	}
}
