using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select {
	/// <summary>
	/// Render option of members, in the order of the member form's list.
	/// </summary>
	public class SelectMemberRenderOption : SelectMemberChoice {
		protected override string Title() { return "Render Option"; }
		protected override string[] Choices() {
			return new string[] { "Circumference Surfaces Only", "Both End Closure Surfaces", "End I Closure Surface",
				"End J Closure Surface", "Both End Rings", "End I Ring", "End J Ring" };
		}
		protected override int GetChoice(DrGenericMember m) { return m.RenderOption; }
		protected override bool SetChoice(DrGenericMember m, int code) { return updateData(ref m.RenderOption, code); }
	}
}
