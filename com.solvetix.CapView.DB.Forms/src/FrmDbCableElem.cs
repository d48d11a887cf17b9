/*
 * Dialog for viewing and editing a cable element. The element has three node links, a
 * force-deformation table name and an output choice. Set fills the three node combos from the node
 * database and attaches a fresh DbCableElem for the named member. ConvertFromDB and SetFromScreen
 * then move data between that object and the controls. IsDataChanged compares the stored element
 * with a copy built from the screen. Add checks the name and makes sure the element's group
 * exists. The E/I buttons refuse to run while edits are unsaved. Once the import dialog closes,
 * they reload everything through Set and then ConvertFromDB.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using System.Linq;

namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// Display and change a Cable Element definition. This Dialog Window derived from the <c>Form</c>.
	/// </summary>
	public class FrmDbCableElem : FrmDbEntityInGroup
	{
        /// <summary>
        /// Object code passed when creating the element's group and when opening the import dialog.
        /// </summary>
        private const int CableElemObjectCode = 9;

        private TextBox txtSeaStarId;
        private Button btnGroup;
        private Label lblSeaStarId;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private ComboBox cmbNode1;
        private Button btnNode1;
        private ComboBox cmbNode2;
        private Button btnNode2;
        private Button btnNode3;
        private ComboBox cmbNode3;
        private Label label2;
        private ComboBox cmbOutput;
        private Button btnControl;
        private ComboBox cmbMaterial;
        private GroupBox groupBox1;
        private Button btnEICable;
        private Button btnEICable2;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Force-deformation table source; created in the Load handler, so populateCmbRecords only
        /// works after the form has loaded.
        /// </summary>
        private DbCableFDTable dbCableFDTable;

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmDbCableElem() 
		{
			Initialization(null);
		}


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="memberName">member name</param>
		public FrmDbCableElem(string memberName)
		{
			Initialization(memberName);
		}

		#region Init & Set & Clean

		/// <summary>
		/// Initialization
		/// </summary>
		private void Initialization(string memberName)
		{
			InitializeComponent();

			// Runs after InitializeComponent, because Set fills the combos that it creates.
			Set(memberName);
		}

		/// <summary>
		///  Fill the node lists and attach the DB object for the given member.
		/// </summary>
		public override void Set(string memberName)
		{
            cmbNode1.Items.Clear();
            cmbNode2.Items.Clear();
            cmbNode3.Items.Clear();

            // One name array is shared by all three node lists, so they always offer the same
            // nodes.
            object[] nodeArray = DbScreen.Node.GetNameArray();

            cmbNode1.Items.AddRange(nodeArray);
            cmbNode2.Items.AddRange(nodeArray);
            cmbNode3.Items.AddRange(nodeArray);

            cmbNode1.MaxDropDownItems = 20;
            cmbNode2.MaxDropDownItems = 20;
            cmbNode3.MaxDropDownItems = 20;

            
            EntityName = memberName;
			// A new DB object is built on every call, so calling Set again drops any state from
			// the previous one.
			DB = new DbCableElem(memberName);
		}
        #endregion


        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.txtSeaStarId = new System.Windows.Forms.TextBox();
            this.btnGroup = new System.Windows.Forms.Button();
            this.lblSeaStarId = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnEICable = new System.Windows.Forms.Button();
            this.cmbNode3 = new System.Windows.Forms.ComboBox();
            this.btnNode3 = new System.Windows.Forms.Button();
            this.cmbNode2 = new System.Windows.Forms.ComboBox();
            this.btnNode2 = new System.Windows.Forms.Button();
            this.cmbNode1 = new System.Windows.Forms.ComboBox();
            this.btnNode1 = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnEICable2 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnControl = new System.Windows.Forms.Button();
            this.cmbMaterial = new System.Windows.Forms.ComboBox();
            this.cmbOutput = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDbButtons
            // 
            this.pnlDbButtons.Location = new System.Drawing.Point(0, 262);
            this.pnlDbButtons.Size = new System.Drawing.Size(465, 74);
            // 
            // cmbNames
            // 
            this.cmbNames.Location = new System.Drawing.Point(52, 13);
            this.cmbNames.Size = new System.Drawing.Size(143, 21);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(7, 12);
            this.lblName.Size = new System.Drawing.Size(40, 21);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(201, 11);
            this.btnQuery.TabIndex = 51;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // txtSeaStarId
            // 
            this.txtSeaStarId.BackColor = System.Drawing.SystemColors.Control;
            this.txtSeaStarId.Location = new System.Drawing.Point(359, 13);
            this.txtSeaStarId.Name = "txtSeaStarId";
            this.txtSeaStarId.Size = new System.Drawing.Size(97, 20);
            this.txtSeaStarId.TabIndex = 46;
            this.txtSeaStarId.Text = "1";
            this.txtSeaStarId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnGroup
            // 
            this.btnGroup.Location = new System.Drawing.Point(233, 11);
            this.btnGroup.Name = "btnGroup";
            this.btnGroup.Size = new System.Drawing.Size(49, 24);
            this.btnGroup.TabIndex = 47;
            this.btnGroup.Text = "Group";
            this.btnGroup.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // lblSeaStarId
            // 
            this.lblSeaStarId.Location = new System.Drawing.Point(287, 11);
            this.lblSeaStarId.Name = "lblSeaStarId";
            this.lblSeaStarId.Size = new System.Drawing.Size(65, 24);
            this.lblSeaStarId.TabIndex = 45;
            this.lblSeaStarId.Text = "SeaStar Id";
            this.lblSeaStarId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(8, 40);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(449, 226);
            this.tabControl1.TabIndex = 52;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnEICable);
            this.tabPage1.Controls.Add(this.cmbNode3);
            this.tabPage1.Controls.Add(this.btnNode3);
            this.tabPage1.Controls.Add(this.cmbNode2);
            this.tabPage1.Controls.Add(this.btnNode2);
            this.tabPage1.Controls.Add(this.cmbNode1);
            this.tabPage1.Controls.Add(this.btnNode1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(441, 205);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Connectivity";
            // 
            // btnEICable
            // 
            this.btnEICable.Location = new System.Drawing.Point(387, 172);
            this.btnEICable.Name = "btnEICable";
            this.btnEICable.Size = new System.Drawing.Size(39, 21);
            this.btnEICable.TabIndex = 138;
            this.btnEICable.Text = "E/I";
            this.btnEICable.Click += new System.EventHandler(this.btnEICable_Click);
            // 
            // cmbNode3
            // 
            this.cmbNode3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbNode3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbNode3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNode3.Location = new System.Drawing.Point(256, 104);
            this.cmbNode3.MaxDropDownItems = 20;
            this.cmbNode3.Name = "cmbNode3";
            this.cmbNode3.Size = new System.Drawing.Size(136, 21);
            this.cmbNode3.Sorted = true;
            this.cmbNode3.TabIndex = 113;
            // 
            // btnNode3
            // 
            this.btnNode3.Location = new System.Drawing.Point(24, 104);
            this.btnNode3.Name = "btnNode3";
            this.btnNode3.Size = new System.Drawing.Size(208, 24);
            this.btnNode3.TabIndex = 112;
            this.btnNode3.Text = "Vertical Direction Node";
            this.btnNode3.Click += new System.EventHandler(this.btnNode3_Click);
            // 
            // cmbNode2
            // 
            this.cmbNode2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbNode2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbNode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNode2.Location = new System.Drawing.Point(256, 64);
            this.cmbNode2.MaxDropDownItems = 20;
            this.cmbNode2.Name = "cmbNode2";
            this.cmbNode2.Size = new System.Drawing.Size(136, 21);
            this.cmbNode2.Sorted = true;
            this.cmbNode2.TabIndex = 111;
            // 
            // btnNode2
            // 
            this.btnNode2.Location = new System.Drawing.Point(24, 64);
            this.btnNode2.Name = "btnNode2";
            this.btnNode2.Size = new System.Drawing.Size(208, 24);
            this.btnNode2.TabIndex = 110;
            this.btnNode2.Text = "Horizontal Anchor Node";
            this.btnNode2.Click += new System.EventHandler(this.btnNode2_Click);
            // 
            // cmbNode1
            // 
            this.cmbNode1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbNode1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbNode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNode1.Location = new System.Drawing.Point(256, 24);
            this.cmbNode1.MaxDropDownItems = 20;
            this.cmbNode1.Name = "cmbNode1";
            this.cmbNode1.Size = new System.Drawing.Size(136, 21);
            this.cmbNode1.Sorted = true;
            this.cmbNode1.TabIndex = 109;
            // 
            // btnNode1
            // 
            this.btnNode1.Location = new System.Drawing.Point(24, 24);
            this.btnNode1.Name = "btnNode1";
            this.btnNode1.Size = new System.Drawing.Size(208, 24);
            this.btnNode1.TabIndex = 108;
            this.btnNode1.Text = "Structure Attached Node";
            this.btnNode1.Click += new System.EventHandler(this.btnNode1_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnEICable2);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.cmbOutput);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(441, 200);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Control";
            // 
            // btnEICable2
            // 
            this.btnEICable2.Location = new System.Drawing.Point(387, 172);
            this.btnEICable2.Name = "btnEICable2";
            this.btnEICable2.Size = new System.Drawing.Size(39, 21);
            this.btnEICable2.TabIndex = 139;
            this.btnEICable2.Text = "E/I";
            this.btnEICable2.Click += new System.EventHandler(this.btnEICable_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnControl);
            this.groupBox1.Controls.Add(this.cmbMaterial);
            this.groupBox1.Location = new System.Drawing.Point(16, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(416, 72);
            this.groupBox1.TabIndex = 119;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Force Deformation Properties";
            // 
            // btnControl
            // 
            this.btnControl.Location = new System.Drawing.Point(16, 24);
            this.btnControl.Name = "btnControl";
            this.btnControl.Size = new System.Drawing.Size(96, 23);
            this.btnControl.TabIndex = 117;
            this.btnControl.Text = "Name";
            this.btnControl.Click += new System.EventHandler(this.btnControl_Click);
            // 
            // cmbMaterial
            // 
            this.cmbMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMaterial.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbMaterial.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbMaterial.Location = new System.Drawing.Point(128, 24);
            this.cmbMaterial.Name = "cmbMaterial";
            this.cmbMaterial.Size = new System.Drawing.Size(280, 21);
            this.cmbMaterial.Sorted = true;
            this.cmbMaterial.TabIndex = 118;
            this.cmbMaterial.SelectedIndexChanged += new System.EventHandler(this.cmbControlGroup_SelectedIndexChanged);
            // 
            // cmbOutput
            // 
            this.cmbOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutput.Items.AddRange(new object[] {
            "No Output",
            "Print Results in SSModel.out"});
            this.cmbOutput.Location = new System.Drawing.Point(144, 120);
            this.cmbOutput.Name = "cmbOutput";
            this.cmbOutput.Size = new System.Drawing.Size(265, 21);
            this.cmbOutput.TabIndex = 116;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 16);
            this.label2.TabIndex = 115;
            this.label2.Text = "Result Output";
            // 
            // FrmDbCableElem
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(465, 336);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.txtSeaStarId);
            this.Controls.Add(this.btnGroup);
            this.Controls.Add(this.lblSeaStarId);
            this.Name = "FrmDbCableElem";
            this.Text = "Cable Element Information";
            this.Load += new System.EventHandler(this.FrmDbCableElem_Load);
            this.Controls.SetChildIndex(this.cmbNames, 0);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.pnlDbButtons, 0);
            this.Controls.SetChildIndex(this.lblSeaStarId, 0);
            this.Controls.SetChildIndex(this.btnGroup, 0);
            this.Controls.SetChildIndex(this.txtSeaStarId, 0);
            this.Controls.SetChildIndex(this.btnQuery, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        #region Set & Get
        public DbCableElem CableElemDB { get { return (DbCableElem)this.DB; } }

		/// <summary>
		/// Convert all display data to DB object
		/// </summary> 
		public override bool ConvertToDB()
		{
			DbCableElem dbslab = (DbCableElem)DB;

			if(dbslab == null)
                return false;


			dbslab.Name = EntityName;


            // Returns false when a required field is blank, and the caller then treats the
            // conversion as failed.
            return SetFromScreen(dbslab.CableElem);
		}

		/// <summary>
		/// Set all data from screen to CableElem obj
		/// </summary>
		protected override bool SetFromScreen(object obj)
		{
			try
			{
                CableElem cableElem = (CableElem)obj;


                // Each value is written before its check, so if a later field is blank the earlier
                // fields on the object have already been changed.
                cableElem.NodeIConnect = cmbNode1.Text;

                if (cmbNode1.Text == null || cmbNode1.Text.Trim().Length == 0)
                    throw new Exception("Please select Node 1.");

                cableElem.NodeJAnchor = cmbNode2.Text;

                if (cmbNode2.Text == null || cmbNode2.Text.Trim().Length == 0)
                    throw new Exception("Please select Node 2.");

                cableElem.NodeKDirection = cmbNode3.Text;

                if (cmbNode3.Text == null || cmbNode3.Text.Trim().Length == 0)
                    throw new Exception("Please select Node 3.");

                cableElem.FDTableName = cmbMaterial.Text;

                if (cmbMaterial.Text == null || cmbMaterial.Text.Trim().Length == 0)
                    throw new Exception("Please select Force Deformation Properties Group.");


                // 0 means "No Output" and 1 means "Print Results in SSModel.out"; -1 if nothing is
                // selected.
                cableElem.OutputCode = cmbOutput.SelectedIndex;


				return true;
			}
			catch(Exception ex)
			{
				// Every failure, whether a blank field or a bad cast of obj, ends here with a
				// message box and a false result.
				MessageBox.Show("Skip bad input data: " + ex.ToString(), "Bad Data");
			}

			return false;
		}


		/// <summary>
		/// Convert DB data to local class display data.
		/// </summary>
		public override void ConvertFromDB()
		{
            DbCableElem dbobj = (DbCableElem)DB;

            if (dbobj == null)
                return;


            EntityName = dbobj.Name;


            CableElem cableElem = dbobj.CableElem;

            // Restores the entity state before any of its fields are read into the controls.
            DbEntity.Restore(cableElem);

            txtSeaStarId.Text = cableElem.ED.ObjectNumber.ToString();
            cmbNode1.Text = cableElem.NodeIConnect;
            cmbNode2.Text = cableElem.NodeJAnchor;
            cmbNode3.Text = cableElem.NodeKDirection;
            cmbMaterial.Text = cableElem.FDTableName;
            // Assigning an index outside the two output items makes the ComboBox throw.
            cmbOutput.SelectedIndex = cableElem.OutputCode;
		}

		/// <summary>
		/// whether data has been changed from DB file.
		/// </summary>
		/// <param name="showDifference">show difference</param>
		/// <returns></returns>
		public override bool IsDataChanged(bool showDifference)
		{
			DbCableElem dbobj = (DbCableElem)DB;

			if(dbobj == null)
				return false;

            CableElem cableElem = dbobj.CableElem;

            // Applies the screen to a copy so the stored element stays unchanged. The two are then
            // compared. Blank required fields also bring up the Bad Data message from
            // SetFromScreen.
            CableElem cableElemSC = new CableElem(cableElem);

			SetFromScreen(cableElemSC);

            return !(cableElemSC.EqualD(cableElem));
		}

        #endregion

        #region Events Handler

        private void FrmDbCableElem_Load(object sender, EventArgs e)
        {
            dbCableFDTable = new DbCableFDTable(DbScreen.CableDoubleList, "");
            populateCmbRecords();

        }

        private void btnControl_Click(object sender, EventArgs e)
        {
            string initialRecord = cmbMaterial.Text;

            FrmDbCableFDTable _AgentDataDim = new FrmDbCableFDTable(initialRecord);
            _AgentDataDim.ShowDialog(this);

            populateCmbRecords();
            // The table dialog may change the list, so it is reloaded and the earlier text
            // restored.
            cmbMaterial.Text = initialRecord;
        }

        private void populateCmbRecords()
        {
            cmbMaterial.Items.Clear();
            // Names come from the table source, which is rebuilt only when the form loads.
            cmbMaterial.Items.AddRange(dbCableFDTable.GetAllRecordNameList().ToArray());
        }

        private void btnGroup_Click(object sender, EventArgs e)
        {
            // Opens the group editor for the group part of the current name, the text before its
            // dash.
            FrmDbGroup frmDbGroup = new FrmDbGroup(GroupBase.GetGroupNameWithDash(cmbNames.Text));
            frmDbGroup.ShowDialog(this);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            NameQuery_Click(sender, e);
        }

            
        private void cmbControlGroup_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }
        #endregion

        /// <summary>
        ///  Show Node dialog window
        /// </summary>
        private void btnNode1_Click(object sender, System.EventArgs e)
        {
            // Opens the node dialog for the chosen node and passes the current element as context.
            FrmDbNode.ShowDialog(cmbNode1.Text, this, (Entity)DB.ODr);
        }

        private void btnNode2_Click(object sender, System.EventArgs e)
        {
            FrmDbNode.ShowDialog(cmbNode2.Text, this, (Entity)DB.ODr);
        }

        private void btnNode3_Click(object sender, System.EventArgs e)
        {
            FrmDbNode.ShowDialog(cmbNode3.Text, this, (Entity)DB.ODr);
        }

        #region Add

        /// <summary>
        /// Add new record
        /// </summary>
        protected override bool Add()
        {
            // Checks the first part of the name before the group is created, so an invalid name
            // creates nothing.
            if (!MemberUtil.CheckMemberFirstNameValidity(GroupBase.GetFirstName(cmbNames.Text)))
                return false;


            string gname = GroupBase.GetGroupNameWithDash(cmbNames.Text);

            // Makes sure the element's group exists before the record is added; if creating it
            // fails, the add is cancelled.
            if (!DbStatic.Group.CreateNewGroupIfNotExist(gname, CableElemObjectCode, true))
                return false;


            return base.Add();
        }

        private void btnEICable_Click(object sender, System.EventArgs e)
        {
            // Both E/I buttons, one on each tab, are wired to this handler.
            CallEI(CapPropList.IEF_CABLE_BASIC);
        }


        private void CallEI(string label)
        {
            // Import works on the saved record, so pending edits must be saved or discarded first.
            if (IsDataChanged(true))
            {
                MessageBox.Show("Data have been modified. You must save or discard the modified data before you can use this option.");
                return;
            }


            DbCableElem dbCableElem = (DbCableElem)DB;

            if (dbCableElem == null)
                return;

            DrCableElem dr = new DrCableElem(dbCableElem.CableElem);

            // Copies the current screen values onto the data row before it is handed to the import
            // dialog.
            SetFromScreen(dr);

            FrmImportComponent frm = new FrmImportComponent(CableElemObjectCode, label, dr);

            frm.ShowDialog(this);

            // The import may have changed the node list and the stored element, so Set rebuilds
            // the lists and the DB object, and ConvertFromDB then redraws the screen from it.
            Set(EntityName);
            ConvertFromDB();
        }

        #endregion

    }

  
}
