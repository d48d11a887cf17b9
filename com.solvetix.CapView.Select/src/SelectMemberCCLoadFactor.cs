/*
 * Connects the member load factor and its Local flag to the numeric member panel, which calls
 * these overrides to read, match and write them.
 */
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select {
	/// <summary>
	/// Code check load factor of members, with its Local flag.
	/// </summary>
	public class SelectMemberCCLoadFactor : SelectMemberNumber {
		protected override string Title() { return "Code Check Load Factor"; }
		protected override bool HasLocal() { return true; }
		protected override bool IsLocal(DrGenericMember m) { return m.IsLocalLoadFactor; }
		/// <summary>
		/// The flag goes through the same updateData as the value, so its result reports a change
		/// in the same way.
		/// </summary>
		protected override bool SetLocal(DrGenericMember m, bool local) { return updateData(ref m.IsLocalLoadFactor, local); }
		protected override double GetValue(DrGenericMember m) { return m.LoadFactor; }
		protected override bool SetValue(DrGenericMember m, double v, bool radAbsolute) { return updateData(ref m.LoadFactor, v, radAbsolute); }
	}
}
