/*
 * Supplies the curvature flag to SelectMaterialNumber through its Title, GetValue and SetValue
 * hooks.
 */
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Beam-column curvature flag of the member materials.
	/// </summary>
	public class SelectMaterialCurvature : SelectMaterialNumber
	{
		protected override string Title() { return "Curvature Flag"; }
		protected override double GetValue(DrGenericMaterial m) { return m.Bc.CurvatureFlag; }
		/// <summary>
		/// The entered number is cast to int before updateData stores it, so 2.7 is stored as 2.
		/// </summary>
		protected override bool SetValue(DrGenericMaterial m, double v) { return updateData(ref m.Bc.CurvatureFlag, (int) v); }
	}
}
