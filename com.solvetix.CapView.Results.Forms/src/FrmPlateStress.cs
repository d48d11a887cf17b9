using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Plots or tabulates the membrane (S) and bending (B) stresses of the plate elements of a
	/// list over a range of load steps, as the plate stress report gives them for one step.
	/// </summary>
	public class FrmPlateStress : FrmLsHistoryBase
	{
		internal static readonly string[] Components = { "Sig11S", "Sig22S", "Sig12S", "Sig11B", "Sig22B", "Sig12B", "Sig13B", "Sig23B" };

		public FrmPlateStress(Form parent) : this(parent, "Plate Stress")
		{
		}

		protected FrmPlateStress(Form parent, string title)
			: base(parent, title, "Plate List:", Components, DbScreen.QuadElem)
		{
		}

		protected override string GetUnit(int comp)
		{
			return Unit.GetStressUnit();
		}

		/// <summary>
		/// As in the plate stress report, elements with three valid nodes have their stresses
		/// doubled.
		/// </summary>
		protected override bool ReadSeries(string name, int comp, int startsn, int endsn, float[] y)
		{
			if (!ReadElementComponent(name, comp + 1, startsn, endsn, y))
				return false;
			DrQuadElem quad = (DrQuadElem)DbScreen.QuadElem.GetEntity(name);
			Scale(y, (quad.NoOfValidNodes() == 3 ? 2 : 1) * Unit.GetStressMultiplier());
			return true;
		}
	}
}
