using System.Windows.Forms;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Plots or tabulates, over a range of load steps, the resultant of the resulting forces of
	/// all the nodes of a list (the selected nodes): one curve for their sum.
	/// </summary>
	public class FrmSelectedResultingForces : FrmResultingNodalForces
	{
		private string[] Nodes;

		public FrmSelectedResultingForces(Form parent) : this(parent, "Selected Resulting Force")
		{
		}

		protected FrmSelectedResultingForces(Form parent, string title) : base(parent, title)
		{
		}

		protected override string[] GetNames()
		{
			Nodes = base.GetNames();
			return Nodes == null ? null : new string[] { "Sum" };
		}

		protected override bool ReadSeries(string name, int comp, int startsn, int endsn, float[] y)
		{
			return ReadResultingForces(Nodes, comp, startsn, endsn, y);
		}
	}
}
