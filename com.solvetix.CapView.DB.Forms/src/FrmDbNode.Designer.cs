using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
	public class FrmDbNode : FrmDbEntity
	{	
		private System.Windows.Forms.TabControl tbcNode;
		private System.Windows.Forms.Label lblLocation;
		private System.Windows.Forms.Label lblXCoor;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TabPage tabDOF;
		private System.Windows.Forms.ToolTip ttpNode;
		private System.Windows.Forms.TabPage tabCatenary;
		private System.Windows.Forms.TextBox txtSeaStarId;
		private System.Windows.Forms.Label lblSeaStarId;
		private System.Windows.Forms.TabPage tabCoordinate;
		private System.Windows.Forms.TabPage tabMass;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TabPage tabCodeCheck;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtZCoord;
		private System.Windows.Forms.TextBox txtYCoord;
		private System.Windows.Forms.TextBox txtXCoord;
		private System.Windows.Forms.TextBox txtZMass;
		private System.Windows.Forms.TextBox txtYMass;
		private System.Windows.Forms.TextBox txtRxMass;
		private System.Windows.Forms.TextBox txtXMass;
		private System.Windows.Forms.TextBox txtRzMass;
		private System.Windows.Forms.TextBox txtRyMass;
		private System.Windows.Forms.CheckBox ckbRzDof;
		private System.Windows.Forms.CheckBox ckbYDof;
		private System.Windows.Forms.CheckBox ckbXDof;
		private System.Windows.Forms.RadioButton radEndCatenary;
		private System.Windows.Forms.RadioButton radMidCatenary;
		private System.Windows.Forms.RadioButton radNonCatenary;
		private System.Windows.Forms.CheckBox ckbRyDof;
		private System.Windows.Forms.CheckBox ckbRxDof;
		private System.Windows.Forms.CheckBox ckbZDof;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtRotMassUnit;
		private System.Windows.Forms.GroupBox grpCodeCheck;
		private System.Windows.Forms.CheckBox chkRingFlag;
		private System.Windows.Forms.TextBox txtCatenaryName;
		private System.Windows.Forms.Button btnSlave;
		private System.Windows.Forms.Button btnCatenary;
		private System.Windows.Forms.ComboBox cmbChordName;
		private System.Windows.Forms.Button btnChord;
		private System.Windows.Forms.Button btnMember;
		private System.Windows.Forms.ComboBox cmbGrouted;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Button btnUncheckAll;
		private System.Windows.Forms.Button btnCheckAll;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.ComboBox cmbJointCodeCheck;
		private System.Windows.Forms.Button btnEditFatigue;
		private System.Windows.Forms.CheckBox chkJointCheck;
		private System.Windows.Forms.CheckBox chkFatigue;
		private System.Windows.Forms.ComboBox cmbUnit;
		private System.Windows.Forms.ComboBox cmbMassUnit;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox txtMassUnit;
		private System.Windows.Forms.Button btnEICoor;
		private System.Windows.Forms.Button btnEIMass;
		private System.Windows.Forms.Button btnEIFixity;
		private System.Windows.Forms.Button btnEICCheck;
		private System.Windows.Forms.GroupBox grpCatenary;

		UnitSystemLength CoordinateUnit=new UnitSystemLength();
		UnitSystem MassUnit=new UnitSystem(0);

		//----Constructors
		public FrmDbNode()
		{
			Initialization(null);
		}
		public FrmDbNode(string nodeName)
		{
			Initialization(nodeName);
		}
		private void Initialization(string nodeName)
		{//----A intialization common for all constructors.
			CoordinateUnit.SetCurrent(Unit.GetLengthUnit());

			MassUnit.Current=Unit.Current;

			//----Calls into the STANDARD design function
			InitializeComponent();
			//----New Code for database functionalities
			Set(nodeName);
		}
		public override void Set(string nodeName)
		{
			EntityName=nodeName;

			//----Database
			DB=new DbNode(nodeName);
		}
		public static void ShowDialog(string nodeName,Form parent,Entity entity)
		{
			ShowDialog(nodeName,parent);
			DbScreen.DrawDynamicOnly(entity,DbScreen.DxDraw1);
		}
		public static void ShowDialog(string nodeName,Form parent)
		{
			FrmDbNode frm=new FrmDbNode(nodeName);
			frm.ShowDialog(parent);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (QueryBeforeClose && !CheckDataChangeQueryToSave())
			{// Not properly committed.
				return;
			}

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
			this.components = new System.ComponentModel.Container();
			this.tbcNode = new System.Windows.Forms.TabControl();
			this.tabCoordinate = new System.Windows.Forms.TabPage();
			this.btnEICoor = new System.Windows.Forms.Button();
			this.cmbUnit = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblXCoor = new System.Windows.Forms.Label();
			this.txtZCoord = new System.Windows.Forms.TextBox();
			this.txtYCoord = new System.Windows.Forms.TextBox();
			this.txtXCoord = new System.Windows.Forms.TextBox();
			this.lblLocation = new System.Windows.Forms.Label();
			this.tabMass = new System.Windows.Forms.TabPage();
			this.btnEIMass = new System.Windows.Forms.Button();
			this.cmbMassUnit = new System.Windows.Forms.ComboBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.txtRotMassUnit = new System.Windows.Forms.TextBox();
			this.txtMassUnit = new System.Windows.Forms.TextBox();
			this.txtRzMass = new System.Windows.Forms.TextBox();
			this.txtZMass = new System.Windows.Forms.TextBox();
			this.txtRyMass = new System.Windows.Forms.TextBox();
			this.txtYMass = new System.Windows.Forms.TextBox();
			this.txtRxMass = new System.Windows.Forms.TextBox();
			this.txtXMass = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.tabDOF = new System.Windows.Forms.TabPage();
			this.btnEIFixity = new System.Windows.Forms.Button();
			this.btnUncheckAll = new System.Windows.Forms.Button();
			this.btnCheckAll = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.ckbZDof = new System.Windows.Forms.CheckBox();
			this.ckbRyDof = new System.Windows.Forms.CheckBox();
			this.ckbRzDof = new System.Windows.Forms.CheckBox();
			this.ckbYDof = new System.Windows.Forms.CheckBox();
			this.ckbRxDof = new System.Windows.Forms.CheckBox();
			this.ckbXDof = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.btnSlave = new System.Windows.Forms.Button();
			this.tabCatenary = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.grpCatenary = new System.Windows.Forms.GroupBox();
			this.btnCatenary = new System.Windows.Forms.Button();
			this.txtCatenaryName = new System.Windows.Forms.TextBox();
			this.radEndCatenary = new System.Windows.Forms.RadioButton();
			this.radMidCatenary = new System.Windows.Forms.RadioButton();
			this.radNonCatenary = new System.Windows.Forms.RadioButton();
			this.tabCodeCheck = new System.Windows.Forms.TabPage();
			this.btnEICCheck = new System.Windows.Forms.Button();
			this.chkJointCheck = new System.Windows.Forms.CheckBox();
			this.chkFatigue = new System.Windows.Forms.CheckBox();
			this.btnEditFatigue = new System.Windows.Forms.Button();
			this.grpCodeCheck = new System.Windows.Forms.GroupBox();
			this.label12 = new System.Windows.Forms.Label();
			this.cmbGrouted = new System.Windows.Forms.ComboBox();
			this.cmbJointCodeCheck = new System.Windows.Forms.ComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.btnMember = new System.Windows.Forms.Button();
			this.btnChord = new System.Windows.Forms.Button();
			this.cmbChordName = new System.Windows.Forms.ComboBox();
			this.chkRingFlag = new System.Windows.Forms.CheckBox();
			this.ttpNode = new System.Windows.Forms.ToolTip(this.components);
			this.txtSeaStarId = new System.Windows.Forms.TextBox();
			this.lblSeaStarId = new System.Windows.Forms.Label();
			this.tbcNode.SuspendLayout();
			this.tabCoordinate.SuspendLayout();
			this.tabMass.SuspendLayout();
			this.tabDOF.SuspendLayout();
			this.tabCatenary.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.grpCatenary.SuspendLayout();
			this.tabCodeCheck.SuspendLayout();
			this.grpCodeCheck.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlDbButtons
			// 
			this.pnlDbButtons.Location = new System.Drawing.Point(0, 315
				);
			this.pnlDbButtons.Size = new System.Drawing.Size(418, 64);
			// 
			// cmbNames
			// 
			this.cmbNames.Location = new System.Drawing.Point(52, 13);
			this.cmbNames.Size = new System.Drawing.Size(161, 21);
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(7, 12);
			this.lblName.Size = new System.Drawing.Size(40, 21);
			// 
			// btnQuery
			// 
			this.btnQuery.Location = new System.Drawing.Point(219, 12);
			this.btnQuery.Size = new System.Drawing.Size(20, 21);
			// 
			// tbcNode
			// 
			this.tbcNode.Controls.Add(this.tabCoordinate);
			this.tbcNode.Controls.Add(this.tabMass);
			this.tbcNode.Controls.Add(this.tabDOF);
			this.tbcNode.Controls.Add(this.tabCatenary);
			this.tbcNode.Controls.Add(this.tabCodeCheck);
			this.tbcNode.Location = new System.Drawing.Point(0, 48);
			this.tbcNode.Name = "tbcNode";
			this.tbcNode.SelectedIndex = 0;
			this.tbcNode.Size = new System.Drawing.Size(408, 256);
			this.tbcNode.TabIndex = 0;
			// 
			// tabCoordinate
			// 
			this.tabCoordinate.Controls.Add(this.btnEICoor);
			this.tabCoordinate.Controls.Add(this.cmbUnit);
			this.tabCoordinate.Controls.Add(this.label6);
			this.tabCoordinate.Controls.Add(this.label2);
			this.tabCoordinate.Controls.Add(this.label1);
			this.tabCoordinate.Controls.Add(this.lblXCoor);
			this.tabCoordinate.Controls.Add(this.txtZCoord);
			this.tabCoordinate.Controls.Add(this.txtYCoord);
			this.tabCoordinate.Controls.Add(this.txtXCoord);
			this.tabCoordinate.Controls.Add(this.lblLocation);
			this.tabCoordinate.Location = new System.Drawing.Point(4, 22);
			this.tabCoordinate.Name = "tabCoordinate";
			this.tabCoordinate.Size = new System.Drawing.Size(400, 230);
			this.tabCoordinate.TabIndex = 0;
			this.tabCoordinate.Text = "Coordinate";
			// 
			// btnEICoor
			// 
			this.btnEICoor.Location = new System.Drawing.Point(357, 204);
			this.btnEICoor.Name = "btnEICoor";
			this.btnEICoor.Size = new System.Drawing.Size(38, 22);
			this.btnEICoor.TabIndex = 24;
			this.btnEICoor.Text = "E/I";
			this.btnEICoor.Click += new System.EventHandler(this.btnEICoor_Click);
			// 
			// cmbUnit
			// 
			this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbUnit.FormattingEnabled = true;
			this.cmbUnit.Location = new System.Drawing.Point(222, 80);
			this.cmbUnit.Name = "cmbUnit";
			this.cmbUnit.Size = new System.Drawing.Size(46, 21);
			this.cmbUnit.TabIndex = 13;
			this.cmbUnit.SelectedIndexChanged += new System.EventHandler(this.cmbUnit_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(223, 23);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(79, 17);
			this.label6.TabIndex = 12;
			this.label6.Text = "Unit";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 80);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 23);
			this.label2.TabIndex = 9;
			this.label2.Text = "Y";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 112);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 23);
			this.label1.TabIndex = 8;
			this.label1.Text = "Z";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblXCoor
			// 
			this.lblXCoor.Location = new System.Drawing.Point(16, 48);
			this.lblXCoor.Name = "lblXCoor";
			this.lblXCoor.Size = new System.Drawing.Size(32, 23);
			this.lblXCoor.TabIndex = 6;
			this.lblXCoor.Text = "X";
			this.lblXCoor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtZCoord
			// 
			this.txtZCoord.Location = new System.Drawing.Point(80, 112);
			this.txtZCoord.Name = "txtZCoord";
			this.txtZCoord.Size = new System.Drawing.Size(120, 20);
			this.txtZCoord.TabIndex = 5;
			this.txtZCoord.Text = "0.0";
			this.txtZCoord.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtYCoord
			// 
			this.txtYCoord.Location = new System.Drawing.Point(80, 80);
			this.txtYCoord.Name = "txtYCoord";
			this.txtYCoord.Size = new System.Drawing.Size(120, 20);
			this.txtYCoord.TabIndex = 4;
			this.txtYCoord.Text = "-20.0";
			this.txtYCoord.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtXCoord
			// 
			this.txtXCoord.Location = new System.Drawing.Point(80, 48);
			this.txtXCoord.Name = "txtXCoord";
			this.txtXCoord.Size = new System.Drawing.Size(120, 20);
			this.txtXCoord.TabIndex = 3;
			this.txtXCoord.Text = "10.0";
			this.txtXCoord.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblLocation
			// 
			this.lblLocation.Location = new System.Drawing.Point(80, 24);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(112, 16);
			this.lblLocation.TabIndex = 2;
			this.lblLocation.Text = "Coordinates";
			// 
			// tabMass
			// 
			this.tabMass.Controls.Add(this.btnEIMass);
			this.tabMass.Controls.Add(this.cmbMassUnit);
			this.tabMass.Controls.Add(this.label18);
			this.tabMass.Controls.Add(this.label14);
			this.tabMass.Controls.Add(this.label10);
			this.tabMass.Controls.Add(this.label11);
			this.tabMass.Controls.Add(this.label13);
			this.tabMass.Controls.Add(this.txtRotMassUnit);
			this.tabMass.Controls.Add(this.txtMassUnit);
			this.tabMass.Controls.Add(this.txtRzMass);
			this.tabMass.Controls.Add(this.txtZMass);
			this.tabMass.Controls.Add(this.txtRyMass);
			this.tabMass.Controls.Add(this.txtYMass);
			this.tabMass.Controls.Add(this.txtRxMass);
			this.tabMass.Controls.Add(this.txtXMass);
			this.tabMass.Controls.Add(this.label16);
			this.tabMass.Controls.Add(this.label17);
			this.tabMass.Location = new System.Drawing.Point(4, 22);
			this.tabMass.Name = "tabMass";
			this.tabMass.Size = new System.Drawing.Size(400, 230);
			this.tabMass.TabIndex = 4;
			this.tabMass.Text = "Mass";
			// 
			// btnEIMass
			// 
			this.btnEIMass.Location = new System.Drawing.Point(357, 204);
			this.btnEIMass.Name = "btnEIMass";
			this.btnEIMass.Size = new System.Drawing.Size(38, 22);
			this.btnEIMass.TabIndex = 42;
			this.btnEIMass.Text = "E/I";
			this.btnEIMass.Click += new System.EventHandler(this.btnEIMass_Click);
			// 
			// cmbMassUnit
			// 
			this.cmbMassUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMassUnit.FormattingEnabled = true;
			this.cmbMassUnit.Location = new System.Drawing.Point(148, 183);
			this.cmbMassUnit.Name = "cmbMassUnit";
			this.cmbMassUnit.Size = new System.Drawing.Size(121, 21);
			this.cmbMassUnit.TabIndex = 41;
			this.cmbMassUnit.SelectedIndexChanged += new System.EventHandler(this.cmbMassUnit_SelectedIndexChanged);
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(15, 185);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(132, 15);
			this.label18.TabIndex = 40;
			this.label18.Text = "Mass Unit Selection:";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label18.Click += new System.EventHandler(this.label18_Click);
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(8, 146);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(48, 15);
			this.label14.TabIndex = 39;
			this.label14.Text = "Unit";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(16, 81);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(32, 24);
			this.label10.TabIndex = 38;
			this.label10.Text = "Y";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(16, 114);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(32, 22);
			this.label11.TabIndex = 37;
			this.label11.Text = "Z";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(16, 49);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(32, 24);
			this.label13.TabIndex = 36;
			this.label13.Text = "X";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtRotMassUnit
			// 
			this.txtRotMassUnit.BackColor = System.Drawing.SystemColors.Control;
			this.txtRotMassUnit.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtRotMassUnit.Location = new System.Drawing.Point(224, 146);
			this.txtRotMassUnit.Name = "txtRotMassUnit";
			this.txtRotMassUnit.Size = new System.Drawing.Size(104, 13);
			this.txtRotMassUnit.TabIndex = 35;
			this.txtRotMassUnit.Text = "kSlug-Ft^2";
			this.txtRotMassUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtMassUnit
			// 
			this.txtMassUnit.BackColor = System.Drawing.SystemColors.Control;
			this.txtMassUnit.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtMassUnit.Location = new System.Drawing.Point(80, 146);
			this.txtMassUnit.Name = "txtMassUnit";
			this.txtMassUnit.Size = new System.Drawing.Size(104, 13);
			this.txtMassUnit.TabIndex = 34;
			this.txtMassUnit.Text = "kSlug";
			this.txtMassUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtRzMass
			// 
			this.txtRzMass.Location = new System.Drawing.Point(224, 114);
			this.txtRzMass.Name = "txtRzMass";
			this.txtRzMass.Size = new System.Drawing.Size(104, 20);
			this.txtRzMass.TabIndex = 33;
			this.txtRzMass.Text = "0.0";
			this.txtRzMass.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtZMass
			// 
			this.txtZMass.Location = new System.Drawing.Point(80, 114);
			this.txtZMass.Name = "txtZMass";
			this.txtZMass.Size = new System.Drawing.Size(104, 20);
			this.txtZMass.TabIndex = 32;
			this.txtZMass.Text = "0.0";
			this.txtZMass.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtRyMass
			// 
			this.txtRyMass.Location = new System.Drawing.Point(224, 81);
			this.txtRyMass.Name = "txtRyMass";
			this.txtRyMass.Size = new System.Drawing.Size(104, 20);
			this.txtRyMass.TabIndex = 31;
			this.txtRyMass.Text = "0.0";
			this.txtRyMass.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtYMass
			// 
			this.txtYMass.Location = new System.Drawing.Point(80, 81);
			this.txtYMass.Name = "txtYMass";
			this.txtYMass.Size = new System.Drawing.Size(104, 20);
			this.txtYMass.TabIndex = 30;
			this.txtYMass.Text = "0.0";
			this.txtYMass.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtRxMass
			// 
			this.txtRxMass.Location = new System.Drawing.Point(224, 49);
			this.txtRxMass.Name = "txtRxMass";
			this.txtRxMass.Size = new System.Drawing.Size(104, 20);
			this.txtRxMass.TabIndex = 29;
			this.txtRxMass.Text = "0.0";
			this.txtRxMass.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtXMass
			// 
			this.txtXMass.Location = new System.Drawing.Point(80, 49);
			this.txtXMass.Name = "txtXMass";
			this.txtXMass.Size = new System.Drawing.Size(104, 20);
			this.txtXMass.TabIndex = 28;
			this.txtXMass.Text = "0.0";
			this.txtXMass.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(224, 18);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(96, 17);
			this.label16.TabIndex = 27;
			this.label16.Text = "Rotational Inertia";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(80, 18);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(104, 17);
			this.label17.TabIndex = 26;
			this.label17.Text = "Translational Mass";
			// 
			// tabDOF
			// 
			this.tabDOF.Controls.Add(this.btnEIFixity);
			this.tabDOF.Controls.Add(this.btnUncheckAll);
			this.tabDOF.Controls.Add(this.btnCheckAll);
			this.tabDOF.Controls.Add(this.label5);
			this.tabDOF.Controls.Add(this.ckbZDof);
			this.tabDOF.Controls.Add(this.ckbRyDof);
			this.tabDOF.Controls.Add(this.ckbRzDof);
			this.tabDOF.Controls.Add(this.ckbYDof);
			this.tabDOF.Controls.Add(this.ckbRxDof);
			this.tabDOF.Controls.Add(this.ckbXDof);
			this.tabDOF.Controls.Add(this.label3);
			this.tabDOF.Controls.Add(this.label4);
			this.tabDOF.Controls.Add(this.label7);
			this.tabDOF.Controls.Add(this.label8);
			this.tabDOF.Controls.Add(this.label9);
			this.tabDOF.Controls.Add(this.btnSlave);
			this.tabDOF.Location = new System.Drawing.Point(4, 22);
			this.tabDOF.Name = "tabDOF";
			this.tabDOF.Size = new System.Drawing.Size(400, 230);
			this.tabDOF.TabIndex = 3;
			this.tabDOF.Text = "Fixity";
			// 
			// btnEIFixity
			// 
			this.btnEIFixity.Location = new System.Drawing.Point(357, 204);
			this.btnEIFixity.Name = "btnEIFixity";
			this.btnEIFixity.Size = new System.Drawing.Size(38, 22);
			this.btnEIFixity.TabIndex = 63;
			this.btnEIFixity.Text = "E/I";
			this.btnEIFixity.Click += new System.EventHandler(this.btnEIFixity_Click);
			// 
			// btnUncheckAll
			// 
			this.btnUncheckAll.Location = new System.Drawing.Point(285, 89);
			this.btnUncheckAll.Name = "btnUncheckAll";
			this.btnUncheckAll.Size = new System.Drawing.Size(80, 23);
			this.btnUncheckAll.TabIndex = 62;
			this.btnUncheckAll.Text = "Uncheck All";
			this.btnUncheckAll.Click += new System.EventHandler(this.btnUncheckAll_Click);
			// 
			// btnCheckAll
			// 
			this.btnCheckAll.Location = new System.Drawing.Point(285, 48);
			this.btnCheckAll.Name = "btnCheckAll";
			this.btnCheckAll.Size = new System.Drawing.Size(80, 22);
			this.btnCheckAll.TabIndex = 61;
			this.btnCheckAll.Text = "Check All";
			this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(16, 24);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(57, 13);
			this.label5.TabIndex = 60;
			this.label5.Text = "Fixed DOF";
			// 
			// ckbZDof
			// 
			this.ckbZDof.AutoSize = true;
			this.ckbZDof.Location = new System.Drawing.Point(116, 133);
			this.ckbZDof.Name = "ckbZDof";
			this.ckbZDof.Size = new System.Drawing.Size(15, 14);
			this.ckbZDof.TabIndex = 59;
			// 
			// ckbRyDof
			// 
			this.ckbRyDof.AutoSize = true;
			this.ckbRyDof.Location = new System.Drawing.Point(201, 93);
			this.ckbRyDof.Name = "ckbRyDof";
			this.ckbRyDof.Size = new System.Drawing.Size(15, 14);
			this.ckbRyDof.TabIndex = 58;
			// 
			// ckbRzDof
			// 
			this.ckbRzDof.AutoSize = true;
			this.ckbRzDof.Location = new System.Drawing.Point(201, 133);
			this.ckbRzDof.Name = "ckbRzDof";
			this.ckbRzDof.Size = new System.Drawing.Size(15, 14);
			this.ckbRzDof.TabIndex = 57;
			// 
			// ckbYDof
			// 
			this.ckbYDof.AutoSize = true;
			this.ckbYDof.Location = new System.Drawing.Point(116, 93);
			this.ckbYDof.Name = "ckbYDof";
			this.ckbYDof.Size = new System.Drawing.Size(15, 14);
			this.ckbYDof.TabIndex = 56;
			// 
			// ckbRxDof
			// 
			this.ckbRxDof.AutoSize = true;
			this.ckbRxDof.Location = new System.Drawing.Point(201, 53);
			this.ckbRxDof.Name = "ckbRxDof";
			this.ckbRxDof.Size = new System.Drawing.Size(15, 14);
			this.ckbRxDof.TabIndex = 55;
			// 
			// ckbXDof
			// 
			this.ckbXDof.AutoSize = true;
			this.ckbXDof.Location = new System.Drawing.Point(116, 53);
			this.ckbXDof.Name = "ckbXDof";
			this.ckbXDof.Size = new System.Drawing.Size(15, 14);
			this.ckbXDof.TabIndex = 54;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(184, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(55, 13);
			this.label3.TabIndex = 53;
			this.label3.Text = "Rotational";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(88, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(67, 13);
			this.label4.TabIndex = 52;
			this.label4.Text = "Translational";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(32, 94);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(14, 13);
			this.label7.TabIndex = 41;
			this.label7.Text = "Y";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(32, 134);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(14, 13);
			this.label8.TabIndex = 40;
			this.label8.Text = "Z";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(32, 54);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(14, 13);
			this.label9.TabIndex = 38;
			this.label9.Text = "X";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnSlave
			// 
			this.btnSlave.Location = new System.Drawing.Point(16, 170);
			this.btnSlave.Name = "btnSlave";
			this.btnSlave.Size = new System.Drawing.Size(80, 23);
			this.btnSlave.TabIndex = 23;
			this.btnSlave.Text = "Slaving Data";
			this.btnSlave.Click += new System.EventHandler(this.btnSlave_Click);
			// 
			// tabCatenary
			// 
			this.tabCatenary.Controls.Add(this.groupBox1);
			this.tabCatenary.Location = new System.Drawing.Point(4, 22);
			this.tabCatenary.Name = "tabCatenary";
			this.tabCatenary.Size = new System.Drawing.Size(400, 230);
			this.tabCatenary.TabIndex = 2;
			this.tabCatenary.Text = "Catenary";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.grpCatenary);
			this.groupBox1.Controls.Add(this.radEndCatenary);
			this.groupBox1.Controls.Add(this.radMidCatenary);
			this.groupBox1.Controls.Add(this.radNonCatenary);
			this.groupBox1.Location = new System.Drawing.Point(8, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(352, 200);
			this.groupBox1.TabIndex = 22;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Caternary";
			// 
			// grpCatenary
			// 
			this.grpCatenary.Controls.Add(this.btnCatenary);
			this.grpCatenary.Controls.Add(this.txtCatenaryName);
			this.grpCatenary.Location = new System.Drawing.Point(24, 144);
			this.grpCatenary.Name = "grpCatenary";
			this.grpCatenary.Size = new System.Drawing.Size(296, 48);
			this.grpCatenary.TabIndex = 3;
			this.grpCatenary.TabStop = false;
			// 
			// btnCatenary
			// 
			this.btnCatenary.Location = new System.Drawing.Point(16, 16);
			this.btnCatenary.Name = "btnCatenary";
			this.btnCatenary.Size = new System.Drawing.Size(112, 23);
			this.btnCatenary.TabIndex = 2;
			this.btnCatenary.Text = "Catenary Name";
			this.btnCatenary.Click += new System.EventHandler(this.btnCatenary_Click);
			// 
			// txtCatenaryName
			// 
			this.txtCatenaryName.Location = new System.Drawing.Point(136, 16);
			this.txtCatenaryName.Name = "txtCatenaryName";
			this.txtCatenaryName.Size = new System.Drawing.Size(112, 20);
			this.txtCatenaryName.TabIndex = 1;
			// 
			// radEndCatenary
			// 
			this.radEndCatenary.Location = new System.Drawing.Point(24, 112);
			this.radEndCatenary.Name = "radEndCatenary";
			this.radEndCatenary.Size = new System.Drawing.Size(144, 24);
			this.radEndCatenary.TabIndex = 2;
			this.radEndCatenary.Text = "End Catenary Node";
			// 
			// radMidCatenary
			// 
			this.radMidCatenary.Location = new System.Drawing.Point(24, 72);
			this.radMidCatenary.Name = "radMidCatenary";
			this.radMidCatenary.Size = new System.Drawing.Size(144, 24);
			this.radMidCatenary.TabIndex = 1;
			this.radMidCatenary.Text = "Mid Catenary Node";
			// 
			// radNonCatenary
			// 
			this.radNonCatenary.Location = new System.Drawing.Point(24, 32);
			this.radNonCatenary.Name = "radNonCatenary";
			this.radNonCatenary.Size = new System.Drawing.Size(144, 24);
			this.radNonCatenary.TabIndex = 0;
			this.radNonCatenary.Text = "Non-Catenary Node";
			this.radNonCatenary.CheckedChanged += new System.EventHandler(this.radNonCatenary_CheckedChanged);
			// 
			// tabCodeCheck
			// 
			this.tabCodeCheck.Controls.Add(this.btnEICCheck);
			this.tabCodeCheck.Controls.Add(this.chkJointCheck);
			this.tabCodeCheck.Controls.Add(this.chkFatigue);
			this.tabCodeCheck.Controls.Add(this.btnEditFatigue);
			this.tabCodeCheck.Controls.Add(this.grpCodeCheck);
			this.tabCodeCheck.Location = new System.Drawing.Point(4, 22);
			this.tabCodeCheck.Name = "tabCodeCheck";
			this.tabCodeCheck.Size = new System.Drawing.Size(400, 230);
			this.tabCodeCheck.TabIndex = 5;
			this.tabCodeCheck.Text = "Code Check";
			// 
			// btnEICCheck
			// 
			this.btnEICCheck.Location = new System.Drawing.Point(349, 50);
			this.btnEICCheck.Name = "btnEICCheck";
			this.btnEICCheck.Size = new System.Drawing.Size(38, 23);
			this.btnEICCheck.TabIndex = 30;
			this.btnEICCheck.Text = "E/I";
			this.btnEICCheck.Click += new System.EventHandler(this.btnEICCheck_Click);
			// 
			// chkJointCheck
			// 
			this.chkJointCheck.Location = new System.Drawing.Point(16, 47);
			this.chkJointCheck.Name = "chkJointCheck";
			this.chkJointCheck.Size = new System.Drawing.Size(186, 24);
			this.chkJointCheck.TabIndex = 29;
			this.chkJointCheck.Text = "Perform Joint Code Check";
			// 
			// chkFatigue
			// 
			this.chkFatigue.Location = new System.Drawing.Point(16, 16);
			this.chkFatigue.Name = "chkFatigue";
			this.chkFatigue.Size = new System.Drawing.Size(173, 24);
			this.chkFatigue.TabIndex = 28;
			this.chkFatigue.Text = "Perform Fatigue Analysis";
			// 
			// btnEditFatigue
			// 
			this.btnEditFatigue.Location = new System.Drawing.Point(194, 17);
			this.btnEditFatigue.Name = "btnEditFatigue";
			this.btnEditFatigue.Size = new System.Drawing.Size(193, 23);
			this.btnEditFatigue.TabIndex = 27;
			this.btnEditFatigue.Text = "Edit Brace Fatigue Data";
			this.btnEditFatigue.Click += new System.EventHandler(this.btnEditFatigue_Click);
			// 
			// grpCodeCheck
			// 
			this.grpCodeCheck.Controls.Add(this.label12);
			this.grpCodeCheck.Controls.Add(this.cmbGrouted);
			this.grpCodeCheck.Controls.Add(this.cmbJointCodeCheck);
			this.grpCodeCheck.Controls.Add(this.label15);
			this.grpCodeCheck.Controls.Add(this.btnMember);
			this.grpCodeCheck.Controls.Add(this.btnChord);
			this.grpCodeCheck.Controls.Add(this.cmbChordName);
			this.grpCodeCheck.Controls.Add(this.chkRingFlag);
			this.grpCodeCheck.Location = new System.Drawing.Point(12, 84);
			this.grpCodeCheck.Name = "grpCodeCheck";
			this.grpCodeCheck.Size = new System.Drawing.Size(384, 134);
			this.grpCodeCheck.TabIndex = 23;
			this.grpCodeCheck.TabStop = false;
			this.grpCodeCheck.Text = "Code Check and Fatigue Parameters";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(12, 104);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 13);
			this.label12.TabIndex = 30;
			this.label12.Text = "Grouted Type";
			// 
			// cmbGrouted
			// 
			this.cmbGrouted.FormattingEnabled = true;
			this.cmbGrouted.Items.AddRange(new object[] {
			"Not Grouted",
			"Fully Grouted",
			"Double-skin Annulus Grouted"});
			this.cmbGrouted.Location = new System.Drawing.Point(104, 100);
			this.cmbGrouted.Name = "cmbGrouted";
			this.cmbGrouted.Size = new System.Drawing.Size(163, 21);
			this.cmbGrouted.TabIndex = 29;
			// 
			// cmbJointCodeCheck
			// 
			this.cmbJointCodeCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbJointCodeCheck.FormattingEnabled = true;
			this.cmbJointCodeCheck.Items.AddRange(new object[] {
			"Default to Load Path",
			"Default to Geometry (Unchanged with Load)",
			"Based on Load Path Only (Ignore User\'s Input)",
			"Based on Geometry Only (Ignore User\'s Input)"});
			this.cmbJointCodeCheck.Location = new System.Drawing.Point(128, 27);
			this.cmbJointCodeCheck.Name = "cmbJointCodeCheck";
			this.cmbJointCodeCheck.Size = new System.Drawing.Size(246, 21);
			this.cmbJointCodeCheck.TabIndex = 24;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(9, 29);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(93, 13);
			this.label15.TabIndex = 25;
			this.label15.Text = "Joint Classification";
			// 
			// btnMember
			// 
			this.btnMember.Location = new System.Drawing.Point(8, 59);
			this.btnMember.Name = "btnMember";
			this.btnMember.Size = new System.Drawing.Size(80, 22);
			this.btnMember.TabIndex = 27;
			this.btnMember.Text = "Chord Name";
			this.btnMember.Click += new System.EventHandler(this.btnMember_Click);
			// 
			// btnChord
			// 
			this.btnChord.Location = new System.Drawing.Point(276, 59);
			this.btnChord.Name = "btnChord";
			this.btnChord.Size = new System.Drawing.Size(99, 22);
			this.btnChord.TabIndex = 26;
			this.btnChord.Text = "Set Default";
			this.btnChord.Click += new System.EventHandler(this.btnChord_Click);
			// 
			// cmbChordName
			// 
			this.cmbChordName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbChordName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbChordName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbChordName.Location = new System.Drawing.Point(104, 59);
			this.cmbChordName.Name = "cmbChordName";
			this.cmbChordName.Size = new System.Drawing.Size(163, 21);
			this.cmbChordName.TabIndex = 25;
			// 
			// chkRingFlag
			// 
			this.chkRingFlag.Location = new System.Drawing.Point(276, 100);
			this.chkRingFlag.Name = "chkRingFlag";
			this.chkRingFlag.Size = new System.Drawing.Size(99, 24);
			this.chkRingFlag.TabIndex = 24;
			this.chkRingFlag.Text = "Ring Stiffened";
			// 
			// txtSeaStarId
			// 
			this.txtSeaStarId.BackColor = System.Drawing.SystemColors.Control;
			this.txtSeaStarId.Location = new System.Drawing.Point(313, 14);
			this.txtSeaStarId.Name = "txtSeaStarId";
			this.txtSeaStarId.Size = new System.Drawing.Size(88, 20);
			this.txtSeaStarId.TabIndex = 15;
			this.txtSeaStarId.Text = "1";
			this.txtSeaStarId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ttpNode.SetToolTip(this.txtSeaStarId, "A generated number");
			// 
			// lblSeaStarId
			// 
			this.lblSeaStarId.Location = new System.Drawing.Point(245, 12);
			this.lblSeaStarId.Name = "lblSeaStarId";
			this.lblSeaStarId.Size = new System.Drawing.Size(63, 24);
			this.lblSeaStarId.TabIndex = 14;
			this.lblSeaStarId.Text = "SeaStar Id";
			this.lblSeaStarId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FrmDbNode
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(418, 379);
			this.Controls.Add(this.txtSeaStarId);
			this.Controls.Add(this.lblSeaStarId);
			this.Controls.Add(this.tbcNode);
			this.Name = "FrmDbNode";
			this.Text = "Node Information";
			this.Load += new System.EventHandler(this.FrmNode_Load);
			this.Controls.SetChildIndex(this.lblName, 0);
			this.Controls.SetChildIndex(this.btnQuery, 0);
			this.Controls.SetChildIndex(this.cmbNames, 0);
			this.Controls.SetChildIndex(this.tbcNode, 0);
			this.Controls.SetChildIndex(this.lblSeaStarId, 0);
			this.Controls.SetChildIndex(this.txtSeaStarId, 0);
			this.Controls.SetChildIndex(this.pnlDbButtons, 0);
			this.tbcNode.ResumeLayout(false);
			this.tabCoordinate.ResumeLayout(false);
			this.tabCoordinate.PerformLayout();
			this.tabMass.ResumeLayout(false);
			this.tabMass.PerformLayout();
			this.tabDOF.ResumeLayout(false);
			this.tabDOF.PerformLayout();
			this.tabCatenary.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.grpCatenary.ResumeLayout(false);
			this.grpCatenary.PerformLayout();
			this.tabCodeCheck.ResumeLayout(false);
			this.grpCodeCheck.ResumeLayout(false);
			this.grpCodeCheck.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
		//----
		public DbNode NodeDB
		{
			get{return (DbNode)DB;}
		}		
		//----Required by the base portion---
		public override bool ConvertToDB()
		{
			DbNode nodeDB=(DbNode)DB;
			if (nodeDB == null)	return false;
			
			nodeDB.Name=EntityName;

			//----New Record case and there can be a mismatch....
			if(nodeDB.Node == null)
				nodeDB.Node=new DrNode();
			return SetFromScreen(nodeDB.Node);
		}
		
		protected override bool SetFromScreen(Object obj)
		{
			Node node=(Node)obj;
			try
			{
				//----Coordinates
				node.PointT=new Double3D(CoordinateUnit.ToDbLength(this.txtXCoord.Text),
					CoordinateUnit.ToDbLength(this.txtYCoord.Text),CoordinateUnit.ToDbLength(this.txtZCoord.Text));
				//----Mass
				node.MassT=new Double3D(MassUnit.ToDbMass(this.txtXMass.Text),MassUnit.ToDbMass(this.txtYMass.Text),MassUnit.ToDbMass(this.txtZMass.Text));
				node.MassR=new Double3D(MassUnit.ToDbRotMass(this.txtRxMass.Text),MassUnit.ToDbRotMass(this.txtRyMass.Text),MassUnit.ToDbRotMass(this.txtRzMass.Text));
				//----Fixity
				node.DofT=new Bool3D(ckbXDof.Checked,ckbYDof.Checked,ckbZDof.Checked);
				node.DofR=new Bool3D(ckbRxDof.Checked,ckbRyDof.Checked,ckbRzDof.Checked);
				node.IsCodeCheck = this.chkJointCheck.Checked ? 1 : 0;
				node.IsFatigueCheck = this.chkFatigue.Checked ? 1 : 0;

				node.JointClassificationType = cmbJointCodeCheck.SelectedIndex;
				node.IsRingStiffened = chkRingFlag.Checked;
				node.GroutedType = cmbGrouted.SelectedIndex;
				node.CatenaryNode = GetCatenaryNode();
				node.ChordName = ToString(this.cmbChordName.Text);
				node.CatenaryName = ToString(txtCatenaryName.Text);

				if (node.IsFatigueCheck!=0 && !DbGenericMember.IsNodeValidForFatigueAnalysis(node.Name))
				{
					throw new Exception("This node cannot be elected for Fatigue Analysis because it is connected " +
						"only by a brace and a joint flexibility member. Please uncheck the Perform Fatigue Analysis check box.");
				}
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString(),"Bad Data");
				return false;
			}
		}
		private int GetCatenaryNode()
		{
			int retVal=Node.NON_CATENARAY;
			if (radMidCatenary.Checked)
			{
				retVal=Node.MID_CATENARAY;
			}
			else if (radEndCatenary.Checked)
			{
				retVal=Node.END_CATENARAY;
			}
			return retVal;
		}

		public override void ConvertFromDB()
		{
			DbNode nodeDB=(DbNode)DB;
			if (nodeDB == null)	return;

			//----Update the page header.
			EntityName=nodeDB.Name;

			Node node=nodeDB.Node;
			DbEntity.Restore(node);

			SetToScreen(node);
		}
		protected override void SetToScreen(Object obj)
		{
			Node node=(Node)obj;

			txtSeaStarId.Text=node.ObjectNumber.ToString();

			txtXCoord.Text=ToDisplayString(CoordinateUnit.FromDbLength(node.PointT.X));
			txtYCoord.Text=ToDisplayString(CoordinateUnit.FromDbLength(node.PointT.Y));
			txtZCoord.Text=ToDisplayString(CoordinateUnit.FromDbLength(node.PointT.Z));

			txtXMass.Text=ToDisplayString(MassUnit.FromDbMass(node.MassT.X));
			txtYMass.Text=ToDisplayString(MassUnit.FromDbMass(node.MassT.Y));
			txtZMass.Text=ToDisplayString(MassUnit.FromDbMass(node.MassT.Z));
			txtRxMass.Text=ToDisplayString(MassUnit.FromDbRotMass(node.MassR.X));
			txtRyMass.Text=ToDisplayString(MassUnit.FromDbRotMass(node.MassR.Y));
			txtRzMass.Text=ToDisplayString(MassUnit.FromDbRotMass(node.MassR.Z));

			ckbXDof.Checked=node.DofT.X;
			ckbYDof.Checked=node.DofT.Y;
			ckbZDof.Checked=node.DofT.Z;
			ckbRxDof.Checked=node.DofR.X;
			ckbRyDof.Checked=node.DofR.Y;
			ckbRzDof.Checked=node.DofR.Z;

			chkJointCheck.Checked = (node.IsCodeCheck != 0);
			chkFatigue.Checked = (node.IsFatigueCheck != 0);

			cmbJointCodeCheck.SelectedIndex = node.JointClassificationType;
			radNonCatenary.Checked = (node.CatenaryNode == Node.NON_CATENARAY);
			radMidCatenary.Checked = (node.CatenaryNode == Node.MID_CATENARAY);
			radEndCatenary.Checked = (node.CatenaryNode == Node.END_CATENARAY);

			chkRingFlag.Checked = node.IsRingStiffened;
			cmbGrouted.SelectedIndex = node.GroutedType;
			populateChordCombo();
			if (node.ChordName == null || cmbChordName.Items.Contains(node.ChordName))
			{
				cmbChordName.Text = node.ChordName;
			}
			this.txtCatenaryName.Text = node.CatenaryName;
		}
		/// <summary>
		/// Check if the converted data have been changed
		/// </summary>
		/// <returns>true if data have been modified</returns>
		public override bool IsDataChanged(bool showDifference)
		{
			DbNode nodeDB=(DbNode)DB;			
			if (nodeDB == null)	return false;

			Node node=nodeDB.Node;
			Node nodeNew=new Node(node); 
			SetFromScreen(nodeNew);

			bool diff = !nodeNew.EqualD(node);

			//Find difference if asked to do so and data changed
			if(showDifference & diff)
			{
				MessageBox.Show("Node Data have been changed: First difference found in "+nodeNew.GetFirstDifference(node));
			}
			return diff;
		}

		private void FrmNode_Load(object sender, System.EventArgs e)
		{
			//----Combo Box
			cmbUnit.Items.AddRange(UnitSystemLength.Labels);
			cmbUnit.SelectedIndex=CoordinateUnit.Current;

			cmbMassUnit.Items.AddRange(UnitSystem.Names);
			cmbMassUnit.SelectedIndex=MassUnit.Current;
			txtMassUnit.Text=MassUnit.GetMassUnit();
			txtRotMassUnit.Text=MassUnit.GetRotMassUnit();

			RenewUnitLabels();

			CatenaryChanged();
		}

		public override void RenewUnitLabels()
		{	
		}

		/// <summary>
		/// This method adds the name of members directly connected 
		/// to this node to the chord Combo box
		/// </summary>
		private void populateChordCombo()
		{
			ArrayList members = DbGenericMember.GetCansDirectlyConnectedTo(cmbNames.Text);
			cmbChordName.Items.Clear();
			cmbChordName.Items.Add("");
			foreach (MemberCan member in members)
			{
				cmbChordName.Items.Add(member.GetMemberName());
			}

		}
		private void btnNodeQuery_Click(object sender, System.EventArgs e)
		{
			NameQuery_Click(sender,e);
		}

		private void ckbIsCodeCheck_CheckedChanged(object sender, System.EventArgs e)
		{
	
		}

		private void radNonCatenary_CheckedChanged(object sender, System.EventArgs e)
		{
			CatenaryChanged();
		}
		private void CatenaryChanged()
		{
			if (radNonCatenary.Checked)
			{
				grpCatenary.Visible=false;
			}
			else
			{
				grpCatenary.Visible=true;
			}
		}

		private void btnSlave_Click(object sender, System.EventArgs e)
		{
			FrmDbEQSlave slaveForm=new FrmDbEQSlave(cmbNames.Text);
			slaveForm.ShowDialogAt(this);
		}

		private void btnCatenary_Click(object sender, System.EventArgs e)
		{
			FrmDbCatenary catenaryForm=new FrmDbCatenary(txtCatenaryName.Text);
			catenaryForm.ShowDialog(this);
		}

		private void btnChord_Click(object sender, System.EventArgs e)
		{
			cmbChordName.Text = DbGenericMember.GetDefaultChordName(cmbNames.Text);
		}

		private void btnMember_Click(object sender, System.EventArgs e)
		{
			FrmDbGenericMember.ShowDialog(this.cmbChordName.Text, this, (Entity)DB.ODr);
		}

		private void btnCheckAll_Click(object sender, System.EventArgs e)
		{
			CheckAll(true);
		}

		private void btnUncheckAll_Click(object sender, System.EventArgs e)
		{
			CheckAll(false);
		}
		private void CheckAll(bool flag)
		{
			this.ckbXDof.Checked = flag;
			this.ckbYDof.Checked = flag;
			this.ckbZDof.Checked= flag;
			this.ckbRxDof.Checked= flag;
			this.ckbRyDof.Checked= flag;
			this.ckbRzDof.Checked = flag;
		}

		private void btnEditFatigue_Click(object sender, System.EventArgs e)
		{
			FrmDbNodeEditFatigue frmDbNode = new FrmDbNodeEditFatigue(this.cmbNames.Text, this.cmbChordName.Text);
			frmDbNode.ShowDialogAt(this);
		}

		private void cmbUnit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			CoordianteUnitChanged(cmbUnit.SelectedIndex);
		}
		private void CoordianteUnitChanged(int newUnit)
		{
			if(CoordinateUnit.Current==newUnit) return;

			Double3D pt=new Double3D(CoordinateUnit.ToDbLength(txtXCoord.Text),
				CoordinateUnit.ToDbLength(txtYCoord.Text),CoordinateUnit.ToDbLength(txtZCoord.Text));
			CoordinateUnit.Current=newUnit;
			txtXCoord.Text=ToDisplayString(CoordinateUnit.FromDbLength(pt.X));
			txtYCoord.Text=ToDisplayString(CoordinateUnit.FromDbLength(pt.Y));
			txtZCoord.Text=ToDisplayString(CoordinateUnit.FromDbLength(pt.Z));
		}
		private void cmbMassUnit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			MassUnitChanged(cmbMassUnit.SelectedIndex);
		}
		private void MassUnitChanged(int newUnit)
		{
			if(MassUnit.Current==newUnit) return;

			Double3D ptT=new Double3D(MassUnit.ToDbMass(this.txtXMass.Text),MassUnit.ToDbMass(this.txtYMass.Text),
				MassUnit.ToDbMass(this.txtZMass.Text));
			Double3D ptR=new Double3D(MassUnit.ToDbRotMass(this.txtRxMass.Text),MassUnit.ToDbRotMass(this.txtRyMass.Text),
				MassUnit.ToDbRotMass(this.txtRzMass.Text));

			MassUnit.Current=newUnit;
			txtMassUnit.Text=MassUnit.GetMassUnit();
			txtRotMassUnit.Text=MassUnit.GetRotMassUnit();

			//----Mass
			txtXMass.Text=ToDisplayString(MassUnit.FromDbMass(ptT.X));
			txtYMass.Text=ToDisplayString(MassUnit.FromDbMass(ptT.Y));
			txtZMass.Text=ToDisplayString(MassUnit.FromDbMass(ptT.Z));
			txtRxMass.Text=ToDisplayString(MassUnit.FromDbRotMass(ptR.X));
			txtRyMass.Text=ToDisplayString(MassUnit.FromDbRotMass(ptR.Y));
			txtRzMass.Text=ToDisplayString(MassUnit.FromDbRotMass(ptR.Z));

		}

		private void label18_Click(object sender, System.EventArgs e)
		{
		
		}

		private void btnEICoor_Click(object sender, System.EventArgs e)
		{
			CallEI(CapPropList.IEF_NODE_COORDINATES);
		}

		private void btnEIMass_Click(object sender, System.EventArgs e)
		{
			CallEI(CapPropList.IEF_NODE_MASS);
		}

		private void btnEIFixity_Click(object sender, System.EventArgs e)
		{
			CallEI(CapPropList.IEF_NODE_FIXITY);
		}

		private void btnEICCheck_Click(object sender, System.EventArgs e)
		{
			CallEI(CapPropList.IEF_NODE_CODE_CHECK);
		}
		private void CallEI(string label)
		{
			if(IsDataChanged(true))
			{
				MessageBox.Show("Data have been modified. You must save or discard the modified data before you can use this option.");
				return;
			}
			DbNode nodeDB=(DbNode)DB;			
			if (nodeDB == null)
				return;

			DrNode nodeDr=new DrNode(nodeDB.Node);

			SetFromScreen(nodeDr);
			new FrmImportComponent(1,label,nodeDr).ShowDialogAt(this);

			Set(EntityName);
			ConvertFromDB();
		}

		protected override void ChangeRecordNameWithWarning()
		{
			DialogResult rn=MessageBox.Show("Do you want to change this record name fromw "+
				DB.Name+" to "+EntityName+"?","New Record Name "+EntityName,MessageBoxButtons.YesNo);
			if (rn.Equals(DialogResult.No))
			{
				return;
			}
			DrNode oldDr = new DrNode((DrNode)DB.ODr);
			if(ConvertToDB())
			{
				DrNode newDr=new DrNode(NodeDB.Node);
				newDr.Name=DB.Name;

				DbScreen.Node.AddAndDelete(newDr,oldDr,DbScreen.UndoProj);
			}
		}
	}
}
