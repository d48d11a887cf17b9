using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Plots or tabulates the spring forces of the PSAS (pile-soil) elements of a list over a
	/// range of load steps: the two lateral forces and the axial force.
	/// </summary>
	public class FrmPsasForce : FrmLsHistoryBase
	{
		private static readonly string[] Components = { "Lateral Force 1", "Lateral Force 2", "Axial Force" };

		public FrmPsasForce(Form parent)
			: base(parent, "PSAS Force", "PSAS List:", Components, DbScreen.PileElem)
		{
		}

		protected override string GetUnit(int comp)
		{
			return Unit.GetForceUnit();
		}

		protected override bool ReadSeries(string name, int comp, int startsn, int endsn, float[] y)
		{
			if (!ReadElementComponent(name, comp + 1, startsn, endsn, y))
				return false;
			Scale(y, Unit.GetForceMultiplier());
			return true;
		}
	}
}
