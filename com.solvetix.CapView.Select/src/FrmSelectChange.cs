/*
 * Builds a dialog where the user picks one of several criteria from a combo box, edits that
 * criterion's controls in a shared panel, and then selects, previews, changes, deletes, shows or
 * clears matching model objects. Construction fills the combo and panel from Selections(). Load
 * restores the saved criterion and the unit system. Each combo change goes through SetSelection,
 * which resets every criterion, points CurrentSelect at the chosen one and enables buttons from
 * its abilities. The button handlers forward to CurrentSelect, and Select, Clear and Change then
 * ask DbScreen to redraw; the unit combo keeps the shared UnitSystem field in step and passes the
 * old and new unit index to every criterion.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Base dialog for picking and changing model objects by criteria. Subclasses supply
	/// Selections(). Combo index i is always Selections()[i], and each group control sits in
	/// pnlGroup.
	/// </summary>
	public class FrmSelectChange : com.solvetix.UtilG.FrmCapBase
    {
        protected System.Windows.Forms.ComboBox cmbConfiguration;
        protected System.Windows.Forms.Label label2;
        public System.Windows.Forms.TabControl tabSelect;
        public System.Windows.Forms.TabPage tabPage1;
        protected System.Windows.Forms.GroupBox groupBox3;
        protected System.Windows.Forms.RadioButton radAdd;
        protected System.Windows.Forms.RadioButton radReselect;
        protected System.Windows.Forms.TabPage tabChange;
        protected System.Windows.Forms.Button button2;
        protected System.Windows.Forms.Button btnChange;
        protected System.Windows.Forms.Button btnDone;
        protected System.Windows.Forms.Button btnShow;
        protected System.Windows.Forms.Button btnClear;
        protected System.Windows.Forms.TabPage tabPage2;
        protected System.Windows.Forms.Button btnDelete;
        protected System.Windows.Forms.GroupBox grpChangeType;
        protected System.Windows.Forms.RadioButton radRelative;
        protected System.Windows.Forms.RadioButton radAbsolute;
        protected System.Windows.Forms.RadioButton radSelectPrevious;
        protected System.Windows.Forms.Panel pnlGroup;
        private System.ComponentModel.Container components = null;
        protected System.Windows.Forms.CheckBox chkExclude;
        protected System.Windows.Forms.Button btnSelect;
        protected System.Windows.Forms.RadioButton radDeselect;
        protected System.Windows.Forms.Button btnPreview;
        protected System.Windows.Forms.Label label1;
        /// <summary>
        /// Its index is a unit index: Load fills it from UnitSystem.Names, and its handler copies
        /// the index into unit.Current.
        /// </summary>
        protected System.Windows.Forms.ComboBox cmbUnitSystem;

        /// <summary>
        /// This is set only by SetSelection, and only when a criterion exists and an item is
        /// chosen. The button handlers assume it is set.
        /// </summary>
        protected SelectBase CurrentSelect;  //should be initilized CurrentSelect = Selections[cmbConfiguration.SelectedIndex];
        /// <summary>
        /// Stops a nested Activated event from re-entering RefreshData while a refresh is running.
        /// </summary>
        bool ActivateAlready = false;

        /// <summary>
        /// Field initializers run before the constructor body, so the unit is built from the stored
        /// setting before Load reads or writes its Current.
        /// </summary>
        protected UnitSystem unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

        /// <summary>
        /// Both constructors go through Initialization, so the combo and panel are built the same
        /// way with or without a parent form.
        /// </summary>
        public FrmSelectChange()
		{
			Initialization();
		}
		public FrmSelectChange(Form parent): base(parent)
		{
			Initialization ();			
		}
        /// <summary>
        /// The base returns an empty array, so a bare FrmSelectChange has no criteria.
        /// Initialization, SetSelection and RefreshUnit call this again and again and index the
        /// result by combo position, so an override must return the same array each time.
        /// </summary>
        public virtual SelectBase[] Selections() { return new SelectBase[0]; }

        /// <summary>
        /// This runs from the base constructor, before any subclass constructor body. C# runs
        /// subclass field initializers first, so the Selections0 arrays already exist here.
        /// </summary>
        void Initialization()
        {
			InitializeComponent();
            // Drops the designer's placeholder item so the combo holds exactly one entry per
            // criterion.
            cmbConfiguration.Items.Clear();
            // A null array counts as zero criteria, leaving the combo empty.
            int nsel = Selections()==null?0:Selections().Length;
            for (int i=0 ; i<nsel; i++)
            {
                SelectBase select = Selections()[i];
                cmbConfiguration.Items.Add(select.GrpName());
                // Every criterion's group control is added to the same panel; SetSelection later
                // makes the chosen one visible.
                pnlGroup.Controls.Add(select.grp);
                select.Init();
            }
        }

		/// <summary>
		/// btnDone is also the CancelButton, so pressing Esc saves the current data and index as
		/// well.
		/// </summary>
		private void btnDone_Click(object sender, System.EventArgs e)
		{
            CurrentSelect.SaveData();
            SaveSelection(cmbConfiguration.SelectedIndex);
			this.Close();
		}
        /// <summary>
        /// Subclasses keep the index so the dialog reopens on the last criterion. The base keeps
        /// nothing.
        /// </summary>
        protected virtual void SaveSelection(int sectionIndex) { }
        /// <summary>
        /// The base returns 0, so without an override Load opens on the first criterion whenever
        /// the list is not empty.
        /// </summary>
        protected virtual int GetSelection() { return 0; }

		/// <summary>
		/// The designer container is disposed only when disposing is true, that is, on an explicit
		/// Dispose and not from a finalizer; the base form then disposes its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }

        /// <summary>
        /// Creates the controls and wires every event handler used below. Layout is suspended while
        /// children are added, and ResumeLayout(false) resumes it without forcing an immediate
        /// layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbConfiguration = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabSelect = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radDeselect = new System.Windows.Forms.RadioButton();
            this.radAdd = new System.Windows.Forms.RadioButton();
            this.radSelectPrevious = new System.Windows.Forms.RadioButton();
            this.radReselect = new System.Windows.Forms.RadioButton();
            this.tabChange = new System.Windows.Forms.TabPage();
            this.chkExclude = new System.Windows.Forms.CheckBox();
            this.grpChangeType = new System.Windows.Forms.GroupBox();
            this.radRelative = new System.Windows.Forms.RadioButton();
            this.radAbsolute = new System.Windows.Forms.RadioButton();
            this.button2 = new System.Windows.Forms.Button();
            this.btnChange = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.pnlGroup = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbUnitSystem = new System.Windows.Forms.ComboBox();
            this.tabSelect.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabChange.SuspendLayout();
            this.grpChangeType.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbConfiguration
            // 
            this.cmbConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbConfiguration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConfiguration.Items.AddRange(new object[] {
            "Fixed DOF"});
            this.cmbConfiguration.Location = new System.Drawing.Point(112, 10);
            this.cmbConfiguration.MaxDropDownItems = 30;
            this.cmbConfiguration.Name = "cmbConfiguration";
            this.cmbConfiguration.Size = new System.Drawing.Size(217, 21);
            this.cmbConfiguration.TabIndex = 5;
            this.cmbConfiguration.SelectedIndexChanged += new System.EventHandler(this.cmbConfiguration_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(14, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 17);
            this.label2.TabIndex = 4;
            this.label2.Text = "Applied Criteria:";
            // 
            // tabSelect
            // 
            this.tabSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSelect.Controls.Add(this.tabPage1);
            this.tabSelect.Controls.Add(this.tabChange);
            this.tabSelect.Controls.Add(this.tabPage2);
            this.tabSelect.Location = new System.Drawing.Point(8, 279);
            this.tabSelect.Name = "tabSelect";
            this.tabSelect.SelectedIndex = 0;
            this.tabSelect.Size = new System.Drawing.Size(324, 186);
            this.tabSelect.TabIndex = 15;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnPreview);
            this.tabPage1.Controls.Add(this.btnSelect);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(316, 160);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Select";
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Location = new System.Drawing.Point(166, 130);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(128, 23);
            this.btnPreview.TabIndex = 10;
            this.btnPreview.Text = "&Preview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Location = new System.Drawing.Point(20, 130);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(128, 23);
            this.btnSelect.TabIndex = 9;
            this.btnSelect.Text = "&Select";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.radDeselect);
            this.groupBox3.Controls.Add(this.radAdd);
            this.groupBox3.Controls.Add(this.radSelectPrevious);
            this.groupBox3.Controls.Add(this.radReselect);
            this.groupBox3.Location = new System.Drawing.Point(8, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(300, 119);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            // 
            // radDeselect
            // 
            this.radDeselect.Location = new System.Drawing.Point(16, 88);
            this.radDeselect.Name = "radDeselect";
            this.radDeselect.Size = new System.Drawing.Size(240, 25);
            this.radDeselect.TabIndex = 3;
            this.radDeselect.Text = "De-select from Previous Selection";
            // 
            // radAdd
            // 
            this.radAdd.Location = new System.Drawing.Point(16, 36);
            this.radAdd.Name = "radAdd";
            this.radAdd.Size = new System.Drawing.Size(240, 24);
            this.radAdd.TabIndex = 2;
            this.radAdd.Text = "Add New Selection to Previous Selection";
            // 
            // radSelectPrevious
            // 
            this.radSelectPrevious.Location = new System.Drawing.Point(16, 61);
            this.radSelectPrevious.Name = "radSelectPrevious";
            this.radSelectPrevious.Size = new System.Drawing.Size(240, 24);
            this.radSelectPrevious.TabIndex = 1;
            this.radSelectPrevious.Text = "Select from Previous Selection";
            // 
            // radReselect
            // 
            this.radReselect.Checked = true;
            this.radReselect.Location = new System.Drawing.Point(16, 10);
            this.radReselect.Name = "radReselect";
            this.radReselect.Size = new System.Drawing.Size(240, 24);
            this.radReselect.TabIndex = 0;
            this.radReselect.TabStop = true;
            this.radReselect.Text = "Re-Select (Clear Previous Selection)";
            // 
            // tabChange
            // 
            this.tabChange.Controls.Add(this.chkExclude);
            this.tabChange.Controls.Add(this.grpChangeType);
            this.tabChange.Controls.Add(this.button2);
            this.tabChange.Controls.Add(this.btnChange);
            this.tabChange.Location = new System.Drawing.Point(4, 22);
            this.tabChange.Name = "tabChange";
            this.tabChange.Size = new System.Drawing.Size(316, 160);
            this.tabChange.TabIndex = 1;
            this.tabChange.Text = "Change";
            this.tabChange.Visible = false;
            // 
            // chkExclude
            // 
            this.chkExclude.Location = new System.Drawing.Point(16, 16);
            this.chkExclude.Name = "chkExclude";
            this.chkExclude.Size = new System.Drawing.Size(288, 43);
            this.chkExclude.TabIndex = 56;
            this.chkExclude.Text = "Exclude Matching Objects / Apply Changes to Unselected Objects";
            // 
            // grpChangeType
            // 
            this.grpChangeType.Controls.Add(this.radRelative);
            this.grpChangeType.Controls.Add(this.radAbsolute);
            this.grpChangeType.Location = new System.Drawing.Point(20, 64);
            this.grpChangeType.Name = "grpChangeType";
            this.grpChangeType.Size = new System.Drawing.Size(272, 48);
            this.grpChangeType.TabIndex = 54;
            this.grpChangeType.TabStop = false;
            this.grpChangeType.Text = "Change Type";
            // 
            // radRelative
            // 
            this.radRelative.Location = new System.Drawing.Point(152, 16);
            this.radRelative.Name = "radRelative";
            this.radRelative.Size = new System.Drawing.Size(80, 24);
            this.radRelative.TabIndex = 1;
            this.radRelative.Text = "Relative";
            // 
            // radAbsolute
            // 
            this.radAbsolute.Checked = true;
            this.radAbsolute.Location = new System.Drawing.Point(32, 16);
            this.radAbsolute.Name = "radAbsolute";
            this.radAbsolute.Size = new System.Drawing.Size(80, 24);
            this.radAbsolute.TabIndex = 0;
            this.radAbsolute.TabStop = true;
            this.radAbsolute.Text = "Absolute";
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button2.Enabled = false;
            this.button2.Location = new System.Drawing.Point(168, 130);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(112, 23);
            this.button2.TabIndex = 10;
            this.button2.Text = "&Undo Change";
            // 
            // btnChange
            // 
            this.btnChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnChange.Location = new System.Drawing.Point(24, 130);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(128, 23);
            this.btnChange.TabIndex = 8;
            this.btnChange.Text = "&Change";
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnDelete);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(316, 160);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "Delete";
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(16, 90);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(276, 23);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.Text = "Delete Selected";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDone
            // 
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDone.Location = new System.Drawing.Point(120, 471);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(96, 22);
            this.btnDone.TabIndex = 14;
            this.btnDone.Text = "&Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(232, 471);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(96, 22);
            this.btnShow.TabIndex = 16;
            this.btnShow.Text = "Show Selected";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(8, 471);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(96, 22);
            this.btnClear.TabIndex = 17;
            this.btnClear.Text = "&Clear Selected";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // pnlGroup
            // 
            this.pnlGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGroup.Location = new System.Drawing.Point(8, 71);
            this.pnlGroup.Name = "pnlGroup";
            this.pnlGroup.Size = new System.Drawing.Size(324, 192);
            this.pnlGroup.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(17, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 16);
            this.label1.TabIndex = 28;
            this.label1.Text = "Unit:";
            // 
            // cmbUnitSystem
            // 
            this.cmbUnitSystem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbUnitSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnitSystem.Items.AddRange(new object[] {
            "SI Units",
            "English"});
            this.cmbUnitSystem.Location = new System.Drawing.Point(112, 41);
            this.cmbUnitSystem.Name = "cmbUnitSystem";
            this.cmbUnitSystem.Size = new System.Drawing.Size(217, 21);
            this.cmbUnitSystem.TabIndex = 29;
            this.cmbUnitSystem.SelectedIndexChanged += new System.EventHandler(this.cmbUnitSystem_SelectedIndexChanged);
            // 
            // FrmSelectChange
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnDone;
            this.ClientSize = new System.Drawing.Size(339, 500);
            this.Controls.Add(this.cmbUnitSystem);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.tabSelect);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.pnlGroup);
            this.Controls.Add(this.cmbConfiguration);
            this.Controls.Add(this.label2);
            this.Name = "FrmSelectChange";
            this.Text = "Member Select/Change through Group";
            this.Activated += new System.EventHandler(this.FrmSelectChange_Activated);
            this.Load += new System.EventHandler(this.FrmModelSelectNode_Load);
            this.tabSelect.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tabChange.ResumeLayout(false);
            this.grpChangeType.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Load runs once, before the form is first shown, so the combos are set up before the user
        /// sees them.
        /// </summary>
        private void FrmModelSelectNode_Load(object sender, System.EventArgs e)
        {
            // Setting SelectedIndex fires the unit handler with equal previous and current units,
            // so RefreshUnit does nothing. unit.Current must index UnitSystem.Names.
            cmbUnitSystem.Items.Clear();
            // The designer's two fixed unit entries are replaced by UnitSystem.Names, so a combo
            // index is the same as a unit index.
            cmbUnitSystem.Items.AddRange(UnitSystem.Names);
            cmbUnitSystem.SelectedIndex = unit.Current;

            if (cmbConfiguration.Items.Count > 0)
            {
                // The saved index must be below Items.Count. The direct call below still sets
                // button states when the list is empty.
                cmbConfiguration.SelectedIndex = GetSelection();
            }
            // When the list is not empty, the index change above has already fired SetSelection,
            // because the index moves from -1 to the saved one. This second call runs SetDefaults
            // on every criterion again.
            SetSelection();

            // GetLengthUnit may change unit.Current, so the combo is set again. Every criterion
            // then converts from unit 1, unless the current unit is 1.
            unit.GetLengthUnit();
            cmbUnitSystem.SelectedIndex = unit.Current;
            RefreshUnit(unit.Current, 1);
        }

        /// <summary>
        /// Every change of criterion goes through SetSelection, including the one Load makes in
        /// code.
        /// </summary>
        private void cmbConfiguration_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetSelection();
        }

        /// <summary>
        /// This is virtual so subclasses can extend it. An override should call the base so that
        /// CurrentSelect and the button states stay in step.
        /// </summary>
        protected virtual void SetSelection()
        {
            // Every criterion is reset, not just the current one. With no item chosen,
            // CurrentSelect keeps its earlier value.
            int n = Selections() == null ? 0 : Selections().Length;
            for (int i = 0; i < n; i++) Selections()[i].SetDefaults();
            if (n > 0 && cmbConfiguration.SelectedIndex > -1)
                CurrentSelect = Selections()[cmbConfiguration.SelectedIndex];
            if (CurrentSelect != null)
            {
                // Only the chosen criterion's group is made visible; this method never hides
                // another group.
                CurrentSelect.grp.Visible = true;
                if (CurrentSelect.CanSelectCap()) btnSelect.Enabled = true;
                else btnSelect.Enabled = false;
                if (CurrentSelect.CanChange()) btnChange.Enabled = true;
                else btnChange.Enabled = false;
                // The Absolute/Relative box is shown only for criteria that allow a relative
                // change. btnChange_Click still reads radAbsolute while the box is hidden, and
                // radAbsolute starts checked.
                if (CurrentSelect.CanRelativeChange()) grpChangeType.Visible = true;
                else grpChangeType.Visible = false;
            }
        }

        /// <summary>
        /// 0 means re-select, 1 add, 2 select from previous, 3 de-select.
        /// </summary>
        int GetSelectionType()
        {
            int selectionType = 0;
            // The checks run in a fixed order. If none of the three is checked, the result stays
            // 0, which matches re-select.
            if (radAdd.Checked) selectionType = 1;
            else if (radSelectPrevious.Checked) selectionType = 2;
            else if (radDeselect.Checked) selectionType = 3;
            return selectionType;
        }

        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            // Clearing happens outside the try, so a failed selection still leaves the old one
            // cleared. The redraw also runs after an error.
            if (radReselect.Checked) CurrentSelect.ClearAllSelectionBeforeReselect();
            try
            {
                int selectionType = GetSelectionType();
                // A negative result means the int form was not handled. Types 0 to 2 then use the
                // flag overload.
                if (CurrentSelect.SelectAction(selectionType) < 0)  //override this function to handle special cases
                    if (selectionType < 3) CurrentSelect.SelectAction(radAdd.Checked, radSelectPrevious.Checked);
                    else CurrentSelect.SelectAction(selectionType);
            }
            catch (Exception ex) { MessageUtil.BadData("Please verify your input data: " + ex.ToString()); }
            DbScreen.NewDraw();
        }

        /// <summary>
        /// The clear goes through whichever criterion is current, and the screen is then redrawn.
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            CurrentSelect.ClearAllSelection();
            DbScreen.NewDraw();
        }

        /// <summary>
        /// No redraw follows Show or Delete, unlike Select and Clear.
        /// </summary>
        private void btnShow_Click(object sender, System.EventArgs e)
        {
            CurrentSelect.ShowSelected();
        }
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            CurrentSelect.Delete();
        }

        private void btnChange_Click(object sender, System.EventArgs e)
        {
            // Order matters: reset state, rebuild the list, stop on empty, stop quietly if
            // unchanged. Redraw only when Change returns true.
            CurrentSelect.ResetUpdateState();
            // The exclude flag is passed through as it is; how it shapes ListToChange is up to the
            // criterion.
            CurrentSelect.ResetListToChange(chkExclude.Checked);
            if (CurrentSelect.ListToChange.Count == 0)
            {
                MessageBox.Show("No qualified objects are selected."); return;
            }
            if (!CurrentSelect.UpdateRequired()) return;  //no data change after dialoge is saved
            // radAbsolute.Checked is true for an absolute change and false for a relative one. If
            // Change throws, the error is reported and no redraw happens.
            try { if (CurrentSelect.Change(radAbsolute.Checked)) DbScreen.NewDraw(); }
            catch (Exception ex) { MessageUtil.BadData("Please verify your input data: "+ ex.ToString()); }
        }

        /// <summary>
        /// The base accepts any data; subclasses override this to validate.
        /// </summary>
        protected virtual bool IsDataGood() { return true; }
        /// <summary>
        /// RefreshData runs first, so IsDataGood checks freshly read data rather than what was
        /// loaded when the form opened.
        /// </summary>
        protected bool IsDataGoodAfterReinitialize()
        {
            RefreshData(false);
            return IsDataGood();
        }
        /// <summary>
        /// The base refreshes nothing; both callers here pass false.
        /// </summary>
        protected virtual void RefreshData(bool always) { }

        /// <summary>
        /// When the units are equal, no criterion is visited. For example, when Load calls
        /// RefreshUnit(1, 1), nothing is converted.
        /// </summary>
        protected virtual void RefreshUnit(int currentUnit, int prevUnit)
        {
            if (currentUnit != prevUnit)
                foreach (SelectBase sel in Selections()) sel.RefreshUnit(currentUnit, prevUnit);
        }

        /// <summary>
        /// Activated fires whenever the form regains focus, so the data is re-read each time.
        /// </summary>
        private void FrmSelectChange_Activated(object sender, System.EventArgs e)
        {
            if (!ActivateAlready)
            {
                ActivateAlready = true;
                RefreshData(false);
                ActivateAlready = false;
            }
        }

        private void btnPreview_Click(object sender, System.EventArgs e)
        {
            // Preview goes to the current criterion. Bad input is reported in a message rather
            // than thrown, and no redraw follows.
            try { CurrentSelect.PreviewAction(); }
            catch (Exception ex) { MessageUtil.BadData("Please verify your input data: " + ex.ToString()); }
        }

        private void cmbUnitSystem_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Captured before overwriting so RefreshUnit receives both the old and the new unit.
            int PrevUnit = unit.Current;
            unit.Current = cmbUnitSystem.SelectedIndex;
            // Example: switching from index 0 to 1 calls RefreshUnit(1, 0) on every criterion.
            // Picking the index that is already selected raises no event.
            RefreshUnit(unit.Current, PrevUnit);
        }
    }
}
