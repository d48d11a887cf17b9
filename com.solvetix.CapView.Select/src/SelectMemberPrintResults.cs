using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select {
	/// <summary>
	/// Print Results option of members (SaveTimeHistory), in the order of the member form's list.
	/// </summary>
	public class SelectMemberPrintResults : SelectMemberChoice {
		protected override string Title() { return "Print Results"; }
		protected override string[] Choices() {
			return new string[] { "None", "To SSModel.out", "To SSModel.rlo for CapFlow", "Special VIV Detailed Output" };
		}
		protected override int GetChoice(DrGenericMember m) { return m.SaveTimeHistory; }
		protected override bool SetChoice(DrGenericMember m, int code) { return updateData(ref m.SaveTimeHistory, code); }
	}
}
