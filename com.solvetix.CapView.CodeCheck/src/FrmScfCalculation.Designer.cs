namespace com.solvetix.CapView.CodeCheck
{
    public partial class FrmScfCalculation : FrmJointCodeCheckFatigue
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabKEqn = new System.Windows.Forms.TabControl();
            this.tabBrace = new System.Windows.Forms.TabPage();
            this.label123 = new System.Windows.Forms.Label();
            this.cmbBraceType = new System.Windows.Forms.ComboBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.btnSaveGapAll = new System.Windows.Forms.Button();
            this.btnSaveAB = new System.Windows.Forms.Button();
            this.btnSaveGapAC = new System.Windows.Forms.Button();
            this.btnSaveBC = new System.Windows.Forms.Button();
            this.btnOpenGapTable = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.txtGapAC = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.lblGap2 = new System.Windows.Forms.Label();
            this.txtGapAB = new System.Windows.Forms.TextBox();
            this.txtGapBC = new System.Windows.Forms.TextBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.btnBraceB = new System.Windows.Forms.Button();
            this.btnBraceA = new System.Windows.Forms.Button();
            this.btnBraceC = new System.Windows.Forms.Button();
            this.cmbBraceA = new System.Windows.Forms.ComboBox();
            this.lblBraceOD = new System.Windows.Forms.Label();
            this.lblBraceThick = new System.Windows.Forms.Label();
            this.txtBraceAOD = new System.Windows.Forms.TextBox();
            this.cmbBraceC = new System.Windows.Forms.ComboBox();
            this.cmbBraceB = new System.Windows.Forms.ComboBox();
            this.txtBraceAThick = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtBraceANumber = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.txtBraceBOD = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtBraceAAngle = new System.Windows.Forms.TextBox();
            this.txtBraceBThick = new System.Windows.Forms.TextBox();
            this.txtBraceCAngle = new System.Windows.Forms.TextBox();
            this.txtBraceBSeaStar = new System.Windows.Forms.TextBox();
            this.txtBraceCSeaStar = new System.Windows.Forms.TextBox();
            this.txtBraceCOD = new System.Windows.Forms.TextBox();
            this.txtBraceBAngle = new System.Windows.Forms.TextBox();
            this.txtBraceCThick = new System.Windows.Forms.TextBox();
            this.tabChord = new System.Windows.Forms.TabPage();
            this.btnOverride = new System.Windows.Forms.Button();
            this.txtGamma = new System.Windows.Forms.TextBox();
            this.label124 = new System.Windows.Forms.Label();
            this.txtML = new System.Windows.Forms.TextBox();
            this.lblGamma = new System.Windows.Forms.Label();
            this.txtAlpha = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtChordEndC = new System.Windows.Forms.TextBox();
            this.lblAlpha = new System.Windows.Forms.Label();
            this.lblLc = new System.Windows.Forms.Label();
            this.txtL = new System.Windows.Forms.TextBox();
            this.txtChordNumber = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtChordThick = new System.Windows.Forms.TextBox();
            this.txtChordOD = new System.Windows.Forms.TextBox();
            this.lblChordThick = new System.Windows.Forms.Label();
            this.lblChordOD = new System.Windows.Forms.Label();
            this.tabClass = new System.Windows.Forms.TabPage();
            this.nudBaseLoadStep = new System.Windows.Forms.NumericUpDown();
            this.label68 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.txtTimeStep = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.txtGapCBC = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtStigmaBC = new System.Windows.Forms.TextBox();
            this.txtGapCAC = new System.Windows.Forms.TextBox();
            this.txtGapCAB = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.A = new System.Windows.Forms.Label();
            this.txtStigmaAC = new System.Windows.Forms.TextBox();
            this.txtStigmaAB = new System.Windows.Forms.TextBox();
            this.lblZeta = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.txtBraceCF = new System.Windows.Forms.TextBox();
            this.txtBraceCMF = new System.Windows.Forms.TextBox();
            this.txtBraceBF = new System.Windows.Forms.TextBox();
            this.txtBraceBMF = new System.Windows.Forms.TextBox();
            this.lblBraceCapAF = new System.Windows.Forms.Label();
            this.txtBraceAF = new System.Windows.Forms.TextBox();
            this.lblBraceAF = new System.Windows.Forms.Label();
            this.txtBraceAMF = new System.Windows.Forms.TextBox();
            this.lblBraceA1 = new System.Windows.Forms.Label();
            this.lblBraceC1 = new System.Windows.Forms.Label();
            this.txtTauA = new System.Windows.Forms.TextBox();
            this.lblTau = new System.Windows.Forms.Label();
            this.txtTauC = new System.Windows.Forms.TextBox();
            this.txtBetaB = new System.Windows.Forms.TextBox();
            this.txtBetaA = new System.Windows.Forms.TextBox();
            this.txtTauB = new System.Windows.Forms.TextBox();
            this.lblBeta = new System.Windows.Forms.Label();
            this.lblBraceB1 = new System.Windows.Forms.Label();
            this.txtBetaC = new System.Windows.Forms.TextBox();
            this.tabEquations = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtX6 = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtX5 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtX2 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtX1 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtX4 = new System.Windows.Forms.TextBox();
            this.txtX3 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.grpTY = new System.Windows.Forms.GroupBox();
            this.txtT7 = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.txtT11 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtT10 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtT9 = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtT8 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtT2 = new System.Windows.Forms.TextBox();
            this.txtT6 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.txtT1 = new System.Windows.Forms.TextBox();
            this.txtT5 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.txtT4 = new System.Windows.Forms.TextBox();
            this.txtT3 = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.grpEqnF = new System.Windows.Forms.GroupBox();
            this.txtF2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtF1 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtF4 = new System.Windows.Forms.TextBox();
            this.txtF3 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tabKEqns = new System.Windows.Forms.TabPage();
            this.grpEqnKT = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.txt3KT2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt3KT1 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txt3KTB = new System.Windows.Forms.TextBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label60 = new System.Windows.Forms.Label();
            this.txt3K3c = new System.Windows.Forms.TextBox();
            this.txt3K5 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txt3K2 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txt3K1 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txt3K4 = new System.Windows.Forms.TextBox();
            this.txt3K3b = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.grpEqnK = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtKT2 = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.txtKT1 = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.txtKTB = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label69 = new System.Windows.Forms.Label();
            this.txtK3c = new System.Windows.Forms.TextBox();
            this.txtK5 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txtK2 = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtK1 = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.txtK4 = new System.Windows.Forms.TextBox();
            this.txtK3b = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.tabScf = new System.Windows.Forms.TabPage();
            this.cmbValidity = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtTheta = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.cmbClassificationType = new System.Windows.Forms.ComboBox();
            this.label56 = new System.Windows.Forms.Label();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblPercentK = new System.Windows.Forms.Label();
            this.lblKp2nd = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPercentX = new System.Windows.Forms.TextBox();
            this.lblKp3rd = new System.Windows.Forms.Label();
            this.txtPercentK3 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPercentT = new System.Windows.Forms.TextBox();
            this.lblPercentKT = new System.Windows.Forms.Label();
            this.txtPercentK2 = new System.Windows.Forms.TextBox();
            this.GrpSCF = new System.Windows.Forms.GroupBox();
            this.btnSaveSCF = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtScfBmBc = new System.Windows.Forms.TextBox();
            this.txtScfBmBs = new System.Windows.Forms.TextBox();
            this.txtScfBmCc = new System.Windows.Forms.TextBox();
            this.txtScfBmCs = new System.Windows.Forms.TextBox();
            this.txtScfAlCs = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.txtScfAlCc = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.txtScfAlBs = new System.Windows.Forms.TextBox();
            this.txtScfAlBc = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.cmbBrace = new System.Windows.Forms.ComboBox();
            this.btnBrace = new System.Windows.Forms.Button();
            this.btnChordDefault = new System.Windows.Forms.Button();
            this.cmbChord = new System.Windows.Forms.ComboBox();
            this.btnChord = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.cmbNode = new System.Windows.Forms.ComboBox();
            this.btnNode = new System.Windows.Forms.Button();
            this.lblBraceEnd = new System.Windows.Forms.Label();
            this.lblLoadDescription = new System.Windows.Forms.Label();
            this.nudLoadStep = new System.Windows.Forms.NumericUpDown();
            this.label66 = new System.Windows.Forms.Label();
            this.btnValidity = new System.Windows.Forms.Button();
            this.tabKEqn.SuspendLayout();
            this.tabBrace.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tabChord.SuspendLayout();
            this.tabClass.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBaseLoadStep)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabEquations.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.grpTY.SuspendLayout();
            this.grpEqnF.SuspendLayout();
            this.tabKEqns.SuspendLayout();
            this.grpEqnKT.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.grpEqnK.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabScf.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.GrpSCF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLoadStep)).BeginInit();
            this.SuspendLayout();
            // 
            // tabKEqn
            // 
            this.tabKEqn.Controls.Add(this.tabBrace);
            this.tabKEqn.Controls.Add(this.tabChord);
            this.tabKEqn.Controls.Add(this.tabClass);
            this.tabKEqn.Controls.Add(this.tabEquations);
            this.tabKEqn.Controls.Add(this.tabKEqns);
            this.tabKEqn.Controls.Add(this.tabScf);
            this.tabKEqn.Location = new System.Drawing.Point(8, 79);
            this.tabKEqn.Margin = new System.Windows.Forms.Padding(2);
            this.tabKEqn.Name = "tabKEqn";
            this.tabKEqn.SelectedIndex = 0;
            this.tabKEqn.Size = new System.Drawing.Size(516, 376);
            this.tabKEqn.TabIndex = 0;
            this.tabKEqn.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabBrace
            // 
            this.tabBrace.Controls.Add(this.label123);
            this.tabBrace.Controls.Add(this.cmbBraceType);
            this.tabBrace.Controls.Add(this.groupBox10);
            this.tabBrace.Controls.Add(this.groupBox9);
            this.tabBrace.Location = new System.Drawing.Point(4, 22);
            this.tabBrace.Margin = new System.Windows.Forms.Padding(2);
            this.tabBrace.Name = "tabBrace";
            this.tabBrace.Padding = new System.Windows.Forms.Padding(2);
            this.tabBrace.Size = new System.Drawing.Size(508, 350);
            this.tabBrace.TabIndex = 1;
            this.tabBrace.Text = "Braces";
            this.tabBrace.UseVisualStyleBackColor = true;
            // 
            // label123
            // 
            this.label123.Location = new System.Drawing.Point(13, 12);
            this.label123.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(135, 15);
            this.label123.TabIndex = 168;
            this.label123.Text = "Brace Reference Type";
            this.label123.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbBraceType
            // 
            this.cmbBraceType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbBraceType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBraceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBraceType.Items.AddRange(new object[] {
            "T Brace",
            "X Brace",
            "K Braces",
            "KT Braces",
            "Combination"});
            this.cmbBraceType.Location = new System.Drawing.Point(159, 11);
            this.cmbBraceType.Margin = new System.Windows.Forms.Padding(2);
            this.cmbBraceType.MaxDropDownItems = 20;
            this.cmbBraceType.Name = "cmbBraceType";
            this.cmbBraceType.Size = new System.Drawing.Size(108, 21);
            this.cmbBraceType.TabIndex = 167;
            this.cmbBraceType.SelectedIndexChanged += new System.EventHandler(this.cmbBraceType_SelectedIndexChanged);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.btnSaveGapAll);
            this.groupBox10.Controls.Add(this.btnSaveAB);
            this.groupBox10.Controls.Add(this.btnSaveGapAC);
            this.groupBox10.Controls.Add(this.btnSaveBC);
            this.groupBox10.Controls.Add(this.btnOpenGapTable);
            this.groupBox10.Controls.Add(this.label15);
            this.groupBox10.Controls.Add(this.txtGapAC);
            this.groupBox10.Controls.Add(this.label58);
            this.groupBox10.Controls.Add(this.label59);
            this.groupBox10.Controls.Add(this.lblGap2);
            this.groupBox10.Controls.Add(this.txtGapAB);
            this.groupBox10.Controls.Add(this.txtGapBC);
            this.groupBox10.Location = new System.Drawing.Point(4, 245);
            this.groupBox10.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox10.Size = new System.Drawing.Size(492, 101);
            this.groupBox10.TabIndex = 166;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Gap Sizes between Braces (< 0 for overlapping)";
            // 
            // btnSaveGapAll
            // 
            this.btnSaveGapAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveGapAll.Location = new System.Drawing.Point(116, 68);
            this.btnSaveGapAll.Margin = new System.Windows.Forms.Padding(2);
            this.btnSaveGapAll.Name = "btnSaveGapAll";
            this.btnSaveGapAll.Size = new System.Drawing.Size(87, 24);
            this.btnSaveGapAll.TabIndex = 186;
            this.btnSaveGapAll.Text = "Save Gap All";
            this.btnSaveGapAll.Click += new System.EventHandler(this.btnSaveGapAll_Click);
            // 
            // btnSaveAB
            // 
            this.btnSaveAB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveAB.Location = new System.Drawing.Point(207, 68);
            this.btnSaveAB.Margin = new System.Windows.Forms.Padding(2);
            this.btnSaveAB.Name = "btnSaveAB";
            this.btnSaveAB.Size = new System.Drawing.Size(87, 24);
            this.btnSaveAB.TabIndex = 185;
            this.btnSaveAB.Text = "Save Gap AB";
            this.btnSaveAB.Click += new System.EventHandler(this.btnSaveAB_Click);
            // 
            // btnSaveGapAC
            // 
            this.btnSaveGapAC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveGapAC.Location = new System.Drawing.Point(390, 68);
            this.btnSaveGapAC.Margin = new System.Windows.Forms.Padding(2);
            this.btnSaveGapAC.Name = "btnSaveGapAC";
            this.btnSaveGapAC.Size = new System.Drawing.Size(86, 24);
            this.btnSaveGapAC.TabIndex = 184;
            this.btnSaveGapAC.Text = "Save Gap AC";
            this.btnSaveGapAC.Click += new System.EventHandler(this.btnSaveGapAC_Click);
            // 
            // btnSaveBC
            // 
            this.btnSaveBC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveBC.Location = new System.Drawing.Point(299, 68);
            this.btnSaveBC.Margin = new System.Windows.Forms.Padding(2);
            this.btnSaveBC.Name = "btnSaveBC";
            this.btnSaveBC.Size = new System.Drawing.Size(85, 24);
            this.btnSaveBC.TabIndex = 183;
            this.btnSaveBC.Text = "Save Gap BC";
            this.btnSaveBC.Click += new System.EventHandler(this.btnSaveBC_Click);
            // 
            // btnOpenGapTable
            // 
            this.btnOpenGapTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOpenGapTable.Location = new System.Drawing.Point(7, 68);
            this.btnOpenGapTable.Margin = new System.Windows.Forms.Padding(2);
            this.btnOpenGapTable.Name = "btnOpenGapTable";
            this.btnOpenGapTable.Size = new System.Drawing.Size(106, 24);
            this.btnOpenGapTable.TabIndex = 182;
            this.btnOpenGapTable.Text = "Open Gap Table";
            this.btnOpenGapTable.Click += new System.EventHandler(this.btnOpenGapTable_Click);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(370, 21);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(93, 13);
            this.label15.TabIndex = 181;
            this.label15.Text = "Btw A and C";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtGapAC
            // 
            this.txtGapAC.Location = new System.Drawing.Point(355, 41);
            this.txtGapAC.Margin = new System.Windows.Forms.Padding(2);
            this.txtGapAC.Name = "txtGapAC";
            this.txtGapAC.Size = new System.Drawing.Size(120, 20);
            this.txtGapAC.TabIndex = 180;
            this.txtGapAC.Text = "0.0";
            this.txtGapAC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(125, 21);
            this.label58.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(82, 13);
            this.label58.TabIndex = 178;
            this.label58.Text = "Btw A and B";
            this.label58.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(252, 21);
            this.label59.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(80, 13);
            this.label59.TabIndex = 179;
            this.label59.Text = "Btw B and C";
            this.label59.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblGap2
            // 
            this.lblGap2.Location = new System.Drawing.Point(4, 44);
            this.lblGap2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblGap2.Name = "lblGap2";
            this.lblGap2.Size = new System.Drawing.Size(95, 13);
            this.lblGap2.TabIndex = 171;
            this.lblGap2.Text = "Gap Size (";
            // 
            // txtGapAB
            // 
            this.txtGapAB.Location = new System.Drawing.Point(103, 41);
            this.txtGapAB.Margin = new System.Windows.Forms.Padding(2);
            this.txtGapAB.Name = "txtGapAB";
            this.txtGapAB.Size = new System.Drawing.Size(122, 20);
            this.txtGapAB.TabIndex = 172;
            this.txtGapAB.Text = "0.0";
            this.txtGapAB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtGapBC
            // 
            this.txtGapBC.Location = new System.Drawing.Point(230, 41);
            this.txtGapBC.Margin = new System.Windows.Forms.Padding(2);
            this.txtGapBC.Name = "txtGapBC";
            this.txtGapBC.Size = new System.Drawing.Size(121, 20);
            this.txtGapBC.TabIndex = 173;
            this.txtGapBC.Text = "0.0";
            this.txtGapBC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.btnBraceB);
            this.groupBox9.Controls.Add(this.btnBraceA);
            this.groupBox9.Controls.Add(this.btnBraceC);
            this.groupBox9.Controls.Add(this.cmbBraceA);
            this.groupBox9.Controls.Add(this.lblBraceOD);
            this.groupBox9.Controls.Add(this.lblBraceThick);
            this.groupBox9.Controls.Add(this.txtBraceAOD);
            this.groupBox9.Controls.Add(this.cmbBraceC);
            this.groupBox9.Controls.Add(this.cmbBraceB);
            this.groupBox9.Controls.Add(this.txtBraceAThick);
            this.groupBox9.Controls.Add(this.label13);
            this.groupBox9.Controls.Add(this.txtBraceANumber);
            this.groupBox9.Controls.Add(this.label53);
            this.groupBox9.Controls.Add(this.txtBraceBOD);
            this.groupBox9.Controls.Add(this.label12);
            this.groupBox9.Controls.Add(this.txtBraceAAngle);
            this.groupBox9.Controls.Add(this.txtBraceBThick);
            this.groupBox9.Controls.Add(this.txtBraceCAngle);
            this.groupBox9.Controls.Add(this.txtBraceBSeaStar);
            this.groupBox9.Controls.Add(this.txtBraceCSeaStar);
            this.groupBox9.Controls.Add(this.txtBraceCOD);
            this.groupBox9.Controls.Add(this.txtBraceBAngle);
            this.groupBox9.Controls.Add(this.txtBraceCThick);
            this.groupBox9.Location = new System.Drawing.Point(4, 38);
            this.groupBox9.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox9.Size = new System.Drawing.Size(492, 203);
            this.groupBox9.TabIndex = 166;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Participating Braces";
            // 
            // btnBraceB
            // 
            this.btnBraceB.Location = new System.Drawing.Point(229, 17);
            this.btnBraceB.Margin = new System.Windows.Forms.Padding(2);
            this.btnBraceB.Name = "btnBraceB";
            this.btnBraceB.Size = new System.Drawing.Size(121, 24);
            this.btnBraceB.TabIndex = 189;
            this.btnBraceB.Text = "Brace B";
            this.btnBraceB.Click += new System.EventHandler(this.btnBraceB_Click);
            // 
            // btnBraceA
            // 
            this.btnBraceA.Location = new System.Drawing.Point(104, 16);
            this.btnBraceA.Margin = new System.Windows.Forms.Padding(2);
            this.btnBraceA.Name = "btnBraceA";
            this.btnBraceA.Size = new System.Drawing.Size(121, 24);
            this.btnBraceA.TabIndex = 188;
            this.btnBraceA.Text = "Brace A";
            this.btnBraceA.Click += new System.EventHandler(this.btnBraceA_Click);
            // 
            // btnBraceC
            // 
            this.btnBraceC.Location = new System.Drawing.Point(354, 15);
            this.btnBraceC.Margin = new System.Windows.Forms.Padding(2);
            this.btnBraceC.Name = "btnBraceC";
            this.btnBraceC.Size = new System.Drawing.Size(121, 24);
            this.btnBraceC.TabIndex = 187;
            this.btnBraceC.Text = "Brace C";
            this.btnBraceC.Click += new System.EventHandler(this.btnBraceC_Click);
            // 
            // cmbBraceA
            // 
            this.cmbBraceA.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbBraceA.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBraceA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBraceA.Location = new System.Drawing.Point(103, 46);
            this.cmbBraceA.Margin = new System.Windows.Forms.Padding(2);
            this.cmbBraceA.MaxDropDownItems = 20;
            this.cmbBraceA.Name = "cmbBraceA";
            this.cmbBraceA.Size = new System.Drawing.Size(121, 21);
            this.cmbBraceA.TabIndex = 127;
            this.cmbBraceA.SelectedIndexChanged += new System.EventHandler(this.cmbBraceA_SelectedIndexChanged);
            // 
            // lblBraceOD
            // 
            this.lblBraceOD.Location = new System.Drawing.Point(3, 111);
            this.lblBraceOD.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBraceOD.Name = "lblBraceOD";
            this.lblBraceOD.Size = new System.Drawing.Size(97, 15);
            this.lblBraceOD.TabIndex = 61;
            this.lblBraceOD.Text = "OD (d, ";
            this.lblBraceOD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBraceThick
            // 
            this.lblBraceThick.Location = new System.Drawing.Point(3, 141);
            this.lblBraceThick.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBraceThick.Name = "lblBraceThick";
            this.lblBraceThick.Size = new System.Drawing.Size(97, 15);
            this.lblBraceThick.TabIndex = 62;
            this.lblBraceThick.Text = "Thickness (t, ";
            this.lblBraceThick.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBraceAOD
            // 
            this.txtBraceAOD.Location = new System.Drawing.Point(104, 108);
            this.txtBraceAOD.Margin = new System.Windows.Forms.Padding(2);
            this.txtBraceAOD.Name = "txtBraceAOD";
            this.txtBraceAOD.Size = new System.Drawing.Size(121, 20);
            this.txtBraceAOD.TabIndex = 63;
            this.txtBraceAOD.Text = "0.0";
            this.txtBraceAOD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbBraceC
            // 
            this.cmbBraceC.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbBraceC.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBraceC.Location = new System.Drawing.Point(355, 44);
            this.cmbBraceC.Margin = new System.Windows.Forms.Padding(2);
            this.cmbBraceC.MaxDropDownItems = 20;
            this.cmbBraceC.Name = "cmbBraceC";
            this.cmbBraceC.Size = new System.Drawing.Size(121, 21);
            this.cmbBraceC.TabIndex = 125;
            this.cmbBraceC.SelectedIndexChanged += new System.EventHandler(this.cmbBrace2_SelectedIndexChanged);
            // 
            // cmbBraceB
            // 
            this.cmbBraceB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbBraceB.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBraceB.Location = new System.Drawing.Point(230, 45);
            this.cmbBraceB.Margin = new System.Windows.Forms.Padding(2);
            this.cmbBraceB.MaxDropDownItems = 20;
            this.cmbBraceB.Name = "cmbBraceB";
            this.cmbBraceB.Size = new System.Drawing.Size(121, 21);
            this.cmbBraceB.TabIndex = 126;
            this.cmbBraceB.SelectedIndexChanged += new System.EventHandler(this.cmbBraceM_SelectedIndexChanged);
            // 
            // txtBraceAThick
            // 
            this.txtBraceAThick.Location = new System.Drawing.Point(104, 138);
            this.txtBraceAThick.Margin = new System.Windows.Forms.Padding(2);
            this.txtBraceAThick.Name = "txtBraceAThick";
            this.txtBraceAThick.Size = new System.Drawing.Size(121, 20);
            this.txtBraceAThick.TabIndex = 64;
            this.txtBraceAThick.Text = "0.0";
            this.txtBraceAThick.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(3, 81);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(97, 15);
            this.label13.TabIndex = 65;
            this.label13.Text = "SeaStar Number";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBraceANumber
            // 
            this.txtBraceANumber.Location = new System.Drawing.Point(104, 78);
            this.txtBraceANumber.Margin = new System.Windows.Forms.Padding(2);
            this.txtBraceANumber.Name = "txtBraceANumber";
            this.txtBraceANumber.ReadOnly = true;
            this.txtBraceANumber.Size = new System.Drawing.Size(121, 20);
            this.txtBraceANumber.TabIndex = 66;
            this.txtBraceANumber.Text = "-1";
            this.txtBraceANumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(3, 50);
            this.label53.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(86, 15);
            this.label53.TabIndex = 124;
            this.label53.Text = "Name";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBraceBOD
            // 
            this.txtBraceBOD.Location = new System.Drawing.Point(229, 108);
            this.txtBraceBOD.Margin = new System.Windows.Forms.Padding(2);
            this.txtBraceBOD.Name = "txtBraceBOD";
            this.txtBraceBOD.Size = new System.Drawing.Size(121, 20);
            this.txtBraceBOD.TabIndex = 119;
            this.txtBraceBOD.Text = "0.0";
            this.txtBraceBOD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(3, 169);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(97, 15);
            this.label12.TabIndex = 111;
            this.label12.Text = "Theta Angle (deg)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBraceAAngle
            // 
            this.txtBraceAAngle.Location = new System.Drawing.Point(104, 171);
            this.txtBraceAAngle.Margin = new System.Windows.Forms.Padding(2);
            this.txtBraceAAngle.Name = "txtBraceAAngle";
            this.txtBraceAAngle.Size = new System.Drawing.Size(121, 20);
            this.txtBraceAAngle.TabIndex = 112;
            this.txtBraceAAngle.Text = "0.0";
            this.txtBraceAAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBraceBThick
            // 
            this.txtBraceBThick.Location = new System.Drawing.Point(229, 138);
            this.txtBraceBThick.Margin = new System.Windows.Forms.Padding(2);
            this.txtBraceBThick.Name = "txtBraceBThick";
            this.txtBraceBThick.Size = new System.Drawing.Size(121, 20);
            this.txtBraceBThick.TabIndex = 120;
            this.txtBraceBThick.Text = "0.0";
            this.txtBraceBThick.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBraceCAngle
            // 
            this.txtBraceCAngle.Location = new System.Drawing.Point(354, 171);
            this.txtBraceCAngle.Margin = new System.Windows.Forms.Padding(2);
            this.txtBraceCAngle.Name = "txtBraceCAngle";
            this.txtBraceCAngle.Size = new System.Drawing.Size(121, 20);
            this.txtBraceCAngle.TabIndex = 117;
            this.txtBraceCAngle.Text = "0.0";
            this.txtBraceCAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBraceBSeaStar
            // 
            this.txtBraceBSeaStar.Location = new System.Drawing.Point(229, 78);
            this.txtBraceBSeaStar.Margin = new System.Windows.Forms.Padding(2);
            this.txtBraceBSeaStar.Name = "txtBraceBSeaStar";
            this.txtBraceBSeaStar.ReadOnly = true;
            this.txtBraceBSeaStar.Size = new System.Drawing.Size(121, 20);
            this.txtBraceBSeaStar.TabIndex = 121;
            this.txtBraceBSeaStar.Text = "-1";
            this.txtBraceBSeaStar.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBraceCSeaStar
            // 
            this.txtBraceCSeaStar.Location = new System.Drawing.Point(354, 78);
            this.txtBraceCSeaStar.Margin = new System.Windows.Forms.Padding(2);
            this.txtBraceCSeaStar.Name = "txtBraceCSeaStar";
            this.txtBraceCSeaStar.ReadOnly = true;
            this.txtBraceCSeaStar.Size = new System.Drawing.Size(121, 20);
            this.txtBraceCSeaStar.TabIndex = 116;
            this.txtBraceCSeaStar.Text = "-1";
            this.txtBraceCSeaStar.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBraceCOD
            // 
            this.txtBraceCOD.Location = new System.Drawing.Point(354, 108);
            this.txtBraceCOD.Margin = new System.Windows.Forms.Padding(2);
            this.txtBraceCOD.Name = "txtBraceCOD";
            this.txtBraceCOD.Size = new System.Drawing.Size(121, 20);
            this.txtBraceCOD.TabIndex = 114;
            this.txtBraceCOD.Text = "0.0";
            this.txtBraceCOD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBraceBAngle
            // 
            this.txtBraceBAngle.Location = new System.Drawing.Point(229, 171);
            this.txtBraceBAngle.Margin = new System.Windows.Forms.Padding(2);
            this.txtBraceBAngle.Name = "txtBraceBAngle";
            this.txtBraceBAngle.Size = new System.Drawing.Size(121, 20);
            this.txtBraceBAngle.TabIndex = 122;
            this.txtBraceBAngle.Text = "0.0";
            this.txtBraceBAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBraceCThick
            // 
            this.txtBraceCThick.Location = new System.Drawing.Point(354, 138);
            this.txtBraceCThick.Margin = new System.Windows.Forms.Padding(2);
            this.txtBraceCThick.Name = "txtBraceCThick";
            this.txtBraceCThick.Size = new System.Drawing.Size(121, 20);
            this.txtBraceCThick.TabIndex = 115;
            this.txtBraceCThick.Text = "0.0";
            this.txtBraceCThick.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabChord
            // 
            this.tabChord.Controls.Add(this.btnOverride);
            this.tabChord.Controls.Add(this.txtGamma);
            this.tabChord.Controls.Add(this.label124);
            this.tabChord.Controls.Add(this.txtML);
            this.tabChord.Controls.Add(this.lblGamma);
            this.tabChord.Controls.Add(this.txtAlpha);
            this.tabChord.Controls.Add(this.label23);
            this.tabChord.Controls.Add(this.txtChordEndC);
            this.tabChord.Controls.Add(this.lblAlpha);
            this.tabChord.Controls.Add(this.lblLc);
            this.tabChord.Controls.Add(this.txtL);
            this.tabChord.Controls.Add(this.txtChordNumber);
            this.tabChord.Controls.Add(this.label4);
            this.tabChord.Controls.Add(this.txtChordThick);
            this.tabChord.Controls.Add(this.txtChordOD);
            this.tabChord.Controls.Add(this.lblChordThick);
            this.tabChord.Controls.Add(this.lblChordOD);
            this.tabChord.Location = new System.Drawing.Point(4, 22);
            this.tabChord.Margin = new System.Windows.Forms.Padding(2);
            this.tabChord.Name = "tabChord";
            this.tabChord.Size = new System.Drawing.Size(508, 350);
            this.tabChord.TabIndex = 2;
            this.tabChord.Text = "Chord";
            this.tabChord.UseVisualStyleBackColor = true;
            // 
            // btnOverride
            // 
            this.btnOverride.Location = new System.Drawing.Point(15, 297);
            this.btnOverride.Margin = new System.Windows.Forms.Padding(2);
            this.btnOverride.Name = "btnOverride";
            this.btnOverride.Size = new System.Drawing.Size(428, 21);
            this.btnOverride.TabIndex = 178;
            this.btnOverride.Text = "Edit Joint-Chord Override Data";
            this.btnOverride.Click += new System.EventHandler(this.btnOverride_Click);
            // 
            // txtGamma
            // 
            this.txtGamma.Location = new System.Drawing.Point(308, 210);
            this.txtGamma.Margin = new System.Windows.Forms.Padding(2);
            this.txtGamma.Name = "txtGamma";
            this.txtGamma.ReadOnly = true;
            this.txtGamma.Size = new System.Drawing.Size(103, 20);
            this.txtGamma.TabIndex = 171;
            this.txtGamma.Text = "0.0";
            this.txtGamma.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label124
            // 
            this.label124.Location = new System.Drawing.Point(26, 106);
            this.label124.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(241, 15);
            this.label124.TabIndex = 176;
            this.label124.Text = "Member Unbraced Length";
            // 
            // txtML
            // 
            this.txtML.Location = new System.Drawing.Point(309, 102);
            this.txtML.Margin = new System.Windows.Forms.Padding(2);
            this.txtML.Name = "txtML";
            this.txtML.ReadOnly = true;
            this.txtML.Size = new System.Drawing.Size(102, 20);
            this.txtML.TabIndex = 177;
            this.txtML.Text = "0.0";
            this.txtML.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblGamma
            // 
            this.lblGamma.Location = new System.Drawing.Point(26, 210);
            this.lblGamma.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblGamma.Name = "lblGamma";
            this.lblGamma.Size = new System.Drawing.Size(241, 15);
            this.lblGamma.TabIndex = 170;
            this.lblGamma.Text = "Gamma (D/2/T, 8 to 32)";
            // 
            // txtAlpha
            // 
            this.txtAlpha.Location = new System.Drawing.Point(308, 240);
            this.txtAlpha.Margin = new System.Windows.Forms.Padding(2);
            this.txtAlpha.Name = "txtAlpha";
            this.txtAlpha.ReadOnly = true;
            this.txtAlpha.Size = new System.Drawing.Size(103, 20);
            this.txtAlpha.TabIndex = 173;
            this.txtAlpha.Text = "0.0";
            this.txtAlpha.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(25, 171);
            this.label23.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(188, 30);
            this.label23.TabIndex = 167;
            this.label23.Text = "Chord-end Fixity Parameter C (0.5<C<1.0, Typically 0.7)";
            // 
            // txtChordEndC
            // 
            this.txtChordEndC.Location = new System.Drawing.Point(308, 178);
            this.txtChordEndC.Margin = new System.Windows.Forms.Padding(2);
            this.txtChordEndC.Name = "txtChordEndC";
            this.txtChordEndC.Size = new System.Drawing.Size(102, 20);
            this.txtChordEndC.TabIndex = 168;
            this.txtChordEndC.Text = "0.7";
            this.txtChordEndC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblAlpha
            // 
            this.lblAlpha.Location = new System.Drawing.Point(26, 240);
            this.lblAlpha.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAlpha.Name = "lblAlpha";
            this.lblAlpha.Size = new System.Drawing.Size(254, 15);
            this.lblAlpha.TabIndex = 172;
            this.lblAlpha.Text = "Alpha (4 to 40, <12 for short )";
            // 
            // lblLc
            // 
            this.lblLc.Location = new System.Drawing.Point(25, 131);
            this.lblLc.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLc.Name = "lblLc";
            this.lblLc.Size = new System.Drawing.Size(279, 40);
            this.lblLc.TabIndex = 165;
            this.lblLc.Text = "Chord Length (total unbraced length from this member and its conjugated member) f" +
    "or alpha calculation (L,";
            // 
            // txtL
            // 
            this.txtL.Location = new System.Drawing.Point(308, 136);
            this.txtL.Margin = new System.Windows.Forms.Padding(2);
            this.txtL.Name = "txtL";
            this.txtL.Size = new System.Drawing.Size(102, 20);
            this.txtL.TabIndex = 166;
            this.txtL.Text = "0.0";
            this.txtL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtChordNumber
            // 
            this.txtChordNumber.Location = new System.Drawing.Point(308, 16);
            this.txtChordNumber.Margin = new System.Windows.Forms.Padding(2);
            this.txtChordNumber.Name = "txtChordNumber";
            this.txtChordNumber.ReadOnly = true;
            this.txtChordNumber.Size = new System.Drawing.Size(102, 20);
            this.txtChordNumber.TabIndex = 66;
            this.txtChordNumber.Text = "-1";
            this.txtChordNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(25, 16);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 15);
            this.label4.TabIndex = 65;
            this.label4.Text = "SeaStar Number";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtChordThick
            // 
            this.txtChordThick.Location = new System.Drawing.Point(308, 75);
            this.txtChordThick.Margin = new System.Windows.Forms.Padding(2);
            this.txtChordThick.Name = "txtChordThick";
            this.txtChordThick.Size = new System.Drawing.Size(102, 20);
            this.txtChordThick.TabIndex = 64;
            this.txtChordThick.Text = "0.0";
            this.txtChordThick.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtChordOD
            // 
            this.txtChordOD.Location = new System.Drawing.Point(308, 46);
            this.txtChordOD.Margin = new System.Windows.Forms.Padding(2);
            this.txtChordOD.Name = "txtChordOD";
            this.txtChordOD.Size = new System.Drawing.Size(102, 20);
            this.txtChordOD.TabIndex = 63;
            this.txtChordOD.Text = "0.0";
            this.txtChordOD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblChordThick
            // 
            this.lblChordThick.Location = new System.Drawing.Point(25, 75);
            this.lblChordThick.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblChordThick.Name = "lblChordThick";
            this.lblChordThick.Size = new System.Drawing.Size(180, 15);
            this.lblChordThick.TabIndex = 62;
            this.lblChordThick.Text = "Can Thickness (Tc, ";
            this.lblChordThick.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblChordOD
            // 
            this.lblChordOD.Location = new System.Drawing.Point(25, 46);
            this.lblChordOD.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblChordOD.Name = "lblChordOD";
            this.lblChordOD.Size = new System.Drawing.Size(122, 15);
            this.lblChordOD.TabIndex = 61;
            this.lblChordOD.Text = "OD (D, ";
            this.lblChordOD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabClass
            // 
            this.tabClass.Controls.Add(this.nudBaseLoadStep);
            this.tabClass.Controls.Add(this.label68);
            this.tabClass.Controls.Add(this.label67);
            this.tabClass.Controls.Add(this.txtTimeStep);
            this.tabClass.Controls.Add(this.groupBox8);
            this.tabClass.Controls.Add(this.groupBox7);
            this.tabClass.Location = new System.Drawing.Point(4, 22);
            this.tabClass.Margin = new System.Windows.Forms.Padding(2);
            this.tabClass.Name = "tabClass";
            this.tabClass.Size = new System.Drawing.Size(508, 350);
            this.tabClass.TabIndex = 3;
            this.tabClass.Text = "Parameters";
            this.tabClass.UseVisualStyleBackColor = true;
            // 
            // nudBaseLoadStep
            // 
            this.nudBaseLoadStep.Location = new System.Drawing.Point(349, 14);
            this.nudBaseLoadStep.Margin = new System.Windows.Forms.Padding(2);
            this.nudBaseLoadStep.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            -2147483648});
            this.nudBaseLoadStep.Name = "nudBaseLoadStep";
            this.nudBaseLoadStep.Size = new System.Drawing.Size(83, 20);
            this.nudBaseLoadStep.TabIndex = 182;
            this.nudBaseLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudBaseLoadStep.ValueChanged += new System.EventHandler(this.nudLoadStepStatic_ValueChanged);
            // 
            // label68
            // 
            this.label68.Location = new System.Drawing.Point(245, 14);
            this.label68.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(99, 18);
            this.label68.TabIndex = 183;
            this.label68.Text = "Base Load Step";
            this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(16, 13);
            this.label67.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(94, 15);
            this.label67.TabIndex = 180;
            this.label67.Text = "Time Step (Sec)";
            this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTimeStep
            // 
            this.txtTimeStep.Location = new System.Drawing.Point(110, 13);
            this.txtTimeStep.Margin = new System.Windows.Forms.Padding(2);
            this.txtTimeStep.Name = "txtTimeStep";
            this.txtTimeStep.ReadOnly = true;
            this.txtTimeStep.Size = new System.Drawing.Size(92, 20);
            this.txtTimeStep.TabIndex = 181;
            this.txtTimeStep.Text = "0.0";
            this.txtTimeStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.txtGapCBC);
            this.groupBox8.Controls.Add(this.label31);
            this.groupBox8.Controls.Add(this.txtStigmaBC);
            this.groupBox8.Controls.Add(this.txtGapCAC);
            this.groupBox8.Controls.Add(this.txtGapCAB);
            this.groupBox8.Controls.Add(this.label57);
            this.groupBox8.Controls.Add(this.label61);
            this.groupBox8.Controls.Add(this.A);
            this.groupBox8.Controls.Add(this.txtStigmaAC);
            this.groupBox8.Controls.Add(this.txtStigmaAB);
            this.groupBox8.Controls.Add(this.lblZeta);
            this.groupBox8.Location = new System.Drawing.Point(19, 218);
            this.groupBox8.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox8.Size = new System.Drawing.Size(416, 108);
            this.groupBox8.TabIndex = 179;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Parameters of Reference Brace w.r.t. Other Braces (K or KT Joint)";
            // 
            // txtGapCBC
            // 
            this.txtGapCBC.Location = new System.Drawing.Point(237, 77);
            this.txtGapCBC.Margin = new System.Windows.Forms.Padding(2);
            this.txtGapCBC.Name = "txtGapCBC";
            this.txtGapCBC.ReadOnly = true;
            this.txtGapCBC.Size = new System.Drawing.Size(83, 20);
            this.txtGapCBC.TabIndex = 184;
            this.txtGapCBC.Text = "0.0";
            this.txtGapCBC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(237, 21);
            this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(82, 15);
            this.label31.TabIndex = 183;
            this.label31.Text = "Btw B && C";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtStigmaBC
            // 
            this.txtStigmaBC.Location = new System.Drawing.Point(238, 48);
            this.txtStigmaBC.Margin = new System.Windows.Forms.Padding(2);
            this.txtStigmaBC.Name = "txtStigmaBC";
            this.txtStigmaBC.ReadOnly = true;
            this.txtStigmaBC.Size = new System.Drawing.Size(83, 20);
            this.txtStigmaBC.TabIndex = 182;
            this.txtStigmaBC.Text = "0.0";
            this.txtStigmaBC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtGapCAC
            // 
            this.txtGapCAC.Location = new System.Drawing.Point(322, 77);
            this.txtGapCAC.Margin = new System.Windows.Forms.Padding(2);
            this.txtGapCAC.Name = "txtGapCAC";
            this.txtGapCAC.ReadOnly = true;
            this.txtGapCAC.Size = new System.Drawing.Size(83, 20);
            this.txtGapCAC.TabIndex = 181;
            this.txtGapCAC.Text = "0.0";
            this.txtGapCAC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtGapCAB
            // 
            this.txtGapCAB.Location = new System.Drawing.Point(148, 76);
            this.txtGapCAB.Margin = new System.Windows.Forms.Padding(2);
            this.txtGapCAB.Name = "txtGapCAB";
            this.txtGapCAB.ReadOnly = true;
            this.txtGapCAB.Size = new System.Drawing.Size(86, 20);
            this.txtGapCAB.TabIndex = 180;
            this.txtGapCAB.Text = "0.0";
            this.txtGapCAB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(10, 80);
            this.label57.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(144, 15);
            this.label57.TabIndex = 179;
            this.label57.Text = "Gap Constant (0, 1, or 0.5)";
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(322, 21);
            this.label61.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(82, 15);
            this.label61.TabIndex = 178;
            this.label61.Text = "Btw A && C";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // A
            // 
            this.A.Location = new System.Drawing.Point(148, 21);
            this.A.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.A.Name = "A";
            this.A.Size = new System.Drawing.Size(86, 15);
            this.A.TabIndex = 177;
            this.A.Text = "Btn A && B";
            this.A.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtStigmaAC
            // 
            this.txtStigmaAC.Location = new System.Drawing.Point(323, 48);
            this.txtStigmaAC.Margin = new System.Windows.Forms.Padding(2);
            this.txtStigmaAC.Name = "txtStigmaAC";
            this.txtStigmaAC.ReadOnly = true;
            this.txtStigmaAC.Size = new System.Drawing.Size(83, 20);
            this.txtStigmaAC.TabIndex = 176;
            this.txtStigmaAC.Text = "0.0";
            this.txtStigmaAC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtStigmaAB
            // 
            this.txtStigmaAB.Location = new System.Drawing.Point(149, 47);
            this.txtStigmaAB.Margin = new System.Windows.Forms.Padding(2);
            this.txtStigmaAB.Name = "txtStigmaAB";
            this.txtStigmaAB.ReadOnly = true;
            this.txtStigmaAB.Size = new System.Drawing.Size(86, 20);
            this.txtStigmaAB.TabIndex = 175;
            this.txtStigmaAB.Text = "0.0";
            this.txtStigmaAB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblZeta
            // 
            this.lblZeta.Location = new System.Drawing.Point(10, 50);
            this.lblZeta.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblZeta.Name = "lblZeta";
            this.lblZeta.Size = new System.Drawing.Size(135, 15);
            this.lblZeta.TabIndex = 174;
            this.lblZeta.Text = "Zeta (< 0 for overlapping)";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.txtBraceCF);
            this.groupBox7.Controls.Add(this.txtBraceCMF);
            this.groupBox7.Controls.Add(this.txtBraceBF);
            this.groupBox7.Controls.Add(this.txtBraceBMF);
            this.groupBox7.Controls.Add(this.lblBraceCapAF);
            this.groupBox7.Controls.Add(this.txtBraceAF);
            this.groupBox7.Controls.Add(this.lblBraceAF);
            this.groupBox7.Controls.Add(this.txtBraceAMF);
            this.groupBox7.Controls.Add(this.lblBraceA1);
            this.groupBox7.Controls.Add(this.lblBraceC1);
            this.groupBox7.Controls.Add(this.txtTauA);
            this.groupBox7.Controls.Add(this.lblTau);
            this.groupBox7.Controls.Add(this.txtTauC);
            this.groupBox7.Controls.Add(this.txtBetaB);
            this.groupBox7.Controls.Add(this.txtBetaA);
            this.groupBox7.Controls.Add(this.txtTauB);
            this.groupBox7.Controls.Add(this.lblBeta);
            this.groupBox7.Controls.Add(this.lblBraceB1);
            this.groupBox7.Controls.Add(this.txtBetaC);
            this.groupBox7.Location = new System.Drawing.Point(18, 41);
            this.groupBox7.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox7.Size = new System.Drawing.Size(416, 172);
            this.groupBox7.TabIndex = 178;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Respective Brace";
            // 
            // txtBraceCF
            // 
            this.txtBraceCF.Location = new System.Drawing.Point(326, 111);
            this.txtBraceCF.Margin = new System.Windows.Forms.Padding(2);
            this.txtBraceCF.Name = "txtBraceCF";
            this.txtBraceCF.ReadOnly = true;
            this.txtBraceCF.Size = new System.Drawing.Size(82, 20);
            this.txtBraceCF.TabIndex = 177;
            this.txtBraceCF.Text = "0.0";
            this.txtBraceCF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBraceCMF
            // 
            this.txtBraceCMF.Location = new System.Drawing.Point(326, 141);
            this.txtBraceCMF.Margin = new System.Windows.Forms.Padding(2);
            this.txtBraceCMF.Name = "txtBraceCMF";
            this.txtBraceCMF.ReadOnly = true;
            this.txtBraceCMF.Size = new System.Drawing.Size(82, 20);
            this.txtBraceCMF.TabIndex = 176;
            this.txtBraceCMF.Text = "0.0";
            this.txtBraceCMF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBraceBF
            // 
            this.txtBraceBF.Location = new System.Drawing.Point(230, 111);
            this.txtBraceBF.Margin = new System.Windows.Forms.Padding(2);
            this.txtBraceBF.Name = "txtBraceBF";
            this.txtBraceBF.ReadOnly = true;
            this.txtBraceBF.Size = new System.Drawing.Size(82, 20);
            this.txtBraceBF.TabIndex = 175;
            this.txtBraceBF.Text = "0.0";
            this.txtBraceBF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBraceBMF
            // 
            this.txtBraceBMF.Location = new System.Drawing.Point(230, 141);
            this.txtBraceBMF.Margin = new System.Windows.Forms.Padding(2);
            this.txtBraceBMF.Name = "txtBraceBMF";
            this.txtBraceBMF.ReadOnly = true;
            this.txtBraceBMF.Size = new System.Drawing.Size(82, 20);
            this.txtBraceBMF.TabIndex = 174;
            this.txtBraceBMF.Text = "0.0";
            this.txtBraceBMF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblBraceCapAF
            // 
            this.lblBraceCapAF.Location = new System.Drawing.Point(7, 105);
            this.lblBraceCapAF.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBraceCapAF.Name = "lblBraceCapAF";
            this.lblBraceCapAF.Size = new System.Drawing.Size(116, 33);
            this.lblBraceCapAF.TabIndex = 173;
            this.lblBraceCapAF.Text = "Dynamic Part of Axial Force (";
            this.lblBraceCapAF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBraceAF
            // 
            this.txtBraceAF.Location = new System.Drawing.Point(128, 111);
            this.txtBraceAF.Margin = new System.Windows.Forms.Padding(2);
            this.txtBraceAF.Name = "txtBraceAF";
            this.txtBraceAF.ReadOnly = true;
            this.txtBraceAF.Size = new System.Drawing.Size(85, 20);
            this.txtBraceAF.TabIndex = 172;
            this.txtBraceAF.Text = "0.0";
            this.txtBraceAF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblBraceAF
            // 
            this.lblBraceAF.Location = new System.Drawing.Point(7, 145);
            this.lblBraceAF.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBraceAF.Name = "lblBraceAF";
            this.lblBraceAF.Size = new System.Drawing.Size(116, 15);
            this.lblBraceAF.TabIndex = 171;
            this.lblBraceAF.Text = "Modified AF (+ for T)";
            this.lblBraceAF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBraceAMF
            // 
            this.txtBraceAMF.Location = new System.Drawing.Point(128, 141);
            this.txtBraceAMF.Margin = new System.Windows.Forms.Padding(2);
            this.txtBraceAMF.Name = "txtBraceAMF";
            this.txtBraceAMF.ReadOnly = true;
            this.txtBraceAMF.Size = new System.Drawing.Size(85, 20);
            this.txtBraceAMF.TabIndex = 170;
            this.txtBraceAMF.Text = "0.0";
            this.txtBraceAMF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblBraceA1
            // 
            this.lblBraceA1.Location = new System.Drawing.Point(128, 24);
            this.lblBraceA1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBraceA1.Name = "lblBraceA1";
            this.lblBraceA1.Size = new System.Drawing.Size(83, 15);
            this.lblBraceA1.TabIndex = 162;
            this.lblBraceA1.Text = "Brace A";
            this.lblBraceA1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBraceC1
            // 
            this.lblBraceC1.Location = new System.Drawing.Point(320, 24);
            this.lblBraceC1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBraceC1.Name = "lblBraceC1";
            this.lblBraceC1.Size = new System.Drawing.Size(88, 15);
            this.lblBraceC1.TabIndex = 163;
            this.lblBraceC1.Text = "Brace C";
            this.lblBraceC1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTauA
            // 
            this.txtTauA.Location = new System.Drawing.Point(130, 49);
            this.txtTauA.Margin = new System.Windows.Forms.Padding(2);
            this.txtTauA.Name = "txtTauA";
            this.txtTauA.ReadOnly = true;
            this.txtTauA.Size = new System.Drawing.Size(82, 20);
            this.txtTauA.TabIndex = 155;
            this.txtTauA.Text = "0.0";
            this.txtTauA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTau
            // 
            this.lblTau.Location = new System.Drawing.Point(10, 51);
            this.lblTau.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTau.Name = "lblTau";
            this.lblTau.Size = new System.Drawing.Size(113, 15);
            this.lblTau.TabIndex = 154;
            this.lblTau.Text = "Tau (t/T, 0.2 to 1)";
            // 
            // txtTauC
            // 
            this.txtTauC.Location = new System.Drawing.Point(326, 49);
            this.txtTauC.Margin = new System.Windows.Forms.Padding(2);
            this.txtTauC.Name = "txtTauC";
            this.txtTauC.ReadOnly = true;
            this.txtTauC.Size = new System.Drawing.Size(82, 20);
            this.txtTauC.TabIndex = 165;
            this.txtTauC.Text = "0.0";
            this.txtTauC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBetaB
            // 
            this.txtBetaB.Location = new System.Drawing.Point(230, 80);
            this.txtBetaB.Margin = new System.Windows.Forms.Padding(2);
            this.txtBetaB.Name = "txtBetaB";
            this.txtBetaB.ReadOnly = true;
            this.txtBetaB.Size = new System.Drawing.Size(82, 20);
            this.txtBetaB.TabIndex = 169;
            this.txtBetaB.Text = "0.0";
            this.txtBetaB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBetaA
            // 
            this.txtBetaA.Location = new System.Drawing.Point(130, 79);
            this.txtBetaA.Margin = new System.Windows.Forms.Padding(2);
            this.txtBetaA.Name = "txtBetaA";
            this.txtBetaA.ReadOnly = true;
            this.txtBetaA.Size = new System.Drawing.Size(82, 20);
            this.txtBetaA.TabIndex = 157;
            this.txtBetaA.Text = "0.0";
            this.txtBetaA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTauB
            // 
            this.txtTauB.Location = new System.Drawing.Point(230, 50);
            this.txtTauB.Margin = new System.Windows.Forms.Padding(2);
            this.txtTauB.Name = "txtTauB";
            this.txtTauB.ReadOnly = true;
            this.txtTauB.Size = new System.Drawing.Size(82, 20);
            this.txtTauB.TabIndex = 168;
            this.txtTauB.Text = "0.0";
            this.txtTauB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblBeta
            // 
            this.lblBeta.Location = new System.Drawing.Point(10, 81);
            this.lblBeta.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBeta.Name = "lblBeta";
            this.lblBeta.Size = new System.Drawing.Size(116, 15);
            this.lblBeta.TabIndex = 156;
            this.lblBeta.Text = "Beta (d/D, 0.2 to 1)";
            // 
            // lblBraceB1
            // 
            this.lblBraceB1.Location = new System.Drawing.Point(227, 24);
            this.lblBraceB1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBraceB1.Name = "lblBraceB1";
            this.lblBraceB1.Size = new System.Drawing.Size(83, 15);
            this.lblBraceB1.TabIndex = 164;
            this.lblBraceB1.Text = "Brace B";
            this.lblBraceB1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBetaC
            // 
            this.txtBetaC.Location = new System.Drawing.Point(326, 79);
            this.txtBetaC.Margin = new System.Windows.Forms.Padding(2);
            this.txtBetaC.Name = "txtBetaC";
            this.txtBetaC.ReadOnly = true;
            this.txtBetaC.Size = new System.Drawing.Size(82, 20);
            this.txtBetaC.TabIndex = 166;
            this.txtBetaC.Text = "0.0";
            this.txtBetaC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabEquations
            // 
            this.tabEquations.Controls.Add(this.groupBox4);
            this.tabEquations.Controls.Add(this.grpTY);
            this.tabEquations.Controls.Add(this.grpEqnF);
            this.tabEquations.Location = new System.Drawing.Point(4, 22);
            this.tabEquations.Margin = new System.Windows.Forms.Padding(2);
            this.tabEquations.Name = "tabEquations";
            this.tabEquations.Size = new System.Drawing.Size(508, 350);
            this.tabEquations.TabIndex = 4;
            this.tabEquations.Text = "T/X Eqns";
            this.tabEquations.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtX6);
            this.groupBox4.Controls.Add(this.label42);
            this.groupBox4.Controls.Add(this.txtX5);
            this.groupBox4.Controls.Add(this.label29);
            this.groupBox4.Controls.Add(this.txtX2);
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Controls.Add(this.txtX1);
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.label26);
            this.groupBox4.Controls.Add(this.txtX4);
            this.groupBox4.Controls.Add(this.txtX3);
            this.groupBox4.Controls.Add(this.label27);
            this.groupBox4.Location = new System.Drawing.Point(238, 7);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox4.Size = new System.Drawing.Size(182, 187);
            this.groupBox4.TabIndex = 169;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "X Joint Equations";
            // 
            // txtX6
            // 
            this.txtX6.Location = new System.Drawing.Point(49, 162);
            this.txtX6.Margin = new System.Windows.Forms.Padding(2);
            this.txtX6.Name = "txtX6";
            this.txtX6.ReadOnly = true;
            this.txtX6.Size = new System.Drawing.Size(118, 20);
            this.txtX6.TabIndex = 166;
            this.txtX6.Text = "0.0";
            this.txtX6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(13, 166);
            this.label42.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(29, 15);
            this.label42.TabIndex = 165;
            this.label42.Text = "X6";
            // 
            // txtX5
            // 
            this.txtX5.Location = new System.Drawing.Point(49, 132);
            this.txtX5.Margin = new System.Windows.Forms.Padding(2);
            this.txtX5.Name = "txtX5";
            this.txtX5.ReadOnly = true;
            this.txtX5.Size = new System.Drawing.Size(118, 20);
            this.txtX5.TabIndex = 164;
            this.txtX5.Text = "0.0";
            this.txtX5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(13, 135);
            this.label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(32, 15);
            this.label29.TabIndex = 163;
            this.label29.Text = "X5";
            // 
            // txtX2
            // 
            this.txtX2.Location = new System.Drawing.Point(49, 46);
            this.txtX2.Margin = new System.Windows.Forms.Padding(2);
            this.txtX2.Name = "txtX2";
            this.txtX2.ReadOnly = true;
            this.txtX2.Size = new System.Drawing.Size(118, 20);
            this.txtX2.TabIndex = 158;
            this.txtX2.Text = "0.0";
            this.txtX2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(13, 22);
            this.label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(27, 15);
            this.label24.TabIndex = 155;
            this.label24.Text = "X1";
            // 
            // txtX1
            // 
            this.txtX1.Location = new System.Drawing.Point(49, 19);
            this.txtX1.Margin = new System.Windows.Forms.Padding(2);
            this.txtX1.Name = "txtX1";
            this.txtX1.ReadOnly = true;
            this.txtX1.Size = new System.Drawing.Size(118, 20);
            this.txtX1.TabIndex = 156;
            this.txtX1.Text = "0.0";
            this.txtX1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(13, 50);
            this.label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(27, 15);
            this.label25.TabIndex = 157;
            this.label25.Text = "X2";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(13, 78);
            this.label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(29, 15);
            this.label26.TabIndex = 159;
            this.label26.Text = "X3";
            // 
            // txtX4
            // 
            this.txtX4.Location = new System.Drawing.Point(49, 103);
            this.txtX4.Margin = new System.Windows.Forms.Padding(2);
            this.txtX4.Name = "txtX4";
            this.txtX4.ReadOnly = true;
            this.txtX4.Size = new System.Drawing.Size(118, 20);
            this.txtX4.TabIndex = 162;
            this.txtX4.Text = "0.0";
            this.txtX4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtX3
            // 
            this.txtX3.Location = new System.Drawing.Point(49, 75);
            this.txtX3.Margin = new System.Windows.Forms.Padding(2);
            this.txtX3.Name = "txtX3";
            this.txtX3.ReadOnly = true;
            this.txtX3.Size = new System.Drawing.Size(118, 20);
            this.txtX3.TabIndex = 160;
            this.txtX3.Text = "0.0";
            this.txtX3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(13, 106);
            this.label27.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(28, 15);
            this.label27.TabIndex = 161;
            this.label27.Text = "X4";
            // 
            // grpTY
            // 
            this.grpTY.Controls.Add(this.txtT7);
            this.grpTY.Controls.Add(this.label54);
            this.grpTY.Controls.Add(this.txtT11);
            this.grpTY.Controls.Add(this.label30);
            this.grpTY.Controls.Add(this.txtT10);
            this.grpTY.Controls.Add(this.label33);
            this.grpTY.Controls.Add(this.txtT9);
            this.grpTY.Controls.Add(this.label34);
            this.grpTY.Controls.Add(this.txtT8);
            this.grpTY.Controls.Add(this.label35);
            this.grpTY.Controls.Add(this.txtT2);
            this.grpTY.Controls.Add(this.txtT6);
            this.grpTY.Controls.Add(this.label36);
            this.grpTY.Controls.Add(this.label37);
            this.grpTY.Controls.Add(this.txtT1);
            this.grpTY.Controls.Add(this.txtT5);
            this.grpTY.Controls.Add(this.label38);
            this.grpTY.Controls.Add(this.label39);
            this.grpTY.Controls.Add(this.label40);
            this.grpTY.Controls.Add(this.txtT4);
            this.grpTY.Controls.Add(this.txtT3);
            this.grpTY.Controls.Add(this.label41);
            this.grpTY.Location = new System.Drawing.Point(32, 7);
            this.grpTY.Margin = new System.Windows.Forms.Padding(2);
            this.grpTY.Name = "grpTY";
            this.grpTY.Padding = new System.Windows.Forms.Padding(2);
            this.grpTY.Size = new System.Drawing.Size(184, 322);
            this.grpTY.TabIndex = 168;
            this.grpTY.TabStop = false;
            this.grpTY.Text = "T/Y Joint Equations";
            // 
            // txtT7
            // 
            this.txtT7.Location = new System.Drawing.Point(52, 181);
            this.txtT7.Margin = new System.Windows.Forms.Padding(2);
            this.txtT7.Name = "txtT7";
            this.txtT7.ReadOnly = true;
            this.txtT7.Size = new System.Drawing.Size(120, 20);
            this.txtT7.TabIndex = 176;
            this.txtT7.Text = "1.0";
            this.txtT7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(12, 182);
            this.label54.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(35, 15);
            this.label54.TabIndex = 175;
            this.label54.Text = "T7";
            // 
            // txtT11
            // 
            this.txtT11.Location = new System.Drawing.Point(52, 292);
            this.txtT11.Margin = new System.Windows.Forms.Padding(2);
            this.txtT11.Name = "txtT11";
            this.txtT11.ReadOnly = true;
            this.txtT11.Size = new System.Drawing.Size(120, 20);
            this.txtT11.TabIndex = 174;
            this.txtT11.Text = "1.0";
            this.txtT11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(13, 294);
            this.label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(35, 15);
            this.label30.TabIndex = 173;
            this.label30.Text = "T11";
            // 
            // txtT10
            // 
            this.txtT10.Location = new System.Drawing.Point(52, 265);
            this.txtT10.Margin = new System.Windows.Forms.Padding(2);
            this.txtT10.Name = "txtT10";
            this.txtT10.ReadOnly = true;
            this.txtT10.Size = new System.Drawing.Size(120, 20);
            this.txtT10.TabIndex = 172;
            this.txtT10.Text = "1.0";
            this.txtT10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(13, 266);
            this.label33.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(35, 15);
            this.label33.TabIndex = 171;
            this.label33.Text = "T10";
            // 
            // txtT9
            // 
            this.txtT9.Location = new System.Drawing.Point(52, 236);
            this.txtT9.Margin = new System.Windows.Forms.Padding(2);
            this.txtT9.Name = "txtT9";
            this.txtT9.ReadOnly = true;
            this.txtT9.Size = new System.Drawing.Size(120, 20);
            this.txtT9.TabIndex = 170;
            this.txtT9.Text = "1.0";
            this.txtT9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(13, 238);
            this.label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(35, 15);
            this.label34.TabIndex = 169;
            this.label34.Text = "T9";
            // 
            // txtT8
            // 
            this.txtT8.Location = new System.Drawing.Point(52, 208);
            this.txtT8.Margin = new System.Windows.Forms.Padding(2);
            this.txtT8.Name = "txtT8";
            this.txtT8.ReadOnly = true;
            this.txtT8.Size = new System.Drawing.Size(120, 20);
            this.txtT8.TabIndex = 168;
            this.txtT8.Text = "1.0";
            this.txtT8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(13, 210);
            this.label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(35, 15);
            this.label35.TabIndex = 167;
            this.label35.Text = "T8";
            // 
            // txtT2
            // 
            this.txtT2.Location = new System.Drawing.Point(52, 49);
            this.txtT2.Margin = new System.Windows.Forms.Padding(2);
            this.txtT2.Name = "txtT2";
            this.txtT2.ReadOnly = true;
            this.txtT2.Size = new System.Drawing.Size(120, 20);
            this.txtT2.TabIndex = 158;
            this.txtT2.Text = "0.0";
            this.txtT2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtT6
            // 
            this.txtT6.Location = new System.Drawing.Point(52, 154);
            this.txtT6.Margin = new System.Windows.Forms.Padding(2);
            this.txtT6.Name = "txtT6";
            this.txtT6.ReadOnly = true;
            this.txtT6.Size = new System.Drawing.Size(120, 20);
            this.txtT6.TabIndex = 166;
            this.txtT6.Text = "1.0";
            this.txtT6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(13, 24);
            this.label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(35, 15);
            this.label36.TabIndex = 155;
            this.label36.Text = "T1";
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(13, 155);
            this.label37.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(35, 15);
            this.label37.TabIndex = 165;
            this.label37.Text = "T6";
            // 
            // txtT1
            // 
            this.txtT1.Location = new System.Drawing.Point(52, 23);
            this.txtT1.Margin = new System.Windows.Forms.Padding(2);
            this.txtT1.Name = "txtT1";
            this.txtT1.ReadOnly = true;
            this.txtT1.Size = new System.Drawing.Size(120, 20);
            this.txtT1.TabIndex = 156;
            this.txtT1.Text = "0.0";
            this.txtT1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtT5
            // 
            this.txtT5.Location = new System.Drawing.Point(52, 127);
            this.txtT5.Margin = new System.Windows.Forms.Padding(2);
            this.txtT5.Name = "txtT5";
            this.txtT5.ReadOnly = true;
            this.txtT5.Size = new System.Drawing.Size(120, 20);
            this.txtT5.TabIndex = 164;
            this.txtT5.Text = "1.0";
            this.txtT5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(13, 50);
            this.label38.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(35, 15);
            this.label38.TabIndex = 157;
            this.label38.Text = "T2";
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(13, 128);
            this.label39.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(35, 15);
            this.label39.TabIndex = 163;
            this.label39.Text = "T5";
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(13, 76);
            this.label40.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(35, 15);
            this.label40.TabIndex = 159;
            this.label40.Text = "T3";
            // 
            // txtT4
            // 
            this.txtT4.Location = new System.Drawing.Point(52, 102);
            this.txtT4.Margin = new System.Windows.Forms.Padding(2);
            this.txtT4.Name = "txtT4";
            this.txtT4.ReadOnly = true;
            this.txtT4.Size = new System.Drawing.Size(120, 20);
            this.txtT4.TabIndex = 162;
            this.txtT4.Text = "1.0";
            this.txtT4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtT3
            // 
            this.txtT3.Location = new System.Drawing.Point(52, 75);
            this.txtT3.Margin = new System.Windows.Forms.Padding(2);
            this.txtT3.Name = "txtT3";
            this.txtT3.ReadOnly = true;
            this.txtT3.Size = new System.Drawing.Size(120, 20);
            this.txtT3.TabIndex = 160;
            this.txtT3.Text = "0.0";
            this.txtT3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(13, 103);
            this.label41.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(35, 15);
            this.label41.TabIndex = 161;
            this.label41.Text = "T4";
            // 
            // grpEqnF
            // 
            this.grpEqnF.Controls.Add(this.txtF2);
            this.grpEqnF.Controls.Add(this.label7);
            this.grpEqnF.Controls.Add(this.txtF1);
            this.grpEqnF.Controls.Add(this.label14);
            this.grpEqnF.Controls.Add(this.label21);
            this.grpEqnF.Controls.Add(this.txtF4);
            this.grpEqnF.Controls.Add(this.txtF3);
            this.grpEqnF.Controls.Add(this.label22);
            this.grpEqnF.Location = new System.Drawing.Point(238, 197);
            this.grpEqnF.Margin = new System.Windows.Forms.Padding(2);
            this.grpEqnF.Name = "grpEqnF";
            this.grpEqnF.Padding = new System.Windows.Forms.Padding(2);
            this.grpEqnF.Size = new System.Drawing.Size(182, 132);
            this.grpEqnF.TabIndex = 167;
            this.grpEqnF.TabStop = false;
            this.grpEqnF.Text = "Short Chord Correction";
            // 
            // txtF2
            // 
            this.txtF2.Location = new System.Drawing.Point(48, 49);
            this.txtF2.Margin = new System.Windows.Forms.Padding(2);
            this.txtF2.Name = "txtF2";
            this.txtF2.ReadOnly = true;
            this.txtF2.Size = new System.Drawing.Size(119, 20);
            this.txtF2.TabIndex = 158;
            this.txtF2.Text = "1.0";
            this.txtF2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(13, 22);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(31, 15);
            this.label7.TabIndex = 155;
            this.label7.Text = "F1";
            // 
            // txtF1
            // 
            this.txtF1.Location = new System.Drawing.Point(48, 20);
            this.txtF1.Margin = new System.Windows.Forms.Padding(2);
            this.txtF1.Name = "txtF1";
            this.txtF1.ReadOnly = true;
            this.txtF1.Size = new System.Drawing.Size(119, 20);
            this.txtF1.TabIndex = 156;
            this.txtF1.Text = "1.0";
            this.txtF1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(13, 50);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(28, 15);
            this.label14.TabIndex = 157;
            this.label14.Text = "F2";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(13, 79);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(28, 15);
            this.label21.TabIndex = 159;
            this.label21.Text = "F3";
            // 
            // txtF4
            // 
            this.txtF4.Location = new System.Drawing.Point(48, 105);
            this.txtF4.Margin = new System.Windows.Forms.Padding(2);
            this.txtF4.Name = "txtF4";
            this.txtF4.ReadOnly = true;
            this.txtF4.Size = new System.Drawing.Size(119, 20);
            this.txtF4.TabIndex = 162;
            this.txtF4.Text = "1.0";
            this.txtF4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtF3
            // 
            this.txtF3.Location = new System.Drawing.Point(48, 77);
            this.txtF3.Margin = new System.Windows.Forms.Padding(2);
            this.txtF3.Name = "txtF3";
            this.txtF3.ReadOnly = true;
            this.txtF3.Size = new System.Drawing.Size(119, 20);
            this.txtF3.TabIndex = 160;
            this.txtF3.Text = "1.0";
            this.txtF3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(13, 106);
            this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(28, 15);
            this.label22.TabIndex = 161;
            this.label22.Text = "F4";
            // 
            // tabKEqns
            // 
            this.tabKEqns.Controls.Add(this.grpEqnKT);
            this.tabKEqns.Controls.Add(this.grpEqnK);
            this.tabKEqns.Location = new System.Drawing.Point(4, 22);
            this.tabKEqns.Margin = new System.Windows.Forms.Padding(2);
            this.tabKEqns.Name = "tabKEqns";
            this.tabKEqns.Size = new System.Drawing.Size(508, 350);
            this.tabKEqns.TabIndex = 5;
            this.tabKEqns.Text = "K/KT Eqns";
            this.tabKEqns.UseVisualStyleBackColor = true;
            // 
            // grpEqnKT
            // 
            this.grpEqnKT.Controls.Add(this.groupBox11);
            this.grpEqnKT.Controls.Add(this.groupBox12);
            this.grpEqnKT.Location = new System.Drawing.Point(230, 10);
            this.grpEqnKT.Margin = new System.Windows.Forms.Padding(2);
            this.grpEqnKT.Name = "grpEqnKT";
            this.grpEqnKT.Padding = new System.Windows.Forms.Padding(2);
            this.grpEqnKT.Size = new System.Drawing.Size(186, 322);
            this.grpEqnKT.TabIndex = 1;
            this.grpEqnKT.TabStop = false;
            this.grpEqnKT.Text = "Reference Brace w/ 3rd Brace";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.txt3KT2);
            this.groupBox11.Controls.Add(this.label9);
            this.groupBox11.Controls.Add(this.txt3KT1);
            this.groupBox11.Controls.Add(this.label10);
            this.groupBox11.Controls.Add(this.label16);
            this.groupBox11.Controls.Add(this.txt3KTB);
            this.groupBox11.Location = new System.Drawing.Point(13, 208);
            this.groupBox11.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox11.Size = new System.Drawing.Size(159, 108);
            this.groupBox11.TabIndex = 171;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "KT Joint Equations";
            // 
            // txt3KT2
            // 
            this.txt3KT2.Location = new System.Drawing.Point(49, 52);
            this.txt3KT2.Margin = new System.Windows.Forms.Padding(2);
            this.txt3KT2.Name = "txt3KT2";
            this.txt3KT2.ReadOnly = true;
            this.txt3KT2.Size = new System.Drawing.Size(94, 20);
            this.txt3KT2.TabIndex = 158;
            this.txt3KT2.Text = "1.0";
            this.txt3KT2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(13, 28);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 15);
            this.label9.TabIndex = 155;
            this.label9.Text = "KT1";
            // 
            // txt3KT1
            // 
            this.txt3KT1.Location = new System.Drawing.Point(49, 24);
            this.txt3KT1.Margin = new System.Windows.Forms.Padding(2);
            this.txt3KT1.Name = "txt3KT1";
            this.txt3KT1.ReadOnly = true;
            this.txt3KT1.Size = new System.Drawing.Size(94, 20);
            this.txt3KT1.TabIndex = 156;
            this.txt3KT1.Text = "1.0";
            this.txt3KT1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(13, 55);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 15);
            this.label10.TabIndex = 157;
            this.label10.Text = "KT2";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(13, 84);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(32, 15);
            this.label16.TabIndex = 159;
            this.label16.Text = "KTB";
            // 
            // txt3KTB
            // 
            this.txt3KTB.Location = new System.Drawing.Point(49, 80);
            this.txt3KTB.Margin = new System.Windows.Forms.Padding(2);
            this.txt3KTB.Name = "txt3KTB";
            this.txt3KTB.ReadOnly = true;
            this.txt3KTB.Size = new System.Drawing.Size(94, 20);
            this.txt3KTB.TabIndex = 160;
            this.txt3KTB.Text = "1.0";
            this.txt3KTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label60);
            this.groupBox12.Controls.Add(this.txt3K3c);
            this.groupBox12.Controls.Add(this.txt3K5);
            this.groupBox12.Controls.Add(this.label17);
            this.groupBox12.Controls.Add(this.txt3K2);
            this.groupBox12.Controls.Add(this.label18);
            this.groupBox12.Controls.Add(this.txt3K1);
            this.groupBox12.Controls.Add(this.label19);
            this.groupBox12.Controls.Add(this.label20);
            this.groupBox12.Controls.Add(this.txt3K4);
            this.groupBox12.Controls.Add(this.txt3K3b);
            this.groupBox12.Controls.Add(this.label55);
            this.groupBox12.Location = new System.Drawing.Point(13, 17);
            this.groupBox12.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox12.Size = new System.Drawing.Size(159, 187);
            this.groupBox12.TabIndex = 170;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "K Joint Equations";
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(14, 75);
            this.label60.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(32, 15);
            this.label60.TabIndex = 165;
            this.label60.Text = "K3c";
            // 
            // txt3K3c
            // 
            this.txt3K3c.Location = new System.Drawing.Point(50, 72);
            this.txt3K3c.Margin = new System.Windows.Forms.Padding(2);
            this.txt3K3c.Name = "txt3K3c";
            this.txt3K3c.ReadOnly = true;
            this.txt3K3c.Size = new System.Drawing.Size(94, 20);
            this.txt3K3c.TabIndex = 166;
            this.txt3K3c.Text = "1.0";
            this.txt3K3c.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt3K5
            // 
            this.txt3K5.Location = new System.Drawing.Point(49, 157);
            this.txt3K5.Margin = new System.Windows.Forms.Padding(2);
            this.txt3K5.Name = "txt3K5";
            this.txt3K5.ReadOnly = true;
            this.txt3K5.Size = new System.Drawing.Size(94, 20);
            this.txt3K5.TabIndex = 164;
            this.txt3K5.Text = "1.0";
            this.txt3K5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(13, 160);
            this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(32, 15);
            this.label17.TabIndex = 163;
            this.label17.Text = "K5";
            // 
            // txt3K2
            // 
            this.txt3K2.Location = new System.Drawing.Point(49, 46);
            this.txt3K2.Margin = new System.Windows.Forms.Padding(2);
            this.txt3K2.Name = "txt3K2";
            this.txt3K2.ReadOnly = true;
            this.txt3K2.Size = new System.Drawing.Size(94, 20);
            this.txt3K2.TabIndex = 158;
            this.txt3K2.Text = "1.0";
            this.txt3K2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(13, 22);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(32, 15);
            this.label18.TabIndex = 155;
            this.label18.Text = "K1";
            // 
            // txt3K1
            // 
            this.txt3K1.Location = new System.Drawing.Point(49, 19);
            this.txt3K1.Margin = new System.Windows.Forms.Padding(2);
            this.txt3K1.Name = "txt3K1";
            this.txt3K1.ReadOnly = true;
            this.txt3K1.Size = new System.Drawing.Size(94, 20);
            this.txt3K1.TabIndex = 156;
            this.txt3K1.Text = "1.0";
            this.txt3K1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(13, 50);
            this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(32, 15);
            this.label19.TabIndex = 157;
            this.label19.Text = "K2";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(13, 103);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(32, 15);
            this.label20.TabIndex = 159;
            this.label20.Text = "K3b";
            // 
            // txt3K4
            // 
            this.txt3K4.Location = new System.Drawing.Point(49, 128);
            this.txt3K4.Margin = new System.Windows.Forms.Padding(2);
            this.txt3K4.Name = "txt3K4";
            this.txt3K4.ReadOnly = true;
            this.txt3K4.Size = new System.Drawing.Size(94, 20);
            this.txt3K4.TabIndex = 162;
            this.txt3K4.Text = "1.0";
            this.txt3K4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt3K3b
            // 
            this.txt3K3b.Location = new System.Drawing.Point(49, 100);
            this.txt3K3b.Margin = new System.Windows.Forms.Padding(2);
            this.txt3K3b.Name = "txt3K3b";
            this.txt3K3b.ReadOnly = true;
            this.txt3K3b.Size = new System.Drawing.Size(94, 20);
            this.txt3K3b.TabIndex = 160;
            this.txt3K3b.Text = "1.0";
            this.txt3K3b.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(13, 131);
            this.label55.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(32, 15);
            this.label55.TabIndex = 161;
            this.label55.Text = "K4";
            // 
            // grpEqnK
            // 
            this.grpEqnK.Controls.Add(this.groupBox5);
            this.grpEqnK.Controls.Add(this.groupBox3);
            this.grpEqnK.Location = new System.Drawing.Point(20, 11);
            this.grpEqnK.Margin = new System.Windows.Forms.Padding(2);
            this.grpEqnK.Name = "grpEqnK";
            this.grpEqnK.Padding = new System.Windows.Forms.Padding(2);
            this.grpEqnK.Size = new System.Drawing.Size(186, 322);
            this.grpEqnK.TabIndex = 0;
            this.grpEqnK.TabStop = false;
            this.grpEqnK.Text = "Reference Brace w/ 2nd Brace";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtKT2);
            this.groupBox5.Controls.Add(this.label49);
            this.groupBox5.Controls.Add(this.txtKT1);
            this.groupBox5.Controls.Add(this.label50);
            this.groupBox5.Controls.Add(this.label51);
            this.groupBox5.Controls.Add(this.txtKTB);
            this.groupBox5.Location = new System.Drawing.Point(13, 207);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox5.Size = new System.Drawing.Size(159, 109);
            this.groupBox5.TabIndex = 171;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "KT Joint Equations";
            // 
            // txtKT2
            // 
            this.txtKT2.Location = new System.Drawing.Point(49, 52);
            this.txtKT2.Margin = new System.Windows.Forms.Padding(2);
            this.txtKT2.Name = "txtKT2";
            this.txtKT2.ReadOnly = true;
            this.txtKT2.Size = new System.Drawing.Size(94, 20);
            this.txtKT2.TabIndex = 158;
            this.txtKT2.Text = "1.0";
            this.txtKT2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(13, 28);
            this.label49.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(32, 15);
            this.label49.TabIndex = 155;
            this.label49.Text = "KT1";
            // 
            // txtKT1
            // 
            this.txtKT1.Location = new System.Drawing.Point(49, 24);
            this.txtKT1.Margin = new System.Windows.Forms.Padding(2);
            this.txtKT1.Name = "txtKT1";
            this.txtKT1.ReadOnly = true;
            this.txtKT1.Size = new System.Drawing.Size(94, 20);
            this.txtKT1.TabIndex = 156;
            this.txtKT1.Text = "1.0";
            this.txtKT1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(13, 55);
            this.label50.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(32, 15);
            this.label50.TabIndex = 157;
            this.label50.Text = "KT2";
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(13, 84);
            this.label51.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(32, 15);
            this.label51.TabIndex = 159;
            this.label51.Text = "KTB";
            // 
            // txtKTB
            // 
            this.txtKTB.Location = new System.Drawing.Point(49, 80);
            this.txtKTB.Margin = new System.Windows.Forms.Padding(2);
            this.txtKTB.Name = "txtKTB";
            this.txtKTB.ReadOnly = true;
            this.txtKTB.Size = new System.Drawing.Size(94, 20);
            this.txtKTB.TabIndex = 160;
            this.txtKTB.Text = "1.0";
            this.txtKTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label69);
            this.groupBox3.Controls.Add(this.txtK3c);
            this.groupBox3.Controls.Add(this.txtK5);
            this.groupBox3.Controls.Add(this.label44);
            this.groupBox3.Controls.Add(this.txtK2);
            this.groupBox3.Controls.Add(this.label45);
            this.groupBox3.Controls.Add(this.txtK1);
            this.groupBox3.Controls.Add(this.label46);
            this.groupBox3.Controls.Add(this.label47);
            this.groupBox3.Controls.Add(this.txtK4);
            this.groupBox3.Controls.Add(this.txtK3b);
            this.groupBox3.Controls.Add(this.label48);
            this.groupBox3.Location = new System.Drawing.Point(13, 17);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(159, 186);
            this.groupBox3.TabIndex = 170;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "K Joint Equations";
            // 
            // label69
            // 
            this.label69.Location = new System.Drawing.Point(13, 76);
            this.label69.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(32, 15);
            this.label69.TabIndex = 167;
            this.label69.Text = "K3c";
            // 
            // txtK3c
            // 
            this.txtK3c.Location = new System.Drawing.Point(49, 73);
            this.txtK3c.Margin = new System.Windows.Forms.Padding(2);
            this.txtK3c.Name = "txtK3c";
            this.txtK3c.ReadOnly = true;
            this.txtK3c.Size = new System.Drawing.Size(94, 20);
            this.txtK3c.TabIndex = 168;
            this.txtK3c.Text = "1.0";
            this.txtK3c.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtK5
            // 
            this.txtK5.Location = new System.Drawing.Point(49, 156);
            this.txtK5.Margin = new System.Windows.Forms.Padding(2);
            this.txtK5.Name = "txtK5";
            this.txtK5.ReadOnly = true;
            this.txtK5.Size = new System.Drawing.Size(94, 20);
            this.txtK5.TabIndex = 164;
            this.txtK5.Text = "1.0";
            this.txtK5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(13, 159);
            this.label44.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(32, 15);
            this.label44.TabIndex = 163;
            this.label44.Text = "K5";
            // 
            // txtK2
            // 
            this.txtK2.Location = new System.Drawing.Point(49, 46);
            this.txtK2.Margin = new System.Windows.Forms.Padding(2);
            this.txtK2.Name = "txtK2";
            this.txtK2.ReadOnly = true;
            this.txtK2.Size = new System.Drawing.Size(94, 20);
            this.txtK2.TabIndex = 158;
            this.txtK2.Text = "1.0";
            this.txtK2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(13, 22);
            this.label45.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(32, 15);
            this.label45.TabIndex = 155;
            this.label45.Text = "K1";
            // 
            // txtK1
            // 
            this.txtK1.Location = new System.Drawing.Point(49, 19);
            this.txtK1.Margin = new System.Windows.Forms.Padding(2);
            this.txtK1.Name = "txtK1";
            this.txtK1.ReadOnly = true;
            this.txtK1.Size = new System.Drawing.Size(94, 20);
            this.txtK1.TabIndex = 156;
            this.txtK1.Text = "1.0";
            this.txtK1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(13, 50);
            this.label46.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(32, 15);
            this.label46.TabIndex = 157;
            this.label46.Text = "K2";
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(13, 103);
            this.label47.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(32, 15);
            this.label47.TabIndex = 159;
            this.label47.Text = "K3b";
            // 
            // txtK4
            // 
            this.txtK4.Location = new System.Drawing.Point(49, 127);
            this.txtK4.Margin = new System.Windows.Forms.Padding(2);
            this.txtK4.Name = "txtK4";
            this.txtK4.ReadOnly = true;
            this.txtK4.Size = new System.Drawing.Size(94, 20);
            this.txtK4.TabIndex = 162;
            this.txtK4.Text = "1.0";
            this.txtK4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtK3b
            // 
            this.txtK3b.Location = new System.Drawing.Point(49, 100);
            this.txtK3b.Margin = new System.Windows.Forms.Padding(2);
            this.txtK3b.Name = "txtK3b";
            this.txtK3b.ReadOnly = true;
            this.txtK3b.Size = new System.Drawing.Size(94, 20);
            this.txtK3b.TabIndex = 160;
            this.txtK3b.Text = "1.0";
            this.txtK3b.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(13, 130);
            this.label48.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(32, 15);
            this.label48.TabIndex = 161;
            this.label48.Text = "K4";
            // 
            // tabScf
            // 
            this.tabScf.Controls.Add(this.btnValidity);
            this.tabScf.Controls.Add(this.cmbValidity);
            this.tabScf.Controls.Add(this.label32);
            this.tabScf.Controls.Add(this.txtTheta);
            this.tabScf.Controls.Add(this.label28);
            this.tabScf.Controls.Add(this.cmbClassificationType);
            this.tabScf.Controls.Add(this.label56);
            this.tabScf.Controls.Add(this.btnCalculate);
            this.tabScf.Controls.Add(this.groupBox2);
            this.tabScf.Controls.Add(this.GrpSCF);
            this.tabScf.Location = new System.Drawing.Point(4, 22);
            this.tabScf.Margin = new System.Windows.Forms.Padding(2);
            this.tabScf.Name = "tabScf";
            this.tabScf.Padding = new System.Windows.Forms.Padding(2);
            this.tabScf.Size = new System.Drawing.Size(508, 350);
            this.tabScf.TabIndex = 0;
            this.tabScf.Text = "SCFs";
            this.tabScf.UseVisualStyleBackColor = true;
            // 
            // cmbValidity
            // 
            this.cmbValidity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbValidity.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbValidity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValidity.Items.AddRange(new object[] {
            "Use Indiviudal Worst Case of SCFs",
            "Apply Parameter Actual Values",
            "Apply Parameter Limited Values"});
            this.cmbValidity.Location = new System.Drawing.Point(169, 37);
            this.cmbValidity.Margin = new System.Windows.Forms.Padding(2);
            this.cmbValidity.MaxDropDownItems = 20;
            this.cmbValidity.Name = "cmbValidity";
            this.cmbValidity.Size = new System.Drawing.Size(327, 21);
            this.cmbValidity.TabIndex = 197;
            this.cmbValidity.SelectedIndexChanged += new System.EventHandler(this.cmbValidity_SelectedIndexChanged);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(424, 190);
            this.label32.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(27, 19);
            this.label32.TabIndex = 195;
            this.label32.Text = "deg";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTheta
            // 
            this.txtTheta.Location = new System.Drawing.Point(352, 190);
            this.txtTheta.Margin = new System.Windows.Forms.Padding(2);
            this.txtTheta.Name = "txtTheta";
            this.txtTheta.Size = new System.Drawing.Size(68, 20);
            this.txtTheta.TabIndex = 194;
            this.txtTheta.Text = "0.0";
            this.txtTheta.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(212, 190);
            this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(140, 15);
            this.label28.TabIndex = 193;
            this.label28.Text = "Theta (Brace L2 Axis to IP)";
            // 
            // cmbClassificationType
            // 
            this.cmbClassificationType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbClassificationType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbClassificationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClassificationType.Items.AddRange(new object[] {
            "Default to Load Path",
            "Default to Geometry (Unchanged with Load)",
            "Based on Load Path Only (Ignore User\'s Input)",
            "Based on Geometry Only (Ignore User\'s Input)",
            "Use the Current Dispaly Percentage Values"});
            this.cmbClassificationType.Location = new System.Drawing.Point(169, 9);
            this.cmbClassificationType.Margin = new System.Windows.Forms.Padding(2);
            this.cmbClassificationType.MaxDropDownItems = 20;
            this.cmbClassificationType.Name = "cmbClassificationType";
            this.cmbClassificationType.Size = new System.Drawing.Size(327, 21);
            this.cmbClassificationType.TabIndex = 192;
            this.cmbClassificationType.SelectedIndexChanged += new System.EventHandler(this.cmbClassification_SelectedIndexChanged);
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(10, 11);
            this.label56.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(154, 15);
            this.label56.TabIndex = 191;
            this.label56.Text = "Joint Classificaiton Scheme";
            // 
            // btnCalculate
            // 
            this.btnCalculate.Location = new System.Drawing.Point(24, 185);
            this.btnCalculate.Margin = new System.Windows.Forms.Padding(2);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(154, 24);
            this.btnCalculate.TabIndex = 190;
            this.btnCalculate.Text = "&Recalculate SCFs";
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblPercentK);
            this.groupBox2.Controls.Add(this.lblKp2nd);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtPercentX);
            this.groupBox2.Controls.Add(this.lblKp3rd);
            this.groupBox2.Controls.Add(this.txtPercentK3);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtPercentT);
            this.groupBox2.Controls.Add(this.lblPercentKT);
            this.groupBox2.Controls.Add(this.txtPercentK2);
            this.groupBox2.Location = new System.Drawing.Point(12, 66);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(484, 109);
            this.groupBox2.TabIndex = 175;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Joint Type";
            // 
            // lblPercentK
            // 
            this.lblPercentK.Location = new System.Drawing.Point(17, 21);
            this.lblPercentK.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPercentK.Name = "lblPercentK";
            this.lblPercentK.Size = new System.Drawing.Size(167, 15);
            this.lblPercentK.TabIndex = 175;
            this.lblPercentK.Text = "Percent K with 2nd Brace (%) ";
            // 
            // lblKp2nd
            // 
            this.lblKp2nd.Location = new System.Drawing.Point(341, 20);
            this.lblKp2nd.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblKp2nd.Name = "lblKp2nd";
            this.lblKp2nd.Size = new System.Drawing.Size(86, 15);
            this.lblKp2nd.TabIndex = 174;
            this.lblKp2nd.Text = "2nd Brace";
            this.lblKp2nd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(254, 83);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 15);
            this.label5.TabIndex = 169;
            this.label5.Text = "Percent X (%)";
            // 
            // txtPercentX
            // 
            this.txtPercentX.Location = new System.Drawing.Point(346, 80);
            this.txtPercentX.Margin = new System.Windows.Forms.Padding(2);
            this.txtPercentX.Name = "txtPercentX";
            this.txtPercentX.Size = new System.Drawing.Size(124, 20);
            this.txtPercentX.TabIndex = 170;
            this.txtPercentX.Text = "0.0";
            this.txtPercentX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblKp3rd
            // 
            this.lblKp3rd.Location = new System.Drawing.Point(341, 50);
            this.lblKp3rd.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblKp3rd.Name = "lblKp3rd";
            this.lblKp3rd.Size = new System.Drawing.Size(86, 15);
            this.lblKp3rd.TabIndex = 168;
            this.lblKp3rd.Text = "3rd Brace";
            this.lblKp3rd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPercentK3
            // 
            this.txtPercentK3.Location = new System.Drawing.Point(212, 47);
            this.txtPercentK3.Margin = new System.Windows.Forms.Padding(2);
            this.txtPercentK3.Name = "txtPercentK3";
            this.txtPercentK3.Size = new System.Drawing.Size(125, 20);
            this.txtPercentK3.TabIndex = 167;
            this.txtPercentK3.Text = "0.0";
            this.txtPercentK3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(17, 83);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 15);
            this.label6.TabIndex = 165;
            this.label6.Text = "Percent T (%)";
            // 
            // txtPercentT
            // 
            this.txtPercentT.Location = new System.Drawing.Point(107, 80);
            this.txtPercentT.Margin = new System.Windows.Forms.Padding(2);
            this.txtPercentT.Name = "txtPercentT";
            this.txtPercentT.Size = new System.Drawing.Size(124, 20);
            this.txtPercentT.TabIndex = 166;
            this.txtPercentT.Text = "0.0";
            this.txtPercentT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblPercentKT
            // 
            this.lblPercentKT.Location = new System.Drawing.Point(17, 50);
            this.lblPercentKT.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPercentKT.Name = "lblPercentKT";
            this.lblPercentKT.Size = new System.Drawing.Size(167, 15);
            this.lblPercentKT.TabIndex = 163;
            this.lblPercentKT.Text = "Percent KT or K with 3rd Brace (%) ";
            // 
            // txtPercentK2
            // 
            this.txtPercentK2.Location = new System.Drawing.Point(212, 18);
            this.txtPercentK2.Margin = new System.Windows.Forms.Padding(2);
            this.txtPercentK2.Name = "txtPercentK2";
            this.txtPercentK2.Size = new System.Drawing.Size(124, 20);
            this.txtPercentK2.TabIndex = 164;
            this.txtPercentK2.Text = "0.0";
            this.txtPercentK2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // GrpSCF
            // 
            this.GrpSCF.Controls.Add(this.btnSaveSCF);
            this.GrpSCF.Controls.Add(this.label3);
            this.GrpSCF.Controls.Add(this.label1);
            this.GrpSCF.Controls.Add(this.txtScfBmBc);
            this.GrpSCF.Controls.Add(this.txtScfBmBs);
            this.GrpSCF.Controls.Add(this.txtScfBmCc);
            this.GrpSCF.Controls.Add(this.txtScfBmCs);
            this.GrpSCF.Controls.Add(this.txtScfAlCs);
            this.GrpSCF.Controls.Add(this.label63);
            this.GrpSCF.Controls.Add(this.txtScfAlCc);
            this.GrpSCF.Controls.Add(this.label62);
            this.GrpSCF.Controls.Add(this.txtScfAlBs);
            this.GrpSCF.Controls.Add(this.txtScfAlBc);
            this.GrpSCF.Controls.Add(this.label64);
            this.GrpSCF.Controls.Add(this.label65);
            this.GrpSCF.Location = new System.Drawing.Point(10, 214);
            this.GrpSCF.Margin = new System.Windows.Forms.Padding(2);
            this.GrpSCF.Name = "GrpSCF";
            this.GrpSCF.Padding = new System.Windows.Forms.Padding(2);
            this.GrpSCF.Size = new System.Drawing.Size(486, 123);
            this.GrpSCF.TabIndex = 166;
            this.GrpSCF.TabStop = false;
            this.GrpSCF.Text = "SCFs for Reference Brace";
            // 
            // btnSaveSCF
            // 
            this.btnSaveSCF.Location = new System.Drawing.Point(14, 25);
            this.btnSaveSCF.Margin = new System.Windows.Forms.Padding(2);
            this.btnSaveSCF.Name = "btnSaveSCF";
            this.btnSaveSCF.Size = new System.Drawing.Size(74, 24);
            this.btnSaveSCF.TabIndex = 196;
            this.btnSaveSCF.Text = "Save SCFs";
            this.btnSaveSCF.Click += new System.EventHandler(this.btnSaveSCF_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(11, 92);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 15);
            this.label3.TabIndex = 188;
            this.label3.Text = "Bending";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(11, 63);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 15);
            this.label1.TabIndex = 187;
            this.label1.Text = "Axial Load";
            // 
            // txtScfBmBc
            // 
            this.txtScfBmBc.Location = new System.Drawing.Point(273, 88);
            this.txtScfBmBc.Margin = new System.Windows.Forms.Padding(2);
            this.txtScfBmBc.Name = "txtScfBmBc";
            this.txtScfBmBc.Size = new System.Drawing.Size(68, 20);
            this.txtScfBmBc.TabIndex = 176;
            this.txtScfBmBc.Text = "0.0";
            this.txtScfBmBc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtScfBmBs
            // 
            this.txtScfBmBs.Location = new System.Drawing.Point(361, 90);
            this.txtScfBmBs.Margin = new System.Windows.Forms.Padding(2);
            this.txtScfBmBs.Name = "txtScfBmBs";
            this.txtScfBmBs.Size = new System.Drawing.Size(68, 20);
            this.txtScfBmBs.TabIndex = 175;
            this.txtScfBmBs.Text = "0.0";
            this.txtScfBmBs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtScfBmCc
            // 
            this.txtScfBmCc.Location = new System.Drawing.Point(101, 90);
            this.txtScfBmCc.Margin = new System.Windows.Forms.Padding(2);
            this.txtScfBmCc.Name = "txtScfBmCc";
            this.txtScfBmCc.Size = new System.Drawing.Size(68, 20);
            this.txtScfBmCc.TabIndex = 174;
            this.txtScfBmCc.Text = "0.0";
            this.txtScfBmCc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtScfBmCs
            // 
            this.txtScfBmCs.Location = new System.Drawing.Point(187, 88);
            this.txtScfBmCs.Margin = new System.Windows.Forms.Padding(2);
            this.txtScfBmCs.Name = "txtScfBmCs";
            this.txtScfBmCs.Size = new System.Drawing.Size(68, 20);
            this.txtScfBmCs.TabIndex = 173;
            this.txtScfBmCs.Text = "0.0";
            this.txtScfBmCs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtScfAlCs
            // 
            this.txtScfAlCs.Location = new System.Drawing.Point(187, 59);
            this.txtScfAlCs.Margin = new System.Windows.Forms.Padding(2);
            this.txtScfAlCs.Name = "txtScfAlCs";
            this.txtScfAlCs.Size = new System.Drawing.Size(68, 20);
            this.txtScfAlCs.TabIndex = 166;
            this.txtScfAlCs.Text = "0.0";
            this.txtScfAlCs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(93, 25);
            this.label63.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(82, 34);
            this.label63.TabIndex = 187;
            this.label63.Text = "Chord Crown (in-plan)";
            this.label63.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtScfAlCc
            // 
            this.txtScfAlCc.Location = new System.Drawing.Point(101, 61);
            this.txtScfAlCc.Margin = new System.Windows.Forms.Padding(2);
            this.txtScfAlCc.Name = "txtScfAlCc";
            this.txtScfAlCc.Size = new System.Drawing.Size(68, 20);
            this.txtScfAlCc.TabIndex = 168;
            this.txtScfAlCc.Text = "0.0";
            this.txtScfAlCc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(185, 25);
            this.label62.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(76, 37);
            this.label62.TabIndex = 186;
            this.label62.Text = "Chord Saddle (out-of-plane)";
            this.label62.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtScfAlBs
            // 
            this.txtScfAlBs.Location = new System.Drawing.Point(361, 61);
            this.txtScfAlBs.Margin = new System.Windows.Forms.Padding(2);
            this.txtScfAlBs.Name = "txtScfAlBs";
            this.txtScfAlBs.Size = new System.Drawing.Size(68, 20);
            this.txtScfAlBs.TabIndex = 170;
            this.txtScfAlBs.Text = "0.0";
            this.txtScfAlBs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtScfAlBc
            // 
            this.txtScfAlBc.Location = new System.Drawing.Point(273, 59);
            this.txtScfAlBc.Margin = new System.Windows.Forms.Padding(2);
            this.txtScfAlBc.Name = "txtScfAlBc";
            this.txtScfAlBc.Size = new System.Drawing.Size(68, 20);
            this.txtScfAlBc.TabIndex = 172;
            this.txtScfAlBc.Text = "0.0";
            this.txtScfAlBc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(361, 25);
            this.label64.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(75, 37);
            this.label64.TabIndex = 188;
            this.label64.Text = "Brace Saddle (out-of-plane)";
            this.label64.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(269, 25);
            this.label65.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(79, 37);
            this.label65.TabIndex = 189;
            this.label65.Text = "Brace Crown (in-plane)";
            this.label65.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cmbBrace
            // 
            this.cmbBrace.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbBrace.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBrace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBrace.Location = new System.Drawing.Point(73, 13);
            this.cmbBrace.Margin = new System.Windows.Forms.Padding(2);
            this.cmbBrace.MaxDropDownItems = 20;
            this.cmbBrace.Name = "cmbBrace";
            this.cmbBrace.Size = new System.Drawing.Size(158, 21);
            this.cmbBrace.TabIndex = 104;
            this.cmbBrace.SelectedIndexChanged += new System.EventHandler(this.cmbBrace_SelectedIndexChanged);
            // 
            // btnBrace
            // 
            this.btnBrace.Location = new System.Drawing.Point(9, 10);
            this.btnBrace.Margin = new System.Windows.Forms.Padding(2);
            this.btnBrace.Name = "btnBrace";
            this.btnBrace.Size = new System.Drawing.Size(57, 24);
            this.btnBrace.TabIndex = 103;
            this.btnBrace.Text = "Brace";
            this.btnBrace.Click += new System.EventHandler(this.btnBrace_Click);
            // 
            // btnChordDefault
            // 
            this.btnChordDefault.Location = new System.Drawing.Point(236, 44);
            this.btnChordDefault.Margin = new System.Windows.Forms.Padding(2);
            this.btnChordDefault.Name = "btnChordDefault";
            this.btnChordDefault.Size = new System.Drawing.Size(56, 24);
            this.btnChordDefault.TabIndex = 107;
            this.btnChordDefault.Text = "Default";
            this.btnChordDefault.Click += new System.EventHandler(this.btnChordDefault_Click);
            // 
            // cmbChord
            // 
            this.cmbChord.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbChord.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbChord.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChord.Location = new System.Drawing.Point(73, 47);
            this.cmbChord.Margin = new System.Windows.Forms.Padding(2);
            this.cmbChord.MaxDropDownItems = 20;
            this.cmbChord.Name = "cmbChord";
            this.cmbChord.Size = new System.Drawing.Size(158, 21);
            this.cmbChord.TabIndex = 106;
            this.cmbChord.SelectedIndexChanged += new System.EventHandler(this.cmbChord_SelectedIndexChanged);
            // 
            // btnChord
            // 
            this.btnChord.Location = new System.Drawing.Point(8, 45);
            this.btnChord.Margin = new System.Windows.Forms.Padding(2);
            this.btnChord.Name = "btnChord";
            this.btnChord.Size = new System.Drawing.Size(57, 23);
            this.btnChord.TabIndex = 105;
            this.btnChord.Text = "Chord";
            this.btnChord.Click += new System.EventHandler(this.btnChord_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnApply.Location = new System.Drawing.Point(169, 459);
            this.btnApply.Margin = new System.Windows.Forms.Padding(2);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(184, 24);
            this.btnApply.TabIndex = 108;
            this.btnApply.Text = "&Done";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // cmbNode
            // 
            this.cmbNode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbNode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNode.Location = new System.Drawing.Point(300, 12);
            this.cmbNode.Margin = new System.Windows.Forms.Padding(2);
            this.cmbNode.MaxDropDownItems = 20;
            this.cmbNode.Name = "cmbNode";
            this.cmbNode.Size = new System.Drawing.Size(149, 21);
            this.cmbNode.TabIndex = 110;
            this.cmbNode.SelectedIndexChanged += new System.EventHandler(this.cmbNode_SelectedIndexChanged);
            // 
            // btnNode
            // 
            this.btnNode.Location = new System.Drawing.Point(236, 11);
            this.btnNode.Margin = new System.Windows.Forms.Padding(2);
            this.btnNode.Name = "btnNode";
            this.btnNode.Size = new System.Drawing.Size(56, 23);
            this.btnNode.TabIndex = 109;
            this.btnNode.Text = "Joint";
            this.btnNode.Click += new System.EventHandler(this.btnNode_Click);
            // 
            // lblBraceEnd
            // 
            this.lblBraceEnd.Location = new System.Drawing.Point(452, 16);
            this.lblBraceEnd.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBraceEnd.Name = "lblBraceEnd";
            this.lblBraceEnd.Size = new System.Drawing.Size(42, 15);
            this.lblBraceEnd.TabIndex = 155;
            this.lblBraceEnd.Text = "I End";
            // 
            // lblLoadDescription
            // 
            this.lblLoadDescription.Location = new System.Drawing.Point(452, 47);
            this.lblLoadDescription.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLoadDescription.Name = "lblLoadDescription";
            this.lblLoadDescription.Size = new System.Drawing.Size(56, 18);
            this.lblLoadDescription.TabIndex = 158;
            this.lblLoadDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudLoadStep
            // 
            this.nudLoadStep.Location = new System.Drawing.Point(360, 47);
            this.nudLoadStep.Margin = new System.Windows.Forms.Padding(2);
            this.nudLoadStep.Name = "nudLoadStep";
            this.nudLoadStep.Size = new System.Drawing.Size(88, 20);
            this.nudLoadStep.TabIndex = 156;
            this.nudLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudLoadStep.ValueChanged += new System.EventHandler(this.nudLoadStep_ValueChanged);
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(298, 48);
            this.label66.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(58, 15);
            this.label66.TabIndex = 157;
            this.label66.Text = "Load Step";
            this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnValidity
            // 
            this.btnValidity.Location = new System.Drawing.Point(4, 34);
            this.btnValidity.Margin = new System.Windows.Forms.Padding(2);
            this.btnValidity.Name = "btnValidity";
            this.btnValidity.Size = new System.Drawing.Size(154, 24);
            this.btnValidity.TabIndex = 198;
            this.btnValidity.Text = "Parameter Validity Ranges";
            this.btnValidity.Click += new System.EventHandler(this.btnValidity_Click);
            // 
            // FrmScfCalculation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnApply;
            this.ClientSize = new System.Drawing.Size(533, 487);
            this.Controls.Add(this.lblLoadDescription);
            this.Controls.Add(this.nudLoadStep);
            this.Controls.Add(this.label66);
            this.Controls.Add(this.lblBraceEnd);
            this.Controls.Add(this.cmbNode);
            this.Controls.Add(this.btnNode);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnChordDefault);
            this.Controls.Add(this.cmbChord);
            this.Controls.Add(this.btnChord);
            this.Controls.Add(this.cmbBrace);
            this.Controls.Add(this.btnBrace);
            this.Controls.Add(this.tabKEqn);
            this.Name = "FrmScfCalculation";
            this.Text = "SCF Calculation";
            this.Load += new System.EventHandler(this.FrmScfCalculation_Load);
            this.tabKEqn.ResumeLayout(false);
            this.tabBrace.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.tabChord.ResumeLayout(false);
            this.tabChord.PerformLayout();
            this.tabClass.ResumeLayout(false);
            this.tabClass.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBaseLoadStep)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabEquations.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.grpTY.ResumeLayout(false);
            this.grpTY.PerformLayout();
            this.grpEqnF.ResumeLayout(false);
            this.grpEqnF.PerformLayout();
            this.tabKEqns.ResumeLayout(false);
            this.grpEqnKT.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.grpEqnK.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabScf.ResumeLayout(false);
            this.tabScf.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.GrpSCF.ResumeLayout(false);
            this.GrpSCF.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLoadStep)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
