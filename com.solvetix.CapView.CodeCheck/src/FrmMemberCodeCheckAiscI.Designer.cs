using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using com.solvetix.CapView;


namespace com.solvetix.CapView.CodeCheck
{
    public partial class FrmMemberCodeCheckAiscI : 
    				com.solvetix.CapView.CodeCheck.FrmIndividualCodeCheck
    {
		#region " Windows Form Designer generated code "


		/// <summary>
		/// Designer-generated layout; the Windows Forms designer rewrites this method, so hand
		/// edits here may be lost when the form is edited.
		/// </summary>
		private void InitializeComponent() {
			this.textBox12 = new System.Windows.Forms.TextBox();
			this.lblLoadStep = new System.Windows.Forms.Label();
			this.lblHoopStress = new System.Windows.Forms.Label();
			this.cmbCodeCheckType = new System.Windows.Forms.ComboBox();
			this.tabIR = new System.Windows.Forms.TabControl();
			this.tabParameters = new System.Windows.Forms.TabPage();
			this.grpSpecial = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtASIF = new System.Windows.Forms.TextBox();
			this.label60 = new System.Windows.Forms.Label();
			this.groupBox17 = new System.Windows.Forms.GroupBox();
			this.txtGlobalK = new System.Windows.Forms.TextBox();
			this.chkGlobalK = new System.Windows.Forms.CheckBox();
			this.btnSaveFactors = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.btnResetFactors = new System.Windows.Forms.Button();
			this.cmbLoadType = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtGravityLfLRFD = new System.Windows.Forms.TextBox();
			this.txtGravityLfASD = new System.Windows.Forms.TextBox();
			this.lblLRFDFactors = new System.Windows.Forms.Label();
			this.lblASDFactors = new System.Windows.Forms.Label();
			this.txtDeadLfLRFD = new System.Windows.Forms.TextBox();
			this.txtLiveLfASD = new System.Windows.Forms.TextBox();
			this.txtLiveLfLRFD = new System.Windows.Forms.TextBox();
			this.txtDeadLfASD = new System.Windows.Forms.TextBox();
			this.label44 = new System.Windows.Forms.Label();
			this.nudLsGravity = new System.Windows.Forms.NumericUpDown();
			this.label43 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.nudLsDeadLoad = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.tabProperties = new System.Windows.Forms.TabPage();
			this.btnOverride = new System.Windows.Forms.Button();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.txtLengthM = new System.Windows.Forms.TextBox();
			this.lblLength = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.txtKLry = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.txtKLrx = new System.Windows.Forms.TextBox();
			this.txtKFactor33 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtKFactor22 = new System.Windows.Forms.TextBox();
			this.txtUnbracedL33 = new System.Windows.Forms.TextBox();
			this.lblUnbracedL = new System.Windows.Forms.Label();
			this.txtUnbraceL22 = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.grpSecProp = new System.Windows.Forms.GroupBox();
			this.cmbSecType = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.btnAISCID = new System.Windows.Forms.Button();
			this.cmbAiscId = new System.Windows.Forms.ComboBox();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.txtFy = new System.Windows.Forms.TextBox();
			this.lblFy = new System.Windows.Forms.Label();
			this.txtYoungsM = new System.Windows.Forms.TextBox();
			this.lblYoungM = new System.Windows.Forms.Label();
			this.tabForces = new System.Windows.Forms.TabPage();
			this.txtTimeStep = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtSectionAngle = new System.Windows.Forms.TextBox();
			this.label62 = new System.Windows.Forms.Label();
			this.txtAxialL0 = new System.Windows.Forms.TextBox();
			this.txtAxialM0 = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.btnForcesMod = new System.Windows.Forms.Button();
			this.btnForcesUM = new System.Windows.Forms.Button();
			this.label40 = new System.Windows.Forms.Label();
			this.lblForces = new System.Windows.Forms.Label();
			this.txtAxialL = new System.Windows.Forms.TextBox();
			this.txtShear2L = new System.Windows.Forms.TextBox();
			this.txtShear3L = new System.Windows.Forms.TextBox();
			this.txtTorsionL = new System.Windows.Forms.TextBox();
			this.txtMoment33L = new System.Windows.Forms.TextBox();
			this.txtMoment22L = new System.Windows.Forms.TextBox();
			this.btnResetForces = new System.Windows.Forms.Button();
			this.txtLocRatio2I = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.txtAxialM = new System.Windows.Forms.TextBox();
			this.txtShear2M = new System.Windows.Forms.TextBox();
			this.txtShear3M = new System.Windows.Forms.TextBox();
			this.txtTorsionM = new System.Windows.Forms.TextBox();
			this.txtMoment33M = new System.Windows.Forms.TextBox();
			this.txtMoment22M = new System.Windows.Forms.TextBox();
			this.lblMomentZ = new System.Windows.Forms.Label();
			this.lblMomentY = new System.Windows.Forms.Label();
			this.lblTorsion = new System.Windows.Forms.Label();
			this.lblShearZF = new System.Windows.Forms.Label();
			this.lblShearYF = new System.Windows.Forms.Label();
			this.lblAxialF = new System.Windows.Forms.Label();
			this.tabBCD = new System.Windows.Forms.TabPage();
			this.groupBox18 = new System.Windows.Forms.GroupBox();
			this.txtEFy = new System.Windows.Forms.TextBox();
			this.lblEFy = new System.Windows.Forms.Label();
			this.txtBhtw = new System.Windows.Forms.TextBox();
			this.lblBhtw = new System.Windows.Forms.Label();
			this.txtBbt = new System.Windows.Forms.TextBox();
			this.lblBbt = new System.Windows.Forms.Label();
			this.groupBox16 = new System.Windows.Forms.GroupBox();
			this.txtLrw = new System.Windows.Forms.TextBox();
			this.cmbFlangeFlexure = new System.Windows.Forms.ComboBox();
			this.txtLpw = new System.Windows.Forms.TextBox();
			this.lblFlangeFlexure = new System.Windows.Forms.Label();
			this.txtLrf = new System.Windows.Forms.TextBox();
			this.cmbWebFlexure = new System.Windows.Forms.ComboBox();
			this.txtLpf = new System.Windows.Forms.TextBox();
			this.lblWebFlexure = new System.Windows.Forms.Label();
			this.lblLr = new System.Windows.Forms.Label();
			this.lblLp = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.txtLrWeb = new System.Windows.Forms.TextBox();
			this.txtLrFlang = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.cmbFlangeCompr = new System.Windows.Forms.ComboBox();
			this.lblFlangeCompr = new System.Windows.Forms.Label();
			this.cmbWebCompr = new System.Windows.Forms.ComboBox();
			this.lblWebCompr = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.txtD2d1 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtD2d2 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkTauC2d2 = new System.Windows.Forms.CheckBox();
			this.txtC2d2 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tabE = new System.Windows.Forms.TabPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.txtPn22E = new System.Windows.Forms.TextBox();
			this.lblPn22E = new System.Windows.Forms.Label();
			this.grpE3 = new System.Windows.Forms.GroupBox();
			this.label17 = new System.Windows.Forms.Label();
			this.txtFe22 = new System.Windows.Forms.TextBox();
			this.lblFcr22 = new System.Windows.Forms.Label();
			this.txtFcr22 = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.txtE3d4 = new System.Windows.Forms.TextBox();
			this.lblFcrE3 = new System.Windows.Forms.Label();
			this.txtFcrE3 = new System.Windows.Forms.TextBox();
			this.grpE4 = new System.Windows.Forms.GroupBox();
			this.txtFeE4 = new System.Windows.Forms.TextBox();
			this.lblFcrE4 = new System.Windows.Forms.Label();
			this.txtFcrE4 = new System.Windows.Forms.TextBox();
			this.lblFeE4 = new System.Windows.Forms.Label();
			this.lblEPnApplicable = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.grpE7 = new System.Windows.Forms.GroupBox();
			this.txtE7d222 = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.txtE7d16Qa = new System.Windows.Forms.TextBox();
			this.txtfE7D2 = new System.Windows.Forms.TextBox();
			this.txtE7d4Qs = new System.Windows.Forms.TextBox();
			this.txtbeE7D2 = new System.Windows.Forms.TextBox();
			this.lblfE7D2 = new System.Windows.Forms.Label();
			this.lblBeE7D2 = new System.Windows.Forms.Label();
			this.txtE7d2 = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.txtPnE = new System.Windows.Forms.TextBox();
			this.lblPnE = new System.Windows.Forms.Label();
			this.tabF = new System.Windows.Forms.TabPage();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.txtMpy = new System.Windows.Forms.TextBox();
			this.lblMpy = new System.Windows.Forms.Label();
			this.txtMpx = new System.Windows.Forms.TextBox();
			this.label63 = new System.Windows.Forms.Label();
			this.grpF7 = new System.Windows.Forms.GroupBox();
			this.txtF7bey = new System.Windows.Forms.TextBox();
			this.txtF7bex = new System.Windows.Forms.TextBox();
			this.label53 = new System.Windows.Forms.Label();
			this.label56 = new System.Windows.Forms.Label();
			this.lblF7be = new System.Windows.Forms.Label();
			this.grpF4 = new System.Windows.Forms.GroupBox();
			this.txtF4FL = new System.Windows.Forms.TextBox();
			this.label59 = new System.Windows.Forms.Label();
			this.txtF4Fcr = new System.Windows.Forms.TextBox();
			this.label58 = new System.Windows.Forms.Label();
			this.txtF4rt = new System.Windows.Forms.TextBox();
			this.label57 = new System.Windows.Forms.Label();
			this.txtF4aw = new System.Windows.Forms.TextBox();
			this.label55 = new System.Windows.Forms.Label();
			this.txtF4Rpc = new System.Windows.Forms.TextBox();
			this.label54 = new System.Windows.Forms.Label();
			this.txtF4Lr = new System.Windows.Forms.TextBox();
			this.txtF4Lp = new System.Windows.Forms.TextBox();
			this.label51 = new System.Windows.Forms.Label();
			this.label52 = new System.Windows.Forms.Label();
			this.lblF4 = new System.Windows.Forms.Label();
			this.grpF2 = new System.Windows.Forms.GroupBox();
			this.label47 = new System.Windows.Forms.Label();
			this.txtLb = new System.Windows.Forms.TextBox();
			this.label45 = new System.Windows.Forms.Label();
			this.txtF2Lr = new System.Windows.Forms.TextBox();
			this.txtF2Lp = new System.Windows.Forms.TextBox();
			this.label49 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.lblF2 = new System.Windows.Forms.Label();
			this.lblApplicables = new System.Windows.Forms.Label();
			this.txtMnF6 = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.txtCbF1 = new System.Windows.Forms.TextBox();
			this.lblMnF6 = new System.Windows.Forms.Label();
			this.lblCb = new System.Windows.Forms.Label();
			this.txtMnF2 = new System.Windows.Forms.TextBox();
			this.lblMnF2d2 = new System.Windows.Forms.Label();
			this.tabG = new System.Windows.Forms.TabPage();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.lblApplicableG = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.groupBox22 = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtVrVcx = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.txtAwx = new System.Windows.Forms.TextBox();
			this.txtVnx = new System.Windows.Forms.TextBox();
			this.txtGvx = new System.Windows.Forms.TextBox();
			this.lblVnx = new System.Windows.Forms.Label();
			this.txtCvx = new System.Windows.Forms.TextBox();
			this.label35 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.txtPhivx = new System.Windows.Forms.TextBox();
			this.txtKvx = new System.Windows.Forms.TextBox();
			this.label38 = new System.Windows.Forms.Label();
			this.groupBox21 = new System.Windows.Forms.GroupBox();
			this.label29 = new System.Windows.Forms.Label();
			this.txtVrVcy = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.txtAwy = new System.Windows.Forms.TextBox();
			this.txtVny = new System.Windows.Forms.TextBox();
			this.txtGvy = new System.Windows.Forms.TextBox();
			this.lblVny = new System.Windows.Forms.Label();
			this.txtCvy = new System.Windows.Forms.TextBox();
			this.label32 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.txtPhivy = new System.Windows.Forms.TextBox();
			this.txtKvy = new System.Windows.Forms.TextBox();
			this.label34 = new System.Windows.Forms.Label();
			this.tabH = new System.Windows.Forms.TabPage();
			this.btnDataExport = new System.Windows.Forms.Button();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.lblApplicableH = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.lblBlank2 = new System.Windows.Forms.Label();
			this.txtBlank2 = new System.Windows.Forms.TextBox();
			this.txtH1d1 = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.lblBlank = new System.Windows.Forms.Label();
			this.txtBlank = new System.Windows.Forms.TextBox();
			this.lblURComment = new System.Windows.Forms.Label();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.nudNOPoints = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.btnURMember = new System.Windows.Forms.Button();
			this.grpH3 = new System.Windows.Forms.GroupBox();
			this.txtH3Fcr = new System.Windows.Forms.TextBox();
			this.lblH3Fcr = new System.Windows.Forms.Label();
			this.txtH3UR = new System.Windows.Forms.TextBox();
			this.lblUCH3 = new System.Windows.Forms.Label();
			this.txtH1UR = new System.Windows.Forms.TextBox();
			this.lblH1UR = new System.Windows.Forms.Label();
			this.txtTTc = new System.Windows.Forms.TextBox();
			this.lblTTc = new System.Windows.Forms.Label();
			this.txtVyVcy = new System.Windows.Forms.TextBox();
			this.lblVyVcy = new System.Windows.Forms.Label();
			this.txtVrxVcx = new System.Windows.Forms.TextBox();
			this.lbVxVcx = new System.Windows.Forms.Label();
			this.txtURmax = new System.Windows.Forms.TextBox();
			this.lblUR = new System.Windows.Forms.Label();
			this.txtMryMcy = new System.Windows.Forms.TextBox();
			this.LblMryMcy = new System.Windows.Forms.Label();
			this.txtMrxMcx = new System.Windows.Forms.TextBox();
			this.lblMrxMcx = new System.Windows.Forms.Label();
			this.txtPrPc = new System.Windows.Forms.TextBox();
			this.lblPrPc = new System.Windows.Forms.Label();
			this.cmbMember = new System.Windows.Forms.ComboBox();
			this.btnMember = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.nudLoadStep = new System.Windows.Forms.NumericUpDown();
			this.label39 = new System.Windows.Forms.Label();
			this.label61 = new System.Windows.Forms.Label();
			this.txtMaxLS = new System.Windows.Forms.TextBox();
			this.tabIR.SuspendLayout();
			this.tabParameters.SuspendLayout();
			this.grpSpecial.SuspendLayout();
			this.groupBox17.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLsGravity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLsDeadLoad)).BeginInit();
			this.tabProperties.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.grpSecProp.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.tabForces.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabBCD.SuspendLayout();
			this.groupBox18.SuspendLayout();
			this.groupBox16.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabE.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.grpE3.SuspendLayout();
			this.grpE4.SuspendLayout();
			this.grpE7.SuspendLayout();
			this.tabF.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.grpF7.SuspendLayout();
			this.grpF4.SuspendLayout();
			this.grpF2.SuspendLayout();
			this.tabG.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox22.SuspendLayout();
			this.groupBox21.SuspendLayout();
			this.tabH.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudNOPoints)).BeginInit();
			this.grpH3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLoadStep)).BeginInit();
			this.SuspendLayout();
			// 
			// textBox12
			// 
			this.textBox12.Location = new System.Drawing.Point(0, 0);
			this.textBox12.Name = "textBox12";
			this.textBox12.Size = new System.Drawing.Size(100, 20);
			this.textBox12.TabIndex = 0;
			// 
			// lblLoadStep
			// 
			this.lblLoadStep.Location = new System.Drawing.Point(0, 0);
			this.lblLoadStep.Name = "lblLoadStep";
			this.lblLoadStep.Size = new System.Drawing.Size(100, 23);
			this.lblLoadStep.TabIndex = 0;
			// 
			// lblHoopStress
			// 
			this.lblHoopStress.Location = new System.Drawing.Point(0, 0);
			this.lblHoopStress.Name = "lblHoopStress";
			this.lblHoopStress.Size = new System.Drawing.Size(100, 23);
			this.lblHoopStress.TabIndex = 0;
			// 
			// cmbCodeCheckType
			// 
			this.cmbCodeCheckType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbCodeCheckType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbCodeCheckType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCodeCheckType.Items.AddRange(new object[] {
            "AISC 2010 ASD Check",
            "AISC 2010 LRFD Check"});
			this.cmbCodeCheckType.Location = new System.Drawing.Point(218, 10);
			this.cmbCodeCheckType.MaxDropDownItems = 20;
			this.cmbCodeCheckType.Name = "cmbCodeCheckType";
			this.cmbCodeCheckType.Size = new System.Drawing.Size(319, 21);
			this.cmbCodeCheckType.TabIndex = 92;
			this.cmbCodeCheckType.SelectedIndexChanged += new System.EventHandler(this.cmbCodeCheckType_SelectedIndexChanged);
			// 
			// tabIR
			// 
			this.tabIR.Controls.Add(this.tabParameters);
			this.tabIR.Controls.Add(this.tabProperties);
			this.tabIR.Controls.Add(this.tabForces);
			this.tabIR.Controls.Add(this.tabBCD);
			this.tabIR.Controls.Add(this.tabE);
			this.tabIR.Controls.Add(this.tabF);
			this.tabIR.Controls.Add(this.tabG);
			this.tabIR.Controls.Add(this.tabH);
			this.tabIR.Location = new System.Drawing.Point(8, 40);
			this.tabIR.Name = "tabIR";
			this.tabIR.SelectedIndex = 0;
			this.tabIR.Size = new System.Drawing.Size(574, 479);
			this.tabIR.TabIndex = 90;
			this.tabIR.Click += new System.EventHandler(this.tabIR_Click);
			// 
			// tabParameters
			// 
			this.tabParameters.Controls.Add(this.grpSpecial);
			this.tabParameters.Controls.Add(this.label60);
			this.tabParameters.Controls.Add(this.cmbCodeCheckType);
			this.tabParameters.Controls.Add(this.groupBox17);
			this.tabParameters.Controls.Add(this.btnSaveFactors);
			this.tabParameters.Controls.Add(this.groupBox3);
			this.tabParameters.Controls.Add(this.label44);
			this.tabParameters.Controls.Add(this.nudLsGravity);
			this.tabParameters.Controls.Add(this.label43);
			this.tabParameters.Controls.Add(this.label42);
			this.tabParameters.Controls.Add(this.nudLsDeadLoad);
			this.tabParameters.Controls.Add(this.label6);
			this.tabParameters.Location = new System.Drawing.Point(4, 22);
			this.tabParameters.Name = "tabParameters";
			this.tabParameters.Size = new System.Drawing.Size(566, 453);
			this.tabParameters.TabIndex = 2;
			this.tabParameters.Text = "Global Factors";
			this.tabParameters.UseVisualStyleBackColor = true;
			// 
			// grpSpecial
			// 
			this.grpSpecial.Controls.Add(this.label9);
			this.grpSpecial.Controls.Add(this.txtASIF);
			this.grpSpecial.Location = new System.Drawing.Point(5, 288);
			this.grpSpecial.Name = "grpSpecial";
			this.grpSpecial.Size = new System.Drawing.Size(554, 50);
			this.grpSpecial.TabIndex = 136;
			this.grpSpecial.TabStop = false;
			this.grpSpecial.Text = "Special Parameter for ASD Check only";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(10, 22);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(275, 16);
			this.label9.TabIndex = 122;
			this.label9.Text = "Allowable Stress Increase Factor (ASIF)";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtASIF
			// 
			this.txtASIF.Location = new System.Drawing.Point(319, 22);
			this.txtASIF.Name = "txtASIF";
			this.txtASIF.Size = new System.Drawing.Size(137, 20);
			this.txtASIF.TabIndex = 121;
			this.txtASIF.Text = "1.0";
			this.txtASIF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label60
			// 
			this.label60.Location = new System.Drawing.Point(12, 10);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(200, 24);
			this.label60.TabIndex = 135;
			this.label60.Text = "Code Check Type";
			this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox17
			// 
			this.groupBox17.Controls.Add(this.txtGlobalK);
			this.groupBox17.Controls.Add(this.chkGlobalK);
			this.groupBox17.Location = new System.Drawing.Point(5, 343);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Size = new System.Drawing.Size(554, 57);
			this.groupBox17.TabIndex = 134;
			this.groupBox17.TabStop = false;
			this.groupBox17.Text = "Global Override to Parameters Set in SeaStar Analysis";
			// 
			// txtGlobalK
			// 
			this.txtGlobalK.Location = new System.Drawing.Point(180, 28);
			this.txtGlobalK.Name = "txtGlobalK";
			this.txtGlobalK.Size = new System.Drawing.Size(83, 20);
			this.txtGlobalK.TabIndex = 121;
			this.txtGlobalK.Text = "1.0";
			this.txtGlobalK.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chkGlobalK
			// 
			this.chkGlobalK.AutoSize = true;
			this.chkGlobalK.Checked = true;
			this.chkGlobalK.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkGlobalK.Location = new System.Drawing.Point(12, 28);
			this.chkGlobalK.Name = "chkGlobalK";
			this.chkGlobalK.Size = new System.Drawing.Size(132, 17);
			this.chkGlobalK.TabIndex = 0;
			this.chkGlobalK.Text = "K Value (both Kx && Ky)";
			this.chkGlobalK.UseVisualStyleBackColor = true;
			this.chkGlobalK.CheckedChanged += new System.EventHandler(this.chkGlobalK_CheckedChanged);
			// 
			// btnSaveFactors
			// 
			this.btnSaveFactors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSaveFactors.Location = new System.Drawing.Point(5, 416);
			this.btnSaveFactors.Name = "btnSaveFactors";
			this.btnSaveFactors.Size = new System.Drawing.Size(554, 25);
			this.btnSaveFactors.TabIndex = 133;
			this.btnSaveFactors.Text = "Save Global Parameters in this tab for Future Usage";
			this.btnSaveFactors.Click += new System.EventHandler(this.btnSaveFactors_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.groupBox7);
			this.groupBox3.Controls.Add(this.txtGravityLfLRFD);
			this.groupBox3.Controls.Add(this.txtGravityLfASD);
			this.groupBox3.Controls.Add(this.lblLRFDFactors);
			this.groupBox3.Controls.Add(this.lblASDFactors);
			this.groupBox3.Controls.Add(this.txtDeadLfLRFD);
			this.groupBox3.Controls.Add(this.txtLiveLfASD);
			this.groupBox3.Controls.Add(this.txtLiveLfLRFD);
			this.groupBox3.Controls.Add(this.txtDeadLfASD);
			this.groupBox3.Location = new System.Drawing.Point(5, 94);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(554, 190);
			this.groupBox3.TabIndex = 131;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Analysis Response Amplification Factors";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.btnResetFactors);
			this.groupBox7.Controls.Add(this.cmbLoadType);
			this.groupBox7.Controls.Add(this.label8);
			this.groupBox7.Location = new System.Drawing.Point(12, 104);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(525, 74);
			this.groupBox7.TabIndex = 127;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Reset above Factors according to Intended Load Type in SeaStar Analysis";
			// 
			// btnResetFactors
			// 
			this.btnResetFactors.Location = new System.Drawing.Point(423, 36);
			this.btnResetFactors.Name = "btnResetFactors";
			this.btnResetFactors.Size = new System.Drawing.Size(96, 23);
			this.btnResetFactors.TabIndex = 127;
			this.btnResetFactors.Text = "Reset Factors";
			this.btnResetFactors.UseVisualStyleBackColor = true;
			this.btnResetFactors.Click += new System.EventHandler(this.btnResetFactors_Click);
			// 
			// cmbLoadType
			// 
			this.cmbLoadType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLoadType.FormattingEnabled = true;
			this.cmbLoadType.Items.AddRange(new object[] {
            "1.0 x LRFD Load Combinations",
            "1.6 x ASD Load combinations",
            "1.0 x ASD Load combinations"});
			this.cmbLoadType.Location = new System.Drawing.Point(201, 38);
			this.cmbLoadType.Name = "cmbLoadType";
			this.cmbLoadType.Size = new System.Drawing.Size(217, 21);
			this.cmbLoadType.TabIndex = 94;
			this.cmbLoadType.SelectedIndexChanged += new System.EventHandler(this.cmbLoadtype_SelectedIndexChanged);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(11, 38);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(184, 17);
			this.label8.TabIndex = 126;
			this.label8.Text = "Intended Load Type In Analysis";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtGravityLfLRFD
			// 
			this.txtGravityLfLRFD.Location = new System.Drawing.Point(224, 29);
			this.txtGravityLfLRFD.Name = "txtGravityLfLRFD";
			this.txtGravityLfLRFD.Size = new System.Drawing.Size(83, 20);
			this.txtGravityLfLRFD.TabIndex = 121;
			this.txtGravityLfLRFD.Text = "1.0";
			this.txtGravityLfLRFD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtGravityLfASD
			// 
			this.txtGravityLfASD.Location = new System.Drawing.Point(223, 60);
			this.txtGravityLfASD.Name = "txtGravityLfASD";
			this.txtGravityLfASD.Size = new System.Drawing.Size(84, 20);
			this.txtGravityLfASD.TabIndex = 125;
			this.txtGravityLfASD.Text = "0.833";
			this.txtGravityLfASD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblLRFDFactors
			// 
			this.lblLRFDFactors.Location = new System.Drawing.Point(8, 30);
			this.lblLRFDFactors.Name = "lblLRFDFactors";
			this.lblLRFDFactors.Size = new System.Drawing.Size(210, 17);
			this.lblLRFDFactors.TabIndex = 118;
			this.lblLRFDFactors.Text = "Factors for LRFD Check";
			this.lblLRFDFactors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblASDFactors
			// 
			this.lblASDFactors.Location = new System.Drawing.Point(8, 62);
			this.lblASDFactors.Name = "lblASDFactors";
			this.lblASDFactors.Size = new System.Drawing.Size(203, 17);
			this.lblASDFactors.TabIndex = 124;
			this.lblASDFactors.Text = "Factors for ASD Check";
			this.lblASDFactors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDeadLfLRFD
			// 
			this.txtDeadLfLRFD.Location = new System.Drawing.Point(344, 28);
			this.txtDeadLfLRFD.Name = "txtDeadLfLRFD";
			this.txtDeadLfLRFD.Size = new System.Drawing.Size(83, 20);
			this.txtDeadLfLRFD.TabIndex = 119;
			this.txtDeadLfLRFD.Text = "1.0";
			this.txtDeadLfLRFD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtLiveLfASD
			// 
			this.txtLiveLfASD.Location = new System.Drawing.Point(453, 61);
			this.txtLiveLfASD.Name = "txtLiveLfASD";
			this.txtLiveLfASD.Size = new System.Drawing.Size(84, 20);
			this.txtLiveLfASD.TabIndex = 123;
			this.txtLiveLfASD.Text = "0.625";
			this.txtLiveLfASD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtLiveLfLRFD
			// 
			this.txtLiveLfLRFD.Location = new System.Drawing.Point(453, 28);
			this.txtLiveLfLRFD.Name = "txtLiveLfLRFD";
			this.txtLiveLfLRFD.Size = new System.Drawing.Size(84, 20);
			this.txtLiveLfLRFD.TabIndex = 120;
			this.txtLiveLfLRFD.Text = "1.0";
			this.txtLiveLfLRFD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtDeadLfASD
			// 
			this.txtDeadLfASD.Location = new System.Drawing.Point(344, 60);
			this.txtDeadLfASD.Name = "txtDeadLfASD";
			this.txtDeadLfASD.Size = new System.Drawing.Size(83, 20);
			this.txtDeadLfASD.TabIndex = 122;
			this.txtDeadLfASD.Text = "0.833";
			this.txtDeadLfASD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label44
			// 
			this.label44.Location = new System.Drawing.Point(458, 39);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(84, 16);
			this.label44.TabIndex = 114;
			this.label44.Text = "Live Load";
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// nudLsGravity
			// 
			this.nudLsGravity.Location = new System.Drawing.Point(228, 69);
			this.nudLsGravity.Name = "nudLsGravity";
			this.nudLsGravity.Size = new System.Drawing.Size(84, 20);
			this.nudLsGravity.TabIndex = 108;
			this.nudLsGravity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudLsGravity.ValueChanged += new System.EventHandler(this.nudLsGravity_ValueChanged);
			// 
			// label43
			// 
			this.label43.Location = new System.Drawing.Point(347, 39);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(83, 16);
			this.label43.TabIndex = 113;
			this.label43.Text = "Dead Load";
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label42
			// 
			this.label42.Location = new System.Drawing.Point(210, 39);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(112, 16);
			this.label42.TabIndex = 112;
			this.label42.Text = "Gravity/Buoyancy";
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// nudLsDeadLoad
			// 
			this.nudLsDeadLoad.Location = new System.Drawing.Point(349, 69);
			this.nudLsDeadLoad.Name = "nudLsDeadLoad";
			this.nudLsDeadLoad.Size = new System.Drawing.Size(83, 20);
			this.nudLsDeadLoad.TabIndex = 92;
			this.nudLsDeadLoad.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudLsDeadLoad.ValueChanged += new System.EventHandler(this.nudLsDeadLoad_ValueChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(13, 62);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(200, 24);
			this.label6.TabIndex = 93;
			this.label6.Text = "Load Step # for Specified Load";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabProperties
			// 
			this.tabProperties.Controls.Add(this.btnOverride);
			this.tabProperties.Controls.Add(this.groupBox14);
			this.tabProperties.Controls.Add(this.grpSecProp);
			this.tabProperties.Controls.Add(this.groupBox12);
			this.tabProperties.Location = new System.Drawing.Point(4, 22);
			this.tabProperties.Name = "tabProperties";
			this.tabProperties.Size = new System.Drawing.Size(566, 453);
			this.tabProperties.TabIndex = 0;
			this.tabProperties.Text = "Member Properties";
			this.tabProperties.UseVisualStyleBackColor = true;
			// 
			// btnOverride
			// 
			this.btnOverride.Location = new System.Drawing.Point(35, 414);
			this.btnOverride.Name = "btnOverride";
			this.btnOverride.Size = new System.Drawing.Size(486, 23);
			this.btnOverride.TabIndex = 95;
			this.btnOverride.Text = "AISC Code Check Member Override Data";
			this.btnOverride.Click += new System.EventHandler(this.btnOverride_Click);
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.txtLengthM);
			this.groupBox14.Controls.Add(this.lblLength);
			this.groupBox14.Controls.Add(this.groupBox4);
			this.groupBox14.Location = new System.Drawing.Point(8, 7);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(559, 208);
			this.groupBox14.TabIndex = 94;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "Member Properties";
			// 
			// txtLengthM
			// 
			this.txtLengthM.Location = new System.Drawing.Point(156, 25);
			this.txtLengthM.Name = "txtLengthM";
			this.txtLengthM.Size = new System.Drawing.Size(104, 20);
			this.txtLengthM.TabIndex = 18;
			this.txtLengthM.Text = "0.0";
			this.txtLengthM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblLength
			// 
			this.lblLength.Location = new System.Drawing.Point(10, 25);
			this.lblLength.Name = "lblLength";
			this.lblLength.Size = new System.Drawing.Size(112, 17);
			this.lblLength.TabIndex = 17;
			this.lblLength.Text = "Total Length (";
			this.lblLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.txtKLry);
			this.groupBox4.Controls.Add(this.label24);
			this.groupBox4.Controls.Add(this.txtKLrx);
			this.groupBox4.Controls.Add(this.txtKFactor33);
			this.groupBox4.Controls.Add(this.label11);
			this.groupBox4.Controls.Add(this.txtKFactor22);
			this.groupBox4.Controls.Add(this.txtUnbracedL33);
			this.groupBox4.Controls.Add(this.lblUnbracedL);
			this.groupBox4.Controls.Add(this.txtUnbraceL22);
			this.groupBox4.Controls.Add(this.label18);
			this.groupBox4.Controls.Add(this.label19);
			this.groupBox4.Location = new System.Drawing.Point(12, 54);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(536, 139);
			this.groupBox4.TabIndex = 14;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Lateral Support Properties";
			// 
			// txtKLry
			// 
			this.txtKLry.Location = new System.Drawing.Point(359, 101);
			this.txtKLry.Name = "txtKLry";
			this.txtKLry.ReadOnly = true;
			this.txtKLry.Size = new System.Drawing.Size(128, 20);
			this.txtKLry.TabIndex = 26;
			this.txtKLry.Text = "0.0";
			this.txtKLry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(52, 104);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(80, 16);
			this.label24.TabIndex = 25;
			this.label24.Text = "KL/r";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtKLrx
			// 
			this.txtKLrx.Location = new System.Drawing.Point(198, 101);
			this.txtKLrx.Name = "txtKLrx";
			this.txtKLrx.ReadOnly = true;
			this.txtKLrx.Size = new System.Drawing.Size(129, 20);
			this.txtKLrx.TabIndex = 24;
			this.txtKLrx.Text = "0.0";
			this.txtKLrx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtKFactor33
			// 
			this.txtKFactor33.Location = new System.Drawing.Point(359, 72);
			this.txtKFactor33.Name = "txtKFactor33";
			this.txtKFactor33.Size = new System.Drawing.Size(128, 20);
			this.txtKFactor33.TabIndex = 20;
			this.txtKFactor33.Text = "0.0";
			this.txtKFactor33.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(52, 75);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(80, 16);
			this.label11.TabIndex = 19;
			this.label11.Text = "K Factor";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtKFactor22
			// 
			this.txtKFactor22.Location = new System.Drawing.Point(198, 72);
			this.txtKFactor22.Name = "txtKFactor22";
			this.txtKFactor22.Size = new System.Drawing.Size(129, 20);
			this.txtKFactor22.TabIndex = 18;
			this.txtKFactor22.Text = "0.0";
			this.txtKFactor22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtUnbracedL33
			// 
			this.txtUnbracedL33.Location = new System.Drawing.Point(359, 44);
			this.txtUnbracedL33.Name = "txtUnbracedL33";
			this.txtUnbracedL33.Size = new System.Drawing.Size(128, 20);
			this.txtUnbracedL33.TabIndex = 17;
			this.txtUnbracedL33.Text = "0.0";
			this.txtUnbracedL33.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblUnbracedL
			// 
			this.lblUnbracedL.Location = new System.Drawing.Point(52, 43);
			this.lblUnbracedL.Name = "lblUnbracedL";
			this.lblUnbracedL.Size = new System.Drawing.Size(112, 16);
			this.lblUnbracedL.TabIndex = 16;
			this.lblUnbracedL.Text = "Unbraced L (";
			this.lblUnbracedL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtUnbraceL22
			// 
			this.txtUnbraceL22.Location = new System.Drawing.Point(198, 42);
			this.txtUnbraceL22.Name = "txtUnbraceL22";
			this.txtUnbraceL22.Size = new System.Drawing.Size(129, 20);
			this.txtUnbraceL22.TabIndex = 15;
			this.txtUnbraceL22.Text = "0.0";
			this.txtUnbraceL22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(359, 17);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(128, 17);
			this.label18.TabIndex = 14;
			this.label18.Text = "Local y (33)";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(198, 17);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(129, 17);
			this.label19.TabIndex = 13;
			this.label19.Text = "Local x (22)";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// grpSecProp
			// 
			this.grpSecProp.Controls.Add(this.cmbSecType);
			this.grpSecProp.Controls.Add(this.label4);
			this.grpSecProp.Controls.Add(this.btnAISCID);
			this.grpSecProp.Controls.Add(this.cmbAiscId);
			this.grpSecProp.Location = new System.Drawing.Point(7, 328);
			this.grpSecProp.Name = "grpSecProp";
			this.grpSecProp.Size = new System.Drawing.Size(552, 70);
			this.grpSecProp.TabIndex = 93;
			this.grpSecProp.TabStop = false;
			this.grpSecProp.Text = "Section Properties";
			// 
			// cmbSecType
			// 
			this.cmbSecType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSecType.Items.AddRange(new object[] {
            "Tubular",
            "Special (AISC)",
            "General"});
			this.cmbSecType.Location = new System.Drawing.Point(112, 26);
			this.cmbSecType.Name = "cmbSecType";
			this.cmbSecType.Size = new System.Drawing.Size(160, 21);
			this.cmbSecType.TabIndex = 66;
			this.cmbSecType.SelectedIndexChanged += new System.EventHandler(this.cmbSecType_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(14, 29);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(93, 16);
			this.label4.TabIndex = 67;
			this.label4.Text = "Section Type";
			// 
			// btnAISCID
			// 
			this.btnAISCID.Location = new System.Drawing.Point(283, 25);
			this.btnAISCID.Name = "btnAISCID";
			this.btnAISCID.Size = new System.Drawing.Size(82, 23);
			this.btnAISCID.TabIndex = 68;
			this.btnAISCID.Text = "Section ID";
			this.btnAISCID.Click += new System.EventHandler(this.btnAISCID_Click);
			// 
			// cmbAiscId
			// 
			this.cmbAiscId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbAiscId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbAiscId.Location = new System.Drawing.Point(375, 25);
			this.cmbAiscId.Name = "cmbAiscId";
			this.cmbAiscId.Size = new System.Drawing.Size(162, 21);
			this.cmbAiscId.TabIndex = 69;
			this.cmbAiscId.SelectedIndexChanged += new System.EventHandler(this.cmbAiscId_SelectedIndexChanged);
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.txtFy);
			this.groupBox12.Controls.Add(this.lblFy);
			this.groupBox12.Controls.Add(this.txtYoungsM);
			this.groupBox12.Controls.Add(this.lblYoungM);
			this.groupBox12.Location = new System.Drawing.Point(8, 241);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(551, 58);
			this.groupBox12.TabIndex = 92;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Material Properties";
			// 
			// txtFy
			// 
			this.txtFy.Location = new System.Drawing.Point(157, 19);
			this.txtFy.Name = "txtFy";
			this.txtFy.Size = new System.Drawing.Size(104, 20);
			this.txtFy.TabIndex = 35;
			this.txtFy.Text = "0.0";
			this.txtFy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblFy
			// 
			this.lblFy.Location = new System.Drawing.Point(11, 19);
			this.lblFy.Name = "lblFy";
			this.lblFy.Size = new System.Drawing.Size(141, 16);
			this.lblFy.TabIndex = 36;
			this.lblFy.Text = "Code Check Fy (";
			this.lblFy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtYoungsM
			// 
			this.txtYoungsM.Location = new System.Drawing.Point(432, 19);
			this.txtYoungsM.Name = "txtYoungsM";
			this.txtYoungsM.Size = new System.Drawing.Size(105, 20);
			this.txtYoungsM.TabIndex = 20;
			this.txtYoungsM.Text = "0.0";
			this.txtYoungsM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblYoungM
			// 
			this.lblYoungM.Location = new System.Drawing.Point(287, 21);
			this.lblYoungM.Name = "lblYoungM";
			this.lblYoungM.Size = new System.Drawing.Size(140, 15);
			this.lblYoungM.TabIndex = 19;
			this.lblYoungM.Text = "Young\'s Modulus (";
			this.lblYoungM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabForces
			// 
			this.tabForces.Controls.Add(this.txtTimeStep);
			this.tabForces.Controls.Add(this.label27);
			this.tabForces.Controls.Add(this.groupBox1);
			this.tabForces.Location = new System.Drawing.Point(4, 22);
			this.tabForces.Name = "tabForces";
			this.tabForces.Size = new System.Drawing.Size(566, 453);
			this.tabForces.TabIndex = 1;
			this.tabForces.Text = "Forces";
			this.tabForces.UseVisualStyleBackColor = true;
			// 
			// txtTimeStep
			// 
			this.txtTimeStep.Location = new System.Drawing.Point(187, 24);
			this.txtTimeStep.Name = "txtTimeStep";
			this.txtTimeStep.ReadOnly = true;
			this.txtTimeStep.Size = new System.Drawing.Size(104, 20);
			this.txtTimeStep.TabIndex = 95;
			this.txtTimeStep.Text = "0.0";
			this.txtTimeStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(15, 24);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(154, 16);
			this.label27.TabIndex = 94;
			this.label27.Text = "Analysis Step Time (sec)";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtSectionAngle);
			this.groupBox1.Controls.Add(this.label62);
			this.groupBox1.Controls.Add(this.txtAxialL0);
			this.groupBox1.Controls.Add(this.txtAxialM0);
			this.groupBox1.Controls.Add(this.label16);
			this.groupBox1.Controls.Add(this.btnForcesMod);
			this.groupBox1.Controls.Add(this.btnForcesUM);
			this.groupBox1.Controls.Add(this.label40);
			this.groupBox1.Controls.Add(this.lblForces);
			this.groupBox1.Controls.Add(this.txtAxialL);
			this.groupBox1.Controls.Add(this.txtShear2L);
			this.groupBox1.Controls.Add(this.txtShear3L);
			this.groupBox1.Controls.Add(this.txtTorsionL);
			this.groupBox1.Controls.Add(this.txtMoment33L);
			this.groupBox1.Controls.Add(this.txtMoment22L);
			this.groupBox1.Controls.Add(this.btnResetForces);
			this.groupBox1.Controls.Add(this.txtLocRatio2I);
			this.groupBox1.Controls.Add(this.label20);
			this.groupBox1.Controls.Add(this.txtAxialM);
			this.groupBox1.Controls.Add(this.txtShear2M);
			this.groupBox1.Controls.Add(this.txtShear3M);
			this.groupBox1.Controls.Add(this.txtTorsionM);
			this.groupBox1.Controls.Add(this.txtMoment33M);
			this.groupBox1.Controls.Add(this.txtMoment22M);
			this.groupBox1.Controls.Add(this.lblMomentZ);
			this.groupBox1.Controls.Add(this.lblMomentY);
			this.groupBox1.Controls.Add(this.lblTorsion);
			this.groupBox1.Controls.Add(this.lblShearZF);
			this.groupBox1.Controls.Add(this.lblShearYF);
			this.groupBox1.Controls.Add(this.lblAxialF);
			this.groupBox1.Location = new System.Drawing.Point(8, 56);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(538, 385);
			this.groupBox1.TabIndex = 88;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Forces";
			// 
			// txtSectionAngle
			// 
			this.txtSectionAngle.Location = new System.Drawing.Point(379, 353);
			this.txtSectionAngle.Name = "txtSectionAngle";
			this.txtSectionAngle.ReadOnly = true;
			this.txtSectionAngle.Size = new System.Drawing.Size(88, 20);
			this.txtSectionAngle.TabIndex = 108;
			this.txtSectionAngle.Text = "0.0";
			this.txtSectionAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label62
			// 
			this.label62.Location = new System.Drawing.Point(8, 355);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(356, 17);
			this.label62.TabIndex = 107;
			this.label62.Text = "*Note: Forces are rotated by Section Rotation Angle (deg)";
			this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtAxialL0
			// 
			this.txtAxialL0.Enabled = false;
			this.txtAxialL0.Location = new System.Drawing.Point(367, 124);
			this.txtAxialL0.Name = "txtAxialL0";
			this.txtAxialL0.Size = new System.Drawing.Size(100, 20);
			this.txtAxialL0.TabIndex = 106;
			this.txtAxialL0.Text = "0.0";
			this.txtAxialL0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtAxialM0
			// 
			this.txtAxialM0.Enabled = false;
			this.txtAxialM0.Location = new System.Drawing.Point(252, 124);
			this.txtAxialM0.Name = "txtAxialM0";
			this.txtAxialM0.Size = new System.Drawing.Size(100, 20);
			this.txtAxialM0.TabIndex = 105;
			this.txtAxialM0.Text = "0.0";
			this.txtAxialM0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(8, 127);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(241, 16);
			this.label16.TabIndex = 104;
			this.label16.Text = "CAP Axial Force  (+Tension; -Compression) ";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnForcesMod
			// 
			this.btnForcesMod.Location = new System.Drawing.Point(367, 315);
			this.btnForcesMod.Name = "btnForcesMod";
			this.btnForcesMod.Size = new System.Drawing.Size(100, 26);
			this.btnForcesMod.TabIndex = 103;
			this.btnForcesMod.Text = "To Table";
			this.btnForcesMod.UseVisualStyleBackColor = true;
			this.btnForcesMod.Click += new System.EventHandler(this.btnForcesMod_Click);
			// 
			// btnForcesUM
			// 
			this.btnForcesUM.Location = new System.Drawing.Point(252, 315);
			this.btnForcesUM.Name = "btnForcesUM";
			this.btnForcesUM.Size = new System.Drawing.Size(100, 26);
			this.btnForcesUM.TabIndex = 102;
			this.btnForcesUM.Text = "To Table";
			this.btnForcesUM.UseVisualStyleBackColor = true;
			this.btnForcesUM.Click += new System.EventHandler(this.btnForcesUM_Click);
			// 
			// label40
			// 
			this.label40.Location = new System.Drawing.Point(252, 52);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(100, 31);
			this.label40.TabIndex = 101;
			this.label40.Text = "Unmodified Analysis Forces";
			this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblForces
			// 
			this.lblForces.Location = new System.Drawing.Point(367, 52);
			this.lblForces.Name = "lblForces";
			this.lblForces.Size = new System.Drawing.Size(99, 31);
			this.lblForces.TabIndex = 93;
			this.lblForces.Text = "Forces for ? Check";
			this.lblForces.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtAxialL
			// 
			this.txtAxialL.Location = new System.Drawing.Point(367, 95);
			this.txtAxialL.Name = "txtAxialL";
			this.txtAxialL.Size = new System.Drawing.Size(100, 20);
			this.txtAxialL.TabIndex = 43;
			this.txtAxialL.Text = "0.0";
			this.txtAxialL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtShear2L
			// 
			this.txtShear2L.Location = new System.Drawing.Point(366, 155);
			this.txtShear2L.Name = "txtShear2L";
			this.txtShear2L.Size = new System.Drawing.Size(100, 20);
			this.txtShear2L.TabIndex = 42;
			this.txtShear2L.Text = "0.0";
			this.txtShear2L.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtShear3L
			// 
			this.txtShear3L.Location = new System.Drawing.Point(367, 184);
			this.txtShear3L.Name = "txtShear3L";
			this.txtShear3L.Size = new System.Drawing.Size(100, 20);
			this.txtShear3L.TabIndex = 41;
			this.txtShear3L.Text = "0.0";
			this.txtShear3L.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtTorsionL
			// 
			this.txtTorsionL.Location = new System.Drawing.Point(366, 214);
			this.txtTorsionL.Name = "txtTorsionL";
			this.txtTorsionL.Size = new System.Drawing.Size(100, 20);
			this.txtTorsionL.TabIndex = 40;
			this.txtTorsionL.Text = "0.0";
			this.txtTorsionL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtMoment33L
			// 
			this.txtMoment33L.Location = new System.Drawing.Point(366, 278);
			this.txtMoment33L.Name = "txtMoment33L";
			this.txtMoment33L.Size = new System.Drawing.Size(100, 20);
			this.txtMoment33L.TabIndex = 39;
			this.txtMoment33L.Text = "0.0";
			this.txtMoment33L.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtMoment22L
			// 
			this.txtMoment22L.Location = new System.Drawing.Point(366, 246);
			this.txtMoment22L.Name = "txtMoment22L";
			this.txtMoment22L.Size = new System.Drawing.Size(100, 20);
			this.txtMoment22L.TabIndex = 38;
			this.txtMoment22L.Text = "0.0";
			this.txtMoment22L.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnResetForces
			// 
			this.btnResetForces.Location = new System.Drawing.Point(375, 22);
			this.btnResetForces.Name = "btnResetForces";
			this.btnResetForces.Size = new System.Drawing.Size(89, 26);
			this.btnResetForces.TabIndex = 37;
			this.btnResetForces.Text = "Reset Forces";
			this.btnResetForces.UseVisualStyleBackColor = true;
			this.btnResetForces.Click += new System.EventHandler(this.btnResetForces_Click);
			// 
			// txtLocRatio2I
			// 
			this.txtLocRatio2I.Location = new System.Drawing.Point(260, 25);
			this.txtLocRatio2I.Name = "txtLocRatio2I";
			this.txtLocRatio2I.Size = new System.Drawing.Size(88, 20);
			this.txtLocRatio2I.TabIndex = 36;
			this.txtLocRatio2I.Text = "0.0";
			this.txtLocRatio2I.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(8, 25);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(241, 17);
			this.label20.TabIndex = 35;
			this.label20.Text = "Location Ratio to I End (0 for I, 1 for J)";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtAxialM
			// 
			this.txtAxialM.Location = new System.Drawing.Point(252, 95);
			this.txtAxialM.Name = "txtAxialM";
			this.txtAxialM.Size = new System.Drawing.Size(100, 20);
			this.txtAxialM.TabIndex = 34;
			this.txtAxialM.Text = "0.0";
			this.txtAxialM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtShear2M
			// 
			this.txtShear2M.Location = new System.Drawing.Point(252, 155);
			this.txtShear2M.Name = "txtShear2M";
			this.txtShear2M.Size = new System.Drawing.Size(100, 20);
			this.txtShear2M.TabIndex = 33;
			this.txtShear2M.Text = "0.0";
			this.txtShear2M.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtShear3M
			// 
			this.txtShear3M.Location = new System.Drawing.Point(252, 184);
			this.txtShear3M.Name = "txtShear3M";
			this.txtShear3M.Size = new System.Drawing.Size(100, 20);
			this.txtShear3M.TabIndex = 32;
			this.txtShear3M.Text = "0.0";
			this.txtShear3M.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtTorsionM
			// 
			this.txtTorsionM.Location = new System.Drawing.Point(252, 214);
			this.txtTorsionM.Name = "txtTorsionM";
			this.txtTorsionM.Size = new System.Drawing.Size(100, 20);
			this.txtTorsionM.TabIndex = 31;
			this.txtTorsionM.Text = "0.0";
			this.txtTorsionM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtMoment33M
			// 
			this.txtMoment33M.Location = new System.Drawing.Point(252, 278);
			this.txtMoment33M.Name = "txtMoment33M";
			this.txtMoment33M.Size = new System.Drawing.Size(100, 20);
			this.txtMoment33M.TabIndex = 27;
			this.txtMoment33M.Text = "0.0";
			this.txtMoment33M.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtMoment22M
			// 
			this.txtMoment22M.Location = new System.Drawing.Point(252, 246);
			this.txtMoment22M.Name = "txtMoment22M";
			this.txtMoment22M.Size = new System.Drawing.Size(100, 20);
			this.txtMoment22M.TabIndex = 26;
			this.txtMoment22M.Text = "0.0";
			this.txtMoment22M.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMomentZ
			// 
			this.lblMomentZ.Location = new System.Drawing.Point(8, 286);
			this.lblMomentZ.Name = "lblMomentZ";
			this.lblMomentZ.Size = new System.Drawing.Size(226, 16);
			this.lblMomentZ.TabIndex = 20;
			this.lblMomentZ.Text = "Mry or M33 (";
			this.lblMomentZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMomentY
			// 
			this.lblMomentY.Location = new System.Drawing.Point(8, 254);
			this.lblMomentY.Name = "lblMomentY";
			this.lblMomentY.Size = new System.Drawing.Size(214, 16);
			this.lblMomentY.TabIndex = 17;
			this.lblMomentY.Text = "Mrx or M22 (";
			this.lblMomentY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTorsion
			// 
			this.lblTorsion.Location = new System.Drawing.Point(8, 222);
			this.lblTorsion.Name = "lblTorsion";
			this.lblTorsion.Size = new System.Drawing.Size(214, 15);
			this.lblTorsion.TabIndex = 14;
			this.lblTorsion.Text = "Torsion (";
			this.lblTorsion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblShearZF
			// 
			this.lblShearZF.Location = new System.Drawing.Point(8, 190);
			this.lblShearZF.Name = "lblShearZF";
			this.lblShearZF.Size = new System.Drawing.Size(226, 16);
			this.lblShearZF.TabIndex = 11;
			this.lblShearZF.Text = "Shear Vy (V3) Force (";
			this.lblShearZF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblShearYF
			// 
			this.lblShearYF.Location = new System.Drawing.Point(8, 158);
			this.lblShearYF.Name = "lblShearYF";
			this.lblShearYF.Size = new System.Drawing.Size(226, 16);
			this.lblShearYF.TabIndex = 8;
			this.lblShearYF.Text = "Shear Vx (V2) Force (";
			this.lblShearYF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAxialF
			// 
			this.lblAxialF.Location = new System.Drawing.Point(8, 98);
			this.lblAxialF.Name = "lblAxialF";
			this.lblAxialF.Size = new System.Drawing.Size(226, 16);
			this.lblAxialF.TabIndex = 5;
			this.lblAxialF.Text = "Pr (after pressure removed) (";
			this.lblAxialF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabBCD
			// 
			this.tabBCD.Controls.Add(this.groupBox18);
			this.tabBCD.Controls.Add(this.groupBox6);
			this.tabBCD.Controls.Add(this.groupBox2);
			this.tabBCD.Location = new System.Drawing.Point(4, 22);
			this.tabBCD.Name = "tabBCD";
			this.tabBCD.Size = new System.Drawing.Size(566, 453);
			this.tabBCD.TabIndex = 6;
			this.tabBCD.Text = "B, C, D";
			this.tabBCD.UseVisualStyleBackColor = true;
			// 
			// groupBox18
			// 
			this.groupBox18.Controls.Add(this.txtEFy);
			this.groupBox18.Controls.Add(this.lblEFy);
			this.groupBox18.Controls.Add(this.txtBhtw);
			this.groupBox18.Controls.Add(this.lblBhtw);
			this.groupBox18.Controls.Add(this.txtBbt);
			this.groupBox18.Controls.Add(this.lblBbt);
			this.groupBox18.Controls.Add(this.groupBox16);
			this.groupBox18.Controls.Add(this.groupBox15);
			this.groupBox18.Location = new System.Drawing.Point(12, 8);
			this.groupBox18.Name = "groupBox18";
			this.groupBox18.Size = new System.Drawing.Size(545, 317);
			this.groupBox18.TabIndex = 147;
			this.groupBox18.TabStop = false;
			this.groupBox18.Text = "Chapter B (Table B4.1)";
			// 
			// txtEFy
			// 
			this.txtEFy.Location = new System.Drawing.Point(452, 35);
			this.txtEFy.Name = "txtEFy";
			this.txtEFy.ReadOnly = true;
			this.txtEFy.Size = new System.Drawing.Size(75, 20);
			this.txtEFy.TabIndex = 161;
			this.txtEFy.Text = "0.0";
			this.txtEFy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblEFy
			// 
			this.lblEFy.Location = new System.Drawing.Point(365, 33);
			this.lblEFy.Name = "lblEFy";
			this.lblEFy.Size = new System.Drawing.Size(82, 19);
			this.lblEFy.TabIndex = 160;
			this.lblEFy.Text = "Sqrt(E/Fy)";
			this.lblEFy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtBhtw
			// 
			this.txtBhtw.Location = new System.Drawing.Point(256, 35);
			this.txtBhtw.Name = "txtBhtw";
			this.txtBhtw.ReadOnly = true;
			this.txtBhtw.Size = new System.Drawing.Size(75, 20);
			this.txtBhtw.TabIndex = 159;
			this.txtBhtw.Text = "0.0";
			this.txtBhtw.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblBhtw
			// 
			this.lblBhtw.Location = new System.Drawing.Point(196, 35);
			this.lblBhtw.Name = "lblBhtw";
			this.lblBhtw.Size = new System.Drawing.Size(51, 15);
			this.lblBhtw.TabIndex = 158;
			this.lblBhtw.Text = "h/tw";
			this.lblBhtw.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtBbt
			// 
			this.txtBbt.Location = new System.Drawing.Point(75, 35);
			this.txtBbt.Name = "txtBbt";
			this.txtBbt.ReadOnly = true;
			this.txtBbt.Size = new System.Drawing.Size(82, 20);
			this.txtBbt.TabIndex = 157;
			this.txtBbt.Text = "0.0";
			this.txtBbt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblBbt
			// 
			this.lblBbt.Location = new System.Drawing.Point(12, 36);
			this.lblBbt.Name = "lblBbt";
			this.lblBbt.Size = new System.Drawing.Size(50, 16);
			this.lblBbt.TabIndex = 156;
			this.lblBbt.Text = "b/t";
			this.lblBbt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox16
			// 
			this.groupBox16.Controls.Add(this.txtLrw);
			this.groupBox16.Controls.Add(this.cmbFlangeFlexure);
			this.groupBox16.Controls.Add(this.txtLpw);
			this.groupBox16.Controls.Add(this.lblFlangeFlexure);
			this.groupBox16.Controls.Add(this.txtLrf);
			this.groupBox16.Controls.Add(this.cmbWebFlexure);
			this.groupBox16.Controls.Add(this.txtLpf);
			this.groupBox16.Controls.Add(this.lblWebFlexure);
			this.groupBox16.Controls.Add(this.lblLr);
			this.groupBox16.Controls.Add(this.lblLp);
			this.groupBox16.Controls.Add(this.label46);
			this.groupBox16.Controls.Add(this.label48);
			this.groupBox16.Location = new System.Drawing.Point(9, 166);
			this.groupBox16.Name = "groupBox16";
			this.groupBox16.Size = new System.Drawing.Size(523, 141);
			this.groupBox16.TabIndex = 155;
			this.groupBox16.TabStop = false;
			this.groupBox16.Text = "Table B4.1b Element Slenderness for Flexure";
			// 
			// txtLrw
			// 
			this.txtLrw.Location = new System.Drawing.Point(402, 112);
			this.txtLrw.Name = "txtLrw";
			this.txtLrw.ReadOnly = true;
			this.txtLrw.Size = new System.Drawing.Size(87, 20);
			this.txtLrw.TabIndex = 129;
			this.txtLrw.Text = "0.0";
			this.txtLrw.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// cmbFlangeFlexure
			// 
			this.cmbFlangeFlexure.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbFlangeFlexure.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbFlangeFlexure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFlangeFlexure.Items.AddRange(new object[] {
            "Compact Assumed",
            "Compact",
            "Noncompact",
            "Slender"});
			this.cmbFlangeFlexure.Location = new System.Drawing.Point(102, 26);
			this.cmbFlangeFlexure.MaxDropDownItems = 20;
			this.cmbFlangeFlexure.Name = "cmbFlangeFlexure";
			this.cmbFlangeFlexure.Size = new System.Drawing.Size(145, 21);
			this.cmbFlangeFlexure.TabIndex = 154;
			// 
			// txtLpw
			// 
			this.txtLpw.Location = new System.Drawing.Point(259, 111);
			this.txtLpw.Name = "txtLpw";
			this.txtLpw.ReadOnly = true;
			this.txtLpw.Size = new System.Drawing.Size(88, 20);
			this.txtLpw.TabIndex = 128;
			this.txtLpw.Text = "0.0";
			this.txtLpw.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblFlangeFlexure
			// 
			this.lblFlangeFlexure.Location = new System.Drawing.Point(2, 28);
			this.lblFlangeFlexure.Name = "lblFlangeFlexure";
			this.lblFlangeFlexure.Size = new System.Drawing.Size(95, 15);
			this.lblFlangeFlexure.TabIndex = 153;
			this.lblFlangeFlexure.Text = "Flange";
			this.lblFlangeFlexure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtLrf
			// 
			this.txtLrf.Location = new System.Drawing.Point(402, 79);
			this.txtLrf.Name = "txtLrf";
			this.txtLrf.ReadOnly = true;
			this.txtLrf.Size = new System.Drawing.Size(87, 20);
			this.txtLrf.TabIndex = 126;
			this.txtLrf.Text = "0.0";
			this.txtLrf.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// cmbWebFlexure
			// 
			this.cmbWebFlexure.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbWebFlexure.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbWebFlexure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbWebFlexure.Items.AddRange(new object[] {
            "Compact Assumed",
            "Compact",
            "Noncompact",
            "Slender"});
			this.cmbWebFlexure.Location = new System.Drawing.Point(372, 26);
			this.cmbWebFlexure.MaxDropDownItems = 20;
			this.cmbWebFlexure.Name = "cmbWebFlexure";
			this.cmbWebFlexure.Size = new System.Drawing.Size(145, 21);
			this.cmbWebFlexure.TabIndex = 152;
			// 
			// txtLpf
			// 
			this.txtLpf.Location = new System.Drawing.Point(259, 81);
			this.txtLpf.Name = "txtLpf";
			this.txtLpf.ReadOnly = true;
			this.txtLpf.Size = new System.Drawing.Size(88, 20);
			this.txtLpf.TabIndex = 125;
			this.txtLpf.Text = "0.0";
			this.txtLpf.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblWebFlexure
			// 
			this.lblWebFlexure.Location = new System.Drawing.Point(275, 28);
			this.lblWebFlexure.Name = "lblWebFlexure";
			this.lblWebFlexure.Size = new System.Drawing.Size(92, 15);
			this.lblWebFlexure.TabIndex = 151;
			this.lblWebFlexure.Text = "Web";
			this.lblWebFlexure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLr
			// 
			this.lblLr.Location = new System.Drawing.Point(401, 58);
			this.lblLr.Name = "lblLr";
			this.lblLr.Size = new System.Drawing.Size(90, 17);
			this.lblLr.TabIndex = 35;
			this.lblLr.Text = "Lambda_r";
			this.lblLr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblLp
			// 
			this.lblLp.Location = new System.Drawing.Point(262, 58);
			this.lblLp.Name = "lblLp";
			this.lblLp.Size = new System.Drawing.Size(90, 17);
			this.lblLp.TabIndex = 34;
			this.lblLp.Text = "Lambda_p";
			this.lblLp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label46
			// 
			this.label46.Location = new System.Drawing.Point(8, 83);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(243, 17);
			this.label46.TabIndex = 31;
			this.label46.Text = "Limiting Width/Thick Ratios (Flange)";
			this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label48
			// 
			this.label48.Location = new System.Drawing.Point(8, 114);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(239, 17);
			this.label48.TabIndex = 32;
			this.label48.Text = "Limiting Width/Thick Lengthes (Web)";
			this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.txtLrWeb);
			this.groupBox15.Controls.Add(this.txtLrFlang);
			this.groupBox15.Controls.Add(this.label13);
			this.groupBox15.Controls.Add(this.cmbFlangeCompr);
			this.groupBox15.Controls.Add(this.lblFlangeCompr);
			this.groupBox15.Controls.Add(this.cmbWebCompr);
			this.groupBox15.Controls.Add(this.lblWebCompr);
			this.groupBox15.Location = new System.Drawing.Point(9, 69);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(523, 92);
			this.groupBox15.TabIndex = 154;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "Table B4.1a Element Slenderness for Axial Compression";
			// 
			// txtLrWeb
			// 
			this.txtLrWeb.Location = new System.Drawing.Point(370, 59);
			this.txtLrWeb.Name = "txtLrWeb";
			this.txtLrWeb.ReadOnly = true;
			this.txtLrWeb.Size = new System.Drawing.Size(146, 20);
			this.txtLrWeb.TabIndex = 157;
			this.txtLrWeb.Text = "0.0";
			this.txtLrWeb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtLrFlang
			// 
			this.txtLrFlang.Location = new System.Drawing.Point(102, 59);
			this.txtLrFlang.Name = "txtLrFlang";
			this.txtLrFlang.ReadOnly = true;
			this.txtLrFlang.Size = new System.Drawing.Size(145, 20);
			this.txtLrFlang.TabIndex = 156;
			this.txtLrFlang.Text = "0.0";
			this.txtLrFlang.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(2, 59);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(95, 16);
			this.label13.TabIndex = 155;
			this.label13.Text = "Lambda_r";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbFlangeCompr
			// 
			this.cmbFlangeCompr.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbFlangeCompr.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbFlangeCompr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFlangeCompr.Items.AddRange(new object[] {
            "Compact Assumed",
            "Compact",
            "Noncompact",
            "Slender"});
			this.cmbFlangeCompr.Location = new System.Drawing.Point(102, 26);
			this.cmbFlangeCompr.MaxDropDownItems = 20;
			this.cmbFlangeCompr.Name = "cmbFlangeCompr";
			this.cmbFlangeCompr.Size = new System.Drawing.Size(145, 21);
			this.cmbFlangeCompr.TabIndex = 154;
			// 
			// lblFlangeCompr
			// 
			this.lblFlangeCompr.Location = new System.Drawing.Point(2, 28);
			this.lblFlangeCompr.Name = "lblFlangeCompr";
			this.lblFlangeCompr.Size = new System.Drawing.Size(95, 15);
			this.lblFlangeCompr.TabIndex = 153;
			this.lblFlangeCompr.Text = "Flange";
			this.lblFlangeCompr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbWebCompr
			// 
			this.cmbWebCompr.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbWebCompr.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbWebCompr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbWebCompr.Items.AddRange(new object[] {
            "Compact Assumed",
            "Compact",
            "Noncompact",
            "Slender"});
			this.cmbWebCompr.Location = new System.Drawing.Point(372, 24);
			this.cmbWebCompr.MaxDropDownItems = 20;
			this.cmbWebCompr.Name = "cmbWebCompr";
			this.cmbWebCompr.Size = new System.Drawing.Size(145, 21);
			this.cmbWebCompr.TabIndex = 152;
			// 
			// lblWebCompr
			// 
			this.lblWebCompr.Location = new System.Drawing.Point(275, 26);
			this.lblWebCompr.Name = "lblWebCompr";
			this.lblWebCompr.Size = new System.Drawing.Size(92, 16);
			this.lblWebCompr.TabIndex = 151;
			this.lblWebCompr.Text = "Web";
			this.lblWebCompr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.txtD2d1);
			this.groupBox6.Controls.Add(this.label3);
			this.groupBox6.Controls.Add(this.txtD2d2);
			this.groupBox6.Controls.Add(this.label5);
			this.groupBox6.Location = new System.Drawing.Point(12, 391);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(545, 55);
			this.groupBox6.TabIndex = 146;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Chapter D (Tension)";
			// 
			// txtD2d1
			// 
			this.txtD2d1.Location = new System.Drawing.Point(172, 25);
			this.txtD2d1.Name = "txtD2d1";
			this.txtD2d1.ReadOnly = true;
			this.txtD2d1.Size = new System.Drawing.Size(88, 20);
			this.txtD2d1.TabIndex = 124;
			this.txtD2d1.Text = "1.0";
			this.txtD2d1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(17, 26);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(150, 16);
			this.label3.TabIndex = 123;
			this.label3.Text = "Pn=Fy*Ag (D2-1)";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtD2d2
			// 
			this.txtD2d2.Location = new System.Drawing.Point(442, 26);
			this.txtD2d2.Name = "txtD2d2";
			this.txtD2d2.ReadOnly = true;
			this.txtD2d2.Size = new System.Drawing.Size(88, 20);
			this.txtD2d2.TabIndex = 126;
			this.txtD2d2.Text = "1.0";
			this.txtD2d2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(285, 26);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(152, 16);
			this.label5.TabIndex = 125;
			this.label5.Text = "Pn=Fu*Ae (D2-2)";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.chkTauC2d2);
			this.groupBox2.Controls.Add(this.txtC2d2);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Location = new System.Drawing.Point(12, 330);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(545, 53);
			this.groupBox2.TabIndex = 143;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Chapter C";
			// 
			// chkTauC2d2
			// 
			this.chkTauC2d2.AutoSize = true;
			this.chkTauC2d2.Location = new System.Drawing.Point(287, 20);
			this.chkTauC2d2.Name = "chkTauC2d2";
			this.chkTauC2d2.Size = new System.Drawing.Size(150, 17);
			this.chkTauC2d2.TabIndex = 123;
			this.chkTauC2d2.Text = "No reduction (see C2.3(3))";
			this.chkTauC2d2.UseVisualStyleBackColor = true;
			this.chkTauC2d2.CheckedChanged += new System.EventHandler(this.chkTauC2d2_CheckedChanged);
			// 
			// txtC2d2
			// 
			this.txtC2d2.Location = new System.Drawing.Point(172, 18);
			this.txtC2d2.Name = "txtC2d2";
			this.txtC2d2.ReadOnly = true;
			this.txtC2d2.Size = new System.Drawing.Size(88, 20);
			this.txtC2d2.TabIndex = 122;
			this.txtC2d2.Text = "1.0";
			this.txtC2d2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(17, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 15);
			this.label1.TabIndex = 121;
			this.label1.Text = "Tau_b (C2-2)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabE
			// 
			this.tabE.Controls.Add(this.groupBox5);
			this.tabE.Location = new System.Drawing.Point(4, 22);
			this.tabE.Name = "tabE";
			this.tabE.Size = new System.Drawing.Size(566, 453);
			this.tabE.TabIndex = 7;
			this.tabE.Text = "E";
			this.tabE.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.txtPn22E);
			this.groupBox5.Controls.Add(this.lblPn22E);
			this.groupBox5.Controls.Add(this.grpE3);
			this.groupBox5.Controls.Add(this.grpE4);
			this.groupBox5.Controls.Add(this.lblEPnApplicable);
			this.groupBox5.Controls.Add(this.label12);
			this.groupBox5.Controls.Add(this.grpE7);
			this.groupBox5.Controls.Add(this.txtPnE);
			this.groupBox5.Controls.Add(this.lblPnE);
			this.groupBox5.Location = new System.Drawing.Point(10, 18);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(545, 399);
			this.groupBox5.TabIndex = 145;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Chapter E (Compression)";
			// 
			// txtPn22E
			// 
			this.txtPn22E.Location = new System.Drawing.Point(173, 53);
			this.txtPn22E.Name = "txtPn22E";
			this.txtPn22E.ReadOnly = true;
			this.txtPn22E.Size = new System.Drawing.Size(88, 20);
			this.txtPn22E.TabIndex = 161;
			this.txtPn22E.Text = "1.0";
			this.txtPn22E.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblPn22E
			// 
			this.lblPn22E.Location = new System.Drawing.Point(14, 49);
			this.lblPn22E.Name = "lblPn22E";
			this.lblPn22E.Size = new System.Drawing.Size(136, 16);
			this.lblPn22E.TabIndex = 160;
			this.lblPn22E.Text = "Pn_xx (H1.3.a In-plane)";
			this.lblPn22E.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpE3
			// 
			this.grpE3.Controls.Add(this.label17);
			this.grpE3.Controls.Add(this.txtFe22);
			this.grpE3.Controls.Add(this.lblFcr22);
			this.grpE3.Controls.Add(this.txtFcr22);
			this.grpE3.Controls.Add(this.label26);
			this.grpE3.Controls.Add(this.txtE3d4);
			this.grpE3.Controls.Add(this.lblFcrE3);
			this.grpE3.Controls.Add(this.txtFcrE3);
			this.grpE3.Location = new System.Drawing.Point(5, 79);
			this.grpE3.Name = "grpE3";
			this.grpE3.Size = new System.Drawing.Size(535, 86);
			this.grpE3.TabIndex = 159;
			this.grpE3.TabStop = false;
			this.grpE3.Text = "E3. Flexural w/o Slender Elements";
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(282, 55);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(120, 16);
			this.label17.TabIndex = 154;
			this.label17.Text = "Fe_xx";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFe22
			// 
			this.txtFe22.Location = new System.Drawing.Point(440, 55);
			this.txtFe22.Name = "txtFe22";
			this.txtFe22.ReadOnly = true;
			this.txtFe22.Size = new System.Drawing.Size(87, 20);
			this.txtFe22.TabIndex = 155;
			this.txtFe22.Text = "1.0";
			this.txtFe22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblFcr22
			// 
			this.lblFcr22.Location = new System.Drawing.Point(11, 55);
			this.lblFcr22.Name = "lblFcr22";
			this.lblFcr22.Size = new System.Drawing.Size(120, 16);
			this.lblFcr22.TabIndex = 152;
			this.lblFcr22.Text = "Fcr_xx";
			this.lblFcr22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFcr22
			// 
			this.txtFcr22.Location = new System.Drawing.Point(168, 54);
			this.txtFcr22.Name = "txtFcr22";
			this.txtFcr22.ReadOnly = true;
			this.txtFcr22.Size = new System.Drawing.Size(88, 20);
			this.txtFcr22.TabIndex = 153;
			this.txtFcr22.Text = "1.0";
			this.txtFcr22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(282, 26);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(120, 16);
			this.label26.TabIndex = 127;
			this.label26.Text = "Fe (E3-4)";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtE3d4
			// 
			this.txtE3d4.Location = new System.Drawing.Point(440, 26);
			this.txtE3d4.Name = "txtE3d4";
			this.txtE3d4.ReadOnly = true;
			this.txtE3d4.Size = new System.Drawing.Size(87, 20);
			this.txtE3d4.TabIndex = 128;
			this.txtE3d4.Text = "1.0";
			this.txtE3d4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblFcrE3
			// 
			this.lblFcrE3.Location = new System.Drawing.Point(11, 26);
			this.lblFcrE3.Name = "lblFcrE3";
			this.lblFcrE3.Size = new System.Drawing.Size(120, 16);
			this.lblFcrE3.TabIndex = 150;
			this.lblFcrE3.Text = "Fcr (E3)";
			this.lblFcrE3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFcrE3
			// 
			this.txtFcrE3.Location = new System.Drawing.Point(168, 24);
			this.txtFcrE3.Name = "txtFcrE3";
			this.txtFcrE3.ReadOnly = true;
			this.txtFcrE3.Size = new System.Drawing.Size(88, 20);
			this.txtFcrE3.TabIndex = 151;
			this.txtFcrE3.Text = "1.0";
			this.txtFcrE3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// grpE4
			// 
			this.grpE4.Controls.Add(this.txtFeE4);
			this.grpE4.Controls.Add(this.lblFcrE4);
			this.grpE4.Controls.Add(this.txtFcrE4);
			this.grpE4.Controls.Add(this.lblFeE4);
			this.grpE4.Location = new System.Drawing.Point(5, 170);
			this.grpE4.Name = "grpE4";
			this.grpE4.Size = new System.Drawing.Size(535, 66);
			this.grpE4.TabIndex = 158;
			this.grpE4.TabStop = false;
			this.grpE4.Text = "E4. Flexural-Torsional w/o Selender Elements";
			// 
			// txtFeE4
			// 
			this.txtFeE4.Location = new System.Drawing.Point(441, 32);
			this.txtFeE4.Name = "txtFeE4";
			this.txtFeE4.ReadOnly = true;
			this.txtFeE4.Size = new System.Drawing.Size(87, 20);
			this.txtFeE4.TabIndex = 155;
			this.txtFeE4.Text = "1.0";
			this.txtFeE4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblFcrE4
			// 
			this.lblFcrE4.Location = new System.Drawing.Point(12, 30);
			this.lblFcrE4.Name = "lblFcrE4";
			this.lblFcrE4.Size = new System.Drawing.Size(120, 16);
			this.lblFcrE4.TabIndex = 152;
			this.lblFcrE4.Text = "Fcr (E4)";
			this.lblFcrE4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFcrE4
			// 
			this.txtFcrE4.Location = new System.Drawing.Point(169, 29);
			this.txtFcrE4.Name = "txtFcrE4";
			this.txtFcrE4.ReadOnly = true;
			this.txtFcrE4.Size = new System.Drawing.Size(88, 20);
			this.txtFcrE4.TabIndex = 153;
			this.txtFcrE4.Text = "1.0";
			this.txtFcrE4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblFeE4
			// 
			this.lblFeE4.Location = new System.Drawing.Point(283, 32);
			this.lblFeE4.Name = "lblFeE4";
			this.lblFeE4.Size = new System.Drawing.Size(120, 16);
			this.lblFeE4.TabIndex = 154;
			this.lblFeE4.Text = "Fe (E4)";
			this.lblFeE4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblEPnApplicable
			// 
			this.lblEPnApplicable.Location = new System.Drawing.Point(439, 24);
			this.lblEPnApplicable.Name = "lblEPnApplicable";
			this.lblEPnApplicable.Size = new System.Drawing.Size(91, 17);
			this.lblEPnApplicable.TabIndex = 157;
			this.lblEPnApplicable.Text = "E3, E4, E7";
			this.lblEPnApplicable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(287, 24);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(120, 17);
			this.label12.TabIndex = 156;
			this.label12.Text = "Applicable Sections";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpE7
			// 
			this.grpE7.Controls.Add(this.txtE7d222);
			this.grpE7.Controls.Add(this.label21);
			this.grpE7.Controls.Add(this.label36);
			this.grpE7.Controls.Add(this.label33);
			this.grpE7.Controls.Add(this.txtE7d16Qa);
			this.grpE7.Controls.Add(this.txtfE7D2);
			this.grpE7.Controls.Add(this.txtE7d4Qs);
			this.grpE7.Controls.Add(this.txtbeE7D2);
			this.grpE7.Controls.Add(this.lblfE7D2);
			this.grpE7.Controls.Add(this.lblBeE7D2);
			this.grpE7.Controls.Add(this.txtE7d2);
			this.grpE7.Controls.Add(this.label28);
			this.grpE7.Location = new System.Drawing.Point(5, 252);
			this.grpE7.Name = "grpE7";
			this.grpE7.Size = new System.Drawing.Size(535, 135);
			this.grpE7.TabIndex = 149;
			this.grpE7.TabStop = false;
			this.grpE7.Text = "E7. Members with Slender Elements";
			// 
			// txtE7d222
			// 
			this.txtE7d222.Location = new System.Drawing.Point(437, 28);
			this.txtE7d222.Name = "txtE7d222";
			this.txtE7d222.ReadOnly = true;
			this.txtE7d222.Size = new System.Drawing.Size(87, 20);
			this.txtE7d222.TabIndex = 155;
			this.txtE7d222.Text = "1.0";
			this.txtE7d222.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(279, 29);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(120, 16);
			this.label21.TabIndex = 154;
			this.label21.Text = "Fcr_xx";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(280, 88);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(120, 15);
			this.label36.TabIndex = 137;
			this.label36.Text = "Qa (E7-16)";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(12, 94);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(120, 15);
			this.label33.TabIndex = 135;
			this.label33.Text = "Qs (E7.1)";
			this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtE7d16Qa
			// 
			this.txtE7d16Qa.Location = new System.Drawing.Point(437, 92);
			this.txtE7d16Qa.Name = "txtE7d16Qa";
			this.txtE7d16Qa.ReadOnly = true;
			this.txtE7d16Qa.Size = new System.Drawing.Size(88, 20);
			this.txtE7d16Qa.TabIndex = 138;
			this.txtE7d16Qa.Text = "1.0";
			this.txtE7d16Qa.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtfE7D2
			// 
			this.txtfE7D2.Location = new System.Drawing.Point(437, 60);
			this.txtfE7D2.Name = "txtfE7D2";
			this.txtfE7D2.ReadOnly = true;
			this.txtfE7D2.Size = new System.Drawing.Size(88, 20);
			this.txtfE7D2.TabIndex = 153;
			this.txtfE7D2.Text = "1.0";
			this.txtfE7D2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtE7d4Qs
			// 
			this.txtE7d4Qs.Location = new System.Drawing.Point(167, 92);
			this.txtE7d4Qs.Name = "txtE7d4Qs";
			this.txtE7d4Qs.ReadOnly = true;
			this.txtE7d4Qs.Size = new System.Drawing.Size(88, 20);
			this.txtE7d4Qs.TabIndex = 136;
			this.txtE7d4Qs.Text = "1.0";
			this.txtE7d4Qs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtbeE7D2
			// 
			this.txtbeE7D2.Location = new System.Drawing.Point(167, 60);
			this.txtbeE7D2.Name = "txtbeE7D2";
			this.txtbeE7D2.ReadOnly = true;
			this.txtbeE7D2.Size = new System.Drawing.Size(88, 20);
			this.txtbeE7D2.TabIndex = 152;
			this.txtbeE7D2.Text = "1.0";
			this.txtbeE7D2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblfE7D2
			// 
			this.lblfE7D2.Location = new System.Drawing.Point(280, 61);
			this.lblfE7D2.Name = "lblfE7D2";
			this.lblfE7D2.Size = new System.Drawing.Size(152, 15);
			this.lblfE7D2.TabIndex = 141;
			this.lblfE7D2.Text = "f for E7.2";
			this.lblfE7D2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBeE7D2
			// 
			this.lblBeE7D2.Location = new System.Drawing.Point(12, 62);
			this.lblBeE7D2.Name = "lblBeE7D2";
			this.lblBeE7D2.Size = new System.Drawing.Size(150, 16);
			this.lblBeE7D2.TabIndex = 139;
			this.lblBeE7D2.Text = "be (E7.2)";
			this.lblBeE7D2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtE7d2
			// 
			this.txtE7d2.Location = new System.Drawing.Point(167, 29);
			this.txtE7d2.Name = "txtE7d2";
			this.txtE7d2.ReadOnly = true;
			this.txtE7d2.Size = new System.Drawing.Size(88, 20);
			this.txtE7d2.TabIndex = 130;
			this.txtE7d2.Text = "1.0";
			this.txtE7d2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(10, 31);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(120, 16);
			this.label28.TabIndex = 129;
			this.label28.Text = "Fcr (E7-2, 3)";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPnE
			// 
			this.txtPnE.Location = new System.Drawing.Point(172, 23);
			this.txtPnE.Name = "txtPnE";
			this.txtPnE.ReadOnly = true;
			this.txtPnE.Size = new System.Drawing.Size(88, 20);
			this.txtPnE.TabIndex = 132;
			this.txtPnE.Text = "1.0";
			this.txtPnE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblPnE
			// 
			this.lblPnE.Location = new System.Drawing.Point(14, 25);
			this.lblPnE.Name = "lblPnE";
			this.lblPnE.Size = new System.Drawing.Size(136, 16);
			this.lblPnE.TabIndex = 131;
			this.lblPnE.Text = "Pn = Fcr(min) *Ag";
			this.lblPnE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabF
			// 
			this.tabF.Controls.Add(this.groupBox9);
			this.tabF.Location = new System.Drawing.Point(4, 22);
			this.tabF.Name = "tabF";
			this.tabF.Size = new System.Drawing.Size(566, 453);
			this.tabF.TabIndex = 8;
			this.tabF.Text = "F";
			this.tabF.UseVisualStyleBackColor = true;
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.txtMpy);
			this.groupBox9.Controls.Add(this.lblMpy);
			this.groupBox9.Controls.Add(this.txtMpx);
			this.groupBox9.Controls.Add(this.label63);
			this.groupBox9.Controls.Add(this.grpF7);
			this.groupBox9.Controls.Add(this.grpF4);
			this.groupBox9.Controls.Add(this.grpF2);
			this.groupBox9.Controls.Add(this.lblApplicables);
			this.groupBox9.Controls.Add(this.txtMnF6);
			this.groupBox9.Controls.Add(this.label14);
			this.groupBox9.Controls.Add(this.txtCbF1);
			this.groupBox9.Controls.Add(this.lblMnF6);
			this.groupBox9.Controls.Add(this.lblCb);
			this.groupBox9.Controls.Add(this.txtMnF2);
			this.groupBox9.Controls.Add(this.lblMnF2d2);
			this.groupBox9.Location = new System.Drawing.Point(11, 11);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(548, 441);
			this.groupBox9.TabIndex = 136;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Chapter F (Flexure)";
			// 
			// txtMpy
			// 
			this.txtMpy.Location = new System.Drawing.Point(442, 88);
			this.txtMpy.Name = "txtMpy";
			this.txtMpy.ReadOnly = true;
			this.txtMpy.Size = new System.Drawing.Size(87, 20);
			this.txtMpy.TabIndex = 142;
			this.txtMpy.Text = "0.0";
			this.txtMpy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMpy
			// 
			this.lblMpy.Location = new System.Drawing.Point(282, 89);
			this.lblMpy.Name = "lblMpy";
			this.lblMpy.Size = new System.Drawing.Size(120, 17);
			this.lblMpy.TabIndex = 141;
			this.lblMpy.Text = "Mpy (FyZy)";
			this.lblMpy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMpx
			// 
			this.txtMpx.Location = new System.Drawing.Point(178, 89);
			this.txtMpx.Name = "txtMpx";
			this.txtMpx.ReadOnly = true;
			this.txtMpx.Size = new System.Drawing.Size(88, 20);
			this.txtMpx.TabIndex = 140;
			this.txtMpx.Text = "0.0";
			this.txtMpx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label63
			// 
			this.label63.Location = new System.Drawing.Point(12, 88);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(120, 17);
			this.label63.TabIndex = 139;
			this.label63.Text = "Mpx (FyZx)";
			this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpF7
			// 
			this.grpF7.Controls.Add(this.txtF7bey);
			this.grpF7.Controls.Add(this.txtF7bex);
			this.grpF7.Controls.Add(this.label53);
			this.grpF7.Controls.Add(this.label56);
			this.grpF7.Controls.Add(this.lblF7be);
			this.grpF7.Location = new System.Drawing.Point(5, 361);
			this.grpF7.Name = "grpF7";
			this.grpF7.Size = new System.Drawing.Size(538, 66);
			this.grpF7.TabIndex = 138;
			this.grpF7.TabStop = false;
			this.grpF7.Text = "Key Parameters in Section F7";
			// 
			// txtF7bey
			// 
			this.txtF7bey.Location = new System.Drawing.Point(436, 27);
			this.txtF7bey.Name = "txtF7bey";
			this.txtF7bey.ReadOnly = true;
			this.txtF7bey.Size = new System.Drawing.Size(87, 20);
			this.txtF7bey.TabIndex = 131;
			this.txtF7bey.Text = "0.0";
			this.txtF7bey.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtF7bex
			// 
			this.txtF7bex.Location = new System.Drawing.Point(242, 24);
			this.txtF7bex.Name = "txtF7bex";
			this.txtF7bex.ReadOnly = true;
			this.txtF7bex.Size = new System.Drawing.Size(87, 20);
			this.txtF7bex.TabIndex = 130;
			this.txtF7bex.Text = "0.0";
			this.txtF7bex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label53
			// 
			this.label53.Location = new System.Drawing.Point(380, 29);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(47, 16);
			this.label53.TabIndex = 129;
			this.label53.Text = "be_y";
			this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label56
			// 
			this.label56.Location = new System.Drawing.Point(177, 24);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(53, 17);
			this.label56.TabIndex = 128;
			this.label56.Text = "be_x";
			this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblF7be
			// 
			this.lblF7be.Location = new System.Drawing.Point(7, 27);
			this.lblF7be.Name = "lblF7be";
			this.lblF7be.Size = new System.Drawing.Size(129, 16);
			this.lblF7be.TabIndex = 127;
			this.lblF7be.Text = "Effective Width (";
			this.lblF7be.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpF4
			// 
			this.grpF4.Controls.Add(this.txtF4FL);
			this.grpF4.Controls.Add(this.label59);
			this.grpF4.Controls.Add(this.txtF4Fcr);
			this.grpF4.Controls.Add(this.label58);
			this.grpF4.Controls.Add(this.txtF4rt);
			this.grpF4.Controls.Add(this.label57);
			this.grpF4.Controls.Add(this.txtF4aw);
			this.grpF4.Controls.Add(this.label55);
			this.grpF4.Controls.Add(this.txtF4Rpc);
			this.grpF4.Controls.Add(this.label54);
			this.grpF4.Controls.Add(this.txtF4Lr);
			this.grpF4.Controls.Add(this.txtF4Lp);
			this.grpF4.Controls.Add(this.label51);
			this.grpF4.Controls.Add(this.label52);
			this.grpF4.Controls.Add(this.lblF4);
			this.grpF4.Location = new System.Drawing.Point(5, 214);
			this.grpF4.Name = "grpF4";
			this.grpF4.Size = new System.Drawing.Size(538, 140);
			this.grpF4.TabIndex = 137;
			this.grpF4.TabStop = false;
			this.grpF4.Text = "Key Parameters in Section F4";
			// 
			// txtF4FL
			// 
			this.txtF4FL.Location = new System.Drawing.Point(436, 30);
			this.txtF4FL.Name = "txtF4FL";
			this.txtF4FL.ReadOnly = true;
			this.txtF4FL.Size = new System.Drawing.Size(87, 20);
			this.txtF4FL.TabIndex = 143;
			this.txtF4FL.Text = "0.0";
			this.txtF4FL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label59
			// 
			this.label59.Location = new System.Drawing.Point(366, 30);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(61, 17);
			this.label59.TabIndex = 142;
			this.label59.Text = "FL (F4-6)";
			this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtF4Fcr
			// 
			this.txtF4Fcr.Location = new System.Drawing.Point(242, 30);
			this.txtF4Fcr.Name = "txtF4Fcr";
			this.txtF4Fcr.ReadOnly = true;
			this.txtF4Fcr.Size = new System.Drawing.Size(88, 20);
			this.txtF4Fcr.TabIndex = 141;
			this.txtF4Fcr.Text = "0.0";
			this.txtF4Fcr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label58
			// 
			this.label58.Location = new System.Drawing.Point(178, 30);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(70, 17);
			this.label58.TabIndex = 140;
			this.label58.Text = "Fcr (F4-5)";
			this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtF4rt
			// 
			this.txtF4rt.Location = new System.Drawing.Point(242, 104);
			this.txtF4rt.Name = "txtF4rt";
			this.txtF4rt.ReadOnly = true;
			this.txtF4rt.Size = new System.Drawing.Size(88, 20);
			this.txtF4rt.TabIndex = 139;
			this.txtF4rt.Text = "0.0";
			this.txtF4rt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label57
			// 
			this.label57.Location = new System.Drawing.Point(178, 104);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(64, 16);
			this.label57.TabIndex = 138;
			this.label57.Text = "rt (F4-11)";
			this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtF4aw
			// 
			this.txtF4aw.Location = new System.Drawing.Point(436, 104);
			this.txtF4aw.Name = "txtF4aw";
			this.txtF4aw.ReadOnly = true;
			this.txtF4aw.Size = new System.Drawing.Size(87, 20);
			this.txtF4aw.TabIndex = 135;
			this.txtF4aw.Text = "0.0";
			this.txtF4aw.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label55
			// 
			this.label55.Location = new System.Drawing.Point(366, 104);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(63, 16);
			this.label55.TabIndex = 134;
			this.label55.Text = "aw (F4-12)";
			this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtF4Rpc
			// 
			this.txtF4Rpc.Location = new System.Drawing.Point(72, 30);
			this.txtF4Rpc.Name = "txtF4Rpc";
			this.txtF4Rpc.ReadOnly = true;
			this.txtF4Rpc.Size = new System.Drawing.Size(88, 20);
			this.txtF4Rpc.TabIndex = 133;
			this.txtF4Rpc.Text = "0.0";
			this.txtF4Rpc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label54
			// 
			this.label54.Location = new System.Drawing.Point(7, 30);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(62, 17);
			this.label54.TabIndex = 132;
			this.label54.Text = "Rpc";
			this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtF4Lr
			// 
			this.txtF4Lr.Location = new System.Drawing.Point(436, 67);
			this.txtF4Lr.Name = "txtF4Lr";
			this.txtF4Lr.ReadOnly = true;
			this.txtF4Lr.Size = new System.Drawing.Size(87, 20);
			this.txtF4Lr.TabIndex = 131;
			this.txtF4Lr.Text = "0.0";
			this.txtF4Lr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtF4Lp
			// 
			this.txtF4Lp.Location = new System.Drawing.Point(242, 67);
			this.txtF4Lp.Name = "txtF4Lp";
			this.txtF4Lp.ReadOnly = true;
			this.txtF4Lp.Size = new System.Drawing.Size(88, 20);
			this.txtF4Lp.TabIndex = 130;
			this.txtF4Lp.Text = "0.0";
			this.txtF4Lp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label51
			// 
			this.label51.Location = new System.Drawing.Point(366, 67);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(63, 16);
			this.label51.TabIndex = 129;
			this.label51.Text = "Lr (F4-8)";
			this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label52
			// 
			this.label52.Location = new System.Drawing.Point(178, 67);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(60, 16);
			this.label52.TabIndex = 128;
			this.label52.Text = "Lp (F4-7)";
			this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblF4
			// 
			this.lblF4.Location = new System.Drawing.Point(7, 67);
			this.lblF4.Name = "lblF4";
			this.lblF4.Size = new System.Drawing.Size(129, 16);
			this.lblF4.TabIndex = 127;
			this.lblF4.Text = "Limiting Lengthes (";
			this.lblF4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpF2
			// 
			this.grpF2.Controls.Add(this.label47);
			this.grpF2.Controls.Add(this.txtLb);
			this.grpF2.Controls.Add(this.label45);
			this.grpF2.Controls.Add(this.txtF2Lr);
			this.grpF2.Controls.Add(this.txtF2Lp);
			this.grpF2.Controls.Add(this.label49);
			this.grpF2.Controls.Add(this.label50);
			this.grpF2.Controls.Add(this.lblF2);
			this.grpF2.Location = new System.Drawing.Point(5, 118);
			this.grpF2.Name = "grpF2";
			this.grpF2.Size = new System.Drawing.Size(538, 88);
			this.grpF2.TabIndex = 136;
			this.grpF2.TabStop = false;
			this.grpF2.Text = "Key Parameters in Section F2";
			// 
			// label47
			// 
			this.label47.Location = new System.Drawing.Point(342, 55);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(191, 17);
			this.label47.TabIndex = 134;
			this.label47.Text = "Change in Member override data";
			this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtLb
			// 
			this.txtLb.Location = new System.Drawing.Point(242, 55);
			this.txtLb.Name = "txtLb";
			this.txtLb.ReadOnly = true;
			this.txtLb.Size = new System.Drawing.Size(87, 20);
			this.txtLb.TabIndex = 133;
			this.txtLb.Text = "0.0";
			this.txtLb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label45
			// 
			this.label45.Location = new System.Drawing.Point(177, 55);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(53, 16);
			this.label45.TabIndex = 132;
			this.label45.Text = "Lb";
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtF2Lr
			// 
			this.txtF2Lr.Location = new System.Drawing.Point(436, 27);
			this.txtF2Lr.Name = "txtF2Lr";
			this.txtF2Lr.ReadOnly = true;
			this.txtF2Lr.Size = new System.Drawing.Size(87, 20);
			this.txtF2Lr.TabIndex = 131;
			this.txtF2Lr.Text = "0.0";
			this.txtF2Lr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtF2Lp
			// 
			this.txtF2Lp.Location = new System.Drawing.Point(242, 24);
			this.txtF2Lp.Name = "txtF2Lp";
			this.txtF2Lp.ReadOnly = true;
			this.txtF2Lp.Size = new System.Drawing.Size(87, 20);
			this.txtF2Lp.TabIndex = 130;
			this.txtF2Lp.Text = "0.0";
			this.txtF2Lp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label49
			// 
			this.label49.Location = new System.Drawing.Point(370, 29);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(47, 16);
			this.label49.TabIndex = 129;
			this.label49.Text = "Lr";
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label50
			// 
			this.label50.Location = new System.Drawing.Point(177, 24);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(53, 17);
			this.label50.TabIndex = 128;
			this.label50.Text = "Lp";
			this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblF2
			// 
			this.lblF2.Location = new System.Drawing.Point(7, 27);
			this.lblF2.Name = "lblF2";
			this.lblF2.Size = new System.Drawing.Size(129, 16);
			this.lblF2.TabIndex = 127;
			this.lblF2.Text = "Limiting Lengthes (";
			this.lblF2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblApplicables
			// 
			this.lblApplicables.Location = new System.Drawing.Point(179, 23);
			this.lblApplicables.Name = "lblApplicables";
			this.lblApplicables.Size = new System.Drawing.Size(183, 16);
			this.lblApplicables.TabIndex = 135;
			this.lblApplicables.Text = "F1, F2, F6";
			this.lblApplicables.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMnF6
			// 
			this.txtMnF6.Location = new System.Drawing.Point(442, 57);
			this.txtMnF6.Name = "txtMnF6";
			this.txtMnF6.ReadOnly = true;
			this.txtMnF6.Size = new System.Drawing.Size(87, 20);
			this.txtMnF6.TabIndex = 133;
			this.txtMnF6.Text = "0.0";
			this.txtMnF6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(12, 25);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(120, 17);
			this.label14.TabIndex = 134;
			this.label14.Text = "Applicable Sections";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtCbF1
			// 
			this.txtCbF1.Location = new System.Drawing.Point(442, 23);
			this.txtCbF1.Name = "txtCbF1";
			this.txtCbF1.ReadOnly = true;
			this.txtCbF1.Size = new System.Drawing.Size(87, 20);
			this.txtCbF1.TabIndex = 120;
			this.txtCbF1.Text = "0.0";
			this.txtCbF1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMnF6
			// 
			this.lblMnF6.Location = new System.Drawing.Point(282, 58);
			this.lblMnF6.Name = "lblMnF6";
			this.lblMnF6.Size = new System.Drawing.Size(120, 17);
			this.lblMnF6.TabIndex = 130;
			this.lblMnF6.Text = "Mny F6";
			this.lblMnF6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCb
			// 
			this.lblCb.Location = new System.Drawing.Point(375, 26);
			this.lblCb.Name = "lblCb";
			this.lblCb.Size = new System.Drawing.Size(59, 16);
			this.lblCb.TabIndex = 41;
			this.lblCb.Text = "Cb (F1-1)";
			this.lblCb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMnF2
			// 
			this.txtMnF2.Location = new System.Drawing.Point(178, 58);
			this.txtMnF2.Name = "txtMnF2";
			this.txtMnF2.ReadOnly = true;
			this.txtMnF2.Size = new System.Drawing.Size(88, 20);
			this.txtMnF2.TabIndex = 123;
			this.txtMnF2.Text = "0.0";
			this.txtMnF2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMnF2d2
			// 
			this.lblMnF2d2.Location = new System.Drawing.Point(12, 57);
			this.lblMnF2d2.Name = "lblMnF2d2";
			this.lblMnF2d2.Size = new System.Drawing.Size(120, 17);
			this.lblMnF2d2.TabIndex = 30;
			this.lblMnF2d2.Text = "Mnx F2";
			this.lblMnF2d2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabG
			// 
			this.tabG.Controls.Add(this.groupBox11);
			this.tabG.Location = new System.Drawing.Point(4, 22);
			this.tabG.Name = "tabG";
			this.tabG.Size = new System.Drawing.Size(566, 453);
			this.tabG.TabIndex = 4;
			this.tabG.Text = "G";
			this.tabG.UseVisualStyleBackColor = true;
			this.tabG.Click += new System.EventHandler(this.tabF_Click);
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.lblApplicableG);
			this.groupBox11.Controls.Add(this.label31);
			this.groupBox11.Controls.Add(this.groupBox22);
			this.groupBox11.Controls.Add(this.groupBox21);
			this.groupBox11.Location = new System.Drawing.Point(11, 14);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(548, 379);
			this.groupBox11.TabIndex = 138;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "Chapter G (Shear)";
			// 
			// lblApplicableG
			// 
			this.lblApplicableG.Location = new System.Drawing.Point(182, 29);
			this.lblApplicableG.Name = "lblApplicableG";
			this.lblApplicableG.Size = new System.Drawing.Size(349, 17);
			this.lblApplicableG.TabIndex = 138;
			this.lblApplicableG.Text = "G";
			this.lblApplicableG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(15, 29);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(133, 16);
			this.label31.TabIndex = 137;
			this.label31.Text = "Applicable Sections";
			this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox22
			// 
			this.groupBox22.Controls.Add(this.label7);
			this.groupBox22.Controls.Add(this.txtVrVcx);
			this.groupBox22.Controls.Add(this.label22);
			this.groupBox22.Controls.Add(this.label25);
			this.groupBox22.Controls.Add(this.txtAwx);
			this.groupBox22.Controls.Add(this.txtVnx);
			this.groupBox22.Controls.Add(this.txtGvx);
			this.groupBox22.Controls.Add(this.lblVnx);
			this.groupBox22.Controls.Add(this.txtCvx);
			this.groupBox22.Controls.Add(this.label35);
			this.groupBox22.Controls.Add(this.label37);
			this.groupBox22.Controls.Add(this.txtPhivx);
			this.groupBox22.Controls.Add(this.txtKvx);
			this.groupBox22.Controls.Add(this.label38);
			this.groupBox22.Location = new System.Drawing.Point(5, 211);
			this.groupBox22.Name = "groupBox22";
			this.groupBox22.Size = new System.Drawing.Size(538, 143);
			this.groupBox22.TabIndex = 136;
			this.groupBox22.TabStop = false;
			this.groupBox22.Text = "Shear (Vx or V2) in the weak axis (G7/G2.1)";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(290, 82);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(120, 16);
			this.label7.TabIndex = 139;
			this.label7.Text = "Cv";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtVrVcx
			// 
			this.txtVrVcx.Location = new System.Drawing.Point(174, 24);
			this.txtVrVcx.Name = "txtVrVcx";
			this.txtVrVcx.ReadOnly = true;
			this.txtVrVcx.Size = new System.Drawing.Size(88, 20);
			this.txtVrVcx.TabIndex = 148;
			this.txtVrVcx.Text = "0.0";
			this.txtVrVcx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(11, 82);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(120, 16);
			this.label22.TabIndex = 137;
			this.label22.Text = "Aw";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(13, 24);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(131, 16);
			this.label25.TabIndex = 147;
			this.label25.Text = "Vr/Vc";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtAwx
			// 
			this.txtAwx.Location = new System.Drawing.Point(176, 81);
			this.txtAwx.Name = "txtAwx";
			this.txtAwx.ReadOnly = true;
			this.txtAwx.Size = new System.Drawing.Size(87, 20);
			this.txtAwx.TabIndex = 138;
			this.txtAwx.Text = "0.0";
			this.txtAwx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtVnx
			// 
			this.txtVnx.Location = new System.Drawing.Point(440, 24);
			this.txtVnx.Name = "txtVnx";
			this.txtVnx.ReadOnly = true;
			this.txtVnx.Size = new System.Drawing.Size(87, 20);
			this.txtVnx.TabIndex = 136;
			this.txtVnx.Text = "0.0";
			this.txtVnx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtGvx
			// 
			this.txtGvx.Location = new System.Drawing.Point(440, 109);
			this.txtGvx.Name = "txtGvx";
			this.txtGvx.ReadOnly = true;
			this.txtGvx.Size = new System.Drawing.Size(87, 20);
			this.txtGvx.TabIndex = 146;
			this.txtGvx.Text = "1.67";
			this.txtGvx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblVnx
			// 
			this.lblVnx.Location = new System.Drawing.Point(290, 24);
			this.lblVnx.Name = "lblVnx";
			this.lblVnx.Size = new System.Drawing.Size(120, 16);
			this.lblVnx.TabIndex = 135;
			this.lblVnx.Text = "Vn (G2-1)";
			this.lblVnx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtCvx
			// 
			this.txtCvx.Location = new System.Drawing.Point(439, 79);
			this.txtCvx.Name = "txtCvx";
			this.txtCvx.ReadOnly = true;
			this.txtCvx.Size = new System.Drawing.Size(88, 20);
			this.txtCvx.TabIndex = 140;
			this.txtCvx.Text = "0.0";
			this.txtCvx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(291, 113);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(120, 15);
			this.label35.TabIndex = 145;
			this.label35.Text = "Omega_v";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label37
			// 
			this.label37.Location = new System.Drawing.Point(13, 54);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(120, 15);
			this.label37.TabIndex = 141;
			this.label37.Text = "Kv";
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPhivx
			// 
			this.txtPhivx.Location = new System.Drawing.Point(177, 112);
			this.txtPhivx.Name = "txtPhivx";
			this.txtPhivx.ReadOnly = true;
			this.txtPhivx.Size = new System.Drawing.Size(87, 20);
			this.txtPhivx.TabIndex = 144;
			this.txtPhivx.Text = "0.9";
			this.txtPhivx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtKvx
			// 
			this.txtKvx.Location = new System.Drawing.Point(174, 52);
			this.txtKvx.Name = "txtKvx";
			this.txtKvx.Size = new System.Drawing.Size(88, 20);
			this.txtKvx.TabIndex = 142;
			this.txtKvx.Text = "1.2";
			this.txtKvx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label38
			// 
			this.label38.Location = new System.Drawing.Point(12, 113);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(120, 15);
			this.label38.TabIndex = 143;
			this.label38.Text = "Phi_v";
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox21
			// 
			this.groupBox21.Controls.Add(this.label29);
			this.groupBox21.Controls.Add(this.txtVrVcy);
			this.groupBox21.Controls.Add(this.label15);
			this.groupBox21.Controls.Add(this.label10);
			this.groupBox21.Controls.Add(this.txtAwy);
			this.groupBox21.Controls.Add(this.txtVny);
			this.groupBox21.Controls.Add(this.txtGvy);
			this.groupBox21.Controls.Add(this.lblVny);
			this.groupBox21.Controls.Add(this.txtCvy);
			this.groupBox21.Controls.Add(this.label32);
			this.groupBox21.Controls.Add(this.label30);
			this.groupBox21.Controls.Add(this.txtPhivy);
			this.groupBox21.Controls.Add(this.txtKvy);
			this.groupBox21.Controls.Add(this.label34);
			this.groupBox21.Location = new System.Drawing.Point(5, 61);
			this.groupBox21.Name = "groupBox21";
			this.groupBox21.Size = new System.Drawing.Size(538, 145);
			this.groupBox21.TabIndex = 135;
			this.groupBox21.TabStop = false;
			this.groupBox21.Text = "Shear (Vy or V3) in the plane of web or strong axis (G2.1/G5)";
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(289, 86);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(120, 15);
			this.label29.TabIndex = 125;
			this.label29.Text = "Cv";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtVrVcy
			// 
			this.txtVrVcy.Location = new System.Drawing.Point(173, 28);
			this.txtVrVcy.Name = "txtVrVcy";
			this.txtVrVcy.ReadOnly = true;
			this.txtVrVcy.Size = new System.Drawing.Size(88, 20);
			this.txtVrVcy.TabIndex = 134;
			this.txtVrVcy.Text = "0.0";
			this.txtVrVcy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(10, 86);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(120, 15);
			this.label15.TabIndex = 123;
			this.label15.Text = "Aw";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(12, 28);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(131, 15);
			this.label10.TabIndex = 133;
			this.label10.Text = "Vr/Vc";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtAwy
			// 
			this.txtAwy.Location = new System.Drawing.Point(175, 85);
			this.txtAwy.Name = "txtAwy";
			this.txtAwy.ReadOnly = true;
			this.txtAwy.Size = new System.Drawing.Size(87, 20);
			this.txtAwy.TabIndex = 124;
			this.txtAwy.Text = "0.0";
			this.txtAwy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtVny
			// 
			this.txtVny.Location = new System.Drawing.Point(439, 28);
			this.txtVny.Name = "txtVny";
			this.txtVny.ReadOnly = true;
			this.txtVny.Size = new System.Drawing.Size(88, 20);
			this.txtVny.TabIndex = 122;
			this.txtVny.Text = "0.0";
			this.txtVny.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtGvy
			// 
			this.txtGvy.Location = new System.Drawing.Point(439, 113);
			this.txtGvy.Name = "txtGvy";
			this.txtGvy.ReadOnly = true;
			this.txtGvy.Size = new System.Drawing.Size(88, 20);
			this.txtGvy.TabIndex = 132;
			this.txtGvy.Text = "1.67";
			this.txtGvy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblVny
			// 
			this.lblVny.Location = new System.Drawing.Point(289, 28);
			this.lblVny.Name = "lblVny";
			this.lblVny.Size = new System.Drawing.Size(120, 15);
			this.lblVny.TabIndex = 121;
			this.lblVny.Text = "Vn (G2-1)";
			this.lblVny.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtCvy
			// 
			this.txtCvy.Location = new System.Drawing.Point(438, 82);
			this.txtCvy.Name = "txtCvy";
			this.txtCvy.ReadOnly = true;
			this.txtCvy.Size = new System.Drawing.Size(88, 20);
			this.txtCvy.TabIndex = 126;
			this.txtCvy.Text = "0.0";
			this.txtCvy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(290, 116);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(120, 16);
			this.label32.TabIndex = 131;
			this.label32.Text = "Omega_v";
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(12, 55);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(156, 18);
			this.label30.TabIndex = 127;
			this.label30.Text = "Kv (G2-6)";
			this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPhivy
			// 
			this.txtPhivy.Location = new System.Drawing.Point(176, 115);
			this.txtPhivy.Name = "txtPhivy";
			this.txtPhivy.ReadOnly = true;
			this.txtPhivy.Size = new System.Drawing.Size(87, 20);
			this.txtPhivy.TabIndex = 130;
			this.txtPhivy.Text = "0.9";
			this.txtPhivy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtKvy
			// 
			this.txtKvy.Location = new System.Drawing.Point(173, 55);
			this.txtKvy.Name = "txtKvy";
			this.txtKvy.Size = new System.Drawing.Size(88, 20);
			this.txtKvy.TabIndex = 128;
			this.txtKvy.Text = "5.0";
			this.txtKvy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(11, 116);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(120, 16);
			this.label34.TabIndex = 129;
			this.label34.Text = "Phi_v";
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabH
			// 
			this.tabH.Controls.Add(this.btnDataExport);
			this.tabH.Controls.Add(this.groupBox10);
			this.tabH.Location = new System.Drawing.Point(4, 22);
			this.tabH.Name = "tabH";
			this.tabH.Size = new System.Drawing.Size(566, 453);
			this.tabH.TabIndex = 9;
			this.tabH.Text = "H";
			this.tabH.UseVisualStyleBackColor = true;
			// 
			// btnDataExport
			// 
			this.btnDataExport.Location = new System.Drawing.Point(47, 419);
			this.btnDataExport.Name = "btnDataExport";
			this.btnDataExport.Size = new System.Drawing.Size(471, 23);
			this.btnDataExport.TabIndex = 138;
			this.btnDataExport.Text = "Data Export to Text File";
			this.btnDataExport.UseVisualStyleBackColor = true;
			this.btnDataExport.Click += new System.EventHandler(this.btnDataExport_Click);
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.lblApplicableH);
			this.groupBox10.Controls.Add(this.label41);
			this.groupBox10.Controls.Add(this.lblBlank2);
			this.groupBox10.Controls.Add(this.txtBlank2);
			this.groupBox10.Controls.Add(this.txtH1d1);
			this.groupBox10.Controls.Add(this.label23);
			this.groupBox10.Controls.Add(this.lblBlank);
			this.groupBox10.Controls.Add(this.txtBlank);
			this.groupBox10.Controls.Add(this.lblURComment);
			this.groupBox10.Controls.Add(this.groupBox8);
			this.groupBox10.Controls.Add(this.grpH3);
			this.groupBox10.Controls.Add(this.txtH1UR);
			this.groupBox10.Controls.Add(this.lblH1UR);
			this.groupBox10.Controls.Add(this.txtTTc);
			this.groupBox10.Controls.Add(this.lblTTc);
			this.groupBox10.Controls.Add(this.txtVyVcy);
			this.groupBox10.Controls.Add(this.lblVyVcy);
			this.groupBox10.Controls.Add(this.txtVrxVcx);
			this.groupBox10.Controls.Add(this.lbVxVcx);
			this.groupBox10.Controls.Add(this.txtURmax);
			this.groupBox10.Controls.Add(this.lblUR);
			this.groupBox10.Controls.Add(this.txtMryMcy);
			this.groupBox10.Controls.Add(this.LblMryMcy);
			this.groupBox10.Controls.Add(this.txtMrxMcx);
			this.groupBox10.Controls.Add(this.lblMrxMcx);
			this.groupBox10.Controls.Add(this.txtPrPc);
			this.groupBox10.Controls.Add(this.lblPrPc);
			this.groupBox10.Location = new System.Drawing.Point(5, 13);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(548, 400);
			this.groupBox10.TabIndex = 137;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Chapter H (Combined Forces)";
			// 
			// lblApplicableH
			// 
			this.lblApplicableH.Location = new System.Drawing.Point(181, 23);
			this.lblApplicableH.Name = "lblApplicableH";
			this.lblApplicableH.Size = new System.Drawing.Size(348, 17);
			this.lblApplicableH.TabIndex = 149;
			this.lblApplicableH.Text = "H";
			this.lblApplicableH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label41
			// 
			this.label41.Location = new System.Drawing.Point(13, 23);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(134, 16);
			this.label41.TabIndex = 148;
			this.label41.Text = "Applicable Sections";
			this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBlank2
			// 
			this.lblBlank2.Location = new System.Drawing.Point(292, 186);
			this.lblBlank2.Name = "lblBlank2";
			this.lblBlank2.Size = new System.Drawing.Size(120, 16);
			this.lblBlank2.TabIndex = 147;
			this.lblBlank2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtBlank2
			// 
			this.txtBlank2.Location = new System.Drawing.Point(442, 186);
			this.txtBlank2.Name = "txtBlank2";
			this.txtBlank2.ReadOnly = true;
			this.txtBlank2.Size = new System.Drawing.Size(87, 20);
			this.txtBlank2.TabIndex = 146;
			this.txtBlank2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtH1d1
			// 
			this.txtH1d1.Location = new System.Drawing.Point(178, 214);
			this.txtH1d1.Name = "txtH1d1";
			this.txtH1d1.ReadOnly = true;
			this.txtH1d1.Size = new System.Drawing.Size(88, 20);
			this.txtH1d1.TabIndex = 145;
			this.txtH1d1.Text = "1.0";
			this.txtH1d1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(13, 218);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(120, 15);
			this.label23.TabIndex = 144;
			this.label23.Text = "UR (H1.1)";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBlank
			// 
			this.lblBlank.Location = new System.Drawing.Point(292, 216);
			this.lblBlank.Name = "lblBlank";
			this.lblBlank.Size = new System.Drawing.Size(120, 15);
			this.lblBlank.TabIndex = 143;
			this.lblBlank.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtBlank
			// 
			this.txtBlank.Location = new System.Drawing.Point(442, 216);
			this.txtBlank.Name = "txtBlank";
			this.txtBlank.ReadOnly = true;
			this.txtBlank.Size = new System.Drawing.Size(87, 20);
			this.txtBlank.TabIndex = 142;
			this.txtBlank.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblURComment
			// 
			this.lblURComment.Location = new System.Drawing.Point(288, 53);
			this.lblURComment.Name = "lblURComment";
			this.lblURComment.Size = new System.Drawing.Size(241, 16);
			this.lblURComment.TabIndex = 141;
			this.lblURComment.Text = "for the given location in the Forces tab";
			this.lblURComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.nudNOPoints);
			this.groupBox8.Controls.Add(this.label2);
			this.groupBox8.Controls.Add(this.btnURMember);
			this.groupBox8.Location = new System.Drawing.Point(5, 328);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(524, 60);
			this.groupBox8.TabIndex = 140;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "View UCmax Along Member";
			// 
			// nudNOPoints
			// 
			this.nudNOPoints.Location = new System.Drawing.Point(234, 26);
			this.nudNOPoints.Maximum = new decimal(new int[] {
            101,
            0,
            0,
            0});
			this.nudNOPoints.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.nudNOPoints.Name = "nudNOPoints";
			this.nudNOPoints.Size = new System.Drawing.Size(68, 20);
			this.nudNOPoints.TabIndex = 136;
			this.nudNOPoints.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudNOPoints.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 27);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(239, 23);
			this.label2.TabIndex = 135;
			this.label2.Text = "Number of View Points along Member";
			// 
			// btnURMember
			// 
			this.btnURMember.Location = new System.Drawing.Point(352, 23);
			this.btnURMember.Name = "btnURMember";
			this.btnURMember.Size = new System.Drawing.Size(156, 22);
			this.btnURMember.TabIndex = 130;
			this.btnURMember.Text = "View";
			this.btnURMember.UseVisualStyleBackColor = true;
			this.btnURMember.Click += new System.EventHandler(this.btnURMember_Click);
			// 
			// grpH3
			// 
			this.grpH3.Controls.Add(this.txtH3Fcr);
			this.grpH3.Controls.Add(this.lblH3Fcr);
			this.grpH3.Controls.Add(this.txtH3UR);
			this.grpH3.Controls.Add(this.lblUCH3);
			this.grpH3.Location = new System.Drawing.Point(5, 251);
			this.grpH3.Name = "grpH3";
			this.grpH3.Size = new System.Drawing.Size(538, 64);
			this.grpH3.TabIndex = 139;
			this.grpH3.TabStop = false;
			this.grpH3.Text = "H3. Combined Torison, Flexure, shear, and Axial Force";
			// 
			// txtH3Fcr
			// 
			this.txtH3Fcr.Location = new System.Drawing.Point(437, 29);
			this.txtH3Fcr.Name = "txtH3Fcr";
			this.txtH3Fcr.ReadOnly = true;
			this.txtH3Fcr.Size = new System.Drawing.Size(87, 20);
			this.txtH3Fcr.TabIndex = 142;
			this.txtH3Fcr.Text = "1.0";
			this.txtH3Fcr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblH3Fcr
			// 
			this.lblH3Fcr.Location = new System.Drawing.Point(272, 29);
			this.lblH3Fcr.Name = "lblH3Fcr";
			this.lblH3Fcr.Size = new System.Drawing.Size(120, 16);
			this.lblH3Fcr.TabIndex = 141;
			this.lblH3Fcr.Text = "Fcr (H3)";
			this.lblH3Fcr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtH3UR
			// 
			this.txtH3UR.Location = new System.Drawing.Point(173, 29);
			this.txtH3UR.Name = "txtH3UR";
			this.txtH3UR.ReadOnly = true;
			this.txtH3UR.Size = new System.Drawing.Size(88, 20);
			this.txtH3UR.TabIndex = 140;
			this.txtH3UR.Text = "1.0";
			this.txtH3UR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblUCH3
			// 
			this.lblUCH3.Location = new System.Drawing.Point(8, 29);
			this.lblUCH3.Name = "lblUCH3";
			this.lblUCH3.Size = new System.Drawing.Size(120, 16);
			this.lblUCH3.TabIndex = 139;
			this.lblUCH3.Text = "UC (H3)";
			this.lblUCH3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtH1UR
			// 
			this.txtH1UR.Location = new System.Drawing.Point(178, 183);
			this.txtH1UR.Name = "txtH1UR";
			this.txtH1UR.ReadOnly = true;
			this.txtH1UR.Size = new System.Drawing.Size(88, 20);
			this.txtH1UR.TabIndex = 138;
			this.txtH1UR.Text = "1.0";
			this.txtH1UR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblH1UR
			// 
			this.lblH1UR.Location = new System.Drawing.Point(13, 186);
			this.lblH1UR.Name = "lblH1UR";
			this.lblH1UR.Size = new System.Drawing.Size(120, 16);
			this.lblH1UR.TabIndex = 137;
			this.lblH1UR.Text = "UR (H1)";
			this.lblH1UR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtTTc
			// 
			this.txtTTc.Location = new System.Drawing.Point(442, 87);
			this.txtTTc.Name = "txtTTc";
			this.txtTTc.ReadOnly = true;
			this.txtTTc.Size = new System.Drawing.Size(87, 20);
			this.txtTTc.TabIndex = 136;
			this.txtTTc.Text = "0.0";
			this.txtTTc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblTTc
			// 
			this.lblTTc.Location = new System.Drawing.Point(291, 87);
			this.lblTTc.Name = "lblTTc";
			this.lblTTc.Size = new System.Drawing.Size(138, 15);
			this.lblTTc.TabIndex = 135;
			this.lblTTc.Text = "T/Tc";
			this.lblTTc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtVyVcy
			// 
			this.txtVyVcy.Location = new System.Drawing.Point(442, 151);
			this.txtVyVcy.Name = "txtVyVcy";
			this.txtVyVcy.ReadOnly = true;
			this.txtVyVcy.Size = new System.Drawing.Size(87, 20);
			this.txtVyVcy.TabIndex = 134;
			this.txtVyVcy.Text = "0.0";
			this.txtVyVcy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblVyVcy
			// 
			this.lblVyVcy.Location = new System.Drawing.Point(292, 153);
			this.lblVyVcy.Name = "lblVyVcy";
			this.lblVyVcy.Size = new System.Drawing.Size(120, 15);
			this.lblVyVcy.TabIndex = 133;
			this.lblVyVcy.Text = "Vy/Vcy";
			this.lblVyVcy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtVrxVcx
			// 
			this.txtVrxVcx.Location = new System.Drawing.Point(178, 151);
			this.txtVrxVcx.Name = "txtVrxVcx";
			this.txtVrxVcx.ReadOnly = true;
			this.txtVrxVcx.Size = new System.Drawing.Size(88, 20);
			this.txtVrxVcx.TabIndex = 132;
			this.txtVrxVcx.Text = "0.0";
			this.txtVrxVcx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lbVxVcx
			// 
			this.lbVxVcx.Location = new System.Drawing.Point(13, 154);
			this.lbVxVcx.Name = "lbVxVcx";
			this.lbVxVcx.Size = new System.Drawing.Size(120, 16);
			this.lbVxVcx.TabIndex = 131;
			this.lbVxVcx.Text = "Vx/Vcx";
			this.lbVxVcx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtURmax
			// 
			this.txtURmax.Location = new System.Drawing.Point(178, 49);
			this.txtURmax.Name = "txtURmax";
			this.txtURmax.ReadOnly = true;
			this.txtURmax.Size = new System.Drawing.Size(88, 20);
			this.txtURmax.TabIndex = 127;
			this.txtURmax.Text = "1.0";
			this.txtURmax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblUR
			// 
			this.lblUR.Location = new System.Drawing.Point(13, 53);
			this.lblUR.Name = "lblUR";
			this.lblUR.Size = new System.Drawing.Size(147, 15);
			this.lblUR.TabIndex = 126;
			this.lblUR.Text = "UCmax";
			this.lblUR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMryMcy
			// 
			this.txtMryMcy.Location = new System.Drawing.Point(442, 119);
			this.txtMryMcy.Name = "txtMryMcy";
			this.txtMryMcy.ReadOnly = true;
			this.txtMryMcy.Size = new System.Drawing.Size(87, 20);
			this.txtMryMcy.TabIndex = 125;
			this.txtMryMcy.Text = "0.0";
			this.txtMryMcy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LblMryMcy
			// 
			this.LblMryMcy.Location = new System.Drawing.Point(292, 120);
			this.LblMryMcy.Name = "LblMryMcy";
			this.LblMryMcy.Size = new System.Drawing.Size(120, 16);
			this.LblMryMcy.TabIndex = 124;
			this.LblMryMcy.Text = "Mry/Mcy";
			this.LblMryMcy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMrxMcx
			// 
			this.txtMrxMcx.Location = new System.Drawing.Point(178, 119);
			this.txtMrxMcx.Name = "txtMrxMcx";
			this.txtMrxMcx.ReadOnly = true;
			this.txtMrxMcx.Size = new System.Drawing.Size(88, 20);
			this.txtMrxMcx.TabIndex = 123;
			this.txtMrxMcx.Text = "0.0";
			this.txtMrxMcx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMrxMcx
			// 
			this.lblMrxMcx.Location = new System.Drawing.Point(13, 122);
			this.lblMrxMcx.Name = "lblMrxMcx";
			this.lblMrxMcx.Size = new System.Drawing.Size(120, 16);
			this.lblMrxMcx.TabIndex = 122;
			this.lblMrxMcx.Text = "Mrx/Mcx";
			this.lblMrxMcx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPrPc
			// 
			this.txtPrPc.Location = new System.Drawing.Point(178, 85);
			this.txtPrPc.Name = "txtPrPc";
			this.txtPrPc.ReadOnly = true;
			this.txtPrPc.Size = new System.Drawing.Size(88, 20);
			this.txtPrPc.TabIndex = 121;
			this.txtPrPc.Text = "0.0";
			this.txtPrPc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblPrPc
			// 
			this.lblPrPc.Location = new System.Drawing.Point(13, 86);
			this.lblPrPc.Name = "lblPrPc";
			this.lblPrPc.Size = new System.Drawing.Size(164, 15);
			this.lblPrPc.TabIndex = 42;
			this.lblPrPc.Text = "Pr/Pc (+ tension - comp)";
			this.lblPrPc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbMember
			// 
			this.cmbMember.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbMember.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbMember.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMember.Location = new System.Drawing.Point(80, 8);
			this.cmbMember.MaxDropDownItems = 20;
			this.cmbMember.Name = "cmbMember";
			this.cmbMember.Size = new System.Drawing.Size(120, 21);
			this.cmbMember.Sorted = true;
			this.cmbMember.TabIndex = 85;
			this.cmbMember.SelectedIndexChanged += new System.EventHandler(this.cmbMember_SelectedIndexChanged);
			// 
			// btnMember
			// 
			this.btnMember.Location = new System.Drawing.Point(8, 8);
			this.btnMember.Name = "btnMember";
			this.btnMember.Size = new System.Drawing.Size(64, 24);
			this.btnMember.TabIndex = 84;
			this.btnMember.Text = "Member";
			this.btnMember.Click += new System.EventHandler(this.btnMember_Click);
			// 
			// btnApply
			// 
			this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnApply.Location = new System.Drawing.Point(240, 533);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(110, 25);
			this.btnApply.TabIndex = 5;
			this.btnApply.Text = "&Done";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click1);
			// 
			// nudLoadStep
			// 
			this.nudLoadStep.Location = new System.Drawing.Point(280, 8);
			this.nudLoadStep.Name = "nudLoadStep";
			this.nudLoadStep.Size = new System.Drawing.Size(104, 20);
			this.nudLoadStep.TabIndex = 90;
			this.nudLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudLoadStep.ValueChanged += new System.EventHandler(this.nudLoadStep_ValueChanged);
			// 
			// label39
			// 
			this.label39.Location = new System.Drawing.Point(216, 8);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(64, 16);
			this.label39.TabIndex = 91;
			this.label39.Text = "Load Step";
			this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label61
			// 
			this.label61.Location = new System.Drawing.Point(401, 10);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(71, 16);
			this.label61.TabIndex = 92;
			this.label61.Text = "Max LS =";
			this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMaxLS
			// 
			this.txtMaxLS.Location = new System.Drawing.Point(464, 10);
			this.txtMaxLS.Name = "txtMaxLS";
			this.txtMaxLS.ReadOnly = true;
			this.txtMaxLS.Size = new System.Drawing.Size(107, 20);
			this.txtMaxLS.TabIndex = 120;
			this.txtMaxLS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// FrmMemberCodeCheckAiscI
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnApply;
			this.ClientSize = new System.Drawing.Size(598, 568);
			this.Controls.Add(this.txtMaxLS);
			this.Controls.Add(this.label61);
			this.Controls.Add(this.tabIR);
			this.Controls.Add(this.cmbMember);
			this.Controls.Add(this.btnMember);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.nudLoadStep);
			this.Controls.Add(this.label39);
			this.Name = "FrmMemberCodeCheckAiscI";
			this.Text = "AISC 360/10 (14th ed., 2010) Code Check (Individual Member)";
			this.Load += new System.EventHandler(this.FrmMemberCodeCheckAiscI_Load);
			this.tabIR.ResumeLayout(false);
			this.tabParameters.ResumeLayout(false);
			this.grpSpecial.ResumeLayout(false);
			this.grpSpecial.PerformLayout();
			this.groupBox17.ResumeLayout(false);
			this.groupBox17.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudLsGravity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLsDeadLoad)).EndInit();
			this.tabProperties.ResumeLayout(false);
			this.groupBox14.ResumeLayout(false);
			this.groupBox14.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.grpSecProp.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.groupBox12.PerformLayout();
			this.tabForces.ResumeLayout(false);
			this.tabForces.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabBCD.ResumeLayout(false);
			this.groupBox18.ResumeLayout(false);
			this.groupBox18.PerformLayout();
			this.groupBox16.ResumeLayout(false);
			this.groupBox16.PerformLayout();
			this.groupBox15.ResumeLayout(false);
			this.groupBox15.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tabE.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.grpE3.ResumeLayout(false);
			this.grpE3.PerformLayout();
			this.grpE4.ResumeLayout(false);
			this.grpE4.PerformLayout();
			this.grpE7.ResumeLayout(false);
			this.grpE7.PerformLayout();
			this.tabF.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.grpF7.ResumeLayout(false);
			this.grpF7.PerformLayout();
			this.grpF4.ResumeLayout(false);
			this.grpF4.PerformLayout();
			this.grpF2.ResumeLayout(false);
			this.grpF2.PerformLayout();
			this.tabG.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.groupBox22.ResumeLayout(false);
			this.groupBox22.PerformLayout();
			this.groupBox21.ResumeLayout(false);
			this.groupBox21.PerformLayout();
			this.tabH.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.groupBox10.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudNOPoints)).EndInit();
			this.grpH3.ResumeLayout(false);
			this.grpH3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLoadStep)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

    }
}
