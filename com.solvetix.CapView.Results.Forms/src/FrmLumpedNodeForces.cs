using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Plots or tabulates the forces of the lumped node elements of a list over a range of load
	/// steps, read from the SeaStar post files.
	/// </summary>
	public class FrmLumpedNodeForces : FrmLsHistoryBase
	{
		internal static readonly string[] Components = { "Fx", "Fy", "Fz", "Mx", "My", "Mz" };

		public FrmLumpedNodeForces(Form parent)
			: base(parent, "Lumped Node Force", "Lumped Node List:", Components, DbScreen.LumpedNodeE)
		{
		}

		protected override string GetUnit(int comp)
		{
			return GetForceUnit(comp + 1);
		}

		protected override bool ReadSeries(string name, int comp, int startsn, int endsn, float[] y)
		{
			if (!ReadElementComponent(name, comp + 1, startsn, endsn, y))
				return false;
			Scale(y, GetForceMultiplier(comp + 1));
			return true;
		}
	}
}
