/*
 * Generates a chain of nodes and members between two selected nodes, shaped by an external
 * catenary routine. The user fills three tabs: catenary settings, member settings and section
 * settings. ADD1 checks the selection and names, then builds one template member. AddCatenary
 * sorts the end nodes, gets the interior coordinates and stores the catenary record. It then marks
 * both ends and adds the interior nodes and their members from bottom to top. Every change goes
 * onto the undo object as one step. After each add, the node and member name boxes move on to the
 * next free names, so pressing Add again produces fresh names.
 */
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using System;
using System.Windows.Forms;

namespace com.solvetix.CapView.Forms
{
	public class FrmAddCatenary
		: FrmAddMemberBase
    {
		/// <summary>
		/// Taken from DbScreen.Catenary when the form is created; AddCatenaryProperties stores the
		/// new catenary record through it.
		/// </summary>
		DbCatenary dbCatenary = DbScreen.Catenary;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnUndo;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Label lblInstruction;

        private System.Windows.Forms.TabPage tabCatenary;
        private System.Windows.Forms.TabPage tabMember;
        private System.Windows.Forms.TabPage tabSection;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.ComboBox cmbMaterial;
		private System.Windows.Forms.Panel pnlKNode;
		private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbKNode;
		private System.Windows.Forms.Button btnMaterial;
		private System.Windows.Forms.Button btnNewGroup;
		private System.Windows.Forms.ComboBox cmbMemberType;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnMemberQuery;
		private System.Windows.Forms.Button btnGroup;
		private System.Windows.Forms.TextBox txtMemberName;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox cmbSecType;
		private System.Windows.Forms.Panel pnlAISC;
		private System.Windows.Forms.ComboBox cmbASIC;
		private System.Windows.Forms.Button btnAISCID;
        private System.Windows.Forms.Label lblSecUnit;
		private System.Windows.Forms.Panel pnlGeneral;
		private System.Windows.Forms.Panel pnlTubular;
		private System.Windows.Forms.Label lblTubeWT;
		private System.Windows.Forms.TextBox txtThickness;
		private System.Windows.Forms.Label lblTubeOD;
		private System.Windows.Forms.TextBox txtOutsideDiameter;
		private System.Windows.Forms.ComboBox cmbGenerationType;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtOption;
		private System.Windows.Forms.Label lblOption;
		private System.Windows.Forms.NumericUpDown nudNoOfNodes;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown nudNodeDiff;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtWeightPerLength;
		private System.Windows.Forms.Label lblWeight;
		private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel pnlNodeName;
		private System.Windows.Forms.TextBox txtNode;
        private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TabControl tabCatenaryName;
		private System.Windows.Forms.ComboBox cmbShape;
		private System.Windows.Forms.TextBox txtCatenaryName;
		private System.Windows.Forms.Button btnQuery;
		private System.Windows.Forms.Button btnCatenary;
		private System.Windows.Forms.Label lblCatenaryName;
		private System.Windows.Forms.ComboBox cmbSecGen;
		private System.Windows.Forms.Button btnSecGen;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Hands the parent IAddAction to the base form; both constructors build the same controls.
		/// </summary>
		public FrmAddCatenary(com.solvetix.UtilG.IAddAction parent)
			:base(parent)
		{
			InitializeComponent();
		}

		public FrmAddCatenary()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the designer container only when one exists, then lets the base form release
		/// its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the three tabs and their defaults: catenary "Cat01", 10 interior nodes (range 1
		/// to 1000), node number difference 1, weight 0.1, option 10.0, and node and member names
		/// "1001". All three bottom buttons carry DialogResult.Cancel, and btnDone is the
		/// CancelButton, so Escape runs the Done handler. The texts of lblWeight and lblSecUnit are
		/// left open and completed with units in FrmAddCatenary_Load.
		/// </summary>
		private void InitializeComponent()
		{
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FrmAddCatenary));
            this.btnAdd = new global::System.Windows.Forms.Button();
            this.btnUndo = new global::System.Windows.Forms.Button();
            this.btnDone = new global::System.Windows.Forms.Button();
            this.lblInstruction = new global::System.Windows.Forms.Label();
            this.tabCatenaryName = new global::System.Windows.Forms.TabControl();
            this.tabCatenary = new global::System.Windows.Forms.TabPage();
            this.btnCatenary = new global::System.Windows.Forms.Button();
            this.btnQuery = new global::System.Windows.Forms.Button();
            this.txtCatenaryName = new global::System.Windows.Forms.TextBox();
            this.lblCatenaryName = new global::System.Windows.Forms.Label();
            this.cmbShape = new global::System.Windows.Forms.ComboBox();
            this.label7 = new global::System.Windows.Forms.Label();
            this.cmbGenerationType = new global::System.Windows.Forms.ComboBox();
            this.label1 = new global::System.Windows.Forms.Label();
            this.txtOption = new global::System.Windows.Forms.TextBox();
            this.lblOption = new global::System.Windows.Forms.Label();
            this.nudNoOfNodes = new global::System.Windows.Forms.NumericUpDown();
            this.label3 = new global::System.Windows.Forms.Label();
            this.nudNodeDiff = new global::System.Windows.Forms.NumericUpDown();
            this.label2 = new global::System.Windows.Forms.Label();
            this.txtWeightPerLength = new global::System.Windows.Forms.TextBox();
            this.lblWeight = new global::System.Windows.Forms.Label();
            this.tabMember = new global::System.Windows.Forms.TabPage();
            this.pnlNodeName = new global::System.Windows.Forms.Panel();
            this.txtNode = new global::System.Windows.Forms.TextBox();
            this.label10 = new global::System.Windows.Forms.Label();
            this.cmbGroup = new global::System.Windows.Forms.ComboBox();
            this.cmbMaterial = new global::System.Windows.Forms.ComboBox();
            this.pnlKNode = new global::System.Windows.Forms.Panel();
            this.label6 = new global::System.Windows.Forms.Label();
            this.cmbKNode = new global::System.Windows.Forms.ComboBox();
            this.btnMaterial = new global::System.Windows.Forms.Button();
            this.btnNewGroup = new global::System.Windows.Forms.Button();
            this.cmbMemberType = new global::System.Windows.Forms.ComboBox();
            this.label5 = new global::System.Windows.Forms.Label();
            this.btnMemberQuery = new global::System.Windows.Forms.Button();
            this.btnGroup = new global::System.Windows.Forms.Button();
            this.txtMemberName = new global::System.Windows.Forms.TextBox();
            this.label4 = new global::System.Windows.Forms.Label();
            this.tabSection = new global::System.Windows.Forms.TabPage();
            this.pnlAISC = new global::System.Windows.Forms.Panel();
            this.cmbASIC = new global::System.Windows.Forms.ComboBox();
            this.btnAISCID = new global::System.Windows.Forms.Button();
            this.label8 = new global::System.Windows.Forms.Label();
            this.cmbSecType = new global::System.Windows.Forms.ComboBox();
            this.lblSecUnit = new global::System.Windows.Forms.Label();
            this.pnlTubular = new global::System.Windows.Forms.Panel();
            this.lblTubeWT = new global::System.Windows.Forms.Label();
            this.txtThickness = new global::System.Windows.Forms.TextBox();
            this.lblTubeOD = new global::System.Windows.Forms.Label();
            this.txtOutsideDiameter = new global::System.Windows.Forms.TextBox();
            this.pnlGeneral = new global::System.Windows.Forms.Panel();
            this.cmbSecGen = new global::System.Windows.Forms.ComboBox();
            this.btnSecGen = new global::System.Windows.Forms.Button();
            this.tabCatenaryName.SuspendLayout();
            this.tabCatenary.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.nudNoOfNodes)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.nudNodeDiff)).BeginInit();
            this.tabMember.SuspendLayout();
            this.pnlNodeName.SuspendLayout();
            this.pnlKNode.SuspendLayout();
            this.tabSection.SuspendLayout();
            this.pnlAISC.SuspendLayout();
            this.pnlTubular.SuspendLayout();
            this.pnlGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.btnAdd.Location = new global::System.Drawing.Point(52, 328);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new global::System.Drawing.Size(96, 23);
            this.btnAdd.TabIndex = 68;
            this.btnAdd.Text = "Apply/Add";
            this.btnAdd.Click += new global::System.EventHandler(this.btnAdd_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            this.btnUndo.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.btnUndo.Location = new global::System.Drawing.Point(300, 328);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new global::System.Drawing.Size(88, 23);
            this.btnUndo.TabIndex = 67;
            this.btnUndo.Text = "Undo";
            this.btnUndo.Click += new global::System.EventHandler(this.btnUndo_Click);
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            this.btnDone.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.btnDone.Location = new global::System.Drawing.Point(180, 328);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new global::System.Drawing.Size(88, 23);
            this.btnDone.TabIndex = 66;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new global::System.EventHandler(this.btnDone_Click);
            // 
            // lblInstruction
            // 
            this.lblInstruction.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left)
                        | global::System.Windows.Forms.AnchorStyles.Right)));
			this.lblInstruction.Location = new System.Drawing.Point(12, 273);
			this.lblInstruction.Name = "lblInstruction";
			this.lblInstruction.Size = new System.Drawing.Size(441, 47);
			this.lblInstruction.TabIndex = 65;
            this.lblInstruction.Text = resources.GetString("lblInstruction.Text");
			// 
			// tabCatenaryName
			// 
			this.tabCatenaryName.Controls.Add(this.tabCatenary);
			this.tabCatenaryName.Controls.Add(this.tabMember);
			this.tabCatenaryName.Controls.Add(this.tabSection);
			this.tabCatenaryName.Location = new System.Drawing.Point(0, 8);
			this.tabCatenaryName.Name = "tabCatenaryName";
			this.tabCatenaryName.SelectedIndex = 0;
			this.tabCatenaryName.Size = new System.Drawing.Size(448, 256);
			this.tabCatenaryName.TabIndex = 69;
			this.tabCatenaryName.SelectedIndexChanged += new System.EventHandler(this.tabCatenaryName_SelectedIndexChanged);
			// 
			// tabCatenary
			// 
			this.tabCatenary.Controls.Add(this.btnCatenary);
			this.tabCatenary.Controls.Add(this.btnQuery);
			this.tabCatenary.Controls.Add(this.txtCatenaryName);
			this.tabCatenary.Controls.Add(this.lblCatenaryName);
			this.tabCatenary.Controls.Add(this.cmbShape);
			this.tabCatenary.Controls.Add(this.label7);
			this.tabCatenary.Controls.Add(this.cmbGenerationType);
			this.tabCatenary.Controls.Add(this.label1);
			this.tabCatenary.Controls.Add(this.txtOption);
			this.tabCatenary.Controls.Add(this.lblOption);
			this.tabCatenary.Controls.Add(this.nudNoOfNodes);
			this.tabCatenary.Controls.Add(this.label3);
			this.tabCatenary.Controls.Add(this.nudNodeDiff);
			this.tabCatenary.Controls.Add(this.label2);
			this.tabCatenary.Controls.Add(this.txtWeightPerLength);
			this.tabCatenary.Controls.Add(this.lblWeight);
			this.tabCatenary.Location = new System.Drawing.Point(4, 22);
			this.tabCatenary.Name = "tabCatenary";
			this.tabCatenary.Size = new System.Drawing.Size(440, 230);
			this.tabCatenary.TabIndex = 0;
			this.tabCatenary.Text = "Catenary Data";
			// 
			// btnCatenary
			// 
			this.btnCatenary.Location = new System.Drawing.Point(304, 8);
			this.btnCatenary.Name = "btnCatenary";
			this.btnCatenary.Size = new System.Drawing.Size(48, 23);
			this.btnCatenary.TabIndex = 134;
			this.btnCatenary.Text = "View";
			this.btnCatenary.Click += new System.EventHandler(this.btnCatenary_Click);
			// 
			// btnQuery
			// 
			this.btnQuery.Location = new System.Drawing.Point(272, 8);
			this.btnQuery.Name = "btnQuery";
			this.btnQuery.Size = new System.Drawing.Size(24, 23);
			this.btnQuery.TabIndex = 133;
			this.btnQuery.Text = "?";
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			// 
			// txtCatenaryName
			// 
			this.txtCatenaryName.Location = new System.Drawing.Point(128, 8);
			this.txtCatenaryName.Name = "txtCatenaryName";
			this.txtCatenaryName.Size = new System.Drawing.Size(128, 20);
			this.txtCatenaryName.TabIndex = 132;
			this.txtCatenaryName.Text = "Cat01";
			this.txtCatenaryName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblCatenaryName
			// 
			this.lblCatenaryName.Location = new System.Drawing.Point(8, 8);
			this.lblCatenaryName.Name = "lblCatenaryName";
			this.lblCatenaryName.Size = new System.Drawing.Size(112, 23);
			this.lblCatenaryName.TabIndex = 131;
			this.lblCatenaryName.Text = "New Catenary Name";
			this.lblCatenaryName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbShape
			// 
			this.cmbShape.Items.AddRange(new object[] {
            "Sagging",
            "Straight"});
			this.cmbShape.Location = new System.Drawing.Point(144, 104);
			this.cmbShape.Name = "cmbShape";
			this.cmbShape.Size = new System.Drawing.Size(240, 21);
			this.cmbShape.TabIndex = 128;
			this.cmbShape.Text = "Straight";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 104);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(104, 23);
			this.label7.TabIndex = 127;
			this.label7.Text = "Catenary Shape";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbGenerationType
			// 
			this.cmbGenerationType.Location = new System.Drawing.Point(144, 40);
			this.cmbGenerationType.Name = "cmbGenerationType";
			this.cmbGenerationType.Size = new System.Drawing.Size(288, 21);
			this.cmbGenerationType.TabIndex = 126;
			this.cmbGenerationType.SelectedIndexChanged += new System.EventHandler(this.cmbGenerationType_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 23);
			this.label1.TabIndex = 125;
			this.label1.Text = "Generation Type";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtOption
			// 
			this.txtOption.Location = new System.Drawing.Point(232, 72);
			this.txtOption.Name = "txtOption";
			this.txtOption.Size = new System.Drawing.Size(128, 20);
			this.txtOption.TabIndex = 123;
			this.txtOption.Text = "10.0";
			this.txtOption.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblOption
			// 
			this.lblOption.Location = new System.Drawing.Point(8, 72);
			this.lblOption.Name = "lblOption";
			this.lblOption.Size = new System.Drawing.Size(200, 23);
			this.lblOption.TabIndex = 124;
			this.lblOption.Text = "Tension at Top Node (kip)";
			this.lblOption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudNoOfNodes
			// 
			this.nudNoOfNodes.Location = new System.Drawing.Point(288, 136);
			this.nudNoOfNodes.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nudNoOfNodes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudNoOfNodes.Name = "nudNoOfNodes";
			this.nudNoOfNodes.Size = new System.Drawing.Size(96, 20);
			this.nudNoOfNodes.TabIndex = 122;
			this.nudNoOfNodes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudNoOfNodes.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 136);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(264, 23);
			this.label3.TabIndex = 121;
			this.label3.Text = "No. of Nodes (Excluding End Nodes)";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudNodeDiff
			// 
			this.nudNodeDiff.Location = new System.Drawing.Point(288, 168);
			this.nudNodeDiff.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nudNodeDiff.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudNodeDiff.Name = "nudNodeDiff";
			this.nudNodeDiff.Size = new System.Drawing.Size(96, 20);
			this.nudNodeDiff.TabIndex = 120;
			this.nudNodeDiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudNodeDiff.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 168);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(264, 23);
			this.label2.TabIndex = 119;
			this.label2.Text = "Node Number Difference";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtWeightPerLength
			// 
			this.txtWeightPerLength.Location = new System.Drawing.Point(288, 200);
			this.txtWeightPerLength.Name = "txtWeightPerLength";
			this.txtWeightPerLength.Size = new System.Drawing.Size(80, 20);
			this.txtWeightPerLength.TabIndex = 117;
			this.txtWeightPerLength.Text = "0.1";
			this.txtWeightPerLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblWeight
			// 
			this.lblWeight.Location = new System.Drawing.Point(8, 200);
			this.lblWeight.Name = "lblWeight";
			this.lblWeight.Size = new System.Drawing.Size(264, 23);
			this.lblWeight.TabIndex = 118;
			this.lblWeight.Text = "Apparent Weight in Water / Unit Length (";
			this.lblWeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabMember
			// 
			this.tabMember.Controls.Add(this.pnlNodeName);
			this.tabMember.Controls.Add(this.cmbGroup);
			this.tabMember.Controls.Add(this.cmbMaterial);
			this.tabMember.Controls.Add(this.pnlKNode);
			this.tabMember.Controls.Add(this.btnMaterial);
			this.tabMember.Controls.Add(this.btnNewGroup);
			this.tabMember.Controls.Add(this.cmbMemberType);
			this.tabMember.Controls.Add(this.label5);
			this.tabMember.Controls.Add(this.btnMemberQuery);
			this.tabMember.Controls.Add(this.btnGroup);
			this.tabMember.Controls.Add(this.txtMemberName);
			this.tabMember.Controls.Add(this.label4);
			this.tabMember.Location = new System.Drawing.Point(4, 22);
			this.tabMember.Name = "tabMember";
			this.tabMember.Size = new System.Drawing.Size(440, 230);
			this.tabMember.TabIndex = 1;
			this.tabMember.Text = "Member Data";
			// 
			// pnlNodeName
			// 
			this.pnlNodeName.Controls.Add(this.txtNode);
			this.pnlNodeName.Controls.Add(this.label10);
			this.pnlNodeName.Location = new System.Drawing.Point(8, 192);
			this.pnlNodeName.Name = "pnlNodeName";
			this.pnlNodeName.Size = new System.Drawing.Size(304, 32);
			this.pnlNodeName.TabIndex = 85;
			// 
			// txtNode
			// 
			this.txtNode.Location = new System.Drawing.Point(112, 8);
			this.txtNode.Name = "txtNode";
			this.txtNode.Size = new System.Drawing.Size(144, 20);
			this.txtNode.TabIndex = 59;
			this.txtNode.Text = "1001";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 8);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(96, 16);
			this.label10.TabIndex = 58;
			this.label10.Text = "New Node Name";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbGroup
			// 
			this.cmbGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbGroup.Location = new System.Drawing.Point(120, 48);
			this.cmbGroup.MaxDropDownItems = 20;
			this.cmbGroup.Name = "cmbGroup";
			this.cmbGroup.Size = new System.Drawing.Size(160, 21);
			this.cmbGroup.TabIndex = 84;
			// 
			// cmbMaterial
			// 
			this.cmbMaterial.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbMaterial.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMaterial.Items.AddRange(new object[] {
            "A36",
            "A50"});
			this.cmbMaterial.Location = new System.Drawing.Point(120, 112);
			this.cmbMaterial.Name = "cmbMaterial";
			this.cmbMaterial.Size = new System.Drawing.Size(160, 21);
			this.cmbMaterial.TabIndex = 83;
			// 
			// pnlKNode
			// 
			this.pnlKNode.Controls.Add(this.label6);
			this.pnlKNode.Controls.Add(this.cmbKNode);
			this.pnlKNode.Location = new System.Drawing.Point(8, 144);
			this.pnlKNode.Name = "pnlKNode";
			this.pnlKNode.Size = new System.Drawing.Size(304, 40);
			this.pnlKNode.TabIndex = 82;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 8);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(64, 16);
			this.label6.TabIndex = 58;
			this.label6.Text = "K Node";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbKNode
			// 
			this.cmbKNode.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left)
			            | global::System.Windows.Forms.AnchorStyles.Right)));
			this.cmbKNode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbKNode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbKNode.Location = new System.Drawing.Point(112, 8);
			this.cmbKNode.MaxDropDownItems = 20;
			this.cmbKNode.Name = "cmbKNode";
			this.cmbKNode.Size = new System.Drawing.Size(160, 21);
			this.cmbKNode.TabIndex = 84;
			// 
			// btnMaterial
			// 
			this.btnMaterial.Location = new System.Drawing.Point(8, 112);
			this.btnMaterial.Name = "btnMaterial";
			this.btnMaterial.Size = new System.Drawing.Size(80, 23);
			this.btnMaterial.TabIndex = 81;
			this.btnMaterial.Text = "Material";
			this.btnMaterial.Click += new System.EventHandler(this.btnMaterial_Click);
			// 
			// btnNewGroup
			// 
			this.btnNewGroup.Location = new System.Drawing.Point(296, 48);
			this.btnNewGroup.Name = "btnNewGroup";
			this.btnNewGroup.Size = new System.Drawing.Size(112, 23);
			this.btnNewGroup.TabIndex = 80;
			this.btnNewGroup.Text = "Create New Group";
			this.btnNewGroup.Click += new System.EventHandler(this.btnNewGroup_Click);
			// 
			// cmbMemberType
			// 
			this.cmbMemberType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMemberType.Location = new System.Drawing.Point(120, 16);
			this.cmbMemberType.Name = "cmbMemberType";
			this.cmbMemberType.Size = new System.Drawing.Size(232, 21);
			this.cmbMemberType.TabIndex = 79;
			this.cmbMemberType.SelectedIndexChanged += new System.EventHandler(this.cmbMemberType_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(88, 16);
			this.label5.TabIndex = 78;
			this.label5.Text = "Member Type";
			// 
			// btnMemberQuery
			// 
			this.btnMemberQuery.Location = new System.Drawing.Point(296, 80);
			this.btnMemberQuery.Name = "btnMemberQuery";
			this.btnMemberQuery.Size = new System.Drawing.Size(24, 23);
			this.btnMemberQuery.TabIndex = 77;
			this.btnMemberQuery.Text = "?";
			this.btnMemberQuery.Click += new System.EventHandler(this.btnMemberQuery_Click);
			// 
			// btnGroup
			// 
			this.btnGroup.Location = new System.Drawing.Point(8, 48);
			this.btnGroup.Name = "btnGroup";
			this.btnGroup.Size = new System.Drawing.Size(80, 23);
			this.btnGroup.TabIndex = 76;
			this.btnGroup.Text = "Group";
			this.btnGroup.Click += new System.EventHandler(this.btnGroup_Click);
			// 
			// txtMemberName
			// 
			this.txtMemberName.Location = new System.Drawing.Point(120, 80);
			this.txtMemberName.Name = "txtMemberName";
			this.txtMemberName.Size = new System.Drawing.Size(144, 20);
			this.txtMemberName.TabIndex = 75;
			this.txtMemberName.Text = "1001";
			this.txtMemberName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 16);
			this.label4.TabIndex = 74;
			this.label4.Text = "Member Name:";
			// 
			// tabSection
			// 
			this.tabSection.Controls.Add(this.pnlAISC);
			this.tabSection.Controls.Add(this.label8);
			this.tabSection.Controls.Add(this.cmbSecType);
			this.tabSection.Controls.Add(this.lblSecUnit);
			this.tabSection.Controls.Add(this.pnlTubular);
			this.tabSection.Controls.Add(this.pnlGeneral);
			this.tabSection.Location = new System.Drawing.Point(4, 22);
			this.tabSection.Name = "tabSection";
			this.tabSection.Size = new System.Drawing.Size(440, 230);
			this.tabSection.TabIndex = 2;
			this.tabSection.Text = "Section Data";
			// 
			// pnlAISC
			// 
			this.pnlAISC.Controls.Add(this.cmbASIC);
			this.pnlAISC.Controls.Add(this.btnAISCID);
			this.pnlAISC.Location = new System.Drawing.Point(48, 72);
			this.pnlAISC.Name = "pnlAISC";
			this.pnlAISC.Size = new System.Drawing.Size(296, 72);
			this.pnlAISC.TabIndex = 64;
			this.pnlAISC.Visible = false;
			// 
			// cmbASIC
			// 
			this.cmbASIC.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbASIC.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbASIC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbASIC.Location = new System.Drawing.Point(128, 24);
			this.cmbASIC.Name = "cmbASIC";
			this.cmbASIC.Size = new System.Drawing.Size(121, 21);
			this.cmbASIC.TabIndex = 60;
			// 
			// btnAISCID
			// 
			this.btnAISCID.Location = new System.Drawing.Point(16, 24);
			this.btnAISCID.Name = "btnAISCID";
			this.btnAISCID.Size = new System.Drawing.Size(96, 23);
			this.btnAISCID.TabIndex = 59;
			this.btnAISCID.Text = "AISC Section ID";
			this.btnAISCID.Click += new System.EventHandler(this.btnAISCID_Click);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(16, 16);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(72, 16);
			this.label8.TabIndex = 68;
			this.label8.Text = "Section Type";
			// 
			// cmbSecType
			// 
			this.cmbSecType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbSecType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbSecType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSecType.Items.AddRange(new object[] {
            "Tubular",
            "Special (AISC)",
            "Specify A & I"});
			this.cmbSecType.Location = new System.Drawing.Point(104, 8);
			this.cmbSecType.Name = "cmbSecType";
			this.cmbSecType.Size = new System.Drawing.Size(176, 21);
			this.cmbSecType.TabIndex = 67;
			this.cmbSecType.SelectedIndexChanged += new System.EventHandler(this.cmbSecType_SelectedIndexChanged);
			// 
			// lblSecUnit
			// 
			this.lblSecUnit.Location = new System.Drawing.Point(296, 16);
			this.lblSecUnit.Name = "lblSecUnit";
			this.lblSecUnit.Size = new System.Drawing.Size(96, 16);
			this.lblSecUnit.TabIndex = 66;
			this.lblSecUnit.Text = "Unit = ";
			// 
			// pnlTubular
			// 
			this.pnlTubular.Controls.Add(this.lblTubeWT);
			this.pnlTubular.Controls.Add(this.txtThickness);
			this.pnlTubular.Controls.Add(this.lblTubeOD);
			this.pnlTubular.Controls.Add(this.txtOutsideDiameter);
			this.pnlTubular.Location = new System.Drawing.Point(24, 48);
			this.pnlTubular.Name = "pnlTubular";
			this.pnlTubular.Size = new System.Drawing.Size(288, 111);
			this.pnlTubular.TabIndex = 65;
			// 
			// lblTubeWT
			// 
			this.lblTubeWT.Location = new System.Drawing.Point(16, 64);
			this.lblTubeWT.Name = "lblTubeWT";
			this.lblTubeWT.Size = new System.Drawing.Size(120, 16);
			this.lblTubeWT.TabIndex = 46;
			this.lblTubeWT.Text = "Wall thickness";
			// 
			// txtThickness
			// 
			this.txtThickness.Location = new System.Drawing.Point(152, 64);
			this.txtThickness.Name = "txtThickness";
			this.txtThickness.Size = new System.Drawing.Size(88, 20);
			this.txtThickness.TabIndex = 45;
			this.txtThickness.Text = "0.1";
			// 
			// lblTubeOD
			// 
			this.lblTubeOD.Location = new System.Drawing.Point(16, 24);
			this.lblTubeOD.Name = "lblTubeOD";
			this.lblTubeOD.Size = new System.Drawing.Size(128, 16);
			this.lblTubeOD.TabIndex = 43;
			this.lblTubeOD.Text = "Outside Diameter";
			// 
			// txtOutsideDiameter
			// 
			this.txtOutsideDiameter.Location = new System.Drawing.Point(152, 24);
			this.txtOutsideDiameter.Name = "txtOutsideDiameter";
			this.txtOutsideDiameter.Size = new System.Drawing.Size(88, 20);
			this.txtOutsideDiameter.TabIndex = 44;
			this.txtOutsideDiameter.Text = "2.0";
			// 
			// pnlGeneral
			// 
			this.pnlGeneral.Controls.Add(this.cmbSecGen);
			this.pnlGeneral.Controls.Add(this.btnSecGen);
			this.pnlGeneral.Location = new System.Drawing.Point(8, 40);
			this.pnlGeneral.Name = "pnlGeneral";
			this.pnlGeneral.Size = new System.Drawing.Size(408, 87);
			this.pnlGeneral.TabIndex = 63;
			this.pnlGeneral.Visible = false;
			// 
			// cmbSecGen
			// 
			this.cmbSecGen.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbSecGen.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbSecGen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSecGen.Location = new System.Drawing.Point(168, 28);
			this.cmbSecGen.Name = "cmbSecGen";
			this.cmbSecGen.Size = new System.Drawing.Size(121, 21);
			this.cmbSecGen.TabIndex = 62;
			// 
			// btnSecGen
			// 
			this.btnSecGen.Location = new System.Drawing.Point(10, 28);
			this.btnSecGen.Name = "btnSecGen";
			this.btnSecGen.Size = new System.Drawing.Size(142, 22);
			this.btnSecGen.TabIndex = 61;
			this.btnSecGen.Text = "General Section ID";
			this.btnSecGen.Click += new System.EventHandler(this.btnSecGen_Click);
			// 
			// FrmAddCatenary
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnDone;
			this.ClientSize = new System.Drawing.Size(466, 358);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.lblInstruction);
			this.Controls.Add(this.tabCatenaryName);
			this.Name = "FrmAddCatenary";
			this.Text = "Implicity Catenary Generation";
			this.Load += new System.EventHandler(this.FrmAddCatenary_Load);
			this.tabCatenaryName.ResumeLayout(false);
			this.tabCatenary.ResumeLayout(false);
			this.tabCatenary.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.nudNoOfNodes)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.nudNodeDiff)).EndInit();
			this.tabMember.ResumeLayout(false);
			this.tabMember.PerformLayout();
			this.pnlNodeName.ResumeLayout(false);
			this.pnlNodeName.PerformLayout();
			this.pnlKNode.ResumeLayout(false);
			this.tabSection.ResumeLayout(false);
			this.pnlAISC.ResumeLayout(false);
			this.pnlTubular.ResumeLayout(false);
			this.pnlTubular.PerformLayout();
			this.pnlGeneral.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		/// <summary>
		/// The form closes only when the parameterless btnDone_Click overload returns true;
		/// otherwise it stays open.
		/// </summary>
		private void btnDone_Click(object sender, System.EventArgs e)
		{
			if (btnDone_Click())
			{
				Close();
			}
		}
		
		/// <summary>
		/// Static, so every instance of the form shares it; it starts at 1 and only ever grows.
		/// </summary>
		private static int nextGroup = 1;

		/// <summary>
		/// All three section panels are hidden first so that SetSectionPanels can then show at most
		/// one.
		/// </summary>
		private void SetSectionPanelsInvisible()
		{
			pnlTubular.Visible = false;
			pnlGeneral.Visible = false;
			pnlAISC.Visible = false;
		}

		/// <summary>
		/// The selected index is used directly as the section type code, which SetSectionPanels and
		/// ADD1 compare with the SecBasic constants. The value is -1 when nothing is selected, and
		/// no panel then matches.
		/// </summary>
		private int GetSecType()
		{
			return cmbSecType.SelectedIndex;
		}

		/// <summary>
		/// Only the panel that matches the section type is shown; an index outside the known codes
		/// leaves all panels hidden.
		/// </summary>
		private void SetSectionPanels()
		{
			SetSectionPanelsInvisible();
			switch (GetSecType())
			{
				case SecBasic.TUBE_SEC_TYPE_ID:
					pnlTubular.Visible = true;
					break;
				case SecBasic.AISC_SEC_TYPE_ID:
					pnlAISC.Visible = true;
					break;
				case SecBasic.GENERAL_SEC_TYPE_ID:
					pnlGeneral.Visible = true;
					break;
			}
		}
		
		/// <summary>
		/// The member type and section type indexes are set before PopulateGroups and
		/// SetSectionPanels, because both read the current selection.
		/// </summary>
		private void FrmAddCatenary_Load(object sender, System.EventArgs e)
		{
			PopulateKNode(cmbKNode);
			PopulateMaterial(cmbMaterial);
			cmbMemberType.Items.Clear();
			cmbMemberType.Items.AddRange(GetElementTypes());
			// Needs GetElementTypes to return at least three items. After Clear the index is -1,
			// so setting it here fires cmbMemberType_SelectedIndexChanged, which fills the groups
			// for that type.
			cmbMemberType.SelectedIndex = 2;
			DbScreen.AiscProject.PopulateCombo(cmbASIC);
			DbScreen.SecGen.PopulateCombo(cmbSecGen);
			cmbSecType.SelectedIndex = 0;
			SetSectionPanels();
            // Unit labels are appended to the text set in the designer, so this must run only once
            // for each form instance.
            lblSecUnit.Text += Unit.GetLengthUnit();
            lblWeight.Text += Unit.GetForceUnit() + "/" + Unit.GetLengthUnit() + ")";
			PopulateGroups(cmbGroup,cmbMemberType.Text);
			cmbGenerationType.Items.Clear();
			cmbGenerationType.Items.AddRange(Catenary.OPTION_NAMES);
			// The enum value is cast to a combo index, which relies on OPTION_NAMES following the
			// eOption order. Setting the index fires cmbGenerationType_SelectedIndexChanged, which
			// replaces the designer text of lblOption.
			cmbGenerationType.SelectedIndex = (int)Catenary.eOption.MAX_TENSION;

			// Moves the default names to the next free ones before the first Add.
			incrementMember();
			incrementNode();
		}
		
		
		/// <summary>
		/// The next free member name is looked up within the current group, starting from the name
		/// now in the box.
		/// </summary>
		private void incrementMember()
		{
			txtMemberName.Text = dbMember.GetNextMemberName(cmbGroup.Text.Trim(), txtMemberName.Text.Trim());
		}

		/// <summary>
		/// The next free node name is looked up starting from the name now in the box.
		/// </summary>
		private void incrementNode()
		{
			txtNode.Text = dbNode.GetNextName(txtNode.Text.Trim());
		}
		
		/// <summary>
		/// The group list depends on the member type, so it is rebuilt whenever the type changes.
		/// </summary>
		private void cmbMemberType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			PopulateGroups(cmbGroup,cmbMemberType.Text);
		}
		
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			Add();
		}

		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			Undo();
		}

        /// <summary>
        /// GetOriginalName is read twice, in the order the names were stored by ADD1: member name
        /// first, then node name.
        /// </summary>
        public override void Undo()
        {
            // The name boxes are restored and the view redrawn only when Apply reports success.
            if (undo.Apply(false))
            {
                string newNode = (string)undo.GetOriginalName();
                if (newNode != null)
                {
                    txtNode.Text = newNode;
                }
                string newMember = (string)undo.GetOriginalName();
                if (newMember != null)
                {
                    txtMemberName.Text = newMember;
                }
                DbScreen.NewDraw();
            }
        }

		private bool IsNewMemberNameValid()
		{
			return IsNewMemberNameValid(cmbGroup.Text.Trim(), txtMemberName.Text.Trim());
		}
		
		private bool IsNewMemberDataValid()
		{
			return IsNewMemberNameValid()
				&& IsKNodeNameValid(Trim(cmbKNode.Text));
		}

		/// <summary>
		/// Each check short-circuits, so a later check runs only when every earlier one has passed.
		/// </summary>
		private bool IsNewMemberAndNodeDataValid()
		{
			return IsNewMemberDataValid()
				&& IsNewNodeNameValid(Trim(txtNode.Text));
		}

		/// <summary>
		/// The first two selected objects must be nodes that are not yet in any catenary, and the
		/// catenary name must be non-empty and not already used. The member and node name checks
		/// run last.
		/// </summary>
		private bool IsDataOKForCatenary()
		{
			// Size is tested first, so Get(0) and Get(1) are always in range. Only the first two
			// selected objects are used; any further selections are ignored.
			if (DbScreen.LatestSelected.Size()<2 || !(DbScreen.LatestSelected.Get(0) is DrNode) || !(DbScreen.LatestSelected.Get(1) is DrNode))
			{
				MessageBox.Show("The Catenary Generation action requires to select two Node objects first!", "Selection Error");
				return false;
			}
			DrNode node0 = (DrNode)DbScreen.LatestSelected.Get(0);
			DrNode node1 = (DrNode)DbScreen.LatestSelected.Get(1);
			// Both ends must still be NON_CATENARAY, because Replace will later mark them as
			// END_CATENARAY for this catenary.
			if (node0.CatenaryNode != Node.NON_CATENARAY || node1.CatenaryNode != Node.NON_CATENARAY)
			{
				MessageBox.Show("End joint(s) is(are) already associated with another catenary.", "Selection Error");
				return false;
			}
			string catenaryName = Trim(txtCatenaryName.Text);
			// A null from Trim is rejected before Length or the duplicate lookup is reached.
			if(catenaryName == null || catenaryName.Length == 0 || DbScreen.Catenary.HasThisNameInList(catenaryName))
			{
				MessageBox.Show("Please specify a new and valid catenary name.", "Data Error");
				return false;
			}
			return IsNewMemberAndNodeDataValid();
		}

		/// <summary>
		/// Any exception from ADD1 is shown to the user rather than passed on.
		/// </summary>
		public override void Add()
        {
            try
            {
                ADD1();
            }
            catch (Exception e1)
            {
                // ToString includes the exception type and stack trace in the message shown.
                MessageBox.Show("Please verify the data: " + e1.ToString(), "Bad Data");
                return;
            }
        }

		/// <summary>
		/// Validates the inputs, builds a template member from the Member and Section tabs, then
		/// generates the catenary inside one undo step. The template is reused for every member in
		/// the chain.
		/// </summary>
		public void ADD1()
		{
            if (!IsDataOKForCatenary())
            {
                return;
            }
            // This name, with its dash, is used both to register the group and to build every
            // member name.
            string groupName = GroupBase.GetGroupNameWithDash(cmbGroup.Text.Trim());

            DrGenericMember gMember = new DrGenericMember();
            // Every member in the chain shares this template, so each one gets the same geometric
            // stiffness, material, section and K node.
            gMember.GeomStiffness = 1;
            // The group is registered under the selected member type if it does not already exist.
            AddGroupIfNew(groupName,cmbMemberType.Text);
            gMember.MaterialName = Trim(cmbMaterial.Text);

            gMember.SecType = GetSecType();
            if (gMember.SecType == SecBasic.TUBE_SEC_TYPE_ID)
            {
                // Both tube dimensions are converted from screen length units to database units.
                gMember.Tube.OutsideDiameter = Unit.ToDbLength(txtOutsideDiameter.Text);
                gMember.Tube.WallThickness = Unit.ToDbLength(txtThickness.Text);
            }
            else if (gMember.SecType == SecBasic.AISC_SEC_TYPE_ID)
            {
                // For AISC and general sections only the chosen section name is stored. An empty
                // name ends the action before any undo step is started.
                gMember.SecName = cmbASIC.Text;
                if(gMember.SecName == null || gMember.SecName.Trim().Length == 0)
                {
                    MessageBox.Show("Need to provide AISC section data!", "Data Error");
                    return;
                }
            }
            else if (gMember.SecType == SecBasic.GENERAL_SEC_TYPE_ID)
            {
                gMember.SecName = cmbSecGen.Text;
                if (gMember.SecName == null || gMember.SecName.Trim().Length == 0)
                {
                    MessageBox.Show("Need to provide General section data!", "Data Error");
                    return;
                }
            }

            // The K node is optional; a null or empty entry leaves NodeK unset.
            string knode = Trim(cmbKNode.Text);
            if (knode != null && knode.Length > 0)
            {
                gMember.NodeK = knode;
            }

            // The current member and node names are saved before anything is added, so Undo can
            // put the name boxes back to their values from before this action.
            undo.InitializeCurrentList(txtMemberName.Text);
            undo.AddOriginalName(txtNode.Text);
            bool ok = AddCatenary(gMember, groupName);
            // Runs even when AddCatenary fails partway, so the items added so far can still be
            // undone as one step.
            undo.AddToUndoList();
            if (!ok)
            {
                MessageBox.Show("Fail to create members! Please check the data and reapply the action.", "Data Error");
            }
            DbScreen.NewDraw();
        }

		/// <summary>
		/// nodeBtm and nodeTop are the already-sorted end names. On success, a copy of the record
		/// is queued with undo.Delete so that undoing removes the catenary again.
		/// </summary>
		private bool AddCatenaryProperties(string nodeBtm, string nodeTop)
		{
			DrCatenary catenary = new DrCatenary();
			catenary.Name = txtCatenaryName.Text;
			catenary.Node1Beg = nodeBtm;
			catenary.Node2End = nodeTop;
			// The decimal values from the NumericUpDown controls always fit Int32, since both are
			// limited to 1 through 1000.
			catenary.NofNodes = (Int32) nudNoOfNodes.Value;
			catenary.NodeNumDiff = (Int32) nudNodeDiff.Value;
			catenary.GenerationType = cmbGenerationType.SelectedIndex;
			// The option text is converted according to the generation type, as in
			// GenerateCatenary.
			catenary.SetParameterToDB(txtOption.Text, Unit);
			catenary.WeightPerLen = Unit.ToDbForcePerLength(txtWeightPerLength.Text);
            catenary.CatenaryShape = cmbShape.SelectedIndex;
			if (dbCatenary.Add(catenary))
			{
				undo.Delete(new DrCatenary(catenary));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Marks a selected end node as belonging to this catenary. The pre-change copy goes on the
		/// undo list only after the replace succeeds.
		/// </summary>
		private bool Replace(DrNode node0, string catenaryName)
		{
			// The copy keeps the old CatenaryName and CatenaryNode so Undo can restore them. node0
			// itself is changed in place even when dbNode.Replace then fails.
			DrNode oldNode = new DrNode(node0);
			node0.CatenaryName = catenaryName;
			node0.CatenaryNode = Node.END_CATENARAY;
			if (!dbNode.Replace(node0))
			{
				return false;
			}
			undo.Replace(oldNode);
			return true;
		}

		/// <summary>
		/// Builds the whole catenary: sorts the two selected nodes so node0 is the lower one, fills
		/// the interior coordinates, records the catenary, marks both ends, then chains nofNodes
		/// new nodes and nofNodes+1 members from bottom to top. Returns false on the first failure;
		/// items added before that stay recorded in the undo list.
		/// </summary>
		private bool AddCatenary(DrGenericMember gMember, string groupName)
		{
			DrNode node0 = (DrNode)DbScreen.LatestSelected.Get(0);
			DrNode node1 = (DrNode)DbScreen.LatestSelected.Get(1);
			// Sort by Z so the bottom node always comes first; the coordinate arrays, the recorded
			// Node1Beg/Node2End and the member chain all assume bottom-to-top order.
			if(node0.PointT.Z > node1.PointT.Z)
			{
				DrNode temp = node1;
				node1 = node0;
				node0 = temp;
			}

			// Index 0 holds the bottom end and index nofNodes+1 the top end, so the arrays need
			// nofNodes+2 slots. For example, 10 interior nodes give 12 slots, ends at 0 and 11,
			// interior points at 1..10.
			Int32 nofNodes = (Int32)this.nudNoOfNodes.Value;
			Int32 nofXYZ = nofNodes+1;
			Int32 nofAll = nofNodes+2;
			double []x = new double[nofAll];
			double []y = new double[nofAll];
			double []z = new double[nofAll];

			x[0] = node0.PointT.X; y[0] = node0.PointT.Y; z[0] = node0.PointT.Z;
			x[nofXYZ] = node1.PointT.X; y[nofXYZ] = node1.PointT.Y; z[nofXYZ] = node1.PointT.Z;
			
			try
			{
				// The interior slots 1..nofNodes are filled in place by GenerateCatenary; the two
				// end slots set above are its input. A non-zero status leaves them unfilled.
				int status = this.GenerateCatenary(x, y, z, nofNodes);
				if (status != 0)
				{
					MessageBox.Show("Bad catenary data are specified: status " + status + ".", "Data Error");
					return false;
				}
			}
			catch(Exception e1)
			{
				MessageBox.Show("Bad catenary data are specified: " + e1.ToString(), "Data Error");
				return false;
			}
			// Properties are stored before any node or member is added, so a duplicate catenary
			// name stops the action before the model changes.
			if (!AddCatenaryProperties(node0.Name,node1.Name))
			{
				MessageBox.Show("Fail to add catenary properties data, " + txtCatenaryName.Text + ".", "Data Error");
				return false;
			}

			string catName = txtCatenaryName.Text;
			gMember.CatenaryName = catName;
			if (!Replace(node0, catName))
			{
				return false;
			}
			if (!Replace(node1, catName))
			{
				return false;
			}
			// The progress window is created only when DirectUpdateDB is set, with one step per
			// interior node. Every return path after this point calls Exit on it when it exists.
			com.solvetix.UtilG.FrmStatusReport FrmReport = null; 
			if (Util.CapPropList.DirectUpdateDB)
			{
				FrmReport = new com.solvetix.UtilG.FrmStatusReport("Generating Catenary ...", nofNodes);
			}
			// NODE0 trails one step behind, so each member joins the previous node to the newly
			// added one. The first member starts at the bottom end.
			DrNode NODE0 = node0;
			DrNode NODE1 = null;
			for (Int32 i = 0; i < nofNodes; i++)
			{
				// j maps the loop counter to interior slots 1 to nofNodes; slot 0 is the bottom
				// end, already joined through NODE0.
				Int32 j = i + 1;
				if (FrmReport != null)
				{
					FrmReport.Next();
				}
				NODE1 = new DrNode();
				NODE1.PointT = new Double3D(x[j], y[j], z[j]);
				// The node takes the current text of txtNode; incrementNode after a successful add
				// advances the text so the next node gets a fresh name.
				NODE1.Name = txtNode.Text.Trim();
				NODE1.CatenaryNode = Node.MID_CATENARAY;
				NODE1.CatenaryName = catName;
				if (!dbNode.Add(NODE1))
				{
					if (FrmReport != null)
					{
						FrmReport.Exit();
					}
					return false;
				}
				// The undo entry is a copy, so later edits to NODE1 do not change what undo
				// removes.
				undo.Delete(new DrNode(NODE1));
				incrementNode();
				// Joins the previous node to the new one. For example, with 2 interior nodes the
				// loop adds bottom to n1 and n1 to n2, and the step after the loop adds n2 to top.
				if (!AddSingleMemberInc(gMember, groupName, NODE0, NODE1))
				{
					if (FrmReport != null)
					{
						FrmReport.Exit();
					}
					return false;
				}
				// The new node becomes the start of the next member.
				NODE0 = NODE1;
			}
			// After the loop, one last member closes the chain from the highest interior node to
			// the top end. With 10 interior nodes this is the 11th member.
			NODE1 = node1;
			if (!AddSingleMemberInc(gMember, groupName, NODE0, NODE1))
			{
				if (FrmReport != null)
				{
					FrmReport.Exit();
				}
				return false;
			}
			if (FrmReport != null)
			{
				FrmReport.Exit();
			}
			return true;
		}

		/// <summary>
		/// Passes the end points and settings to the external GetCatenary routine, which fills the
		/// interior coordinates. Method is 1-based here while the combo index is 0-based. A
		/// non-zero returned Status stops the caller before any node is added.
		/// </summary>
		private int GenerateCatenary(double[] x, double[] y, double[] z, int nofNodes)
		{
			Int32 nTopo = 1;
			// nxyz equals the length of the coordinate arrays built by AddCatenary.
			Int32 nxyz = nofNodes + 2;
			Int32 iOpt = 1;
			// Method is 1-based here while the combo index is 0-based, so the first generation
			// type becomes 1.
			Int32 Method = cmbGenerationType.SelectedIndex + 1;
			Int32 Shape = cmbShape.SelectedIndex;
			Int32 Status = 0;
            double WeightPerLen = Unit.ToDbForcePerLength(txtWeightPerLength.Text);
			// The option value is converted according to the selected generation type, since its
			// meaning and unit follow that type. See GetGenerationTypeLabel.
			double Option = DrCatenary.GetScreenParameterToDB(cmbGenerationType.SelectedIndex, txtOption.Text, Unit);

            // Every argument is passed by ref, but only Status is read back. The change to
            // nofNodes stays in this method's copy of the parameter; the caller's value is not
            // affected.
            Util.ToSeaStar.GetCatenary(x,y,z,ref nTopo,ref nxyz,ref nofNodes,ref iOpt,ref Method,ref Shape
                ,ref WeightPerLen,ref Option,ref Status);

			return Status;
		}

		/// <summary>
		/// Adds one member named from the group and the current member name, then moves to the next
		/// free member name.
		/// </summary>
		private bool AddSingleMemberInc(DrGenericMember gMember, string groupName, DrNode nodei, DrNode nodej)
		{
			// The member name joins the group name with the current text of txtMemberName;
			// incrementMember then advances that text after a successful add.
			string m = GetMemberName(groupName);
			// The undo object is passed in, so each member is recorded in the same undo step as
			// the nodes.
			if (!AddSingleMemberOnly(gMember, m, nodei.Name, nodej.Name,undo))
			{
				return false;
			}
            incrementMember();
			return true;
		}

		private string GetMemberName(string groupName)
		{
			return GroupBase.GetGroupNameWithDash(groupName) + Trim(txtMemberName.Text);
		}
		
		private void btnGroup_Click(object sender, System.EventArgs e)
		{
			ShowGroup(cmbGroup.Text.Trim());
		}

		private void btnMaterial_Click(object sender, System.EventArgs e)
		{
			ShowMaterial(cmbMaterial.Text);
		}
		
		private void cmbSecType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetSectionPanels();
		}

		private void btnMemberQuery_Click(object sender, System.EventArgs e)
		{
			dbMember.ShowAllRecords();
		}

		/// <summary>
		/// Searches upward from the static counter for a "grpN-" name not yet in use. The counter
		/// is shared by every instance of the form, so later searches start from the last name
		/// found.
		/// </summary>
		private void btnNewGroup_Click(object sender, System.EventArgs e)
		{
			// For example, if "grp1-" and "grp2-" already exist and the counter is 1, the loop
			// tries both names and stops at "grp3-", leaving the counter at 3. The counter does
			// not move past the name it returns, so clicking again before that group is used gives
			// the same name.
			string name = "grp" + nextGroup.ToString() + "-";
			while (dbGroup.GetNameList().Contains(name))
			{
				nextGroup++;
				name = "grp" + nextGroup.ToString() + "-";
			}
			cmbGroup.Text = name;
		}
		
		private void btnAISCID_Click(object sender, System.EventArgs e)
		{
			// The dialog opens modally with the current AISC name. Its result is not read back
			// into cmbASIC here.
			FrmDbAisc dialog = new FrmDbAisc(cmbASIC.Text);
			dialog.ShowDialog(this);
		}

		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			DbScreen.Catenary.ShowAllRecords();
		}

		private void btnCatenary_Click(object sender, System.EventArgs e)
		{
			FrmDbCatenary dialog = new FrmDbCatenary(txtCatenaryName.Text);
			dialog.ShowDialog(this);
		}

		private void tabCatenaryName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		private void cmbGenerationType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // The label's wording and unit follow the selected generation type and the current
            // unit settings.
            lblOption.Text = DrCatenary.GetGenerationTypeLabel(cmbGenerationType.SelectedIndex, Unit);
		}

		private void btnSecGen_Click(object sender, System.EventArgs e)
		{
			// Same pattern as the AISC dialog: it opens with the current general section name, and
			// nothing is read back.
			FrmDbSecGeneral dialog = new FrmDbSecGeneral(cmbSecGen.Text);
			dialog.ShowDialog(this);
		}

	}
	
}
