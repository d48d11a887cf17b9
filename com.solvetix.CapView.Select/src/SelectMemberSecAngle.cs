/*
 * Connects the member section rotation angle to the numeric member panel, labelled in degrees.
 */
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select {
	/// <summary>
	/// Section rotation angle of members, in degrees.
	/// </summary>
	public class SelectMemberSecAngle : SelectMemberNumber {
		protected override string Title() { return "Section Rotation Angle"; }
		protected override double GetValue(DrGenericMember m) { return m.AngleInDegMSR; }
		protected override bool SetValue(DrGenericMember m, double v, bool radAbsolute) { return updateData(ref m.AngleInDegMSR, v, radAbsolute); }
		/// <summary>
		/// Only the label is overridden; the unit conversion stays as SelectMemberNumber defines
		/// it.
		/// </summary>
		protected override string UnitLabel() { return "deg"; }
	}
}
