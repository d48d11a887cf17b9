/*
 * Edits one gap element record in a dialog. Set fills the node, material and contact-plane lists,
 * then loads a DbGapElement by name into DB. ConvertFromDB copies the stored element onto the
 * controls, and SetFromScreen copies the controls back onto any element passed in. Add and Replace
 * are checked first by IsDataGood, which builds a temporary element. IsDataChanged and CallEI
 * apply the screen to copies, so only the base save path changes the stored element. DB,
 * EntityName and dbMat are shared by all handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Forms
{
	public class FrmDbGapElement : FrmDbEntityInGroup
	{
		/// <summary>
		/// Kept for the form's lifetime so the material list can be refilled after the material
		/// editor closes.
		/// </summary>
		private DbGapMaterial	dbMat = new DbGapMaterial();

		private TextBox     txtSeaStarId;
		private Button      btnGroup;
		private Label       lblSeaStarId;
		private ComboBox cmbNodeN;
		private Button btnNodeN;
		private ComboBox cmbMaterial;
		private Button btnMaterial;
		private ComboBox cmbContactPlane;
		private Label label1;
		private Label label2;
		private TextBox txtTolerance;
		private ComboBox cmbPrintResult;
		private Button btnContactPlane;
		private ComboBox cmbNodeM;
		private Button btnNodeM;
		private Button btnEIGap;
		private System.ComponentModel.Container components = null;

		public FrmDbGapElement()
		{
			Initialization(null);
		}

		public FrmDbGapElement(string memberName)
		{
			Initialization(memberName);
		}

		/// <summary>
		/// Blocks until the user closes the dialog, then discards the form.
		/// </summary>
		public static void ShowDialog(String gapName, Form parent)
		{
			FrmDbGapElement form = new FrmDbGapElement(gapName);
			form.ShowDialog(parent);
			return;
		}

		private void Initialization(string memberName)
		{
			// Controls must exist before Set fills their lists and loads the element.
			InitializeComponent();
			Set(memberName);
			return;
		}

		/// <summary>
		/// The lists are filled before DB is replaced, so values later loaded from the element can
		/// match list entries.
		/// </summary>
		public override void Set(string memberName)
		{
			DbScreen.Node.PopulateCombo(cmbNodeN);
			DbScreen.Node.PopulateCombo(cmbNodeM);
			dbMat.PopulateCombo(cmbMaterial);
			DbScreen.GapContactPln.PopulateCombo(cmbContactPlane);
			this.EntityName = memberName;
			this.DB = new DbGapElement(memberName);
		}

		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases the component container; the base class still runs
			// in both cases.
			if (disposing)
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Script

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtSeaStarId = new System.Windows.Forms.TextBox();
			this.btnGroup = new System.Windows.Forms.Button();
			this.lblSeaStarId = new System.Windows.Forms.Label();
			this.cmbNodeN = new System.Windows.Forms.ComboBox();
			this.btnNodeN = new System.Windows.Forms.Button();
			this.cmbMaterial = new System.Windows.Forms.ComboBox();
			this.btnMaterial = new System.Windows.Forms.Button();
			this.cmbContactPlane = new System.Windows.Forms.ComboBox();
			this.btnContactPlane = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.txtTolerance = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbPrintResult = new System.Windows.Forms.ComboBox();
			this.cmbNodeM = new System.Windows.Forms.ComboBox();
			this.btnNodeM = new System.Windows.Forms.Button();
			this.btnEIGap = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// pnlDbButtons
			// 
			this.pnlDbButtons.Location = new System.Drawing.Point(0, 254);
			this.pnlDbButtons.Size = new System.Drawing.Size(470, 64);
			// 
			// cmbNames
			// 
			this.cmbNames.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.cmbNames.Location = new System.Drawing.Point(52, 9);
			this.cmbNames.Size = new System.Drawing.Size(161, 21);
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(7, 8);
			this.lblName.Size = new System.Drawing.Size(40, 21);
			// 
			// btnQuery
			// 
			this.btnQuery.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnQuery.Location = new System.Drawing.Point(235, 8);
			this.btnQuery.Size = new System.Drawing.Size(24, 23);
			this.btnQuery.TabIndex = 51;
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			// 
			// txtSeaStarId
			// 
			this.txtSeaStarId.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.txtSeaStarId.BackColor = System.Drawing.SystemColors.Control;
			this.txtSeaStarId.Location = new System.Drawing.Point(411, 8);
			this.txtSeaStarId.Name = "txtSeaStarId";
			this.txtSeaStarId.Size = new System.Drawing.Size(51, 20);
			this.txtSeaStarId.TabIndex = 46;
			this.txtSeaStarId.Text = "1";
			this.txtSeaStarId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnGroup
			// 
			this.btnGroup.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnGroup.Location = new System.Drawing.Point(273, 8);
			this.btnGroup.Name = "btnGroup";
			this.btnGroup.Size = new System.Drawing.Size(48, 23);
			this.btnGroup.TabIndex = 47;
			this.btnGroup.Text = "Group";
			this.btnGroup.Click += new System.EventHandler(this.btnGroup_Click);
			// 
			// lblSeaStarId
			// 
			this.lblSeaStarId.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lblSeaStarId.Location = new System.Drawing.Point(341, 6);
			this.lblSeaStarId.Name = "lblSeaStarId";
			this.lblSeaStarId.Size = new System.Drawing.Size(64, 23);
			this.lblSeaStarId.TabIndex = 45;
			this.lblSeaStarId.Text = "SeaStar Id";
			this.lblSeaStarId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbNodeN
			// 
			this.cmbNodeN.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.cmbNodeN.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbNodeN.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbNodeN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNodeN.Location = new System.Drawing.Point(216, 48);
			this.cmbNodeN.MaxDropDownItems = 20;
			this.cmbNodeN.Name = "cmbNodeN";
			this.cmbNodeN.Size = new System.Drawing.Size(175, 21);
			this.cmbNodeN.Sorted = true;
			this.cmbNodeN.TabIndex = 85;
			// 
			// btnNodeN
			// 
			this.btnNodeN.Location = new System.Drawing.Point(16, 48);
			this.btnNodeN.Name = "btnNodeN";
			this.btnNodeN.Size = new System.Drawing.Size(160, 24);
			this.btnNodeN.TabIndex = 84;
			this.btnNodeN.Text = "Structure Node (N)";
			this.btnNodeN.Click += new System.EventHandler(this.btnNodeN_Click);
			// 
			// cmbMaterial
			// 
			this.cmbMaterial.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.cmbMaterial.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbMaterial.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMaterial.Items.AddRange(new object[] {
															 "A36",
															 "A50"});
			this.cmbMaterial.Location = new System.Drawing.Point(216, 112);
			this.cmbMaterial.MaxDropDownItems = 20;
			this.cmbMaterial.Name = "cmbMaterial";
			this.cmbMaterial.Size = new System.Drawing.Size(175, 21);
			this.cmbMaterial.Sorted = true;
			this.cmbMaterial.TabIndex = 88;
			// 
			// btnMaterial
			// 
			this.btnMaterial.Location = new System.Drawing.Point(16, 112);
			this.btnMaterial.Name = "btnMaterial";
			this.btnMaterial.Size = new System.Drawing.Size(160, 23);
			this.btnMaterial.TabIndex = 87;
			this.btnMaterial.Text = "Material";
			this.btnMaterial.Click += new System.EventHandler(this.btnMaterial_Click);
			// 
			// cmbContactPlane
			// 
			this.cmbContactPlane.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.cmbContactPlane.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbContactPlane.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbContactPlane.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbContactPlane.Items.AddRange(new object[] {
																 "A36",
																 "A50"});
			this.cmbContactPlane.Location = new System.Drawing.Point(216, 80);
			this.cmbContactPlane.MaxDropDownItems = 20;
			this.cmbContactPlane.Name = "cmbContactPlane";
			this.cmbContactPlane.Size = new System.Drawing.Size(175, 21);
			this.cmbContactPlane.Sorted = true;
			this.cmbContactPlane.TabIndex = 90;
			// 
			// btnContactPlane
			// 
			this.btnContactPlane.Location = new System.Drawing.Point(16, 80);
			this.btnContactPlane.Name = "btnContactPlane";
			this.btnContactPlane.Size = new System.Drawing.Size(160, 23);
			this.btnContactPlane.TabIndex = 89;
			this.btnContactPlane.Text = "Contact Plane";
			this.btnContactPlane.Click += new System.EventHandler(this.btnContactPlane_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 144);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(192, 23);
			this.label1.TabIndex = 91;
			this.label1.Text = "Stiffness Formulation Angle (radians)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtTolerance
			// 
			this.txtTolerance.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.txtTolerance.Location = new System.Drawing.Point(216, 144);
			this.txtTolerance.Name = "txtTolerance";
			this.txtTolerance.Size = new System.Drawing.Size(153, 20);
			this.txtTolerance.TabIndex = 92;
			this.txtTolerance.Text = "0.000";
			this.txtTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(19, 176);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(125, 23);
			this.label2.TabIndex = 93;
			this.label2.Text = "Print Result";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbPrintResult
			// 
			this.cmbPrintResult.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.cmbPrintResult.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPrintResult.Items.AddRange(new object[] {
																"No",
																"Yes"});
			this.cmbPrintResult.Location = new System.Drawing.Point(216, 178);
			this.cmbPrintResult.MaxDropDownItems = 20;
			this.cmbPrintResult.Name = "cmbPrintResult";
			this.cmbPrintResult.Size = new System.Drawing.Size(175, 21);
			this.cmbPrintResult.TabIndex = 94;
			// 
			// cmbNodeM
			// 
			this.cmbNodeM.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.cmbNodeM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbNodeM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbNodeM.Location = new System.Drawing.Point(216, 216);
			this.cmbNodeM.MaxDropDownItems = 20;
			this.cmbNodeM.Name = "cmbNodeM";
			this.cmbNodeM.Size = new System.Drawing.Size(175, 21);
			this.cmbNodeM.Sorted = true;
			this.cmbNodeM.TabIndex = 97;
			this.cmbNodeM.SelectedIndexChanged += new System.EventHandler(this.cmbNodeM_SelectedIndexChanged);
			// 
			// btnNodeM
			// 
			this.btnNodeM.Location = new System.Drawing.Point(16, 216);
			this.btnNodeM.Name = "btnNodeM";
			this.btnNodeM.Size = new System.Drawing.Size(160, 24);
			this.btnNodeM.TabIndex = 96;
			this.btnNodeM.Text = "Moving Boundary Node (M)";
			this.btnNodeM.Click += new System.EventHandler(this.btnNodeM_Click);
			// 
			// btnEIGap
			// 
			this.btnEIGap.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnEIGap.Location = new System.Drawing.Point(399, 213);
			this.btnEIGap.Name = "btnEIGap";
			this.btnEIGap.Size = new System.Drawing.Size(59, 24);
			this.btnEIGap.TabIndex = 124;
			this.btnEIGap.Text = "E/I";
			this.btnEIGap.Click += new System.EventHandler(this.btnEIGap_Click);
			// 
			// FrmDbGapElement
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(470, 318);
			this.Controls.Add(this.btnEIGap);
			this.Controls.Add(this.cmbNodeM);
			this.Controls.Add(this.btnNodeM);
			this.Controls.Add(this.cmbPrintResult);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtTolerance);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbContactPlane);
			this.Controls.Add(this.btnContactPlane);
			this.Controls.Add(this.cmbMaterial);
			this.Controls.Add(this.btnMaterial);
			this.Controls.Add(this.cmbNodeN);
			this.Controls.Add(this.btnNodeN);
			this.Controls.Add(this.txtSeaStarId);
			this.Controls.Add(this.btnGroup);
			this.Controls.Add(this.lblSeaStarId);
			this.Name = "FrmDbGapElement";
			this.Text = "Gap Friction Element Information";
			this.Load += new System.EventHandler(this.FrmDbGapElement_Load);
			this.Controls.SetChildIndex(this.cmbNames, 0);
			this.Controls.SetChildIndex(this.lblName, 0);
			this.Controls.SetChildIndex(this.lblSeaStarId, 0);
			this.Controls.SetChildIndex(this.btnGroup, 0);
			this.Controls.SetChildIndex(this.txtSeaStarId, 0);
			this.Controls.SetChildIndex(this.btnQuery, 0);
			this.Controls.SetChildIndex(this.btnNodeN, 0);
			this.Controls.SetChildIndex(this.cmbNodeN, 0);
			this.Controls.SetChildIndex(this.btnMaterial, 0);
			this.Controls.SetChildIndex(this.cmbMaterial, 0);
			this.Controls.SetChildIndex(this.btnContactPlane, 0);
			this.Controls.SetChildIndex(this.cmbContactPlane, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.txtTolerance, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.cmbPrintResult, 0);
			this.Controls.SetChildIndex(this.pnlDbButtons, 0);
			this.Controls.SetChildIndex(this.btnNodeM, 0);
			this.Controls.SetChildIndex(this.cmbNodeM, 0);
			this.Controls.SetChildIndex(this.btnEIGap, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#endregion

		/// <summary>
		/// Typed view of DB; returns null when DB is null.
		/// </summary>
		public DbGapElement GapElemDB
		{
			get
			{
				return (DbGapElement)this.DB;
			}
		}

		public override bool ConvertToDB()
		{
			// The name is copied before the fields, so the saved element carries the current
			// EntityName.
			DbGapElement dbGap = (DbGapElement)DB;
			// With no element loaded there is nothing to save, so the base caller gets false.
			if (dbGap == null) return false;
			dbGap.Name = EntityName;
			return SetFromScreen(dbGap.GapElem);
		}

		protected override bool SetFromScreen(object obj)
		{
			// Callers pass either a DrGapElement or a GapElement copy, so the cast is to the
			// common GapElement type.
			GapElement eObj = (GapElement) obj;

			// A conversion error shows a message and returns false. Fields assigned before the
			// failing one keep their new values.
			try
			{
				eObj.Node1N = FrmDb.ToString(cmbNodeN.Text);
				eObj.Mat = FrmDb.ToString(cmbMaterial.Text);
				eObj.ContactPlane = FrmDb.ToString(cmbContactPlane.Text);
				eObj.Tola = FrmDb.ToDouble(txtTolerance.Text);
				// Index 1 is "Yes" in the item list, so the order of the Print Result items must
				// stay No, Yes.
				eObj.PrintOutput = (cmbPrintResult.SelectedIndex == 1);
				// Assigned last, so if any earlier conversion throws, this field keeps its
				// previous value.
				eObj.Node4M = FrmDb.ToString(cmbNodeM.Text);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Skip bad input data: " + ex.ToString(), "Bad Data");
				return false;
			}
			return true;
		}

		public override void ConvertFromDB()
		{
			DbGapElement dbGap = GapElemDB;
			// Leaves the controls as they are when no element is loaded.
			if (dbGap == null) return;
            this.EntityName = dbGap.Name;
            DrGapElement gap = dbGap.GapElem;
            DbEntity.Restore(gap);
			// The id box is only filled here; SetFromScreen never reads it, so edits to it are
			// neither saved nor seen by IsDataChanged.
			txtSeaStarId.Text = FrmDb.ToDisplayString(gap.ObjectNumber);
			cmbNodeN.Text = FrmDb.ToDisplayString(gap.Node1N);
			cmbMaterial.Text = FrmDb.ToDisplayString(gap.Mat);
			cmbContactPlane.Text = FrmDb.ToDisplayString(gap.ContactPlane);
			txtTolerance.Text = FrmDb.ToDisplayString(gap.Tola);
			// This must mirror SetFromScreen: true selects index 1 ("Yes").
			cmbPrintResult.SelectedIndex = (gap.PrintOutput) ? 1 : 0;
			cmbNodeM.Text = FrmDb.ToDisplayString(gap.Node4M);
		}

		public override bool IsDataChanged(bool showDifference)
		{
			DbGapElement dbGapElem = (DbGapElement)DB;
			// No loaded element counts as unchanged, which lets CallEI pass this check and then
			// stop at its own null test.
			if (dbGapElem == null)
			{
				return false;
			}
			GapElement oldgapElem = dbGapElem.GapElem;
			// The screen is applied to a copy of the stored element and the two are compared. If
			// SetFromScreen fails partway, the fields set before the failure still count in the
			// comparison.
			GapElement gapElem = new GapElement(oldgapElem);
			// The result of SetFromScreen is ignored here, and a failed conversion also shows its
			// message box during this check.
			SetFromScreen(gapElem);
			return !gapElem.EqualD(oldgapElem);
		}

		private void btnMaterial_Click(object sender, System.EventArgs e)
		{
			// The name is kept before the editor opens, because the list is refilled afterwards
			// and the selection is put back from it.
			string name = cmbMaterial.Text;
			FrmDbGapMaterial modal = new FrmDbGapMaterial(name);
			modal.ShowDialog(this);
			// Refilling clears the typed text, so the saved name is written back on the next line;
			// if the editor removed that name, nothing is selected in this list.
			dbMat.PopulateCombo(cmbMaterial);
			cmbMaterial.Text = name;
		}

		private void FrmDbGapElement_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// The base add runs only after validation succeeds.
		/// </summary>
		protected override void btnAdd_Click(object sender, System.EventArgs e)
		{
			// A failed check returns without calling the base handler, so nothing is added.
			if (IsDataGood() == true)
				base.btnAdd_Click (sender, e);
		}

		/// <summary>
		/// The base replace runs only after validation succeeds.
		/// </summary>
		protected override void btnReplace_Click(object sender, System.EventArgs e)
		{
			if (IsDataGood() == true)
				base.btnReplace_Click (sender, e);		
		}

		/// <summary>
		/// This checks a throwaway element, so a rejected add or replace leaves DB untouched.
		/// </summary>
		public bool IsDataGood()
		{
			// A new element is filled from the screen, so a failed check leaves DB as it is.
			DrGapElement tempGapElem = new DrGapElement();
			if (SetFromScreen(tempGapElem) == false)
				return false;
			// The group is found from the element's own name. An invalid group name stops the save
			// with no message from this method.
			string groupName = GroupBase.GetGroupNameWithDash(EntityName);
			DrGroup group = DbStatic.Group.GetGroupIfNameValid(groupName);
			if (group == null)
			{
				return false;
			}
			// Only groups whose ElementType is 4 are accepted; any other value stops the save with
			// a message.
			if (group.ElementType != 4)
			{
				MessageBox.Show("Group " + groupName + " is not a Gap Element type."
					, "Invalid Data!");
				return false;
			}
			// The moving boundary node is not required, so an empty M node passes.
			if (tempGapElem.Node1N == null || tempGapElem.Node1N.Trim().Length== 0)
			{
				MessageBox.Show("No node is specified.", "Invalid Data!");
				return false;
			}
			if (tempGapElem.Mat == null || tempGapElem.Mat.Trim().Length== 0)
			{
				MessageBox.Show("No material specified.", "Invalid Data!");
				return false;
			}
			if (tempGapElem.ContactPlane == null || tempGapElem.ContactPlane.Trim().Length== 0)
			{
				MessageBox.Show("No contact plane is specified.", "Invalid Data!");
				return false;
			}
			return true;
		}

		private void btnContactPlane_Click(object sender, System.EventArgs e)
		{
			// This follows the same rule as the material editor: remember the name, refill the
			// list, then select the name again.
			string name = cmbContactPlane.Text;
			FrmDbGapContactPlane modal = new FrmDbGapContactPlane(name);
			modal.ShowDialog(this);
			// Uses the same shared contact-plane list source as Set, so both show the same
			// entries.
			DbScreen.GapContactPln.PopulateCombo(cmbContactPlane);
			cmbContactPlane.Text = name;
		}

		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			NameQuery_Click(sender, e);
		}

		private void btnGroup_Click(object sender, System.EventArgs e)
		{
			// Opens the group editor on the group taken from the element name; nothing on this
			// form is refreshed afterwards.
			FrmDbGroup modal = new FrmDbGroup(GroupBase.GetGroupName(EntityName));
			modal.ShowDialog(this);
			return;
		}

		private void btnNodeN_Click(object sender, System.EventArgs e)
		{
			// The node editor gets the node name typed in the N box and the element currently held
			// in DB.
			FrmDbNode.ShowDialog(cmbNodeN.Text, this, (Entity)DB.ODr);
		}

		private void btnNodeM_Click(object sender, System.EventArgs e)
		{
			// Same as the N button, but for the name in the M box.
			FrmDbNode.ShowDialog(cmbNodeM.Text, this, (Entity)DB.ODr);
		}

		private void cmbNodeM_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		private void btnEIGap_Click(object sender, System.EventArgs e)
		{
			// The property-list label tells the import/export screen which set of gap properties
			// to handle.
			CallEI(CapView.Util.CapPropList.IEF_GAP_BASICS);
		}

		void CallEI(string label)
		{
			// Unsaved edits block this option, so the import/export screen only ever starts from
			// the element as stored.
			if (IsDataChanged(true) == true)
			{
				MessageBox.Show("Data have been modified. You must save or discard the modified data before you can use this option.");
				return;
			}
			DbGapElement dbGapElem = (DbGapElement)DB;
			if (dbGapElem == null)
			{
				return;
			}
			// The screen values are applied to a copy, so the stored element is not changed here.
			DrGapElement gapElem = new DrGapElement(dbGapElem.GapElem);
			SetFromScreen(gapElem);
			FrmImportComponent modal = new FrmImportComponent
				(7, label, gapElem);
			modal.ShowDialog(this);
			// The import/export screen can change the database, so the node, material and contact
			// plane lists are refilled and the element is reloaded before the fields are shown
			// again.
			Set(EntityName);
			ConvertFromDB();
		}

	}
}
