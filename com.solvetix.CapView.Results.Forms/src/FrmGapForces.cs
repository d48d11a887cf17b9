using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Plots or tabulates the forces (post file positions 1 to 6) or, with displacements, the
	/// contact node displacements (positions 7 to 12) of the gap elements of a list over a range
	/// of load steps.
	/// </summary>
	public class FrmGapForces : FrmLsHistoryBase
	{
		private static readonly string[] ForceComponents = { "Fx", "Fy", "Fz", "Mx", "My", "Mz" };
		private static readonly string[] DisplacementComponents = { "Contact Node Tx", "Contact Node Ty", "Contact Node Tz", "Contact Node Rx", "Contact Node Ry", "Contact Node Rz" };
		private bool Displacements;

		public FrmGapForces(Form parent) : this(parent, "Gap Force", false)
		{
		}

		protected FrmGapForces(Form parent, string title, bool displacements)
			: base(parent, title, "Gap List:", displacements ? DisplacementComponents : ForceComponents, DbScreen.GapElem)
		{
			Displacements = displacements;
		}

		protected override string GetUnit(int comp)
		{
			if (Displacements)
				return comp < 3 ? Unit.GetLengthUnit() : "rad";
			return GetForceUnit(comp + 1);
		}

		protected override bool ReadSeries(string name, int comp, int startsn, int endsn, float[] y)
		{
			if (!ReadElementComponent(name, Displacements ? comp + 7 : comp + 1, startsn, endsn, y))
				return false;
			if (Displacements)
				Scale(y, comp < 3 ? Unit.GetLengthMultiplier() : 1);
			else
				Scale(y, GetForceMultiplier(comp + 1));
			return true;
		}
	}
}
