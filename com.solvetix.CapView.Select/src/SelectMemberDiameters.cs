using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select {
	/// <summary>
	/// Selects members by diameter: the outside diameter of a tube, the largest dimension of other
	/// sections. It changes nothing; sections are changed by their own panels.
	/// </summary>
	public class SelectMemberDiameters : SelectMemberNumber {
		protected override string Title() { return "Member Diameter"; }
		public override bool CanChange() { return false; }
		protected override double GetValue(DrGenericMember m) { return m.GetLagestDimension(); }
		protected override string UnitLabel() { return unit.GetLengthUnit(); }
		protected override double ToDb(double v) { return unit.ToDbLength(v); }
		protected override double FromDb(double v) { return unit.FromDbLength(v); }
	}
}
