/*
 * Selects members by AISC section name, or gives members an AISC section. Init fills the combo
 * from the AISC project list. SetParametersIn reduces the entered name to a search text and a
 * search type. Only members whose section type is the AISC index, and whose name matches, are
 * selected. Change refuses any name that is not a project key before it hands over to the base
 * Change.
 */
using System;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select {
	/// <summary>
	/// AISC section name of members. The name takes the * wild card for selection; a change gives the
	/// members that AISC section, which must be in the project.
	/// </summary>
	public class SelectMemberSecAisc : SelectMember {
		private ComboBox cmbAiscName;
		private Label label1;
		private string aiscName;
		private int searchType;

		public SelectMemberSecAisc() {
			InitializeComponent();
		}

		private void InitializeComponent() {
			this.cmbAiscName = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label1);
			this.grp.Controls.Add(this.cmbAiscName);
			this.grp.Size = new System.Drawing.Size(322, 120);
			this.grp.Text = "Section (AISC) Name";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 43);
			this.label1.Name = "label1";
			this.label1.Text = "Section Name";
			// 
			// cmbAiscName
			// 
			this.cmbAiscName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbAiscName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbAiscName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbAiscName.Location = new System.Drawing.Point(128, 40);
			this.cmbAiscName.MaxDropDownItems = 20;
			this.cmbAiscName.Name = "cmbAiscName";
			this.cmbAiscName.Size = new System.Drawing.Size(170, 21);
			this.cmbAiscName.Sorted = true;
			this.cmbAiscName.SelectedIndexChanged += new System.EventHandler(this.cmbAiscName_SelectedIndexChanged);
			// 
			// SelectMemberSecAisc
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(322, 120);
			this.Name = "SelectMemberSecAisc";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public override string GrpName() { return grp.Text; }

		public override bool CanChange() { return true; }

		public override void Init() {
			DbScreen.AiscProject.PopulateComboEndWildcard(cmbAiscName);
			base.Init();
		}

		public override bool SetParametersIn(DrGenericMember target) {
			aiscName = cmbAiscName.Text;
			// GetSearchType strips the wild cards from aiscName through ref.
			searchType = GetSearchType(ref aiscName);
			// A negative search type makes SetParametersIn return false, so an unusable name gives
			// no criterion.
			return searchType >= 0;
		}

		public override bool CompareParametersIn(DrGenericMember target, DrGenericMember member) {
			// The type test comes first, so members with other section types never match, whatever
			// their name.
			return member.SecType == DrGenericMember.SEC_TYPE_AISC_SPECIAL_INDEX
				&& IsMatched(member.SecName, aiscName, searchType);
		}

		public override bool SetParameters(DrGenericMember from, DrGenericMember member, bool radAbsolute) {
			// The type and the name are both written, and isSet is true if either one changed.
			bool isSet = updateData(ref member.SecType, DrGenericMember.SEC_TYPE_AISC_SPECIAL_INDEX);
			if (updateData(ref member.SecName, aiscName)) isSet = true;
			return isSet;
		}

		public override bool Change(bool radAbsolute) {
			// The lookup uses the raw combo text, not the aiscName that GetSearchType left.
			if (!DbSecAISCProj.List.ContainsKey(cmbAiscName.Text)) {
				MessageBox.Show("The given AISC section " + cmbAiscName.Text + " doesn't exist in the project.", "Data Error");
				return false;
			}
			return base.Change(radAbsolute);
		}

		private void cmbAiscName_SelectedIndexChanged(object sender, EventArgs e) {
			HighlightAction();
		}
	}
}
