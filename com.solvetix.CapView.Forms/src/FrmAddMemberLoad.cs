/*
 * A Windows Forms dialog that attaches a concentrated or distributed load to the most recently
 * selected member under a chosen load pattern. On load it fills the pattern list, picks the first
 * item of each combo box and relabels the inputs in the current unit system. Any change of type,
 * coordinate system or direction reruns SetAttributes, which updates the value labels and shows or
 * hides the J-end inputs. Add builds the name "<pattern>-<given name>", checks it, makes sure the
 * pattern exists, reads the inputs through SetFromScreen and stores the load through the shared
 * force object. It then records the name in undoList so btnUndo_Click can delete it later, and
 * redraws the screen after each successful add or undo.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;


namespace com.solvetix.CapView.Forms {
	public class FrmAddMemberLoad : FrmAdd {

		#region NET Variables

		private System.Windows.Forms.Label lblInstruction;
		private System.Windows.Forms.Button btnDone;		
		private System.Windows.Forms.Button btnLoadCase;
		private System.Windows.Forms.ComboBox cmbLoadCase;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnMemberQuery;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblMemberName;
		private System.Windows.Forms.GroupBox grpDj;
		private System.Windows.Forms.TextBox txtFj;
		private System.Windows.Forms.Label lblFj;
		private System.Windows.Forms.TextBox txtLength;
		private System.Windows.Forms.Label lblLength;
		private System.Windows.Forms.GroupBox grpDi;
		private System.Windows.Forms.TextBox txtFi;
		private System.Windows.Forms.Label lblFi;
		private System.Windows.Forms.TextBox txtDi;
		private System.Windows.Forms.Label lblDi;
		private System.Windows.Forms.ComboBox cmbDirection;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cmbCoor;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbType;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components = null;
		private UtilG.UnitSystem unit = new UtilG.UnitSystem( UtilG.GS.GetString(Util.CapPropList.UNIT_SYSTEM) );
		/// <summary>
		/// Shared record object used for the existence test in Add, for storing the new load and
		/// for each undo delete; every Get replaces what it holds, so no field of it can be relied
		/// on between calls.
		/// </summary>
		private com.solvetix.CapView.DB.Objects.DbMemberLoad force = new com.solvetix.CapView.DB.Objects.DbMemberLoad();
		private com.solvetix.CapView.DB.Objects.DbNodalForceCase forceCase = new com.solvetix.CapView.DB.Objects.DbNodalForceCase();
		/// <summary>
		/// Fills cmbLoadCase with the load patterns, both when the form loads and again after the
		/// pattern dialog closes.
		/// </summary>
		private com.solvetix.CapView.DB.Objects.DbForceLoadCase MLC = new com.solvetix.CapView.DB.Objects.DbForceLoadCase(1, com.solvetix.CapView.DB.Objects.DbStatic.NFC);
		#endregion NET Variables

		public FrmAddMemberLoad(UtilG.IAddAction parent) : base(parent) { InitializeComponent(); }

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region NET-Designer

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
	      	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddMemberLoad));
            this.lblInstruction = new System.Windows.Forms.Label();
            this.btnDone = new System.Windows.Forms.Button();
            this.cmbLoadCase = new System.Windows.Forms.ComboBox();
            this.btnLoadCase = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnMemberQuery = new System.Windows.Forms.Button();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblMemberName = new System.Windows.Forms.Label();
            this.grpDj = new System.Windows.Forms.GroupBox();
            this.txtFj = new System.Windows.Forms.TextBox();
            this.lblFj = new System.Windows.Forms.Label();
            this.txtLength = new System.Windows.Forms.TextBox();
            this.lblLength = new System.Windows.Forms.Label();
            this.grpDi = new System.Windows.Forms.GroupBox();
            this.txtFi = new System.Windows.Forms.TextBox();
            this.lblFi = new System.Windows.Forms.Label();
            this.txtDi = new System.Windows.Forms.TextBox();
            this.lblDi = new System.Windows.Forms.Label();
            this.cmbDirection = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbCoor = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpDj.SuspendLayout();
            this.grpDi.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInstruction
            // 
            this.lblInstruction.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInstruction.Location = new System.Drawing.Point(8, 254);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(553, 40);
            this.lblInstruction.TabIndex = 2;
            this.lblInstruction.Text = resources.GetString("lblInstruction.Text");
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDone.Location = new System.Drawing.Point(237, 302);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(75, 23);
            this.btnDone.TabIndex = 3;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // cmbLoadCase
            // 
            this.cmbLoadCase.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbLoadCase.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbLoadCase.Location = new System.Drawing.Point(152, 16);
            this.cmbLoadCase.Name = "cmbLoadCase";
            this.cmbLoadCase.Size = new System.Drawing.Size(121, 21);
            this.cmbLoadCase.Sorted = true;
            this.cmbLoadCase.TabIndex = 0;
            // 
            // btnLoadCase
            // 
            this.btnLoadCase.Location = new System.Drawing.Point(16, 16);
            this.btnLoadCase.Name = "btnLoadCase";
            this.btnLoadCase.Size = new System.Drawing.Size(112, 24);
            this.btnLoadCase.TabIndex = 112;
            this.btnLoadCase.Text = "Load Patterns";
            this.btnLoadCase.Click += new System.EventHandler(this.btnLoadCase_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUndo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnUndo.Location = new System.Drawing.Point(397, 302);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(75, 23);
            this.btnUndo.TabIndex = 113;
            this.btnUndo.Text = "Undo";
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAdd.Location = new System.Drawing.Point(65, 302);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 114;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnMemberQuery
            // 
            this.btnMemberQuery.Location = new System.Drawing.Point(517, 53);
            this.btnMemberQuery.Name = "btnMemberQuery";
            this.btnMemberQuery.Size = new System.Drawing.Size(23, 23);
            this.btnMemberQuery.TabIndex = 117;
            this.btnMemberQuery.Text = "?";
            this.btnMemberQuery.Click += new System.EventHandler(this.btnMemberQuery_Click);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(347, 55);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(143, 20);
            this.txtName.TabIndex = 116;
            this.txtName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMemberName
            // 
            this.lblMemberName.Location = new System.Drawing.Point(13, 55);
            this.lblMemberName.Name = "lblMemberName";
            this.lblMemberName.Size = new System.Drawing.Size(329, 38);
            this.lblMemberName.TabIndex = 115;
            this.lblMemberName.Text = "Member Load Given Name (without including the load case " +
                "name above. Default to selected member\'s given name.)";
            // 
            // grpDj
            // 
            this.grpDj.Controls.Add(this.txtFj);
            this.grpDj.Controls.Add(this.lblFj);
            this.grpDj.Controls.Add(this.txtLength);
            this.grpDj.Controls.Add(this.lblLength);
            this.grpDj.Location = new System.Drawing.Point(9, 195);
            this.grpDj.Name = "grpDj";
            this.grpDj.Size = new System.Drawing.Size(548, 42);
            this.grpDj.TabIndex = 123;
            this.grpDj.TabStop = false;
            // 
            // txtFj
            // 
            this.txtFj.Location = new System.Drawing.Point(436, 13);
            this.txtFj.Name = "txtFj";
            this.txtFj.Size = new System.Drawing.Size(105, 20);
            this.txtFj.TabIndex = 97;
            this.txtFj.Text = "0.0";
            this.txtFj.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFj
            // 
            this.lblFj.Location = new System.Drawing.Point(292, 13);
            this.lblFj.Name = "lblFj";
            this.lblFj.Size = new System.Drawing.Size(116, 23);
            this.lblFj.TabIndex = 96;
            this.lblFj.Text = "Force Value (kip)";
            this.lblFj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLength
            // 
            this.txtLength.Location = new System.Drawing.Point(166, 13);
            this.txtLength.Name = "txtLength";
            this.txtLength.Size = new System.Drawing.Size(95, 20);
            this.txtLength.TabIndex = 95;
            this.txtLength.Text = "0.0";
            this.txtLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblLength
            // 
            this.lblLength.Location = new System.Drawing.Point(12, 13);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(157, 23);
            this.lblLength.TabIndex = 94;
            this.lblLength.Text = "Loaded Length (ft)";
            this.lblLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpDi
            // 
            this.grpDi.Controls.Add(this.txtFi);
            this.grpDi.Controls.Add(this.lblFi);
            this.grpDi.Controls.Add(this.txtDi);
            this.grpDi.Controls.Add(this.lblDi);
            this.grpDi.Location = new System.Drawing.Point(8, 149);
            this.grpDi.Name = "grpDi";
            this.grpDi.Size = new System.Drawing.Size(548, 42);
            this.grpDi.TabIndex = 122;
            this.grpDi.TabStop = false;
            // 
            // txtFi
            // 
            this.txtFi.Location = new System.Drawing.Point(437, 13);
            this.txtFi.Name = "txtFi";
            this.txtFi.Size = new System.Drawing.Size(104, 20);
            this.txtFi.TabIndex = 97;
            this.txtFi.Text = "1.0";
            this.txtFi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFi
            // 
            this.lblFi.Location = new System.Drawing.Point(292, 13);
            this.lblFi.Name = "lblFi";
            this.lblFi.Size = new System.Drawing.Size(116, 23);
            this.lblFi.TabIndex = 96;
            this.lblFi.Text = "Force Value (kip)";
            this.lblFi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDi
            // 
            this.txtDi.Location = new System.Drawing.Point(167, 13);
            this.txtDi.Name = "txtDi";
            this.txtDi.Size = new System.Drawing.Size(94, 20);
            this.txtDi.TabIndex = 95;
            this.txtDi.Text = "0.0";
            this.txtDi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblDi
            // 
            this.lblDi.Location = new System.Drawing.Point(12, 13);
            this.lblDi.Name = "lblDi";
            this.lblDi.Size = new System.Drawing.Size(157, 23);
            this.lblDi.TabIndex = 94;
            this.lblDi.Text = "Distance to I End (ft)";
            this.lblDi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbDirection
            // 
            this.cmbDirection.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbDirection.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDirection.Items.AddRange(new object[] {
            "Fx",
            "Fy",
            "Fz"});
            this.cmbDirection.Location = new System.Drawing.Point(445, 110);
            this.cmbDirection.MaxDropDownItems = 20;
            this.cmbDirection.Name = "cmbDirection";
            this.cmbDirection.Size = new System.Drawing.Size(104, 21);
            this.cmbDirection.TabIndex = 121;
            this.cmbDirection.SelectedIndexChanged += new System.EventHandler(this.cmbDirection_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(301, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 24);
            this.label3.TabIndex = 120;
            this.label3.Text = "Load DOF";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbCoor
            // 
            this.cmbCoor.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCoor.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCoor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCoor.Items.AddRange(new object[] {
            "Global"});
            this.cmbCoor.Location = new System.Drawing.Point(142, 111);
            this.cmbCoor.MaxDropDownItems = 20;
            this.cmbCoor.Name = "cmbCoor";
            this.cmbCoor.Size = new System.Drawing.Size(104, 21);
            this.cmbCoor.TabIndex = 119;
            this.cmbCoor.SelectedIndexChanged += new System.EventHandler(this.cmbCoor_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(17, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 24);
            this.label2.TabIndex = 118;
            this.label2.Text = "Coordinate System";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbType
            // 
            this.cmbType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Items.AddRange(new object[] {
            "Concentrated Load",
            "Distributed Load"});
            this.cmbType.Location = new System.Drawing.Point(347, 16);
            this.cmbType.MaxDropDownItems = 20;
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(200, 21);
            this.cmbType.TabIndex = 125;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(301, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 23);
            this.label1.TabIndex = 124;
            this.label1.Text = "Type";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmAddMemberLoad
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(569, 332);
            this.ControlBox = false;
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grpDj);
            this.Controls.Add(this.grpDi);
            this.Controls.Add(this.cmbDirection);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbCoor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnMemberQuery);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblMemberName);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.cmbLoadCase);
            this.Controls.Add(this.btnLoadCase);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.lblInstruction);
            this.Name = "FrmAddMemberLoad";
            this.Text = "Add Member Load";
            this.Load += new System.EventHandler(this.FrmAddMemberLoad_Load);
            this.grpDj.ResumeLayout(false);
            this.grpDj.PerformLayout();
            this.grpDi.ResumeLayout(false);
            this.grpDi.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#region Event Handling

		private void FrmAddMemberLoad_Load(object sender, System.EventArgs e) {
			cmbLoadCase.MaxDropDownItems = 20;
			MLC.PopulateComboBox(cmbLoadCase);
			// Setting these indexes raises SelectedIndexChanged, so SetAttributes runs here as
			// well, before the length labels below are rebuilt.
			cmbType.SelectedIndex = 0;
			cmbDirection.SelectedIndex = 0;
			cmbCoor.SelectedIndex = 0;
			// Labels are rebuilt from the user's unit system; the designer text shows kip and ft
			// only as defaults.
			lblDi.Text = "Distance to I End (" + Unit.GetLengthUnit() + ")";
			lblLength.Text = "Load Length (" + Unit.GetLengthUnit() + ")";
			SetAttributes();
		}

        /// <summary>
        /// Builds the I-end value label from the load type and direction, then copies it to the
        /// J-end label so both always show the same unit; for example Distributed Load with Fy
        /// gives "Force Value (" plus the force-per-length unit plus ")".
        /// </summary>
        void SetAttributes()
        {
			lblFi.Text = "Force Value (";
			if (cmbType.SelectedIndex == 0)
            {
				// Indexes 0 to 2 are force directions; only three items exist now, so the moment
				// branch is reached only if more items are added to cmbDirection.
				if (cmbDirection.SelectedIndex < 3)
					lblFi.Text = lblFi.Text + Unit.GetForceUnit() + ")";
				else
					lblFi.Text = lblFi.Text + Unit.GetMomentUnit() + ")";
				// Concentrated loads use only the I-end value; the J-end group and loaded length
				// are hidden.
				grpDj.Visible = false;
			} else {
				if (cmbDirection.SelectedIndex < 3)
					lblFi.Text = lblFi.Text + Unit.GetForcePerLengthUnit() + ")";
				else
					lblFi.Text = lblFi.Text + Unit.GetMomentUnit() + "/" + Unit.GetLengthUnit() + ")";
				grpDj.Visible = true;
			}
			lblFj.Text = lblFi.Text;
		} 

		/// <summary>
		/// Converts the input text into database units on the given load; concentrated loads set
		/// only ForceValueI, leaving ForceValueJ and ForceLength as they were, while Distance2I is
		/// set for both types.
		/// </summary>
		void SetFromScreen(com.solvetix.CapView.Objects.MemberLoad load) {
			try
			{
				load.LoadType = cmbType.SelectedIndex;
				// DOF is one-based: combo index 0 (Fx) maps to DOF 1, so DOF <= 3 means a force
				// component and anything above means a moment.
				load.DOF = cmbDirection.SelectedIndex + 1;
				load.CoordinateSystem = cmbCoor.SelectedIndex;
				load.Distance2I = Unit.ToDbLength(txtDi.Text);
				if (load.LoadType == 0)
				{
					if (load.DOF <= 3)
					{
						load.ForceValueI = Unit.ToDbForce(txtFi.Text);
					}
					else
					{
						load.ForceValueI = Unit.ToDbMoment(txtFi.Text);
					}
				}
				else
				{
					if (load.DOF <= 3)
					{
						load.ForceValueI = Unit.ToDbForcePerLength(txtFi.Text);
						load.ForceValueJ = Unit.ToDbForcePerLength(txtFj.Text);
					} else {
						// Moment DOFs of a distributed load are converted with the force
						// conversion here, while the label built in SetAttributes shows moment per
						// length.
						load.ForceValueI = Unit.ToDbForce(txtFi.Text);
						load.ForceValueJ = Unit.ToDbForce(txtFj.Text);
					}
					load.ForceLength = Unit.ToDbLength(txtLength.Text);
				}
			}
			catch (Exception e)
			{
				// The message is shown and the exception is rethrown, so Add catches it and stops
				// without storing anything.
				MessageBox.Show("Skip bad input data: " + e.ToString(), "Bad Data");
				throw;
			}
		}

        /// <summary>
        /// Does nothing, and shows no message, when the load pattern text gives an empty or
        /// whitespace-only group name.
        /// </summary>
        public override void Add() {
			string lcName = com.solvetix.CapView.Objects.GroupBase.GetGroupName(cmbLoadCase.Text);
			if (lcName == null || lcName.Trim().Length == 0) {
				return;
			}

			com.solvetix.CapView.Objects.GenericMember selMem;
			// Only the most recent selection is used, and it must be a GenericMember.
			object o = com.solvetix.CapView.DB.Objects.DbScreen.LatestSelected.Get(0);
			if (o == null) {
				MessageBox.Show("Select first a member to be loaded.", "Error");
				return;
			}
			else if (!(o is com.solvetix.CapView.Objects.GenericMember)) {
				MessageBox.Show("Last selected object is not a member.", "Error");
				return;
			}
			selMem = (com.solvetix.CapView.Objects.GenericMember)o;
			string gn = txtName.Text;
			if (gn == null || gn.Trim().Length == 0) {
				gn = com.solvetix.CapView.Objects.GroupBase.GetFirstName(selMem.Name);
			}
			// The check runs after the default name is taken, so a member whose first name
			// contains a dash is also refused.
			if (gn.IndexOf("-") >= 0) {
				MessageBox.Show("No dask is allowed in the load given name.", "Data Error");
				return;
			}
			
			// Stored load names are "<load pattern>-<given name>", e.g. "DEAD-M12"; the dash is
			// the separator, which is why a dash in the given name is refused above.
			string loadName = lcName + "-";
			loadName += gn;
			// force.Get loads the record as a side effect; it is only used here as an existence
			// test before the new load is filled in.
			if (force.Get(loadName)) {
				MessageBox.Show("Load name " + loadName + " already exists. Specify a new name.", "Error");
				return;
			}

			//Assume a new nodal load case is to be created if it does not already exists
			if (!forceCase.CreateNewNodalForceCaseIfNotExist(lcName, 1, true)) {
				return;
			}

			com.solvetix.CapView.DB.Objects.DrMemberLoad load = new com.solvetix.CapView.DB.Objects.DrMemberLoad();
			load.Name = loadName;
			load.MemberName = selMem.Name;
			try {
				SetFromScreen(load);
			} catch (Exception) {
				return;
			}
			// A concentrated load is refused when its I-end value is zero; a distributed load is
			// refused only when both ends are zero, so I = 0 with J = 2 is accepted.
			if (load.ForceValueI == 0.0)
            {
				if (load.LoadType == 0)
				{
					MessageBox.Show("The force value cannot be zero.", "Error");
					return;
					
				}
				if (load.ForceValueJ == 0.0)
				{
					MessageBox.Show("The force value cannot all be zero.", "Error");
					return;
				}
			}

			// Name and MemberLoad must both be set on force before Add, because force may still
			// hold the record fetched by the existence test above.
			force.Name = loadName;
			force.MemberLoad = load;
			force.Add();

			// Each undo entry is a list of names, so one Add can be undone as a group; here the
			// group holds the single new load.
			ArrayList undoNames = new ArrayList();
			undoNames.Add(loadName);
			undoList.Add(undoNames);
			com.solvetix.CapView.DB.Objects.DbScreen.NewDraw();
		}

		private void btnUndo_Click(object sender, System.EventArgs e) {
			// lastIndex is -1 when no add is left to undo, which leads to the information message
			// instead.
			int lastIndex = undoList.Count - 1;
			if (lastIndex > -1) {
				// Entries are removed newest first; each name is fetched into force before Delete,
				// so the order of Get then Delete matters.
				foreach (string loadName in (ArrayList)undoList[lastIndex]) 
				{
					force.Get(loadName);
					force.Delete();
				}
				undoList.RemoveAt(lastIndex);
				com.solvetix.CapView.DB.Objects.DbScreen.NewDraw();
			}
			else {
				MessageBox.Show("No change list is left for an undo.", "Information");
			}
		}

		private void btnDone_Click(object sender, System.EventArgs e) {
			// Closes only when the base check returns true.
			if (btnDone_Click()) {
				Close();
			}
		}

		private void btnAdd_Click(object sender, System.EventArgs e) {
			Add();
		}

		/// <summary>
		/// The current pattern text is passed to the pattern dialog, and the list is repopulated
		/// afterwards so patterns created there can be selected.
		/// </summary>
		private void btnLoadCase_Click(object sender, System.EventArgs e) {
			com.solvetix.CapView.DB.Forms.FrmDbNodalForceCase frmDbLC = new com.solvetix.CapView.DB.Forms.FrmDbNodalForceCase(cmbLoadCase.Text);

			frmDbLC.ShowDialogAt(this);
			MLC.PopulateComboBox(cmbLoadCase);
		}

		private void btnMemberQuery_Click(object sender, System.EventArgs e) {
			com.solvetix.CapView.DB.Objects.DbScreen.MemLoad.ShowAllRecords();
		}

		/// <summary>
		/// Each of the three combo handlers reruns SetAttributes so the labels and the J-end group
		/// match the current selections.
		/// </summary>
		private void cmbType_SelectedIndexChanged(object sender, System.EventArgs e) {
			SetAttributes();
		}

		private void cmbCoor_SelectedIndexChanged(object sender, System.EventArgs e) {
			SetAttributes();
		}

		private void cmbDirection_SelectedIndexChanged(object sender, System.EventArgs e) {
			SetAttributes();
		}

		#endregion
	} // Add Member Load
}
