/*
 * Connects the member ring spacing to the numeric member panel, which shows it in the current
 * length unit.
 */
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select {
	/// <summary>
	/// Ring stiffener spacing used by the member code check.
	/// </summary>
	public class SelectMemberCCRingSpacing : SelectMemberNumber {
		protected override string Title() { return "Code Check Ring Spacing"; }
		protected override double GetValue(DrGenericMember m) { return m.RingSpacing; }
		protected override bool SetValue(DrGenericMember m, double v, bool radAbsolute) { return updateData(ref m.RingSpacing, v, radAbsolute); }
		protected override string UnitLabel() { return unit.GetLengthUnit(); }
		/// <summary>
		/// The panel converts an entered length into database units with ToDb, and FromDb converts
		/// a stored length back for display.
		/// </summary>
		protected override double ToDb(double v) { return unit.ToDbLength(v); }
		protected override double FromDb(double v) { return unit.FromDbLength(v); }
	}
}
