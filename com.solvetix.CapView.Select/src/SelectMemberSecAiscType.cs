using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select {
	/// <summary>
	/// Selects AISC members by the type of their section; members of other sections never match.
	/// The type belongs to the section, so nothing is changed here.
	/// </summary>
	public class SelectMemberSecAiscType : SelectMemberChoice {
		protected override string Title() { return "Section (AISC) Type"; }
		public override bool CanChange() { return false; }
		protected override string[] Choices() { return SecAISC.TypeLabels; }
		protected override int GetChoice(DrGenericMember m) {
			SecAISC sec = m.GetAisc();
			return sec == null ? -1 : sec.SecType;
		}
	}
}
