/*
 * Lets the user edit the fatigue safety factors held in a FatigueSafetyFactorFile: one default
 * value plus one value per key of the form group-member-joint. On load the file's entries are
 * copied into the inherited list view, which then serves as the working copy. Add, Replace and
 * Select, overrides of the base list editor, move values between that list and the member, joint
 * and safety-factor inputs. Nothing reaches the file until Done, or a Yes answer in Cancel, finds
 * a difference with IsDataChanged and merges the list back with UpdateData, which writes the file.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Common;

using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
	public class FrmEditFatigueSfData : FrmEditList {

		/// <summary>
		/// The caller's object; UpdateData changes its entries and default in place before writing
		/// it, so the changes are visible through the caller's reference too.
		/// </summary>
		FatigueSafetyFactorFile FatSfFile;
		private Button btnMember;
		private Button btnNode;
		private ComboBox cmbNode;
		private ComboBox cmbMember;
		private TextBox txtSF;
		private Label label5;
        private TextBox txtDefault;
        private Label label1;
        private System.ComponentModel.IContainer components;
		public FrmEditFatigueSfData(FatigueSafetyFactorFile fatSf) : base(true) {
			InitializeComponent();
			FatSfFile = fatSf;
		}

		/// <summary>
		/// Headers and sort mode are set before any rows are added, and the member combo is filled
		/// with the fatigue-check member names that DbGenericMember returns.
		/// </summary>
		private void FrmEditFatigueSfData_Load(object sender, EventArgs e) {
			SetHeaders(new string[] { "Member-Joint", "Safety_Factor" });
			SetCompareType(2); // so that they are properly sorted
			RepopulateData();

			// set up member list
			ArrayList members = DbGenericMember.GetAllFatigueCheckMemberNames(false);
			cmbMember.Items.Clear();
			cmbMember.Items.AddRange(members.ToArray());
		}

		/// <summary>
		/// Clears the list first so a repeated call does not duplicate rows; each value is shown in
		/// the short display form that IsDataChanged and UpdateData later parse back into a number.
		/// </summary>
		private void RepopulateData() {
			lvwData.Items.Clear();

			txtDefault.Text = ObjectUtil.ToDisplayStringShort(FatSfFile.DefaultValue);
			for (int i = 0; i < FatSfFile.SafetyFactors.Count; i++) {
				ListViewItem item = new ListViewItem((string)FatSfFile.SafetyFactors.GetKey(i));
				item.SubItems.Add(ObjectUtil.ToDisplayStringShort(FatSfFile.SafetyFactors.GetByIndex(i)));
				lvwData.Items.Add(item);
			}
		}

		/// <summary>
		/// Builds the key from the two combos; the member text already holds group-member, so
		/// picking G1-M3 and joint N7 gives G1-M3-N7, the three-part form that Select and
		/// IsMemberValid split on dashes.
		/// </summary>
		private string GetSectionName() {
			return cmbMember.Text.Trim() + "-" + cmbNode.Text.Trim();
		}

		/// <summary>
		/// Returns false after showing the exception's message, so callers only need to stop; an
		/// empty or non-numeric safety factor fails through the parse's exception.
		/// </summary>
		private bool isDataGodd() {
			try {
				string memberName = GetSectionName();
				// Both the member and the joint text must be filled in before the name is usable.
				if (memberName == null || cmbMember.Text.Trim().Length == 0 || cmbNode.Text.Trim().Length == 0) {
					throw new Exception("A valid member section name is not provided.");
				}

				// Parsed only to reject text that is not a number; the list keeps the raw text,
				// and UpdateData parses it again when saving.
				Single.Parse(txtSF.Text);
				return true;
			} catch (Exception e) {
				MessageBox.Show("Bad data are found: " + e.Message);
			}
			return false;
		}

		/// <summary>
		/// Unlike Add, this skips the member check, so a replaced row can name an end with no
		/// fatigue flag.
		/// </summary>
		protected override void Replace(int index) {
			if (!isDataGodd()) {
				return;
			}
			// Keeping the row's own name is allowed, so only the value can change: replacing row
			// G1-M3-N7 with G1-M3-N7 and 2.5 passes, while renaming it to a key held by another
			// row is refused.
			string newName = GetSectionName();
			if (!newName.Equals(lvwData.Items[index].SubItems[0].Text) && Exists(newName)) {
				MessageUtil.BadData("Cannot add a member section that have already defined.");
				return;
			}
			// Removing and then inserting at the same index keeps the replaced row in its place in
			// the list.
			lvwData.Items.RemoveAt(index);

			ListViewItem item = new ListViewItem(newName);
			item.SubItems.Add(txtSF.Text);
			lvwData.Items.Insert(index, item);
		}

		protected override void Select(int index) {
			// List keys have the form group-member-joint, so parts 0 and 1 rebuild the member name
			// and part 2 is the joint; a key with fewer than three dash-separated parts makes this
			// line throw.
			string[] section = StringUtil.Split(this.lvwData.Items[index].SubItems[0].Text, '-');
			this.cmbMember.Text = section[0] + "-" + section[1];
			// SetNodes clears cmbNode, so the joint must be set after the node list is rebuilt,
			// not before.
			this.SetNodes();
			this.cmbNode.Text = section[2];
		}

		/// <summary>
		/// Exact, case-sensitive match on the first column, the key column.
		/// </summary>
		private bool Exists(string name) {
			foreach (ListViewItem item in lvwData.Items) {
				if (item.SubItems[0].Text.Equals(name)) {
					return true;
				}
			}
			return false;
		}

		private bool IsMemberValid(string name) {
			string[] section = StringUtil.Split(name, '-');
			if (section.Length < 3) {
				MessageUtil.BadData(name + " is not a valid name. A valid name should contain a valid group name, a valid member name, and a valid node. These three parts of name are connected by a dash character.");
				return false;
			}
			string memberName = section[0] + "-" + section[1];
			DrGenericMember drm = (DrGenericMember)DbGenericMember.List[memberName];
			if (drm == null) {
				MessageUtil.BadData("Generic Member, " + memberName + ", does not exist.");
				return false;
			}
			string jointName = DbGenericMember.GetJointNameFromBrace(drm.NodeI);
			if (section[2].Equals(jointName)) {
				// Answering Yes sets the flag on the member record right away, even if the entry
				// is never saved; answering No rejects the entry.
				if (drm.CanI.FatigueCheck == 0) {
					DialogResult ret = MessageUtil.Confirmation("No fatigue analysis flag is set at the I end of member, " + memberName + ".\r\nDo you want to turn it on for fatigue analysis?");
					if (DialogResult.Yes.Equals(ret)) {
						drm.CanI.FatigueCheck = 1;
					} else {
						return false;
					}
				}
			} else {
				jointName = DbGenericMember.GetJointNameFromBrace(drm.NodeJ);
				if (section[2].Equals(jointName)) {
					if (drm.CanJ.FatigueCheck == 0) {
						DialogResult ret = MessageUtil.Confirmation("No fatigue analysis flag is set at the J end of member, " + memberName + ".\r\nDo you want to turn it on for fatigue analysis?");
						if (DialogResult.Yes.Equals(ret)) {
							drm.CanJ.FatigueCheck = 1;
						} else {
							return false;
						}
					}
				} else {
					MessageUtil.BadData(section[2] + " is not an I or J node for member " + memberName + ".");
					return false;
				}
			}
			return true;
		}
		protected override void Add() {
			if (!isDataGodd()) {
				return;
			}
			string memberName = GetSectionName();
			// The duplicate test runs before IsMemberValid, so an entry already listed never
			// triggers the prompt that changes a member's fatigue flag.
			if (Exists(memberName)) {
				MessageUtil.BadData("Cannot add a member section that have already defined.");
				return;
			}
			if (!IsMemberValid(memberName)) {
				return;
			}
			ListViewItem item = new ListViewItem(memberName);
			item.SubItems.Add(txtSF.Text);
			lvwData.Items.Add(item);
		}

		/// <summary>
		/// Merges the list into the file's collection. Example: saved A=1.5, B=2.0 and list A=1.5,
		/// C=3.0: A matches and is struck from au, C is added and marks a change, and B, left in
		/// au, is removed, so the file ends with A and C and is written once.
		/// </summary>
		private bool UpdateData() {
			// The names are copied into a separate ArrayList before the loop below adds or removes
			// entries, so au is not affected by those changes.
			ArrayList au = new ArrayList();
			// au starts as every saved key; each key still found in the list is struck off, and
			// what remains was deleted in the dialog and is removed from the file.
			foreach (string name in FatSfFile.SafetyFactors.GetKeyList()) {
				au.Add(name);
			}

			bool changed = false;
			foreach (ListViewItem item in lvwData.Items) {
				string name = item.SubItems[0].Text;
				float newValue = Single.Parse(item.SubItems[1].Text);
				if (FatSfFile.SafetyFactors.Contains(name)) {
					// Values are compared as shown on screen, so 1.0 and 1.00001 count as equal
					// and do not mark the data as changed.
					if (!ObjectUtil.EqualUnderDisplay((float)FatSfFile.SafetyFactors[name], newValue)) {
						// Remove then Add keeps a single entry per key.
						FatSfFile.SafetyFactors.Remove(name);
						FatSfFile.SafetyFactors.Add(name, newValue);
						changed = true;
					}
					au.Remove(name);
				} else {
					FatSfFile.SafetyFactors.Add(name, newValue);
					changed = true;
				}
			}

			foreach (string name in au) {
				FatSfFile.SafetyFactors.Remove(name);
				changed = true;
			}
			// Done and Cancel call IsDefaultGood before UpdateData, so the default text is a
			// number by the time this parse runs.
			float newDefault = Single.Parse(txtDefault.Text);
			if (!ObjectUtil.EqualUnderDisplay(FatSfFile.DefaultValue, newDefault)) {
				FatSfFile.DefaultValue = newDefault;
				changed = true;
			}

			// The file is written only when some entry or the default differs.
			if (changed) {
				FatSfFile.WriteToFile();
			}
			return changed;
		}

		private bool IsDataChanged() {
			// A count mismatch alone proves a change; with equal counts every row must still match
			// a saved key and value.
			if (FatSfFile.SafetyFactors.Count != lvwData.Items.Count) {
				return true;
			}
			// A default box that does not hold a number counts as a change.
			float typedDefault;
			if (!Single.TryParse(txtDefault.Text, out typedDefault) || !ObjectUtil.EqualUnderDisplay(FatSfFile.DefaultValue, typedDefault)) {
				return true;
			}

			// With equal counts, a renamed row shows up here: saved A, B against list A, C fails
			// Contains on C.
			foreach (ListViewItem item in lvwData.Items) {
				string name = item.SubItems[0].Text;
				if (!FatSfFile.SafetyFactors.Contains(name)) {
					return true;
				}
				float newValue = Single.Parse(item.SubItems[1].Text);
				if (!ObjectUtil.EqualUnderDisplay((float)FatSfFile.SafetyFactors[name], newValue)) {
					return true;
				}
			}
			return false;
		}

		protected override void Cancel() {
			if (IsDataChanged()) {
				// Yes saves then closes, No closes without saving, and any other answer keeps the
				// dialog open.
				DialogResult res = MessageUtil.ConfirmationCancel("Do you want to save the changes?");
				if (DialogResult.Yes.Equals(res)) {
					// IsDefaultGood is checked first because UpdateData parses the default without
					// a guard; a bad default leaves the dialog open.
					if (!IsDefaultGood()) {
						return;
					}
					UpdateData();
				} else if (DialogResult.No.Equals(res)) {
					// continue
				} else {
					return;
				}
			}
			this.Close();
		}

		/// <summary>
		/// Saves only when something differs and then hands over to the base class; a non-numeric
		/// default returns before base.Done runs.
		/// </summary>
		protected override void Done() {
			if (IsDataChanged()) {
				if (!IsDefaultGood()) {
					return;
				}
				UpdateData();
			}
			base.Done();
		}

		/// <summary>
		/// Uses TryParse so the check itself never throws; only the default box is checked here.
		/// </summary>
		private bool IsDefaultGood() {
			float value;
			if (Single.TryParse(txtDefault.Text, out value)) {
				return true;
			}
			MessageUtil.BadData("The default value is not a valid number.");
			return false;
		}

		private void pnlAdd_Paint(object sender, PaintEventArgs e) {

		}

		private void cmbMember_SelectedIndexChanged(object sender, EventArgs e) {
			this.SetNodes();
		}
		/// <summary>
		/// Fills the joint combo with the end joints that DbGenericMember returns for the current
		/// member text; it runs on a member change and from Select.
		/// </summary>
		private void SetNodes() {
			ArrayList nodes = DbGenericMember.GetMemberEndJointsBySkippingJointFlexibleMembers(cmbMember.Text);
			// Clearing the joint avoids keeping one that belongs to the previously chosen member.
			cmbNode.Text = null;
			cmbNode.Items.Clear();
			cmbNode.Items.AddRange(nodes.ToArray());
		}
		private void cmbMember_SelectedIndexChanged_1(object sender, EventArgs e) {
			this.SetNodes();
		}

		/// <summary>
		/// Prefills the safety factor box for the chosen member end with the value of a matching
		/// row if one exists, else the typed default, else the file's default when the typed
		/// default is not a number.
		/// </summary>
		private void cmbNode_SelectedIndexChanged(object sender, EventArgs e) {
			string text = cmbMember.Text + "-" + cmbNode.Text;
			// With no row for this member end, the default value is offered as the starting safety
			// factor.
			float sfValue;
			if (!Single.TryParse(txtDefault.Text, out sfValue)) {
				sfValue = FatSfFile.DefaultValue;
			}
			foreach (ListViewItem item in lvwData.Items) {
				if (text.Equals(item.SubItems[0].Text)) {
					sfValue = Single.Parse(item.SubItems[1].Text);
					break;
				}
			}
			txtSF.Text = ObjectUtil.ToDisplayStringShort(sfValue.ToString());
		}

        /// <summary>
        /// Releases the designer components before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		// <summary>
        /// DESIGNER SUPPORT METHOD.
        /// </summary>
        private void InitializeComponent()
		{
			this.btnMember = new System.Windows.Forms.Button();
			this.btnNode = new System.Windows.Forms.Button();
			this.cmbNode = new System.Windows.Forms.ComboBox();
			this.cmbMember = new System.Windows.Forms.ComboBox();
			this.txtSF = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDefault = new System.Windows.Forms.TextBox();
            this.pnlAdd.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlAdd
            // 
            this.pnlAdd.Controls.Add(this.txtDefault);
            this.pnlAdd.Controls.Add(this.label1);
            this.pnlAdd.Controls.Add(this.btnMember);
            this.pnlAdd.Controls.Add(this.btnNode);
            this.pnlAdd.Controls.Add(this.cmbNode);
            this.pnlAdd.Controls.Add(this.cmbMember);
            this.pnlAdd.Controls.Add(this.txtSF);
            this.pnlAdd.Controls.Add(this.label5);
            this.pnlAdd.Margin = new System.Windows.Forms.Padding(2);
            this.pnlAdd.Size = new System.Drawing.Size(331, 128);
            this.pnlAdd.Controls.SetChildIndex(this.btnAdd, 0);
            this.pnlAdd.Controls.SetChildIndex(this.btnRemove, 0);
            this.pnlAdd.Controls.SetChildIndex(this.btnReplace, 0);
            this.pnlAdd.Controls.SetChildIndex(this.label5, 0);
            this.pnlAdd.Controls.SetChildIndex(this.txtSF, 0);
            this.pnlAdd.Controls.SetChildIndex(this.cmbMember, 0);
            this.pnlAdd.Controls.SetChildIndex(this.cmbNode, 0);
            this.pnlAdd.Controls.SetChildIndex(this.btnNode, 0);
            this.pnlAdd.Controls.SetChildIndex(this.btnMember, 0);
            this.pnlAdd.Controls.SetChildIndex(this.label1, 0);
            this.pnlAdd.Controls.SetChildIndex(this.txtDefault, 0);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(14, 98);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(2);
            this.btnAdd.Size = new System.Drawing.Size(52, 19);
            // 
            // lvwData
            // 
            this.lvwData.Margin = new System.Windows.Forms.Padding(2);
            this.lvwData.Size = new System.Drawing.Size(331, 99);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(173, 98);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(2);
            this.btnRemove.Size = new System.Drawing.Size(52, 19);
            // 
            // btnReplace
            // 
            this.btnReplace.Location = new System.Drawing.Point(93, 98);
            this.btnReplace.Margin = new System.Windows.Forms.Padding(2);
            this.btnReplace.Size = new System.Drawing.Size(54, 19);
            // 
            // btnMember
            // 
            this.btnMember.Location = new System.Drawing.Point(16, 40);
            this.btnMember.Margin = new System.Windows.Forms.Padding(2);
            this.btnMember.Name = "btnMember";
            this.btnMember.Size = new System.Drawing.Size(109, 20);
            this.btnMember.TabIndex = 71;
            this.btnMember.Text = "Member Name";
            this.btnMember.UseVisualStyleBackColor = true;
            // 
            // btnNode
            // 
            this.btnNode.Location = new System.Drawing.Point(144, 40);
            this.btnNode.Margin = new System.Windows.Forms.Padding(2);
            this.btnNode.Name = "btnNode";
            this.btnNode.Size = new System.Drawing.Size(78, 20);
            this.btnNode.TabIndex = 70;
            this.btnNode.Text = "Joint Name";
            this.btnNode.UseVisualStyleBackColor = true;
            // 
            // cmbNode
            // 
            this.cmbNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNode.FormattingEnabled = true;
            this.cmbNode.Location = new System.Drawing.Point(144, 67);
            this.cmbNode.Margin = new System.Windows.Forms.Padding(2);
            this.cmbNode.Name = "cmbNode";
            this.cmbNode.Size = new System.Drawing.Size(79, 21);
            this.cmbNode.TabIndex = 69;
            this.cmbNode.SelectedIndexChanged += new System.EventHandler(this.cmbNode_SelectedIndexChanged);
            // 
            // cmbMember
            // 
            this.cmbMember.FormattingEnabled = true;
            this.cmbMember.Location = new System.Drawing.Point(16, 67);
            this.cmbMember.Margin = new System.Windows.Forms.Padding(2);
            this.cmbMember.Name = "cmbMember";
            this.cmbMember.Size = new System.Drawing.Size(110, 21);
            this.cmbMember.TabIndex = 68;
            this.cmbMember.SelectedIndexChanged += new System.EventHandler(this.cmbMember_SelectedIndexChanged_1);
            // 
            // txtSF
            // 
            this.txtSF.Location = new System.Drawing.Point(238, 69);
            this.txtSF.Margin = new System.Windows.Forms.Padding(2);
            this.txtSF.Name = "txtSF";
            this.txtSF.Size = new System.Drawing.Size(71, 20);
            this.txtSF.TabIndex = 67;
            this.txtSF.Text = "1.0";
            this.txtSF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(236, 40);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 20);
            this.label5.TabIndex = 66;
            this.label5.Text = "Safety Factor";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(18, 7);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 20);
            this.label1.TabIndex = 72;
            this.label1.Text = "Default Value";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtDefault
            // 
            this.txtDefault.Location = new System.Drawing.Point(144, 10);
            this.txtDefault.Margin = new System.Windows.Forms.Padding(2);
            this.txtDefault.Name = "txtDefault";
            this.txtDefault.Size = new System.Drawing.Size(79, 20);
            this.txtDefault.TabIndex = 73;
            this.txtDefault.Text = "1.0";
            this.txtDefault.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // FrmEditFatigueSfData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(331, 259);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmEditFatigueSfData";
            this.Text = "Fatigue Safety Factor Data";
            this.Load += new System.EventHandler(this.FrmEditFatigueSfData_Load);
            this.pnlAdd.ResumeLayout(false);
            this.pnlAdd.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
