/*
 * Dialog that builds a catenary between two selected nodes as a chain of new nodes and generic
 * beam members. ADD1 checks the selection and the new names, builds one template member from the
 * Member and Section tabs, opens an undo entry and calls AddCatenary. AddCatenary orders the two
 * ends by height, has GenerateCatenary and CatenaryUtil fill coordinate and tension arrays, then
 * adds each interior node and the member that reaches it. The txtNode and txtMemberName boxes
 * always hold the next names to use and advance after every node or member added. LocalUnit
 * converts the entries to database units, and NodesBKList keeps every end-node pair so Undo can
 * reselect the latest one.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;

namespace com.solvetix.CapView.Forms {
	/// <summary>
	/// Summary description for FrmAddCatenaryExplicit.
	/// </summary>
#pragma warning disable 108
#pragma warning disable 114	// hides "ToString()"
	public class FrmAddCatenaryExplicit : FrmAddMemberBase, IDrawNodeToNode {
		/// <summary>
		/// Reports this class's own static id, 2, not the inherited one.
		/// </summary>
		public override int GetDialogueID() {
			return FrmAddCatenaryExplicit.DialogueID;
		}
		/// <summary>
		/// Hides the inherited DialogueID so GetDialogueID returns 2 for this dialog.
		/// </summary>
		public static new int DialogueID = 2;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnDone;
		/// <summary>
		/// Unit system of the dialog's entries, started from the stored unit-system property;
		/// cmbLocalUnit switches it, and every conversion to or from database units below goes
		/// through it.
		/// </summary>
		UnitSystem LocalUnit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		System.Windows.Forms.Label lblInstruction;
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
		private System.Windows.Forms.ComboBox cmbSecGen;
		private System.Windows.Forms.Button btnSecGen;
		private System.Windows.Forms.Button btnCheck;
		private System.Windows.Forms.Button btnCheckTen;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		private System.Windows.Forms.ComboBox cmbLocalUnit;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblNode1;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Button btnNode2;
		private System.Windows.Forms.Button btnNode1;
		/// <summary>
		/// Each entry is a two-item ArrayList holding the DrNode ends used by one ADD1 call. An
		/// entry is appended whether or not the generation succeeded.
		/// </summary>
		ArrayList NodesBKList = new ArrayList();
		public FrmAddCatenaryExplicit(IAddAction parent) : base(parent) {
			InitializeComponent();
		}
		/// <summary>
		/// Next number tried for a suggested "grp" group name; only btnNewGroup_Click reads and
		/// raises it.
		/// </summary>
		static int nextGroup = 1;

		/// <summary> Free the resource/</summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on an explicit dispose; the base dispose
			// runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> Form Initialization. </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddCatenaryExplicit));
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnDone = new System.Windows.Forms.Button();
			this.lblInstruction = new System.Windows.Forms.Label();
			this.tabCatenaryName = new System.Windows.Forms.TabControl();
			this.tabCatenary = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.lblNode1 = new System.Windows.Forms.Label();
			this.btnNode2 = new System.Windows.Forms.Button();
			this.btnNode1 = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.cmbLocalUnit = new System.Windows.Forms.ComboBox();
			this.label18 = new System.Windows.Forms.Label();
			this.btnCheckTen = new System.Windows.Forms.Button();
			this.btnCheck = new System.Windows.Forms.Button();
			this.cmbShape = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cmbGenerationType = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtOption = new System.Windows.Forms.TextBox();
			this.lblOption = new System.Windows.Forms.Label();
			this.nudNoOfNodes = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.nudNodeDiff = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.txtWeightPerLength = new System.Windows.Forms.TextBox();
			this.lblWeight = new System.Windows.Forms.Label();
			this.tabMember = new System.Windows.Forms.TabPage();
			this.pnlNodeName = new System.Windows.Forms.Panel();
			this.txtNode = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.cmbGroup = new System.Windows.Forms.ComboBox();
			this.cmbMaterial = new System.Windows.Forms.ComboBox();
			this.pnlKNode = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.cmbKNode = new System.Windows.Forms.ComboBox();
			this.btnMaterial = new System.Windows.Forms.Button();
			this.btnNewGroup = new System.Windows.Forms.Button();
			this.btnMemberQuery = new System.Windows.Forms.Button();
			this.btnGroup = new System.Windows.Forms.Button();
			this.txtMemberName = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.tabSection = new System.Windows.Forms.TabPage();
			this.pnlGeneral = new System.Windows.Forms.Panel();
			this.cmbSecGen = new System.Windows.Forms.ComboBox();
			this.btnSecGen = new System.Windows.Forms.Button();
			this.pnlAISC = new System.Windows.Forms.Panel();
			this.cmbASIC = new System.Windows.Forms.ComboBox();
			this.btnAISCID = new System.Windows.Forms.Button();
			this.pnlTubular = new System.Windows.Forms.Panel();
			this.lblTubeWT = new System.Windows.Forms.Label();
			this.txtThickness = new System.Windows.Forms.TextBox();
			this.lblTubeOD = new System.Windows.Forms.Label();
			this.txtOutsideDiameter = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cmbSecType = new System.Windows.Forms.ComboBox();
			this.lblSecUnit = new System.Windows.Forms.Label();
			this.tabCatenaryName.SuspendLayout();
			this.tabCatenary.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudNoOfNodes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNodeDiff)).BeginInit();
			this.tabMember.SuspendLayout();
			this.pnlNodeName.SuspendLayout();
			this.pnlKNode.SuspendLayout();
			this.tabSection.SuspendLayout();
			this.pnlGeneral.SuspendLayout();
			this.pnlAISC.SuspendLayout();
			this.pnlTubular.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAdd.Location = new System.Drawing.Point(52, 347);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(96, 23);
			this.btnAdd.TabIndex = 68;
			this.btnAdd.Text = "Apply/Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnUndo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnUndo.Location = new System.Drawing.Point(300, 347);
			this.btnUndo.Name = "btnUndo";
			this.btnUndo.Size = new System.Drawing.Size(88, 23);
			this.btnUndo.TabIndex = 67;
			this.btnUndo.Text = "Undo";
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnDone
			// 
			this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnDone.Location = new System.Drawing.Point(180, 347);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(88, 23);
			this.btnDone.TabIndex = 66;
			this.btnDone.Text = "Done";
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// lblInstruction
			// 
			this.lblInstruction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblInstruction.Location = new System.Drawing.Point(12, 292);
			this.lblInstruction.Name = "lblInstruction";
			this.lblInstruction.Size = new System.Drawing.Size(426, 47);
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
			this.tabCatenaryName.Size = new System.Drawing.Size(448, 281);
			this.tabCatenaryName.TabIndex = 69;
			this.tabCatenaryName.SelectedIndexChanged += new System.EventHandler(this.tabCatenaryName_SelectedIndexChanged);
			// 
			// tabCatenary
			// 
			this.tabCatenary.Controls.Add(this.groupBox1);
			this.tabCatenary.Controls.Add(this.cmbLocalUnit);
			this.tabCatenary.Controls.Add(this.label18);
			this.tabCatenary.Controls.Add(this.btnCheckTen);
			this.tabCatenary.Controls.Add(this.btnCheck);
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
			this.tabCatenary.Size = new System.Drawing.Size(440, 255);
			this.tabCatenary.TabIndex = 0;
			this.tabCatenary.Text = "Catenary Data";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.lblNode1);
			this.groupBox1.Controls.Add(this.btnNode2);
			this.groupBox1.Controls.Add(this.btnNode1);
			this.groupBox1.Controls.Add(this.btnClear);
			this.groupBox1.Location = new System.Drawing.Point(5, 5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(427, 51);
			this.groupBox1.TabIndex = 70;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Two Selected End Noded";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(179, 24);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(42, 13);
			this.label5.TabIndex = 140;
			this.label5.Text = "Node 2";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNode1
			// 
			this.lblNode1.AutoSize = true;
			this.lblNode1.Location = new System.Drawing.Point(6, 24);
			this.lblNode1.Name = "lblNode1";
			this.lblNode1.Size = new System.Drawing.Size(42, 13);
			this.lblNode1.TabIndex = 139;
			this.lblNode1.Text = "Node 1";
			this.lblNode1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnNode2
			// 
			this.btnNode2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnNode2.Location = new System.Drawing.Point(242, 19);
			this.btnNode2.Name = "btnNode2";
			this.btnNode2.Size = new System.Drawing.Size(105, 23);
			this.btnNode2.TabIndex = 138;
			this.btnNode2.Text = "To be Selected";
			this.btnNode2.Click += new System.EventHandler(this.btnNode2_Click);
			// 
			// btnNode1
			// 
			this.btnNode1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnNode1.Location = new System.Drawing.Point(61, 19);
			this.btnNode1.Name = "btnNode1";
			this.btnNode1.Size = new System.Drawing.Size(101, 23);
			this.btnNode1.TabIndex = 137;
			this.btnNode1.Text = "To be Selected";
			this.btnNode1.Click += new System.EventHandler(this.btnNode1_Click);
			// 
			// btnClear
			// 
			this.btnClear.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClear.Location = new System.Drawing.Point(368, 19);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(59, 23);
			this.btnClear.TabIndex = 133;
			this.btnClear.Text = "Clear";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// cmbLocalUnit
			// 
			this.cmbLocalUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLocalUnit.FormattingEnabled = true;
			this.cmbLocalUnit.Location = new System.Drawing.Point(327, 160);
			this.cmbLocalUnit.Margin = new System.Windows.Forms.Padding(2);
			this.cmbLocalUnit.Name = "cmbLocalUnit";
			this.cmbLocalUnit.Size = new System.Drawing.Size(105, 21);
			this.cmbLocalUnit.TabIndex = 132;
			this.cmbLocalUnit.SelectedIndexChanged += new System.EventHandler(this.cmbLocalUnit_SelectedIndexChanged);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(285, 164);
			this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(26, 13);
			this.label18.TabIndex = 131;
			this.label18.Text = "Unit";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnCheckTen
			// 
			this.btnCheckTen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCheckTen.Location = new System.Drawing.Point(373, 94);
			this.btnCheckTen.Name = "btnCheckTen";
			this.btnCheckTen.Size = new System.Drawing.Size(59, 23);
			this.btnCheckTen.TabIndex = 130;
			this.btnCheckTen.Text = "Check";
			this.btnCheckTen.Click += new System.EventHandler(this.btnCheckTen_Click);
			// 
			// btnCheck
			// 
			this.btnCheck.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCheck.Location = new System.Drawing.Point(373, 128);
			this.btnCheck.Name = "btnCheck";
			this.btnCheck.Size = new System.Drawing.Size(59, 23);
			this.btnCheck.TabIndex = 129;
			this.btnCheck.Text = "Check";
			this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
			// 
			// cmbShape
			// 
			this.cmbShape.Items.AddRange(new object[] {
            "Sagging",
            "Straight"});
			this.cmbShape.Location = new System.Drawing.Point(118, 160);
			this.cmbShape.Name = "cmbShape";
			this.cmbShape.Size = new System.Drawing.Size(108, 21);
			this.cmbShape.TabIndex = 128;
			this.cmbShape.Text = "Straight";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 164);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(83, 13);
			this.label7.TabIndex = 127;
			this.label7.Text = "Catenary Shape";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbGenerationType
			// 
			this.cmbGenerationType.Location = new System.Drawing.Point(144, 63);
			this.cmbGenerationType.Name = "cmbGenerationType";
			this.cmbGenerationType.Size = new System.Drawing.Size(288, 21);
			this.cmbGenerationType.TabIndex = 126;
			this.cmbGenerationType.SelectedIndexChanged += new System.EventHandler(this.cmbGenerationType_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 67);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(86, 13);
			this.label1.TabIndex = 125;
			this.label1.Text = "Generation Type";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtOption
			// 
			this.txtOption.Location = new System.Drawing.Point(232, 95);
			this.txtOption.Name = "txtOption";
			this.txtOption.Size = new System.Drawing.Size(128, 20);
			this.txtOption.TabIndex = 123;
			this.txtOption.Text = "10.0";
			this.txtOption.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblOption
			// 
			this.lblOption.Location = new System.Drawing.Point(8, 94);
			this.lblOption.Name = "lblOption";
			this.lblOption.Size = new System.Drawing.Size(214, 23);
			this.lblOption.TabIndex = 124;
			this.lblOption.Text = "Tension at Top Node (kip)";
			this.lblOption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudNoOfNodes
			// 
			this.nudNoOfNodes.Location = new System.Drawing.Point(232, 192);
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
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 196);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(181, 13);
			this.label3.TabIndex = 121;
			this.label3.Text = "No. of Nodes (Excluding End Nodes)";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudNodeDiff
			// 
			this.nudNodeDiff.Location = new System.Drawing.Point(232, 224);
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
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 228);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(125, 13);
			this.label2.TabIndex = 119;
			this.label2.Text = "Node Number Difference";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtWeightPerLength
			// 
			this.txtWeightPerLength.Location = new System.Drawing.Point(232, 129);
			this.txtWeightPerLength.Name = "txtWeightPerLength";
			this.txtWeightPerLength.Size = new System.Drawing.Size(128, 20);
			this.txtWeightPerLength.TabIndex = 117;
			this.txtWeightPerLength.Text = "0.1";
			this.txtWeightPerLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblWeight
			// 
			this.lblWeight.Location = new System.Drawing.Point(8, 128);
			this.lblWeight.Name = "lblWeight";
			this.lblWeight.Size = new System.Drawing.Size(214, 23);
			this.lblWeight.TabIndex = 118;
			this.lblWeight.Text = "Weight per Length (";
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
			this.tabMember.Controls.Add(this.btnMemberQuery);
			this.tabMember.Controls.Add(this.btnGroup);
			this.tabMember.Controls.Add(this.txtMemberName);
			this.tabMember.Controls.Add(this.label4);
			this.tabMember.Location = new System.Drawing.Point(4, 22);
			this.tabMember.Name = "tabMember";
			this.tabMember.Size = new System.Drawing.Size(440, 255);
			this.tabMember.TabIndex = 1;
			this.tabMember.Text = "Member Data";
			// 
			// pnlNodeName
			// 
			this.pnlNodeName.Controls.Add(this.txtNode);
			this.pnlNodeName.Controls.Add(this.label10);
			this.pnlNodeName.Location = new System.Drawing.Point(8, 178);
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
			this.cmbGroup.Location = new System.Drawing.Point(120, 14);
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
			this.cmbMaterial.Location = new System.Drawing.Point(120, 90);
			this.cmbMaterial.Name = "cmbMaterial";
			this.cmbMaterial.Size = new System.Drawing.Size(160, 21);
			this.cmbMaterial.TabIndex = 83;
			this.cmbMaterial.SelectedIndexChanged += new System.EventHandler(this.cmbMaterial_SelectedIndexChanged);
			// 
			// pnlKNode
			// 
			this.pnlKNode.Controls.Add(this.label6);
			this.pnlKNode.Controls.Add(this.cmbKNode);
			this.pnlKNode.Location = new System.Drawing.Point(8, 124);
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
			this.cmbKNode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbKNode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbKNode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbKNode.Location = new System.Drawing.Point(112, 8);
			this.cmbKNode.MaxDropDownItems = 20;
			this.cmbKNode.Name = "cmbKNode";
			this.cmbKNode.Size = new System.Drawing.Size(160, 21);
			this.cmbKNode.TabIndex = 84;
			this.cmbKNode.SelectedIndexChanged += new System.EventHandler(this.cmbKNode_SelectedIndexChanged);
			// 
			// btnMaterial
			// 
			this.btnMaterial.Location = new System.Drawing.Point(8, 90);
			this.btnMaterial.Name = "btnMaterial";
			this.btnMaterial.Size = new System.Drawing.Size(80, 23);
			this.btnMaterial.TabIndex = 81;
			this.btnMaterial.Text = "Material";
			this.btnMaterial.Click += new System.EventHandler(this.btnMaterial_Click);
			// 
			// btnNewGroup
			// 
			this.btnNewGroup.Location = new System.Drawing.Point(296, 14);
			this.btnNewGroup.Name = "btnNewGroup";
			this.btnNewGroup.Size = new System.Drawing.Size(112, 23);
			this.btnNewGroup.TabIndex = 80;
			this.btnNewGroup.Text = "Create New Group";
			this.btnNewGroup.Click += new System.EventHandler(this.btnNewGroup_Click);
			// 
			// btnMemberQuery
			// 
			this.btnMemberQuery.Location = new System.Drawing.Point(296, 51);
			this.btnMemberQuery.Name = "btnMemberQuery";
			this.btnMemberQuery.Size = new System.Drawing.Size(24, 23);
			this.btnMemberQuery.TabIndex = 77;
			this.btnMemberQuery.Text = "?";
			this.btnMemberQuery.Click += new System.EventHandler(this.btnMemberQuery_Click);
			// 
			// btnGroup
			// 
			this.btnGroup.Location = new System.Drawing.Point(8, 14);
			this.btnGroup.Name = "btnGroup";
			this.btnGroup.Size = new System.Drawing.Size(80, 23);
			this.btnGroup.TabIndex = 76;
			this.btnGroup.Text = "Group";
			this.btnGroup.Click += new System.EventHandler(this.btnGroup_Click);
			// 
			// txtMemberName
			// 
			this.txtMemberName.Location = new System.Drawing.Point(120, 51);
			this.txtMemberName.Name = "txtMemberName";
			this.txtMemberName.Size = new System.Drawing.Size(144, 20);
			this.txtMemberName.TabIndex = 75;
			this.txtMemberName.Text = "1001";
			this.txtMemberName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 51);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 16);
			this.label4.TabIndex = 74;
			this.label4.Text = "Member Name:";
			// 
			// tabSection
			// 
			this.tabSection.Controls.Add(this.pnlGeneral);
			this.tabSection.Controls.Add(this.pnlAISC);
			this.tabSection.Controls.Add(this.pnlTubular);
			this.tabSection.Controls.Add(this.label8);
			this.tabSection.Controls.Add(this.cmbSecType);
			this.tabSection.Controls.Add(this.lblSecUnit);
			this.tabSection.Location = new System.Drawing.Point(4, 22);
			this.tabSection.Name = "tabSection";
			this.tabSection.Size = new System.Drawing.Size(440, 255);
			this.tabSection.TabIndex = 2;
			this.tabSection.Text = "Section Data";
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
			// FrmAddCatenaryExplicit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.CancelButton = this.btnDone;
			this.ClientSize = new System.Drawing.Size(451, 377);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.lblInstruction);
			this.Controls.Add(this.tabCatenaryName);
			this.Name = "FrmAddCatenaryExplicit";
			this.Text = "Explicit Catenary Generation";
			this.Activated += new System.EventHandler(this.FrmAddCatenaryExplicit_Activated);
			this.Load += new System.EventHandler(this.FrmAddCatenaryExplicit_Load);
			this.tabCatenaryName.ResumeLayout(false);
			this.tabCatenary.ResumeLayout(false);
			this.tabCatenary.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudNoOfNodes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNodeDiff)).EndInit();
			this.tabMember.ResumeLayout(false);
			this.tabMember.PerformLayout();
			this.pnlNodeName.ResumeLayout(false);
			this.pnlNodeName.PerformLayout();
			this.pnlKNode.ResumeLayout(false);
			this.tabSection.ResumeLayout(false);
			this.pnlGeneral.ResumeLayout(false);
			this.pnlAISC.ResumeLayout(false);
			this.pnlTubular.ResumeLayout(false);
			this.pnlTubular.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnDone_Click(object sender, System.EventArgs e) {
			// The parameterless overload decides whether the dialog may close; false keeps it
			// open.
			if(btnDone_Click()) {
				Close();
			}
		}
		/// <summary>
		/// Set section panels invisible
		/// </summary>
		private void SetSectionPanelsInvisible() {
			// All three section panels are hidden first, so at most one stays visible after
			// SetSectionPanels.
			this.pnlTubular.Visible = false;
			this.pnlGeneral.Visible = false;
			this.pnlAISC.Visible = false;
		}
		private int GetSecType() {
			return cmbSecType.SelectedIndex;
		}
		private void SetSectionPanels() {
			SetSectionPanelsInvisible();
			// The combo index is used directly as the section type, so the item order (Tubular,
			// Special (AISC), Specify A & I) must line up with the DrGenericMember index
			// constants. An index that matches none of them, such as -1, leaves every panel
			// hidden.
			switch(GetSecType()) {
				case DrGenericMember.SEC_TYPE_TUBULAR_O_INDEX: // indicating tubular or pipe.
					pnlTubular.Visible = true;
					break;
				case DrGenericMember.SEC_TYPE_AISC_SPECIAL_INDEX: // an AISC special member
					pnlAISC.Visible = true;
					break;
				case DrGenericMember.SEC_TYPE_GENERAL_AREA_INERTIA_INDEX: // generic section
					pnlGeneral.Visible = true;
					break;
				default:
					break;
			}
		}

		protected override void OnResize(System.EventArgs e) {
			// The rubber-band handling is told of the resize before the base form lays itself out.
			this.ActiveDialogOnResize();
			base.OnResize (e);
		}

		private void FrmAddCatenaryExplicit_Activated(object sender, System.EventArgs e) {
			this.ActiveDialogActivated();
		}
		protected override void SetTwoNodesLabels() {
			// The two end-node buttons serve as the labels of the picked nodes.
			SetTwoNodesLabels(this.btnNode1, this.btnNode2);
		}

		protected override void DrawRubberBandLine(DrNode n1, DrNode n2) {
			// The buttons take the picked node names, which ShowNode later reads to open the node
			// records.
			this.btnNode1.Text = n1.Name;
			this.btnNode2.Text = n2.Name;
			base.DrawRubberBandLine(n1, n2, "Catenary Generation Line");
		}

		private void FrmAddCatenaryExplicit_Load(object sender, System.EventArgs e) {
			// The lists are filled before any selection is set, because the selections below index
			// into them.
			PopulateKNode(this.cmbKNode);
			PopulateMaterial(this.cmbMaterial);
			DbScreen.AiscProject.PopulateCombo(this.cmbASIC);
			DbScreen.SecGen.PopulateCombo(this.cmbSecGen);
			// The unit names must be in the list before SelectedIndex is set, or that assignment
			// would be out of range.
			this.cmbLocalUnit.Items.AddRange(UnitSystem.Names);
			// The unit selection is set before RefreshUnitLabels. The labels read LocalUnit, and
			// the change handler keeps it in step with the combo box.
			cmbLocalUnit.SelectedIndex = this.LocalUnit.Current;
			this.RefreshUnitLabels();

			// Starts on the first section type, whose panel SetSectionPanels then shows.
			cmbSecType.SelectedIndex = 0;
			SetSectionPanels();
			// Groups are listed before incrementMember below, which reads the group box text to
			// find the next free member name.
			this.PopulateGroupsOfGenericBeam(this.cmbGroup);

			// Populate generation option
			this.cmbGenerationType.Items.Clear();
			// Entries follow Catenary.OPTION_NAMES. GenerateCatenary later turns the zero-based
			// selection into the generator's one-based option, so the list order must match those
			// options.
			this.cmbGenerationType.Items.AddRange(Catenary.OPTION_NAMES);
			this.cmbGenerationType.SelectedIndex = 0;

			// The member and node name fields are advanced to the next free names at startup.
			// After each node or member is created they are advanced again, so every object gets a
			// distinct name.
			incrementMember();
			incrementNode();
		}
		private void RefreshUnitLabels() {
			// Both the section unit and the weight label are rebuilt from LocalUnit on every call.
			lblSecUnit.Text = "Unit: " + LocalUnit.GetLengthUnit();
			lblWeight.Text = "Apparent Weight in Water / Unit Length ("
				+ LocalUnit.GetForceUnit() + "/" + LocalUnit.GetLengthUnit() +  ")";
			// While the generation-type list is still empty during Load, SelectedIndex is -1, so
			// the option label is skipped until an entry is chosen.
			if (this.cmbGenerationType.SelectedIndex >= 0) {
				lblOption.Text = DrCatenary.GetGenerationTypeLabel(cmbGenerationType.SelectedIndex, LocalUnit);
			}
		}
		private void incrementMember() {
			// Asks the member table for the next free name after the current entry, within the
			// group typed in cmbGroup.
			this.txtMemberName.Text = dbMember.GetNextMemberName(cmbGroup.Text.Trim(), txtMemberName.Text.Trim());
		}
		private void incrementNode() {
			// Asks the node table for the next free name after the current entry.
			this.txtNode.Text = dbNode.GetNextName(txtNode.Text.Trim());
		}
		private void btnAdd_Click(object sender, System.EventArgs e) {
			Add();
		}

		private void btnUndo_Click(object sender, System.EventArgs e) {
			Undo();
		}
		public override void Undo() {
			// Apply reports whether a step was undone. With nothing to undo, the name boxes and
			// the selection are left as they are.
			if (undo.Apply(false)) {
				// The first name read back is written into txtNode and the second into
				// txtMemberName. This order must match the AddOriginalName calls in ADD1.
				string memberName = (string) undo.GetOriginalName();
				if (memberName != null)
					this.txtNode.Text = memberName;
				string nodeName = (string) undo.GetOriginalName();
				if (nodeName != null)
					this.txtMemberName.Text = nodeName;
				// The model is redrawn before the old end nodes are reselected, so the rubber band
				// is drawn on the updated view.
				DbScreen.NewDraw();
				// After an undo, the end nodes of the most recent generation are reselected, so
				// the user can regenerate without picking them again. The list is never shortened
				// here, so repeated undos always reselect the last pair.
				if (NodesBKList.Count > 0) {
					ArrayList nodes = (ArrayList)NodesBKList[NodesBKList.Count-1];
					// The current selection is cleared first, so the two saved nodes become node 1
					// and node 2 in their original order.
					base.ClearRubberBandData();
					ProcessSelected((DrNode)nodes[0]);
					ProcessSelected((DrNode)nodes[1]);
				}
			}
		}
		private bool IsNewMemberNameValid() {
			// Checks the name that the next member would get, group prefix included.
			return IsNewMemberNameValid(cmbGroup.Text.Trim(), txtMemberName.Text.Trim());
		}
		private bool IsNewMemberDataValid() {
			// The checks run in order, member name and then K node, and && stops at the first
			// failure.
			return IsNewMemberNameValid()
					&& IsKNodeNameValid(Trim(cmbKNode.Text));
		}

		private bool IsNewMemberAndNodeDataValid() {
			// The new node name is checked only after the member data passes.
			return IsNewMemberDataValid() && IsNewNodeNameValid(Trim(txtNode.Text));
		}
		private bool isDataSet(bool warning) {
			// True once both end nodes have been picked; otherwise the user is told to select them
			// and false is returned.
			if (IsBothNodesSet()) {
				return true;
			}
			MessageBox.Show("The Catenary Generation action requires to select two Node objects first!", "Selection Error");
			return false;
		}
		/// <summary>
		/// Check if data are good. Check if two nodes for catenary are duplicate.
		/// Check if new member name and node name are OK for using.
		/// Must be executed first before read any data members
		/// of this class.
		/// </summary>
		private bool IsDataOKForCatenary() {
			// Selection is checked first, because GetNode1 and GetNode2 below are only meaningful
			// once both nodes are set.
			if (!isDataSet(true)) { return false; }
			DrNode n1 = GetNode1();
			DrNode n2 = GetNode2();
			if (n2 == n1) {
				MessageBox.Show("Two selected nodes are not good or they are the same. Clear selection (Escape Key) and reselect nodes again.");
				return false;
			}
			// An end node already tied to another catenary is rejected, so each node belongs to at
			// most one catenary.
			if (n1.CatenaryNode != Node.NON_CATENARAY || n2.CatenaryNode != Node.NON_CATENARAY) {
				MessageBox.Show("End joint(s) is(are) already associated with another catenary.", "Selection Error");
				return false;
			}
			return IsNewMemberAndNodeDataValid();
		}

		public override bool ProcessApply(HasName node) {
			// Called when a selection is applied; a false base result means no catenary is
			// attempted.
			if (!base.ProcessApply(node)) {
				return false;
			}
			Add();
			return true;
		}

		public override void Add() {
			try {
				// Any exception from ADD1, such as one from an unreadable numeric entry, is shown
				// to the user rather than escaping the click handler.
				ADD1();
			} catch (Exception e) {
				MessageBox.Show("Please verify the data: " + e.ToString(), "Bad Data");
			}
		}

		public void ADD1() {
			if (!IsDataOKForCatenary()) {
				return;
			}

			// The dashed group name is used both to register the group and as the prefix of every
			// member name.
			string groupName = GroupBase.GetGroupNameWithDash(cmbGroup.Text.Trim());
			DrGenericMember gMember = new DrGenericMember();
			// Geometric stiffness is set to 1 for every generated member.
			gMember.GeomStiffness = 1; // do not use large deflection
			// A new group is registered under the second entry of MemberUtil.ElementTypes.
			this.AddGroupIfNew(groupName, MemberUtil.ElementTypes[1]);

			// The fields set on gMember here form one template shared by every member AddCatenary
			// creates; only InitialForce changes from member to member.
			gMember.MaterialName = Trim(cmbMaterial.Text);
			gMember.SecType = GetSecType();
			if (gMember.SecType == DrGenericMember.SEC_TYPE_TUBULAR_O_INDEX) { // indicating tubular.
				// Tube sizes are converted from the local length unit. Anything thrown here leaves
				// the undo list untouched, because InitializeCurrentList has not yet run.
				gMember.Tube.OutsideDiameter = LocalUnit.ToDbLength(txtOutsideDiameter.Text);
				gMember.Tube.WallThickness = LocalUnit.ToDbLength(txtThickness.Text);
			} else if (gMember.SecType == DrGenericMember.SEC_TYPE_AISC_SPECIAL_INDEX) {
				gMember.SecName = this.cmbASIC.Text;
				// AISC and general sections need a chosen section name. Without one, the method
				// returns before anything is added to the undo list or the database.
				if (gMember.SecName == null || gMember.SecName.Trim().Length == 0) {
					MessageBox.Show("Need to provide AISC section data!", "Data Error");
					return;
				}
			} else if (gMember.SecType == DrGenericMember.SEC_TYPE_GENERAL_AREA_INERTIA_INDEX) {
				gMember.SecName = this.cmbSecGen.Text;
				if (gMember.SecName == null || gMember.SecName.Trim().Length == 0) {
					MessageBox.Show("Need to provide General section data!", "Data Error");
					return;
				}
			}
			string kNodeName = Trim(cmbKNode.Text);
			// The K node is set only when one is given. An empty entry leaves the member's
			// default.
			if (kNodeName != null && kNodeName.Length > 0) {
				gMember.NodeK = kNodeName;
			}

			// The original member and node names are pushed in this order: member first, then
			// node. Undo reads them back with two GetOriginalName calls, so the two sequences must
			// stay in step.
			undo.InitializeCurrentList("Catenary Generation");
			// This pushes the names that are current before generation, which are the ones Undo
			// puts back into the boxes.
			undo.AddOriginalName(txtMemberName.Text);
			undo.AddOriginalName(txtNode.Text);
			// AddCatenary records each new node in this undo entry, and the members are added
			// through the same undo object.
			bool ret = AddCatenary(gMember, groupName);
			// The undo entry is pushed even when AddCatenary fails, so that any partly created
			// objects can still be undone.
			undo.AddToUndoList();
			// The end-node pair is saved before the rubber band is cleared, because clearing drops
			// the selection that GetNode1 and GetNode2 read.
			ArrayList nodes = new ArrayList();
			nodes.Add(GetNode1());
			nodes.Add(GetNode2());
			NodesBKList.Add(nodes);
			base.ClearRubberBandData();
			if (!ret) {
				MessageBox.Show("Fail to create members! Please check the data and reapply the action.", "Data Error");
			}
			// Redraw runs on both success and failure, so partly created objects are shown.
			DbScreen.NewDraw();
		}
		public bool AddCatenary(DrGenericMember gMember, string groupName) {
			// The count comes from nudNoOfNodes, which the designer limits to 1 through 1000.
			int noNodes1 = (int)this.nudNoOfNodes.Value;
			// The dialog's own undo object is passed on, so nodes and members land in the entry
			// that ADD1 opened.
			return AddCatenary(gMember, groupName, noNodes1, undo);
		}

		public bool AddCatenary(DrGenericMember gMember, string groupName, int noOfNodes, Undo undo) {
			// The selection is checked again, because this public overload can be called without
			// going through ADD1.
			if (!isDataSet(true)) { return false; }
			DrNode nodeST = GetNode1();
			DrNode nodeEN = GetNode2();
			// determine top and bottom nodes.
			if (nodeST.PointT.Z > nodeEN.PointT.Z) {
				DrNode tempNode = nodeEN;
				nodeEN = nodeST;
				nodeST = tempNode;
			} // after if nodeST is the bottom node and nodeEN is the top node
			// Arrays hold both end nodes plus the intermediate ones: index 0 is the bottom node and
			// index noOfNodes + 1 the top node. For 10 intermediate nodes that is 12 slots,
			// with the top node at index 11.
			int nodeEN_index = noOfNodes + 1;
			int noOfNodesAll = noOfNodes + 2;
			// Only the two end slots are written here; the generator fills the interior slots and
			// all the tensions.
			double[] x = new double[noOfNodesAll];
			double[] y = new double[noOfNodesAll];
			double[] z = new double[noOfNodesAll];
			double[] tensions = new double[noOfNodesAll];
			x[0] = nodeST.PointT.X;
			y[0] = nodeST.PointT.Y;
			z[0] = nodeST.PointT.Z;
			x[nodeEN_index] = nodeEN.PointT.X;
			y[nodeEN_index] = nodeEN.PointT.Y;
			z[nodeEN_index] = nodeEN.PointT.Z;
			try {
				// The zero-based combo index selects the generator. Index 7 goes to the
				// horizontal-load routine, while index 6 becomes option 7, which GetCatenary
				// rejects with error 3.
				int generationType = this.cmbGenerationType.SelectedIndex; 
				// Weight and the option value are converted from the dialog's local unit to
				// database units before generation. A non-numeric entry throws, and the catch
				// below reports it.
				double dblWeight = this.LocalUnit.ToDbForcePerLength(txtWeightPerLength.Text);
				// How param1 is converted depends on the generation type, because the option field
				// may hold a force, a length or an angle.
				double param1 = DrCatenary.GetScreenParameterToDB(generationType, txtOption.Text, LocalUnit);
				// Index 0 of cmbShape is "Sagging" and index 1 is "Straight". The raw index is
				// passed on as the sag flag.
				int catSagging = this.cmbShape.SelectedIndex;
				// Error 1 means bad data, such as a zero weight or both ends on one vertical line;
				// 2 means no catenary meets the value; 3 means the option is not available. The
				// interior slots are filled only when the code is 0.
				int error = GenerateCatenary(x, y, z, tensions, noOfNodes, generationType, dblWeight, param1, catSagging);
				if (error != 0) {
					MessageBox.Show("Bad catenary data are specified: error " + error + ".", "Data Error");
					return false;
				}
			} catch (Exception ex) { // should not happen.
				MessageBox.Show("Bad catenary data are specified: " + ex.ToString(), "Data Error");
				return false;
			}
			FrmStatusReport frmStatus = null;
			if (CapPropList.DirectUpdateDB) {
				// The status window is shown only for direct database updates, and it takes one
				// step per interior node.
				frmStatus = new FrmStatusReport("Generating Catenary ...", noOfNodes);
			}
			// nodeI walks up the chain: it starts at the bottom end and becomes each new node in
			// turn.
			DrNode nodeI = nodeST; // to be used for connecting members
			DrNode nodeJ = null;
			// When noOfNodes is zero the loop does not run, and a single member joins the two end
			// nodes directly.
			for (int i = 0; i < noOfNodes; i++) {
				// Slot i + 1 holds the node created in this pass. For example, with 2 interior
				// nodes the members run bottom to n1, n1 to n2, and n2 to top, giving three
				// members for two new nodes.
				int x_index = i + 1;
				if (frmStatus != null){
					frmStatus.Next();
				}
				// create node
				nodeJ = new DrNode();
				nodeJ.PointT = new Double3D(x[x_index], y[x_index], z[x_index]);
				// The node takes the current box text, and incrementNode advances the box only
				// after the add succeeds.
				nodeJ.Name = txtNode.Text.Trim(); // this is already checked.
				// A member's initial force is the average of the tensions at its two end slots.
				// For example, tensions of 12 and 10 give 11. The member ending at the top node
				// reuses the value set by the last loop pass, because gMember is shared.
				double thisTension = (tensions[i] + tensions[x_index]) / 2d;
				if (!this.dbNode.Add(nodeJ)) {
					if (frmStatus != null){
						frmStatus.Exit();
					}
					// An early return leaves the nodes and members created so far in the database.
					// ADD1 still calls AddToUndoList, so Undo can remove them.
					return false;
				}
				// Each created node is recorded in the undo list before its member is added. If a
				// later step fails, the nodes already added stay registered for undo.
				undo.Delete(new DrNode(nodeJ));
				incrementNode();
				// create member
				gMember.InitialForce = thisTension;
				// AddSingleMemberInc names the member from the current member box and advances
				// that box only on success.
				if (!AddSingleMemberInc(gMember, groupName, nodeI, nodeJ, undo)) {
					if (frmStatus != null){
						frmStatus.Exit();
					}
					return false;
				}

				// The new node becomes the start node of the next member.
				nodeI = nodeJ;
			}
			// create last member
			nodeJ = nodeEN;
			// The closing member joins the last interior node, or the bottom end when no interior
			// nodes exist, to the top end.
			if (!AddSingleMemberInc(gMember, groupName, nodeI, nodeJ, undo)) {
				if (frmStatus != null){
					frmStatus.Exit();
				}
				return false;
			}

			// The status window is closed on every path out, including the failures above.
			if (frmStatus != null){
				frmStatus.Exit();
			}
			return true;
		}
		/// <summary>
		/// Generate catanry x, y,z and tension coodrinats
		/// </summary>
		/// <param name="x">center coordinte x</param>
		/// <param name="y">center coordinate y</param>
		/// <param name="z">to be output andarray of a single vertex</param>
		/// <param name="tensions">tension reactions joints</param>
		/// <param name="nofNodes">number of catenary nodes,
		/// to be reallocated this->nofNodes +2</param>
		public static int GenerateCatenary(double[] x, double[] y, double[] z, double[] tensions, int nofNodes, int generationTyhpe, double weight, double param1, int isag) {
			// The option index from the combo box is zero-based, while the generator takes a
			// one-based option number.
			int iop = generationTyhpe + 1;
			// Option index 7 is routed to CatenaryUtil.SetCatenaryUsePerbolic and ignores nofNodes
			// and isag. Any other index goes to CatenaryUtil.GetCatenary.
			if (generationTyhpe == 7) {
				// use new perbolic algorithm here
				return CatenaryUtil.SetCatenaryUsePerbolic(x, y, z, tensions, param1, weight);
			} else {
				// The returned error code is passed back to AddCatenary, which stops on a non-zero
				// one.
				return FrmAddCatenaryExplicit.GenerateCatenary(x, y, z, tensions, nofNodes, iop, isag, weight, param1);
			}
		}
		/// <summary>
		/// Generate catanry x, y,z and tension coodrinats
		/// </summary>
		/// <param name="x">center coordinte x</param>
		/// <param name="y">center coordinate y</param>
		/// <param name="z">to be output andarray of a single vertex</param>
		/// <param name="tensions">tension reactions joints</param>
		/// <param name="nofNodes">number of catenary nodes,
		/// to be reallocated this->nofNodes +2</param>
		private static int GenerateCatenary(double[] x, double[] y, double[] z, double[] tensions, int nofNodes, int iop, int isag, double weight, double param1) {
			// Option 1 for iopxy means the arrays are read as x, y and z.
			int iopxy = 1; // xyz is used. cnodes unit is ft unit.
			// These values are passed by reference to fit GetCatenary's signature. GetCatenary
			// itself finds the top end at index nofNodes + 1.
			int nofNodes2 = nofNodes + 2;
			int movez = 1;
			int error = 0;
			// The arrays are filled in place, end points in and intermediate points and tensions
			// out. Any failure is reported only through the error code, which this caller returns
			// unchecked.
			CatenaryUtil.GetCatenary(x, y, z, tensions, ref iopxy, ref nofNodes2, ref nofNodes, ref movez, ref iop, ref isag, ref weight, ref param1, ref error);
			return error;

		}

		private bool AddSingleMemberInc(DrGenericMember gMember, string groupName,
						DrNode nodei, DrNode nodej, Undo undo) {
			// The member name is the group prefix with a dash, followed by the current text of the
			// member name box. The box is incremented only after a successful add.
			string memberName = GetMemberName(groupName);
			// On failure the member box is left unchanged, so the same name is tried again on the
			// next attempt.
			if (!AddSingleMemberOnly(gMember, memberName, nodei.Name, nodej.Name, undo)) {
				return false;
			}
			// The next member gets the following free name in the same group.
			incrementMember();
			return true;
		}
		private string GetMemberName(string groupName) {
			return GroupBase.GetGroupNameWithDash(groupName) + Trim(txtMemberName.Text);
		}

		private void btnGroup_Click(object sender, System.EventArgs e) {
			// The group dialog may add or rename groups, so the list is rebuilt afterwards.
			ShowGroup(cmbGroup.Text.Trim());
			PopulateGroupsOfGenericBeam(cmbGroup);
		}

		private void btnMaterial_Click(object sender, System.EventArgs e) {
			// The typed material is remembered so it can be restored after the list is rebuilt.
			string materialName = cmbMaterial.Text;
			ShowMaterial(materialName);
			PopulateMaterial(cmbMaterial);
			cmbMaterial.Text = materialName;
		}
		private void cmbSecType_SelectedIndexChanged(object sender, System.EventArgs e) {
			SetSectionPanels();
		}

		private void btnMemberQuery_Click(object sender, System.EventArgs e) {
			// Opens the member table so the user can see which names are already taken.
			dbMember.ShowAllRecords();
		}

		private void btnNewGroup_Click(object sender, System.EventArgs e) {
			// For example, when grp1- and grp2- already exist the loop stops at grp3-, leaving
			// nextGroup at 3. A later click suggests grp3- again until that group is actually
			// created.
			string groupName = "grp" + nextGroup.ToString () + "-";
			// The counter is static, so it carries over between dialog instances. The loop skips
			// names already present in the group list.
			while (dbGroup.GetNameList().Contains(groupName)) {
				nextGroup++;
				groupName = "grp" + nextGroup.ToString () + "-";
			}
			// Only the text is filled in; the group itself is created by AddGroupIfNew when
			// members are added.
			this.cmbGroup.Text = groupName;
		}

		private void btnAISCID_Click(object sender, System.EventArgs e) {
			string sectionName = cmbASIC.Text;
			// The AISC dialog is modal, so the list is refreshed only after it closes and the
			// previous text is put back.
			FrmDbAiscProj frm = new FrmDbAiscProj(sectionName);
			frm.ShowDialogAt(this);
			DbScreen.AiscProject.PopulateComboOnly(cmbASIC);
			this.cmbASIC.Text = sectionName;
		}

		private void tabCatenaryName_SelectedIndexChanged(object sender, System.EventArgs e) {
		
		}

		private void cmbGenerationType_SelectedIndexChanged(object sender, System.EventArgs e) {
			// The option label and its unit follow the chosen generation type.
			lblOption.Text = DrCatenary.GetGenerationTypeLabel(cmbGenerationType.SelectedIndex, LocalUnit);
		}

		private void btnSecGen_Click(object sender, System.EventArgs e) {
			string sectionName = cmbSecGen.Text;
			// Works the same way as the AISC button, but on the general-section table.
			FrmDbSecGeneral frm = new FrmDbSecGeneral(sectionName);
			frm.ShowDialogAt(this);
			DbScreen.SecGen.PopulateComboOnly(cmbSecGen);
			this.cmbSecGen.Text = sectionName;
		}

		private void btnCheck_Click(object sender, System.EventArgs e) {
			CheckWeightPerLength();
		}
		/// <summary>
		/// Show area and weight based on selected material and section.
		/// </summary>
		private void CheckWeightPerLength() {
			// The material lookup is by the typed name; when it is not found, only a message is
			// shown.
			DrGenericMaterial material = dbMaterial.GetMaterial(cmbMaterial.Text);
			// ret collects the message text, which is shown once at the end for every branch that
			// sets it.
			string ret = null;
			if (material == null) {
				ret = "Material " + cmbMaterial.Text + " cannot be found.";
			} else {
				if (cmbSecType.SelectedIndex == DrGenericMember.SEC_TYPE_TUBULAR_O_INDEX) { // Tube/pipe
					// The sizes are converted to database units, so the weights can be computed
					// with the database weight densities.
					double OD = LocalUnit.ToDbLength(txtOutsideDiameter.Text);
					double thick = LocalUnit.ToDbLength(txtThickness.Text);
					// Wall area is the outer circle minus the inner circle, with inner diameter =
					// OD − 2·thickness. For example, OD 2 and thickness 0.1 give an inner diameter
					// of 1.8 and an area of about 0.597.
					double outerArea = OD*OD*Math.PI/4d;
					double innerOD = OD - thick - thick;
					double innerArea = innerOD*innerOD*Math.PI/4;
					// Dry weight per length is the material weight density times the wall area.
					double avgGamma = material.WeightDensity*(outerArea - innerArea);
					DfWaterData dbDfWater = new DfWaterData();
					// Read loads the stored water data, whose weight density sets the buoyancy
					// figures below.
					dbDfWater.Read();
					// Buoyancy uses the full outer area times the water density. Adding the inner
					// area back gives the case where the pipe is flooded.
					double innerWater = outerArea* dbDfWater.WeightDensity;
					ret = "Dry weight per length = " + ObjectUtil.ToDisplayStringShort(LocalUnit.FromDbForcePerLength(avgGamma)) + "\r\n"
						+ "Buoyant weight per length wihtout internal fluid = " + ObjectUtil.ToDisplayStringShort(LocalUnit.FromDbForcePerLength(avgGamma - innerWater)) + "\r\n"
						+ "Buoyant weight per length with internal fluid = " + ObjectUtil.ToDisplayStringShort(LocalUnit.FromDbForcePerLength(avgGamma - innerWater + innerArea*dbDfWater.WeightDensity))
						+ "\r\nin a unit of " + LocalUnit.GetForcePerLengthUnit();
				} else if (cmbSecType.SelectedIndex == DrGenericMember.SEC_TYPE_AISC_SPECIAL_INDEX) { // AISC Special
					string sName = cmbASIC.Text;
					// When the section cannot be found, the method returns without showing a
					// message.
					if (!DbScreen.AiscProject.Get(sName)) {
						return;
					}
					// Get loads the found section into SecAISC1, and Calculate runs before its
					// area Ax is read.
					SecAISC sec = (SecAISC) DbScreen.AiscProject.SecAISC1;
					sec.Calculate();
					double xArea = sec.Ax;
					double avgGamma = material.WeightDensity * xArea;
					DfWaterData dbDfWater = new DfWaterData();
					dbDfWater.Read();
					// For AISC sections only the dry weight is shown, converted back to the local
					// unit.
					ret = "Dry weight per length = " + ObjectUtil.ToDisplayStringShort(LocalUnit.FromDbForcePerLength(avgGamma)) + " " + LocalUnit.GetForcePerLengthUnit();
				} else { // Generic
					// General sections get a note instead of a figure.
					ret ="Not available for a general seciton.";
				}
			}
			MessageBox.Show(ret);
		}

		private void cmbMaterial_SelectedIndexChanged(object sender, System.EventArgs e) {
		
		}

		private void cmbKNode_SelectedIndexChanged(object sender, System.EventArgs e) {
		
		}

		private void btnCheckTen_Click(object sender, System.EventArgs e) {
			// Both end nodes must be picked before a length can be measured.
			if (!this.isDataSet(true)) { return; }
			DrNode n1 = GetNode1();
			DrNode n2= GetNode2();
			double length = 0;
			if (n1 != null && n2 != null) {
				// This is the straight chord between the nodes, not the length of the catenary.
				length = n2.PointT.GetDistanceTo(n1.PointT);
			}
			// A zero distance also covers two nodes at the same point, not only a missing
			// selection.
			if (length == 0) {
				MessageBox.Show("Please select the top and bottom catenary nodes first.");
				return;
			}
			// The text is parsed as-is with no unit conversion, so the result is in the dialog's
			// local units: local weight per length times a length.
			double weightPerLength;
			if (!double.TryParse(this.txtWeightPerLength.Text, out weightPerLength)) {
				MessageBox.Show("Please enter a numeric weight per length.");
				return;
			}
			// For example, 0.1 per unit length over a 50 unit chord gives a total weight of 5.
			double dblWeight =  weightPerLength*length;
			MessageBox.Show("Total Weight of a straight line between the selected two nodes = "
				+ ObjectUtil.ToDisplayStringShort(dblWeight) + " " + LocalUnit.GetForceUnit());
		}

		private void cmbLocalUnit_SelectedIndexChanged(object sender, System.EventArgs e) {
			// The combo index is used directly as the unit-system index.
			LocalUnitChanged(cmbLocalUnit.SelectedIndex);
		}

		private void LocalUnitChanged(int newUnit) {
			// The label refresh runs only on a real change of unit. The Load handler's initial
			// selection therefore causes no extra refresh.
			if (LocalUnit.Current == newUnit) { return; }
			// All later conversions use the new unit, but entries already typed are left as they
			// are and are read in the new unit.
			LocalUnit.Current = newUnit;
			RefreshUnitLabels();
		}

		private void btnClear_Click(object sender, System.EventArgs e) {
			// This drops both picked end nodes, so the next two node picks start a new pair.
			base.ClearRubberBandData();
		}

		private void btnNode2_Click(object sender, System.EventArgs e) {
			// The button text is the node name set by DrawRubberBandLine.
			ShowNode(this.btnNode2.Text);
		}

		private void btnNode1_Click(object sender, System.EventArgs e) {
			ShowNode(this.btnNode1.Text);
		}
		private void ShowNode(string nodeName) {
			// "To be Selected" is the button's placeholder text, which means no node is chosen
			// yet.
			if (nodeName == null || nodeName.Length == 0 || nodeName.Equals("To be Selected")) {
				MessageBox.Show("Need to select this Node first. Use <Shift> Mouse Left Button Click to select a node.");
				return;
			}
			// The node record opens modeless, so the user can keep working in this dialog.
			FrmDbNode frm = new FrmDbNode(nodeName);
			frm.Show();

		}
		void IDrawNodeToNode.ActiveDialogActivated() {
			// The explicit interface members below forward to the base class implementations.
			base.ActiveDialogActivated();
		}
		void IDrawNodeToNode.ActiveDialogInactivated() {
			base.ActiveDialogInactivated();
		}
		void IDrawNodeToNode.ActiveDialogOnResize() {
			base.ActiveDialogOnResize();
		}
		void IDrawNodeToNode.ClearRubberBandData() {
			base.ClearRubberBandData();
		}
	}
}
