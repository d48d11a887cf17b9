namespace com.solvetix.CapView.CodeCheck
{
    partial class FrmMemberCodeCheckASCE10I : FrmIndividualCodeCheck
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.lblLoadStep = new System.Windows.Forms.Label();
            this.lblHoopStress = new System.Windows.Forms.Label();
            this.txtMaxLS = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.tabIR = new System.Windows.Forms.TabControl();
            this.tabParameters = new System.Windows.Forms.TabPage();
            this.grpSpecial = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtASIF = new System.Windows.Forms.TextBox();
            this.btnSaveFactors = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnResetFactors = new System.Windows.Forms.Button();
            this.txtGravityLfASD = new System.Windows.Forms.TextBox();
            this.lblASDFactors = new System.Windows.Forms.Label();
            this.txtLiveLfASD = new System.Windows.Forms.TextBox();
            this.txtDeadLfASD = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.nudLsGravity = new System.Windows.Forms.NumericUpDown();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.nudLsDeadLoad = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.tabProperties = new System.Windows.Forms.TabPage();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.txtLengthM = new System.Windows.Forms.TextBox();
            this.lblLength = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtLz = new System.Windows.Forms.TextBox();
            this.txtRz = new System.Windows.Forms.TextBox();
            this.txtRy = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtRx = new System.Windows.Forms.TextBox();
            this.txtLrz = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtLry = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtLrx = new System.Windows.Forms.TextBox();
            this.txtUnbracedL33 = new System.Windows.Forms.TextBox();
            this.lblUnbracedL = new System.Windows.Forms.Label();
            this.txtUnbraceL22 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.grpSecProp = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cmbOptimalOptions = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.btnOptimal = new System.Windows.Forms.Button();
            this.txtAg = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtwtlim = new System.Windows.Forms.TextBox();
            this.lblwtlim = new System.Windows.Forms.Label();
            this.cmbSecType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtwot = new System.Windows.Forms.TextBox();
            this.btnAISCID = new System.Windows.Forms.Button();
            this.cmbAiscId = new System.Windows.Forms.ComboBox();
            this.lblBbt = new System.Windows.Forms.Label();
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
            this.tabASCE = new System.Windows.Forms.TabPage();
            this.cmbSpecialCheck = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFu2Fy = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtAssocAF = new System.Windows.Forms.TextBox();
            this.lblAssocAF = new System.Windows.Forms.Label();
            this.cmbAssocXBrace = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbRestraint = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.cmbConcentric = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.grpJEnd = new System.Windows.Forms.GroupBox();
            this.lblAtJ = new System.Windows.Forms.Label();
            this.txtAtJ = new System.Windows.Forms.TextBox();
            this.lblAvJ = new System.Windows.Forms.Label();
            this.txtAvJ = new System.Windows.Forms.TextBox();
            this.cmbConnSideJ = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtAn2AgJ = new System.Windows.Forms.TextBox();
            this.grpIEnd = new System.Windows.Forms.GroupBox();
            this.lblAtI = new System.Windows.Forms.Label();
            this.txtAtI = new System.Windows.Forms.TextBox();
            this.lblAvI = new System.Windows.Forms.Label();
            this.txtAvI = new System.Windows.Forms.TextBox();
            this.cmbConnSideI = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAn2AgI = new System.Windows.Forms.TextBox();
            this.cmbMemType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnOverride = new System.Windows.Forms.Button();
            this.tabUC = new System.Windows.Forms.TabPage();
            this.btnURmax = new System.Windows.Forms.Button();
            this.btnDataExport = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.txtPrUr = new System.Windows.Forms.TextBox();
            this.lblPr = new System.Windows.Forms.Label();
            this.txtFyUR = new System.Windows.Forms.TextBox();
            this.lblFyUR = new System.Windows.Forms.Label();
            this.txtFuUR = new System.Windows.Forms.TextBox();
            this.lblFuUR = new System.Windows.Forms.Label();
            this.lblFcrA = new System.Windows.Forms.Label();
            this.txtFcr = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.lblFaA = new System.Windows.Forms.Label();
            this.txtFa = new System.Windows.Forms.TextBox();
            this.lblFa = new System.Windows.Forms.Label();
            this.lblAnA = new System.Windows.Forms.Label();
            this.txtAn = new System.Windows.Forms.TextBox();
            this.lblAn = new System.Windows.Forms.Label();
            this.lblFtA = new System.Windows.Forms.Label();
            this.txtFt = new System.Windows.Forms.TextBox();
            this.lblFt = new System.Windows.Forms.Label();
            this.lblPtA = new System.Windows.Forms.Label();
            this.txtPt = new System.Windows.Forms.TextBox();
            this.lblPt = new System.Windows.Forms.Label();
            this.lblPcA = new System.Windows.Forms.Label();
            this.txtPc = new System.Windows.Forms.TextBox();
            this.lblPc = new System.Windows.Forms.Label();
            this.LblKLrA = new System.Windows.Forms.Label();
            this.txtKLr = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtURmax = new System.Windows.Forms.TextBox();
            this.lblApplicableH = new System.Windows.Forms.Label();
            this.lblUR = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.nudNOPoints = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.btnURMember = new System.Windows.Forms.Button();
            this.tabError = new System.Windows.Forms.TabPage();
            this.label25 = new System.Windows.Forms.Label();
            this.pnlError = new System.Windows.Forms.Panel();
            this.txtError = new System.Windows.Forms.TextBox();
            this.tabMax = new System.Windows.Forms.TabPage();
            this.lblAxialStressUnit = new System.Windows.Forms.Label();
            this.lblAxialForceUnit = new System.Windows.Forms.Label();
            this.txtAxialStress = new System.Windows.Forms.TextBox();
            this.txtAxialForce = new System.Windows.Forms.TextBox();
            this.txtMemLoc = new System.Windows.Forms.TextBox();
            this.txtLoadStepMax = new System.Windows.Forms.TextBox();
            this.txtMaxUR = new System.Windows.Forms.TextBox();
            this.lblMemLocation = new System.Windows.Forms.Label();
            this.lblLsMax = new System.Windows.Forms.Label();
            this.lblMaxAxialS = new System.Windows.Forms.Label();
            this.lblMaxAxialF = new System.Windows.Forms.Label();
            this.lblMaxUR = new System.Windows.Forms.Label();
            this.lblFromLS = new System.Windows.Forms.Label();
            this.cmbMember = new System.Windows.Forms.ComboBox();
            this.btnMember = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.nudLoadStep = new System.Windows.Forms.NumericUpDown();
            this.label39 = new System.Windows.Forms.Label();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.lblAnalysisCase = new System.Windows.Forms.Label();
            this.tabIR.SuspendLayout();
            this.tabParameters.SuspendLayout();
            this.grpSpecial.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLsGravity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLsDeadLoad)).BeginInit();
            this.tabProperties.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.grpSecProp.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.tabForces.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabASCE.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.grpJEnd.SuspendLayout();
            this.grpIEnd.SuspendLayout();
            this.tabUC.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNOPoints)).BeginInit();
            this.tabError.SuspendLayout();
            this.pnlError.SuspendLayout();
            this.tabMax.SuspendLayout();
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
            // txtMaxLS
            //
            this.txtMaxLS.Location = new System.Drawing.Point(464, 10);
            this.txtMaxLS.Name = "txtMaxLS";
            this.txtMaxLS.ReadOnly = true;
            this.txtMaxLS.Size = new System.Drawing.Size(107, 20);
            this.txtMaxLS.TabIndex = 120;
            this.txtMaxLS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // label61
            //
            this.label61.Location = new System.Drawing.Point(401, 10);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(57, 16);
            this.label61.TabIndex = 92;
            this.label61.Text = "Max LS =";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tabIR
            //
            this.tabIR.Controls.Add(this.tabParameters);
            this.tabIR.Controls.Add(this.tabProperties);
            this.tabIR.Controls.Add(this.tabForces);
            this.tabIR.Controls.Add(this.tabASCE);
            this.tabIR.Controls.Add(this.tabUC);
            this.tabIR.Controls.Add(this.tabError);
            this.tabIR.Controls.Add(this.tabMax);
            this.tabIR.Location = new System.Drawing.Point(8, 40);
            this.tabIR.Name = "tabIR";
            this.tabIR.SelectedIndex = 0;
            this.tabIR.Size = new System.Drawing.Size(574, 487);
            this.tabIR.TabIndex = 90;
            this.tabIR.Click += new System.EventHandler(this.tabIR_Click);
            //
            // tabParameters
            //
            this.tabParameters.Controls.Add(this.lblAnalysisCase);
            this.tabParameters.Controls.Add(this.grpSpecial);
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
            this.tabParameters.Size = new System.Drawing.Size(566, 461);
            this.tabParameters.TabIndex = 2;
            this.tabParameters.Text = "Global Factors";
            this.tabParameters.UseVisualStyleBackColor = true;
            //
            // grpSpecial
            //
            this.grpSpecial.Controls.Add(this.label9);
            this.grpSpecial.Controls.Add(this.txtASIF);
            this.grpSpecial.Location = new System.Drawing.Point(5, 235);
            this.grpSpecial.Name = "grpSpecial";
            this.grpSpecial.Size = new System.Drawing.Size(554, 50);
            this.grpSpecial.TabIndex = 136;
            this.grpSpecial.TabStop = false;
            this.grpSpecial.Text = "Special Parameter";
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
            // btnSaveFactors
            //
            this.btnSaveFactors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveFactors.Location = new System.Drawing.Point(5, 424);
            this.btnSaveFactors.Name = "btnSaveFactors";
            this.btnSaveFactors.Size = new System.Drawing.Size(554, 25);
            this.btnSaveFactors.TabIndex = 133;
            this.btnSaveFactors.Text = "Save Global Parameters in this tab for Future Usage";
            this.btnSaveFactors.Click += new System.EventHandler(this.btnSaveFactors_Click);
            //
            // groupBox3
            //
            this.groupBox3.Controls.Add(this.btnResetFactors);
            this.groupBox3.Controls.Add(this.txtGravityLfASD);
            this.groupBox3.Controls.Add(this.lblASDFactors);
            this.groupBox3.Controls.Add(this.txtLiveLfASD);
            this.groupBox3.Controls.Add(this.txtDeadLfASD);
            this.groupBox3.Location = new System.Drawing.Point(5, 114);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(554, 108);
            this.groupBox3.TabIndex = 131;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Analysis Load/Response Amplification Factors";
            //
            // btnResetFactors
            //
            this.btnResetFactors.Location = new System.Drawing.Point(223, 60);
            this.btnResetFactors.Name = "btnResetFactors";
            this.btnResetFactors.Size = new System.Drawing.Size(309, 23);
            this.btnResetFactors.TabIndex = 127;
            this.btnResetFactors.Text = "Reset Factors to their Default Values";
            this.btnResetFactors.UseVisualStyleBackColor = true;
            this.btnResetFactors.Click += new System.EventHandler(this.btnResetFactors_Click);
            //
            // txtGravityLfASD
            //
            this.txtGravityLfASD.Location = new System.Drawing.Point(223, 22);
            this.txtGravityLfASD.Name = "txtGravityLfASD";
            this.txtGravityLfASD.Size = new System.Drawing.Size(84, 20);
            this.txtGravityLfASD.TabIndex = 125;
            this.txtGravityLfASD.Text = "1.0";
            this.txtGravityLfASD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // lblASDFactors
            //
            this.lblASDFactors.Location = new System.Drawing.Point(8, 24);
            this.lblASDFactors.Name = "lblASDFactors";
            this.lblASDFactors.Size = new System.Drawing.Size(203, 17);
            this.lblASDFactors.TabIndex = 124;
            this.lblASDFactors.Text = "Load Amplification Factors";
            this.lblASDFactors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtLiveLfASD
            //
            this.txtLiveLfASD.Location = new System.Drawing.Point(453, 23);
            this.txtLiveLfASD.Name = "txtLiveLfASD";
            this.txtLiveLfASD.Size = new System.Drawing.Size(84, 20);
            this.txtLiveLfASD.TabIndex = 123;
            this.txtLiveLfASD.Text = "1.0";
            this.txtLiveLfASD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // txtDeadLfASD
            //
            this.txtDeadLfASD.Location = new System.Drawing.Point(344, 22);
            this.txtDeadLfASD.Name = "txtDeadLfASD";
            this.txtDeadLfASD.Size = new System.Drawing.Size(83, 20);
            this.txtDeadLfASD.TabIndex = 122;
            this.txtDeadLfASD.Text = "1.0";
            this.txtDeadLfASD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // label44
            //
            this.label44.Location = new System.Drawing.Point(458, 59);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(84, 16);
            this.label44.TabIndex = 114;
            this.label44.Text = "Live Load";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // nudLsGravity
            //
            this.nudLsGravity.Location = new System.Drawing.Point(228, 89);
            this.nudLsGravity.Name = "nudLsGravity";
            this.nudLsGravity.Size = new System.Drawing.Size(84, 20);
            this.nudLsGravity.TabIndex = 108;
            this.nudLsGravity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudLsGravity.ValueChanged += new System.EventHandler(this.nudLsGravity_ValueChanged);
            //
            // label43
            //
            this.label43.Location = new System.Drawing.Point(347, 59);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(83, 16);
            this.label43.TabIndex = 113;
            this.label43.Text = "Dead Load";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label42
            //
            this.label42.Location = new System.Drawing.Point(210, 59);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(112, 16);
            this.label42.TabIndex = 112;
            this.label42.Text = "Gravity/Buoyancy";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // nudLsDeadLoad
            //
            this.nudLsDeadLoad.Location = new System.Drawing.Point(349, 89);
            this.nudLsDeadLoad.Name = "nudLsDeadLoad";
            this.nudLsDeadLoad.Size = new System.Drawing.Size(83, 20);
            this.nudLsDeadLoad.TabIndex = 92;
            this.nudLsDeadLoad.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudLsDeadLoad.ValueChanged += new System.EventHandler(this.nudLsDeadLoad_ValueChanged);
            //
            // label6
            //
            this.label6.Location = new System.Drawing.Point(13, 82);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(200, 24);
            this.label6.TabIndex = 93;
            this.label6.Text = "Load Step # for Specified Load";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tabProperties
            //
            this.tabProperties.Controls.Add(this.groupBox14);
            this.tabProperties.Controls.Add(this.grpSecProp);
            this.tabProperties.Controls.Add(this.groupBox12);
            this.tabProperties.Location = new System.Drawing.Point(4, 22);
            this.tabProperties.Name = "tabProperties";
            this.tabProperties.Size = new System.Drawing.Size(566, 461);
            this.tabProperties.TabIndex = 0;
            this.tabProperties.Text = "Member Properties";
            this.tabProperties.UseVisualStyleBackColor = true;
            //
            // groupBox14
            //
            this.groupBox14.Controls.Add(this.txtLengthM);
            this.groupBox14.Controls.Add(this.lblLength);
            this.groupBox14.Controls.Add(this.groupBox4);
            this.groupBox14.Location = new System.Drawing.Point(8, 7);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(559, 219);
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
            this.groupBox4.Controls.Add(this.txtLz);
            this.groupBox4.Controls.Add(this.txtRz);
            this.groupBox4.Controls.Add(this.txtRy);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.txtRx);
            this.groupBox4.Controls.Add(this.txtLrz);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.txtLry);
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Controls.Add(this.txtLrx);
            this.groupBox4.Controls.Add(this.txtUnbracedL33);
            this.groupBox4.Controls.Add(this.lblUnbracedL);
            this.groupBox4.Controls.Add(this.txtUnbraceL22);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Location = new System.Drawing.Point(12, 54);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(536, 147);
            this.groupBox4.TabIndex = 14;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Lateral Support Properties";
            //
            // txtLz
            //
            this.txtLz.Location = new System.Drawing.Point(415, 44);
            this.txtLz.Name = "txtLz";
            this.txtLz.ReadOnly = true;
            this.txtLz.Size = new System.Drawing.Size(115, 20);
            this.txtLz.TabIndex = 34;
            this.txtLz.Text = "0.0";
            this.txtLz.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // txtRz
            //
            this.txtRz.Location = new System.Drawing.Point(415, 75);
            this.txtRz.Name = "txtRz";
            this.txtRz.ReadOnly = true;
            this.txtRz.Size = new System.Drawing.Size(115, 20);
            this.txtRz.TabIndex = 33;
            this.txtRz.Text = "0.0";
            this.txtRz.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // txtRy
            //
            this.txtRy.Location = new System.Drawing.Point(291, 75);
            this.txtRy.Name = "txtRy";
            this.txtRy.ReadOnly = true;
            this.txtRy.Size = new System.Drawing.Size(115, 20);
            this.txtRy.TabIndex = 32;
            this.txtRy.Text = "0.0";
            this.txtRy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // label10
            //
            this.label10.Location = new System.Drawing.Point(18, 78);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(140, 16);
            this.label10.TabIndex = 31;
            this.label10.Text = "r (Radius of Gyration)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtRx
            //
            this.txtRx.Location = new System.Drawing.Point(164, 75);
            this.txtRx.Name = "txtRx";
            this.txtRx.ReadOnly = true;
            this.txtRx.Size = new System.Drawing.Size(112, 20);
            this.txtRx.TabIndex = 30;
            this.txtRx.Text = "0.0";
            this.txtRx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // txtLrz
            //
            this.txtLrz.Location = new System.Drawing.Point(415, 107);
            this.txtLrz.Name = "txtLrz";
            this.txtLrz.ReadOnly = true;
            this.txtLrz.Size = new System.Drawing.Size(115, 20);
            this.txtLrz.TabIndex = 29;
            this.txtLrz.Text = "0.0";
            this.txtLrz.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // label8
            //
            this.label8.Location = new System.Drawing.Point(415, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(115, 17);
            this.label8.TabIndex = 27;
            this.label8.Text = "Local z (weak axis)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // txtLry
            //
            this.txtLry.Location = new System.Drawing.Point(291, 107);
            this.txtLry.Name = "txtLry";
            this.txtLry.ReadOnly = true;
            this.txtLry.Size = new System.Drawing.Size(115, 20);
            this.txtLry.TabIndex = 26;
            this.txtLry.Text = "0.0";
            this.txtLry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // label24
            //
            this.label24.Location = new System.Drawing.Point(18, 110);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(122, 16);
            this.label24.TabIndex = 25;
            this.label24.Text = "L/r";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtLrx
            //
            this.txtLrx.Location = new System.Drawing.Point(164, 107);
            this.txtLrx.Name = "txtLrx";
            this.txtLrx.ReadOnly = true;
            this.txtLrx.Size = new System.Drawing.Size(112, 20);
            this.txtLrx.TabIndex = 24;
            this.txtLrx.Text = "0.0";
            this.txtLrx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // txtUnbracedL33
            //
            this.txtUnbracedL33.Location = new System.Drawing.Point(291, 44);
            this.txtUnbracedL33.Name = "txtUnbracedL33";
            this.txtUnbracedL33.Size = new System.Drawing.Size(115, 20);
            this.txtUnbracedL33.TabIndex = 17;
            this.txtUnbracedL33.Text = "0.0";
            this.txtUnbracedL33.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // lblUnbracedL
            //
            this.lblUnbracedL.Location = new System.Drawing.Point(18, 43);
            this.lblUnbracedL.Name = "lblUnbracedL";
            this.lblUnbracedL.Size = new System.Drawing.Size(132, 16);
            this.lblUnbracedL.TabIndex = 16;
            this.lblUnbracedL.Text = "Unbraced L (";
            this.lblUnbracedL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtUnbraceL22
            //
            this.txtUnbraceL22.Location = new System.Drawing.Point(164, 42);
            this.txtUnbraceL22.Name = "txtUnbraceL22";
            this.txtUnbraceL22.Size = new System.Drawing.Size(112, 20);
            this.txtUnbraceL22.TabIndex = 15;
            this.txtUnbraceL22.Text = "0.0";
            this.txtUnbraceL22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // label18
            //
            this.label18.Location = new System.Drawing.Point(291, 17);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(115, 17);
            this.label18.TabIndex = 14;
            this.label18.Text = "Local y (33)";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label19
            //
            this.label19.Location = new System.Drawing.Point(164, 17);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(112, 17);
            this.label19.TabIndex = 13;
            this.label19.Text = "Local x (22)";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // grpSecProp
            //
            this.grpSecProp.Controls.Add(this.groupBox6);
            this.grpSecProp.Controls.Add(this.txtAg);
            this.grpSecProp.Controls.Add(this.label12);
            this.grpSecProp.Controls.Add(this.txtwtlim);
            this.grpSecProp.Controls.Add(this.lblwtlim);
            this.grpSecProp.Controls.Add(this.cmbSecType);
            this.grpSecProp.Controls.Add(this.label4);
            this.grpSecProp.Controls.Add(this.txtwot);
            this.grpSecProp.Controls.Add(this.btnAISCID);
            this.grpSecProp.Controls.Add(this.cmbAiscId);
            this.grpSecProp.Controls.Add(this.lblBbt);
            this.grpSecProp.Location = new System.Drawing.Point(7, 309);
            this.grpSecProp.Name = "grpSecProp";
            this.grpSecProp.Size = new System.Drawing.Size(552, 149);
            this.grpSecProp.TabIndex = 93;
            this.grpSecProp.TabStop = false;
            this.grpSecProp.Text = "Section Properties";
            //
            // groupBox6
            //
            this.groupBox6.Controls.Add(this.cmbOptimalOptions);
            this.groupBox6.Controls.Add(this.label30);
            this.groupBox6.Controls.Add(this.btnOptimal);
            this.groupBox6.Location = new System.Drawing.Point(17, 86);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(514, 57);
            this.groupBox6.TabIndex = 163;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Optimal Angle Section Selection";
            //
            // cmbOptimalOptions
            //
            this.cmbOptimalOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptimalOptions.Items.AddRange(new object[] {
            "Without Error or Warning",
            "Without Error",
            "Ignoring Error and Warning"});
            this.cmbOptimalOptions.Location = new System.Drawing.Point(68, 21);
            this.cmbOptimalOptions.Name = "cmbOptimalOptions";
            this.cmbOptimalOptions.Size = new System.Drawing.Size(204, 21);
            this.cmbOptimalOptions.TabIndex = 164;
            //
            // label30
            //
            this.label30.Location = new System.Drawing.Point(18, 24);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(45, 18);
            this.label30.TabIndex = 163;
            this.label30.Text = "Option";
            //
            // btnOptimal
            //
            this.btnOptimal.Location = new System.Drawing.Point(308, 19);
            this.btnOptimal.Name = "btnOptimal";
            this.btnOptimal.Size = new System.Drawing.Size(170, 23);
            this.btnOptimal.TabIndex = 162;
            this.btnOptimal.Text = "Select";
            this.btnOptimal.Click += new System.EventHandler(this.btnOptimal_Click);
            //
            // txtAg
            //
            this.txtAg.Location = new System.Drawing.Point(90, 60);
            this.txtAg.Name = "txtAg";
            this.txtAg.ReadOnly = true;
            this.txtAg.Size = new System.Drawing.Size(90, 20);
            this.txtAg.TabIndex = 161;
            this.txtAg.Text = "0.0";
            this.txtAg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // label12
            //
            this.label12.Location = new System.Drawing.Point(23, 61);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(57, 16);
            this.label12.TabIndex = 160;
            this.label12.Text = "Area (Ag)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtwtlim
            //
            this.txtwtlim.Location = new System.Drawing.Point(446, 60);
            this.txtwtlim.Name = "txtwtlim";
            this.txtwtlim.ReadOnly = true;
            this.txtwtlim.Size = new System.Drawing.Size(85, 20);
            this.txtwtlim.TabIndex = 159;
            this.txtwtlim.Text = "0.0";
            this.txtwtlim.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // lblwtlim
            //
            this.lblwtlim.Location = new System.Drawing.Point(358, 63);
            this.lblwtlim.Name = "lblwtlim";
            this.lblwtlim.Size = new System.Drawing.Size(84, 15);
            this.lblwtlim.TabIndex = 158;
            this.lblwtlim.Text = "w/tlim(E3.7-1)";
            this.lblwtlim.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // cmbSecType
            //
            this.cmbSecType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecType.Items.AddRange(new object[] {
            "Tubular",
            "Special (AISC)",
            "General"});
            this.cmbSecType.Location = new System.Drawing.Point(65, 24);
            this.cmbSecType.Name = "cmbSecType";
            this.cmbSecType.Size = new System.Drawing.Size(150, 21);
            this.cmbSecType.TabIndex = 66;
            this.cmbSecType.SelectedIndexChanged += new System.EventHandler(this.cmbSecType_SelectedIndexChanged);
            //
            // label4
            //
            this.label4.Location = new System.Drawing.Point(14, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 18);
            this.label4.TabIndex = 67;
            this.label4.Text = "Type";
            //
            // txtwot
            //
            this.txtwot.Location = new System.Drawing.Point(261, 60);
            this.txtwot.Name = "txtwot";
            this.txtwot.ReadOnly = true;
            this.txtwot.Size = new System.Drawing.Size(80, 20);
            this.txtwot.TabIndex = 157;
            this.txtwot.Text = "0.0";
            this.txtwot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // btnAISCID
            //
            this.btnAISCID.Location = new System.Drawing.Point(221, 22);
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
            this.cmbAiscId.Location = new System.Drawing.Point(325, 24);
            this.cmbAiscId.Name = "cmbAiscId";
            this.cmbAiscId.Size = new System.Drawing.Size(213, 21);
            this.cmbAiscId.TabIndex = 69;
            this.cmbAiscId.SelectedIndexChanged += new System.EventHandler(this.cmbAiscId_SelectedIndexChanged);
            //
            // lblBbt
            //
            this.lblBbt.Location = new System.Drawing.Point(200, 61);
            this.lblBbt.Name = "lblBbt";
            this.lblBbt.Size = new System.Drawing.Size(62, 16);
            this.lblBbt.TabIndex = 156;
            this.lblBbt.Text = "w/t (S3.5)";
            this.lblBbt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // groupBox12
            //
            this.groupBox12.Controls.Add(this.txtFy);
            this.groupBox12.Controls.Add(this.lblFy);
            this.groupBox12.Controls.Add(this.txtYoungsM);
            this.groupBox12.Controls.Add(this.lblYoungM);
            this.groupBox12.Location = new System.Drawing.Point(8, 238);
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
            this.tabForces.Size = new System.Drawing.Size(566, 461);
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
            this.groupBox1.Location = new System.Drawing.Point(8, 51);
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
            // tabASCE
            //
            this.tabASCE.Controls.Add(this.cmbSpecialCheck);
            this.tabASCE.Controls.Add(this.label14);
            this.tabASCE.Controls.Add(this.label1);
            this.tabASCE.Controls.Add(this.txtFu2Fy);
            this.tabASCE.Controls.Add(this.groupBox5);
            this.tabASCE.Controls.Add(this.cmbRestraint);
            this.tabASCE.Controls.Add(this.label28);
            this.tabASCE.Controls.Add(this.cmbConcentric);
            this.tabASCE.Controls.Add(this.label26);
            this.tabASCE.Controls.Add(this.grpJEnd);
            this.tabASCE.Controls.Add(this.grpIEnd);
            this.tabASCE.Controls.Add(this.cmbMemType);
            this.tabASCE.Controls.Add(this.label7);
            this.tabASCE.Controls.Add(this.btnOverride);
            this.tabASCE.Location = new System.Drawing.Point(4, 22);
            this.tabASCE.Name = "tabASCE";
            this.tabASCE.Size = new System.Drawing.Size(566, 461);
            this.tabASCE.TabIndex = 6;
            this.tabASCE.Text = "ASCE";
            this.tabASCE.UseVisualStyleBackColor = true;
            //
            // cmbSpecialCheck
            //
            this.cmbSpecialCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpecialCheck.FormattingEnabled = true;
            this.cmbSpecialCheck.Items.AddRange(new object[] {
            "Default",
            "Unrestrained Against Rotation at Both Ends (3.7-8)",
            "Partially Restrained Against Rotation at One End Only (3.7-9)",
            "Partially Restrained Against Rotation at Both Ends (3.7-10)"});
            this.cmbSpecialCheck.Location = new System.Drawing.Point(158, 113);
            this.cmbSpecialCheck.Name = "cmbSpecialCheck";
            this.cmbSpecialCheck.Size = new System.Drawing.Size(401, 21);
            this.cmbSpecialCheck.TabIndex = 108;
            //
            // label14
            //
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(15, 116);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(76, 13);
            this.label14.TabIndex = 107;
            this.label14.Text = "Special Check";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 155);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 106;
            this.label1.Text = "Fu/Fy (1.4)";
            //
            // txtFu2Fy
            //
            this.txtFu2Fy.Location = new System.Drawing.Point(156, 152);
            this.txtFu2Fy.Margin = new System.Windows.Forms.Padding(2);
            this.txtFu2Fy.Name = "txtFu2Fy";
            this.txtFu2Fy.Size = new System.Drawing.Size(145, 20);
            this.txtFu2Fy.TabIndex = 105;
            this.txtFu2Fy.Text = "0.0";
            this.txtFu2Fy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // groupBox5
            //
            this.groupBox5.Controls.Add(this.txtAssocAF);
            this.groupBox5.Controls.Add(this.lblAssocAF);
            this.groupBox5.Controls.Add(this.cmbAssocXBrace);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Location = new System.Drawing.Point(12, 330);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(537, 89);
            this.groupBox5.TabIndex = 104;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Associated Member";
            //
            // txtAssocAF
            //
            this.txtAssocAF.Location = new System.Drawing.Point(327, 56);
            this.txtAssocAF.Margin = new System.Windows.Forms.Padding(2);
            this.txtAssocAF.Name = "txtAssocAF";
            this.txtAssocAF.Size = new System.Drawing.Size(151, 20);
            this.txtAssocAF.TabIndex = 114;
            this.txtAssocAF.Text = "0.0";
            this.txtAssocAF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // lblAssocAF
            //
            this.lblAssocAF.AutoSize = true;
            this.lblAssocAF.Location = new System.Drawing.Point(14, 59);
            this.lblAssocAF.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAssocAF.Name = "lblAssocAF";
            this.lblAssocAF.Size = new System.Drawing.Size(234, 13);
            this.lblAssocAF.TabIndex = 113;
            this.lblAssocAF.Text = "Axial Force of the Primary or Assocaited Member";
            //
            // cmbAssocXBrace
            //
            this.cmbAssocXBrace.FormattingEnabled = true;
            this.cmbAssocXBrace.Location = new System.Drawing.Point(327, 22);
            this.cmbAssocXBrace.Name = "cmbAssocXBrace";
            this.cmbAssocXBrace.Size = new System.Drawing.Size(161, 21);
            this.cmbAssocXBrace.TabIndex = 112;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 27);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(149, 13);
            this.label3.TabIndex = 111;
            this.label3.Text = "Associated Crossing (X) Brace";
            //
            // cmbRestraint
            //
            this.cmbRestraint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRestraint.FormattingEnabled = true;
            this.cmbRestraint.Items.AddRange(new object[] {
            "Default",
            "Unrestrained Against Rotation at Both Ends (3.7-8)",
            "Partially Restrained Against Rotation at One End Only (3.7-9)",
            "Partially Restrained Against Rotation at Both Ends (3.7-10)"});
            this.cmbRestraint.Location = new System.Drawing.Point(158, 77);
            this.cmbRestraint.Name = "cmbRestraint";
            this.cmbRestraint.Size = new System.Drawing.Size(401, 21);
            this.cmbRestraint.TabIndex = 103;
            //
            // label28
            //
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(15, 80);
            this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(77, 13);
            this.label28.TabIndex = 102;
            this.label28.Text = "Restraint Code";
            //
            // cmbConcentric
            //
            this.cmbConcentric.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConcentric.FormattingEnabled = true;
            this.cmbConcentric.Items.AddRange(new object[] {
            "Default",
            "Concentric Load at Both Ends (3.7-5)",
            "Concentric Load at One End Only (3.7-6)",
            "Eccentricities at Both Ends (3.7-7)"});
            this.cmbConcentric.Location = new System.Drawing.Point(158, 44);
            this.cmbConcentric.Name = "cmbConcentric";
            this.cmbConcentric.Size = new System.Drawing.Size(401, 21);
            this.cmbConcentric.TabIndex = 101;
            //
            // label26
            //
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(15, 47);
            this.label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(113, 13);
            this.label26.TabIndex = 100;
            this.label26.Text = "Concentric Load Code";
            //
            // grpJEnd
            //
            this.grpJEnd.Controls.Add(this.lblAtJ);
            this.grpJEnd.Controls.Add(this.txtAtJ);
            this.grpJEnd.Controls.Add(this.lblAvJ);
            this.grpJEnd.Controls.Add(this.txtAvJ);
            this.grpJEnd.Controls.Add(this.cmbConnSideJ);
            this.grpJEnd.Controls.Add(this.label23);
            this.grpJEnd.Controls.Add(this.label13);
            this.grpJEnd.Controls.Add(this.txtAn2AgJ);
            this.grpJEnd.Location = new System.Drawing.Point(284, 184);
            this.grpJEnd.Name = "grpJEnd";
            this.grpJEnd.Size = new System.Drawing.Size(265, 140);
            this.grpJEnd.TabIndex = 99;
            this.grpJEnd.TabStop = false;
            this.grpJEnd.Text = "J End Properties (C3.10.1 & C3.10.2)";
            //
            // lblAtJ
            //
            this.lblAtJ.AutoSize = true;
            this.lblAtJ.Location = new System.Drawing.Point(6, 114);
            this.lblAtJ.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAtJ.Name = "lblAtJ";
            this.lblAtJ.Size = new System.Drawing.Size(69, 13);
            this.lblAtJ.TabIndex = 115;
            this.lblAtJ.Text = "At (Eq3.10.1)";
            this.lblAtJ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtAtJ
            //
            this.txtAtJ.Location = new System.Drawing.Point(149, 110);
            this.txtAtJ.Margin = new System.Windows.Forms.Padding(2);
            this.txtAtJ.Name = "txtAtJ";
            this.txtAtJ.ReadOnly = true;
            this.txtAtJ.Size = new System.Drawing.Size(102, 20);
            this.txtAtJ.TabIndex = 114;
            this.txtAtJ.Text = "0.0";
            this.txtAtJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // lblAvJ
            //
            this.lblAvJ.AutoSize = true;
            this.lblAvJ.Location = new System.Drawing.Point(7, 86);
            this.lblAvJ.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAvJ.Name = "lblAvJ";
            this.lblAvJ.Size = new System.Drawing.Size(66, 13);
            this.lblAvJ.TabIndex = 113;
            this.lblAvJ.Text = "Av (E3.10-1)";
            this.lblAvJ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtAvJ
            //
            this.txtAvJ.Location = new System.Drawing.Point(150, 82);
            this.txtAvJ.Margin = new System.Windows.Forms.Padding(2);
            this.txtAvJ.Name = "txtAvJ";
            this.txtAvJ.ReadOnly = true;
            this.txtAvJ.Size = new System.Drawing.Size(102, 20);
            this.txtAvJ.TabIndex = 112;
            this.txtAvJ.Text = "0.0";
            this.txtAvJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // cmbConnSideJ
            //
            this.cmbConnSideJ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConnSideJ.FormattingEnabled = true;
            this.cmbConnSideJ.Items.AddRange(new object[] {
            "Default",
            "Shorter Face",
            "Longer Face",
            "Both Faces"});
            this.cmbConnSideJ.Location = new System.Drawing.Point(104, 25);
            this.cmbConnSideJ.Name = "cmbConnSideJ";
            this.cmbConnSideJ.Size = new System.Drawing.Size(151, 21);
            this.cmbConnSideJ.TabIndex = 109;
            //
            // label23
            //
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 28);
            this.label23.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(85, 13);
            this.label23.TabIndex = 108;
            this.label23.Text = "Connection Side";
            //
            // label13
            //
            this.label13.Location = new System.Drawing.Point(10, 56);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(62, 13);
            this.label13.TabIndex = 107;
            this.label13.Text = "An/Ag (1.0) (C3.10.1)";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtAn2AgJ
            //
            this.txtAn2AgJ.Location = new System.Drawing.Point(152, 54);
            this.txtAn2AgJ.Margin = new System.Windows.Forms.Padding(2);
            this.txtAn2AgJ.Name = "txtAn2AgJ";
            this.txtAn2AgJ.ReadOnly = true;
            this.txtAn2AgJ.Size = new System.Drawing.Size(101, 20);
            this.txtAn2AgJ.TabIndex = 106;
            this.txtAn2AgJ.Text = "0.0";
            this.txtAn2AgJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // grpIEnd
            //
            this.grpIEnd.Controls.Add(this.lblAtI);
            this.grpIEnd.Controls.Add(this.txtAtI);
            this.grpIEnd.Controls.Add(this.lblAvI);
            this.grpIEnd.Controls.Add(this.txtAvI);
            this.grpIEnd.Controls.Add(this.cmbConnSideI);
            this.grpIEnd.Controls.Add(this.label11);
            this.grpIEnd.Controls.Add(this.label5);
            this.grpIEnd.Controls.Add(this.txtAn2AgI);
            this.grpIEnd.Location = new System.Drawing.Point(12, 184);
            this.grpIEnd.Name = "grpIEnd";
            this.grpIEnd.Size = new System.Drawing.Size(266, 140);
            this.grpIEnd.TabIndex = 98;
            this.grpIEnd.TabStop = false;
            this.grpIEnd.Text = "I End Properties (C3.10.1 & C3.10.2)";
            this.grpIEnd.Enter += new System.EventHandler(this.grpIEnd_Enter);
            //
            // lblAtI
            //
            this.lblAtI.AutoSize = true;
            this.lblAtI.Location = new System.Drawing.Point(10, 115);
            this.lblAtI.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAtI.Name = "lblAtI";
            this.lblAtI.Size = new System.Drawing.Size(63, 13);
            this.lblAtI.TabIndex = 111;
            this.lblAtI.Text = "At (E3.10.1)";
            this.lblAtI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtAtI
            //
            this.txtAtI.Location = new System.Drawing.Point(153, 111);
            this.txtAtI.Margin = new System.Windows.Forms.Padding(2);
            this.txtAtI.Name = "txtAtI";
            this.txtAtI.ReadOnly = true;
            this.txtAtI.Size = new System.Drawing.Size(102, 20);
            this.txtAtI.TabIndex = 110;
            this.txtAtI.Text = "0.0";
            this.txtAtI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // lblAvI
            //
            this.lblAvI.AutoSize = true;
            this.lblAvI.Location = new System.Drawing.Point(11, 87);
            this.lblAvI.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAvI.Name = "lblAvI";
            this.lblAvI.Size = new System.Drawing.Size(66, 13);
            this.lblAvI.TabIndex = 109;
            this.lblAvI.Text = "Av (E3.10-1)";
            this.lblAvI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtAvI
            //
            this.txtAvI.Location = new System.Drawing.Point(154, 83);
            this.txtAvI.Margin = new System.Windows.Forms.Padding(2);
            this.txtAvI.Name = "txtAvI";
            this.txtAvI.ReadOnly = true;
            this.txtAvI.Size = new System.Drawing.Size(102, 20);
            this.txtAvI.TabIndex = 108;
            this.txtAvI.Text = "0.0";
            this.txtAvI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // cmbConnSideI
            //
            this.cmbConnSideI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConnSideI.FormattingEnabled = true;
            this.cmbConnSideI.Items.AddRange(new object[] {
            "Default",
            "Shorter Face",
            "Longer Face",
            "Both Faces"});
            this.cmbConnSideI.Location = new System.Drawing.Point(105, 25);
            this.cmbConnSideI.Name = "cmbConnSideI";
            this.cmbConnSideI.Size = new System.Drawing.Size(151, 21);
            this.cmbConnSideI.TabIndex = 107;
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 26);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(85, 13);
            this.label11.TabIndex = 106;
            this.label11.Text = "Connection Side";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 58);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 13);
            this.label5.TabIndex = 97;
            this.label5.Text = "An/Ag (1.0)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtAn2AgI
            //
            this.txtAn2AgI.Location = new System.Drawing.Point(154, 54);
            this.txtAn2AgI.Margin = new System.Windows.Forms.Padding(2);
            this.txtAn2AgI.Name = "txtAn2AgI";
            this.txtAn2AgI.ReadOnly = true;
            this.txtAn2AgI.Size = new System.Drawing.Size(102, 20);
            this.txtAn2AgI.TabIndex = 96;
            this.txtAn2AgI.Text = "0.0";
            this.txtAn2AgI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // cmbMemType
            //
            this.cmbMemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMemType.FormattingEnabled = true;
            this.cmbMemType.Items.AddRange(new object[] {
            "No Check",
            "Leg Member",
            "Other Member",
            "Redundant Member",
            "Guy",
            "Conductor (No Code Check)",
            "Shield Wire (No Code Check)"});
            this.cmbMemType.Location = new System.Drawing.Point(156, 13);
            this.cmbMemType.Name = "cmbMemType";
            this.cmbMemType.Size = new System.Drawing.Size(403, 21);
            this.cmbMemType.TabIndex = 97;
            this.cmbMemType.SelectedIndexChanged += new System.EventHandler(this.cmbMemType_SelectedIndexChanged);
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 18);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(69, 13);
            this.label7.TabIndex = 96;
            this.label7.Text = "MemberType";
            //
            // btnOverride
            //
            this.btnOverride.Location = new System.Drawing.Point(87, 427);
            this.btnOverride.Name = "btnOverride";
            this.btnOverride.Size = new System.Drawing.Size(398, 23);
            this.btnOverride.TabIndex = 95;
            this.btnOverride.Text = "ASCE Code Check Member Override Data";
            this.btnOverride.Click += new System.EventHandler(this.btnOverride_Click);
            //
            // tabUC
            //
            this.tabUC.Controls.Add(this.btnURmax);
            this.tabUC.Controls.Add(this.btnDataExport);
            this.tabUC.Controls.Add(this.groupBox10);
            this.tabUC.Location = new System.Drawing.Point(4, 22);
            this.tabUC.Name = "tabUC";
            this.tabUC.Size = new System.Drawing.Size(566, 461);
            this.tabUC.TabIndex = 9;
            this.tabUC.Text = "UR";
            this.tabUC.UseVisualStyleBackColor = true;
            //
            // btnURmax
            //
            this.btnURmax.Location = new System.Drawing.Point(362, 429);
            this.btnURmax.Name = "btnURmax";
            this.btnURmax.Size = new System.Drawing.Size(156, 22);
            this.btnURmax.TabIndex = 139;
            this.btnURmax.Text = "Locate Worst URmax";
            this.btnURmax.UseVisualStyleBackColor = true;
            this.btnURmax.Click += new System.EventHandler(this.btnURmax_Click);
            //
            // btnDataExport
            //
            this.btnDataExport.Location = new System.Drawing.Point(47, 429);
            this.btnDataExport.Name = "btnDataExport";
            this.btnDataExport.Size = new System.Drawing.Size(265, 23);
            this.btnDataExport.TabIndex = 138;
            this.btnDataExport.Text = "Data Export to Text File";
            this.btnDataExport.UseVisualStyleBackColor = true;
            this.btnDataExport.Click += new System.EventHandler(this.btnDataExport_Click);
            //
            // groupBox10
            //
            this.groupBox10.Controls.Add(this.txtPrUr);
            this.groupBox10.Controls.Add(this.lblPr);
            this.groupBox10.Controls.Add(this.txtFyUR);
            this.groupBox10.Controls.Add(this.lblFyUR);
            this.groupBox10.Controls.Add(this.txtFuUR);
            this.groupBox10.Controls.Add(this.lblFuUR);
            this.groupBox10.Controls.Add(this.lblFcrA);
            this.groupBox10.Controls.Add(this.txtFcr);
            this.groupBox10.Controls.Add(this.label29);
            this.groupBox10.Controls.Add(this.lblFaA);
            this.groupBox10.Controls.Add(this.txtFa);
            this.groupBox10.Controls.Add(this.lblFa);
            this.groupBox10.Controls.Add(this.lblAnA);
            this.groupBox10.Controls.Add(this.txtAn);
            this.groupBox10.Controls.Add(this.lblAn);
            this.groupBox10.Controls.Add(this.lblFtA);
            this.groupBox10.Controls.Add(this.txtFt);
            this.groupBox10.Controls.Add(this.lblFt);
            this.groupBox10.Controls.Add(this.lblPtA);
            this.groupBox10.Controls.Add(this.txtPt);
            this.groupBox10.Controls.Add(this.lblPt);
            this.groupBox10.Controls.Add(this.lblPcA);
            this.groupBox10.Controls.Add(this.txtPc);
            this.groupBox10.Controls.Add(this.lblPc);
            this.groupBox10.Controls.Add(this.LblKLrA);
            this.groupBox10.Controls.Add(this.txtKLr);
            this.groupBox10.Controls.Add(this.label22);
            this.groupBox10.Controls.Add(this.label21);
            this.groupBox10.Controls.Add(this.label17);
            this.groupBox10.Controls.Add(this.label15);
            this.groupBox10.Controls.Add(this.groupBox2);
            this.groupBox10.Controls.Add(this.groupBox8);
            this.groupBox10.Location = new System.Drawing.Point(5, 3);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(548, 420);
            this.groupBox10.TabIndex = 137;
            this.groupBox10.TabStop = false;
            //
            // txtPrUr
            //
            this.txtPrUr.Location = new System.Drawing.Point(90, 23);
            this.txtPrUr.Name = "txtPrUr";
            this.txtPrUr.ReadOnly = true;
            this.txtPrUr.Size = new System.Drawing.Size(88, 20);
            this.txtPrUr.TabIndex = 176;
            this.txtPrUr.Text = "1.0";
            this.txtPrUr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // lblPr
            //
            this.lblPr.Location = new System.Drawing.Point(30, 25);
            this.lblPr.Name = "lblPr";
            this.lblPr.Size = new System.Drawing.Size(51, 15);
            this.lblPr.TabIndex = 175;
            this.lblPr.Text = "Pr";
            this.lblPr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtFyUR
            //
            this.txtFyUR.Location = new System.Drawing.Point(270, 22);
            this.txtFyUR.Name = "txtFyUR";
            this.txtFyUR.ReadOnly = true;
            this.txtFyUR.Size = new System.Drawing.Size(88, 20);
            this.txtFyUR.TabIndex = 156;
            this.txtFyUR.Text = "1.0";
            this.txtFyUR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // lblFyUR
            //
            this.lblFyUR.AutoSize = true;
            this.lblFyUR.Location = new System.Drawing.Point(220, 25);
            this.lblFyUR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFyUR.Name = "lblFyUR";
            this.lblFyUR.Size = new System.Drawing.Size(18, 13);
            this.lblFyUR.TabIndex = 107;
            this.lblFyUR.Text = "Fy";
            //
            // txtFuUR
            //
            this.txtFuUR.Location = new System.Drawing.Point(447, 22);
            this.txtFuUR.Name = "txtFuUR";
            this.txtFuUR.ReadOnly = true;
            this.txtFuUR.Size = new System.Drawing.Size(88, 20);
            this.txtFuUR.TabIndex = 157;
            this.txtFuUR.Text = "1.0";
            this.txtFuUR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // lblFuUR
            //
            this.lblFuUR.AutoSize = true;
            this.lblFuUR.Location = new System.Drawing.Point(395, 25);
            this.lblFuUR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFuUR.Name = "lblFuUR";
            this.lblFuUR.Size = new System.Drawing.Size(19, 13);
            this.lblFuUR.TabIndex = 108;
            this.lblFuUR.Text = "Fu";
            //
            // lblFcrA
            //
            this.lblFcrA.Location = new System.Drawing.Point(284, 112);
            this.lblFcrA.Name = "lblFcrA";
            this.lblFcrA.Size = new System.Drawing.Size(252, 17);
            this.lblFcrA.TabIndex = 174;
            this.lblFcrA.Text = "S3.7.3";
            this.lblFcrA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtFcr
            //
            this.txtFcr.Location = new System.Drawing.Point(132, 111);
            this.txtFcr.Name = "txtFcr";
            this.txtFcr.ReadOnly = true;
            this.txtFcr.Size = new System.Drawing.Size(88, 20);
            this.txtFcr.TabIndex = 173;
            this.txtFcr.Text = "1.0";
            this.txtFcr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // label29
            //
            this.label29.Location = new System.Drawing.Point(29, 112);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(71, 15);
            this.label29.TabIndex = 172;
            this.label29.Text = "Fcr";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblFaA
            //
            this.lblFaA.Location = new System.Drawing.Point(284, 142);
            this.lblFaA.Name = "lblFaA";
            this.lblFaA.Size = new System.Drawing.Size(252, 17);
            this.lblFaA.TabIndex = 171;
            this.lblFaA.Text = "S3.7";
            this.lblFaA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtFa
            //
            this.txtFa.Location = new System.Drawing.Point(132, 141);
            this.txtFa.Name = "txtFa";
            this.txtFa.ReadOnly = true;
            this.txtFa.Size = new System.Drawing.Size(88, 20);
            this.txtFa.TabIndex = 170;
            this.txtFa.Text = "1.0";
            this.txtFa.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // lblFa
            //
            this.lblFa.Location = new System.Drawing.Point(29, 142);
            this.lblFa.Name = "lblFa";
            this.lblFa.Size = new System.Drawing.Size(71, 15);
            this.lblFa.TabIndex = 169;
            this.lblFa.Text = "Fa";
            this.lblFa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblAnA
            //
            this.lblAnA.Location = new System.Drawing.Point(284, 205);
            this.lblAnA.Name = "lblAnA";
            this.lblAnA.Size = new System.Drawing.Size(252, 17);
            this.lblAnA.TabIndex = 168;
            this.lblAnA.Text = "C3.10.1";
            this.lblAnA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtAn
            //
            this.txtAn.Location = new System.Drawing.Point(132, 204);
            this.txtAn.Name = "txtAn";
            this.txtAn.ReadOnly = true;
            this.txtAn.Size = new System.Drawing.Size(88, 20);
            this.txtAn.TabIndex = 167;
            this.txtAn.Text = "1.0";
            this.txtAn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // lblAn
            //
            this.lblAn.Location = new System.Drawing.Point(29, 205);
            this.lblAn.Name = "lblAn";
            this.lblAn.Size = new System.Drawing.Size(97, 15);
            this.lblAn.TabIndex = 166;
            this.lblAn.Text = "An";
            this.lblAn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblFtA
            //
            this.lblFtA.Location = new System.Drawing.Point(284, 235);
            this.lblFtA.Name = "lblFtA";
            this.lblFtA.Size = new System.Drawing.Size(252, 17);
            this.lblFtA.TabIndex = 165;
            this.lblFtA.Text = "C3.10.2";
            this.lblFtA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtFt
            //
            this.txtFt.Location = new System.Drawing.Point(132, 234);
            this.txtFt.Name = "txtFt";
            this.txtFt.ReadOnly = true;
            this.txtFt.Size = new System.Drawing.Size(88, 20);
            this.txtFt.TabIndex = 164;
            this.txtFt.Text = "1.0";
            this.txtFt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // lblFt
            //
            this.lblFt.Location = new System.Drawing.Point(29, 235);
            this.lblFt.Name = "lblFt";
            this.lblFt.Size = new System.Drawing.Size(97, 15);
            this.lblFt.TabIndex = 163;
            this.lblFt.Text = "Ft";
            this.lblFt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblPtA
            //
            this.lblPtA.Location = new System.Drawing.Point(284, 264);
            this.lblPtA.Name = "lblPtA";
            this.lblPtA.Size = new System.Drawing.Size(252, 17);
            this.lblPtA.TabIndex = 162;
            this.lblPtA.Text = "C3.10";
            this.lblPtA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtPt
            //
            this.txtPt.Location = new System.Drawing.Point(132, 263);
            this.txtPt.Name = "txtPt";
            this.txtPt.ReadOnly = true;
            this.txtPt.Size = new System.Drawing.Size(88, 20);
            this.txtPt.TabIndex = 161;
            this.txtPt.Text = "1.0";
            this.txtPt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // lblPt
            //
            this.lblPt.Location = new System.Drawing.Point(29, 264);
            this.lblPt.Name = "lblPt";
            this.lblPt.Size = new System.Drawing.Size(97, 15);
            this.lblPt.TabIndex = 160;
            this.lblPt.Text = "Pt";
            this.lblPt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblPcA
            //
            this.lblPcA.Location = new System.Drawing.Point(284, 174);
            this.lblPcA.Name = "lblPcA";
            this.lblPcA.Size = new System.Drawing.Size(252, 17);
            this.lblPcA.TabIndex = 159;
            this.lblPcA.Text = "S3.7";
            this.lblPcA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtPc
            //
            this.txtPc.Location = new System.Drawing.Point(132, 173);
            this.txtPc.Name = "txtPc";
            this.txtPc.ReadOnly = true;
            this.txtPc.Size = new System.Drawing.Size(88, 20);
            this.txtPc.TabIndex = 158;
            this.txtPc.Text = "1.0";
            this.txtPc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // lblPc
            //
            this.lblPc.Location = new System.Drawing.Point(29, 174);
            this.lblPc.Name = "lblPc";
            this.lblPc.Size = new System.Drawing.Size(71, 15);
            this.lblPc.TabIndex = 157;
            this.lblPc.Text = "Pc";
            this.lblPc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // LblKLrA
            //
            this.LblKLrA.Location = new System.Drawing.Point(284, 82);
            this.LblKLrA.Name = "LblKLrA";
            this.LblKLrA.Size = new System.Drawing.Size(252, 17);
            this.LblKLrA.TabIndex = 156;
            this.LblKLrA.Text = "S3.7.4";
            this.LblKLrA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtKLr
            //
            this.txtKLr.Location = new System.Drawing.Point(132, 81);
            this.txtKLr.Name = "txtKLr";
            this.txtKLr.ReadOnly = true;
            this.txtKLr.Size = new System.Drawing.Size(88, 20);
            this.txtKLr.TabIndex = 155;
            this.txtKLr.Text = "1.0";
            this.txtKLr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // label22
            //
            this.label22.Location = new System.Drawing.Point(30, 82);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(71, 15);
            this.label22.TabIndex = 154;
            this.label22.Text = "KL/r(max)";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label21
            //
            this.label21.Location = new System.Drawing.Point(135, 56);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(71, 15);
            this.label21.TabIndex = 153;
            this.label21.Text = "Value";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label17
            //
            this.label17.Location = new System.Drawing.Point(29, 57);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(71, 15);
            this.label17.TabIndex = 152;
            this.label17.Text = "Parameter";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label15
            //
            this.label15.Location = new System.Drawing.Point(284, 56);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(118, 16);
            this.label15.TabIndex = 151;
            this.label15.Text = "Applicable Sections:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.txtURmax);
            this.groupBox2.Controls.Add(this.lblApplicableH);
            this.groupBox2.Controls.Add(this.lblUR);
            this.groupBox2.Controls.Add(this.label41);
            this.groupBox2.Location = new System.Drawing.Point(8, 295);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(534, 54);
            this.groupBox2.TabIndex = 150;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Utilization Ratio (max) for the Location defined in the Forces tab";
            //
            // txtURmax
            //
            this.txtURmax.Location = new System.Drawing.Point(124, 21);
            this.txtURmax.Name = "txtURmax";
            this.txtURmax.ReadOnly = true;
            this.txtURmax.Size = new System.Drawing.Size(73, 20);
            this.txtURmax.TabIndex = 127;
            this.txtURmax.Text = "1.0";
            this.txtURmax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // lblApplicableH
            //
            this.lblApplicableH.Location = new System.Drawing.Point(325, 23);
            this.lblApplicableH.Name = "lblApplicableH";
            this.lblApplicableH.Size = new System.Drawing.Size(203, 17);
            this.lblApplicableH.TabIndex = 149;
            this.lblApplicableH.Text = "S3";
            this.lblApplicableH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblUR
            //
            this.lblUR.Location = new System.Drawing.Point(21, 23);
            this.lblUR.Name = "lblUR";
            this.lblUR.Size = new System.Drawing.Size(110, 15);
            this.lblUR.TabIndex = 126;
            this.lblUR.Text = "UR(max)";
            this.lblUR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label41
            //
            this.label41.Location = new System.Drawing.Point(212, 22);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(118, 16);
            this.label41.TabIndex = 148;
            this.label41.Text = "Applicable Sections:";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // groupBox8
            //
            this.groupBox8.Controls.Add(this.nudNOPoints);
            this.groupBox8.Controls.Add(this.label2);
            this.groupBox8.Controls.Add(this.btnURMember);
            this.groupBox8.Location = new System.Drawing.Point(5, 358);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(537, 52);
            this.groupBox8.TabIndex = 140;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "View Utilization Ratio Along Member";
            //
            // nudNOPoints
            //
            this.nudNOPoints.Location = new System.Drawing.Point(234, 25);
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
            3,
            0,
            0,
            0});
            this.nudNOPoints.ValueChanged += new System.EventHandler(this.nudNOPoints_ValueChanged);
            //
            // label2
            //
            this.label2.Location = new System.Drawing.Point(8, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(207, 23);
            this.label2.TabIndex = 135;
            this.label2.Text = "Number of View Points along Member";
            //
            // btnURMember
            //
            this.btnURMember.Location = new System.Drawing.Point(352, 22);
            this.btnURMember.Name = "btnURMember";
            this.btnURMember.Size = new System.Drawing.Size(156, 22);
            this.btnURMember.TabIndex = 130;
            this.btnURMember.Text = "View";
            this.btnURMember.UseVisualStyleBackColor = true;
            this.btnURMember.Click += new System.EventHandler(this.btnURMember_Click);
            //
            // tabError
            //
            this.tabError.Controls.Add(this.label25);
            this.tabError.Controls.Add(this.pnlError);
            this.tabError.Location = new System.Drawing.Point(4, 22);
            this.tabError.Name = "tabError";
            this.tabError.Size = new System.Drawing.Size(566, 461);
            this.tabError.TabIndex = 10;
            this.tabError.Text = "Error";
            this.tabError.UseVisualStyleBackColor = true;
            //
            // label25
            //
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(12, 14);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(144, 13);
            this.label25.TabIndex = 1;
            this.label25.Text = "Error and Warning Messages";
            //
            // pnlError
            //
            this.pnlError.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlError.AutoScroll = true;
            this.pnlError.Controls.Add(this.txtError);
            this.pnlError.Location = new System.Drawing.Point(12, 39);
            this.pnlError.Name = "pnlError";
            this.pnlError.Size = new System.Drawing.Size(547, 410);
            this.pnlError.TabIndex = 0;
            //
            // txtError
            //
            this.txtError.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtError.Location = new System.Drawing.Point(3, 3);
            this.txtError.Multiline = true;
            this.txtError.Name = "txtError";
            this.txtError.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtError.Size = new System.Drawing.Size(541, 404);
            this.txtError.TabIndex = 0;
            //
            // tabMax
            //
            this.tabMax.Controls.Add(this.lblAxialStressUnit);
            this.tabMax.Controls.Add(this.lblAxialForceUnit);
            this.tabMax.Controls.Add(this.txtAxialStress);
            this.tabMax.Controls.Add(this.txtAxialForce);
            this.tabMax.Controls.Add(this.txtMemLoc);
            this.tabMax.Controls.Add(this.txtLoadStepMax);
            this.tabMax.Controls.Add(this.txtMaxUR);
            this.tabMax.Controls.Add(this.lblMemLocation);
            this.tabMax.Controls.Add(this.lblLsMax);
            this.tabMax.Controls.Add(this.lblMaxAxialS);
            this.tabMax.Controls.Add(this.lblMaxAxialF);
            this.tabMax.Controls.Add(this.lblMaxUR);
            this.tabMax.Controls.Add(this.lblFromLS);
            this.tabMax.Location = new System.Drawing.Point(4, 22);
            this.tabMax.Name = "tabMax";
            this.tabMax.Size = new System.Drawing.Size(566, 461);
            this.tabMax.TabIndex = 11;
            this.tabMax.Text = "Max UTL";
            this.tabMax.UseVisualStyleBackColor = true;
            //
            // lblAxialStressUnit
            //
            this.lblAxialStressUnit.AutoSize = true;
            this.lblAxialStressUnit.Location = new System.Drawing.Point(401, 245);
            this.lblAxialStressUnit.Name = "lblAxialStressUnit";
            this.lblAxialStressUnit.Size = new System.Drawing.Size(22, 13);
            this.lblAxialStressUnit.TabIndex = 106;
            this.lblAxialStressUnit.Text = "Ksf";
            this.lblAxialStressUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblAxialForceUnit
            //
            this.lblAxialForceUnit.AutoSize = true;
            this.lblAxialForceUnit.Location = new System.Drawing.Point(401, 207);
            this.lblAxialForceUnit.Name = "lblAxialForceUnit";
            this.lblAxialForceUnit.Size = new System.Drawing.Size(22, 13);
            this.lblAxialForceUnit.TabIndex = 105;
            this.lblAxialForceUnit.Text = "Kip";
            this.lblAxialForceUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtAxialStress
            //
            this.txtAxialStress.Location = new System.Drawing.Point(272, 242);
            this.txtAxialStress.Name = "txtAxialStress";
            this.txtAxialStress.ReadOnly = true;
            this.txtAxialStress.Size = new System.Drawing.Size(100, 20);
            this.txtAxialStress.TabIndex = 104;
            this.txtAxialStress.Text = "0.0";
            this.txtAxialStress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // txtAxialForce
            //
            this.txtAxialForce.Location = new System.Drawing.Point(272, 200);
            this.txtAxialForce.Name = "txtAxialForce";
            this.txtAxialForce.ReadOnly = true;
            this.txtAxialForce.Size = new System.Drawing.Size(100, 20);
            this.txtAxialForce.TabIndex = 103;
            this.txtAxialForce.Text = "0.0";
            this.txtAxialForce.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // txtMemLoc
            //
            this.txtMemLoc.Location = new System.Drawing.Point(272, 158);
            this.txtMemLoc.Name = "txtMemLoc";
            this.txtMemLoc.ReadOnly = true;
            this.txtMemLoc.Size = new System.Drawing.Size(100, 20);
            this.txtMemLoc.TabIndex = 102;
            this.txtMemLoc.Text = "I End";
            this.txtMemLoc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // txtLoadStepMax
            //
            this.txtLoadStepMax.Location = new System.Drawing.Point(272, 116);
            this.txtLoadStepMax.Name = "txtLoadStepMax";
            this.txtLoadStepMax.ReadOnly = true;
            this.txtLoadStepMax.Size = new System.Drawing.Size(100, 20);
            this.txtLoadStepMax.TabIndex = 101;
            this.txtLoadStepMax.Text = "1";
            this.txtLoadStepMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // txtMaxUR
            //
            this.txtMaxUR.Location = new System.Drawing.Point(272, 73);
            this.txtMaxUR.Name = "txtMaxUR";
            this.txtMaxUR.ReadOnly = true;
            this.txtMaxUR.Size = new System.Drawing.Size(100, 20);
            this.txtMaxUR.TabIndex = 100;
            this.txtMaxUR.Text = "0.0";
            this.txtMaxUR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // lblMemLocation
            //
            this.lblMemLocation.AutoSize = true;
            this.lblMemLocation.Location = new System.Drawing.Point(29, 162);
            this.lblMemLocation.Name = "lblMemLocation";
            this.lblMemLocation.Size = new System.Drawing.Size(153, 13);
            this.lblMemLocation.TabIndex = 99;
            this.lblMemLocation.Text = "Member Location with Max UR";
            this.lblMemLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblLsMax
            //
            this.lblLsMax.AutoSize = true;
            this.lblLsMax.Location = new System.Drawing.Point(29, 120);
            this.lblLsMax.Name = "lblLsMax";
            this.lblLsMax.Size = new System.Drawing.Size(110, 13);
            this.lblLsMax.TabIndex = 98;
            this.lblLsMax.Text = "Load Step at Max UR";
            this.lblLsMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblMaxAxialS
            //
            this.lblMaxAxialS.AutoSize = true;
            this.lblMaxAxialS.Location = new System.Drawing.Point(29, 246);
            this.lblMaxAxialS.Name = "lblMaxAxialS";
            this.lblMaxAxialS.Size = new System.Drawing.Size(115, 13);
            this.lblMaxAxialS.TabIndex = 97;
            this.lblMaxAxialS.Text = "Axial Stress at Max UR";
            this.lblMaxAxialS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblMaxAxialF
            //
            this.lblMaxAxialF.AutoSize = true;
            this.lblMaxAxialF.Location = new System.Drawing.Point(29, 204);
            this.lblMaxAxialF.Name = "lblMaxAxialF";
            this.lblMaxAxialF.Size = new System.Drawing.Size(113, 13);
            this.lblMaxAxialF.TabIndex = 96;
            this.lblMaxAxialF.Text = "Axial Force at Max UR";
            this.lblMaxAxialF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblMaxUR
            //
            this.lblMaxUR.AutoSize = true;
            this.lblMaxUR.Location = new System.Drawing.Point(29, 77);
            this.lblMaxUR.Name = "lblMaxUR";
            this.lblMaxUR.Size = new System.Drawing.Size(46, 13);
            this.lblMaxUR.TabIndex = 95;
            this.lblMaxUR.Text = "Max UR";
            this.lblMaxUR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblFromLS
            //
            this.lblFromLS.AutoSize = true;
            this.lblFromLS.Location = new System.Drawing.Point(29, 34);
            this.lblFromLS.Name = "lblFromLS";
            this.lblFromLS.Size = new System.Drawing.Size(167, 13);
            this.lblFromLS.TabIndex = 93;
            this.lblFromLS.Text = "UR Chech Range from Load Step";
            this.lblFromLS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.cmbMember.SelectionChangeCommitted += new System.EventHandler(this.cmbMember_SelectionChangeCommitted);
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
            this.btnApply.Location = new System.Drawing.Point(243, 535);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(110, 25);
            this.btnApply.TabIndex = 5;
            this.btnApply.Text = "&Done";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click1);
            //
            // nudLoadStep
            //
            this.nudLoadStep.Location = new System.Drawing.Point(280, 8);
            this.nudLoadStep.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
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
            // cmbUnit
            //
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.Location = new System.Drawing.Point(84, 535);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(141, 21);
            this.cmbUnit.TabIndex = 121;
            this.cmbUnit.SelectedIndexChanged += new System.EventHandler(this.cmbUnit_SelectedIndexChanged);
            //
            // label31
            //
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(8, 538);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(63, 13);
            this.label31.TabIndex = 122;
            this.label31.Text = "Display Unit";
            //
            // lblAnalysisCase
            //
            this.lblAnalysisCase.AutoSize = true;
            this.lblAnalysisCase.Location = new System.Drawing.Point(15, 22);
            this.lblAnalysisCase.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAnalysisCase.Name = "lblAnalysisCase";
            this.lblAnalysisCase.Size = new System.Drawing.Size(72, 13);
            this.lblAnalysisCase.TabIndex = 146;
            this.lblAnalysisCase.Text = "Analysis Case";
            this.lblAnalysisCase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // FrmMemberCodeCheckASCE10I
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnApply;
            this.ClientSize = new System.Drawing.Size(587, 568);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.cmbUnit);
            this.Controls.Add(this.txtMaxLS);
            this.Controls.Add(this.label61);
            this.Controls.Add(this.tabIR);
            this.Controls.Add(this.cmbMember);
            this.Controls.Add(this.btnMember);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.nudLoadStep);
            this.Controls.Add(this.label39);
            this.Name = "FrmMemberCodeCheckASCE10I";
            this.Text = "ASCE 10-15 Code Check (Individual Member)";
            this.Load += new System.EventHandler(this.FrmMemberCodeCheckASCE10I_Load);
            this.tabIR.ResumeLayout(false);
            this.tabParameters.ResumeLayout(false);
            this.tabParameters.PerformLayout();
            this.grpSpecial.ResumeLayout(false);
            this.grpSpecial.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLsGravity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLsDeadLoad)).EndInit();
            this.tabProperties.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.grpSecProp.ResumeLayout(false);
            this.grpSecProp.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.tabForces.ResumeLayout(false);
            this.tabForces.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabASCE.ResumeLayout(false);
            this.tabASCE.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.grpJEnd.ResumeLayout(false);
            this.grpJEnd.PerformLayout();
            this.grpIEnd.ResumeLayout(false);
            this.grpIEnd.PerformLayout();
            this.tabUC.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudNOPoints)).EndInit();
            this.tabError.ResumeLayout(false);
            this.tabError.PerformLayout();
            this.pnlError.ResumeLayout(false);
            this.pnlError.PerformLayout();
            this.tabMax.ResumeLayout(false);
            this.tabMax.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLoadStep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
