using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Fracture flag of the member materials (0 for no fracture).
	/// </summary>
	public class SelectMaterialFracture : SelectMaterialNumber
	{
		protected override string Title() { return "Fracture Flag"; }
		protected override double GetValue(DrGenericMaterial m) { return m.FractureFlag; }
		protected override bool SetValue(DrGenericMaterial m, double v) { return updateData(ref m.FractureFlag, (int) v); }
	}
}
