/*
 * Adds PSAS pile elements to the model. The soil group, name, diameter, free-field node, direction
 * node and tip flag come from the controls, and the pile node is the node last selected in the
 * view. Add copies the controls into the static fields through SetFromScreen, checks them, and
 * writes a DrPileElem through DbPileElem. It then pushes the new name onto the inherited undoList
 * and redraws the screen. The Undo button pops the newest entry and deletes those elements. Load
 * fills the combo boxes before SetToScreen restores the saved entries.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms {

	/// <summary>
	/// Add form for a PSAS element.
	/// </summary>
	public class FrmAddPSAS : FrmAdd {
		/// <summary>
		/// Holds the element from the previous Add between calls, so the duplicate-pile check in
		/// Add can compare against it before it is replaced.
		/// </summary>
		private DbPileElem dbPileElem = new DbPileElem();
		/// <summary>
		/// Used only to create the soil group when it does not exist yet.
		/// </summary>
		private DbGroup dbGroup = new DbGroup();
		private System.Windows.Forms.Label lblInstruction;
		private System.Windows.Forms.Button btnDone;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnMemberQuery;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnNodeI;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Label lblUnit;
		private System.Windows.Forms.ComboBox cmbNodeDir;
		private System.Windows.Forms.ComboBox cmbNodeFree;
		private System.Windows.Forms.TextBox txtPileDiameter;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnGetFreeNode;
		private System.Windows.Forms.Button btnGetDirNode;
		private System.Windows.Forms.CheckBox chkTip;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnEditGroup;
		private System.Windows.Forms.ComboBox cmbSoilGroup;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Static so the last entries survive closing the dialog and are restored by SetToScreen
		/// the next time it opens.
		/// </summary>
		private static string nodeFree;
		private static string nodeDir;
		private static string nameOnly;
		private static string pileDiameterStr;
		private static bool isTip;

		/// <summary>
		/// Construct an empty member add form.
		/// </summary>
		public FrmAddPSAS(IAddAction parent)
			: base(parent) {
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		///<summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		///</summary>
		private void InitializeComponent()
		{
			this.lblInstruction = new System.Windows.Forms.Label();
			this.btnDone = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnEditGroup = new System.Windows.Forms.Button();
			this.cmbSoilGroup = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnGetDirNode = new System.Windows.Forms.Button();
			this.btnGetFreeNode = new System.Windows.Forms.Button();
			this.lblUnit = new System.Windows.Forms.Label();
			this.chkTip = new System.Windows.Forms.CheckBox();
			this.cmbNodeDir = new System.Windows.Forms.ComboBox();
			this.button1 = new System.Windows.Forms.Button();
			this.cmbNodeFree = new System.Windows.Forms.ComboBox();
			this.btnNodeI = new System.Windows.Forms.Button();
			this.txtPileDiameter = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnMemberQuery = new System.Windows.Forms.Button();
			this.txtName = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnUndo = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblInstruction
			// 
			this.lblInstruction.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblInstruction.Location = new System.Drawing.Point(8, 274);
			this.lblInstruction.Name = "lblInstruction";
			this.lblInstruction.Size = new System.Drawing.Size(326, 52);
			this.lblInstruction.TabIndex = 1;
			this.lblInstruction.Text = "Instructions: <Shift> click Left Mouse Button to select the pile node, then click" +
    " <Shift> Right Mouse Button to add. ";
			// 
			// btnDone
			// 
			this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnDone.Location = new System.Drawing.Point(128, 338);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(75, 23);
			this.btnDone.TabIndex = 2;
			this.btnDone.Text = "Done";
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnEditGroup);
			this.groupBox1.Controls.Add(this.cmbSoilGroup);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.btnGetDirNode);
			this.groupBox1.Controls.Add(this.btnGetFreeNode);
			this.groupBox1.Controls.Add(this.lblUnit);
			this.groupBox1.Controls.Add(this.chkTip);
			this.groupBox1.Controls.Add(this.cmbNodeDir);
			this.groupBox1.Controls.Add(this.button1);
			this.groupBox1.Controls.Add(this.cmbNodeFree);
			this.groupBox1.Controls.Add(this.btnNodeI);
			this.groupBox1.Controls.Add(this.txtPileDiameter);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.btnMemberQuery);
			this.groupBox1.Controls.Add(this.txtName);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Location = new System.Drawing.Point(16, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(319, 251);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "PSAS Data";
			// 
			// btnEditGroup
			// 
			this.btnEditGroup.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnEditGroup.Location = new System.Drawing.Point(259, 32);
			this.btnEditGroup.Name = "btnEditGroup";
			this.btnEditGroup.Size = new System.Drawing.Size(40, 23);
			this.btnEditGroup.TabIndex = 94;
			this.btnEditGroup.Text = "Edit";
			this.btnEditGroup.Click += new System.EventHandler(this.btnEditGroup_Click);
			// 
			// cmbSoilGroup
			// 
			this.cmbSoilGroup.FormattingEnabled = true;
			this.cmbSoilGroup.Location = new System.Drawing.Point(112, 34);
			this.cmbSoilGroup.Name = "cmbSoilGroup";
			this.cmbSoilGroup.Size = new System.Drawing.Size(136, 21);
			this.cmbSoilGroup.TabIndex = 93;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 34);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 16);
			this.label2.TabIndex = 92;
			this.label2.Text = "Soil Group";
			// 
			// btnGetDirNode
			// 
			this.btnGetDirNode.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnGetDirNode.Location = new System.Drawing.Point(256, 167);
			this.btnGetDirNode.Name = "btnGetDirNode";
			this.btnGetDirNode.Size = new System.Drawing.Size(40, 23);
			this.btnGetDirNode.TabIndex = 91;
			this.btnGetDirNode.Text = "Get";
			this.btnGetDirNode.Click += new System.EventHandler(this.btnGetDirNode_Click);
			// 
			// btnGetFreeNode
			// 
			this.btnGetFreeNode.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnGetFreeNode.Location = new System.Drawing.Point(256, 132);
			this.btnGetFreeNode.Name = "btnGetFreeNode";
			this.btnGetFreeNode.Size = new System.Drawing.Size(40, 23);
			this.btnGetFreeNode.TabIndex = 90;
			this.btnGetFreeNode.Text = "Get";
			this.btnGetFreeNode.Click += new System.EventHandler(this.btnGetFreeNode_Click);
			// 
			// lblUnit
			// 
			this.lblUnit.Location = new System.Drawing.Point(256, 96);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(24, 16);
			this.lblUnit.TabIndex = 89;
			this.lblUnit.Text = "Ft";
			// 
			// chkTip
			// 
			this.chkTip.Location = new System.Drawing.Point(24, 208);
			this.chkTip.Name = "chkTip";
			this.chkTip.Size = new System.Drawing.Size(200, 24);
			this.chkTip.TabIndex = 88;
			this.chkTip.Text = "Tip";
			// 
			// cmbNodeDir
			// 
			this.cmbNodeDir.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbNodeDir.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbNodeDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNodeDir.Location = new System.Drawing.Point(144, 168);
			this.cmbNodeDir.Name = "cmbNodeDir";
			this.cmbNodeDir.Size = new System.Drawing.Size(104, 21);
			this.cmbNodeDir.Sorted = true;
			this.cmbNodeDir.TabIndex = 87;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(16, 168);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(112, 24);
			this.button1.TabIndex = 86;
			this.button1.Text = "Direction Node";
			// 
			// cmbNodeFree
			// 
			this.cmbNodeFree.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbNodeFree.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbNodeFree.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNodeFree.Location = new System.Drawing.Point(144, 132);
			this.cmbNodeFree.Name = "cmbNodeFree";
			this.cmbNodeFree.Size = new System.Drawing.Size(104, 21);
			this.cmbNodeFree.Sorted = true;
			this.cmbNodeFree.TabIndex = 85;
			// 
			// btnNodeI
			// 
			this.btnNodeI.Location = new System.Drawing.Point(16, 132);
			this.btnNodeI.Name = "btnNodeI";
			this.btnNodeI.Size = new System.Drawing.Size(112, 24);
			this.btnNodeI.TabIndex = 84;
			this.btnNodeI.Text = "Free-Field Node";
			// 
			// txtPileDiameter
			// 
			this.txtPileDiameter.Location = new System.Drawing.Point(112, 96);
			this.txtPileDiameter.Name = "txtPileDiameter";
			this.txtPileDiameter.Size = new System.Drawing.Size(136, 20);
			this.txtPileDiameter.TabIndex = 65;
			this.txtPileDiameter.Text = "0.0";
			this.txtPileDiameter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 96);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 16);
			this.label1.TabIndex = 64;
			this.label1.Text = "Pile Diameter";
			// 
			// btnMemberQuery
			// 
			this.btnMemberQuery.Location = new System.Drawing.Point(256, 64);
			this.btnMemberQuery.Name = "btnMemberQuery";
			this.btnMemberQuery.Size = new System.Drawing.Size(24, 23);
			this.btnMemberQuery.TabIndex = 59;
			this.btnMemberQuery.Text = "?";
			this.btnMemberQuery.Click += new System.EventHandler(this.btnMemberQuery_Click);
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(112, 64);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(136, 20);
			this.txtName.TabIndex = 56;
			this.txtName.Text = "1001";
			this.txtName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 64);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 16);
			this.label4.TabIndex = 55;
			this.label4.Text = "New PSAS Name";
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAdd.Location = new System.Drawing.Point(16, 338);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.TabIndex = 9;
			this.btnAdd.Text = "Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnUndo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnUndo.Location = new System.Drawing.Point(232, 338);
			this.btnUndo.Name = "btnUndo";
			this.btnUndo.Size = new System.Drawing.Size(75, 23);
			this.btnUndo.TabIndex = 10;
			this.btnUndo.Text = "Undo";
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// FrmAddPSAS
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnDone;
			this.ClientSize = new System.Drawing.Size(347, 367);
			this.ControlBox = false;
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.lblInstruction);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAddPSAS";
			this.Text = "Add PSAS Element";
			this.Load += new System.EventHandler(this.FrmAddPSAS_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
		#region user events
		/// <summary>
		/// This dialog sets CancelButton to btnDone and hides the control box, so pressing Escape
		/// also runs this handler and saves the fields.
		/// </summary>
		private void btnDone_Click(object sender, System.EventArgs e) {
			// Stops here when the base check returns false, so the fields are not saved and the
			// dialog stays open.
			if (!btnDone_Click()) {
				return;
			}
			this.SetFromScreen();
			this.Close();
		}
		/// <summary>
		/// The node lists must be filled before SetToScreen, because these combo boxes use
		/// DropDownList style and their Text can only select an item already in the list.
		/// </summary>
		private void FrmAddPSAS_Load(object sender, System.EventArgs e) {
			cmbNodeFree.Items.Clear();
			cmbNodeDir.Items.Clear();
			// Both node lists are filled from the same name array, so either combo box can offer
			// any node.
			object[] ns = DbScreen.Node.GetNameArray();
			cmbNodeFree.Items.AddRange(ns);
			cmbNodeFree.MaxDropDownItems = 20;
			cmbNodeDir.Items.AddRange(ns);
			cmbNodeDir.MaxDropDownItems = 20;
			PopulateSoilGroup();
			SetToScreen();
			// The diameter is typed in this displayed unit, and Add converts it with
			// Unit.ToDbLength.
			lblUnit.Text = Unit.GetLengthUnit();
		}
		/// <summary>
		/// Runs at load and again after the group editor closes. The combo box keeps the default
		/// DropDown style, so the restored text can name a group that is no longer in the list.
		/// </summary>
		private void PopulateSoilGroup() {
			string s = cmbSoilGroup.Text;
			cmbSoilGroup.Items.Clear();
			// Group type 8 is the same type that Add passes when creating the soil group.
			ArrayList list = DbStatic.Group.GetNameList(8);
			cmbSoilGroup.Items.AddRange(list.ToArray());
			// Tries to keep the group that was selected before the list is rebuilt; with no prior
			// text it falls back to the first group when there is one.
			if (s.Length > 0) { 
				cmbSoilGroup.Text = s;
			} else {
				if (cmbSoilGroup.Items.Count > 0) {
					cmbSoilGroup.SelectedIndex = 0;
				}
			}
		}
		/// <summary>
		/// Runs from Done and from Add, so the restored values are the ones from the latest of
		/// those two actions.
		/// </summary>
		private void SetFromScreen() {
			nodeFree = cmbNodeFree.Text;
			nodeDir = cmbNodeDir.Text;
			nameOnly = txtName.Text;
			pileDiameterStr = txtPileDiameter.Text;
			isTip = chkTip.Checked;
		}
		/// <summary>
		/// On the first opening every string field is still null, so the designer defaults "1001"
		/// and "0.0" stay in place.
		/// </summary>
		private void SetToScreen() {
			if (nodeFree != null) {
				cmbNodeFree.Text = nodeFree;
			}
			if (nodeDir != null) {
				cmbNodeDir.Text = nodeDir;
			}
			if (nameOnly != null) {
				txtName.Text = nameOnly;
			}
			if (pileDiameterStr != null) {
				txtPileDiameter.Text = pileDiameterStr;
			}
			// Always assigned, unlike the string fields, because a bool has no unset state and
			// defaults to false.
			chkTip.Checked = isTip;
		}
		public override void Add()
		{
			// Returns without a message box when nothing is selected in the view.
			string nodeLast = DbScreen.GetLastSelectedNodeName();
			if (nodeLast == null) {
				MessageBox.Show("No node selected!", "Error");
				return;
			}
			// Captures the screen values into the static fields first; every check and the new
			// element below read those fields, not the controls.
			SetFromScreen();
			if (nodeFree == null || nodeFree.Length == 0 || 
				nodeDir == null || nodeDir.Length == 0) {
				MessageBox.Show("Please specify both free field and direction nodes!", "Error");
				return;
			}
			// A spring needs three distinct nodes; the pile node comes from the last selection in
			// the view, not from a combo box.
			if (nodeLast.Equals(nodeFree) || nodeLast.Equals(nodeDir) ||
				nodeFree.Equals(nodeDir)) {
				MessageBox.Show("Pile, free field, and direction nodes must be all different.!", "Error");
				return;
			}
			// Asks for confirmation only when the new pile node and tip flag both match the
			// element added just before, since that pair would repeat the previous spring.
			if (dbPileElem.PileElem.NodeJPile != null &&
				dbPileElem.PileElem.NodeJPile.Equals(nodeLast) &&
				dbPileElem.PileElem.IsTip == chkTip.Checked) {
				if (System.Windows.Forms.MessageBox.Show(
					"Do you really want to create a psas element that has the same pile node as the previous one?", 
					"Confirmation", 
					System.Windows.Forms.MessageBoxButtons.YesNo).Equals(System.Windows.Forms.DialogResult.No)) {
					return;
				}
			}

			// The prefix is the group name plus "-", so a length under 2 means the group name came
			// back empty; elements then go under "Soil-".
			string strGroupPrefix = GroupBase.GetGroupName(cmbSoilGroup.Text) + "-";
			if (strGroupPrefix.Length < 2) {
				strGroupPrefix = "Soil-";
			}
			// When this returns false, Add stops and nothing is created.
			if (!dbGroup.CreateNewGroupIfNotExist(strGroupPrefix, 8, true)) {
				return;
			}

			// For example, the prefix "Soil-" and the name box "1001" give the name "Soil-1001".
			string name = strGroupPrefix + nameOnly;
			DrPileElem draft = new DrPileElem();
			draft.NodeIFreeField = nodeFree;
			draft.NodeJPile = nodeLast;
			draft.NodeKAxialDir = nodeDir;
			draft.PileDiamAxial = Unit.ToDbLength(pileDiameterStr);
			// Lateral and axial diameters are kept equal; the dialog has one diameter box.
			draft.PileDiamLateral = draft.PileDiamAxial;
			draft.IsTip = isTip;
			dbPileElem.Name = name;
			dbPileElem.PileElem = draft;

			// Writes the element from the Name and PileElem set just above. dbPileElem keeps this
			// draft for the next call's duplicate check.
			dbPileElem.Add();

			ArrayList arr = new ArrayList();
			arr.Add(name);
			// Each undo entry is a list of names, so one undo step can remove several elements;
			// here each step holds one.
			undoList.Add(arr);

			// Runs only after a successful add and after the undo entry is pushed, so a failed
			// check leaves the name box unchanged.
			incrementMember();
			DbScreen.NewDraw();
		}
		private void incrementMember() {
			// Always steps the name with the "Soil-" prefix, whatever soil group was chosen.
			txtName.Text = dbPileElem.GetNextMemberName("Soil-", txtName.Text);
		}
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			Add();
		}

		private void btnGetFreeNode_Click(object sender, System.EventArgs e)
		{
			// Add always takes the pile node from the latest selection. The free-field and
			// direction nodes therefore have to be fetched with Get before the pile node is
			// selected last.
			cmbNodeFree.Text = DbScreen.GetLastSelectedNodeName();
		}
		/// <summary>
		/// The prefix stays null when no group text is entered. The group editor is shown modally,
		/// and the list is then rebuilt so that any groups added or renamed there appear in it.
		/// </summary>
		private void btnEditGroup_Click(object sender, System.EventArgs e) {
			string strGroupPrefix = null;
			if (cmbSoilGroup.Text != null && cmbSoilGroup.Text.Length > 0) {
				strGroupPrefix = GroupBase.GetGroupName(cmbSoilGroup.Text) + "-";
			}

			FrmDbGroup frm = new FrmDbGroup(strGroupPrefix);
			frm.ShowDialog(this);
			
			PopulateSoilGroup();
		}

		private void btnGetDirNode_Click(object sender, System.EventArgs e)
		{
			cmbNodeDir.Text = DbScreen.GetLastSelectedNodeName();
		}

		private void btnMemberQuery_Click(object sender, System.EventArgs e)
		{
			dbPileElem.ShowAllRecords();
		}

		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			// undoList is shared with the base form and filled only by Add, one name list per
			// addition.
			int index = undoList.Count - 1;
			if (index > -1) {
				ArrayList arr = (ArrayList)undoList[index];
				if (arr.Count > 0) {
					// Puts the removed element's name back in the name box so the next add reuses
					// it.
					txtName.Text = MemberUtil.GetMemberName((string)arr[0]);
				}
				foreach (string name in arr) {
					// Get loads the named record into dbPileElem so that the following Delete acts
					// on that element.
					dbPileElem.Get(name);
					dbPileElem.Delete();
				}
				// Removes only the newest entry, so repeated undos walk back one addition at a
				// time.
				undoList.RemoveAt(index);
				DbScreen.NewDraw();
			} else {
				MessageBox.Show("No change list is left for an undo.", "Information");
			}
		}
		#endregion
	}
}
