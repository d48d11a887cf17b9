using System.Windows.Forms;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// The membrane forces per unit width (N = SigS t) of the 4-node quadrilateral elements of a
	/// list over a range of load steps.
	/// </summary>
	public class FrmQuadForce : FrmPlateForce
	{
		public FrmQuadForce(Form parent) : base(parent, "Quad Force", new string[] { "N11", "N22", "N12" })
		{
		}
	}
}
