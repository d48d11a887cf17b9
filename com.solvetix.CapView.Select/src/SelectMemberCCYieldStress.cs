/*
 * Connects the member yield stress and its Local flag to the numeric member panel, which shows the
 * stress in the current stress unit.
 */
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select {
	/// <summary>
	/// Code check yield stress of members, with its Local flag.
	/// </summary>
	public class SelectMemberCCYieldStress : SelectMemberNumber {
		protected override string Title() { return "Code Check Yield Stress"; }
		protected override bool HasLocal() { return true; }
		protected override bool IsLocal(DrGenericMember m) { return m.IsLocalYieldStress; }
		protected override bool SetLocal(DrGenericMember m, bool local) { return updateData(ref m.IsLocalYieldStress, local); }
		protected override double GetValue(DrGenericMember m) { return m.YieldStress; }
		protected override bool SetValue(DrGenericMember m, double v, bool radAbsolute) { return updateData(ref m.YieldStress, v, radAbsolute); }
		/// <summary>
		/// All three unit overrides use stress conversions, so the label, the entered value and the
		/// stored value stay in step when the unit changes.
		/// </summary>
		protected override string UnitLabel() { return unit.GetStressUnit(); }
		protected override double ToDb(double v) { return unit.ToDbStress(v); }
		protected override double FromDb(double v) { return unit.FromDbStress(v); }
	}
}
