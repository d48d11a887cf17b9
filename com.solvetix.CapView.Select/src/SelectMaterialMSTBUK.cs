using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Marshall strut tensile buckling strength of the member materials, as its ratio to the
	/// tensile yield strength.
	/// </summary>
	public class SelectMaterialMSTBUK : SelectMaterialNumber
	{
		protected override string Title() { return "Marshall Strut TBUK / TYIE"; }
		protected override double GetValue(DrGenericMaterial m) { return m.MStrut.Tbuk2Tyie; }
		protected override bool SetValue(DrGenericMaterial m, double v) { return updateDataForAbs(ref m.MStrut.Tbuk2Tyie, v); }
	}
}
