/*
 * Copies the current selection of a structural model as a new set of objects. The copied objects
 * are nodes, members with their catenaries, piles (PSAS), nodal forces and displacements, gap
 * elements, quads and solids. Each new node is moved by one shift vector, and each copy is named
 * from the starting names in the text boxes or from names derived from its source. Apply/Add runs
 * ADD1, which clears nodeMapping, records the boxes for undo and copies nodes first so that every
 * later step can remap its node references. It then copies each element kind in a fixed order,
 * stops at the first step that returns false, records one undo step and redraws. The name boxes
 * are written back as names are used, so a second Add continues from where the first stopped.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;

namespace com.solvetix.CapView.Forms 
{
	/// <summary>
	/// Dialog for duplicating the selection. It uses undo, dbNode, dbMember, dbGroup and the
	/// parameterless btnDone_Click from its base class FrmAddMemberBase.
	/// </summary>
	public class FrmAddSelected : FrmAddMemberBase
	{
        private Button btnAdd;
    
private Button btnUndo;
        private Button btnDone;
        private TabControl tabSelected;
        /// <summary>
        /// The tab page named tabCatenary is the page titled "Node". It holds the starting node
        /// name, the shift boxes and the node-to-node reset controls.
        /// </summary>
        private TabPage tabCatenary;
        private TabPage tabMember;
        private Panel panel2;
        private Label label8;
        private Label label9;
        private Label label10;
        /// <summary>
        /// The three shift boxes hold the offset in the unit selected in cmbCoorUnit. They are
        /// converted to database length only when they are read.
        /// </summary>
        private TextBox txtZ1;
        private TextBox txtY1;
        private TextBox txtX1;
        /// <summary>
        /// Holds the starting node name. GetNextNodeName moves it on to a free name before each
        /// node is created.
        /// </summary>
        private TextBox txtNodeName;
        private Label label4;
    
private Label label1;
        private Label lblCoordinates;
        private Label label5;
        private TextBox txtGroupName;
        private Button btnGroupQuery;
        private Button btnNodeQuery;
        private TextBox txtMemberName;
        private Button btnMemberQuery;
        private Button btnDispQuery;
        private Button btnForceQuery;
        private TextBox txtDispCase;
        private Label label3;
        private TextBox txtForceCase;
        private Label label2;
        private Label label7;
        private Label label11;
        private Label label12;
        private Label label13;
        private TabPage tabLoads;
        private TabPage tabGap;
        private TabPage tabPsas;
        private TextBox txtPsasName;
    
private Label label6;
        private Button btnPsasQuery;
        private Label label14;
        private Label label15;
        private Button btnGapName;
        private Button btnGapGroup;
        private TextBox txtGapGroup;
        private Label label16;
        private TextBox txtNewGap;
        private Label label17;
        private Label label18;
        private CheckBox chkNewMemberGroup;
        private CheckBox chkNewLoadCase;
        private CheckBox chkNewGAPGroup1;
        private Label label19;
        private Button btnPsasGroup;
        private TextBox txtPsasGroup;
        private Label label20;
        private TabPage tabPlate;
        private Label label21;
        private Button btnPlateGroup;
        private TextBox txtPlateGrp;
        private Label label22;
        private Label label23;
        private TextBox txtPlateName;
        private Label label24;
        private Button btnPlateQuery;
        private GroupBox groupBox1;
        /// <summary>
        /// The two node lists feed btnReset, which sets the shift to the vector from the first node
        /// to the second.
        /// </summary>
        private ComboBox cmbNodeI;
        private Button btnNodeI;
        private Button btnReset;
        private ComboBox cmbNodeJ;
        private Button btnNodeJ;
        /// <summary>
        /// Unit list for the shift boxes. Changing it converts the numbers already typed, through
        /// CoorUnitChanged.
        /// </summary>
        private ComboBox cmbCoorUnit;
        private Label label27;
        /// <summary>
        /// Only disposed in Dispose; it stays null unless the designer adds components to it.
        /// </summary>
        private System.ComponentModel.Container components;

        #region CONSTRUCTOR

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">parent that called "Add" the object using this dialog</param>
        public FrmAddSelected(IAddAction parent)
            : base(parent)
        {
            InitializeComponent();
        }

        /// <summary>
		/// Constructor
		/// </summary>
		public FrmAddSelected()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion CONSTRUCTOR

		#region UI

        /// <summary>
	    /// Clean up any resources being used.
	    /// </summary>
	    protected override void Dispose( bool disposing )
	    {
		    // Managed components are released only on an explicit Dispose, not during
		    // finalization.
		    if( disposing )
		    {
			    if(components != null)
			    {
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
		private void InitializeComponent() 
		{
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.tabSelected = new System.Windows.Forms.TabControl();
            this.tabCatenary = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.btnNodeQuery = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbCoorUnit = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.cmbNodeJ = new System.Windows.Forms.ComboBox();
            this.btnNodeJ = new System.Windows.Forms.Button();
            this.cmbNodeI = new System.Windows.Forms.ComboBox();
            this.btnNodeI = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblCoordinates = new System.Windows.Forms.Label();
            this.txtZ1 = new System.Windows.Forms.TextBox();
            this.txtY1 = new System.Windows.Forms.TextBox();
            this.txtX1 = new System.Windows.Forms.TextBox();
            this.txtNodeName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabLoads = new System.Windows.Forms.TabPage();
            this.chkNewLoadCase = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnDispQuery = new System.Windows.Forms.Button();
            this.btnForceQuery = new System.Windows.Forms.Button();
            this.txtDispCase = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtForceCase = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabMember = new System.Windows.Forms.TabPage();
            this.chkNewMemberGroup = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnMemberQuery = new System.Windows.Forms.Button();
            this.btnGroupQuery = new System.Windows.Forms.Button();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMemberName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabGap = new System.Windows.Forms.TabPage();
            this.chkNewGAPGroup1 = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.btnGapName = new System.Windows.Forms.Button();
            this.btnGapGroup = new System.Windows.Forms.Button();
            this.txtGapGroup = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtNewGap = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tabPsas = new System.Windows.Forms.TabPage();
            this.label20 = new System.Windows.Forms.Label();
            this.btnPsasGroup = new System.Windows.Forms.Button();
            this.txtPsasGroup = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtPsasName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnPsasQuery = new System.Windows.Forms.Button();
            this.tabPlate = new System.Windows.Forms.TabPage();
            this.label21 = new System.Windows.Forms.Label();
            this.btnPlateGroup = new System.Windows.Forms.Button();
            this.txtPlateGrp = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtPlateName = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.btnPlateQuery = new System.Windows.Forms.Button();
            this.tabSelected.SuspendLayout();
            this.tabCatenary.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabLoads.SuspendLayout();
            this.tabMember.SuspendLayout();
            this.tabGap.SuspendLayout();
            this.tabPsas.SuspendLayout();
            this.tabPlate.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            this.btnAdd.DialogResult = DialogResult.Cancel;
            this.btnAdd.Location = new System.Drawing.Point(56, 259);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(96, 22);
            this.btnAdd.TabIndex = 68;
            this.btnAdd.Text = "Apply/Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            this.btnUndo.DialogResult = DialogResult.Cancel;
            this.btnUndo.Location = new System.Drawing.Point(320, 259);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(88, 22);
            this.btnUndo.TabIndex = 67;
            this.btnUndo.Text = "Undo";
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            this.btnDone.DialogResult = DialogResult.Cancel;
            this.btnDone.Location = new System.Drawing.Point(192, 259);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(88, 22);
            this.btnDone.TabIndex = 66;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // tabSelected
            // 
            this.tabSelected.Controls.Add(this.tabCatenary);
            this.tabSelected.Controls.Add(this.tabLoads);
            this.tabSelected.Controls.Add(this.tabMember);
            this.tabSelected.Controls.Add(this.tabGap);
            this.tabSelected.Controls.Add(this.tabPsas);
            this.tabSelected.Controls.Add(this.tabPlate);
            this.tabSelected.Location = new System.Drawing.Point(8, 8);
            this.tabSelected.Name = "tabSelected";
            this.tabSelected.SelectedIndex = 0;
            this.tabSelected.Size = new System.Drawing.Size(448, 248);
            this.tabSelected.TabIndex = 71;
            // 
            // tabCatenary
            // 
            this.tabCatenary.Controls.Add(this.label7);
            this.tabCatenary.Controls.Add(this.btnNodeQuery);
            this.tabCatenary.Controls.Add(this.panel2);
            this.tabCatenary.Controls.Add(this.txtNodeName);
            this.tabCatenary.Controls.Add(this.label4);
            this.tabCatenary.Location = new System.Drawing.Point(4, 22);
            this.tabCatenary.Name = "tabCatenary";
            this.tabCatenary.Size = new System.Drawing.Size(440, 222);
            this.tabCatenary.TabIndex = 0;
            this.tabCatenary.Text = "Node";
            this.tabCatenary.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(24, 178);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(392, 32);
            this.label7.TabIndex = 122;
            this.label7.Text = "*Leave new node name blank to let the program to determine a name to use.";
            // 
            // btnNodeQuery
            // 
            this.btnNodeQuery.Location = new System.Drawing.Point(344, 16);
            this.btnNodeQuery.Name = "btnNodeQuery";
            this.btnNodeQuery.Size = new System.Drawing.Size(24, 23);
            this.btnNodeQuery.TabIndex = 121;
            this.btnNodeQuery.Text = "?";
            this.btnNodeQuery.Click += new System.EventHandler(this.btnNodeQuery_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right))));
            this.panel2.Controls.Add(this.cmbCoorUnit);
            this.panel2.Controls.Add(this.label27);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.lblCoordinates);
            this.panel2.Controls.Add(this.txtZ1);
            this.panel2.Controls.Add(this.txtY1);
            this.panel2.Controls.Add(this.txtX1);
            this.panel2.Location = new System.Drawing.Point(16, 44);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(408, 127);
            this.panel2.TabIndex = 74;
            // 
            // cmbCoorUnit
            // 
            this.cmbCoorUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCoorUnit.FormattingEnabled = true;
            this.cmbCoorUnit.Location = new System.Drawing.Point(352, 29);
            this.cmbCoorUnit.Name = "cmbCoorUnit";
            this.cmbCoorUnit.Size = new System.Drawing.Size(47, 21);
            this.cmbCoorUnit.TabIndex = 91;
            this.cmbCoorUnit.SelectedIndexChanged += new System.EventHandler(this.cmbCoorUnit_SelectedIndexChanged);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(355, 6);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(34, 23);
            this.label27.TabIndex = 90;
            this.label27.Text = "Unit";
            this.label27.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnReset);
            this.groupBox1.Controls.Add(this.cmbNodeJ);
            this.groupBox1.Controls.Add(this.btnNodeJ);
            this.groupBox1.Controls.Add(this.cmbNodeI);
            this.groupBox1.Controls.Add(this.btnNodeI);
            this.groupBox1.Location = new System.Drawing.Point(2, 59);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(404, 55);
            this.groupBox1.TabIndex = 80;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Reset Coordinate Shift from Node 1 to Node 2";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(348, 23);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(51, 24);
            this.btnReset.TabIndex = 88;
            this.btnReset.Text = "Reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // cmbNodeJ
            // 
            this.cmbNodeJ.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right))));
            this.cmbNodeJ.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbNodeJ.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbNodeJ.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbNodeJ.Location = new System.Drawing.Point(238, 25);
            this.cmbNodeJ.MaxDropDownItems = 20;
            this.cmbNodeJ.Name = "cmbNodeJ";
            this.cmbNodeJ.Size = new System.Drawing.Size(102, 21);
            this.cmbNodeJ.Sorted = true;
            this.cmbNodeJ.TabIndex = 87;
            // 
            // btnNodeJ
            // 
            this.btnNodeJ.Location = new System.Drawing.Point(177, 23);
            this.btnNodeJ.Name = "btnNodeJ";
            this.btnNodeJ.Size = new System.Drawing.Size(57, 24);
            this.btnNodeJ.TabIndex = 86;
            this.btnNodeJ.Text = "Node 2";
            this.btnNodeJ.Click += new System.EventHandler(this.btnNodeJ_Click);
            // 
            // cmbNodeI
            // 
            this.cmbNodeI.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right))));
            this.cmbNodeI.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbNodeI.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbNodeI.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbNodeI.Location = new System.Drawing.Point(73, 25);
            this.cmbNodeI.MaxDropDownItems = 20;
            this.cmbNodeI.Name = "cmbNodeI";
            this.cmbNodeI.Size = new System.Drawing.Size(96, 21);
            this.cmbNodeI.Sorted = true;
            this.cmbNodeI.TabIndex = 85;
            // 
            // btnNodeI
            // 
            this.btnNodeI.Location = new System.Drawing.Point(9, 23);
            this.btnNodeI.Name = "btnNodeI";
            this.btnNodeI.Size = new System.Drawing.Size(58, 25);
            this.btnNodeI.TabIndex = 84;
            this.btnNodeI.Text = "Node 1";
            this.btnNodeI.Click += new System.EventHandler(this.btnNodeI_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(199, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 24);
            this.label8.TabIndex = 79;
            this.label8.Text = "Y";
            this.label8.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(283, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 24);
            this.label9.TabIndex = 78;
            this.label9.Text = "Z";
            this.label9.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(113, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 24);
            this.label10.TabIndex = 77;
            this.label10.Text = "X";
            this.label10.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblCoordinates
            // 
            this.lblCoordinates.Location = new System.Drawing.Point(6, 13);
            this.lblCoordinates.Name = "lblCoordinates";
            this.lblCoordinates.Size = new System.Drawing.Size(85, 41);
            this.lblCoordinates.TabIndex = 76;
            this.lblCoordinates.Text = "Coordinate Shift Amounts ";
            this.lblCoordinates.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtZ1
            // 
            this.txtZ1.Location = new System.Drawing.Point(266, 29);
            this.txtZ1.Name = "txtZ1";
            this.txtZ1.Size = new System.Drawing.Size(70, 20);
            this.txtZ1.TabIndex = 75;
            this.txtZ1.Text = "0.0";
            this.txtZ1.TextAlign = HorizontalAlignment.Center;
            // 
            // txtY1
            // 
            this.txtY1.Location = new System.Drawing.Point(182, 29);
            this.txtY1.Name = "txtY1";
            this.txtY1.Size = new System.Drawing.Size(70, 20);
            this.txtY1.TabIndex = 74;
            this.txtY1.Text = "100.0";
            this.txtY1.TextAlign = HorizontalAlignment.Center;
            // 
            // txtX1
            // 
            this.txtX1.Location = new System.Drawing.Point(97, 29);
            this.txtX1.Name = "txtX1";
            this.txtX1.Size = new System.Drawing.Size(70, 20);
            this.txtX1.TabIndex = 73;
            this.txtX1.Text = "100.0";
            this.txtX1.TextAlign = HorizontalAlignment.Center;
            // 
            // txtNodeName
            // 
            this.txtNodeName.Location = new System.Drawing.Point(224, 16);
            this.txtNodeName.Name = "txtNodeName";
            this.txtNodeName.Size = new System.Drawing.Size(104, 20);
            this.txtNodeName.TabIndex = 73;
            this.txtNodeName.Text = "2001";
            this.txtNodeName.TextAlign = HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(160, 16);
            this.label4.TabIndex = 72;
            this.label4.Text = "Starting New Node Name*:";
            // 
            // tabLoads
            // 
            this.tabLoads.Controls.Add(this.chkNewLoadCase);
            this.tabLoads.Controls.Add(this.label11);
            this.tabLoads.Controls.Add(this.btnDispQuery);
            this.tabLoads.Controls.Add(this.btnForceQuery);
            this.tabLoads.Controls.Add(this.txtDispCase);
            this.tabLoads.Controls.Add(this.label3);
            this.tabLoads.Controls.Add(this.txtForceCase);
            this.tabLoads.Controls.Add(this.label2);
            this.tabLoads.Location = new System.Drawing.Point(4, 22);
            this.tabLoads.Name = "tabLoads";
            this.tabLoads.Size = new System.Drawing.Size(440, 222);
            this.tabLoads.TabIndex = 2;
            this.tabLoads.Text = "Load";
            this.tabLoads.UseVisualStyleBackColor = true;
            // 
            // chkNewLoadCase
            // 
            this.chkNewLoadCase.Checked = true;
            this.chkNewLoadCase.CheckState = CheckState.Checked;
            this.chkNewLoadCase.Location = new System.Drawing.Point(16, 16);
            this.chkNewLoadCase.Name = "chkNewLoadCase";
            this.chkNewLoadCase.Size = new System.Drawing.Size(168, 24);
            this.chkNewLoadCase.TabIndex = 128;
            this.chkNewLoadCase.Text = "Create New Load Patterns";
            this.chkNewLoadCase.CheckedChanged += new System.EventHandler(this.chkNewLoadCase_CheckedChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(16, 144);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(392, 32);
            this.label11.TabIndex = 127;
            this.label11.Text = "*Leave case names blank to let the program to determine a new case name to use.";
            // 
            // btnDispQuery
            // 
            this.btnDispQuery.Location = new System.Drawing.Point(384, 104);
            this.btnDispQuery.Name = "btnDispQuery";
            this.btnDispQuery.Size = new System.Drawing.Size(24, 23);
            this.btnDispQuery.TabIndex = 126;
            this.btnDispQuery.Text = "?";
            this.btnDispQuery.Click += new System.EventHandler(this.btnDispQuery_Click);
            // 
            // btnForceQuery
            // 
            this.btnForceQuery.Location = new System.Drawing.Point(384, 56);
            this.btnForceQuery.Name = "btnForceQuery";
            this.btnForceQuery.Size = new System.Drawing.Size(24, 23);
            this.btnForceQuery.TabIndex = 125;
            this.btnForceQuery.Text = "?";
            this.btnForceQuery.Click += new System.EventHandler(this.btnForceQuery_Click);
            // 
            // txtDispCase
            // 
            this.txtDispCase.Location = new System.Drawing.Point(264, 104);
            this.txtDispCase.Name = "txtDispCase";
            this.txtDispCase.Size = new System.Drawing.Size(104, 20);
            this.txtDispCase.TabIndex = 124;
            this.txtDispCase.TextAlign = HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(232, 31);
            this.label3.TabIndex = 123;
            this.label3.Text = "Starting New Nodal Displacement Pattern Name*";
            // 
            // txtForceCase
            // 
            this.txtForceCase.Location = new System.Drawing.Point(264, 56);
            this.txtForceCase.Name = "txtForceCase";
            this.txtForceCase.Size = new System.Drawing.Size(104, 20);
            this.txtForceCase.TabIndex = 122;
            this.txtForceCase.TextAlign = HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(232, 16);
            this.label2.TabIndex = 121;
            this.label2.Text = "Starting New Nodal Force Pattern Name*";
            // 
            // tabMember
            // 
            this.tabMember.Controls.Add(this.chkNewMemberGroup);
            this.tabMember.Controls.Add(this.label13);
            this.tabMember.Controls.Add(this.label12);
            this.tabMember.Controls.Add(this.btnMemberQuery);
            this.tabMember.Controls.Add(this.btnGroupQuery);
            this.tabMember.Controls.Add(this.txtGroupName);
            this.tabMember.Controls.Add(this.label5);
            this.tabMember.Controls.Add(this.txtMemberName);
            this.tabMember.Controls.Add(this.label1);
            this.tabMember.Location = new System.Drawing.Point(4, 22);
            this.tabMember.Name = "tabMember";
            this.tabMember.Size = new System.Drawing.Size(440, 222);
            this.tabMember.TabIndex = 1;
            this.tabMember.Text = "Member";
            this.tabMember.UseVisualStyleBackColor = true;
            this.tabMember.Visible = false;
            // 
            // chkNewMemberGroup
            // 
            this.chkNewMemberGroup.Checked = true;
            this.chkNewMemberGroup.CheckState = CheckState.Checked;
            this.chkNewMemberGroup.Location = new System.Drawing.Point(16, 8);
            this.chkNewMemberGroup.Name = "chkNewMemberGroup";
            this.chkNewMemberGroup.Size = new System.Drawing.Size(176, 24);
            this.chkNewMemberGroup.TabIndex = 130;
            this.chkNewMemberGroup.Text = "Create New Member Group";
            this.chkNewMemberGroup.CheckedChanged += new System.EventHandler(this.chkNewMemberGroup_CheckedChanged);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(16, 168);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(392, 38);
            this.label13.TabIndex = 129;
            this.label13.Text = "*Leave new names blank to let the program to determine a name to use.";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(16, 80);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(400, 34);
            this.label12.TabIndex = 128;
            this.label12.Text = "*Leave group name blank to let the program to determine a group name to use";
            // 
            // btnMemberQuery
            // 
            this.btnMemberQuery.Location = new System.Drawing.Point(384, 128);
            this.btnMemberQuery.Name = "btnMemberQuery";
            this.btnMemberQuery.Size = new System.Drawing.Size(24, 23);
            this.btnMemberQuery.TabIndex = 93;
            this.btnMemberQuery.Text = "?";
            this.btnMemberQuery.Click += new System.EventHandler(this.btnMemberQuery_Click);
            // 
            // btnGroupQuery
            // 
            this.btnGroupQuery.Location = new System.Drawing.Point(384, 40);
            this.btnGroupQuery.Name = "btnGroupQuery";
            this.btnGroupQuery.Size = new System.Drawing.Size(24, 23);
            this.btnGroupQuery.TabIndex = 90;
            this.btnGroupQuery.Text = "?";
            this.btnGroupQuery.Click += new System.EventHandler(this.btnGroupQuery_Click);
            // 
            // txtGroupName
            // 
            this.txtGroupName.Location = new System.Drawing.Point(216, 40);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(144, 20);
            this.txtGroupName.TabIndex = 89;
            this.txtGroupName.TextAlign = HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(192, 16);
            this.label5.TabIndex = 88;
            this.label5.Text = "Starting New Member Group Name*";
            // 
            // txtMemberName
            // 
            this.txtMemberName.Location = new System.Drawing.Point(216, 128);
            this.txtMemberName.Name = "txtMemberName";
            this.txtMemberName.Size = new System.Drawing.Size(144, 20);
            this.txtMemberName.TabIndex = 86;
            this.txtMemberName.TextAlign = HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 128);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(184, 16);
            this.label1.TabIndex = 85;
            this.label1.Text = "Starting New Member Name*";
            // 
            // tabGap
            // 
            this.tabGap.Controls.Add(this.chkNewGAPGroup1);
            this.tabGap.Controls.Add(this.label14);
            this.tabGap.Controls.Add(this.label15);
            this.tabGap.Controls.Add(this.btnGapName);
            this.tabGap.Controls.Add(this.btnGapGroup);
            this.tabGap.Controls.Add(this.txtGapGroup);
            this.tabGap.Controls.Add(this.label16);
            this.tabGap.Controls.Add(this.txtNewGap);
            this.tabGap.Controls.Add(this.label17);
            this.tabGap.Location = new System.Drawing.Point(4, 22);
            this.tabGap.Name = "tabGap";
            this.tabGap.Size = new System.Drawing.Size(440, 222);
            this.tabGap.TabIndex = 3;
            this.tabGap.Text = "Gap";
            this.tabGap.UseVisualStyleBackColor = true;
            // 
            // chkNewGAPGroup1
            // 
            this.chkNewGAPGroup1.Checked = true;
            this.chkNewGAPGroup1.CheckState = CheckState.Checked;
            this.chkNewGAPGroup1.Location = new System.Drawing.Point(16, 16);
            this.chkNewGAPGroup1.Name = "chkNewGAPGroup1";
            this.chkNewGAPGroup1.Size = new System.Drawing.Size(176, 24);
            this.chkNewGAPGroup1.TabIndex = 138;
            this.chkNewGAPGroup1.Text = "Create New Gap Group";
            this.chkNewGAPGroup1.CheckedChanged += new System.EventHandler(this.chkNewGAPGroup1_CheckedChanged);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(16, 168);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(392, 39);
            this.label14.TabIndex = 137;
            this.label14.Text = "*Leave new names blank to let the program to determine a name to use.";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(16, 88);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(392, 38);
            this.label15.TabIndex = 136;
            this.label15.Text = "*Leave group name blank to let the program to determine a group name to use.";
            // 
            // btnGapName
            // 
            this.btnGapName.Location = new System.Drawing.Point(384, 136);
            this.btnGapName.Name = "btnGapName";
            this.btnGapName.Size = new System.Drawing.Size(24, 23);
            this.btnGapName.TabIndex = 135;
            this.btnGapName.Text = "?";
            this.btnGapName.Click += new System.EventHandler(this.btnGapName_Click);
            // 
            // btnGapGroup
            // 
            this.btnGapGroup.Location = new System.Drawing.Point(384, 48);
            this.btnGapGroup.Name = "btnGapGroup";
            this.btnGapGroup.Size = new System.Drawing.Size(24, 23);
            this.btnGapGroup.TabIndex = 134;
            this.btnGapGroup.Text = "?";
            this.btnGapGroup.Click += new System.EventHandler(this.btnGapGroup_Click);
            // 
            // txtGapGroup
            // 
            this.txtGapGroup.Location = new System.Drawing.Point(216, 48);
            this.txtGapGroup.Name = "txtGapGroup";
            this.txtGapGroup.Size = new System.Drawing.Size(144, 20);
            this.txtGapGroup.TabIndex = 133;
            this.txtGapGroup.TextAlign = HorizontalAlignment.Center;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(16, 49);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(192, 16);
            this.label16.TabIndex = 132;
            this.label16.Text = "Starting New Gap Group Name*";
            // 
            // txtNewGap
            // 
            this.txtNewGap.Location = new System.Drawing.Point(216, 136);
            this.txtNewGap.Name = "txtNewGap";
            this.txtNewGap.Size = new System.Drawing.Size(144, 20);
            this.txtNewGap.TabIndex = 131;
            this.txtNewGap.TextAlign = HorizontalAlignment.Center;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(16, 136);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(184, 16);
            this.label17.TabIndex = 130;
            this.label17.Text = "Starting New Gap Name*";
            // 
            // tabPsas
            // 
            this.tabPsas.Controls.Add(this.label20);
            this.tabPsas.Controls.Add(this.btnPsasGroup);
            this.tabPsas.Controls.Add(this.txtPsasGroup);
            this.tabPsas.Controls.Add(this.label19);
            this.tabPsas.Controls.Add(this.label18);
            this.tabPsas.Controls.Add(this.txtPsasName);
            this.tabPsas.Controls.Add(this.label6);
            this.tabPsas.Controls.Add(this.btnPsasQuery);
            this.tabPsas.Location = new System.Drawing.Point(4, 22);
            this.tabPsas.Name = "tabPsas";
            this.tabPsas.Size = new System.Drawing.Size(440, 222);
            this.tabPsas.TabIndex = 4;
            this.tabPsas.Text = "PSAS";
            this.tabPsas.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(24, 61);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(400, 28);
            this.label20.TabIndex = 134;
            this.label20.Text = "*Leave the group name blank to keep the same group name.";
            // 
            // btnPsasGroup
            // 
            this.btnPsasGroup.Location = new System.Drawing.Point(392, 22);
            this.btnPsasGroup.Name = "btnPsasGroup";
            this.btnPsasGroup.Size = new System.Drawing.Size(24, 23);
            this.btnPsasGroup.TabIndex = 133;
            this.btnPsasGroup.Text = "?";
            this.btnPsasGroup.Click += new System.EventHandler(this.btnPsasGroup_Click);
            // 
            // txtPsasGroup
            // 
            this.txtPsasGroup.Location = new System.Drawing.Point(224, 25);
            this.txtPsasGroup.Name = "txtPsasGroup";
            this.txtPsasGroup.Size = new System.Drawing.Size(144, 20);
            this.txtPsasGroup.TabIndex = 132;
            this.txtPsasGroup.TextAlign = HorizontalAlignment.Center;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(24, 27);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(192, 15);
            this.label19.TabIndex = 131;
            this.label19.Text = "New PSAS Group Name*";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(24, 148);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(392, 39);
            this.label18.TabIndex = 130;
            this.label18.Text = "*Leave new name blank to let the program to determine a name to use.";
            // 
            // txtPsasName
            // 
            this.txtPsasName.Location = new System.Drawing.Point(224, 108);
            this.txtPsasName.Name = "txtPsasName";
            this.txtPsasName.Size = new System.Drawing.Size(144, 20);
            this.txtPsasName.TabIndex = 95;
            this.txtPsasName.TextAlign = HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(24, 108);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(176, 16);
            this.label6.TabIndex = 94;
            this.label6.Text = "Starting New PSAS Name*";
            // 
            // btnPsasQuery
            // 
            this.btnPsasQuery.Location = new System.Drawing.Point(392, 108);
            this.btnPsasQuery.Name = "btnPsasQuery";
            this.btnPsasQuery.Size = new System.Drawing.Size(24, 24);
            this.btnPsasQuery.TabIndex = 93;
            this.btnPsasQuery.Text = "?";
            this.btnPsasQuery.Click += new System.EventHandler(this.btnPsasQuery_Click);
            // 
            // tabPlate
            // 
            this.tabPlate.Controls.Add(this.label21);
            this.tabPlate.Controls.Add(this.btnPlateGroup);
            this.tabPlate.Controls.Add(this.txtPlateGrp);
            this.tabPlate.Controls.Add(this.label22);
            this.tabPlate.Controls.Add(this.label23);
            this.tabPlate.Controls.Add(this.txtPlateName);
            this.tabPlate.Controls.Add(this.label24);
            this.tabPlate.Controls.Add(this.btnPlateQuery);
            this.tabPlate.Location = new System.Drawing.Point(4, 22);
            this.tabPlate.Name = "tabPlate";
            this.tabPlate.Padding = new Padding(3);
            this.tabPlate.Size = new System.Drawing.Size(440, 222);
            this.tabPlate.TabIndex = 5;
            this.tabPlate.Text = "Plate";
            this.tabPlate.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(20, 66);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(400, 28);
            this.label21.TabIndex = 142;
            this.label21.Text = "*Leave the group name blank to keep the same group name.";
            // 
            // btnPlateGroup
            // 
            this.btnPlateGroup.Location = new System.Drawing.Point(387, 25);
            this.btnPlateGroup.Name = "btnPlateGroup";
            this.btnPlateGroup.Size = new System.Drawing.Size(25, 24);
            this.btnPlateGroup.TabIndex = 141;
            this.btnPlateGroup.Text = "?";
            this.btnPlateGroup.Click += new System.EventHandler(this.btnPlateGroup_Click);
            // 
            // txtPlateGrp
            // 
            this.txtPlateGrp.Location = new System.Drawing.Point(220, 25);
            this.txtPlateGrp.Name = "txtPlateGrp";
            this.txtPlateGrp.Size = new System.Drawing.Size(144, 20);
            this.txtPlateGrp.TabIndex = 140;
            this.txtPlateGrp.TextAlign = HorizontalAlignment.Center;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(20, 27);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(192, 15);
            this.label22.TabIndex = 139;
            this.label22.Text = "New Plate/Quad Group Name*";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(20, 153);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(392, 37);
            this.label23.TabIndex = 138;
            this.label23.Text = "*Leave new name blank to let the program to determine a name to use.";
            // 
            // txtPlateName
            // 
            this.txtPlateName.Location = new System.Drawing.Point(220, 114);
            this.txtPlateName.Name = "txtPlateName";
            this.txtPlateName.Size = new System.Drawing.Size(144, 20);
            this.txtPlateName.TabIndex = 137;
            this.txtPlateName.TextAlign = HorizontalAlignment.Center;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(20, 114);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(176, 15);
            this.label24.TabIndex = 136;
            this.label24.Text = "Starting New Plate Name*";
            // 
            // btnPlateQuery
            // 
            this.btnPlateQuery.Location = new System.Drawing.Point(387, 114);
            this.btnPlateQuery.Name = "btnPlateQuery";
            this.btnPlateQuery.Size = new System.Drawing.Size(25, 23);
            this.btnPlateQuery.TabIndex = 135;
            this.btnPlateQuery.Text = "?";
            this.btnPlateQuery.Click += new System.EventHandler(this.btnPlateQuery_Click);
            // 
            // FrmAddSelected
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnDone;
            this.ClientSize = new System.Drawing.Size(472, 287);
            this.Controls.Add(this.tabSelected);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnDone);
            this.Name = "FrmAddSelected";
            this.Text = "Selected Objects Duplication";
            this.Load += new System.EventHandler(this.FrmAddSelected_Load);
            this.tabSelected.ResumeLayout(false);
            this.tabCatenary.ResumeLayout(false);
            this.tabCatenary.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tabLoads.ResumeLayout(false);
            this.tabLoads.PerformLayout();
            this.tabMember.ResumeLayout(false);
            this.tabMember.PerformLayout();
            this.tabGap.ResumeLayout(false);
            this.tabGap.PerformLayout();
            this.tabPsas.ResumeLayout(false);
            this.tabPsas.PerformLayout();
            this.tabPlate.ResumeLayout(false);
            this.tabPlate.PerformLayout();
            this.ResumeLayout(false);
        }
		#endregion Windows Form Designer generated code

		/// <summary>
		/// Closes only if the base check returns true.
		/// </summary>
		private void btnDone_Click(object sender, EventArgs e)
		{
			if (btnDone_Click()) {
				this.Close();
			}
		}
		
		/// <summary>
		/// Unit in which the shift boxes are shown. Its Current index matches
		/// cmbCoorUnit.SelectedIndex, and it converts between that unit and database length in both
		/// directions.
		/// </summary>
		UnitSystemLength CoorUnit = new UnitSystemLength();
		/// <summary>
		/// The database lists are read from DbScreen and DbStatic once, when the form is created,
		/// and are used for the dialog's whole lifetime.
		/// </summary>
		DbGapElement dbGapElem = DbScreen.GapElem;
		DbPileElem dbPileElem = DbScreen.PileElem;
		DbNodalForce dbNodalForce = DbScreen.NodalForce;
		DbNodalForceCase dbNFC = DbStatic.NFC;
		DbNodalDisp dbNodalDisp = DbScreen.NodalDisp;
		DbNodalDispCase dbNDC = DbStatic.NDC;
		DbQuadElem dbQuadElem = DbScreen.QuadElem;
		DbSolid3DElem dbSolid3DElem = DbScreen.Solid3DElem;
		/// <summary>
		/// Maps each source node name to its copy's name for the current pass. Keys are unique, and
		/// a lookup of an absent key returns null instead of throwing.
		/// </summary>
		SortedList nodeMapping = new SortedList();
		
		private void FrmAddSelected_Load(object sender, System.EventArgs e) {

			// Selecting the index fires cmbCoorUnit_SelectedIndexChanged; it returns early since
			// the unit is unchanged.
			CoorUnit.SetCurrent(Unit.GetLengthUnit());
			cmbCoorUnit.Items.AddRange(UnitSystemLength.Labels);
			cmbCoorUnit.SelectedIndex = CoorUnit.Current;
		
			// Both lists are emptied and filled from the same name array. Each list sorts its own
			// entries because Sorted is set.
			cmbNodeI.Items.Clear();
			cmbNodeJ.Items.Clear();
			object[] items = DbScreen.Node.GetNameArray();
			cmbNodeI.Items.AddRange(items);
			cmbNodeJ.Items.AddRange(items);

			// Sets the name boxes' enabled state to match the check boxes' starting state.
			SetNewGapGroup();
			SetNewLoadCases();
			SetNewMemberGroup();
		}
		
		

		/// <summary>
		/// Runs one copy pass; errors are caught inside Add.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			Add();
		}
		
		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			Undo();
		}
		
		/// <summary>
		/// Puts the recorded names back in the boxes only when undo succeeds.
		/// </summary>
		public override void Undo()
		{
			// On failure the boxes keep their current text and nothing is redrawn.
			if (undo.Apply(false)) {
				txtDispCase.Text = GetOriginalName();
				txtForceCase.Text = GetOriginalName();
				txtPsasName.Text = GetOriginalName();
				txtGroupName.Text = GetOriginalName();
				txtNodeName.Text = GetOriginalName();
				// Redraws so the removed copies leave the view.
				DbScreen.NewDraw();
			}
		}
		
		private string GetOriginalName()
		{
			// The undo object hands names back as objects, so each one is cast to string.
			return (string)undo.GetOriginalName();
		}

		public override void Add()
		{
			// Any exception, including a bad number in a shift box, is shown in a message box
			// rather than closing the dialog.
			try {
				ADD1();
			} catch (Exception e) {
				// The full exception text, stack included, is shown. When ADD1 throws, its
				// remaining steps, including AddToUndoList and NewDraw, do not run for that pass.
				MessageBox.Show("Please verify the data: " + e.ToString(), "Bad Data");
			}
		}
		
		private string GetNewNodeName(string oldNodeName)
		{
			// Binds the lookup to this form's nodeMapping for the element copy methods.
			return GetNewNodeName(oldNodeName, nodeMapping);
		}
		
		/// <summary>
		/// Maps a node name to its copy. A node not copied in this pass keeps its old name, so the
		/// new element stays attached to the original node; null stays null for optional node
		/// slots.
		/// </summary>
		private static string GetNewNodeName(string oldNodeName, SortedList nodeMapping)
		{
			if (oldNodeName == null) {
				return null;
			}
			// For mapping {"101" to "2001"}, "101" gives "2001", while "102", which was not
			// copied, comes back as "102".
			string newNodeName = (string)nodeMapping[oldNodeName];
			if (newNodeName == null) {
				newNodeName = oldNodeName;
			}
			return newNodeName;
		}
		
		
		/// <summary>
		/// Parses the shift in the chosen unit and stores it in database length, then writes the
		/// next free node name back so the next Add continues from it.
		/// </summary>
		private bool AddNodes(ArrayList nodeNameList)
		{
			// All three boxes are parsed before any node is touched, so a bad value stops the pass
			// before the first copy.
			Double3D shift = new Double3D(CoorUnit.ToDbLength(txtX1.Text), CoorUnit.ToDbLength(txtY1.Text), CoorUnit.ToDbLength(txtZ1.Text));
			// The StringBuilder lets the static copy routine pass the next free name back out.
			// GetNextNodeName has already moved txtNodeName on to a free name.
			StringBuilder nextNodeName = new StringBuilder(GetNextNodeName());
			
			// Passing this form's undo and nodeMapping lets the copy routine record each new node
			// for undo and fill the old-to-new name map.
			bool ret = AddNodes(nodeNameList, shift, undo, dbNode, nextNodeName, nodeMapping);
			// The box is left on the next unused name, so a second Add starts after the nodes just
			// made.
			txtNodeName.Text = nextNodeName.ToString();
			return ret;
		}
		
		/// <summary>
		/// Stops before any copy if a listed node cannot be found.
		/// </summary>
		public static bool AddNodes(ArrayList nodeNameList, Double3D shift, Undo undo1, 
			DbNode dbNode1, StringBuilder nextNodeName, SortedList nodeMappingList) {
			
			ArrayList selectedList = new ArrayList();
			foreach (string nodeName in nodeNameList) {
				// Get makes the found node the current record of dbNode1, so Node must be read
				// right after each Get.
				if (!dbNode1.Get(nodeName)) {
					MessageBox.Show("Cannot find Node " + nodeName + ".");
					return false;
				}
				selectedList.Add(dbNode1.Node);
			}
			// The node copying, shifting, naming, undo records and mapping entries are all done by
			// CopyNodes.
			return FrmMoveObjectsDGV.CopyNodes(selectedList, shift, undo1, dbNode1, nextNodeName, nodeMappingList);
		}
		
		/// <summary>
		/// Copies only selected nodes and adds one shift to each. Adding a node already in
		/// nodeMapping throws.
		/// </summary>
		private bool AddNodes()
		{
			bool retVal = true;
			Double3D shift = new Double3D(CoorUnit.ToDbLength(txtX1.Text), CoorUnit.ToDbLength(txtY1.Text), CoorUnit.ToDbLength(txtZ1.Text));
			foreach (DrNode selected in dbNode.GetSelectedList()) {
				// Starts the copy from the source node and then gives it its own name, position
				// and id.
				DrNode node = new DrNode(selected);
				node.Name = GetNextNodeName();
				node.PointT.Add(shift);
				// A new entity id keeps the copy apart from its source in the database.
				node.Id = DbEntity.GetNextEntityId();
				DbEntity.UpdateQuery(node, false);
				if (dbNode.Add(node)) {
					undo.Delete(node);
					nodeMapping.Add(selected.Name, node.Name);
				} else {
					// A failed Add ends the loop. Nodes already added stay in place and are
					// recorded for undo.
					retVal = false;
					break;
				}
			}
			return retVal;
		}
		
		private bool IsBlank(string text)
		{
			// Null, empty and whitespace-only text all count as blank, so "  " gives true.
			if (text == null || text.Trim().Length == 0) {
				return true;
			}
			return false;
		}
		
		private bool AddMembers()
		{
			// Reads the check box and both name boxes once, then hands them to the static routine.
			bool isNewGroup = chkNewMemberGroup.Checked;
			bool newGroupProvided = !IsBlank(txtGroupName.Text);
			bool newMemberGiven = !IsBlank(txtMemberName.Text);
			string newGroupName = txtGroupName.Text;
			string newMemberName = txtMemberName.Text;
			
			// The names go by ref so that the last group and member names used come back here.
			bool retVal = AddMembers(dbMember.GetSelectedList(), isNewGroup, newGroupProvided, newMemberGiven, 
				ref newGroupName, ref newMemberName, nodeMapping, dbGroup, dbMember, undo);
			
			// The box gets the group part of the last group name used. With an empty selection,
			// newGroupName comes back as typed.
			txtGroupName.Text = GroupBase.GetGroupName(newGroupName);
			// The member box is rewritten only when the user gave a member name; otherwise
			// newMemberName holds a source member's name part.
			if (newMemberGiven) {
				txtMemberName.Text = newMemberName;
			}
			return retVal;
		}
		
		/// <summary>
		/// Copies members group by group. A new group is started only when the group part of the
		/// name differs from the previous member's, so members of one group are expected next to
		/// each other in memList; the same group again after another group gets a second new group.
		/// With no group name given, oldVsNewGroup makes each old group map to one new group for
		/// the whole call.
		/// </summary>
		public static bool AddMembers(ArrayList memList, bool IsNewGroup, 
		                              bool newGroupProvided, bool newMemberGiven, 
		                              ref string newGroupName, ref string newMemberName, 
		                              SortedList nodeMapping, DbGroup dbGroup, 
		                              DbGenericMember dbMember, Undo undo)
		{
			bool retVal = true;
			// Because this starts empty, the first member always opens a group, unless its own
			// group part is empty.
			string currentGroupName = "";
			SortedList oldVsNewGroup = new SortedList();
			SortedList oldVsNewCatenary = new SortedList();
			foreach (DrGenericMember selected in memList) {
				string groupName1 = GroupBase.GetGroupName(selected.Name);
				if (!groupName1.Equals(currentGroupName)) {
					currentGroupName = groupName1;
					if (IsNewGroup) {
						if (newGroupProvided) {
							// A given group name is passed through GetNewName on each group
							// change, so a second source group gets the next free name after the
							// first, not the same one.
							newGroupName = GroupBase.GetGroupNameWithDash(newGroupName);
							newGroupName = dbGroup.GetNewName(newGroupName);
						} else {
							newGroupName = (string)oldVsNewGroup[groupName1];
							if (newGroupName == null) {
								// The trailing dash asks GetNewName for a name that follows the
								// old group, such as one built from "G1-" for old group "G1".
								newGroupName = dbGroup.GetNewName(groupName1 + "-" );
								oldVsNewGroup.Add(groupName1, newGroupName);
							}
						}

						// The new group takes its settings from the source group.
						dbGroup.Get(GroupBase.GetGroupNameWithDash(currentGroupName));
						// The new group is copied from the record that Get just made current, so
						// Get must run first.
						DrGroup newgrp = new DrGroup(dbGroup.MemberGroup);
						newgrp.Name = newGroupName;
						if (dbGroup.Add(newgrp)) {
							undo.Delete(newgrp);
						} else {
							// A failed group Add stops the pass. Copies made before it stay in
							// place and are recorded for undo.
							retVal = false;
							break;
						}
					} else {
						// Without new groups, copies go back into their source group, named with
						// its dash form.
						newGroupName = GroupBase.GetGroupNameWithDash(groupName1);
					}
				}

				if (!newMemberGiven) {
					// With no member name given, each copy keeps the member part of its source
					// name inside the new group.
					newMemberName = MemberUtil.GetMemberName(selected.Name);
				}
				DrGenericMember newmb = new DrGenericMember(selected);
				// A fresh entity id keeps the copy a separate record from its source.
				newmb.Id = DbEntity.GetNextEntityId();
				DbEntity.UpdateQuery(newmb, false);
				// The name is the group (with dash) followed by the member part, for example "G2-"
				// plus "5", passed through GetNewName for a free name.
				newmb.Name = GetNextMemberName(dbMember, newGroupName, newMemberName);
				
				// Each node slot follows its node's copy if that node was copied in this pass.
				// Null slots stay null.
				newmb.NodeI = GetNewNodeName(selected.NodeI, nodeMapping);
				newmb.NodeJ = GetNewNodeName(selected.NodeJ, nodeMapping);
				newmb.NodeK = GetNewNodeName(selected.NodeK, nodeMapping);

				//Replicate catenary if there is any
				if (selected.CatenaryName != null && selected.CatenaryName.Length > 0) {
					// Members that share one catenary also share one catenary copy within this
					// call.
					string newCateName = (string)oldVsNewCatenary[selected.CatenaryName];
					if (newCateName != null) {
						newmb.CatenaryName = newCateName;
					} else if (DbScreen.Catenary.Get(selected.CatenaryName)) {
						DrCatenary catenaryOld = DbScreen.Catenary.Catenary;
						string node1BegNew = (string)nodeMapping[catenaryOld.Node1Beg];
						string node2EndNew = (string)nodeMapping[catenaryOld.Node2End];
						// The catenary is copied only if at least one of its end nodes was copied.
						// Otherwise CatenaryName is left as the copy constructor set it.
						if (node1BegNew != null || node2EndNew != null) {
							DrCatenary catenaryNew = new DrCatenary(catenaryOld);
							if (node1BegNew != null) {
								catenaryNew.Node1Beg = node1BegNew;
							}
							if (node2EndNew != null) {
								catenaryNew.Node2End = node2EndNew;
							}
							// The name and mapping are set before the catenary Add, so a failing
							// Add still leaves the new member naming it. The loop then breaks.
							catenaryNew.Name = DbScreen.Catenary.GetNewName(selected.CatenaryName);
							newmb.CatenaryName = catenaryNew.Name;
							oldVsNewCatenary.Add(selected.CatenaryName, catenaryNew.Name);
							if (DbScreen.Catenary.Add(catenaryNew)) {
								undo.Delete(catenaryNew);
							} else {
								retVal = false;
								break;
							}
						}
					}
				}

				// The member is added only after its nodes and catenary are settled.
				if (dbMember.Add(newmb)) {
					undo.Delete(newmb);
					// Moments, deformations and ASCE 10 data are carried over under the new member
					// name so the copy shows the same results as its source.
					Double12D m = (Double12D)DbScreen.MemberMoments.List[selected.Name];
					// Nothing is copied when the source member has no stored moments.
					if (m != null) {
						DbScreen.MemberMoments.ReplaceOrAdd(newmb.Name, m);
					}
					Double12D d = (Double12D)DbScreen.MemberDeformations.List[selected.Name];
					if (d != null) {
						DbScreen.MemberDeformations.ReplaceOrAdd(newmb.Name, d);
					}
					
					xGenericMemberASCE10 oldASCE = (xGenericMemberASCE10)DbScreen.DxMemberASCE10.Get(selected.Name);
					if (oldASCE != null) {
						xGenericMemberASCE10 newASCE = new xGenericMemberASCE10(oldASCE);
						newASCE.Name = newmb.Name;
						DbScreen.DxMemberASCE10.UpdateOrAdd(newASCE);
					}
				} else {
					retVal = false;
					break;
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Follows the same group-change rule as AddMembers. A given gap name is written back after
		/// each copy so the next copy starts from the name just used.
		/// </summary>
		private bool AddGapElements()
		{
			bool retVal = true;
			string currentGroupName = "";
			bool IsNewGroup = chkNewGAPGroup1.Checked;
			bool newGroupProvided = !IsBlank(txtGapGroup.Text);
			bool newMemberGiven = !IsBlank(txtNewGap.Text);
            // Starts empty, so gaps whose group part is empty get no group prefix while no group
            // has been set.
            string newGroupName = "";
			SortedList oldVsNewGroup = new SortedList();
			foreach (DrGapElement selected in dbGapElem.GetSelectedList()) {
				string groupName1 = GroupBase.GetGroupName(selected.Name);
				if (!groupName1.Equals(currentGroupName)) {
					currentGroupName = groupName1;
					if (IsNewGroup) {
						if (newGroupProvided) {
							// The box is reread on every group change. It was rewritten below
							// after the last group, so each new group starts after the one before
							// it.
							newGroupName = GroupBase.GetGroupNameWithDash(txtGapGroup.Text);
							newGroupName = dbGroup.GetNewName(newGroupName);
						} else {
							newGroupName = (string)oldVsNewGroup[groupName1];
							if (newGroupName == null) {
								newGroupName = dbGroup.GetNewName(groupName1 + "-" );
								oldVsNewGroup.Add(groupName1, newGroupName);
							}
						}
						// Shows the group just chosen, so later groups and the next Add continue
						// from it.
						txtGapGroup.Text = GroupBase.GetGroupName(newGroupName);
						dbGroup.Get(GroupBase.GetGroupNameWithDash(currentGroupName));
						DrGroup newgrp = new DrGroup(dbGroup.MemberGroup);
						newgrp.Name = newGroupName;
						if (dbGroup.Add(newgrp)) {
							undo.Delete(newgrp);
						} else {
							retVal = false;
							break;
						}
					} else {
						newGroupName = GroupBase.GetGroupNameWithDash(groupName1);
					}
				}

				// A given gap name is used as the member part; otherwise the source's own member
				// part is kept.
				string memberName = null;
				if (newMemberGiven) {
					memberName = txtNewGap.Text;
				} else {
                    memberName = MemberUtil.GetMemberName(selected.Name);
				}
				DrGapElement iso = new DrGapElement(selected);
				iso.Id = DbEntity.GetNextEntityId();
				DbEntity.UpdateQuery(iso, false);
				iso.Name = GetNextGapName(newGroupName, memberName);
				if (newMemberGiven) {
					// Example: box "7" and generated name "GP1-8" leave "8" in the box.
					txtNewGap.Text = MemberUtil.GetMemberName(iso.Name);
				}
				// Only the two end node slots of a gap are remapped.
				iso.Node1N = GetNewNodeName(selected.Node1N);
				iso.Node4M = GetNewNodeName(selected.Node4M);
				if (dbGapElem.Add(iso)) {
					undo.Delete(iso);
				} else {
					retVal = false;
					break;
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// A given PSAS group must not exist yet; if it does, nothing is copied. With no group
		/// given, naming falls to GetNextPsasName.
		/// </summary>
		private bool AddPsas()
		{
			bool newGroupProvided = !IsBlank(txtPsasGroup.Text);
			// Computed even when the box is blank; it is used only when a group was given.
			string newGroupName = GroupBase.GetGroupNameWithDash(txtPsasGroup.Text);
			if (newGroupProvided) {
				// The PSAS group is a new, empty pile group; unlike the other element kinds, it
				// takes no settings from a source group.
				DrGroup newgrp = new DrGroup();
				newgrp.ElementType = ElementTypes.PILE;
				newgrp.Name = newGroupName;
				if (dbGroup.Add(newgrp)) {
					undo.Delete(newgrp);
				} else {
					MessageBox.Show("Group " + txtPsasGroup.Text + " already exist. Please use different new group name.");
					// Stops before any pile is copied, so nothing is left half done.
					return false;
				}
			}

			bool retVal = true;
			foreach (DrPileElem selected in dbPileElem.GetSelectedList()) {
				DrPileElem iso = new DrPileElem(selected);
				iso.Id = DbEntity.GetNextEntityId();
				DbEntity.UpdateQuery(iso, false);
				if (newGroupProvided) {
					// With a new group, each copy keeps the member part of its source name, as in
					// group "P-" plus member "12".
					string newName = newGroupName + MemberUtil.GetMemberName(selected.Name);
					iso.Name = dbPileElem.GetNewName(newName);
				} else {
					// Without a new group, naming is left to GetNextPsasName, which may use the
					// PSAS name box.
					iso.Name = GetNextPsasName(selected.Name); 
				}
				// All three pile node slots follow their copied nodes where there are any.
				iso.NodeIFreeField = GetNewNodeName(selected.NodeIFreeField);
				iso.NodeJPile = GetNewNodeName(selected.NodeJPile);
				iso.NodeKAxialDir = GetNewNodeName(selected.NodeKAxialDir);
				if (dbPileElem.Add(iso)) {
					undo.Delete(iso);
				} else {
					retVal = false;
					break;
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Load cases are grouped like members, but case names carry no dash. Each force is named
		/// case, dash, node, as "LC2-2001", so two forces on the same node in one case collide, and
		/// the failing Add stops the loop.
		/// </summary>
		private bool AddNodalForces()
		{
			bool retVal = true;
			string currentGroupName = "";
			bool IsNewLoadCase = chkNewLoadCase.Checked;
			bool newGroupProvided = !IsBlank(txtForceCase.Text);
			SortedList oldVsNewGroup = new SortedList();
			string newLoadCaseName = "";
			foreach (DrNodalForce selected in dbNodalForce.GetSelectedList()) {
				string groupName1 = GroupBase.GetGroupName(selected.Name);
				if (!groupName1.Equals(currentGroupName)) {
					currentGroupName = groupName1;
					if (IsNewLoadCase) {
						
						if (newGroupProvided) {
							// The given case name starts each new case, and GetNewName turns it
							// into an unused case name.
							newLoadCaseName = GroupBase.GetGroupName(txtForceCase.Text);
							newLoadCaseName = dbNFC.GetNewName(newLoadCaseName);
						} else {
							newLoadCaseName = (string)oldVsNewGroup[groupName1];
							if (newLoadCaseName == null) {
								newLoadCaseName = dbNFC.GetNewName(groupName1);
								oldVsNewGroup.Add(groupName1, newLoadCaseName);
							}
						}

						// The new case takes its settings from the source case.
						dbNFC.Get(currentGroupName);
						DrNodalForceCase newgrp = new DrNodalForceCase(dbNFC.NodalForceCase);
						// The box shows the case just created, so the next Add begins after it.
						txtForceCase.Text = newLoadCaseName;
						newgrp.Name = newLoadCaseName;
						if (dbNFC.Add(newgrp)) {
							undo.Delete(newgrp);
						} else {
							retVal = false;
							break;
						}
					} else {
						// With "Create New Load Patterns" off, the copy stays in its source case
						// and only its node changes.
						newLoadCaseName = groupName1;
					}
				}

				DrNodalForce iso = new DrNodalForce(selected);
				iso.Id = DbEntity.GetNextEntityId();
				DbEntity.UpdateQuery(iso, false);
				// The force moves to the copied node. When its node was not copied, it stays on
				// the same node under a new case name.
				string nodeName = GetNewNodeName(selected.Node);
				// The name is built directly rather than through GetNewName, so a name already
				// taken makes the Add fail.
				iso.Name = newLoadCaseName + "-" + nodeName;
				iso.Node = nodeName;
				if (dbNodalForce.Add(iso)) {
					undo.Delete(iso);
				} else {
					retVal = false;
					break;
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Same rules as AddNodalForces, for displacement patterns.
		/// </summary>
		private bool AddNodalDisp()
		{
			bool retVal = true;
			string currentGroupName = "";
			bool IsNewLoadCase = chkNewLoadCase.Checked;
			bool newGroupProvided = !IsBlank(txtDispCase.Text);
			SortedList oldVsNewGroup = new SortedList();
			string newLoadCaseName = "";
			foreach (DrNodalDisp selected in dbNodalDisp.GetSelectedList()) {
				string groupName1 = GroupBase.GetGroupName(selected.Name);
				if (!groupName1.Equals(currentGroupName)) {
					currentGroupName = groupName1;
					if (IsNewLoadCase) {
						
						if (newGroupProvided) {
							// Same handling as for forces, using the displacement case list and
							// its box.
							newLoadCaseName = GroupBase.GetGroupName(txtDispCase.Text);
							newLoadCaseName = dbNDC.GetNewName(newLoadCaseName);
						} else {
							newLoadCaseName = (string)oldVsNewGroup[groupName1];
							if (newLoadCaseName == null) {
								newLoadCaseName = dbNDC.GetNewName(groupName1);
								oldVsNewGroup.Add(groupName1, newLoadCaseName);
							}
						}

						// The new displacement case copies the settings of its source case, which
						// Get makes current.
						dbNDC.Get(currentGroupName);
						DrNodalDispCase newgrp = new DrNodalDispCase(dbNDC.NodalDispCase);
						txtDispCase.Text = newLoadCaseName;
						newgrp.Name = newLoadCaseName;
						if (dbNDC.Add(newgrp)) {
							undo.Delete(newgrp);
						} else {
							retVal = false;
							break;
						}
					} else {
						newLoadCaseName = groupName1;
					}
				}

				DrNodalDisp iso = new DrNodalDisp(selected);
				iso.Id = DbEntity.GetNextEntityId();
				DbEntity.UpdateQuery(iso, false);
				string nodeName = GetNewNodeName(selected.Node);
				// Named case, dash, node, for example "D1-2001"; a taken name makes the Add fail
				// and stops the loop.
				iso.Name = newLoadCaseName + "-" + nodeName;
				iso.Node = nodeName;
				if (dbNodalDisp.Add(iso)) {
					undo.Delete(iso);
				} else {
					retVal = false;
					break;
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// An empty selection is a success so the following steps still run. Every copy takes the
		/// group settings of the first selected element's group.
		/// </summary>
		private bool AddQuad()
		{
			ArrayList array = dbQuadElem.GetSelectedList();
			if (array.Count == 0) {
				return true;
			}
			DrQuadElem firstAsSelected = (DrQuadElem)array[0];
			// The settings of the first selected element's group are looked up once, before the
			// loop.
			DrGroup oldgrp0 = DbGroup.GetGroup(GroupBase.GetGroupName(firstAsSelected.Name));
			
			bool newGroupProvided = !IsBlank(txtPlateGrp.Text);
			string newGroupName = GroupBase.GetGroupNameWithDash(txtPlateGrp.Text);
			if (newGroupProvided) {
				// The given group starts as a copy of that group, renamed.
				DrGroup newgrp = new DrGroup(oldgrp0);
				newgrp.Name = newGroupName;
				if (dbGroup.Add(newgrp)) {
					undo.Delete(newgrp);
				} else {
					MessageBox.Show("Group " + txtPlateGrp.Text + " already exist. Please use different new group name.");
					return false;
				}
			}
			bool retVal = true;
			foreach (DrQuadElem selected in dbQuadElem.GetSelectedList()) {
				DrQuadElem iso = new DrQuadElem(selected);
				iso.Id = DbEntity.GetNextEntityId();
				DbEntity.UpdateQuery(iso, false);
				if (newGroupProvided) {
					string newName = newGroupName + MemberUtil.GetMemberName(selected.Name);
					iso.Name = dbQuadElem.GetNewName(newName);
				} else {
					// Without a new group, GetNextPlateName chooses the name, using the plate name
					// box when it is filled.
					iso.Name = GetNextPlateName(selected.Name);
				}
				
				// Only the valid node slots are remapped; the rest keep what the copy constructor
				// gave them.
				int noOfNodes = selected.NoOfValidNodes();
				for (int j = 0; j < noOfNodes; j++) {
					string selectedNode = selected.Nodes[j];
					iso.Nodes[j] = GetNewNodeName(selectedNode);
				}
				
				if (dbQuadElem.Add(iso)) {
					undo.Delete(iso);
				} else {
					retVal = false;
					break;
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Same rules as AddQuad. It shares the plate group and name boxes, and its names come from
		/// GetNextPlateName, which asks the quad list for the next free name.
		/// </summary>
		private bool AddSolid3DElem()
		{
			ArrayList array = dbSolid3DElem.GetSelectedList();
			if (array.Count == 0) {
				return true;
			}
			DrSolid3DElem firstAsSelected = (DrSolid3DElem)array[0];
			// Uses the group of the first selected solid, as AddQuad does for quads.
			DrGroup oldgrp0 = DbGroup.GetGroup(GroupBase.GetGroupName(firstAsSelected.Name));
			
			bool newGroupProvided = !IsBlank(txtPlateGrp.Text);
			string newGroupName = GroupBase.GetGroupNameWithDash(txtPlateGrp.Text);
			if (newGroupProvided) {
				DrGroup newgrp = new DrGroup(oldgrp0);
				newgrp.Name = newGroupName;
				if (dbGroup.Add(newgrp)) {
					undo.Delete(newgrp);
				} else {
					MessageBox.Show("Group " + txtPlateGrp.Text + " already exist. Please use different new group name.");
					return false;
				}
			}
			bool retVal = true;
			foreach (DrSolid3DElem selected in dbSolid3DElem.GetSelectedList()) {
				DrSolid3DElem iso = new DrSolid3DElem(selected);
				iso.Id = DbEntity.GetNextEntityId();
				DbEntity.UpdateQuery(iso, false);
				if (newGroupProvided) {
					string newName = newGroupName + MemberUtil.GetMemberName(selected.Name);
					iso.Name = dbSolid3DElem.GetNewName(newName);
				} else {
					iso.Name = GetNextPlateName(selected.Name);
				}

				// Only the valid node slots are remapped, as in AddQuad.
				int noOfNodes = selected.NoOfValidNodes();
				for (int j = 0; j < noOfNodes; j++) {
					string selectedNode = selected.Nodes[j];
					iso.Nodes[j] = GetNewNodeName(selectedNode);
				}

				if (dbSolid3DElem.Add(iso)) {
					undo.Delete(iso);
				} else {
					retVal = false;
					break;
				}
			}
			return retVal;
		}


		/// <summary>
		/// Runs one copy pass: nodes first, so nodeMapping holds old-to-new node names before any
		/// member, load, gap, pile, plate or solid copy looks up its nodes. Each later step runs
		/// only if every earlier one returned true; on the first failure the rest are skipped.
		/// </summary>
		private void ADD1()
		{
			// Holds the result of the latest step; each step after AddNodes is guarded by it.
			bool retVal = true;
			// The mapping is per pass; a stale entry from an earlier Add would point copies at
			// nodes created by that earlier pass.
			nodeMapping.Clear();
			
			// The text boxes are recorded before this pass changes them, so Undo can write the
			// names back.
			undo.InitializeCurrentList(txtNodeName.Text);
			undo.AddOriginalName(txtGroupName.Text);
			undo.AddOriginalName(txtPsasName.Text);
			undo.AddOriginalName(txtForceCase.Text);
			undo.AddOriginalName(txtDispCase.Text);
			undo.AddOriginalName(txtPsasGroup.Text);

			// Copies every node linked to the selection, not only selected nodes, so copied
			// elements can attach to their own shifted nodes.
			ArrayList nodes = DbScreen.GetNodesLinkedToSelected();

			// Must run before every element step, since those steps read nodeMapping.
			retVal = AddNodes(nodes);
			
			if (retVal) {
				retVal = AddMembers();
			}
			if (retVal) {
				retVal = AddPsas();
			}
			if (retVal) {
				retVal = AddNodalForces();
			}
			if (retVal) {
				retVal = AddNodalDisp();
			}
			if (retVal) {
				retVal = AddGapElements();
			}
			if (retVal) {
				retVal = AddQuad();
			}
			
			if (retVal) {
				retVal = AddSolid3DElem();
			}
			
			// Records the undo step even when a step failed, so objects already added in this pass
			// can still be undone.
			undo.AddToUndoList(true, true);
			
			// Redraws whether or not every step succeeded.
			DbScreen.NewDraw();
		}

		private void incrementNode()
		{
			// Replaces the box text with the name GetNewName returns for it, so repeated calls
			// move through the free node names.
			txtNodeName.Text = dbNode.GetNewName(txtNodeName.Text);
		}
		
		/// <summary>
		/// Moves the box to the next free name before returning it, so the name first typed in is
		/// used only if it is free.
		/// </summary>
		private string GetNextNodeName()
		{
			incrementNode();
			return txtNodeName.Text;
		}

		
		private string GetNextMemberName(string groupName, string memberName)
		{
			// Group plus member part, checked against the member list for a free name.
			return dbMember.GetNewName(groupName + memberName);
		}
		
		private static string GetNextMemberName(DbGenericMember dbMember, string groupName, string memberName)
		{
			// Static copy used by the static AddMembers, which has no form fields.
			return dbMember.GetNewName(groupName + memberName);
		}

		private string GetNextGapName(string groupName, string memberName) {
			// Group plus member part, checked against the gap list for a free name.
			return dbGapElem.GetNewName(groupName + memberName);
		}
		
		/// <summary>
		/// With a PSAS name given, the group of the source name is kept and only the member part
		/// replaced, then the box is moved on.
		/// </summary>
		private string GetNextPsasName(string psasName)
		{
            // isNewName is true when the box is blank; the source name is then passed to
            // GetNextName unchanged.
            bool isNewName = IsBlank(txtPsasName.Text);
            if (!isNewName) {
				psasName = GroupBase.GetGroupNameWithDash(psasName) + txtPsasName.Text;
            }
            // Asks the pile list for the next name after the built name.
            psasName = dbPileElem.GetNextName(psasName);
            if (!isNewName) {
				// Keeps only the member part in the box, so the group still comes from each source
				// name.
				txtPsasName.Text = MemberUtil.GetMemberName(psasName);
			}
			return psasName;
		}
		
		private string GetNextPlateName(string plateName)
		{
            // Example: source "P1-7" with "20" in the box builds "P1-20". GetNextName then picks
            // from the quad list, and the box takes the member part of the result.
            bool isNewName = IsBlank(txtPlateName.Text);
            if (!isNewName) {
				plateName = GroupBase.GetGroupNameWithDash(plateName) + txtPlateName.Text;
            }
            plateName = dbQuadElem.GetNextName(plateName);
            if (!isNewName) {
				txtPlateName.Text = MemberUtil.GetMemberName(plateName);
            }
			return plateName;
		}
		
	    private void btnGroupQuery_Click(object sender, System.EventArgs e)
	    {
			// Each "?" button lists existing records so that an unused name can be chosen; the
			// group buttons for gaps, PSAS and plates filter by element type.
			dbGroup.ShowAllRecords();
	    }

	    private void btnMemberQuery_Click(object sender, System.EventArgs e)
	    {
			dbMember.ShowAllRecords();
	    }
		
	    private void btnPsasQuery_Click(object sender, System.EventArgs e)
	    {
			dbPileElem.ShowAllRecords();
	    }

		private void btnNodeQuery_Click(object sender, System.EventArgs e) {
			dbNode.ShowAllRecords();
		}

	    private void btnForceQuery_Click(object sender, System.EventArgs e)
	    {
	    	dbNFC.ShowAllRecords();
	    }

	    private void btnDispQuery_Click(object sender, System.EventArgs e)
	    {
	    	dbNDC.ShowAllRecords();
	    }

	    private void btnGapGroup_Click(object sender, System.EventArgs e)
	    {
			dbGroup.ShowAllRecords(ElementTypes.GAP);
	    }
	    
	    private void btnGapName_Click(object sender, System.EventArgs e) {
		    dbGapElem.ShowAllRecords();
	    }

		private void chkNewGAPGroup1_CheckedChanged(object sender, System.EventArgs e) {
			SetNewGapGroup();
		}

		private void chkNewLoadCase_CheckedChanged(object sender, System.EventArgs e) {
			SetNewLoadCases();
		}

		private void chkNewMemberGroup_CheckedChanged(object sender, System.EventArgs e) {
			SetNewMemberGroup();
		}
		
		private void SetNewLoadCases() {
			// A disabled box cannot be edited. Its text is not used while new patterns are off,
			// because ADD1 then keeps the source case names.
			if (chkNewLoadCase.Checked) {
				txtDispCase.Enabled = true;
				txtForceCase.Enabled = true;
			} else {
				txtDispCase.Enabled = false;
				txtForceCase.Enabled = false;
			}
		}
		
		private void SetNewGapGroup() {
			// While the check box is clear, the gap group box is not used and gap copies stay in
			// their source groups.
			if (chkNewGAPGroup1.Checked) {
				txtGapGroup.Enabled = true;
			} else {
				txtGapGroup.Enabled = false;
			}
		}
		
		private void SetNewMemberGroup() {
			// Same rule for member groups: the name box is active only when new groups are made.
			if (chkNewMemberGroup.Checked) {
				txtGroupName.Enabled = true;
			} else {
				txtGroupName.Enabled = false;
			}
		}

		private void btnPsasGroup_Click(object sender, System.EventArgs e) {
			dbGroup.ShowAllRecords(ElementTypes.PILE);
		}

        private void btnPlateQuery_Click(object sender, System.EventArgs e) {
			dbQuadElem.ShowAllRecords();
		}
		
		private void btnPlateGroup_Click(object sender, System.EventArgs e) {
			dbGroup.ShowAllRecords(ElementTypes.PLATE);
		}
		
		private void btnNodeI_Click(object sender, System.EventArgs e)
		{
			// Opens the node record dialog for the node chosen in the first list.
			FrmDbNode.ShowDialog(cmbNodeI.Text, this);
		}

		private void btnNodeJ_Click(object sender, System.EventArgs e)
		{
			FrmDbNode.ShowDialog(cmbNodeJ.Text, this);
		}

		/// <summary>
		/// Sets the shift to node 2 minus node 1, shown in the current unit; 0,0,0 to 10,0,5 gives
		/// 10, 0, 5.
		/// </summary>
		private void btnReset_Click(object sender, System.EventArgs e)
		{
			// The lists are drop-down only, so the text is empty until a node is picked.
			if (cmbNodeI.Text == null || cmbNodeI.Text.Length == 0) {
				MessageBox.Show("Select Node 1 first.");
				return;
			}
			if (cmbNodeJ.Text == null || cmbNodeJ.Text.Length == 0) {
				MessageBox.Show("Select Node 2 first.");
				return;
			}

			// Both nodes are looked up by name from the lists, which were filled with existing
			// node names.
			DrNode node1 = DbNode.GetNode(cmbNodeI.Text);
			DrNode node2 = DbNode.GetNode(cmbNodeJ.Text);
			// Each difference is converted from database length into the unit now selected.
			txtX1.Text = ObjectUtil.ToDisplayStringShort(CoorUnit.FromDbLength(node2.PointT.X - node1.PointT.X));
			txtY1.Text = ObjectUtil.ToDisplayStringShort(CoorUnit.FromDbLength(node2.PointT.Y - node1.PointT.Y));
			txtZ1.Text = ObjectUtil.ToDisplayStringShort(CoorUnit.FromDbLength(node2.PointT.Z - node1.PointT.Z));
			
		}
		
		private void cmbCoorUnit_SelectedIndexChanged(object sender, EventArgs e)
		{
			int coorUnit = cmbCoorUnit.SelectedIndex;
			// The new index is handed to CoorUnitChanged, which keeps the physical shift the same.
			CoorUnitChanged(coorUnit);
		}
		
		/// <summary>
		/// Reads the boxes in the old unit before the switch, so the same physical shift is shown
		/// in the new unit.
		/// </summary>
		void CoorUnitChanged(int newUnit)
		{
			// Returning here makes the selection set during Load a no-op, since it already
			// matches.
			if (CoorUnit.Current == newUnit) {
				return;
			}
			
			// All three boxes are read in the old unit before Current changes. Reading them
			// afterwards would reinterpret the typed numbers in the new unit.
			double X = CoorUnit.ToDbLength (txtX1.Text);
			double Y = CoorUnit.ToDbLength (txtY1.Text);
			double Z = CoorUnit.ToDbLength (txtZ1.Text);

			// Changing Current switches the unit used by later ToDbLength and FromDbLength calls.
			CoorUnit.Current = newUnit;
			
			// The stored database lengths are shown again, now in the new unit.
			txtX1.Text = FrmDb.ToDisplayString(CoorUnit.FromDbLength (X));
			txtY1.Text = FrmDb.ToDisplayString(CoorUnit.FromDbLength (Y));
			txtZ1.Text = FrmDb.ToDisplayString(CoorUnit.FromDbLength (Z));
		}
		#endregion
	}
}
