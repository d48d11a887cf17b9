/*
 * Selects or reconnects members by their end nodes. Init fills both node lists with nodeNames.
 * SetParametersIn stores the text and search type of each end, which CompareParametersIn and
 * SetParameters then use. Change first checks that every ticked node is in dbNode and shows an
 * error if one is missing. Only after that does it hand over to the base Change.
 */
using System;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select {
	/// <summary>
	/// End nodes of members. Each ticked end must match its name (the * wild card allowed); a change
	/// connects the ticked ends to the named nodes, which must be in the model.
	/// </summary>
	public class SelectMemberConnectivity : SelectMember {
		private CheckBox chkNodeI;
		private CheckBox chkNodeJ;
		private ComboBox cmbNodeI;
		private ComboBox cmbNodeJ;
		/// <summary>
		/// These hold the node texts and search types that SetParametersIn stored, and both the
		/// match and the write read them.
		/// </summary>
		private string nodeI, nodeJ;
		private int searchTypeI, searchTypeJ;

		public SelectMemberConnectivity() {
			InitializeComponent();
		}

		private void InitializeComponent() {
			this.chkNodeI = new System.Windows.Forms.CheckBox();
			this.chkNodeJ = new System.Windows.Forms.CheckBox();
			this.cmbNodeI = new System.Windows.Forms.ComboBox();
			this.cmbNodeJ = new System.Windows.Forms.ComboBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.chkNodeI);
			this.grp.Controls.Add(this.cmbNodeI);
			this.grp.Controls.Add(this.chkNodeJ);
			this.grp.Controls.Add(this.cmbNodeJ);
			this.grp.Size = new System.Drawing.Size(300, 120);
			this.grp.Text = "Member Connectivity";
			// 
			// chkNodeI
			// 
			this.chkNodeI.AutoSize = true;
			this.chkNodeI.Checked = true;
			this.chkNodeI.Location = new System.Drawing.Point(16, 36);
			this.chkNodeI.Name = "chkNodeI";
			this.chkNodeI.Text = "Node I";
			// 
			// cmbNodeI
			// 
			this.cmbNodeI.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbNodeI.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbNodeI.Location = new System.Drawing.Point(112, 34);
			this.cmbNodeI.MaxDropDownItems = 20;
			this.cmbNodeI.Name = "cmbNodeI";
			this.cmbNodeI.Size = new System.Drawing.Size(160, 21);
			this.cmbNodeI.Sorted = true;
			this.cmbNodeI.SelectedIndexChanged += new System.EventHandler(this.cmbNode_SelectedIndexChanged);
			// 
			// chkNodeJ
			// 
			this.chkNodeJ.AutoSize = true;
			this.chkNodeJ.Location = new System.Drawing.Point(16, 72);
			this.chkNodeJ.Name = "chkNodeJ";
			this.chkNodeJ.Text = "Node J";
			// 
			// cmbNodeJ
			// 
			this.cmbNodeJ.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbNodeJ.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbNodeJ.Location = new System.Drawing.Point(112, 70);
			this.cmbNodeJ.MaxDropDownItems = 20;
			this.cmbNodeJ.Name = "cmbNodeJ";
			this.cmbNodeJ.Size = new System.Drawing.Size(160, 21);
			this.cmbNodeJ.Sorted = true;
			this.cmbNodeJ.SelectedIndexChanged += new System.EventHandler(this.cmbNode_SelectedIndexChanged);
			// 
			// SelectMemberConnectivity
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(300, 120);
			this.Name = "SelectMemberConnectivity";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public override string GrpName() { return grp.Text; }

		public override bool CanChange() { return true; }

		public override void Init() {
			// Cleared first so a repeated Init does not list the nodes twice.
			cmbNodeI.Items.Clear();
			cmbNodeI.Items.AddRange(nodeNames);
			cmbNodeJ.Items.Clear();
			cmbNodeJ.Items.AddRange(nodeNames);
			base.Init();
		}

		/// <summary>
		/// With no end ticked there is no criterion, and nothing is selected or changed.
		/// </summary>
		public override bool SetParametersIn(DrGenericMember target) {
			if (!chkNodeI.Checked && !chkNodeJ.Checked) return false;
			nodeI = cmbNodeI.Text;
			nodeJ = cmbNodeJ.Text;
			// GetSearchType takes the text by ref, so a ticked end keeps the text it leaves
			// behind. An unticked end keeps the raw box text and gets the fixed type 5.
			searchTypeI = chkNodeI.Checked ? GetSearchType(ref nodeI) : 5;
			searchTypeJ = chkNodeJ.Checked ? GetSearchType(ref nodeJ) : 5;
			return true;
		}

		public override bool CompareParametersIn(DrGenericMember target, DrGenericMember member) {
			return IsMatched(member.NodeI, nodeI, searchTypeI) && IsMatched(member.NodeJ, nodeJ, searchTypeJ);
		}

		public override bool SetParameters(DrGenericMember from, DrGenericMember member, bool radAbsolute) {
			// Because && stops early, an unticked end is never written, and isSet only shows
			// whether a ticked end changed.
			bool isSet = chkNodeI.Checked && updateData(ref member.NodeI, nodeI);
			if (chkNodeJ.Checked && updateData(ref member.NodeJ, nodeJ)) isSet = true;
			return isSet;
		}

		public override bool Change(bool radAbsolute) {
			// Only this existence check trims the text. SetParameters writes nodeI and nodeJ
			// exactly as SetParametersIn left them.
			if ((chkNodeI.Checked && !dbNode.Contains(cmbNodeI.Text.Trim()))
				|| (chkNodeJ.Checked && !dbNode.Contains(cmbNodeJ.Text.Trim()))) {
				MessageBox.Show("A given end node doesn't exist in the model.", "Data Error");
				return false;
			}
			return base.Change(radAbsolute);
		}

		private void cmbNode_SelectedIndexChanged(object sender, EventArgs e) {
			HighlightAction();
		}
	}
}
