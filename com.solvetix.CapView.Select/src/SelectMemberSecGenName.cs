/*
 * Selects or changes members by their general-section name, using a combo box filled from the
 * general-section table. Only members with SecType 2 are considered. A member matches the typed
 * name, or, when no usable name is given, an empty name or a name absent from the combo list.
 * SetParametersIn must run before CompareParametersIn, SelectAction's loop and SetParameters,
 * because it stores the name and search type they read.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.Objects;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select {
	/// <summary>
	/// Summary description for SelectMemberSecGenName.
	/// </summary>
	public class SelectMemberSecGenName : SelectMember {

		private System.Windows.Forms.ComboBox cmbGenName;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.CheckBox chkSelectGenName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnView;

		DbSecGeneral dbSecGen = DbScreen.SecGen;
		private string GenNameName;
		/// <summary>
		/// -2 is kept when the check box is ticked, and then both empty names and names missing
		/// from the combo list match. Other negative values from GetSearchType match only empty
		/// names, and non-negative values go to IsMatched.
		/// </summary>
		private int    searchType = -2; 

		#region constructor
		public SelectMemberSecGenName() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.cmbGenName = new System.Windows.Forms.ComboBox();
			this.chkSelectGenName = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnView = new System.Windows.Forms.Button();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.btnView);
			this.grp.Controls.Add(this.label1);
			this.grp.Controls.Add(this.chkSelectGenName);
			this.grp.Controls.Add(this.cmbGenName);
			this.grp.Size = new System.Drawing.Size(322, 191);
			this.grp.Text = "General Section Name";
			// 
			// cmbGenName
			// 
			this.cmbGenName.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbGenName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbGenName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbGenName.Location = new System.Drawing.Point(128, 40);
			this.cmbGenName.MaxDropDownItems = 20;
			this.cmbGenName.Name = "cmbGenName";
			this.cmbGenName.Size = new System.Drawing.Size(170, 21);
			this.cmbGenName.Sorted = true;
			this.cmbGenName.TabIndex = 87;
			this.cmbGenName.SelectedIndexChanged += new System.EventHandler(this.cmbGenName_SelectedIndexChanged);
			// 
			// chkSelectGenName
			// 
			this.chkSelectGenName.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.chkSelectGenName.Location = new System.Drawing.Point(24, 80);
			this.chkSelectGenName.Name = "chkSelectGenName";
			this.chkSelectGenName.Size = new System.Drawing.Size(286, 48);
			this.chkSelectGenName.TabIndex = 89;
			this.chkSelectGenName.Text = "Check here to select members with an undefined General (*Note).";
			this.chkSelectGenName.CheckedChanged += new System.EventHandler(this.chkSelectGenName_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(16, 136);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(294, 52);
			this.label1.TabIndex = 90;
			this.label1.Text = "*Note: The above check box is ignored by the Change action. When checked, the Sect" +
				"ion Namd field is ignored.";
			// 
			// btnView
			// 
			this.btnView.Location = new System.Drawing.Point(8, 40);
			this.btnView.Name = "btnView";
			this.btnView.Size = new System.Drawing.Size(104, 23);
			this.btnView.TabIndex = 91;
			this.btnView.Text = "Section Name";
			this.btnView.Click += new System.EventHandler(this.btnView_Click);
			// 
			// SelectMemberSecGenName
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(322, 191);
			this.Name = "SelectMemberSecGenName";
			this.Load += new System.EventHandler(this.SelectMemberSecGenName_Load);
			this.grp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region overriding methods
		public override String GrpName() { // must be implemented
			return grp.Text;
		}
		public override bool CanChange() { // default - no change
			return true;
		}

		public override void Init() {
			dbSecGen.PopulateComboEndWildcard(cmbGenName);
			SetCheckBoxAttribute();
			base.Init();
		}

		public override bool SetParametersIn(com.solvetix.CapView.DB.Objects.DrGenericMember target) {
			searchType = -2;
			GenNameName = cmbGenName.Text;
			// When the check box is ticked, the combo text is not parsed and searchType stays -2,
			// so the typed name plays no part in matching.
			if (!chkSelectGenName.Checked) searchType = GetSearchType(ref GenNameName);
			return true;
		}

		public override bool CompareParametersIn(
			com.solvetix.CapView.DB.Objects.DrGenericMember target, 
			com.solvetix.CapView.DB.Objects.DrGenericMember member) {
			bool isMatched = false;

			// Members of any other section type never match.
			if (((GenericMember) member).SecType == 2) {
				if (searchType < 0) { // no criterior was given. check if it's undefined
					isMatched = (((GenericMember) member).SecName == null || ((GenericMember) member).SecName.Length == 0);
					// Only -2 widens the match to names not in the combo list. For example, a
					// member named "X" matches if "X" is not among the combo's items.
					if (!isMatched && searchType == -2) isMatched = !cmbGenName.Items.Contains(((GenericMember) member).SecName);
				} else { // user has non-null input, so just comapre it.
					isMatched = IsMatched(((GenericMember) member).SecName, GenNameName, searchType);
				}
			}
			return isMatched;
		}

		public override bool SetParameters(
			com.solvetix.CapView.DB.Objects.DrGenericMember from,
			com.solvetix.CapView.DB.Objects.DrGenericMember member, 
			bool radAbsolute) {
			// Fields are written only when the member is not already type 2 with an equal name, so
			// an unchanged member is left as it is. The method returns false in every case.
			if (!(((GenericMember) member).SecType == 2 &&
				EqualD(GenNameName, ((GenericMember) member).SecName))) {
				updateData(ref ((GenericMember) member).SecName, GenNameName);
				updateData(ref ((GenericMember) member).SecType, 2);
			}
			return false;
		}

		public override int SelectAction(int type) {
			DrGenericMember criterior = new DrGenericMember();

			if(!SetParametersIn(criterior)) return 0;

			ArrayList undefSectionNames = new ArrayList();
			int nSelected = 0;
			foreach (DrGenericMember member in GetList()) {
				// For SecType 2 members this result is replaced by the inline check below, which
				// also records names missing from the list. Other members keep the false result.
				bool isMatched = CompareParametersIn(criterior, member);
				if (((GenericMember) member).SecType == 2) {
					if (searchType < 0) { // no criterior was given. check if it's undefined
						isMatched = (((GenericMember) member).SecName == null || ((GenericMember) member).SecName.Length == 0);
						if (!isMatched && searchType == -2) {
							isMatched = !cmbGenName.Items.Contains(((GenericMember) member).SecName);
							// Each missing name is recorded once, however many members carry it.
							if (isMatched && !undefSectionNames.Contains(((GenericMember) member).SecName))
								undefSectionNames.Add(((GenericMember) member).SecName);
						}
					} else { // user has non-null input, so just comapre it.
						isMatched = IsMatched(((GenericMember) member).SecName, GenNameName, searchType);
					}
				}

				if (select(member, isMatched, type)) nSelected++;
			}

			// The missing names are shown together in one message after the loop, not once per
			// member.
			if (undefSectionNames.Count > 0) {
				String undefNames = com.solvetix.UtilG.StringUtil.GetNameListString(undefSectionNames, ",");
				MessageBox.Show("Undefined GenName sections: " + undefNames, "Data Undefined");
			}
			return nSelected;
		}

		public override bool Change(bool radAbsolute) {
			GenNameName = cmbGenName.Text;
			// A name the table cannot find stops the change before the base class applies it.
			if (!dbSecGen.Get(GenNameName)) {
				MessageBox.Show("The given GenName ID " + GenNameName + " doesn't exist.", "Data Error");
				return false;
			}
			return base.Change(radAbsolute);
		}
		#endregion
		private void chkSelectGenName_CheckedChanged(object sender, System.EventArgs e) {
			SetCheckBoxAttribute();
		}

		/// <summary>
		/// Hiding the combo while the box is ticked reflects that the name field is ignored in that
		/// mode.
		/// </summary>
		private void SetCheckBoxAttribute() {
			if (chkSelectGenName.Checked) {
				cmbGenName.Visible = false;
			} else {
				cmbGenName.Visible = true;
			}
		}

		private void btnView_Click(object sender, System.EventArgs e) {
			Form frm = new DB.Forms.FrmDbSecGeneral(cmbGenName.Text);
			frm.ShowDialog();
		}

		private void SelectMemberSecGenName_Load(object sender, System.EventArgs e) {
		}

		private void cmbGenName_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Any change of choice in the combo calls HighlightAction.
			HighlightAction();
		}
	}
}
