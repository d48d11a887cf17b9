using com.solvetix.CapView;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.Results;

namespace com.solvetix.CapView.CodeCheck
{
	public partial class FrmJointCodeCheck : FrmJointCodeCheckFatigue
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Designer-generated; hand edits here are lost when the designer regenerates it. The 2002
		/// and 2007 group boxes share space on the Allowable and UR tabs. btnApply is also
		/// CancelButton, so Escape closes the dialog.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(FrmJointCodeCheck));
			this.cmbNode = new System.Windows.Forms.ComboBox();
			this.btnNode = new System.Windows.Forms.Button();
			this.nudLoadStep = new System.Windows.Forms.NumericUpDown();
			this.label39 = new System.Windows.Forms.Label();
			this.tabIR = new System.Windows.Forms.TabControl();
			this.tabParameters = new System.Windows.Forms.TabPage();
			this.txtNodeNumber = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.cmbCase = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnResetHydro = new System.Windows.Forms.Button();
			this.lblMudline = new System.Windows.Forms.Label();
			this.txtMudline = new System.Windows.Forms.TextBox();
			this.lblWaterDepth = new System.Windows.Forms.Label();
			this.txtWaterSurface = new System.Windows.Forms.TextBox();
			this.lblWaveLength = new System.Windows.Forms.Label();
			this.txtWaveLength = new System.Windows.Forms.TextBox();
			this.lblWaveHeight = new System.Windows.Forms.Label();
			this.txtWaveHeight = new System.Windows.Forms.TextBox();
			this.grpCase = new System.Windows.Forms.GroupBox();
			this.btnResetFactors = new System.Windows.Forms.Button();
			this.label26 = new System.Windows.Forms.Label();
			this.txtAllowable = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.txtTimeStep = new System.Windows.Forms.TextBox();
			this.tabChord = new System.Windows.Forms.TabPage();
			this.label53 = new System.Windows.Forms.Label();
			this.label52 = new System.Windows.Forms.Label();
			this.txtOCAxialF = new System.Windows.Forms.TextBox();
			this.txtOCMoment2 = new System.Windows.Forms.TextBox();
			this.txtOCMoment1 = new System.Windows.Forms.TextBox();
			this.chkAverage = new System.Windows.Forms.CheckBox();
			this.txtODp = new System.Windows.Forms.TextBox();
			this.lblODp = new System.Windows.Forms.Label();
			this.txtTp = new System.Windows.Forms.TextBox();
			this.cmbGrouted = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtCanLength = new System.Windows.Forms.TextBox();
			this.lblCanLength = new System.Windows.Forms.Label();
			this.txtTn = new System.Windows.Forms.TextBox();
			this.lblTn = new System.Windows.Forms.Label();
			this.lblChordCapAF = new System.Windows.Forms.Label();
			this.txtCapAxialF = new System.Windows.Forms.TextBox();
			this.txtChordFy = new System.Windows.Forms.TextBox();
			this.lblChordFy = new System.Windows.Forms.Label();
			this.lblChordAF = new System.Windows.Forms.Label();
			this.txtChordAxialF = new System.Windows.Forms.TextBox();
			this.lblMomentZ = new System.Windows.Forms.Label();
			this.txtMoment2 = new System.Windows.Forms.TextBox();
			this.lblMomentY = new System.Windows.Forms.Label();
			this.txtMoment1 = new System.Windows.Forms.TextBox();
			this.txtChordNumber = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtChordThick = new System.Windows.Forms.TextBox();
			this.txtChordOD = new System.Windows.Forms.TextBox();
			this.lblChordThick = new System.Windows.Forms.Label();
			this.lblChordOD = new System.Windows.Forms.Label();
			this.tabBrace = new System.Windows.Forms.TabPage();
			this.lblBraceCapAF = new System.Windows.Forms.Label();
			this.txtBraceCapAF = new System.Windows.Forms.TextBox();
			this.txtAngle = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.lblVpOPB = new System.Windows.Forms.Label();
			this.txtVpOPB = new System.Windows.Forms.TextBox();
			this.lblVpIPB = new System.Windows.Forms.Label();
			this.txtVpIPB = new System.Windows.Forms.TextBox();
			this.lblMOPB = new System.Windows.Forms.Label();
			this.txtMOPB = new System.Windows.Forms.TextBox();
			this.lblMIPB = new System.Windows.Forms.Label();
			this.txtMIPB = new System.Windows.Forms.TextBox();
			this.lblVpA = new System.Windows.Forms.Label();
			this.txtVpA = new System.Windows.Forms.TextBox();
			this.lblBraceAF = new System.Windows.Forms.Label();
			this.txtBraceAxialF = new System.Windows.Forms.TextBox();
			this.txtBraceNumber = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.txtBraceThick = new System.Windows.Forms.TextBox();
			this.txtBraceOD = new System.Windows.Forms.TextBox();
			this.lblBraceThick = new System.Windows.Forms.Label();
			this.lblBraceOD = new System.Windows.Forms.Label();
			this.tabClassification = new System.Windows.Forms.TabPage();
			this.label57 = new System.Windows.Forms.Label();
			this.txtGammaE = new System.Windows.Forms.TextBox();
			this.txtTauE = new System.Windows.Forms.TextBox();
			this.label54 = new System.Windows.Forms.Label();
			this.btnRestoreView = new System.Windows.Forms.Button();
			this.btnGapSizes = new System.Windows.Forms.Button();
			this.label30 = new System.Windows.Forms.Label();
			this.cmbClassificationType = new System.Windows.Forms.ComboBox();
			this.btnView = new System.Windows.Forms.Button();
			this.lblLc = new System.Windows.Forms.Label();
			this.txtLc = new System.Windows.Forms.TextBox();
			this.label32 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.txtBraceType = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtGamma = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtBeta = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtTau = new System.Windows.Forms.TextBox();
			this.txtGap3 = new System.Windows.Forms.TextBox();
			this.lblGap2 = new System.Windows.Forms.Label();
			this.txtGap2 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtPercentX = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.txtPercentK3 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtPercentT = new System.Windows.Forms.TextBox();
			this.label31 = new System.Windows.Forms.Label();
			this.txtPercentK2 = new System.Windows.Forms.TextBox();
			this.tabAllowables = new System.Windows.Forms.TabPage();
			this.grpAll2007 = new System.Windows.Forms.GroupBox();
			this.grpQf = new System.Windows.Forms.GroupBox();
			this.LblAA = new System.Windows.Forms.Label();
			this.txtA2005 = new System.Windows.Forms.TextBox();
			this.txtQfM2005 = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.txtQfAK1 = new System.Windows.Forms.TextBox();
			this.txtQfAK2 = new System.Windows.Forms.TextBox();
			this.label44 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.txtQfAT = new System.Windows.Forms.TextBox();
			this.txtQfAX2005 = new System.Windows.Forms.TextBox();
			this.grpQuV = new System.Windows.Forms.GroupBox();
			this.label25 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.txtQgK2 = new System.Windows.Forms.TextBox();
			this.txtQB2005 = new System.Windows.Forms.TextBox();
			this.txtQuIP2005 = new System.Windows.Forms.TextBox();
			this.txtQgK1 = new System.Windows.Forms.TextBox();
			this.txtQuOP2005 = new System.Windows.Forms.TextBox();
			this.label33 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.txtQuAComX = new System.Windows.Forms.TextBox();
			this.label35 = new System.Windows.Forms.Label();
			this.txtQuATenT = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.txtQuAK2 = new System.Windows.Forms.TextBox();
			this.txtQuAK1 = new System.Windows.Forms.TextBox();
			this.grpQuR = new System.Windows.Forms.GroupBox();
			this.label55 = new System.Windows.Forms.Label();
			this.txtQuB451 = new System.Windows.Forms.TextBox();
			this.label56 = new System.Windows.Forms.Label();
			this.txtQuAT451 = new System.Windows.Forms.TextBox();
			this.grpAll2002 = new System.Windows.Forms.GroupBox();
			this.txtQfOP = new System.Windows.Forms.TextBox();
			this.txtVpaA = new System.Windows.Forms.TextBox();
			this.txtQfIP = new System.Windows.Forms.TextBox();
			this.lblQB = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.txtQqAX = new System.Windows.Forms.TextBox();
			this.txtQfAX = new System.Windows.Forms.TextBox();
			this.lblQqAX = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.txtQqIPB = new System.Windows.Forms.TextBox();
			this.txtA = new System.Windows.Forms.TextBox();
			this.txtQqOPB = new System.Windows.Forms.TextBox();
			this.txtMaOP = new System.Windows.Forms.TextBox();
			this.lblVpaA = new System.Windows.Forms.Label();
			this.txtQB = new System.Windows.Forms.TextBox();
			this.txtVpaIPB = new System.Windows.Forms.TextBox();
			this.txtMaIP = new System.Windows.Forms.TextBox();
			this.txtVpaOPB = new System.Windows.Forms.TextBox();
			this.lblPa = new System.Windows.Forms.Label();
			this.txtQuAX = new System.Windows.Forms.TextBox();
			this.txtPa = new System.Windows.Forms.TextBox();
			this.lblQuAX = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.txtQuIPB = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.txtQuOPB = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.tabIRValues = new System.Windows.Forms.TabPage();
			this.grpIR2007 = new System.Windows.Forms.GroupBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.label19 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.txtPaX = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.txtPaT = new System.Windows.Forms.TextBox();
			this.label51 = new System.Windows.Forms.Label();
			this.txtPaK2 = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.txtPaK1 = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.lblPaN = new System.Windows.Forms.Label();
			this.txtPa2005 = new System.Windows.Forms.TextBox();
			this.txtPac435 = new System.Windows.Forms.TextBox();
			this.lblPa2005 = new System.Windows.Forms.Label();
			this.txtMaIP2005 = new System.Windows.Forms.TextBox();
			this.lblMaIP2007 = new System.Windows.Forms.Label();
			this.txtMaOP2005 = new System.Windows.Forms.TextBox();
			this.lblMaOP2007 = new System.Windows.Forms.Label();
			this.lblUR1 = new System.Windows.Forms.Label();
			this.txtIR12005 = new System.Windows.Forms.TextBox();
			this.grpIR2002 = new System.Windows.Forms.GroupBox();
			this.lblIR4a = new System.Windows.Forms.Label();
			this.lblIR1 = new System.Windows.Forms.Label();
			this.txtIR4 = new System.Windows.Forms.TextBox();
			this.txtIR1 = new System.Windows.Forms.TextBox();
			this.txtIR3 = new System.Windows.Forms.TextBox();
			this.txtIR2 = new System.Windows.Forms.TextBox();
			this.lblIR3 = new System.Windows.Forms.Label();
			this.lblIR2 = new System.Windows.Forms.Label();
			this.cmbCode = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.tabStrength = new System.Windows.Forms.TabPage();
			this.label22 = new System.Windows.Forms.Label();
			this.txtSSF = new System.Windows.Forms.TextBox();
			this.grpJtStrength = new System.Windows.Forms.GroupBox();
			this.label48 = new System.Windows.Forms.Label();
			this.lblOopMoment = new System.Windows.Forms.Label();
			this.lblAxial = new System.Windows.Forms.Label();
			this.lblIpMoment = new System.Windows.Forms.Label();
			this.txtMyip2 = new System.Windows.Forms.TextBox();
			this.txtAF2 = new System.Windows.Forms.TextBox();
			this.txtMyoop2 = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.txtERatio = new System.Windows.Forms.TextBox();
			this.label46 = new System.Windows.Forms.Label();
			this.txtFRatio = new System.Windows.Forms.TextBox();
			this.label49 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.btnJtBrace = new System.Windows.Forms.Button();
			this.btnJtUpdate = new System.Windows.Forms.Button();
			this.cmbJtBrace = new System.Windows.Forms.ComboBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.cmbChord = new System.Windows.Forms.ComboBox();
			this.btnChord = new System.Windows.Forms.Button();
			this.btnChordDefault = new System.Windows.Forms.Button();
			this.cmbBrace = new System.Windows.Forms.ComboBox();
			this.btnBrace = new System.Windows.Forms.Button();
			this.lblLoadDescription = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.nudLoadStep)).BeginInit();
			this.tabIR.SuspendLayout();
			this.tabParameters.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.grpCase.SuspendLayout();
			this.tabChord.SuspendLayout();
			this.tabBrace.SuspendLayout();
			this.tabClassification.SuspendLayout();
			this.tabAllowables.SuspendLayout();
			this.grpAll2007.SuspendLayout();
			this.grpQf.SuspendLayout();
			this.grpQuV.SuspendLayout();
			this.grpQuR.SuspendLayout();
			this.grpAll2002.SuspendLayout();
			this.tabIRValues.SuspendLayout();
			this.grpIR2007.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.grpIR2002.SuspendLayout();
			this.tabStrength.SuspendLayout();
			this.grpJtStrength.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();

			// 
			// cmbNode
			// 
			this.cmbNode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbNode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNode.Location = new System.Drawing.Point(72, 7);
			this.cmbNode.Margin = new System.Windows.Forms.Padding(2);
			this.cmbNode.MaxDropDownItems = 20;
			this.cmbNode.Name = "cmbNode";
			this.cmbNode.Size = new System.Drawing.Size(116, 21);
			this.cmbNode.TabIndex = 93;
			this.cmbNode.SelectedIndexChanged += new System.EventHandler(this.cmbNode_SelectedIndexChanged);
			// 
			// btnNode
			// 
			this.btnNode.Location = new System.Drawing.Point(8, 7);
			this.btnNode.Margin = new System.Windows.Forms.Padding(2);
			this.btnNode.Name = "btnNode";
			this.btnNode.Size = new System.Drawing.Size(57, 23);
			this.btnNode.TabIndex = 92;
			this.btnNode.Text = "Node";
			this.btnNode.Click += new System.EventHandler(this.btnNode_Click);
			// 
			// nudLoadStep
			// 
			this.nudLoadStep.Location = new System.Drawing.Point(268, 7);
			this.nudLoadStep.Margin = new System.Windows.Forms.Padding(2);
			this.nudLoadStep.Name = "nudLoadStep";
			this.nudLoadStep.Size = new System.Drawing.Size(80, 20);
			this.nudLoadStep.TabIndex = 94;
			this.nudLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudLoadStep.ValueChanged += new System.EventHandler(this.nudLoadStep_ValueChanged);
			// 
			// label39
			// 
			this.label39.Location = new System.Drawing.Point(196, 7);
			this.label39.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(68, 15);
			this.label39.TabIndex = 95;
			this.label39.Text = "Load Step";
			this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabIR
			// 
			this.tabIR.Anchor =
				((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				                                        | System.Windows.Forms.AnchorStyles.Left))));
			this.tabIR.Controls.Add(this.tabParameters);
			this.tabIR.Controls.Add(this.tabChord);
			this.tabIR.Controls.Add(this.tabBrace);
			this.tabIR.Controls.Add(this.tabClassification);
			this.tabIR.Controls.Add(this.tabAllowables);
			this.tabIR.Controls.Add(this.tabIRValues);
			this.tabIR.Controls.Add(this.tabStrength);
			this.tabIR.Location = new System.Drawing.Point(8, 75);
			this.tabIR.Margin = new System.Windows.Forms.Padding(2);
			this.tabIR.Name = "tabIR";
			this.tabIR.SelectedIndex = 0;
			this.tabIR.Size = new System.Drawing.Size(446, 384);
			this.tabIR.TabIndex = 96;
			this.tabIR.SelectedIndexChanged += new System.EventHandler(this.tabIR_SelectedIndexChanged);
			this.tabIR.Click += new System.EventHandler(this.tabIR_Click);
			// 
			// tabParameters
			// 
			this.tabParameters.Controls.Add(this.txtNodeNumber);
			this.tabParameters.Controls.Add(this.label23);
			this.tabParameters.Controls.Add(this.cmbCase);
			this.tabParameters.Controls.Add(this.label1);
			this.tabParameters.Controls.Add(this.groupBox2);
			this.tabParameters.Controls.Add(this.grpCase);
			this.tabParameters.Controls.Add(this.label27);
			this.tabParameters.Controls.Add(this.txtTimeStep);
			this.tabParameters.Location = new System.Drawing.Point(4, 22);
			this.tabParameters.Margin = new System.Windows.Forms.Padding(2);
			this.tabParameters.Name = "tabParameters";
			this.tabParameters.Size = new System.Drawing.Size(438, 358);
			this.tabParameters.TabIndex = 2;
			this.tabParameters.Text = "Factors";
			this.tabParameters.UseVisualStyleBackColor = true;
			// 
			// txtNodeNumber
			// 
			this.txtNodeNumber.Location = new System.Drawing.Point(152, 15);
			this.txtNodeNumber.Margin = new System.Windows.Forms.Padding(2);
			this.txtNodeNumber.Name = "txtNodeNumber";
			this.txtNodeNumber.ReadOnly = true;
			this.txtNodeNumber.Size = new System.Drawing.Size(109, 20);
			this.txtNodeNumber.TabIndex = 121;
			this.txtNodeNumber.Text = "0";
			this.txtNodeNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(14, 15);
			this.label23.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(108, 15);
			this.label23.TabIndex = 120;
			this.label23.Text = "Node SeaStar Number";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbCase
			// 
			this.cmbCase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCase.Location = new System.Drawing.Point(152, 75);
			this.cmbCase.Margin = new System.Windows.Forms.Padding(2);
			this.cmbCase.MaxDropDownItems = 20;
			this.cmbCase.Name = "cmbCase";
			this.cmbCase.Size = new System.Drawing.Size(246, 21);
			this.cmbCase.TabIndex = 119;
			this.cmbCase.SelectedIndexChanged += new System.EventHandler(this.cmbCase_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(14, 83);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(130, 15);
			this.label1.TabIndex = 118;
			this.label1.Text = "Given Code Check Case";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btnResetHydro);
			this.groupBox2.Controls.Add(this.lblMudline);
			this.groupBox2.Controls.Add(this.txtMudline);
			this.groupBox2.Controls.Add(this.lblWaterDepth);
			this.groupBox2.Controls.Add(this.txtWaterSurface);
			this.groupBox2.Controls.Add(this.lblWaveLength);
			this.groupBox2.Controls.Add(this.txtWaveLength);
			this.groupBox2.Controls.Add(this.lblWaveHeight);
			this.groupBox2.Controls.Add(this.txtWaveHeight);
			this.groupBox2.Location = new System.Drawing.Point(14, 202);
			this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox2.Size = new System.Drawing.Size(382, 143);
			this.groupBox2.TabIndex = 117;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Hydrostatic Collapse Data";
			// 
			// btnResetHydro
			// 
			this.btnResetHydro.Location = new System.Drawing.Point(302, 37);
			this.btnResetHydro.Margin = new System.Windows.Forms.Padding(2);
			this.btnResetHydro.Name = "btnResetHydro";
			this.btnResetHydro.Size = new System.Drawing.Size(68, 83);
			this.btnResetHydro.TabIndex = 8;
			this.btnResetHydro.Text = "Reset to Code Check Original Values";
			this.btnResetHydro.Click += new System.EventHandler(this.btnResetHydro_Click);
			// 
			// lblMudline
			// 
			this.lblMudline.Location = new System.Drawing.Point(14, 120);
			this.lblMudline.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblMudline.Name = "lblMudline";
			this.lblMudline.Size = new System.Drawing.Size(158, 15);
			this.lblMudline.TabIndex = 7;
			this.lblMudline.Text = "Mudline Elevation (";
			// 
			// txtMudline
			// 
			this.txtMudline.Location = new System.Drawing.Point(194, 112);
			this.txtMudline.Margin = new System.Windows.Forms.Padding(2);
			this.txtMudline.Name = "txtMudline";
			this.txtMudline.Size = new System.Drawing.Size(95, 20);
			this.txtMudline.TabIndex = 6;
			this.txtMudline.Text = "0.0";
			this.txtMudline.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblWaterDepth
			// 
			this.lblWaterDepth.Location = new System.Drawing.Point(14, 83);
			this.lblWaterDepth.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblWaterDepth.Name = "lblWaterDepth";
			this.lblWaterDepth.Size = new System.Drawing.Size(158, 22);
			this.lblWaterDepth.TabIndex = 5;
			this.lblWaterDepth.Text = "Mean Water Surface Elevation  (w/ Tide) (";
			// 
			// txtWaterSurface
			// 
			this.txtWaterSurface.Location = new System.Drawing.Point(194, 83);
			this.txtWaterSurface.Margin = new System.Windows.Forms.Padding(2);
			this.txtWaterSurface.Name = "txtWaterSurface";
			this.txtWaterSurface.Size = new System.Drawing.Size(95, 20);
			this.txtWaterSurface.TabIndex = 4;
			this.txtWaterSurface.Text = "0.0";
			this.txtWaterSurface.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblWaveLength
			// 
			this.lblWaveLength.Location = new System.Drawing.Point(14, 53);
			this.lblWaveLength.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblWaveLength.Name = "lblWaveLength";
			this.lblWaveLength.Size = new System.Drawing.Size(158, 21);
			this.lblWaveLength.TabIndex = 3;
			this.lblWaveLength.Text = "Wave Length (";
			// 
			// txtWaveLength
			// 
			this.txtWaveLength.Location = new System.Drawing.Point(194, 53);
			this.txtWaveLength.Margin = new System.Windows.Forms.Padding(2);
			this.txtWaveLength.Name = "txtWaveLength";
			this.txtWaveLength.Size = new System.Drawing.Size(95, 20);
			this.txtWaveLength.TabIndex = 2;
			this.txtWaveLength.Text = "0.0";
			this.txtWaveLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblWaveHeight
			// 
			this.lblWaveHeight.Location = new System.Drawing.Point(14, 23);
			this.lblWaveHeight.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblWaveHeight.Name = "lblWaveHeight";
			this.lblWaveHeight.Size = new System.Drawing.Size(158, 21);
			this.lblWaveHeight.TabIndex = 1;
			this.lblWaveHeight.Text = "Wave Height (";
			// 
			// txtWaveHeight
			// 
			this.txtWaveHeight.Location = new System.Drawing.Point(194, 23);
			this.txtWaveHeight.Margin = new System.Windows.Forms.Padding(2);
			this.txtWaveHeight.Name = "txtWaveHeight";
			this.txtWaveHeight.Size = new System.Drawing.Size(91, 20);
			this.txtWaveHeight.TabIndex = 0;
			this.txtWaveHeight.Text = "0.0";
			this.txtWaveHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// grpCase
			// 
			this.grpCase.Controls.Add(this.btnResetFactors);
			this.grpCase.Controls.Add(this.label26);
			this.grpCase.Controls.Add(this.txtAllowable);
			this.grpCase.Location = new System.Drawing.Point(14, 112);
			this.grpCase.Margin = new System.Windows.Forms.Padding(2);
			this.grpCase.Name = "grpCase";
			this.grpCase.Padding = new System.Windows.Forms.Padding(2);
			this.grpCase.Size = new System.Drawing.Size(382, 76);
			this.grpCase.TabIndex = 116;
			this.grpCase.TabStop = false;
			this.grpCase.Text = " Case";
			// 
			// btnResetFactors
			// 
			this.btnResetFactors.Location = new System.Drawing.Point(302, 15);
			this.btnResetFactors.Margin = new System.Windows.Forms.Padding(2);
			this.btnResetFactors.Name = "btnResetFactors";
			this.btnResetFactors.Size = new System.Drawing.Size(65, 53);
			this.btnResetFactors.TabIndex = 117;
			this.btnResetFactors.Text = "Reset to Case Original Values";
			this.btnResetFactors.Click += new System.EventHandler(this.btnResetFactors_Click);
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(14, 30);
			this.label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(176, 20);
			this.label26.TabIndex = 116;
			this.label26.Text = "Allowable Stress Increase Factor";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtAllowable
			// 
			this.txtAllowable.Location = new System.Drawing.Point(194, 30);
			this.txtAllowable.Margin = new System.Windows.Forms.Padding(2);
			this.txtAllowable.Name = "txtAllowable";
			this.txtAllowable.Size = new System.Drawing.Size(95, 20);
			this.txtAllowable.TabIndex = 115;
			this.txtAllowable.Text = "1.00";
			this.txtAllowable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(14, 45);
			this.label27.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(94, 15);
			this.label27.TabIndex = 94;
			this.label27.Text = "Time Step (Sec)";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtTimeStep
			// 
			this.txtTimeStep.Location = new System.Drawing.Point(152, 45);
			this.txtTimeStep.Margin = new System.Windows.Forms.Padding(2);
			this.txtTimeStep.Name = "txtTimeStep";
			this.txtTimeStep.ReadOnly = true;
			this.txtTimeStep.Size = new System.Drawing.Size(109, 20);
			this.txtTimeStep.TabIndex = 95;
			this.txtTimeStep.Text = "0.0";
			this.txtTimeStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tabChord
			// 
			this.tabChord.Controls.Add(this.label53);
			this.tabChord.Controls.Add(this.label52);
			this.tabChord.Controls.Add(this.txtOCAxialF);
			this.tabChord.Controls.Add(this.txtOCMoment2);
			this.tabChord.Controls.Add(this.txtOCMoment1);
			this.tabChord.Controls.Add(this.chkAverage);
			this.tabChord.Controls.Add(this.txtODp);
			this.tabChord.Controls.Add(this.lblODp);
			this.tabChord.Controls.Add(this.txtTp);
			this.tabChord.Controls.Add(this.cmbGrouted);
			this.tabChord.Controls.Add(this.label3);
			this.tabChord.Controls.Add(this.txtCanLength);
			this.tabChord.Controls.Add(this.lblCanLength);
			this.tabChord.Controls.Add(this.txtTn);
			this.tabChord.Controls.Add(this.lblTn);
			this.tabChord.Controls.Add(this.lblChordCapAF);
			this.tabChord.Controls.Add(this.txtCapAxialF);
			this.tabChord.Controls.Add(this.txtChordFy);
			this.tabChord.Controls.Add(this.lblChordFy);
			this.tabChord.Controls.Add(this.lblChordAF);
			this.tabChord.Controls.Add(this.txtChordAxialF);
			this.tabChord.Controls.Add(this.lblMomentZ);
			this.tabChord.Controls.Add(this.txtMoment2);
			this.tabChord.Controls.Add(this.lblMomentY);
			this.tabChord.Controls.Add(this.txtMoment1);
			this.tabChord.Controls.Add(this.txtChordNumber);
			this.tabChord.Controls.Add(this.label4);
			this.tabChord.Controls.Add(this.txtChordThick);
			this.tabChord.Controls.Add(this.txtChordOD);
			this.tabChord.Controls.Add(this.lblChordThick);
			this.tabChord.Controls.Add(this.lblChordOD);
			this.tabChord.Location = new System.Drawing.Point(4, 22);
			this.tabChord.Margin = new System.Windows.Forms.Padding(2);
			this.tabChord.Name = "tabChord";
			this.tabChord.Size = new System.Drawing.Size(438, 358);
			this.tabChord.TabIndex = 0;
			this.tabChord.Text = "Chord";
			this.tabChord.UseVisualStyleBackColor = true;
			this.tabChord.Visible = false;
			// 
			// label53
			// 
			this.label53.Location = new System.Drawing.Point(22, 200);
			this.label53.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(232, 15);
			this.label53.TabIndex = 113;
			this.label53.Text = "Use Average Forces from the Other Chord";
			this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label52
			// 
			this.label52.Location = new System.Drawing.Point(336, 198);
			this.label52.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(86, 15);
			this.label52.TabIndex = 112;
			this.label52.Text = "Other Chord";
			this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtOCAxialF
			// 
			this.txtOCAxialF.Location = new System.Drawing.Point(337, 222);
			this.txtOCAxialF.Margin = new System.Windows.Forms.Padding(2);
			this.txtOCAxialF.Name = "txtOCAxialF";
			this.txtOCAxialF.ReadOnly = true;
			this.txtOCAxialF.Size = new System.Drawing.Size(91, 20);
			this.txtOCAxialF.TabIndex = 111;
			this.txtOCAxialF.Text = "0.0";
			this.txtOCAxialF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtOCMoment2
			// 
			this.txtOCMoment2.Location = new System.Drawing.Point(337, 276);
			this.txtOCMoment2.Margin = new System.Windows.Forms.Padding(2);
			this.txtOCMoment2.Name = "txtOCMoment2";
			this.txtOCMoment2.ReadOnly = true;
			this.txtOCMoment2.Size = new System.Drawing.Size(91, 20);
			this.txtOCMoment2.TabIndex = 110;
			this.txtOCMoment2.Text = "0.0";
			this.txtOCMoment2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtOCMoment1
			// 
			this.txtOCMoment1.Location = new System.Drawing.Point(337, 249);
			this.txtOCMoment1.Margin = new System.Windows.Forms.Padding(2);
			this.txtOCMoment1.Name = "txtOCMoment1";
			this.txtOCMoment1.ReadOnly = true;
			this.txtOCMoment1.Size = new System.Drawing.Size(91, 20);
			this.txtOCMoment1.TabIndex = 109;
			this.txtOCMoment1.Text = "0.0";
			this.txtOCMoment1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chkAverage
			// 
			this.chkAverage.AutoSize = true;
			this.chkAverage.Checked = true;
			this.chkAverage.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAverage.Location = new System.Drawing.Point(267, 200);
			this.chkAverage.Margin = new System.Windows.Forms.Padding(2);
			this.chkAverage.Name = "chkAverage";
			this.chkAverage.Size = new System.Drawing.Size(15, 14);
			this.chkAverage.TabIndex = 108;
			this.chkAverage.UseVisualStyleBackColor = true;
			this.chkAverage.CheckedChanged += new System.EventHandler(this.chkAverage_CheckedChanged);
			// 
			// txtODp
			// 
			this.txtODp.Location = new System.Drawing.Point(230, 333);
			this.txtODp.Margin = new System.Windows.Forms.Padding(2);
			this.txtODp.Name = "txtODp";
			this.txtODp.Size = new System.Drawing.Size(91, 20);
			this.txtODp.TabIndex = 107;
			this.txtODp.Text = "0.0";
			this.txtODp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblODp
			// 
			this.lblODp.Location = new System.Drawing.Point(22, 336);
			this.lblODp.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblODp.Name = "lblODp";
			this.lblODp.Size = new System.Drawing.Size(194, 15);
			this.lblODp.TabIndex = 106;
			this.lblODp.Text = "Inner Pipe OD and T (";
			this.lblODp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtTp
			// 
			this.txtTp.Location = new System.Drawing.Point(336, 333);
			this.txtTp.Margin = new System.Windows.Forms.Padding(2);
			this.txtTp.Name = "txtTp";
			this.txtTp.Size = new System.Drawing.Size(91, 20);
			this.txtTp.TabIndex = 105;
			this.txtTp.Text = "0.0";
			this.txtTp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// cmbGrouted
			// 
			this.cmbGrouted.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGrouted.Items.AddRange(new object[]
			                               	{
			                               		"Not Grouted",
			                               		"Fully Grouted",
			                               		"Double-skin Annulus Grouted"
			                               	});
			this.cmbGrouted.Location = new System.Drawing.Point(100, 306);
			this.cmbGrouted.Margin = new System.Windows.Forms.Padding(2);
			this.cmbGrouted.MaxDropDownItems = 20;
			this.cmbGrouted.Name = "cmbGrouted";
			this.cmbGrouted.Size = new System.Drawing.Size(169, 21);
			this.cmbGrouted.TabIndex = 103;
			this.cmbGrouted.SelectedIndexChanged += new System.EventHandler(this.cmbGrouted_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(22, 306);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(79, 15);
			this.label3.TabIndex = 63;
			this.label3.Text = "Grouted Joint";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtCanLength
			// 
			this.txtCanLength.Location = new System.Drawing.Point(230, 115);
			this.txtCanLength.Margin = new System.Windows.Forms.Padding(2);
			this.txtCanLength.Name = "txtCanLength";
			this.txtCanLength.Size = new System.Drawing.Size(91, 20);
			this.txtCanLength.TabIndex = 62;
			this.txtCanLength.Text = "0.0";
			this.txtCanLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblCanLength
			// 
			this.lblCanLength.Location = new System.Drawing.Point(22, 118);
			this.lblCanLength.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblCanLength.Name = "lblCanLength";
			this.lblCanLength.Size = new System.Drawing.Size(187, 15);
			this.lblCanLength.TabIndex = 61;
			this.lblCanLength.Text = "Can Length from Node Center (";
			this.lblCanLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtTn
			// 
			this.txtTn.Location = new System.Drawing.Point(230, 62);
			this.txtTn.Margin = new System.Windows.Forms.Padding(2);
			this.txtTn.Name = "txtTn";
			this.txtTn.Size = new System.Drawing.Size(91, 20);
			this.txtTn.TabIndex = 60;
			this.txtTn.Text = "0.0";
			this.txtTn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblTn
			// 
			this.lblTn.Location = new System.Drawing.Point(22, 63);
			this.lblTn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblTn.Name = "lblTn";
			this.lblTn.Size = new System.Drawing.Size(187, 15);
			this.lblTn.TabIndex = 59;
			this.lblTn.Text = "Nominal Thickness (Tn, ";
			this.lblTn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblChordCapAF
			// 
			this.lblChordCapAF.Location = new System.Drawing.Point(22, 172);
			this.lblChordCapAF.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblChordCapAF.Name = "lblChordCapAF";
			this.lblChordCapAF.Size = new System.Drawing.Size(202, 15);
			this.lblChordCapAF.TabIndex = 58;
			this.lblChordCapAF.Text = "CAP Axial Force (";
			this.lblChordCapAF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtCapAxialF
			// 
			this.txtCapAxialF.Location = new System.Drawing.Point(230, 170);
			this.txtCapAxialF.Margin = new System.Windows.Forms.Padding(2);
			this.txtCapAxialF.Name = "txtCapAxialF";
			this.txtCapAxialF.ReadOnly = true;
			this.txtCapAxialF.Size = new System.Drawing.Size(91, 20);
			this.txtCapAxialF.TabIndex = 57;
			this.txtCapAxialF.Text = "0.0";
			this.txtCapAxialF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtChordFy
			// 
			this.txtChordFy.Location = new System.Drawing.Point(230, 143);
			this.txtChordFy.Margin = new System.Windows.Forms.Padding(2);
			this.txtChordFy.Name = "txtChordFy";
			this.txtChordFy.Size = new System.Drawing.Size(91, 20);
			this.txtChordFy.TabIndex = 56;
			this.txtChordFy.Text = "0.0";
			this.txtChordFy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblChordFy
			// 
			this.lblChordFy.Location = new System.Drawing.Point(22, 145);
			this.lblChordFy.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblChordFy.Name = "lblChordFy";
			this.lblChordFy.Size = new System.Drawing.Size(180, 15);
			this.lblChordFy.TabIndex = 55;
			this.lblChordFy.Text = "Yield Stress (";
			this.lblChordFy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblChordAF
			// 
			this.lblChordAF.Location = new System.Drawing.Point(22, 224);
			this.lblChordAF.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblChordAF.Name = "lblChordAF";
			this.lblChordAF.Size = new System.Drawing.Size(194, 15);
			this.lblChordAF.TabIndex = 52;
			this.lblChordAF.Text = "Modified Axial Force (+ for tension)";
			this.lblChordAF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtChordAxialF
			// 
			this.txtChordAxialF.Location = new System.Drawing.Point(230, 222);
			this.txtChordAxialF.Margin = new System.Windows.Forms.Padding(2);
			this.txtChordAxialF.Name = "txtChordAxialF";
			this.txtChordAxialF.Size = new System.Drawing.Size(91, 20);
			this.txtChordAxialF.TabIndex = 51;
			this.txtChordAxialF.Text = "0.0";
			this.txtChordAxialF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMomentZ
			// 
			this.lblMomentZ.Location = new System.Drawing.Point(22, 279);
			this.lblMomentZ.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblMomentZ.Name = "lblMomentZ";
			this.lblMomentZ.Size = new System.Drawing.Size(180, 15);
			this.lblMomentZ.TabIndex = 50;
			this.lblMomentZ.Text = "Out-of-plane Moment Z (";
			this.lblMomentZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMoment2
			// 
			this.txtMoment2.Location = new System.Drawing.Point(230, 276);
			this.txtMoment2.Margin = new System.Windows.Forms.Padding(2);
			this.txtMoment2.Name = "txtMoment2";
			this.txtMoment2.Size = new System.Drawing.Size(91, 20);
			this.txtMoment2.TabIndex = 49;
			this.txtMoment2.Text = "0.0";
			this.txtMoment2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMomentY
			// 
			this.lblMomentY.Location = new System.Drawing.Point(22, 252);
			this.lblMomentY.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblMomentY.Name = "lblMomentY";
			this.lblMomentY.Size = new System.Drawing.Size(172, 15);
			this.lblMomentY.TabIndex = 47;
			this.lblMomentY.Text = "In-plane Moment (";
			this.lblMomentY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMoment1
			// 
			this.txtMoment1.Location = new System.Drawing.Point(230, 249);
			this.txtMoment1.Margin = new System.Windows.Forms.Padding(2);
			this.txtMoment1.Name = "txtMoment1";
			this.txtMoment1.Size = new System.Drawing.Size(91, 20);
			this.txtMoment1.TabIndex = 46;
			this.txtMoment1.Text = "0.0";
			this.txtMoment1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtChordNumber
			// 
			this.txtChordNumber.Location = new System.Drawing.Point(230, 11);
			this.txtChordNumber.Margin = new System.Windows.Forms.Padding(2);
			this.txtChordNumber.Name = "txtChordNumber";
			this.txtChordNumber.ReadOnly = true;
			this.txtChordNumber.Size = new System.Drawing.Size(91, 20);
			this.txtChordNumber.TabIndex = 45;
			this.txtChordNumber.Text = "-1";
			this.txtChordNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(22, 12);
			this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(130, 15);
			this.label4.TabIndex = 44;
			this.label4.Text = "SeaStar Number";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtChordThick
			// 
			this.txtChordThick.Location = new System.Drawing.Point(230, 89);
			this.txtChordThick.Margin = new System.Windows.Forms.Padding(2);
			this.txtChordThick.Name = "txtChordThick";
			this.txtChordThick.Size = new System.Drawing.Size(91, 20);
			this.txtChordThick.TabIndex = 43;
			this.txtChordThick.Text = "0.0";
			this.txtChordThick.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtChordOD
			// 
			this.txtChordOD.Location = new System.Drawing.Point(230, 37);
			this.txtChordOD.Margin = new System.Windows.Forms.Padding(2);
			this.txtChordOD.Name = "txtChordOD";
			this.txtChordOD.Size = new System.Drawing.Size(91, 20);
			this.txtChordOD.TabIndex = 42;
			this.txtChordOD.Text = "0.0";
			this.txtChordOD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblChordThick
			// 
			this.lblChordThick.Location = new System.Drawing.Point(22, 90);
			this.lblChordThick.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblChordThick.Name = "lblChordThick";
			this.lblChordThick.Size = new System.Drawing.Size(180, 15);
			this.lblChordThick.TabIndex = 33;
			this.lblChordThick.Text = "Can Thickness (Tc, ";
			this.lblChordThick.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblChordOD
			// 
			this.lblChordOD.Location = new System.Drawing.Point(22, 38);
			this.lblChordOD.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblChordOD.Name = "lblChordOD";
			this.lblChordOD.Size = new System.Drawing.Size(122, 15);
			this.lblChordOD.TabIndex = 30;
			this.lblChordOD.Text = "OD (D, ";
			this.lblChordOD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabBrace
			// 
			this.tabBrace.Controls.Add(this.lblBraceCapAF);
			this.tabBrace.Controls.Add(this.txtBraceCapAF);
			this.tabBrace.Controls.Add(this.txtAngle);
			this.tabBrace.Controls.Add(this.label12);
			this.tabBrace.Controls.Add(this.lblVpOPB);
			this.tabBrace.Controls.Add(this.txtVpOPB);
			this.tabBrace.Controls.Add(this.lblVpIPB);
			this.tabBrace.Controls.Add(this.txtVpIPB);
			this.tabBrace.Controls.Add(this.lblMOPB);
			this.tabBrace.Controls.Add(this.txtMOPB);
			this.tabBrace.Controls.Add(this.lblMIPB);
			this.tabBrace.Controls.Add(this.txtMIPB);
			this.tabBrace.Controls.Add(this.lblVpA);
			this.tabBrace.Controls.Add(this.txtVpA);
			this.tabBrace.Controls.Add(this.lblBraceAF);
			this.tabBrace.Controls.Add(this.txtBraceAxialF);
			this.tabBrace.Controls.Add(this.txtBraceNumber);
			this.tabBrace.Controls.Add(this.label13);
			this.tabBrace.Controls.Add(this.txtBraceThick);
			this.tabBrace.Controls.Add(this.txtBraceOD);
			this.tabBrace.Controls.Add(this.lblBraceThick);
			this.tabBrace.Controls.Add(this.lblBraceOD);
			this.tabBrace.Location = new System.Drawing.Point(4, 22);
			this.tabBrace.Margin = new System.Windows.Forms.Padding(2);
			this.tabBrace.Name = "tabBrace";
			this.tabBrace.Size = new System.Drawing.Size(438, 358);
			this.tabBrace.TabIndex = 1;
			this.tabBrace.Text = "Brace";
			this.tabBrace.UseVisualStyleBackColor = true;
			this.tabBrace.Visible = false;
			// 
			// lblBraceCapAF
			// 
			this.lblBraceCapAF.Location = new System.Drawing.Point(22, 120);
			this.lblBraceCapAF.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblBraceCapAF.Name = "lblBraceCapAF";
			this.lblBraceCapAF.Size = new System.Drawing.Size(202, 15);
			this.lblBraceCapAF.TabIndex = 112;
			this.lblBraceCapAF.Text = "CAP Axial Force (";
			this.lblBraceCapAF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtBraceCapAF
			// 
			this.txtBraceCapAF.Location = new System.Drawing.Point(238, 112);
			this.txtBraceCapAF.Margin = new System.Windows.Forms.Padding(2);
			this.txtBraceCapAF.Name = "txtBraceCapAF";
			this.txtBraceCapAF.ReadOnly = true;
			this.txtBraceCapAF.Size = new System.Drawing.Size(131, 20);
			this.txtBraceCapAF.TabIndex = 111;
			this.txtBraceCapAF.Text = "0.0";
			this.txtBraceCapAF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtAngle
			// 
			this.txtAngle.Location = new System.Drawing.Point(238, 323);
			this.txtAngle.Margin = new System.Windows.Forms.Padding(2);
			this.txtAngle.Name = "txtAngle";
			this.txtAngle.Size = new System.Drawing.Size(131, 20);
			this.txtAngle.TabIndex = 110;
			this.txtAngle.Text = "0.0";
			this.txtAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(22, 323);
			this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(172, 15);
			this.label12.TabIndex = 109;
			this.label12.Text = "Angle (deg)";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblVpOPB
			// 
			this.lblVpOPB.Location = new System.Drawing.Point(22, 300);
			this.lblVpOPB.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblVpOPB.Name = "lblVpOPB";
			this.lblVpOPB.Size = new System.Drawing.Size(172, 15);
			this.lblVpOPB.TabIndex = 78;
			this.lblVpOPB.Text = "VpOPB (";
			this.lblVpOPB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtVpOPB
			// 
			this.txtVpOPB.Location = new System.Drawing.Point(238, 292);
			this.txtVpOPB.Margin = new System.Windows.Forms.Padding(2);
			this.txtVpOPB.Name = "txtVpOPB";
			this.txtVpOPB.ReadOnly = true;
			this.txtVpOPB.Size = new System.Drawing.Size(131, 20);
			this.txtVpOPB.TabIndex = 77;
			this.txtVpOPB.Text = "0.0";
			this.txtVpOPB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblVpIPB
			// 
			this.lblVpIPB.Location = new System.Drawing.Point(22, 270);
			this.lblVpIPB.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblVpIPB.Name = "lblVpIPB";
			this.lblVpIPB.Size = new System.Drawing.Size(172, 15);
			this.lblVpIPB.TabIndex = 76;
			this.lblVpIPB.Text = "VpIPB (";
			this.lblVpIPB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtVpIPB
			// 
			this.txtVpIPB.Location = new System.Drawing.Point(238, 262);
			this.txtVpIPB.Margin = new System.Windows.Forms.Padding(2);
			this.txtVpIPB.Name = "txtVpIPB";
			this.txtVpIPB.ReadOnly = true;
			this.txtVpIPB.Size = new System.Drawing.Size(131, 20);
			this.txtVpIPB.TabIndex = 75;
			this.txtVpIPB.Text = "0.0";
			this.txtVpIPB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMOPB
			// 
			this.lblMOPB.Location = new System.Drawing.Point(22, 210);
			this.lblMOPB.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblMOPB.Name = "lblMOPB";
			this.lblMOPB.Size = new System.Drawing.Size(172, 15);
			this.lblMOPB.TabIndex = 74;
			this.lblMOPB.Text = "Out-of-Plane Moment (";
			this.lblMOPB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMOPB
			// 
			this.txtMOPB.Location = new System.Drawing.Point(238, 202);
			this.txtMOPB.Margin = new System.Windows.Forms.Padding(2);
			this.txtMOPB.Name = "txtMOPB";
			this.txtMOPB.Size = new System.Drawing.Size(131, 20);
			this.txtMOPB.TabIndex = 73;
			this.txtMOPB.Text = "0.0";
			this.txtMOPB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMIPB
			// 
			this.lblMIPB.Location = new System.Drawing.Point(22, 180);
			this.lblMIPB.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblMIPB.Name = "lblMIPB";
			this.lblMIPB.Size = new System.Drawing.Size(172, 15);
			this.lblMIPB.TabIndex = 72;
			this.lblMIPB.Text = "In-Plane Moment (";
			this.lblMIPB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMIPB
			// 
			this.txtMIPB.Location = new System.Drawing.Point(238, 172);
			this.txtMIPB.Margin = new System.Windows.Forms.Padding(2);
			this.txtMIPB.Name = "txtMIPB";
			this.txtMIPB.Size = new System.Drawing.Size(131, 20);
			this.txtMIPB.TabIndex = 71;
			this.txtMIPB.Text = "0.0";
			this.txtMIPB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblVpA
			// 
			this.lblVpA.Location = new System.Drawing.Point(22, 240);
			this.lblVpA.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblVpA.Name = "lblVpA";
			this.lblVpA.Size = new System.Drawing.Size(172, 15);
			this.lblVpA.TabIndex = 70;
			this.lblVpA.Text = "VpA (";
			this.lblVpA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtVpA
			// 
			this.txtVpA.Location = new System.Drawing.Point(238, 232);
			this.txtVpA.Margin = new System.Windows.Forms.Padding(2);
			this.txtVpA.Name = "txtVpA";
			this.txtVpA.ReadOnly = true;
			this.txtVpA.Size = new System.Drawing.Size(131, 20);
			this.txtVpA.TabIndex = 69;
			this.txtVpA.Text = "0.0";
			this.txtVpA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblBraceAF
			// 
			this.lblBraceAF.Location = new System.Drawing.Point(22, 150);
			this.lblBraceAF.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblBraceAF.Name = "lblBraceAF";
			this.lblBraceAF.Size = new System.Drawing.Size(208, 15);
			this.lblBraceAF.TabIndex = 66;
			this.lblBraceAF.Text = "Modified Axial Force (+ for tension)";
			this.lblBraceAF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtBraceAxialF
			// 
			this.txtBraceAxialF.Location = new System.Drawing.Point(238, 142);
			this.txtBraceAxialF.Margin = new System.Windows.Forms.Padding(2);
			this.txtBraceAxialF.Name = "txtBraceAxialF";
			this.txtBraceAxialF.Size = new System.Drawing.Size(131, 20);
			this.txtBraceAxialF.TabIndex = 65;
			this.txtBraceAxialF.Text = "0.0";
			this.txtBraceAxialF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtBraceNumber
			// 
			this.txtBraceNumber.Location = new System.Drawing.Point(238, 23);
			this.txtBraceNumber.Margin = new System.Windows.Forms.Padding(2);
			this.txtBraceNumber.Name = "txtBraceNumber";
			this.txtBraceNumber.ReadOnly = true;
			this.txtBraceNumber.Size = new System.Drawing.Size(131, 20);
			this.txtBraceNumber.TabIndex = 60;
			this.txtBraceNumber.Text = "-1";
			this.txtBraceNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(22, 30);
			this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(172, 15);
			this.label13.TabIndex = 59;
			this.label13.Text = "SeaStar Number";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtBraceThick
			// 
			this.txtBraceThick.Location = new System.Drawing.Point(238, 83);
			this.txtBraceThick.Margin = new System.Windows.Forms.Padding(2);
			this.txtBraceThick.Name = "txtBraceThick";
			this.txtBraceThick.Size = new System.Drawing.Size(131, 20);
			this.txtBraceThick.TabIndex = 58;
			this.txtBraceThick.Text = "0.0";
			this.txtBraceThick.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtBraceOD
			// 
			this.txtBraceOD.Location = new System.Drawing.Point(238, 53);
			this.txtBraceOD.Margin = new System.Windows.Forms.Padding(2);
			this.txtBraceOD.Name = "txtBraceOD";
			this.txtBraceOD.Size = new System.Drawing.Size(131, 20);
			this.txtBraceOD.TabIndex = 57;
			this.txtBraceOD.Text = "0.0";
			this.txtBraceOD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblBraceThick
			// 
			this.lblBraceThick.Location = new System.Drawing.Point(22, 90);
			this.lblBraceThick.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblBraceThick.Name = "lblBraceThick";
			this.lblBraceThick.Size = new System.Drawing.Size(172, 15);
			this.lblBraceThick.TabIndex = 56;
			this.lblBraceThick.Text = "Thickness (t, ";
			this.lblBraceThick.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBraceOD
			// 
			this.lblBraceOD.Location = new System.Drawing.Point(22, 60);
			this.lblBraceOD.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblBraceOD.Name = "lblBraceOD";
			this.lblBraceOD.Size = new System.Drawing.Size(172, 15);
			this.lblBraceOD.TabIndex = 55;
			this.lblBraceOD.Text = "OD (d, ";
			this.lblBraceOD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabClassification
			// 
			this.tabClassification.Controls.Add(this.label57);
			this.tabClassification.Controls.Add(this.txtGammaE);
			this.tabClassification.Controls.Add(this.txtTauE);
			this.tabClassification.Controls.Add(this.label54);
			this.tabClassification.Controls.Add(this.btnRestoreView);
			this.tabClassification.Controls.Add(this.btnGapSizes);
			this.tabClassification.Controls.Add(this.label30);
			this.tabClassification.Controls.Add(this.cmbClassificationType);
			this.tabClassification.Controls.Add(this.btnView);
			this.tabClassification.Controls.Add(this.lblLc);
			this.tabClassification.Controls.Add(this.txtLc);
			this.tabClassification.Controls.Add(this.label32);
			this.tabClassification.Controls.Add(this.label7);
			this.tabClassification.Controls.Add(this.txtBraceType);
			this.tabClassification.Controls.Add(this.label11);
			this.tabClassification.Controls.Add(this.txtGamma);
			this.tabClassification.Controls.Add(this.label2);
			this.tabClassification.Controls.Add(this.txtBeta);
			this.tabClassification.Controls.Add(this.label8);
			this.tabClassification.Controls.Add(this.txtTau);
			this.tabClassification.Controls.Add(this.txtGap3);
			this.tabClassification.Controls.Add(this.lblGap2);
			this.tabClassification.Controls.Add(this.txtGap2);
			this.tabClassification.Controls.Add(this.label5);
			this.tabClassification.Controls.Add(this.txtPercentX);
			this.tabClassification.Controls.Add(this.label28);
			this.tabClassification.Controls.Add(this.txtPercentK3);
			this.tabClassification.Controls.Add(this.label6);
			this.tabClassification.Controls.Add(this.txtPercentT);
			this.tabClassification.Controls.Add(this.label31);
			this.tabClassification.Controls.Add(this.txtPercentK2);
			this.tabClassification.Location = new System.Drawing.Point(4, 22);
			this.tabClassification.Margin = new System.Windows.Forms.Padding(2);
			this.tabClassification.Name = "tabClassification";
			this.tabClassification.Size = new System.Drawing.Size(438, 358);
			this.tabClassification.TabIndex = 4;
			this.tabClassification.Text = "Classification";
			this.tabClassification.UseVisualStyleBackColor = true;
			this.tabClassification.Visible = false;
			// 
			// label57
			// 
			this.label57.Location = new System.Drawing.Point(320, 11);
			this.label57.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(110, 15);
			this.label57.TabIndex = 128;
			this.label57.Text = "T=Te";
			this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtGammaE
			// 
			this.txtGammaE.Location = new System.Drawing.Point(320, 37);
			this.txtGammaE.Margin = new System.Windows.Forms.Padding(2);
			this.txtGammaE.Name = "txtGammaE";
			this.txtGammaE.ReadOnly = true;
			this.txtGammaE.Size = new System.Drawing.Size(110, 20);
			this.txtGammaE.TabIndex = 127;
			this.txtGammaE.Text = "0.0";
			this.txtGammaE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtTauE
			// 
			this.txtTauE.Location = new System.Drawing.Point(320, 66);
			this.txtTauE.Margin = new System.Windows.Forms.Padding(2);
			this.txtTauE.Name = "txtTauE";
			this.txtTauE.ReadOnly = true;
			this.txtTauE.Size = new System.Drawing.Size(110, 20);
			this.txtTauE.TabIndex = 125;
			this.txtTauE.Text = "0.0";
			this.txtTauE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label54
			// 
			this.label54.Location = new System.Drawing.Point(196, 12);
			this.label54.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(110, 15);
			this.label54.TabIndex = 124;
			this.label54.Text = "T=Tc";
			this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnRestoreView
			// 
			this.btnRestoreView.Location = new System.Drawing.Point(335, 155);
			this.btnRestoreView.Margin = new System.Windows.Forms.Padding(2);
			this.btnRestoreView.Name = "btnRestoreView";
			this.btnRestoreView.Size = new System.Drawing.Size(79, 21);
			this.btnRestoreView.TabIndex = 123;
			this.btnRestoreView.Text = "Restore View";
			this.btnRestoreView.Click += new System.EventHandler(this.btnRestoreView_Click);
			// 
			// btnGapSizes
			// 
			this.btnGapSizes.Location = new System.Drawing.Point(12, 216);
			this.btnGapSizes.Margin = new System.Windows.Forms.Padding(2);
			this.btnGapSizes.Name = "btnGapSizes";
			this.btnGapSizes.Size = new System.Drawing.Size(118, 21);
			this.btnGapSizes.TabIndex = 122;
			this.btnGapSizes.Text = "View Computed Gaps";
			this.btnGapSizes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnGapSizes.Click += new System.EventHandler(this.btnGapSizes_Click);
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(14, 190);
			this.label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(101, 15);
			this.label30.TabIndex = 121;
			this.label30.Text = "Joint Classification";
			// 
			// cmbClassificationType
			// 
			this.cmbClassificationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbClassificationType.FormattingEnabled = true;
			this.cmbClassificationType.Items.AddRange(new object[]
			                                           	{
			                                           		"Default to Load Path",
			                                           		"Default to Geometry (Unchanged with Load)",
			                                           		"Based on Load Path Only (Ignore User\'s Input)",
			                                           		"Based on Geometry Only (Ignore User\'s Input)",
			                                           		"Use the Current Dispaly Percentage Values"
			                                           	});
			this.cmbClassificationType.Location = new System.Drawing.Point(120, 189);
			this.cmbClassificationType.Margin = new System.Windows.Forms.Padding(2);
			this.cmbClassificationType.Name = "cmbClassificationType";
			this.cmbClassificationType.Size = new System.Drawing.Size(296, 21);
			this.cmbClassificationType.TabIndex = 120;
			this.cmbClassificationType.SelectedIndexChanged += new System.EventHandler(this.cmbClassificationType_SelectedIndexChanged);
			// 
			// btnView
			// 
			this.btnView.Location = new System.Drawing.Point(335, 123);
			this.btnView.Margin = new System.Windows.Forms.Padding(2);
			this.btnView.Name = "btnView";
			this.btnView.Size = new System.Drawing.Size(79, 21);
			this.btnView.TabIndex = 119;
			this.btnView.Text = "View Joint";
			this.btnView.Click += new System.EventHandler(this.btnView_Click);
			// 
			// lblLc
			// 
			this.lblLc.Location = new System.Drawing.Point(14, 158);
			this.lblLc.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblLc.Name = "lblLc";
			this.lblLc.Size = new System.Drawing.Size(178, 15);
			this.lblLc.TabIndex = 116;
			this.lblLc.Text = "Effective Chord Length  (Lc,";
			// 
			// txtLc
			// 
			this.txtLc.Location = new System.Drawing.Point(196, 157);
			this.txtLc.Margin = new System.Windows.Forms.Padding(2);
			this.txtLc.Name = "txtLc";
			this.txtLc.Size = new System.Drawing.Size(110, 20);
			this.txtLc.TabIndex = 117;
			this.txtLc.Text = "0.0";
			this.txtLc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(152, 219);
			this.label32.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(79, 15);
			this.label32.TabIndex = 115;
			this.label32.Text = "2rd Brace";
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(14, 127);
			this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(167, 15);
			this.label7.TabIndex = 113;
			this.label7.Text = "Brace Type";
			// 
			// txtBraceType
			// 
			this.txtBraceType.Location = new System.Drawing.Point(196, 124);
			this.txtBraceType.Margin = new System.Windows.Forms.Padding(2);
			this.txtBraceType.Name = "txtBraceType";
			this.txtBraceType.ReadOnly = true;
			this.txtBraceType.Size = new System.Drawing.Size(110, 20);
			this.txtBraceType.TabIndex = 114;
			this.txtBraceType.Text = "Y";
			this.txtBraceType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(14, 38);
			this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(178, 15);
			this.label11.TabIndex = 111;
			this.label11.Text = "Gamma (D/2/T)";
			// 
			// txtGamma
			// 
			this.txtGamma.Location = new System.Drawing.Point(196, 37);
			this.txtGamma.Margin = new System.Windows.Forms.Padding(2);
			this.txtGamma.Name = "txtGamma";
			this.txtGamma.ReadOnly = true;
			this.txtGamma.Size = new System.Drawing.Size(110, 20);
			this.txtGamma.TabIndex = 112;
			this.txtGamma.Text = "0.0";
			this.txtGamma.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(14, 98);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(167, 15);
			this.label2.TabIndex = 109;
			this.label2.Text = "Beta (d/D)";
			// 
			// txtBeta
			// 
			this.txtBeta.Location = new System.Drawing.Point(196, 96);
			this.txtBeta.Margin = new System.Windows.Forms.Padding(2);
			this.txtBeta.Name = "txtBeta";
			this.txtBeta.ReadOnly = true;
			this.txtBeta.Size = new System.Drawing.Size(110, 20);
			this.txtBeta.TabIndex = 110;
			this.txtBeta.Text = "0.0";
			this.txtBeta.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(14, 69);
			this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(167, 15);
			this.label8.TabIndex = 107;
			this.label8.Text = "Tau (t/T)";
			// 
			// txtTau
			// 
			this.txtTau.Location = new System.Drawing.Point(196, 67);
			this.txtTau.Margin = new System.Windows.Forms.Padding(2);
			this.txtTau.Name = "txtTau";
			this.txtTau.ReadOnly = true;
			this.txtTau.Size = new System.Drawing.Size(110, 20);
			this.txtTau.TabIndex = 108;
			this.txtTau.Text = "0.0";
			this.txtTau.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtGap3
			// 
			this.txtGap3.Location = new System.Drawing.Point(274, 241);
			this.txtGap3.Margin = new System.Windows.Forms.Padding(2);
			this.txtGap3.Name = "txtGap3";
			this.txtGap3.Size = new System.Drawing.Size(123, 20);
			this.txtGap3.TabIndex = 106;
			this.txtGap3.Text = "0.0";
			this.txtGap3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblGap2
			// 
			this.lblGap2.Location = new System.Drawing.Point(14, 244);
			this.lblGap2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblGap2.Name = "lblGap2";
			this.lblGap2.Size = new System.Drawing.Size(108, 15);
			this.lblGap2.TabIndex = 103;
			this.lblGap2.Text = "Gap Width (";
			// 
			// txtGap2
			// 
			this.txtGap2.Location = new System.Drawing.Point(136, 241);
			this.txtGap2.Margin = new System.Windows.Forms.Padding(2);
			this.txtGap2.Name = "txtGap2";
			this.txtGap2.Size = new System.Drawing.Size(124, 20);
			this.txtGap2.TabIndex = 104;
			this.txtGap2.Text = "0.0";
			this.txtGap2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(14, 334);
			this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(190, 15);
			this.label5.TabIndex = 101;
			this.label5.Text = "Percent X (%)";
			// 
			// txtPercentX
			// 
			this.txtPercentX.Location = new System.Drawing.Point(208, 332);
			this.txtPercentX.Margin = new System.Windows.Forms.Padding(2);
			this.txtPercentX.Name = "txtPercentX";
			this.txtPercentX.Size = new System.Drawing.Size(124, 20);
			this.txtPercentX.TabIndex = 102;
			this.txtPercentX.Text = "0.0";
			this.txtPercentX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(288, 219);
			this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(80, 15);
			this.label28.TabIndex = 100;
			this.label28.Text = "3rd Brace";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtPercentK3
			// 
			this.txtPercentK3.Location = new System.Drawing.Point(274, 271);
			this.txtPercentK3.Margin = new System.Windows.Forms.Padding(2);
			this.txtPercentK3.Name = "txtPercentK3";
			this.txtPercentK3.Size = new System.Drawing.Size(123, 20);
			this.txtPercentK3.TabIndex = 99;
			this.txtPercentK3.Text = "0.0";
			this.txtPercentK3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(14, 303);
			this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(178, 15);
			this.label6.TabIndex = 97;
			this.label6.Text = "Percent T (%)";
			// 
			// txtPercentT
			// 
			this.txtPercentT.Location = new System.Drawing.Point(208, 301);
			this.txtPercentT.Margin = new System.Windows.Forms.Padding(2);
			this.txtPercentT.Name = "txtPercentT";
			this.txtPercentT.Size = new System.Drawing.Size(124, 20);
			this.txtPercentT.TabIndex = 98;
			this.txtPercentT.Text = "0.0";
			this.txtPercentT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(14, 273);
			this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(116, 15);
			this.label31.TabIndex = 95;
			this.label31.Text = "Percent K with (%)";
			// 
			// txtPercentK2
			// 
			this.txtPercentK2.Location = new System.Drawing.Point(136, 271);
			this.txtPercentK2.Margin = new System.Windows.Forms.Padding(2);
			this.txtPercentK2.Name = "txtPercentK2";
			this.txtPercentK2.Size = new System.Drawing.Size(124, 20);
			this.txtPercentK2.TabIndex = 96;
			this.txtPercentK2.Text = "0.0";
			this.txtPercentK2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tabAllowables
			// 
			this.tabAllowables.Controls.Add(this.grpAll2007);
			this.tabAllowables.Controls.Add(this.grpAll2002);
			this.tabAllowables.Location = new System.Drawing.Point(4, 22);
			this.tabAllowables.Margin = new System.Windows.Forms.Padding(2);
			this.tabAllowables.Name = "tabAllowables";
			this.tabAllowables.Size = new System.Drawing.Size(438, 358);
			this.tabAllowables.TabIndex = 5;
			this.tabAllowables.Text = "Allowable";
			this.tabAllowables.UseVisualStyleBackColor = true;
			this.tabAllowables.Click += new System.EventHandler(this.tabAllowables_Click);
			// 
			// grpAll2007
			// 
			this.grpAll2007.Controls.Add(this.grpQf);
			this.grpAll2007.Controls.Add(this.grpQuV);
			this.grpAll2007.Controls.Add(this.grpQuR);
			this.grpAll2007.Location = new System.Drawing.Point(8, 7);
			this.grpAll2007.Margin = new System.Windows.Forms.Padding(2);
			this.grpAll2007.Name = "grpAll2007";
			this.grpAll2007.Padding = new System.Windows.Forms.Padding(2);
			this.grpAll2007.Size = new System.Drawing.Size(414, 339);
			this.grpAll2007.TabIndex = 156;
			this.grpAll2007.TabStop = false;
			this.grpAll2007.Text = "API RP 2A 22nd (2007)";
			// 
			// grpQf
			// 
			this.grpQf.Controls.Add(this.LblAA);
			this.grpQf.Controls.Add(this.txtA2005);
			this.grpQf.Controls.Add(this.txtQfM2005);
			this.grpQf.Controls.Add(this.label21);
			this.grpQf.Controls.Add(this.label38);
			this.grpQf.Controls.Add(this.label43);
			this.grpQf.Controls.Add(this.txtQfAK1);
			this.grpQf.Controls.Add(this.txtQfAK2);
			this.grpQf.Controls.Add(this.label44);
			this.grpQf.Controls.Add(this.label40);
			this.grpQf.Controls.Add(this.txtQfAT);
			this.grpQf.Controls.Add(this.txtQfAX2005);
			this.grpQf.Location = new System.Drawing.Point(4, 19);
			this.grpQf.Margin = new System.Windows.Forms.Padding(2);
			this.grpQf.Name = "grpQf";
			this.grpQf.Padding = new System.Windows.Forms.Padding(2);
			this.grpQf.Size = new System.Drawing.Size(403, 100);
			this.grpQf.TabIndex = 156;
			this.grpQf.TabStop = false;
			this.grpQf.Text = "Qf Values (Sec 4.3.4) for Controlling Cases";
			// 
			// LblAA
			// 
			this.LblAA.Location = new System.Drawing.Point(203, 76);
			this.LblAA.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.LblAA.Name = "LblAA";
			this.LblAA.Size = new System.Drawing.Size(86, 15);
			this.LblAA.TabIndex = 164;
			this.LblAA.Text = "A*A (Eq. 4.3.3)";
			this.LblAA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtA2005
			// 
			this.txtA2005.Location = new System.Drawing.Point(304, 75);
			this.txtA2005.Margin = new System.Windows.Forms.Padding(2);
			this.txtA2005.Name = "txtA2005";
			this.txtA2005.ReadOnly = true;
			this.txtA2005.Size = new System.Drawing.Size(91, 20);
			this.txtA2005.TabIndex = 163;
			this.txtA2005.Text = "0.0";
			this.txtA2005.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtQfM2005
			// 
			this.txtQfM2005.Location = new System.Drawing.Point(113, 76);
			this.txtQfM2005.Margin = new System.Windows.Forms.Padding(2);
			this.txtQfM2005.Name = "txtQfM2005";
			this.txtQfM2005.ReadOnly = true;
			this.txtQfM2005.Size = new System.Drawing.Size(84, 20);
			this.txtQfM2005.TabIndex = 165;
			this.txtQfM2005.Text = "0.0";
			this.txtQfM2005.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(10, 77);
			this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(94, 15);
			this.label21.TabIndex = 167;
			this.label21.Text = "Qf for Bending";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label38
			// 
			this.label38.Location = new System.Drawing.Point(203, 21);
			this.label38.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(94, 15);
			this.label38.TabIndex = 178;
			this.label38.Text = "Qf for K2 Joint ";
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label43
			// 
			this.label43.Location = new System.Drawing.Point(203, 49);
			this.label43.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(94, 15);
			this.label43.TabIndex = 190;
			this.label43.Text = "Qf for X Joint ";
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtQfAK1
			// 
			this.txtQfAK1.Location = new System.Drawing.Point(112, 21);
			this.txtQfAK1.Margin = new System.Windows.Forms.Padding(2);
			this.txtQfAK1.Name = "txtQfAK1";
			this.txtQfAK1.ReadOnly = true;
			this.txtQfAK1.Size = new System.Drawing.Size(84, 20);
			this.txtQfAK1.TabIndex = 175;
			this.txtQfAK1.Text = "0.0";
			this.txtQfAK1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtQfAK2
			// 
			this.txtQfAK2.Location = new System.Drawing.Point(304, 21);
			this.txtQfAK2.Margin = new System.Windows.Forms.Padding(2);
			this.txtQfAK2.Name = "txtQfAK2";
			this.txtQfAK2.ReadOnly = true;
			this.txtQfAK2.Size = new System.Drawing.Size(91, 20);
			this.txtQfAK2.TabIndex = 176;
			this.txtQfAK2.Text = "0.0";
			this.txtQfAK2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label44
			// 
			this.label44.Location = new System.Drawing.Point(10, 47);
			this.label44.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(94, 15);
			this.label44.TabIndex = 189;
			this.label44.Text = "Qf for T Joint";
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label40
			// 
			this.label40.Location = new System.Drawing.Point(10, 23);
			this.label40.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(94, 15);
			this.label40.TabIndex = 177;
			this.label40.Text = "Qf for K1 Joint";
			this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtQfAT
			// 
			this.txtQfAT.Location = new System.Drawing.Point(112, 49);
			this.txtQfAT.Margin = new System.Windows.Forms.Padding(2);
			this.txtQfAT.Name = "txtQfAT";
			this.txtQfAT.ReadOnly = true;
			this.txtQfAT.Size = new System.Drawing.Size(84, 20);
			this.txtQfAT.TabIndex = 187;
			this.txtQfAT.Text = "0.0";
			this.txtQfAT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtQfAX2005
			// 
			this.txtQfAX2005.Location = new System.Drawing.Point(304, 49);
			this.txtQfAX2005.Margin = new System.Windows.Forms.Padding(2);
			this.txtQfAX2005.Name = "txtQfAX2005";
			this.txtQfAX2005.ReadOnly = true;
			this.txtQfAX2005.Size = new System.Drawing.Size(91, 20);
			this.txtQfAX2005.TabIndex = 188;
			this.txtQfAX2005.Text = "0.0";
			this.txtQfAX2005.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// grpQuV
			// 
			this.grpQuV.Controls.Add(this.label25);
			this.grpQuV.Controls.Add(this.label36);
			this.grpQuV.Controls.Add(this.label45);
			this.grpQuV.Controls.Add(this.txtQgK2);
			this.grpQuV.Controls.Add(this.txtQB2005);
			this.grpQuV.Controls.Add(this.txtQuIP2005);
			this.grpQuV.Controls.Add(this.txtQgK1);
			this.grpQuV.Controls.Add(this.txtQuOP2005);
			this.grpQuV.Controls.Add(this.label33);
			this.grpQuV.Controls.Add(this.label37);
			this.grpQuV.Controls.Add(this.label41);
			this.grpQuV.Controls.Add(this.txtQuAComX);
			this.grpQuV.Controls.Add(this.label35);
			this.grpQuV.Controls.Add(this.txtQuATenT);
			this.grpQuV.Controls.Add(this.label29);
			this.grpQuV.Controls.Add(this.label34);
			this.grpQuV.Controls.Add(this.txtQuAK2);
			this.grpQuV.Controls.Add(this.txtQuAK1);
			this.grpQuV.Location = new System.Drawing.Point(8, 128);
			this.grpQuV.Margin = new System.Windows.Forms.Padding(2);
			this.grpQuV.Name = "grpQuV";
			this.grpQuV.Padding = new System.Windows.Forms.Padding(2);
			this.grpQuV.Size = new System.Drawing.Size(398, 145);
			this.grpQuV.TabIndex = 171;
			this.grpQuV.TabStop = false;
			this.grpQuV.Text = "Qu Values (Table 4.3-1) for Controlling Cases";
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(198, 23);
			this.label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(94, 15);
			this.label25.TabIndex = 194;
			this.label25.Text = "Qg for K2 Joint ";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(4, 122);
			this.label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(96, 15);
			this.label36.TabIndex = 126;
			this.label36.Text = "QB";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label45
			// 
			this.label45.Location = new System.Drawing.Point(4, 21);
			this.label45.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(94, 15);
			this.label45.TabIndex = 193;
			this.label45.Text = "Qg for K1 Joint";
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtQgK2
			// 
			this.txtQgK2.Location = new System.Drawing.Point(298, 23);
			this.txtQgK2.Margin = new System.Windows.Forms.Padding(2);
			this.txtQgK2.Name = "txtQgK2";
			this.txtQgK2.ReadOnly = true;
			this.txtQgK2.Size = new System.Drawing.Size(91, 20);
			this.txtQgK2.TabIndex = 192;
			this.txtQgK2.Text = "0.0";
			this.txtQgK2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtQB2005
			// 
			this.txtQB2005.Location = new System.Drawing.Point(107, 120);
			this.txtQB2005.Margin = new System.Windows.Forms.Padding(2);
			this.txtQB2005.Name = "txtQB2005";
			this.txtQB2005.ReadOnly = true;
			this.txtQB2005.Size = new System.Drawing.Size(84, 20);
			this.txtQB2005.TabIndex = 125;
			this.txtQB2005.Text = "0.0";
			this.txtQB2005.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtQuIP2005
			// 
			this.txtQuIP2005.Location = new System.Drawing.Point(106, 95);
			this.txtQuIP2005.Margin = new System.Windows.Forms.Padding(2);
			this.txtQuIP2005.Name = "txtQuIP2005";
			this.txtQuIP2005.ReadOnly = true;
			this.txtQuIP2005.Size = new System.Drawing.Size(84, 20);
			this.txtQuIP2005.TabIndex = 129;
			this.txtQuIP2005.Text = "0.0";
			this.txtQuIP2005.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtQgK1
			// 
			this.txtQgK1.Location = new System.Drawing.Point(107, 23);
			this.txtQgK1.Margin = new System.Windows.Forms.Padding(2);
			this.txtQgK1.Name = "txtQgK1";
			this.txtQgK1.ReadOnly = true;
			this.txtQgK1.Size = new System.Drawing.Size(84, 20);
			this.txtQgK1.TabIndex = 191;
			this.txtQgK1.Text = "0.0";
			this.txtQgK1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtQuOP2005
			// 
			this.txtQuOP2005.Location = new System.Drawing.Point(298, 94);
			this.txtQuOP2005.Margin = new System.Windows.Forms.Padding(2);
			this.txtQuOP2005.Name = "txtQuOP2005";
			this.txtQuOP2005.ReadOnly = true;
			this.txtQuOP2005.Size = new System.Drawing.Size(91, 20);
			this.txtQuOP2005.TabIndex = 131;
			this.txtQuOP2005.Text = "0.0";
			this.txtQuOP2005.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(4, 94);
			this.label33.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(94, 15);
			this.label33.TabIndex = 149;
			this.label33.Text = "Qu for IP Bending";
			this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label37
			// 
			this.label37.Location = new System.Drawing.Point(196, 96);
			this.label37.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(97, 15);
			this.label37.TabIndex = 168;
			this.label37.Text = "Qu for OP Bending";
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label41
			// 
			this.label41.Location = new System.Drawing.Point(198, 72);
			this.label41.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(94, 15);
			this.label41.TabIndex = 186;
			this.label41.Text = "Qu for X Joint";
			this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtQuAComX
			// 
			this.txtQuAComX.Location = new System.Drawing.Point(298, 72);
			this.txtQuAComX.Margin = new System.Windows.Forms.Padding(2);
			this.txtQuAComX.Name = "txtQuAComX";
			this.txtQuAComX.ReadOnly = true;
			this.txtQuAComX.Size = new System.Drawing.Size(91, 20);
			this.txtQuAComX.TabIndex = 184;
			this.txtQuAComX.Text = "0.0";
			this.txtQuAComX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(4, 70);
			this.label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(102, 15);
			this.label35.TabIndex = 181;
			this.label35.Text = "Qu for T Joint";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtQuATenT
			// 
			this.txtQuATenT.Location = new System.Drawing.Point(107, 72);
			this.txtQuATenT.Margin = new System.Windows.Forms.Padding(2);
			this.txtQuATenT.Name = "txtQuATenT";
			this.txtQuATenT.ReadOnly = true;
			this.txtQuATenT.Size = new System.Drawing.Size(84, 20);
			this.txtQuATenT.TabIndex = 179;
			this.txtQuATenT.Text = "0.0";
			this.txtQuATenT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(198, 47);
			this.label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(94, 15);
			this.label29.TabIndex = 174;
			this.label29.Text = "Qu for K2 Joint ";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(4, 46);
			this.label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(94, 15);
			this.label34.TabIndex = 173;
			this.label34.Text = "Qu for K1 Joint";
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtQuAK2
			// 
			this.txtQuAK2.Location = new System.Drawing.Point(298, 47);
			this.txtQuAK2.Margin = new System.Windows.Forms.Padding(2);
			this.txtQuAK2.Name = "txtQuAK2";
			this.txtQuAK2.ReadOnly = true;
			this.txtQuAK2.Size = new System.Drawing.Size(91, 20);
			this.txtQuAK2.TabIndex = 172;
			this.txtQuAK2.Text = "0.0";
			this.txtQuAK2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtQuAK1
			// 
			this.txtQuAK1.Location = new System.Drawing.Point(107, 47);
			this.txtQuAK1.Margin = new System.Windows.Forms.Padding(2);
			this.txtQuAK1.Name = "txtQuAK1";
			this.txtQuAK1.ReadOnly = true;
			this.txtQuAK1.Size = new System.Drawing.Size(84, 20);
			this.txtQuAK1.TabIndex = 171;
			this.txtQuAK1.Text = "0.0";
			this.txtQuAK1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// grpQuR
			// 
			this.grpQuR.Controls.Add(this.label55);
			this.grpQuR.Controls.Add(this.txtQuB451);
			this.grpQuR.Controls.Add(this.label56);
			this.grpQuR.Controls.Add(this.txtQuAT451);
			this.grpQuR.Location = new System.Drawing.Point(8, 278);
			this.grpQuR.Margin = new System.Windows.Forms.Padding(2);
			this.grpQuR.Name = "grpQuR";
			this.grpQuR.Padding = new System.Windows.Forms.Padding(2);
			this.grpQuR.Size = new System.Drawing.Size(398, 51);
			this.grpQuR.TabIndex = 172;
			this.grpQuR.TabStop = false;
			this.grpQuR.Text = "Qu Reference Values (Table 4.5.1)";
			// 
			// label55
			// 
			this.label55.Location = new System.Drawing.Point(218, 25);
			this.label55.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(82, 15);
			this.label55.TabIndex = 186;
			this.label55.Text = "Qu for Bending";
			this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtQuB451
			// 
			this.txtQuB451.Location = new System.Drawing.Point(301, 25);
			this.txtQuB451.Margin = new System.Windows.Forms.Padding(2);
			this.txtQuB451.Name = "txtQuB451";
			this.txtQuB451.ReadOnly = true;
			this.txtQuB451.Size = new System.Drawing.Size(86, 20);
			this.txtQuB451.TabIndex = 184;
			this.txtQuB451.Text = "0.0";
			this.txtQuB451.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label56
			// 
			this.label56.Location = new System.Drawing.Point(4, 24);
			this.label56.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(106, 15);
			this.label56.TabIndex = 181;
			this.label56.Text = "Qu for Axial Tension";
			this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtQuAT451
			// 
			this.txtQuAT451.Location = new System.Drawing.Point(116, 24);
			this.txtQuAT451.Margin = new System.Windows.Forms.Padding(2);
			this.txtQuAT451.Name = "txtQuAT451";
			this.txtQuAT451.ReadOnly = true;
			this.txtQuAT451.Size = new System.Drawing.Size(81, 20);
			this.txtQuAT451.TabIndex = 179;
			this.txtQuAT451.Text = "0.0";
			this.txtQuAT451.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// grpAll2002
			// 
			this.grpAll2002.Controls.Add(this.txtQfOP);
			this.grpAll2002.Controls.Add(this.txtVpaA);
			this.grpAll2002.Controls.Add(this.txtQfIP);
			this.grpAll2002.Controls.Add(this.lblQB);
			this.grpAll2002.Controls.Add(this.label18);
			this.grpAll2002.Controls.Add(this.txtQqAX);
			this.grpAll2002.Controls.Add(this.txtQfAX);
			this.grpAll2002.Controls.Add(this.lblQqAX);
			this.grpAll2002.Controls.Add(this.label10);
			this.grpAll2002.Controls.Add(this.txtQqIPB);
			this.grpAll2002.Controls.Add(this.txtA);
			this.grpAll2002.Controls.Add(this.txtQqOPB);
			this.grpAll2002.Controls.Add(this.txtMaOP);
			this.grpAll2002.Controls.Add(this.lblVpaA);
			this.grpAll2002.Controls.Add(this.txtQB);
			this.grpAll2002.Controls.Add(this.txtVpaIPB);
			this.grpAll2002.Controls.Add(this.txtMaIP);
			this.grpAll2002.Controls.Add(this.txtVpaOPB);
			this.grpAll2002.Controls.Add(this.lblPa);
			this.grpAll2002.Controls.Add(this.txtQuAX);
			this.grpAll2002.Controls.Add(this.txtPa);
			this.grpAll2002.Controls.Add(this.lblQuAX);
			this.grpAll2002.Controls.Add(this.label16);
			this.grpAll2002.Controls.Add(this.txtQuIPB);
			this.grpAll2002.Controls.Add(this.label15);
			this.grpAll2002.Controls.Add(this.txtQuOPB);
			this.grpAll2002.Controls.Add(this.label9);
			this.grpAll2002.Location = new System.Drawing.Point(4, 15);
			this.grpAll2002.Margin = new System.Windows.Forms.Padding(2);
			this.grpAll2002.Name = "grpAll2002";
			this.grpAll2002.Padding = new System.Windows.Forms.Padding(2);
			this.grpAll2002.Size = new System.Drawing.Size(414, 326);
			this.grpAll2002.TabIndex = 157;
			this.grpAll2002.TabStop = false;
			this.grpAll2002.Text = "API RP 2A 21st-1 (2002)";
			// 
			// txtQfOP
			// 
			this.txtQfOP.Location = new System.Drawing.Point(320, 112);
			this.txtQfOP.Margin = new System.Windows.Forms.Padding(2);
			this.txtQfOP.Name = "txtQfOP";
			this.txtQfOP.ReadOnly = true;
			this.txtQfOP.Size = new System.Drawing.Size(91, 20);
			this.txtQfOP.TabIndex = 158;
			this.txtQfOP.Text = "0.0";
			this.txtQfOP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtVpaA
			// 
			this.txtVpaA.Location = new System.Drawing.Point(118, 52);
			this.txtVpaA.Margin = new System.Windows.Forms.Padding(2);
			this.txtVpaA.Name = "txtVpaA";
			this.txtVpaA.ReadOnly = true;
			this.txtVpaA.Size = new System.Drawing.Size(87, 20);
			this.txtVpaA.TabIndex = 133;
			this.txtVpaA.Text = "0.0";
			this.txtVpaA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtQfIP
			// 
			this.txtQfIP.Location = new System.Drawing.Point(220, 112);
			this.txtQfIP.Margin = new System.Windows.Forms.Padding(2);
			this.txtQfIP.Name = "txtQfIP";
			this.txtQfIP.ReadOnly = true;
			this.txtQfIP.Size = new System.Drawing.Size(91, 20);
			this.txtQfIP.TabIndex = 157;
			this.txtQfIP.Text = "0.0";
			this.txtQfIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblQB
			// 
			this.lblQB.Location = new System.Drawing.Point(10, 217);
			this.lblQB.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblQB.Name = "lblQB";
			this.lblQB.Size = new System.Drawing.Size(152, 15);
			this.lblQB.TabIndex = 126;
			this.lblQB.Text = "QB (Table 4.3.1-1)";
			this.lblQB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(10, 112);
			this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(101, 15);
			this.label18.TabIndex = 156;
			this.label18.Text = "Qf (Eq. 4.3.1-2)";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtQqAX
			// 
			this.txtQqAX.Location = new System.Drawing.Point(118, 82);
			this.txtQqAX.Margin = new System.Windows.Forms.Padding(2);
			this.txtQqAX.Name = "txtQqAX";
			this.txtQqAX.ReadOnly = true;
			this.txtQqAX.Size = new System.Drawing.Size(91, 20);
			this.txtQqAX.TabIndex = 127;
			this.txtQqAX.Text = "0.0";
			this.txtQqAX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtQfAX
			// 
			this.txtQfAX.Location = new System.Drawing.Point(118, 112);
			this.txtQfAX.Margin = new System.Windows.Forms.Padding(2);
			this.txtQfAX.Name = "txtQfAX";
			this.txtQfAX.ReadOnly = true;
			this.txtQfAX.Size = new System.Drawing.Size(91, 20);
			this.txtQfAX.TabIndex = 155;
			this.txtQfAX.Text = "0.0";
			this.txtQfAX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblQqAX
			// 
			this.lblQqAX.Location = new System.Drawing.Point(10, 82);
			this.lblQqAX.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblQqAX.Name = "lblQqAX";
			this.lblQqAX.Size = new System.Drawing.Size(94, 15);
			this.lblQqAX.TabIndex = 128;
			this.lblQqAX.Text = "Qq (Table 4.3.1-1)";
			this.lblQqAX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(10, 247);
			this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(108, 15);
			this.label10.TabIndex = 154;
			this.label10.Text = "A (Eq. 4.3.1-2)";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtQqIPB
			// 
			this.txtQqIPB.Location = new System.Drawing.Point(220, 82);
			this.txtQqIPB.Margin = new System.Windows.Forms.Padding(2);
			this.txtQqIPB.Name = "txtQqIPB";
			this.txtQqIPB.ReadOnly = true;
			this.txtQqIPB.Size = new System.Drawing.Size(91, 20);
			this.txtQqIPB.TabIndex = 129;
			this.txtQqIPB.Text = "0.0";
			this.txtQqIPB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtA
			// 
			this.txtA.Location = new System.Drawing.Point(220, 247);
			this.txtA.Margin = new System.Windows.Forms.Padding(2);
			this.txtA.Name = "txtA";
			this.txtA.ReadOnly = true;
			this.txtA.Size = new System.Drawing.Size(87, 20);
			this.txtA.TabIndex = 153;
			this.txtA.Text = "0.0";
			this.txtA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtQqOPB
			// 
			this.txtQqOPB.Location = new System.Drawing.Point(320, 82);
			this.txtQqOPB.Margin = new System.Windows.Forms.Padding(2);
			this.txtQqOPB.Name = "txtQqOPB";
			this.txtQqOPB.ReadOnly = true;
			this.txtQqOPB.Size = new System.Drawing.Size(91, 20);
			this.txtQqOPB.TabIndex = 131;
			this.txtQqOPB.Text = "0.0";
			this.txtQqOPB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtMaOP
			// 
			this.txtMaOP.Location = new System.Drawing.Point(320, 150);
			this.txtMaOP.Margin = new System.Windows.Forms.Padding(2);
			this.txtMaOP.Name = "txtMaOP";
			this.txtMaOP.ReadOnly = true;
			this.txtMaOP.Size = new System.Drawing.Size(87, 20);
			this.txtMaOP.TabIndex = 152;
			this.txtMaOP.Text = "0.0";
			this.txtMaOP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblVpaA
			// 
			this.lblVpaA.Location = new System.Drawing.Point(10, 52);
			this.lblVpaA.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblVpaA.Name = "lblVpaA";
			this.lblVpaA.Size = new System.Drawing.Size(94, 15);
			this.lblVpaA.TabIndex = 134;
			this.lblVpaA.Text = "Vpa (";
			this.lblVpaA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtQB
			// 
			this.txtQB.Location = new System.Drawing.Point(220, 217);
			this.txtQB.Margin = new System.Windows.Forms.Padding(2);
			this.txtQB.Name = "txtQB";
			this.txtQB.ReadOnly = true;
			this.txtQB.Size = new System.Drawing.Size(87, 20);
			this.txtQB.TabIndex = 125;
			this.txtQB.Text = "0.0";
			this.txtQB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtVpaIPB
			// 
			this.txtVpaIPB.Location = new System.Drawing.Point(220, 52);
			this.txtVpaIPB.Margin = new System.Windows.Forms.Padding(2);
			this.txtVpaIPB.Name = "txtVpaIPB";
			this.txtVpaIPB.ReadOnly = true;
			this.txtVpaIPB.Size = new System.Drawing.Size(87, 20);
			this.txtVpaIPB.TabIndex = 135;
			this.txtVpaIPB.Text = "0.0";
			this.txtVpaIPB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtMaIP
			// 
			this.txtMaIP.Location = new System.Drawing.Point(220, 150);
			this.txtMaIP.Margin = new System.Windows.Forms.Padding(2);
			this.txtMaIP.Name = "txtMaIP";
			this.txtMaIP.ReadOnly = true;
			this.txtMaIP.Size = new System.Drawing.Size(87, 20);
			this.txtMaIP.TabIndex = 150;
			this.txtMaIP.Text = "0.0";
			this.txtMaIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtVpaOPB
			// 
			this.txtVpaOPB.Location = new System.Drawing.Point(320, 52);
			this.txtVpaOPB.Margin = new System.Windows.Forms.Padding(2);
			this.txtVpaOPB.Name = "txtVpaOPB";
			this.txtVpaOPB.ReadOnly = true;
			this.txtVpaOPB.Size = new System.Drawing.Size(87, 20);
			this.txtVpaOPB.TabIndex = 137;
			this.txtVpaOPB.Text = "0.0";
			this.txtVpaOPB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblPa
			// 
			this.lblPa.Location = new System.Drawing.Point(10, 150);
			this.lblPa.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblPa.Name = "lblPa";
			this.lblPa.Size = new System.Drawing.Size(101, 15);
			this.lblPa.TabIndex = 149;
			this.lblPa.Text = "Pa && Ma (";
			this.lblPa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtQuAX
			// 
			this.txtQuAX.Location = new System.Drawing.Point(118, 180);
			this.txtQuAX.Margin = new System.Windows.Forms.Padding(2);
			this.txtQuAX.Name = "txtQuAX";
			this.txtQuAX.ReadOnly = true;
			this.txtQuAX.Size = new System.Drawing.Size(91, 20);
			this.txtQuAX.TabIndex = 139;
			this.txtQuAX.Text = "0.0";
			this.txtQuAX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtPa
			// 
			this.txtPa.Location = new System.Drawing.Point(118, 150);
			this.txtPa.Margin = new System.Windows.Forms.Padding(2);
			this.txtPa.Name = "txtPa";
			this.txtPa.ReadOnly = true;
			this.txtPa.Size = new System.Drawing.Size(87, 20);
			this.txtPa.TabIndex = 148;
			this.txtPa.Text = "0.0";
			this.txtPa.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblQuAX
			// 
			this.lblQuAX.Location = new System.Drawing.Point(10, 180);
			this.lblQuAX.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblQuAX.Name = "lblQuAX";
			this.lblQuAX.Size = new System.Drawing.Size(101, 15);
			this.lblQuAX.TabIndex = 140;
			this.lblQuAX.Text = "Qu (Table 4.3.1-2)";
			this.lblQuAX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(320, 22);
			this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(80, 15);
			this.label16.TabIndex = 147;
			this.label16.Text = "Out-of-plane";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtQuIPB
			// 
			this.txtQuIPB.Location = new System.Drawing.Point(220, 180);
			this.txtQuIPB.Margin = new System.Windows.Forms.Padding(2);
			this.txtQuIPB.Name = "txtQuIPB";
			this.txtQuIPB.ReadOnly = true;
			this.txtQuIPB.Size = new System.Drawing.Size(91, 20);
			this.txtQuIPB.TabIndex = 141;
			this.txtQuIPB.Text = "0.0";
			this.txtQuIPB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(234, 22);
			this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(43, 15);
			this.label15.TabIndex = 146;
			this.label15.Text = "In-plane";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtQuOPB
			// 
			this.txtQuOPB.Location = new System.Drawing.Point(320, 180);
			this.txtQuOPB.Margin = new System.Windows.Forms.Padding(2);
			this.txtQuOPB.Name = "txtQuOPB";
			this.txtQuOPB.ReadOnly = true;
			this.txtQuOPB.Size = new System.Drawing.Size(91, 20);
			this.txtQuOPB.TabIndex = 143;
			this.txtQuOPB.Text = "0.0";
			this.txtQuOPB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(133, 22);
			this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(44, 15);
			this.label9.TabIndex = 145;
			this.label9.Text = "Axial";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tabIRValues
			// 
			this.tabIRValues.Controls.Add(this.grpIR2007);
			this.tabIRValues.Controls.Add(this.grpIR2002);
			this.tabIRValues.Controls.Add(this.cmbCode);
			this.tabIRValues.Controls.Add(this.label14);
			this.tabIRValues.Location = new System.Drawing.Point(4, 22);
			this.tabIRValues.Margin = new System.Windows.Forms.Padding(2);
			this.tabIRValues.Name = "tabIRValues";
			this.tabIRValues.Size = new System.Drawing.Size(438, 358);
			this.tabIRValues.TabIndex = 3;
			this.tabIRValues.Text = "UR Values";
			this.tabIRValues.UseVisualStyleBackColor = true;
			this.tabIRValues.Visible = false;
			// 
			// grpIR2007
			// 
			this.grpIR2007.Controls.Add(this.groupBox8);
			this.grpIR2007.Controls.Add(this.lblUR1);
			this.grpIR2007.Controls.Add(this.txtIR12005);
			this.grpIR2007.Location = new System.Drawing.Point(6, 49);
			this.grpIR2007.Margin = new System.Windows.Forms.Padding(2);
			this.grpIR2007.Name = "grpIR2007";
			this.grpIR2007.Padding = new System.Windows.Forms.Padding(2);
			this.grpIR2007.Size = new System.Drawing.Size(431, 299);
			this.grpIR2007.TabIndex = 129;
			this.grpIR2007.TabStop = false;
			this.grpIR2007.Text = "UR Results";
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.label19);
			this.groupBox8.Controls.Add(this.textBox1);
			this.groupBox8.Controls.Add(this.txtPaX);
			this.groupBox8.Controls.Add(this.label24);
			this.groupBox8.Controls.Add(this.txtPaT);
			this.groupBox8.Controls.Add(this.label51);
			this.groupBox8.Controls.Add(this.txtPaK2);
			this.groupBox8.Controls.Add(this.label20);
			this.groupBox8.Controls.Add(this.txtPaK1);
			this.groupBox8.Controls.Add(this.label17);
			this.groupBox8.Controls.Add(this.lblPaN);
			this.groupBox8.Controls.Add(this.txtPa2005);
			this.groupBox8.Controls.Add(this.txtPac435);
			this.groupBox8.Controls.Add(this.lblPa2005);
			this.groupBox8.Controls.Add(this.txtMaIP2005);
			this.groupBox8.Controls.Add(this.lblMaIP2007);
			this.groupBox8.Controls.Add(this.txtMaOP2005);
			this.groupBox8.Controls.Add(this.lblMaOP2007);
			this.groupBox8.Location = new System.Drawing.Point(8, 68);
			this.groupBox8.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox8.Size = new System.Drawing.Size(413, 226);
			this.groupBox8.TabIndex = 16;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Allowable";
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(10, 185);
			this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(143, 15);
			this.label19.TabIndex = 182;
			this.label19.Text = "Factor of Safety";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(173, 184);
			this.textBox1.Margin = new System.Windows.Forms.Padding(2);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(123, 20);
			this.textBox1.TabIndex = 181;
			this.textBox1.Text = "1.6";
			this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtPaX
			// 
			this.txtPaX.Location = new System.Drawing.Point(321, 117);
			this.txtPaX.Margin = new System.Windows.Forms.Padding(2);
			this.txtPaX.Name = "txtPaX";
			this.txtPaX.ReadOnly = true;
			this.txtPaX.Size = new System.Drawing.Size(84, 20);
			this.txtPaX.TabIndex = 177;
			this.txtPaX.Text = "0.0";
			this.txtPaX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(210, 117);
			this.label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(86, 15);
			this.label24.TabIndex = 178;
			this.label24.Text = "Pa (X)";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPaT
			// 
			this.txtPaT.Location = new System.Drawing.Point(119, 117);
			this.txtPaT.Margin = new System.Windows.Forms.Padding(2);
			this.txtPaT.Name = "txtPaT";
			this.txtPaT.ReadOnly = true;
			this.txtPaT.Size = new System.Drawing.Size(84, 20);
			this.txtPaT.TabIndex = 175;
			this.txtPaT.Text = "0.0";
			this.txtPaT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label51
			// 
			this.label51.Location = new System.Drawing.Point(9, 117);
			this.label51.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(86, 15);
			this.label51.TabIndex = 176;
			this.label51.Text = "Pa (T/Y)";
			this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPaK2
			// 
			this.txtPaK2.Location = new System.Drawing.Point(321, 89);
			this.txtPaK2.Margin = new System.Windows.Forms.Padding(2);
			this.txtPaK2.Name = "txtPaK2";
			this.txtPaK2.ReadOnly = true;
			this.txtPaK2.Size = new System.Drawing.Size(84, 20);
			this.txtPaK2.TabIndex = 173;
			this.txtPaK2.Text = "0.0";
			this.txtPaK2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(210, 89);
			this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(86, 15);
			this.label20.TabIndex = 174;
			this.label20.Text = "Pa (K2)";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPaK1
			// 
			this.txtPaK1.Location = new System.Drawing.Point(119, 89);
			this.txtPaK1.Margin = new System.Windows.Forms.Padding(2);
			this.txtPaK1.Name = "txtPaK1";
			this.txtPaK1.ReadOnly = true;
			this.txtPaK1.Size = new System.Drawing.Size(84, 20);
			this.txtPaK1.TabIndex = 171;
			this.txtPaK1.Text = "0.0";
			this.txtPaK1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(9, 89);
			this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(86, 15);
			this.label17.TabIndex = 172;
			this.label17.Text = "Pa (K1)";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPaN
			// 
			this.lblPaN.Location = new System.Drawing.Point(9, 153);
			this.lblPaN.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblPaN.Name = "lblPaN";
			this.lblPaN.Size = new System.Drawing.Size(292, 15);
			this.lblPaN.TabIndex = 151;
			this.lblPaN.Text = "Pa / (Pa)c of Eq. 4.3.4 (Applied to Pa(T/Y) and Pa(X)";
			this.lblPaN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPa2005
			// 
			this.txtPa2005.Location = new System.Drawing.Point(121, 59);
			this.txtPa2005.Margin = new System.Windows.Forms.Padding(2);
			this.txtPa2005.Name = "txtPa2005";
			this.txtPa2005.ReadOnly = true;
			this.txtPa2005.Size = new System.Drawing.Size(84, 20);
			this.txtPa2005.TabIndex = 148;
			this.txtPa2005.Text = "0.0";
			this.txtPa2005.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtPac435
			// 
			this.txtPac435.Location = new System.Drawing.Point(321, 150);
			this.txtPac435.Margin = new System.Windows.Forms.Padding(2);
			this.txtPac435.Name = "txtPac435";
			this.txtPac435.ReadOnly = true;
			this.txtPac435.Size = new System.Drawing.Size(84, 20);
			this.txtPac435.TabIndex = 150;
			this.txtPac435.Text = "0.0";
			this.txtPac435.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblPa2005
			// 
			this.lblPa2005.Location = new System.Drawing.Point(10, 59);
			this.lblPa2005.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblPa2005.Name = "lblPa2005";
			this.lblPa2005.Size = new System.Drawing.Size(86, 15);
			this.lblPa2005.TabIndex = 149;
			this.lblPa2005.Text = "Pa (";
			this.lblPa2005.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMaIP2005
			// 
			this.txtMaIP2005.Location = new System.Drawing.Point(121, 25);
			this.txtMaIP2005.Margin = new System.Windows.Forms.Padding(2);
			this.txtMaIP2005.Name = "txtMaIP2005";
			this.txtMaIP2005.ReadOnly = true;
			this.txtMaIP2005.Size = new System.Drawing.Size(84, 20);
			this.txtMaIP2005.TabIndex = 150;
			this.txtMaIP2005.Text = "0.0";
			this.txtMaIP2005.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMaIP2007
			// 
			this.lblMaIP2007.Location = new System.Drawing.Point(10, 25);
			this.lblMaIP2007.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblMaIP2007.Name = "lblMaIP2007";
			this.lblMaIP2007.Size = new System.Drawing.Size(106, 15);
			this.lblMaIP2007.TabIndex = 169;
			this.lblMaIP2007.Text = "Ma for IP (";
			this.lblMaIP2007.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMaOP2005
			// 
			this.txtMaOP2005.Location = new System.Drawing.Point(321, 25);
			this.txtMaOP2005.Margin = new System.Windows.Forms.Padding(2);
			this.txtMaOP2005.Name = "txtMaOP2005";
			this.txtMaOP2005.ReadOnly = true;
			this.txtMaOP2005.Size = new System.Drawing.Size(84, 20);
			this.txtMaOP2005.TabIndex = 152;
			this.txtMaOP2005.Text = "0.0";
			this.txtMaOP2005.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMaOP2007
			// 
			this.lblMaOP2007.Location = new System.Drawing.Point(213, 25);
			this.lblMaOP2007.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblMaOP2007.Name = "lblMaOP2007";
			this.lblMaOP2007.Size = new System.Drawing.Size(104, 15);
			this.lblMaOP2007.TabIndex = 170;
			this.lblMaOP2007.Text = "Ma for OP (";
			this.lblMaOP2007.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblUR1
			// 
			this.lblUR1.Location = new System.Drawing.Point(18, 32);
			this.lblUR1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblUR1.Name = "lblUR1";
			this.lblUR1.Size = new System.Drawing.Size(152, 15);
			this.lblUR1.TabIndex = 15;
			this.lblUR1.Text = "UR1 (Eq. 4.3.5)";
			this.lblUR1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtIR12005
			// 
			this.txtIR12005.Location = new System.Drawing.Point(184, 32);
			this.txtIR12005.Margin = new System.Windows.Forms.Padding(2);
			this.txtIR12005.Name = "txtIR12005";
			this.txtIR12005.ReadOnly = true;
			this.txtIR12005.Size = new System.Drawing.Size(123, 20);
			this.txtIR12005.TabIndex = 14;
			this.txtIR12005.Text = "0.0";
			this.txtIR12005.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// grpIR2002
			// 
			this.grpIR2002.Controls.Add(this.lblIR4a);
			this.grpIR2002.Controls.Add(this.lblIR1);
			this.grpIR2002.Controls.Add(this.txtIR4);
			this.grpIR2002.Controls.Add(this.txtIR1);
			this.grpIR2002.Controls.Add(this.txtIR3);
			this.grpIR2002.Controls.Add(this.txtIR2);
			this.grpIR2002.Controls.Add(this.lblIR3);
			this.grpIR2002.Controls.Add(this.lblIR2);
			this.grpIR2002.Location = new System.Drawing.Point(14, 51);
			this.grpIR2002.Margin = new System.Windows.Forms.Padding(2);
			this.grpIR2002.Name = "grpIR2002";
			this.grpIR2002.Padding = new System.Windows.Forms.Padding(2);
			this.grpIR2002.Size = new System.Drawing.Size(346, 249);
			this.grpIR2002.TabIndex = 129;
			this.grpIR2002.TabStop = false;
			this.grpIR2002.Text = "API 2002";
			// 
			// lblIR4a
			// 
			this.lblIR4a.Location = new System.Drawing.Point(18, 118);
			this.lblIR4a.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblIR4a.Name = "lblIR4a";
			this.lblIR4a.Size = new System.Drawing.Size(152, 15);
			this.lblIR4a.TabIndex = 125;
			this.lblIR4a.Text = "UR4 (Eq. 4.3.1-5b)";
			this.lblIR4a.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblIR1
			// 
			this.lblIR1.Location = new System.Drawing.Point(18, 28);
			this.lblIR1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblIR1.Name = "lblIR1";
			this.lblIR1.Size = new System.Drawing.Size(152, 15);
			this.lblIR1.TabIndex = 15;
			this.lblIR1.Text = "UR1 (Eq. 4.3.1-3a)";
			this.lblIR1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtIR4
			// 
			this.txtIR4.Location = new System.Drawing.Point(191, 118);
			this.txtIR4.Margin = new System.Windows.Forms.Padding(2);
			this.txtIR4.Name = "txtIR4";
			this.txtIR4.ReadOnly = true;
			this.txtIR4.Size = new System.Drawing.Size(123, 20);
			this.txtIR4.TabIndex = 124;
			this.txtIR4.Text = "0.0";
			this.txtIR4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtIR1
			// 
			this.txtIR1.Location = new System.Drawing.Point(191, 28);
			this.txtIR1.Margin = new System.Windows.Forms.Padding(2);
			this.txtIR1.Name = "txtIR1";
			this.txtIR1.ReadOnly = true;
			this.txtIR1.Size = new System.Drawing.Size(123, 20);
			this.txtIR1.TabIndex = 14;
			this.txtIR1.Text = "0.0";
			this.txtIR1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtIR3
			// 
			this.txtIR3.Location = new System.Drawing.Point(191, 88);
			this.txtIR3.Margin = new System.Windows.Forms.Padding(2);
			this.txtIR3.Name = "txtIR3";
			this.txtIR3.ReadOnly = true;
			this.txtIR3.Size = new System.Drawing.Size(123, 20);
			this.txtIR3.TabIndex = 122;
			this.txtIR3.Text = "0.0";
			this.txtIR3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtIR2
			// 
			this.txtIR2.Location = new System.Drawing.Point(191, 58);
			this.txtIR2.Margin = new System.Windows.Forms.Padding(2);
			this.txtIR2.Name = "txtIR2";
			this.txtIR2.ReadOnly = true;
			this.txtIR2.Size = new System.Drawing.Size(123, 20);
			this.txtIR2.TabIndex = 17;
			this.txtIR2.Text = "0.0";
			this.txtIR2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblIR3
			// 
			this.lblIR3.Location = new System.Drawing.Point(18, 88);
			this.lblIR3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblIR3.Name = "lblIR3";
			this.lblIR3.Size = new System.Drawing.Size(152, 15);
			this.lblIR3.TabIndex = 123;
			this.lblIR3.Text = "UR3 (Eq. 4.3.1-5a)";
			this.lblIR3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblIR2
			// 
			this.lblIR2.Location = new System.Drawing.Point(18, 58);
			this.lblIR2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblIR2.Name = "lblIR2";
			this.lblIR2.Size = new System.Drawing.Size(152, 15);
			this.lblIR2.TabIndex = 18;
			this.lblIR2.Text = "UR2 (Eq. 4.3.1-3b)";
			this.lblIR2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbCode
			// 
			this.cmbCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCode.Items.AddRange(new object[]
			                            	{
			                            		"API RP 2A 21st-1 (2002)",
			                            		"API RP 2A 21st-3 (2007)"
			                            	});
			this.cmbCode.Location = new System.Drawing.Point(144, 15);
			this.cmbCode.Margin = new System.Windows.Forms.Padding(2);
			this.cmbCode.MaxDropDownItems = 20;
			this.cmbCode.Name = "cmbCode";
			this.cmbCode.Size = new System.Drawing.Size(217, 21);
			this.cmbCode.TabIndex = 121;
			this.cmbCode.SelectedIndexChanged += new System.EventHandler(this.cmbCode_SelectedIndexChanged);
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(22, 23);
			this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(86, 15);
			this.label14.TabIndex = 120;
			this.label14.Text = "Code";
			// 
			// tabStrength
			// 
			this.tabStrength.Controls.Add(this.label22);
			this.tabStrength.Controls.Add(this.txtSSF);
			this.tabStrength.Controls.Add(this.grpJtStrength);
			this.tabStrength.Controls.Add(this.groupBox3);
			this.tabStrength.Location = new System.Drawing.Point(4, 22);
			this.tabStrength.Margin = new System.Windows.Forms.Padding(2);
			this.tabStrength.Name = "tabStrength";
			this.tabStrength.Size = new System.Drawing.Size(438, 358);
			this.tabStrength.TabIndex = 6;
			this.tabStrength.Text = "Strength";
			this.tabStrength.UseVisualStyleBackColor = true;
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(32, 8);
			this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(237, 22);
			this.label22.TabIndex = 113;
			this.label22.Text = "Scale Factor to All Yield Strengthes";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSSF
			// 
			this.txtSSF.Location = new System.Drawing.Point(278, 10);
			this.txtSSF.Margin = new System.Windows.Forms.Padding(2);
			this.txtSSF.Name = "txtSSF";
			this.txtSSF.Size = new System.Drawing.Size(115, 20);
			this.txtSSF.TabIndex = 114;
			this.txtSSF.Text = "1.0";
			this.txtSSF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// grpJtStrength
			// 
			this.grpJtStrength.Controls.Add(this.label48);
			this.grpJtStrength.Controls.Add(this.lblOopMoment);
			this.grpJtStrength.Controls.Add(this.lblAxial);
			this.grpJtStrength.Controls.Add(this.lblIpMoment);
			this.grpJtStrength.Controls.Add(this.txtMyip2);
			this.grpJtStrength.Controls.Add(this.txtAF2);
			this.grpJtStrength.Controls.Add(this.txtMyoop2);
			this.grpJtStrength.Location = new System.Drawing.Point(16, 39);
			this.grpJtStrength.Margin = new System.Windows.Forms.Padding(2);
			this.grpJtStrength.Name = "grpJtStrength";
			this.grpJtStrength.Padding = new System.Windows.Forms.Padding(2);
			this.grpJtStrength.Size = new System.Drawing.Size(405, 183);
			this.grpJtStrength.TabIndex = 107;
			this.grpJtStrength.TabStop = false;
			this.grpJtStrength.Text = "Scaled Yiled Strengthes for Selected Brace under Given Load State";
			// 
			// label48
			// 
			this.label48.Anchor =
				((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				                                        | System.Windows.Forms.AnchorStyles.Right)));
			this.label48.Location = new System.Drawing.Point(14, 118);
			this.label48.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(376, 55);
			this.label48.TabIndex = 58;
			this.label48.Text = resources.GetString("label48.Text");
			// 
			// lblOopMoment
			// 
			this.lblOopMoment.Location = new System.Drawing.Point(14, 87);
			this.lblOopMoment.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblOopMoment.Name = "lblOopMoment";
			this.lblOopMoment.Size = new System.Drawing.Size(239, 22);
			this.lblOopMoment.TabIndex = 47;
			this.lblOopMoment.Text = "Out-of-plane Yield Moment - Myop* (";
			this.lblOopMoment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAxial
			// 
			this.lblAxial.Location = new System.Drawing.Point(14, 25);
			this.lblAxial.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblAxial.Name = "lblAxial";
			this.lblAxial.Size = new System.Drawing.Size(237, 22);
			this.lblAxial.TabIndex = 49;
			this.lblAxial.Text = "Axial Yield Force - My* (";
			this.lblAxial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblIpMoment
			// 
			this.lblIpMoment.Location = new System.Drawing.Point(14, 55);
			this.lblIpMoment.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblIpMoment.Name = "lblIpMoment";
			this.lblIpMoment.Size = new System.Drawing.Size(239, 22);
			this.lblIpMoment.TabIndex = 51;
			this.lblIpMoment.Text = "Inplane Yield Moment - Myip* (";
			this.lblIpMoment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMyip2
			// 
			this.txtMyip2.Location = new System.Drawing.Point(262, 56);
			this.txtMyip2.Margin = new System.Windows.Forms.Padding(2);
			this.txtMyip2.Name = "txtMyip2";
			this.txtMyip2.Size = new System.Drawing.Size(115, 20);
			this.txtMyip2.TabIndex = 56;
			this.txtMyip2.Text = "0.0";
			this.txtMyip2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtAF2
			// 
			this.txtAF2.Location = new System.Drawing.Point(262, 26);
			this.txtAF2.Margin = new System.Windows.Forms.Padding(2);
			this.txtAF2.Name = "txtAF2";
			this.txtAF2.Size = new System.Drawing.Size(115, 20);
			this.txtAF2.TabIndex = 55;
			this.txtAF2.Text = "0.0";
			this.txtAF2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtMyoop2
			// 
			this.txtMyoop2.Location = new System.Drawing.Point(262, 88);
			this.txtMyoop2.Margin = new System.Windows.Forms.Padding(2);
			this.txtMyoop2.Name = "txtMyoop2";
			this.txtMyoop2.Size = new System.Drawing.Size(115, 20);
			this.txtMyoop2.TabIndex = 54;
			this.txtMyoop2.Text = "0.0";
			this.txtMyoop2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.txtERatio);
			this.groupBox3.Controls.Add(this.label46);
			this.groupBox3.Controls.Add(this.txtFRatio);
			this.groupBox3.Controls.Add(this.label49);
			this.groupBox3.Controls.Add(this.label42);
			this.groupBox3.Controls.Add(this.btnJtBrace);
			this.groupBox3.Controls.Add(this.btnJtUpdate);
			this.groupBox3.Controls.Add(this.cmbJtBrace);
			this.groupBox3.Location = new System.Drawing.Point(16, 230);
			this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox3.Size = new System.Drawing.Size(405, 121);
			this.groupBox3.TabIndex = 106;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Joint Strength Update to the brace given below";
			// 
			// txtERatio
			// 
			this.txtERatio.Location = new System.Drawing.Point(276, 58);
			this.txtERatio.Margin = new System.Windows.Forms.Padding(2);
			this.txtERatio.Name = "txtERatio";
			this.txtERatio.Size = new System.Drawing.Size(76, 20);
			this.txtERatio.TabIndex = 110;
			this.txtERatio.Text = "0.35";
			this.txtERatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Location = new System.Drawing.Point(197, 62);
			this.label46.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(69, 13);
			this.label46.TabIndex = 109;
			this.label46.Text = "E2/E Ratio =";
			// 
			// txtFRatio
			// 
			this.txtFRatio.Location = new System.Drawing.Point(106, 58);
			this.txtFRatio.Margin = new System.Windows.Forms.Padding(2);
			this.txtFRatio.Name = "txtFRatio";
			this.txtFRatio.Size = new System.Drawing.Size(76, 20);
			this.txtFRatio.TabIndex = 108;
			this.txtFRatio.Text = "2.2";
			this.txtFRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(23, 62);
			this.label49.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(72, 13);
			this.label49.TabIndex = 107;
			this.label49.Text = "Fu/Fy Ratio =";
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(10, 30);
			this.label42.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(86, 13);
			this.label42.TabIndex = 106;
			this.label42.Text = "Brace to change";
			// 
			// btnJtBrace
			// 
			this.btnJtBrace.Location = new System.Drawing.Point(289, 25);
			this.btnJtBrace.Margin = new System.Windows.Forms.Padding(2);
			this.btnJtBrace.Name = "btnJtBrace";
			this.btnJtBrace.Size = new System.Drawing.Size(88, 23);
			this.btnJtBrace.TabIndex = 103;
			this.btnJtBrace.Text = "View Brace";
			this.btnJtBrace.Click += new System.EventHandler(this.btnJtBrace_Click);
			// 
			// btnJtUpdate
			// 
			this.btnJtUpdate.Location = new System.Drawing.Point(9, 93);
			this.btnJtUpdate.Margin = new System.Windows.Forms.Padding(2);
			this.btnJtUpdate.Name = "btnJtUpdate";
			this.btnJtUpdate.Size = new System.Drawing.Size(368, 23);
			this.btnJtUpdate.TabIndex = 105;
			this.btnJtUpdate.Text = "Update Strength Now";
			this.btnJtUpdate.Click += new System.EventHandler(this.btnJtUpdate_Click);
			// 
			// cmbJtBrace
			// 
			this.cmbJtBrace.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbJtBrace.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbJtBrace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbJtBrace.Location = new System.Drawing.Point(129, 26);
			this.cmbJtBrace.Margin = new System.Windows.Forms.Padding(2);
			this.cmbJtBrace.MaxDropDownItems = 20;
			this.cmbJtBrace.Name = "cmbJtBrace";
			this.cmbJtBrace.Size = new System.Drawing.Size(144, 21);
			this.cmbJtBrace.TabIndex = 104;
			this.cmbJtBrace.SelectedIndexChanged += new System.EventHandler(this.cmbJtBrace_SelectedIndexChanged);
			// 
			// btnApply
			// 
			this.btnApply.Anchor =
				((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				                                       ));
			this.btnApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnApply.Location = new System.Drawing.Point(180, 468);
			this.btnApply.Margin = new System.Windows.Forms.Padding(2);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(99, 24);
			this.btnApply.TabIndex = 97;
			this.btnApply.Text = "&Done";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click1);
			// 
			// cmbChord
			// 
			this.cmbChord.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbChord.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbChord.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbChord.Location = new System.Drawing.Point(72, 37);
			this.cmbChord.Margin = new System.Windows.Forms.Padding(2);
			this.cmbChord.MaxDropDownItems = 20;
			this.cmbChord.Name = "cmbChord";
			this.cmbChord.Size = new System.Drawing.Size(116, 21);
			this.cmbChord.TabIndex = 99;
			this.cmbChord.SelectedIndexChanged += new System.EventHandler(this.cmbChord_SelectedIndexChanged);
			// 
			// btnChord
			// 
			this.btnChord.Location = new System.Drawing.Point(8, 37);
			this.btnChord.Margin = new System.Windows.Forms.Padding(2);
			this.btnChord.Name = "btnChord";
			this.btnChord.Size = new System.Drawing.Size(57, 23);
			this.btnChord.TabIndex = 98;
			this.btnChord.Text = "Chord";
			this.btnChord.Click += new System.EventHandler(this.btnChord_Click);
			// 
			// btnChordDefault
			// 
			this.btnChordDefault.Location = new System.Drawing.Point(194, 37);
			this.btnChordDefault.Margin = new System.Windows.Forms.Padding(2);
			this.btnChordDefault.Name = "btnChordDefault";
			this.btnChordDefault.Size = new System.Drawing.Size(50, 24);
			this.btnChordDefault.TabIndex = 100;
			this.btnChordDefault.Text = "Default";
			this.btnChordDefault.Click += new System.EventHandler(this.btnChordDefault_Click);
			// 
			// cmbBrace
			// 
			this.cmbBrace.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbBrace.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbBrace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBrace.Location = new System.Drawing.Point(324, 37);
			this.cmbBrace.Margin = new System.Windows.Forms.Padding(2);
			this.cmbBrace.MaxDropDownItems = 20;
			this.cmbBrace.Name = "cmbBrace";
			this.cmbBrace.Size = new System.Drawing.Size(109, 21);
			this.cmbBrace.TabIndex = 102;
			this.cmbBrace.SelectedIndexChanged += new System.EventHandler(this.cmbBrace_SelectedIndexChanged);
			// 
			// btnBrace
			// 
			this.btnBrace.Location = new System.Drawing.Point(260, 37);
			this.btnBrace.Margin = new System.Windows.Forms.Padding(2);
			this.btnBrace.Name = "btnBrace";
			this.btnBrace.Size = new System.Drawing.Size(57, 23);
			this.btnBrace.TabIndex = 101;
			this.btnBrace.Text = "Brace";
			this.btnBrace.Click += new System.EventHandler(this.btnBrace_Click);
			// 
			// lblLoadDescription
			// 
			this.lblLoadDescription.Location = new System.Drawing.Point(358, 6);
			this.lblLoadDescription.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblLoadDescription.Name = "lblLoadDescription";
			this.lblLoadDescription.Size = new System.Drawing.Size(80, 23);
			this.lblLoadDescription.TabIndex = 103;
			this.lblLoadDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FrmJointCodeCheck
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.CancelButton = this.btnApply;
			this.ClientSize = new System.Drawing.Size(474, 502);
			this.Controls.Add(this.lblLoadDescription);
			this.Controls.Add(this.cmbBrace);
			this.Controls.Add(this.btnBrace);
			this.Controls.Add(this.btnChordDefault);
			this.Controls.Add(this.cmbChord);
			this.Controls.Add(this.btnChord);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.tabIR);
			this.Controls.Add(this.cmbNode);
			this.Controls.Add(this.btnNode);
			this.Controls.Add(this.nudLoadStep);
			this.Controls.Add(this.label39);
			this.Name = "FrmJointCodeCheck";
			this.Text = "Individual Joint Code Check";
			this.Load += new System.EventHandler(this.FrmJointCodeCheck_Load);
			((System.ComponentModel.ISupportInitialize)(this.nudLoadStep)).EndInit();
			this.tabIR.ResumeLayout(false);
			this.tabParameters.ResumeLayout(false);
			this.tabParameters.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.grpCase.ResumeLayout(false);
			this.grpCase.PerformLayout();
			this.tabChord.ResumeLayout(false);
			this.tabChord.PerformLayout();
			this.tabBrace.ResumeLayout(false);
			this.tabBrace.PerformLayout();
			this.tabClassification.ResumeLayout(false);
			this.tabClassification.PerformLayout();
			this.tabAllowables.ResumeLayout(false);
			this.grpAll2007.ResumeLayout(false);
			this.grpQf.ResumeLayout(false);
			this.grpQf.PerformLayout();
			this.grpQuV.ResumeLayout(false);
			this.grpQuV.PerformLayout();
			this.grpQuR.ResumeLayout(false);
			this.grpQuR.PerformLayout();
			this.grpAll2002.ResumeLayout(false);
			this.grpAll2002.PerformLayout();
			this.tabIRValues.ResumeLayout(false);
			this.grpIR2007.ResumeLayout(false);
			this.grpIR2007.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.grpIR2002.ResumeLayout(false);
			this.grpIR2002.PerformLayout();
			this.tabStrength.ResumeLayout(false);
			this.tabStrength.PerformLayout();
			this.grpJtStrength.ResumeLayout(false);
			this.grpJtStrength.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
