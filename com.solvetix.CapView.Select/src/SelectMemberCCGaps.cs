/*
 * Lets the member panel select or change the code check gap at the member ends, using a combo box
 * to choose between the 2nd and the 3rd brace gap. GetGap and SetGap send every read and write to
 * the field the combo names. Shown values come from end I, matching tests both ends, and a change
 * writes both.
 */
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select {
	/// <summary>
	/// Gap from a member end to its 2nd or 3rd brace, used by the code check. A member matches when
	/// either end does; a change writes both ends.
	/// </summary>
	public class SelectMemberCCGaps : SelectMemberNumber {
		private ComboBox cmbGap;

		public SelectMemberCCGaps() {
			InitializeComponent();
		}

		private void InitializeComponent() {
			this.cmbGap = new System.Windows.Forms.ComboBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			this.grp.Controls.Add(this.cmbGap);
			// 
			// cmbGap
			// 
			this.cmbGap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGap.Items.AddRange(new object[] { "Gap to 2nd Brace", "Gap to 3rd Brace" });
			this.cmbGap.Location = new System.Drawing.Point(88, 20);
			this.cmbGap.Name = "cmbGap";
			this.cmbGap.Size = new System.Drawing.Size(160, 21);
			this.cmbGap.SelectedIndex = 0;
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		protected override string Title() { return "Code Check Gaps"; }
		protected override string UnitLabel() { return unit.GetLengthUnit(); }
		protected override double ToDb(double v) { return unit.ToDbLength(v); }
		protected override double FromDb(double v) { return unit.FromDbLength(v); }

		private double GetGap(MemberCan can) {
			return cmbGap.SelectedIndex == 0 ? can.GapTo2ndBrace : can.GapTo3rdBrace;
		}
		private bool SetGap(MemberCan can, double v, bool radAbsolute) {
			if (cmbGap.SelectedIndex == 0) return updateData(ref can.GapTo2ndBrace, v, radAbsolute);
			return updateData(ref can.GapTo3rdBrace, v, radAbsolute);
		}

		protected override double GetValue(DrGenericMember m) { return GetGap(m.CanI); }

		public override bool CompareParametersIn(DrGenericMember target, DrGenericMember member) {
			return Matches(GetGap(member.CanI)) || Matches(GetGap(member.CanJ));
		}

		protected override bool SetValue(DrGenericMember m, double v, bool radAbsolute) {
			bool isSet = SetGap(m.CanI, v, radAbsolute);
			if (SetGap(m.CanJ, v, radAbsolute)) isSet = true;
			return isSet;
		}
	}
}
