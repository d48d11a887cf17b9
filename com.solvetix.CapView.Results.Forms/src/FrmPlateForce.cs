using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Plots or tabulates the forces per unit width of the plate elements of a list over a range
	/// of load steps, from their stresses and thickness t: membrane forces N = SigS t, bending
	/// moments M = SigB t^2/6 and transverse shears Q = SigB t.
	/// </summary>
	public class FrmPlateForce : FrmLsHistoryBase
	{
		private static readonly string[] Components = { "N11", "N22", "N12", "M11", "M22", "M12", "Q13", "Q23" };

		public FrmPlateForce(Form parent) : this(parent, "Plate Force", Components)
		{
		}

		protected FrmPlateForce(Form parent, string title, string[] components)
			: base(parent, title, "Plate List:", components, DbScreen.QuadElem)
		{
		}

		private static bool IsMoment(int comp)
		{
			return comp >= 3 && comp <= 5;
		}

		protected override string GetUnit(int comp)
		{
			return IsMoment(comp) ? Unit.GetForceUnit() + "-" + Unit.GetLengthUnit() + "/" + Unit.GetLengthUnit() : Unit.GetForcePerLengthUnit();
		}

		protected override bool ReadSeries(string name, int comp, int startsn, int endsn, float[] y)
		{
			if (!ReadElementComponent(name, comp + 1, startsn, endsn, y))
				return false;
			DrQuadElem quad = (DrQuadElem)DbScreen.QuadElem.GetEntity(name);
			double t = quad.Thickness * (quad.NoOfValidNodes() == 3 ? 2 : 1);
			Scale(y, IsMoment(comp) ? Unit.FromDbForce(t * quad.Thickness / 6) : Unit.FromDbForcePerLength(t));
			return true;
		}
	}
}
