using System;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.CodeCheck;

namespace com.solvetix.CapView.CodeCheck
{
	public partial class FrmMemberCodeCheckISO : FrmIndividualCodeCheck
	{
		#region Windows Form Designer generated code
			/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnApply = new System.Windows.Forms.Button();
            this.cmbMember = new System.Windows.Forms.ComboBox();
            this.btnMember = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtCmz = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.txtCmy = new System.Windows.Forms.TextBox();
            this.txtMoment2JN = new System.Windows.Forms.TextBox();
            this.txtMoment1JN = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtMoment2IN = new System.Windows.Forms.TextBox();
            this.txtMoment1IN = new System.Windows.Forms.TextBox();
            this.txtTorsionI = new System.Windows.Forms.TextBox();
            this.txtMoment2J = new System.Windows.Forms.TextBox();
            this.lblMomentZ = new System.Windows.Forms.Label();
            this.txtMoment2I = new System.Windows.Forms.TextBox();
            this.txtMoment1J = new System.Windows.Forms.TextBox();
            this.lblMomentY = new System.Windows.Forms.Label();
            this.txtMoment1I = new System.Windows.Forms.TextBox();
            this.txtTorsionJ = new System.Windows.Forms.TextBox();
            this.lblTorsion = new System.Windows.Forms.Label();
            this.txtShear2J = new System.Windows.Forms.TextBox();
            this.lblShearZF = new System.Windows.Forms.Label();
            this.txtShear2I = new System.Windows.Forms.TextBox();
            this.txtShear1J = new System.Windows.Forms.TextBox();
            this.lblShearYF = new System.Windows.Forms.Label();
            this.txtShear1I = new System.Windows.Forms.TextBox();
            this.txtAxialJ = new System.Windows.Forms.TextBox();
            this.lblAxialF = new System.Windows.Forms.Label();
            this.txtAxialI = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cmbCmZ = new System.Windows.Forms.ComboBox();
            this.cmbCmY = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtKFactorZ = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtKFactorY = new System.Windows.Forms.TextBox();
            this.txtUnbracedLZ = new System.Windows.Forms.TextBox();
            this.lblUnbracedL = new System.Windows.Forms.Label();
            this.txtUnbraceLY = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblLength = new System.Windows.Forms.Label();
            this.txtLengthM = new System.Windows.Forms.TextBox();
            this.txtYoungM = new System.Windows.Forms.TextBox();
            this.lblYoungM = new System.Windows.Forms.Label();
            this.tabIR = new System.Windows.Forms.TabControl();
            this.tabParameters = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label37 = new System.Windows.Forms.Label();
            this.nudLsVariable = new System.Windows.Forms.NumericUpDown();
            this.nudLsPermanent = new System.Windows.Forms.NumericUpDown();
            this.label38 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.txtGammafT = new System.Windows.Forms.TextBox();
            this.txtGammafGT = new System.Windows.Forms.TextBox();
            this.txtGammafQT = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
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
            this.txtGammaRh = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.btnResetFactors = new System.Windows.Forms.Button();
            this.txtGammaRv = new System.Windows.Forms.TextBox();
            this.txtGammaRb = new System.Windows.Forms.TextBox();
            this.txtGammaRc = new System.Windows.Forms.TextBox();
            this.txtGammaRt = new System.Windows.Forms.TextBox();
            this.tabProperties = new System.Windows.Forms.TabPage();
            this.btnRingSpacing = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.txtRingSpacing = new System.Windows.Forms.TextBox();
            this.lblRingSpacing = new System.Windows.Forms.Label();
            this.txtFyJ = new System.Windows.Forms.TextBox();
            this.txtFyI = new System.Windows.Forms.TextBox();
            this.chkPile = new System.Windows.Forms.CheckBox();
            this.cmbBuoy = new System.Windows.Forms.ComboBox();
            this.lblEndP = new System.Windows.Forms.Label();
            this.txtEndPJ = new System.Windows.Forms.TextBox();
            this.txtEndPI = new System.Windows.Forms.TextBox();
            this.txtLengthJ = new System.Windows.Forms.TextBox();
            this.txtLengthI = new System.Windows.Forms.TextBox();
            this.txtThickM = new System.Windows.Forms.TextBox();
            this.txtODM = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtZJ = new System.Windows.Forms.TextBox();
            this.lblElev = new System.Windows.Forms.Label();
            this.txtZI = new System.Windows.Forms.TextBox();
            this.lblFy = new System.Windows.Forms.Label();
            this.txtFy = new System.Windows.Forms.TextBox();
            this.txtThickJ = new System.Windows.Forms.TextBox();
            this.lblThick = new System.Windows.Forms.Label();
            this.txtThickI = new System.Windows.Forms.TextBox();
            this.txtODJ = new System.Windows.Forms.TextBox();
            this.lblOD = new System.Windows.Forms.Label();
            this.txtODI = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tabCalculated = new System.Windows.Forms.TabPage();
            this.txtFeyJ = new System.Windows.Forms.TextBox();
            this.txtKLRYJ = new System.Windows.Forms.TextBox();
            this.txtKLRZJ = new System.Windows.Forms.TextBox();
            this.txtFezJ = new System.Windows.Forms.TextBox();
            this.txtFeyI = new System.Windows.Forms.TextBox();
            this.txtKLRYI = new System.Windows.Forms.TextBox();
            this.txtKLRZI = new System.Windows.Forms.TextBox();
            this.txtFezI = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFey = new System.Windows.Forms.TextBox();
            this.txtKLRY = new System.Windows.Forms.TextBox();
            this.txtKLRZ = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.txtFez = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtFcJ = new System.Windows.Forms.TextBox();
            this.txtFcI = new System.Windows.Forms.TextBox();
            this.txtFc = new System.Windows.Forms.TextBox();
            this.txtLambdaJ = new System.Windows.Forms.TextBox();
            this.txtLambdaI = new System.Windows.Forms.TextBox();
            this.txtLambdaN = new System.Windows.Forms.TextBox();
            this.txtFycJ = new System.Windows.Forms.TextBox();
            this.txtFycI = new System.Windows.Forms.TextBox();
            this.txtFycN = new System.Windows.Forms.TextBox();
            this.txtFheJ = new System.Windows.Forms.TextBox();
            this.txtFhJ = new System.Windows.Forms.TextBox();
            this.txtFheI = new System.Windows.Forms.TextBox();
            this.txtFhI = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.txtFhe = new System.Windows.Forms.TextBox();
            this.txtFh = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.txtChJ = new System.Windows.Forms.TextBox();
            this.txtChI = new System.Windows.Forms.TextBox();
            this.lblC = new System.Windows.Forms.Label();
            this.txtCh = new System.Windows.Forms.TextBox();
            this.txtmuJ = new System.Windows.Forms.TextBox();
            this.txtmuI = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.txtmu = new System.Windows.Forms.TextBox();
            this.txtDOTJ = new System.Windows.Forms.TextBox();
            this.txtDOTI = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtDOT = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.txtFBJ = new System.Windows.Forms.TextBox();
            this.txtFXEJ = new System.Windows.Forms.TextBox();
            this.txtFBI = new System.Windows.Forms.TextBox();
            this.txtFXEI = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.lblFB = new System.Windows.Forms.Label();
            this.txtFB = new System.Windows.Forms.TextBox();
            this.txtFXE = new System.Windows.Forms.TextBox();
            this.lblFXE = new System.Windows.Forms.Label();
            this.tabHydro = new System.Windows.Forms.TabPage();
            this.label14 = new System.Windows.Forms.Label();
            this.txtFchNJ = new System.Windows.Forms.TextBox();
            this.txtFchNI = new System.Windows.Forms.TextBox();
            this.txtFchJ = new System.Windows.Forms.TextBox();
            this.txtFchI = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.txtBNJ = new System.Windows.Forms.TextBox();
            this.txtBNI = new System.Windows.Forms.TextBox();
            this.txtBJ = new System.Windows.Forms.TextBox();
            this.txtBI = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.txtFbhNJ = new System.Windows.Forms.TextBox();
            this.txtFbhNI = new System.Windows.Forms.TextBox();
            this.txtFbhJ = new System.Windows.Forms.TextBox();
            this.txtFbhI = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.txtFthNJ = new System.Windows.Forms.TextBox();
            this.txtFthNI = new System.Windows.Forms.TextBox();
            this.txtFthJ = new System.Windows.Forms.TextBox();
            this.txtFthI = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.txtEtaNJ = new System.Windows.Forms.TextBox();
            this.txtEtaNI = new System.Windows.Forms.TextBox();
            this.txtEtaJ = new System.Windows.Forms.TextBox();
            this.txtEtaI = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.txtShNJ = new System.Windows.Forms.TextBox();
            this.txtShNI = new System.Windows.Forms.TextBox();
            this.txtShJ = new System.Windows.Forms.TextBox();
            this.txtShI = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.tabForces = new System.Windows.Forms.TabPage();
            this.txtTimeStep = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtLoadStep = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tabStress = new System.Windows.Forms.TabPage();
            this.txtSxNI = new System.Windows.Forms.TextBox();
            this.txtSxNJ = new System.Windows.Forms.TextBox();
            this.txtSxJ = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtSxI = new System.Windows.Forms.TextBox();
            this.txtSccNI = new System.Windows.Forms.TextBox();
            this.txtSccNJ = new System.Windows.Forms.TextBox();
            this.txtSccJ = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.txtSccI = new System.Windows.Forms.TextBox();
            this.txtStcNI = new System.Windows.Forms.TextBox();
            this.txtStcNJ = new System.Windows.Forms.TextBox();
            this.txtStcJ = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.txtStcI = new System.Windows.Forms.TextBox();
            this.cmbStressUnit = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txtScNI = new System.Windows.Forms.TextBox();
            this.txtScNJ = new System.Windows.Forms.TextBox();
            this.txtScJ = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtScI = new System.Windows.Forms.TextBox();
            this.txtSbyNI = new System.Windows.Forms.TextBox();
            this.txtSbNI = new System.Windows.Forms.TextBox();
            this.txtSbzNI = new System.Windows.Forms.TextBox();
            this.txtTtNI = new System.Windows.Forms.TextBox();
            this.txtTbNI = new System.Windows.Forms.TextBox();
            this.txtStNI = new System.Windows.Forms.TextBox();
            this.txtSh2NI = new System.Windows.Forms.TextBox();
            this.txtSbyNJ = new System.Windows.Forms.TextBox();
            this.txtSbNJ = new System.Windows.Forms.TextBox();
            this.txtSbzNJ = new System.Windows.Forms.TextBox();
            this.txtTtNJ = new System.Windows.Forms.TextBox();
            this.txtTbNJ = new System.Windows.Forms.TextBox();
            this.txtStNJ = new System.Windows.Forms.TextBox();
            this.txtSh2NJ = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.chkUseStub = new System.Windows.Forms.CheckBox();
            this.lblHoopS = new System.Windows.Forms.Label();
            this.txtSbyI = new System.Windows.Forms.TextBox();
            this.txtSbJ = new System.Windows.Forms.TextBox();
            this.lblBendingS = new System.Windows.Forms.Label();
            this.txtSbI = new System.Windows.Forms.TextBox();
            this.txtSbzJ = new System.Windows.Forms.TextBox();
            this.lblMomentZS = new System.Windows.Forms.Label();
            this.txtSbzI = new System.Windows.Forms.TextBox();
            this.txtSbyJ = new System.Windows.Forms.TextBox();
            this.lblMomentYS = new System.Windows.Forms.Label();
            this.txtTtJ = new System.Windows.Forms.TextBox();
            this.lblTorsionS = new System.Windows.Forms.Label();
            this.txtTtI = new System.Windows.Forms.TextBox();
            this.txtTbJ = new System.Windows.Forms.TextBox();
            this.lblShearS = new System.Windows.Forms.Label();
            this.txtTbI = new System.Windows.Forms.TextBox();
            this.txtStJ = new System.Windows.Forms.TextBox();
            this.lblAxialS = new System.Windows.Forms.Label();
            this.txtStI = new System.Windows.Forms.TextBox();
            this.txtSh2J = new System.Windows.Forms.TextBox();
            this.txtSh2I = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tabIRValues = new System.Windows.Forms.TabPage();
            this.txtUm13JN = new System.Windows.Forms.TextBox();
            this.txtUm13IN = new System.Windows.Forms.TextBox();
            this.txtUm13J = new System.Windows.Forms.TextBox();
            this.lblUm13 = new System.Windows.Forms.Label();
            this.txtUm13I = new System.Windows.Forms.TextBox();
            this.txtUm12JN = new System.Windows.Forms.TextBox();
            this.txtUm12IN = new System.Windows.Forms.TextBox();
            this.txtUm12J = new System.Windows.Forms.TextBox();
            this.lblUm12 = new System.Windows.Forms.Label();
            this.txtUm12I = new System.Windows.Forms.TextBox();
            this.txtUm11JN = new System.Windows.Forms.TextBox();
            this.txtUm11IN = new System.Windows.Forms.TextBox();
            this.txtUm11J = new System.Windows.Forms.TextBox();
            this.lblUm11 = new System.Windows.Forms.Label();
            this.txtUm11I = new System.Windows.Forms.TextBox();
            this.txtIR5JN = new System.Windows.Forms.TextBox();
            this.txtIR5IN = new System.Windows.Forms.TextBox();
            this.txtIR5J = new System.Windows.Forms.TextBox();
            this.lblIR5 = new System.Windows.Forms.Label();
            this.txtIR5I = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtMaxIRJN = new System.Windows.Forms.TextBox();
            this.txtIRH5JN = new System.Windows.Forms.TextBox();
            this.txtIRH4JN = new System.Windows.Forms.TextBox();
            this.txtIRH3JN = new System.Windows.Forms.TextBox();
            this.txtIRH2JN = new System.Windows.Forms.TextBox();
            this.txtIRH1JN = new System.Windows.Forms.TextBox();
            this.txtIR4JN = new System.Windows.Forms.TextBox();
            this.txtIR3JN = new System.Windows.Forms.TextBox();
            this.txtIR2JN = new System.Windows.Forms.TextBox();
            this.txtIR1JN = new System.Windows.Forms.TextBox();
            this.txtMaxIRIN = new System.Windows.Forms.TextBox();
            this.txtIRH5IN = new System.Windows.Forms.TextBox();
            this.txtIRH4IN = new System.Windows.Forms.TextBox();
            this.txtIRH3IN = new System.Windows.Forms.TextBox();
            this.txtIRH2IN = new System.Windows.Forms.TextBox();
            this.txtIRH1IN = new System.Windows.Forms.TextBox();
            this.txtIR4IN = new System.Windows.Forms.TextBox();
            this.txtIR3IN = new System.Windows.Forms.TextBox();
            this.txtIR2IN = new System.Windows.Forms.TextBox();
            this.txtIR1IN = new System.Windows.Forms.TextBox();
            this.txtMaxIRJ = new System.Windows.Forms.TextBox();
            this.lblUmMax = new System.Windows.Forms.Label();
            this.txtMaxIRI = new System.Windows.Forms.TextBox();
            this.txtIRH5J = new System.Windows.Forms.TextBox();
            this.lblIRH5 = new System.Windows.Forms.Label();
            this.txtIRH5I = new System.Windows.Forms.TextBox();
            this.txtIRH4J = new System.Windows.Forms.TextBox();
            this.lblIRH4 = new System.Windows.Forms.Label();
            this.txtIRH4I = new System.Windows.Forms.TextBox();
            this.txtIRH3J = new System.Windows.Forms.TextBox();
            this.lblIRH3 = new System.Windows.Forms.Label();
            this.txtIRH3I = new System.Windows.Forms.TextBox();
            this.txtIRH2J = new System.Windows.Forms.TextBox();
            this.lblIRH2 = new System.Windows.Forms.Label();
            this.txtIRH2I = new System.Windows.Forms.TextBox();
            this.txtIRH1J = new System.Windows.Forms.TextBox();
            this.lblIRH1 = new System.Windows.Forms.Label();
            this.txtIRH1I = new System.Windows.Forms.TextBox();
            this.txtIR4J = new System.Windows.Forms.TextBox();
            this.lblIR4 = new System.Windows.Forms.Label();
            this.txtIR4I = new System.Windows.Forms.TextBox();
            this.txtIR3J = new System.Windows.Forms.TextBox();
            this.lblIR3 = new System.Windows.Forms.Label();
            this.txtIR3I = new System.Windows.Forms.TextBox();
            this.txtIR2J = new System.Windows.Forms.TextBox();
            this.lblIR2 = new System.Windows.Forms.Label();
            this.txtIR2I = new System.Windows.Forms.TextBox();
            this.txtIR1J = new System.Windows.Forms.TextBox();
            this.lblIR1 = new System.Windows.Forms.Label();
            this.txtIR1I = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.nudLoadStep = new System.Windows.Forms.NumericUpDown();
            this.lblLoadStep = new System.Windows.Forms.Label();
            this.lblHoopStress = new System.Windows.Forms.Label();
            this.lblLoadDescription = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabIR.SuspendLayout();
            this.tabParameters.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLsVariable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLsPermanent)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.grpCase.SuspendLayout();
            this.tabProperties.SuspendLayout();
            this.tabCalculated.SuspendLayout();
            this.tabHydro.SuspendLayout();
            this.tabForces.SuspendLayout();
            this.tabStress.SuspendLayout();
            this.tabIRValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLoadStep)).BeginInit();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnApply.Location = new System.Drawing.Point(224, 531);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(110, 25);
            this.btnApply.TabIndex = 5;
            this.btnApply.Text = "&Done";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click1);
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtCmz);
            this.groupBox1.Controls.Add(this.label55);
            this.groupBox1.Controls.Add(this.label57);
            this.groupBox1.Controls.Add(this.txtCmy);
            this.groupBox1.Controls.Add(this.txtMoment2JN);
            this.groupBox1.Controls.Add(this.txtMoment1JN);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtMoment2IN);
            this.groupBox1.Controls.Add(this.txtMoment1IN);
            this.groupBox1.Controls.Add(this.txtTorsionI);
            this.groupBox1.Controls.Add(this.txtMoment2J);
            this.groupBox1.Controls.Add(this.lblMomentZ);
            this.groupBox1.Controls.Add(this.txtMoment2I);
            this.groupBox1.Controls.Add(this.txtMoment1J);
            this.groupBox1.Controls.Add(this.lblMomentY);
            this.groupBox1.Controls.Add(this.txtMoment1I);
            this.groupBox1.Controls.Add(this.txtTorsionJ);
            this.groupBox1.Controls.Add(this.lblTorsion);
            this.groupBox1.Controls.Add(this.txtShear2J);
            this.groupBox1.Controls.Add(this.lblShearZF);
            this.groupBox1.Controls.Add(this.txtShear2I);
            this.groupBox1.Controls.Add(this.txtShear1J);
            this.groupBox1.Controls.Add(this.lblShearYF);
            this.groupBox1.Controls.Add(this.txtShear1I);
            this.groupBox1.Controls.Add(this.txtAxialJ);
            this.groupBox1.Controls.Add(this.lblAxialF);
            this.groupBox1.Controls.Add(this.txtAxialI);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(13, 64);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(539, 344);
            this.groupBox1.TabIndex = 88;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Forces factored γf,GT, γf,QT, γf.T";
            // 
            // txtCmz
            // 
            this.txtCmz.Location = new System.Drawing.Point(271, 288);
            this.txtCmz.Name = "txtCmz";
            this.txtCmz.ReadOnly = true;
            this.txtCmz.Size = new System.Drawing.Size(100, 20);
            this.txtCmz.TabIndex = 230;
            this.txtCmz.Text = "0.0";
            this.txtCmz.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(7, 263);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(113, 15);
            this.label55.TabIndex = 231;
            this.label55.Text = "Cm,y (13.5)";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(7, 287);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(80, 15);
            this.label57.TabIndex = 229;
            this.label57.Text = "Cm,z (13.5)";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCmy
            // 
            this.txtCmy.Location = new System.Drawing.Point(271, 261);
            this.txtCmy.Name = "txtCmy";
            this.txtCmy.ReadOnly = true;
            this.txtCmy.Size = new System.Drawing.Size(101, 20);
            this.txtCmy.TabIndex = 228;
            this.txtCmy.Text = "0.0";
            this.txtCmy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMoment2JN
            // 
            this.txtMoment2JN.Location = new System.Drawing.Point(334, 227);
            this.txtMoment2JN.Name = "txtMoment2JN";
            this.txtMoment2JN.Size = new System.Drawing.Size(88, 20);
            this.txtMoment2JN.TabIndex = 32;
            this.txtMoment2JN.Text = "0.0";
            this.txtMoment2JN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMoment1JN
            // 
            this.txtMoment1JN.Location = new System.Drawing.Point(334, 195);
            this.txtMoment1JN.Name = "txtMoment1JN";
            this.txtMoment1JN.Size = new System.Drawing.Size(88, 20);
            this.txtMoment1JN.TabIndex = 31;
            this.txtMoment1JN.Text = "0.0";
            this.txtMoment1JN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(254, 36);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(160, 16);
            this.label12.TabIndex = 30;
            this.label12.Text = " Nominal Section Ends";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMoment2IN
            // 
            this.txtMoment2IN.Location = new System.Drawing.Point(237, 227);
            this.txtMoment2IN.Name = "txtMoment2IN";
            this.txtMoment2IN.Size = new System.Drawing.Size(89, 20);
            this.txtMoment2IN.TabIndex = 27;
            this.txtMoment2IN.Text = "0.0";
            this.txtMoment2IN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMoment1IN
            // 
            this.txtMoment1IN.Location = new System.Drawing.Point(237, 195);
            this.txtMoment1IN.Name = "txtMoment1IN";
            this.txtMoment1IN.Size = new System.Drawing.Size(89, 20);
            this.txtMoment1IN.TabIndex = 26;
            this.txtMoment1IN.Text = "0.0";
            this.txtMoment1IN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTorsionI
            // 
            this.txtTorsionI.Location = new System.Drawing.Point(142, 163);
            this.txtTorsionI.Name = "txtTorsionI";
            this.txtTorsionI.Size = new System.Drawing.Size(88, 20);
            this.txtTorsionI.TabIndex = 22;
            this.txtTorsionI.Text = "0.0";
            this.txtTorsionI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMoment2J
            // 
            this.txtMoment2J.Location = new System.Drawing.Point(430, 227);
            this.txtMoment2J.Name = "txtMoment2J";
            this.txtMoment2J.Size = new System.Drawing.Size(87, 20);
            this.txtMoment2J.TabIndex = 21;
            this.txtMoment2J.Text = "0.0";
            this.txtMoment2J.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMomentZ
            // 
            this.lblMomentZ.Location = new System.Drawing.Point(8, 229);
            this.lblMomentZ.Name = "lblMomentZ";
            this.lblMomentZ.Size = new System.Drawing.Size(120, 15);
            this.lblMomentZ.TabIndex = 20;
            this.lblMomentZ.Text = "Moment Z (";
            this.lblMomentZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMoment2I
            // 
            this.txtMoment2I.Location = new System.Drawing.Point(142, 227);
            this.txtMoment2I.Name = "txtMoment2I";
            this.txtMoment2I.Size = new System.Drawing.Size(88, 20);
            this.txtMoment2I.TabIndex = 19;
            this.txtMoment2I.Text = "0.0";
            this.txtMoment2I.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMoment1J
            // 
            this.txtMoment1J.Location = new System.Drawing.Point(430, 195);
            this.txtMoment1J.Name = "txtMoment1J";
            this.txtMoment1J.Size = new System.Drawing.Size(87, 20);
            this.txtMoment1J.TabIndex = 18;
            this.txtMoment1J.Text = "0.0";
            this.txtMoment1J.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMomentY
            // 
            this.lblMomentY.Location = new System.Drawing.Point(8, 196);
            this.lblMomentY.Name = "lblMomentY";
            this.lblMomentY.Size = new System.Drawing.Size(120, 15);
            this.lblMomentY.TabIndex = 17;
            this.lblMomentY.Text = "Moment Y (";
            this.lblMomentY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMoment1I
            // 
            this.txtMoment1I.Location = new System.Drawing.Point(142, 195);
            this.txtMoment1I.Name = "txtMoment1I";
            this.txtMoment1I.Size = new System.Drawing.Size(88, 20);
            this.txtMoment1I.TabIndex = 16;
            this.txtMoment1I.Text = "0.0";
            this.txtMoment1I.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTorsionJ
            // 
            this.txtTorsionJ.Location = new System.Drawing.Point(430, 163);
            this.txtTorsionJ.Name = "txtTorsionJ";
            this.txtTorsionJ.Size = new System.Drawing.Size(87, 20);
            this.txtTorsionJ.TabIndex = 15;
            this.txtTorsionJ.Text = "0.0";
            this.txtTorsionJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTorsion
            // 
            this.lblTorsion.Location = new System.Drawing.Point(8, 164);
            this.lblTorsion.Name = "lblTorsion";
            this.lblTorsion.Size = new System.Drawing.Size(120, 15);
            this.lblTorsion.TabIndex = 14;
            this.lblTorsion.Text = "Torsion (";
            this.lblTorsion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtShear2J
            // 
            this.txtShear2J.Location = new System.Drawing.Point(430, 131);
            this.txtShear2J.Name = "txtShear2J";
            this.txtShear2J.Size = new System.Drawing.Size(87, 20);
            this.txtShear2J.TabIndex = 12;
            this.txtShear2J.Text = "0.0";
            this.txtShear2J.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblShearZF
            // 
            this.lblShearZF.Location = new System.Drawing.Point(8, 131);
            this.lblShearZF.Name = "lblShearZF";
            this.lblShearZF.Size = new System.Drawing.Size(120, 16);
            this.lblShearZF.TabIndex = 11;
            this.lblShearZF.Text = "Shear Z Force (";
            this.lblShearZF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtShear2I
            // 
            this.txtShear2I.Location = new System.Drawing.Point(142, 131);
            this.txtShear2I.Name = "txtShear2I";
            this.txtShear2I.Size = new System.Drawing.Size(88, 20);
            this.txtShear2I.TabIndex = 10;
            this.txtShear2I.Text = "0.0";
            this.txtShear2I.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtShear1J
            // 
            this.txtShear1J.Location = new System.Drawing.Point(430, 99);
            this.txtShear1J.Name = "txtShear1J";
            this.txtShear1J.Size = new System.Drawing.Size(87, 20);
            this.txtShear1J.TabIndex = 9;
            this.txtShear1J.Text = "0.0";
            this.txtShear1J.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblShearYF
            // 
            this.lblShearYF.Location = new System.Drawing.Point(8, 100);
            this.lblShearYF.Name = "lblShearYF";
            this.lblShearYF.Size = new System.Drawing.Size(120, 16);
            this.lblShearYF.TabIndex = 8;
            this.lblShearYF.Text = "Shear Y Force (";
            this.lblShearYF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtShear1I
            // 
            this.txtShear1I.Location = new System.Drawing.Point(142, 99);
            this.txtShear1I.Name = "txtShear1I";
            this.txtShear1I.Size = new System.Drawing.Size(88, 20);
            this.txtShear1I.TabIndex = 7;
            this.txtShear1I.Text = "0.0";
            this.txtShear1I.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtAxialJ
            // 
            this.txtAxialJ.Location = new System.Drawing.Point(430, 67);
            this.txtAxialJ.Name = "txtAxialJ";
            this.txtAxialJ.ReadOnly = true;
            this.txtAxialJ.Size = new System.Drawing.Size(87, 20);
            this.txtAxialJ.TabIndex = 6;
            this.txtAxialJ.Text = "0.0";
            this.txtAxialJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblAxialF
            // 
            this.lblAxialF.Location = new System.Drawing.Point(8, 67);
            this.lblAxialF.Name = "lblAxialF";
            this.lblAxialF.Size = new System.Drawing.Size(120, 16);
            this.lblAxialF.TabIndex = 5;
            this.lblAxialF.Text = "Axial Force (";
            this.lblAxialF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAxialI
            // 
            this.txtAxialI.Location = new System.Drawing.Point(142, 67);
            this.txtAxialI.Name = "txtAxialI";
            this.txtAxialI.ReadOnly = true;
            this.txtAxialI.Size = new System.Drawing.Size(88, 20);
            this.txtAxialI.TabIndex = 4;
            this.txtAxialI.Text = "0.0";
            this.txtAxialI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(454, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "J End";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(174, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "I End";
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(0, 0);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(100, 20);
            this.textBox12.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cmbCmZ);
            this.groupBox4.Controls.Add(this.cmbCmY);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.txtKFactorZ);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.txtKFactorY);
            this.groupBox4.Controls.Add(this.txtUnbracedLZ);
            this.groupBox4.Controls.Add(this.lblUnbracedL);
            this.groupBox4.Controls.Add(this.txtUnbraceLY);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Location = new System.Drawing.Point(8, 306);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(549, 112);
            this.groupBox4.TabIndex = 14;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Lateral Support Properties";
            // 
            // cmbCmZ
            // 
            this.cmbCmZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCmZ.Items.AddRange(new object[] {
            "A (0.85)",
            "B (0.6-0.4 M1/M2)",
            "C (1.0-0.4 fa/fe\')",
            "D (1.0)",
            "E (User\'s Specified)"});
            this.cmbCmZ.Location = new System.Drawing.Point(408, 80);
            this.cmbCmZ.MaxDropDownItems = 20;
            this.cmbCmZ.Name = "cmbCmZ";
            this.cmbCmZ.Size = new System.Drawing.Size(122, 21);
            this.cmbCmZ.TabIndex = 87;
            // 
            // cmbCmY
            // 
            this.cmbCmY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCmY.Items.AddRange(new object[] {
            "A (0.85)",
            "B (0.6-0.4 M1/M2)",
            "C (1.0-0.4 fa/fe\')",
            "D (1.0)",
            "E (User\'s Specified)"});
            this.cmbCmY.Location = new System.Drawing.Point(408, 50);
            this.cmbCmY.MaxDropDownItems = 20;
            this.cmbCmY.Name = "cmbCmY";
            this.cmbCmY.Size = new System.Drawing.Size(122, 21);
            this.cmbCmY.TabIndex = 86;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(416, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(78, 16);
            this.label10.TabIndex = 22;
            this.label10.Text = "Cm";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtKFactorZ
            // 
            this.txtKFactorZ.Location = new System.Drawing.Point(288, 80);
            this.txtKFactorZ.Name = "txtKFactorZ";
            this.txtKFactorZ.Size = new System.Drawing.Size(88, 20);
            this.txtKFactorZ.TabIndex = 20;
            this.txtKFactorZ.Text = "0.0";
            this.txtKFactorZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(296, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 16);
            this.label11.TabIndex = 19;
            this.label11.Text = "K Factor";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtKFactorY
            // 
            this.txtKFactorY.Location = new System.Drawing.Point(288, 48);
            this.txtKFactorY.Name = "txtKFactorY";
            this.txtKFactorY.Size = new System.Drawing.Size(88, 20);
            this.txtKFactorY.TabIndex = 18;
            this.txtKFactorY.Text = "0.0";
            this.txtKFactorY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtUnbracedLZ
            // 
            this.txtUnbracedLZ.Location = new System.Drawing.Point(152, 80);
            this.txtUnbracedLZ.Name = "txtUnbracedLZ";
            this.txtUnbracedLZ.Size = new System.Drawing.Size(104, 20);
            this.txtUnbracedLZ.TabIndex = 17;
            this.txtUnbracedLZ.Text = "0.0";
            this.txtUnbracedLZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblUnbracedL
            // 
            this.lblUnbracedL.Location = new System.Drawing.Point(136, 24);
            this.lblUnbracedL.Name = "lblUnbracedL";
            this.lblUnbracedL.Size = new System.Drawing.Size(112, 16);
            this.lblUnbracedL.TabIndex = 16;
            this.lblUnbracedL.Text = "Unbraced L (";
            this.lblUnbracedL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtUnbraceLY
            // 
            this.txtUnbraceLY.Location = new System.Drawing.Point(152, 48);
            this.txtUnbraceLY.Name = "txtUnbraceLY";
            this.txtUnbraceLY.Size = new System.Drawing.Size(104, 20);
            this.txtUnbraceLY.TabIndex = 15;
            this.txtUnbraceLY.Text = "0.0";
            this.txtUnbraceLY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(16, 80);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(48, 16);
            this.label18.TabIndex = 14;
            this.label18.Text = "Local Z";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(16, 48);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(48, 16);
            this.label19.TabIndex = 13;
            this.label19.Text = "Local Y";
            // 
            // lblLength
            // 
            this.lblLength.Location = new System.Drawing.Point(24, 40);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(112, 16);
            this.lblLength.TabIndex = 17;
            this.lblLength.Text = "Length (";
            this.lblLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLengthM
            // 
            this.txtLengthM.Location = new System.Drawing.Point(317, 40);
            this.txtLengthM.Name = "txtLengthM";
            this.txtLengthM.Size = new System.Drawing.Size(104, 20);
            this.txtLengthM.TabIndex = 18;
            this.txtLengthM.Text = "0.0";
            this.txtLengthM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtYoungM
            // 
            this.txtYoungM.Location = new System.Drawing.Point(317, 232);
            this.txtYoungM.Name = "txtYoungM";
            this.txtYoungM.Size = new System.Drawing.Size(104, 20);
            this.txtYoungM.TabIndex = 20;
            this.txtYoungM.Text = "0.0";
            this.txtYoungM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblYoungM
            // 
            this.lblYoungM.Location = new System.Drawing.Point(24, 232);
            this.lblYoungM.Name = "lblYoungM";
            this.lblYoungM.Size = new System.Drawing.Size(206, 16);
            this.lblYoungM.TabIndex = 19;
            this.lblYoungM.Text = "Young\'s Modulus (";
            this.lblYoungM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabIR
            // 
            this.tabIR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabIR.Controls.Add(this.tabParameters);
            this.tabIR.Controls.Add(this.tabProperties);
            this.tabIR.Controls.Add(this.tabCalculated);
            this.tabIR.Controls.Add(this.tabHydro);
            this.tabIR.Controls.Add(this.tabForces);
            this.tabIR.Controls.Add(this.tabStress);
            this.tabIR.Controls.Add(this.tabIRValues);
            this.tabIR.Location = new System.Drawing.Point(8, 40);
            this.tabIR.Name = "tabIR";
            this.tabIR.SelectedIndex = 0;
            this.tabIR.Size = new System.Drawing.Size(547, 486);
            this.tabIR.TabIndex = 90;
            this.tabIR.Click += new System.EventHandler(this.tabIR_Click);
            // 
            // tabParameters
            // 
            this.tabParameters.Controls.Add(this.groupBox7);
            this.tabParameters.Controls.Add(this.groupBox2);
            this.tabParameters.Controls.Add(this.grpCase);
            this.tabParameters.Location = new System.Drawing.Point(4, 22);
            this.tabParameters.Name = "tabParameters";
            this.tabParameters.Size = new System.Drawing.Size(539, 460);
            this.tabParameters.TabIndex = 2;
            this.tabParameters.Text = "Factors";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label37);
            this.groupBox7.Controls.Add(this.nudLsVariable);
            this.groupBox7.Controls.Add(this.nudLsPermanent);
            this.groupBox7.Controls.Add(this.label38);
            this.groupBox7.Controls.Add(this.label40);
            this.groupBox7.Controls.Add(this.txtGammafT);
            this.groupBox7.Controls.Add(this.txtGammafGT);
            this.groupBox7.Controls.Add(this.txtGammafQT);
            this.groupBox7.Controls.Add(this.label41);
            this.groupBox7.Controls.Add(this.label42);
            this.groupBox7.Controls.Add(this.label43);
            this.groupBox7.Location = new System.Drawing.Point(16, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(512, 117);
            this.groupBox7.TabIndex = 122;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Partial Action Factors";
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(383, 85);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(105, 22);
            this.label37.TabIndex = 128;
            this.label37.Text = "Beyond V.A.";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nudLsVariable
            // 
            this.nudLsVariable.Location = new System.Drawing.Point(383, 62);
            this.nudLsVariable.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudLsVariable.Name = "nudLsVariable";
            this.nudLsVariable.Size = new System.Drawing.Size(105, 20);
            this.nudLsVariable.TabIndex = 127;
            this.nudLsVariable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nudLsPermanent
            // 
            this.nudLsPermanent.Location = new System.Drawing.Point(383, 35);
            this.nudLsPermanent.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudLsPermanent.Name = "nudLsPermanent";
            this.nudLsPermanent.Size = new System.Drawing.Size(105, 20);
            this.nudLsPermanent.TabIndex = 126;
            this.nudLsPermanent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(384, 11);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(104, 18);
            this.label38.TabIndex = 125;
            this.label38.Text = "Applicable LS";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(250, 12);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(74, 16);
            this.label40.TabIndex = 124;
            this.label40.Text = "Factor";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtGammafT
            // 
            this.txtGammafT.Location = new System.Drawing.Point(232, 89);
            this.txtGammafT.Name = "txtGammafT";
            this.txtGammafT.Size = new System.Drawing.Size(125, 20);
            this.txtGammafT.TabIndex = 123;
            this.txtGammafT.Text = "1.0";
            this.txtGammafT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtGammafGT
            // 
            this.txtGammafGT.Location = new System.Drawing.Point(232, 36);
            this.txtGammafGT.Name = "txtGammafGT";
            this.txtGammafGT.Size = new System.Drawing.Size(125, 20);
            this.txtGammafGT.TabIndex = 121;
            this.txtGammafGT.Text = "1.3";
            this.txtGammafGT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtGammafQT
            // 
            this.txtGammafQT.Location = new System.Drawing.Point(232, 62);
            this.txtGammafQT.Name = "txtGammafQT";
            this.txtGammafQT.Size = new System.Drawing.Size(125, 20);
            this.txtGammafQT.TabIndex = 122;
            this.txtGammafQT.Text = "1.3";
            this.txtGammafQT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(20, 36);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(184, 22);
            this.label41.TabIndex = 119;
            this.label41.Text = "γ_f,GT (Permanent Actions)";
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(20, 61);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(177, 23);
            this.label42.TabIndex = 118;
            this.label42.Text = "γ_f,QT (Variable Actions)";
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(20, 88);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(175, 22);
            this.label43.TabIndex = 117;
            this.label43.Text = "γ_f,T (Transient Actions)";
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
            this.groupBox2.Location = new System.Drawing.Point(16, 306);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(512, 140);
            this.groupBox2.TabIndex = 117;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Hydrostatic Collapse Data";
            // 
            // btnResetHydro
            // 
            this.btnResetHydro.Location = new System.Drawing.Point(384, 40);
            this.btnResetHydro.Name = "btnResetHydro";
            this.btnResetHydro.Size = new System.Drawing.Size(104, 88);
            this.btnResetHydro.TabIndex = 8;
            this.btnResetHydro.Text = "Reset to Code Check Original Values";
            this.btnResetHydro.Click += new System.EventHandler(this.btnResetHydro_Click);
            // 
            // lblMudline
            // 
            this.lblMudline.Location = new System.Drawing.Point(16, 119);
            this.lblMudline.Name = "lblMudline";
            this.lblMudline.Size = new System.Drawing.Size(176, 15);
            this.lblMudline.TabIndex = 7;
            this.lblMudline.Text = "Mudline Elevation (";
            // 
            // txtMudline
            // 
            this.txtMudline.Location = new System.Drawing.Point(232, 118);
            this.txtMudline.Name = "txtMudline";
            this.txtMudline.Size = new System.Drawing.Size(128, 20);
            this.txtMudline.TabIndex = 6;
            this.txtMudline.Text = "0.0";
            this.txtMudline.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblWaterDepth
            // 
            this.lblWaterDepth.Location = new System.Drawing.Point(16, 80);
            this.lblWaterDepth.Name = "lblWaterDepth";
            this.lblWaterDepth.Size = new System.Drawing.Size(176, 34);
            this.lblWaterDepth.TabIndex = 5;
            this.lblWaterDepth.Text = "Mean Water Surface Elevation  (w/ Tide) (";
            // 
            // txtWaterSurface
            // 
            this.txtWaterSurface.Location = new System.Drawing.Point(232, 85);
            this.txtWaterSurface.Name = "txtWaterSurface";
            this.txtWaterSurface.Size = new System.Drawing.Size(128, 20);
            this.txtWaterSurface.TabIndex = 4;
            this.txtWaterSurface.Text = "0.0";
            this.txtWaterSurface.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblWaveLength
            // 
            this.lblWaveLength.Location = new System.Drawing.Point(16, 54);
            this.lblWaveLength.Name = "lblWaveLength";
            this.lblWaveLength.Size = new System.Drawing.Size(176, 22);
            this.lblWaveLength.TabIndex = 3;
            this.lblWaveLength.Text = "Wave Length (";
            // 
            // txtWaveLength
            // 
            this.txtWaveLength.Location = new System.Drawing.Point(232, 54);
            this.txtWaveLength.Name = "txtWaveLength";
            this.txtWaveLength.Size = new System.Drawing.Size(128, 20);
            this.txtWaveLength.TabIndex = 2;
            this.txtWaveLength.Text = "0.0";
            this.txtWaveLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblWaveHeight
            // 
            this.lblWaveHeight.Location = new System.Drawing.Point(16, 24);
            this.lblWaveHeight.Name = "lblWaveHeight";
            this.lblWaveHeight.Size = new System.Drawing.Size(176, 23);
            this.lblWaveHeight.TabIndex = 1;
            this.lblWaveHeight.Text = "Wave Height (";
            // 
            // txtWaveHeight
            // 
            this.txtWaveHeight.Location = new System.Drawing.Point(232, 24);
            this.txtWaveHeight.Name = "txtWaveHeight";
            this.txtWaveHeight.Size = new System.Drawing.Size(128, 20);
            this.txtWaveHeight.TabIndex = 0;
            this.txtWaveHeight.Text = "0.0";
            this.txtWaveHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // grpCase
            // 
            this.grpCase.Controls.Add(this.txtGammaRh);
            this.grpCase.Controls.Add(this.label1);
            this.grpCase.Controls.Add(this.label23);
            this.grpCase.Controls.Add(this.label24);
            this.grpCase.Controls.Add(this.label25);
            this.grpCase.Controls.Add(this.label26);
            this.grpCase.Controls.Add(this.btnResetFactors);
            this.grpCase.Controls.Add(this.txtGammaRv);
            this.grpCase.Controls.Add(this.txtGammaRb);
            this.grpCase.Controls.Add(this.txtGammaRc);
            this.grpCase.Controls.Add(this.txtGammaRt);
            this.grpCase.Location = new System.Drawing.Point(16, 129);
            this.grpCase.Name = "grpCase";
            this.grpCase.Size = new System.Drawing.Size(512, 173);
            this.grpCase.TabIndex = 116;
            this.grpCase.TabStop = false;
            this.grpCase.Text = "Partial Resistance Factors";
            // 
            // txtGammaRh
            // 
            this.txtGammaRh.Location = new System.Drawing.Point(232, 142);
            this.txtGammaRh.Name = "txtGammaRh";
            this.txtGammaRh.Size = new System.Drawing.Size(128, 20);
            this.txtGammaRh.TabIndex = 118;
            this.txtGammaRh.Text = "1.25";
            this.txtGammaRh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 142);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(178, 24);
            this.label1.TabIndex = 124;
            this.label1.Text = "γ_R,h (Hoop Buckling Strength)";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(16, 114);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(176, 24);
            this.label23.TabIndex = 122;
            this.label23.Text = "γ_R,v (Shear Strength)";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(16, 26);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(176, 23);
            this.label24.TabIndex = 123;
            this.label24.Text = "γ_R,t (Axial Tensile Strength)";
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(16, 55);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(176, 23);
            this.label25.TabIndex = 121;
            this.label25.Text = "γ_R,c (Axial Tensile Strength)";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(16, 83);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(176, 23);
            this.label26.TabIndex = 120;
            this.label26.Text = "γ_R,b (Bending Strength)";
            // 
            // btnResetFactors
            // 
            this.btnResetFactors.Location = new System.Drawing.Point(384, 26);
            this.btnResetFactors.Name = "btnResetFactors";
            this.btnResetFactors.Size = new System.Drawing.Size(112, 135);
            this.btnResetFactors.TabIndex = 117;
            this.btnResetFactors.Text = "Reset to Case Original Values";
            this.btnResetFactors.Click += new System.EventHandler(this.btnResetFactors_Click);
            // 
            // txtGammaRv
            // 
            this.txtGammaRv.Location = new System.Drawing.Point(232, 112);
            this.txtGammaRv.Name = "txtGammaRv";
            this.txtGammaRv.Size = new System.Drawing.Size(128, 20);
            this.txtGammaRv.TabIndex = 113;
            this.txtGammaRv.Text = "1.05";
            this.txtGammaRv.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtGammaRb
            // 
            this.txtGammaRb.Location = new System.Drawing.Point(232, 82);
            this.txtGammaRb.Name = "txtGammaRb";
            this.txtGammaRb.Size = new System.Drawing.Size(128, 20);
            this.txtGammaRb.TabIndex = 111;
            this.txtGammaRb.Text = "1.05";
            this.txtGammaRb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtGammaRc
            // 
            this.txtGammaRc.Location = new System.Drawing.Point(232, 54);
            this.txtGammaRc.Name = "txtGammaRc";
            this.txtGammaRc.Size = new System.Drawing.Size(128, 20);
            this.txtGammaRc.TabIndex = 109;
            this.txtGammaRc.Text = "1.18";
            this.txtGammaRc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtGammaRt
            // 
            this.txtGammaRt.Location = new System.Drawing.Point(232, 26);
            this.txtGammaRt.Name = "txtGammaRt";
            this.txtGammaRt.Size = new System.Drawing.Size(128, 20);
            this.txtGammaRt.TabIndex = 115;
            this.txtGammaRt.Text = "1.05";
            this.txtGammaRt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabProperties
            // 
            this.tabProperties.Controls.Add(this.btnRingSpacing);
            this.tabProperties.Controls.Add(this.label21);
            this.tabProperties.Controls.Add(this.txtRingSpacing);
            this.tabProperties.Controls.Add(this.lblRingSpacing);
            this.tabProperties.Controls.Add(this.txtFyJ);
            this.tabProperties.Controls.Add(this.txtFyI);
            this.tabProperties.Controls.Add(this.chkPile);
            this.tabProperties.Controls.Add(this.cmbBuoy);
            this.tabProperties.Controls.Add(this.lblEndP);
            this.tabProperties.Controls.Add(this.txtEndPJ);
            this.tabProperties.Controls.Add(this.txtEndPI);
            this.tabProperties.Controls.Add(this.txtLengthJ);
            this.tabProperties.Controls.Add(this.txtLengthI);
            this.tabProperties.Controls.Add(this.txtThickM);
            this.tabProperties.Controls.Add(this.txtODM);
            this.tabProperties.Controls.Add(this.label4);
            this.tabProperties.Controls.Add(this.txtZJ);
            this.tabProperties.Controls.Add(this.lblElev);
            this.tabProperties.Controls.Add(this.txtZI);
            this.tabProperties.Controls.Add(this.lblFy);
            this.tabProperties.Controls.Add(this.txtFy);
            this.tabProperties.Controls.Add(this.txtThickJ);
            this.tabProperties.Controls.Add(this.lblThick);
            this.tabProperties.Controls.Add(this.txtThickI);
            this.tabProperties.Controls.Add(this.txtODJ);
            this.tabProperties.Controls.Add(this.lblOD);
            this.tabProperties.Controls.Add(this.txtODI);
            this.tabProperties.Controls.Add(this.label16);
            this.tabProperties.Controls.Add(this.label17);
            this.tabProperties.Controls.Add(this.groupBox4);
            this.tabProperties.Controls.Add(this.txtLengthM);
            this.tabProperties.Controls.Add(this.lblLength);
            this.tabProperties.Controls.Add(this.txtYoungM);
            this.tabProperties.Controls.Add(this.lblYoungM);
            this.tabProperties.Location = new System.Drawing.Point(4, 22);
            this.tabProperties.Name = "tabProperties";
            this.tabProperties.Size = new System.Drawing.Size(539, 460);
            this.tabProperties.TabIndex = 0;
            this.tabProperties.Text = "Properties";
            // 
            // btnRingSpacing
            // 
            this.btnRingSpacing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRingSpacing.Location = new System.Drawing.Point(201, 261);
            this.btnRingSpacing.Name = "btnRingSpacing";
            this.btnRingSpacing.Size = new System.Drawing.Size(96, 25);
            this.btnRingSpacing.TabIndex = 60;
            this.btnRingSpacing.Text = "per ISO";
            this.btnRingSpacing.Click += new System.EventHandler(this.btnRingSpacing_Click);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(426, 263);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(131, 24);
            this.label21.TabIndex = 59;
            this.label21.Text = "*0 for no ring spacing";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRingSpacing
            // 
            this.txtRingSpacing.Location = new System.Drawing.Point(316, 266);
            this.txtRingSpacing.Name = "txtRingSpacing";
            this.txtRingSpacing.Size = new System.Drawing.Size(104, 20);
            this.txtRingSpacing.TabIndex = 58;
            this.txtRingSpacing.Text = "0.0";
            this.txtRingSpacing.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblRingSpacing
            // 
            this.lblRingSpacing.Location = new System.Drawing.Point(24, 265);
            this.lblRingSpacing.Name = "lblRingSpacing";
            this.lblRingSpacing.Size = new System.Drawing.Size(172, 16);
            this.lblRingSpacing.TabIndex = 57;
            this.lblRingSpacing.Text = "Lr, Ring Spacing (";
            this.lblRingSpacing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFyJ
            // 
            this.txtFyJ.Location = new System.Drawing.Point(444, 201);
            this.txtFyJ.Name = "txtFyJ";
            this.txtFyJ.Size = new System.Drawing.Size(96, 20);
            this.txtFyJ.TabIndex = 56;
            this.txtFyJ.Text = "0.0";
            this.txtFyJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFyI
            // 
            this.txtFyI.Location = new System.Drawing.Point(193, 198);
            this.txtFyI.Name = "txtFyI";
            this.txtFyI.Size = new System.Drawing.Size(104, 20);
            this.txtFyI.TabIndex = 55;
            this.txtFyI.Text = "0.0";
            this.txtFyI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkPile
            // 
            this.chkPile.Location = new System.Drawing.Point(24, 426);
            this.chkPile.Name = "chkPile";
            this.chkPile.Size = new System.Drawing.Size(464, 24);
            this.chkPile.TabIndex = 54;
            this.chkPile.Text = "Cylindrical Pile Check for member below mudline";
            // 
            // cmbBuoy
            // 
            this.cmbBuoy.Enabled = false;
            this.cmbBuoy.Items.AddRange(new object[] {
            "Above Water",
            "Flooded",
            "Buoyant"});
            this.cmbBuoy.Location = new System.Drawing.Point(317, 168);
            this.cmbBuoy.Name = "cmbBuoy";
            this.cmbBuoy.Size = new System.Drawing.Size(104, 21);
            this.cmbBuoy.TabIndex = 53;
            // 
            // lblEndP
            // 
            this.lblEndP.Location = new System.Drawing.Point(24, 168);
            this.lblEndP.Name = "lblEndP";
            this.lblEndP.Size = new System.Drawing.Size(120, 16);
            this.lblEndP.TabIndex = 52;
            this.lblEndP.Text = "End Pressure (";
            this.lblEndP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEndPJ
            // 
            this.txtEndPJ.Location = new System.Drawing.Point(444, 168);
            this.txtEndPJ.Name = "txtEndPJ";
            this.txtEndPJ.ReadOnly = true;
            this.txtEndPJ.Size = new System.Drawing.Size(96, 20);
            this.txtEndPJ.TabIndex = 51;
            this.txtEndPJ.Text = "0.0";
            this.txtEndPJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtEndPI
            // 
            this.txtEndPI.Location = new System.Drawing.Point(193, 166);
            this.txtEndPI.Name = "txtEndPI";
            this.txtEndPI.ReadOnly = true;
            this.txtEndPI.Size = new System.Drawing.Size(104, 20);
            this.txtEndPI.TabIndex = 50;
            this.txtEndPI.Text = "0.0";
            this.txtEndPI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLengthJ
            // 
            this.txtLengthJ.Location = new System.Drawing.Point(444, 40);
            this.txtLengthJ.Name = "txtLengthJ";
            this.txtLengthJ.Size = new System.Drawing.Size(96, 20);
            this.txtLengthJ.TabIndex = 49;
            this.txtLengthJ.Text = "0.0";
            this.txtLengthJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLengthI
            // 
            this.txtLengthI.Location = new System.Drawing.Point(193, 37);
            this.txtLengthI.Name = "txtLengthI";
            this.txtLengthI.Size = new System.Drawing.Size(104, 20);
            this.txtLengthI.TabIndex = 48;
            this.txtLengthI.Text = "0.0";
            this.txtLengthI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtThickM
            // 
            this.txtThickM.Location = new System.Drawing.Point(317, 104);
            this.txtThickM.Name = "txtThickM";
            this.txtThickM.Size = new System.Drawing.Size(104, 20);
            this.txtThickM.TabIndex = 43;
            this.txtThickM.Text = "0.0";
            this.txtThickM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtODM
            // 
            this.txtODM.Location = new System.Drawing.Point(317, 72);
            this.txtODM.Name = "txtODM";
            this.txtODM.Size = new System.Drawing.Size(104, 20);
            this.txtODM.TabIndex = 42;
            this.txtODM.Text = "0.0";
            this.txtODM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(332, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 16);
            this.label4.TabIndex = 41;
            this.label4.Text = "Nominal";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtZJ
            // 
            this.txtZJ.Location = new System.Drawing.Point(444, 136);
            this.txtZJ.Name = "txtZJ";
            this.txtZJ.Size = new System.Drawing.Size(96, 20);
            this.txtZJ.TabIndex = 40;
            this.txtZJ.Text = "0.0";
            this.txtZJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblElev
            // 
            this.lblElev.Location = new System.Drawing.Point(24, 136);
            this.lblElev.Name = "lblElev";
            this.lblElev.Size = new System.Drawing.Size(78, 16);
            this.lblElev.TabIndex = 39;
            this.lblElev.Text = "Elevation (";
            this.lblElev.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtZI
            // 
            this.txtZI.Location = new System.Drawing.Point(193, 133);
            this.txtZI.Name = "txtZI";
            this.txtZI.Size = new System.Drawing.Size(104, 20);
            this.txtZI.TabIndex = 38;
            this.txtZI.Text = "0.0";
            this.txtZI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFy
            // 
            this.lblFy.Location = new System.Drawing.Point(24, 200);
            this.lblFy.Name = "lblFy";
            this.lblFy.Size = new System.Drawing.Size(78, 16);
            this.lblFy.TabIndex = 36;
            this.lblFy.Text = "Fy (";
            this.lblFy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFy
            // 
            this.txtFy.Location = new System.Drawing.Point(317, 200);
            this.txtFy.Name = "txtFy";
            this.txtFy.Size = new System.Drawing.Size(104, 20);
            this.txtFy.TabIndex = 35;
            this.txtFy.Text = "0.0";
            this.txtFy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtThickJ
            // 
            this.txtThickJ.Location = new System.Drawing.Point(444, 104);
            this.txtThickJ.Name = "txtThickJ";
            this.txtThickJ.Size = new System.Drawing.Size(96, 20);
            this.txtThickJ.TabIndex = 34;
            this.txtThickJ.Text = "0.0";
            this.txtThickJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblThick
            // 
            this.lblThick.Location = new System.Drawing.Point(24, 104);
            this.lblThick.Name = "lblThick";
            this.lblThick.Size = new System.Drawing.Size(78, 16);
            this.lblThick.TabIndex = 33;
            this.lblThick.Text = "Thickness (";
            this.lblThick.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtThickI
            // 
            this.txtThickI.Location = new System.Drawing.Point(193, 101);
            this.txtThickI.Name = "txtThickI";
            this.txtThickI.Size = new System.Drawing.Size(104, 20);
            this.txtThickI.TabIndex = 32;
            this.txtThickI.Text = "0.0";
            this.txtThickI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtODJ
            // 
            this.txtODJ.Location = new System.Drawing.Point(444, 72);
            this.txtODJ.Name = "txtODJ";
            this.txtODJ.Size = new System.Drawing.Size(96, 20);
            this.txtODJ.TabIndex = 31;
            this.txtODJ.Text = "0.0";
            this.txtODJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblOD
            // 
            this.lblOD.Location = new System.Drawing.Point(24, 72);
            this.lblOD.Name = "lblOD";
            this.lblOD.Size = new System.Drawing.Size(80, 16);
            this.lblOD.TabIndex = 30;
            this.lblOD.Text = "OD (";
            this.lblOD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtODI
            // 
            this.txtODI.Location = new System.Drawing.Point(193, 69);
            this.txtODI.Name = "txtODI";
            this.txtODI.Size = new System.Drawing.Size(104, 20);
            this.txtODI.TabIndex = 29;
            this.txtODI.Text = "0.0";
            this.txtODI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(460, 16);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(40, 16);
            this.label16.TabIndex = 28;
            this.label16.Text = "J End";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(225, 13);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(40, 16);
            this.label17.TabIndex = 27;
            this.label17.Text = "I End";
            // 
            // tabCalculated
            // 
            this.tabCalculated.Controls.Add(this.txtFeyJ);
            this.tabCalculated.Controls.Add(this.txtKLRYJ);
            this.tabCalculated.Controls.Add(this.txtKLRZJ);
            this.tabCalculated.Controls.Add(this.txtFezJ);
            this.tabCalculated.Controls.Add(this.txtFeyI);
            this.tabCalculated.Controls.Add(this.txtKLRYI);
            this.tabCalculated.Controls.Add(this.txtKLRZI);
            this.tabCalculated.Controls.Add(this.txtFezI);
            this.tabCalculated.Controls.Add(this.label7);
            this.tabCalculated.Controls.Add(this.txtFey);
            this.tabCalculated.Controls.Add(this.txtKLRY);
            this.tabCalculated.Controls.Add(this.txtKLRZ);
            this.tabCalculated.Controls.Add(this.label13);
            this.tabCalculated.Controls.Add(this.label34);
            this.tabCalculated.Controls.Add(this.txtFez);
            this.tabCalculated.Controls.Add(this.label35);
            this.tabCalculated.Controls.Add(this.txtFcJ);
            this.tabCalculated.Controls.Add(this.txtFcI);
            this.tabCalculated.Controls.Add(this.txtFc);
            this.tabCalculated.Controls.Add(this.txtLambdaJ);
            this.tabCalculated.Controls.Add(this.txtLambdaI);
            this.tabCalculated.Controls.Add(this.txtLambdaN);
            this.tabCalculated.Controls.Add(this.txtFycJ);
            this.tabCalculated.Controls.Add(this.txtFycI);
            this.tabCalculated.Controls.Add(this.txtFycN);
            this.tabCalculated.Controls.Add(this.txtFheJ);
            this.tabCalculated.Controls.Add(this.txtFhJ);
            this.tabCalculated.Controls.Add(this.txtFheI);
            this.tabCalculated.Controls.Add(this.txtFhI);
            this.tabCalculated.Controls.Add(this.label56);
            this.tabCalculated.Controls.Add(this.txtFhe);
            this.tabCalculated.Controls.Add(this.txtFh);
            this.tabCalculated.Controls.Add(this.label58);
            this.tabCalculated.Controls.Add(this.txtChJ);
            this.tabCalculated.Controls.Add(this.txtChI);
            this.tabCalculated.Controls.Add(this.lblC);
            this.tabCalculated.Controls.Add(this.txtCh);
            this.tabCalculated.Controls.Add(this.txtmuJ);
            this.tabCalculated.Controls.Add(this.txtmuI);
            this.tabCalculated.Controls.Add(this.label49);
            this.tabCalculated.Controls.Add(this.txtmu);
            this.tabCalculated.Controls.Add(this.txtDOTJ);
            this.tabCalculated.Controls.Add(this.txtDOTI);
            this.tabCalculated.Controls.Add(this.label20);
            this.tabCalculated.Controls.Add(this.txtDOT);
            this.tabCalculated.Controls.Add(this.label36);
            this.tabCalculated.Controls.Add(this.label44);
            this.tabCalculated.Controls.Add(this.label45);
            this.tabCalculated.Controls.Add(this.txtFBJ);
            this.tabCalculated.Controls.Add(this.txtFXEJ);
            this.tabCalculated.Controls.Add(this.txtFBI);
            this.tabCalculated.Controls.Add(this.txtFXEI);
            this.tabCalculated.Controls.Add(this.label31);
            this.tabCalculated.Controls.Add(this.label32);
            this.tabCalculated.Controls.Add(this.label33);
            this.tabCalculated.Controls.Add(this.lblFB);
            this.tabCalculated.Controls.Add(this.txtFB);
            this.tabCalculated.Controls.Add(this.txtFXE);
            this.tabCalculated.Controls.Add(this.lblFXE);
            this.tabCalculated.Location = new System.Drawing.Point(4, 22);
            this.tabCalculated.Name = "tabCalculated";
            this.tabCalculated.Size = new System.Drawing.Size(539, 460);
            this.tabCalculated.TabIndex = 5;
            this.tabCalculated.Text = "Allowable";
            // 
            // txtFeyJ
            // 
            this.txtFeyJ.Location = new System.Drawing.Point(420, 104);
            this.txtFeyJ.Name = "txtFeyJ";
            this.txtFeyJ.ReadOnly = true;
            this.txtFeyJ.Size = new System.Drawing.Size(100, 20);
            this.txtFeyJ.TabIndex = 224;
            this.txtFeyJ.Text = "0.0";
            this.txtFeyJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtKLRYJ
            // 
            this.txtKLRYJ.Location = new System.Drawing.Point(420, 46);
            this.txtKLRYJ.Name = "txtKLRYJ";
            this.txtKLRYJ.ReadOnly = true;
            this.txtKLRYJ.Size = new System.Drawing.Size(101, 20);
            this.txtKLRYJ.TabIndex = 222;
            this.txtKLRYJ.Text = "0.0";
            this.txtKLRYJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtKLRZJ
            // 
            this.txtKLRZJ.Location = new System.Drawing.Point(420, 75);
            this.txtKLRZJ.Name = "txtKLRZJ";
            this.txtKLRZJ.ReadOnly = true;
            this.txtKLRZJ.Size = new System.Drawing.Size(101, 20);
            this.txtKLRZJ.TabIndex = 223;
            this.txtKLRZJ.Text = "0.0";
            this.txtKLRZJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFezJ
            // 
            this.txtFezJ.Location = new System.Drawing.Point(420, 133);
            this.txtFezJ.Name = "txtFezJ";
            this.txtFezJ.ReadOnly = true;
            this.txtFezJ.Size = new System.Drawing.Size(101, 20);
            this.txtFezJ.TabIndex = 225;
            this.txtFezJ.Text = "0.0";
            this.txtFezJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFeyI
            // 
            this.txtFeyI.Location = new System.Drawing.Point(163, 104);
            this.txtFeyI.Name = "txtFeyI";
            this.txtFeyI.ReadOnly = true;
            this.txtFeyI.Size = new System.Drawing.Size(100, 20);
            this.txtFeyI.TabIndex = 218;
            this.txtFeyI.Text = "0.0";
            this.txtFeyI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtKLRYI
            // 
            this.txtKLRYI.Location = new System.Drawing.Point(163, 46);
            this.txtKLRYI.Name = "txtKLRYI";
            this.txtKLRYI.ReadOnly = true;
            this.txtKLRYI.Size = new System.Drawing.Size(101, 20);
            this.txtKLRYI.TabIndex = 216;
            this.txtKLRYI.Text = "0.0";
            this.txtKLRYI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtKLRZI
            // 
            this.txtKLRZI.Location = new System.Drawing.Point(163, 75);
            this.txtKLRZI.Name = "txtKLRZI";
            this.txtKLRZI.ReadOnly = true;
            this.txtKLRZI.Size = new System.Drawing.Size(101, 20);
            this.txtKLRZI.TabIndex = 217;
            this.txtKLRZI.Text = "0.0";
            this.txtKLRZI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFezI
            // 
            this.txtFezI.Location = new System.Drawing.Point(163, 133);
            this.txtFezI.Name = "txtFezI";
            this.txtFezI.ReadOnly = true;
            this.txtFezI.Size = new System.Drawing.Size(101, 20);
            this.txtFezI.TabIndex = 219;
            this.txtFezI.Text = "0.0";
            this.txtFezI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(29, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 16);
            this.label7.TabIndex = 76;
            this.label7.Text = "(KL/R),y";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFey
            // 
            this.txtFey.Location = new System.Drawing.Point(292, 104);
            this.txtFey.Name = "txtFey";
            this.txtFey.ReadOnly = true;
            this.txtFey.Size = new System.Drawing.Size(100, 20);
            this.txtFey.TabIndex = 77;
            this.txtFey.Text = "0.0";
            this.txtFey.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtKLRY
            // 
            this.txtKLRY.Location = new System.Drawing.Point(292, 46);
            this.txtKLRY.Name = "txtKLRY";
            this.txtKLRY.ReadOnly = true;
            this.txtKLRY.Size = new System.Drawing.Size(101, 20);
            this.txtKLRY.TabIndex = 73;
            this.txtKLRY.Text = "0.0";
            this.txtKLRY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtKLRZ
            // 
            this.txtKLRZ.Location = new System.Drawing.Point(292, 75);
            this.txtKLRZ.Name = "txtKLRZ";
            this.txtKLRZ.ReadOnly = true;
            this.txtKLRZ.Size = new System.Drawing.Size(101, 20);
            this.txtKLRZ.TabIndex = 75;
            this.txtKLRZ.Text = "0.0";
            this.txtKLRZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(29, 75);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 16);
            this.label13.TabIndex = 74;
            this.label13.Text = "(KL/R),z";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(29, 101);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(113, 15);
            this.label34.TabIndex = 80;
            this.label34.Text = "Fe,y (13.3-5)";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFez
            // 
            this.txtFez.Location = new System.Drawing.Point(292, 133);
            this.txtFez.Name = "txtFez";
            this.txtFez.ReadOnly = true;
            this.txtFez.Size = new System.Drawing.Size(101, 20);
            this.txtFez.TabIndex = 79;
            this.txtFez.Text = "0.0";
            this.txtFez.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(29, 132);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(80, 15);
            this.label35.TabIndex = 78;
            this.label35.Text = "Fez(13.3-6)";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFcJ
            // 
            this.txtFcJ.Location = new System.Drawing.Point(420, 277);
            this.txtFcJ.Name = "txtFcJ";
            this.txtFcJ.ReadOnly = true;
            this.txtFcJ.Size = new System.Drawing.Size(100, 20);
            this.txtFcJ.TabIndex = 215;
            this.txtFcJ.Text = "0.0";
            this.txtFcJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFcI
            // 
            this.txtFcI.Location = new System.Drawing.Point(163, 277);
            this.txtFcI.Name = "txtFcI";
            this.txtFcI.ReadOnly = true;
            this.txtFcI.Size = new System.Drawing.Size(100, 20);
            this.txtFcI.TabIndex = 214;
            this.txtFcI.Text = "0.0";
            this.txtFcI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFc
            // 
            this.txtFc.Location = new System.Drawing.Point(292, 277);
            this.txtFc.Name = "txtFc";
            this.txtFc.ReadOnly = true;
            this.txtFc.Size = new System.Drawing.Size(100, 20);
            this.txtFc.TabIndex = 213;
            this.txtFc.Text = "0.0";
            this.txtFc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLambdaJ
            // 
            this.txtLambdaJ.Location = new System.Drawing.Point(420, 248);
            this.txtLambdaJ.Name = "txtLambdaJ";
            this.txtLambdaJ.ReadOnly = true;
            this.txtLambdaJ.Size = new System.Drawing.Size(100, 20);
            this.txtLambdaJ.TabIndex = 212;
            this.txtLambdaJ.Text = "0.0";
            this.txtLambdaJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLambdaI
            // 
            this.txtLambdaI.Location = new System.Drawing.Point(163, 248);
            this.txtLambdaI.Name = "txtLambdaI";
            this.txtLambdaI.ReadOnly = true;
            this.txtLambdaI.Size = new System.Drawing.Size(100, 20);
            this.txtLambdaI.TabIndex = 211;
            this.txtLambdaI.Text = "0.0";
            this.txtLambdaI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLambdaN
            // 
            this.txtLambdaN.Location = new System.Drawing.Point(292, 248);
            this.txtLambdaN.Name = "txtLambdaN";
            this.txtLambdaN.ReadOnly = true;
            this.txtLambdaN.Size = new System.Drawing.Size(100, 20);
            this.txtLambdaN.TabIndex = 210;
            this.txtLambdaN.Text = "0.0";
            this.txtLambdaN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFycJ
            // 
            this.txtFycJ.Location = new System.Drawing.Point(420, 220);
            this.txtFycJ.Name = "txtFycJ";
            this.txtFycJ.ReadOnly = true;
            this.txtFycJ.Size = new System.Drawing.Size(100, 20);
            this.txtFycJ.TabIndex = 209;
            this.txtFycJ.Text = "0.0";
            this.txtFycJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFycI
            // 
            this.txtFycI.Location = new System.Drawing.Point(163, 220);
            this.txtFycI.Name = "txtFycI";
            this.txtFycI.ReadOnly = true;
            this.txtFycI.Size = new System.Drawing.Size(100, 20);
            this.txtFycI.TabIndex = 208;
            this.txtFycI.Text = "0.0";
            this.txtFycI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFycN
            // 
            this.txtFycN.Location = new System.Drawing.Point(292, 220);
            this.txtFycN.Name = "txtFycN";
            this.txtFycN.ReadOnly = true;
            this.txtFycN.Size = new System.Drawing.Size(100, 20);
            this.txtFycN.TabIndex = 207;
            this.txtFycN.Text = "0.0";
            this.txtFycN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFheJ
            // 
            this.txtFheJ.Location = new System.Drawing.Point(420, 394);
            this.txtFheJ.Name = "txtFheJ";
            this.txtFheJ.ReadOnly = true;
            this.txtFheJ.Size = new System.Drawing.Size(100, 20);
            this.txtFheJ.TabIndex = 205;
            this.txtFheJ.Text = "0.0";
            this.txtFheJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFhJ
            // 
            this.txtFhJ.Location = new System.Drawing.Point(420, 421);
            this.txtFhJ.Name = "txtFhJ";
            this.txtFhJ.ReadOnly = true;
            this.txtFhJ.Size = new System.Drawing.Size(100, 20);
            this.txtFhJ.TabIndex = 206;
            this.txtFhJ.Text = "0.0";
            this.txtFhJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFheI
            // 
            this.txtFheI.Location = new System.Drawing.Point(163, 394);
            this.txtFheI.Name = "txtFheI";
            this.txtFheI.ReadOnly = true;
            this.txtFheI.Size = new System.Drawing.Size(100, 20);
            this.txtFheI.TabIndex = 203;
            this.txtFheI.Text = "0.0";
            this.txtFheI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFhI
            // 
            this.txtFhI.Location = new System.Drawing.Point(163, 421);
            this.txtFhI.Name = "txtFhI";
            this.txtFhI.ReadOnly = true;
            this.txtFhI.Size = new System.Drawing.Size(100, 20);
            this.txtFhI.TabIndex = 204;
            this.txtFhI.Text = "0.0";
            this.txtFhI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(29, 421);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(80, 17);
            this.label56.TabIndex = 200;
            this.label56.Text = "fh (13.2-23)";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFhe
            // 
            this.txtFhe.Location = new System.Drawing.Point(292, 394);
            this.txtFhe.Name = "txtFhe";
            this.txtFhe.ReadOnly = true;
            this.txtFhe.Size = new System.Drawing.Size(100, 20);
            this.txtFhe.TabIndex = 199;
            this.txtFhe.Text = "0.0";
            this.txtFhe.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFh
            // 
            this.txtFh.Location = new System.Drawing.Point(292, 421);
            this.txtFh.Name = "txtFh";
            this.txtFh.ReadOnly = true;
            this.txtFh.Size = new System.Drawing.Size(100, 20);
            this.txtFh.TabIndex = 201;
            this.txtFh.Text = "0.0";
            this.txtFh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(29, 394);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(80, 17);
            this.label58.TabIndex = 202;
            this.label58.Text = "fhe (13.2-26)";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtChJ
            // 
            this.txtChJ.Location = new System.Drawing.Point(420, 366);
            this.txtChJ.Name = "txtChJ";
            this.txtChJ.ReadOnly = true;
            this.txtChJ.Size = new System.Drawing.Size(100, 20);
            this.txtChJ.TabIndex = 198;
            this.txtChJ.Text = "0.0";
            this.txtChJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtChI
            // 
            this.txtChI.Location = new System.Drawing.Point(163, 366);
            this.txtChI.Name = "txtChI";
            this.txtChI.ReadOnly = true;
            this.txtChI.Size = new System.Drawing.Size(100, 20);
            this.txtChI.TabIndex = 197;
            this.txtChI.Text = "0.0";
            this.txtChI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblC
            // 
            this.lblC.Location = new System.Drawing.Point(29, 366);
            this.lblC.Name = "lblC";
            this.lblC.Size = new System.Drawing.Size(80, 16);
            this.lblC.TabIndex = 195;
            this.lblC.Text = "Ch (13.2-27)";
            this.lblC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCh
            // 
            this.txtCh.Location = new System.Drawing.Point(292, 366);
            this.txtCh.Name = "txtCh";
            this.txtCh.ReadOnly = true;
            this.txtCh.Size = new System.Drawing.Size(100, 20);
            this.txtCh.TabIndex = 196;
            this.txtCh.Text = "0.0";
            this.txtCh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtmuJ
            // 
            this.txtmuJ.Location = new System.Drawing.Point(420, 336);
            this.txtmuJ.Name = "txtmuJ";
            this.txtmuJ.ReadOnly = true;
            this.txtmuJ.Size = new System.Drawing.Size(100, 20);
            this.txtmuJ.TabIndex = 194;
            this.txtmuJ.Text = "0.0";
            this.txtmuJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtmuI
            // 
            this.txtmuI.Location = new System.Drawing.Point(163, 336);
            this.txtmuI.Name = "txtmuI";
            this.txtmuI.ReadOnly = true;
            this.txtmuI.Size = new System.Drawing.Size(100, 20);
            this.txtmuI.TabIndex = 193;
            this.txtmuI.Text = "0.0";
            this.txtmuI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(29, 336);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(120, 17);
            this.label49.TabIndex = 192;
            this.label49.Text = "µ (13.2-30b)";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtmu
            // 
            this.txtmu.Location = new System.Drawing.Point(292, 336);
            this.txtmu.Name = "txtmu";
            this.txtmu.ReadOnly = true;
            this.txtmu.Size = new System.Drawing.Size(100, 20);
            this.txtmu.TabIndex = 191;
            this.txtmu.Text = "0.0";
            this.txtmu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtDOTJ
            // 
            this.txtDOTJ.Location = new System.Drawing.Point(420, 162);
            this.txtDOTJ.Name = "txtDOTJ";
            this.txtDOTJ.ReadOnly = true;
            this.txtDOTJ.Size = new System.Drawing.Size(100, 20);
            this.txtDOTJ.TabIndex = 190;
            this.txtDOTJ.Text = "0.0";
            this.txtDOTJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtDOTI
            // 
            this.txtDOTI.Location = new System.Drawing.Point(163, 162);
            this.txtDOTI.Name = "txtDOTI";
            this.txtDOTI.ReadOnly = true;
            this.txtDOTI.Size = new System.Drawing.Size(100, 20);
            this.txtDOTI.TabIndex = 189;
            this.txtDOTI.Text = "0.0";
            this.txtDOTI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(29, 162);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(80, 17);
            this.label20.TabIndex = 187;
            this.label20.Text = "D/T";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDOT
            // 
            this.txtDOT.Location = new System.Drawing.Point(292, 162);
            this.txtDOT.Name = "txtDOT";
            this.txtDOT.ReadOnly = true;
            this.txtDOT.Size = new System.Drawing.Size(100, 20);
            this.txtDOT.TabIndex = 188;
            this.txtDOT.Text = "0.0";
            this.txtDOT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(29, 279);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(120, 17);
            this.label36.TabIndex = 136;
            this.label36.Text = "fc (13.2-5)";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(29, 223);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(120, 16);
            this.label44.TabIndex = 137;
            this.label44.Text = "fyc (13.2-8)";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(29, 250);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(120, 17);
            this.label45.TabIndex = 138;
            this.label45.Text = "λ (13.2-7)";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFBJ
            // 
            this.txtFBJ.Location = new System.Drawing.Point(420, 307);
            this.txtFBJ.Name = "txtFBJ";
            this.txtFBJ.ReadOnly = true;
            this.txtFBJ.Size = new System.Drawing.Size(100, 20);
            this.txtFBJ.TabIndex = 127;
            this.txtFBJ.Text = "0.0";
            this.txtFBJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFXEJ
            // 
            this.txtFXEJ.Location = new System.Drawing.Point(420, 192);
            this.txtFXEJ.Name = "txtFXEJ";
            this.txtFXEJ.ReadOnly = true;
            this.txtFXEJ.Size = new System.Drawing.Size(100, 20);
            this.txtFXEJ.TabIndex = 129;
            this.txtFXEJ.Text = "0.0";
            this.txtFXEJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFBI
            // 
            this.txtFBI.Location = new System.Drawing.Point(163, 307);
            this.txtFBI.Name = "txtFBI";
            this.txtFBI.ReadOnly = true;
            this.txtFBI.Size = new System.Drawing.Size(100, 20);
            this.txtFBI.TabIndex = 117;
            this.txtFBI.Text = "0.0";
            this.txtFBI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFXEI
            // 
            this.txtFXEI.Location = new System.Drawing.Point(163, 192);
            this.txtFXEI.Name = "txtFXEI";
            this.txtFXEI.ReadOnly = true;
            this.txtFXEI.Size = new System.Drawing.Size(100, 20);
            this.txtFXEI.TabIndex = 119;
            this.txtFXEI.Text = "0.0";
            this.txtFXEI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(262, 20);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(160, 16);
            this.label31.TabIndex = 115;
            this.label31.Text = " Nominal Section";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(453, 20);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(40, 16);
            this.label32.TabIndex = 114;
            this.label32.Text = "J End";
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(197, 20);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(40, 16);
            this.label33.TabIndex = 113;
            this.label33.Text = "I End";
            // 
            // lblFB
            // 
            this.lblFB.Location = new System.Drawing.Point(29, 309);
            this.lblFB.Name = "lblFB";
            this.lblFB.Size = new System.Drawing.Size(120, 16);
            this.lblFB.TabIndex = 50;
            this.lblFB.Text = "fb (13.2-13)";
            this.lblFB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFB
            // 
            this.txtFB.Location = new System.Drawing.Point(292, 307);
            this.txtFB.Name = "txtFB";
            this.txtFB.ReadOnly = true;
            this.txtFB.Size = new System.Drawing.Size(100, 20);
            this.txtFB.TabIndex = 49;
            this.txtFB.Text = "0.0";
            this.txtFB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFXE
            // 
            this.txtFXE.Location = new System.Drawing.Point(292, 192);
            this.txtFXE.Name = "txtFXE";
            this.txtFXE.ReadOnly = true;
            this.txtFXE.Size = new System.Drawing.Size(100, 20);
            this.txtFXE.TabIndex = 65;
            this.txtFXE.Text = "0.0";
            this.txtFXE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFXE
            // 
            this.lblFXE.Location = new System.Drawing.Point(29, 192);
            this.lblFXE.Name = "lblFXE";
            this.lblFXE.Size = new System.Drawing.Size(80, 16);
            this.lblFXE.TabIndex = 72;
            this.lblFXE.Text = "fxe (13.2-10)";
            this.lblFXE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabHydro
            // 
            this.tabHydro.Controls.Add(this.label14);
            this.tabHydro.Controls.Add(this.txtFchNJ);
            this.tabHydro.Controls.Add(this.txtFchNI);
            this.tabHydro.Controls.Add(this.txtFchJ);
            this.tabHydro.Controls.Add(this.txtFchI);
            this.tabHydro.Controls.Add(this.label62);
            this.tabHydro.Controls.Add(this.txtBNJ);
            this.tabHydro.Controls.Add(this.txtBNI);
            this.tabHydro.Controls.Add(this.txtBJ);
            this.tabHydro.Controls.Add(this.txtBI);
            this.tabHydro.Controls.Add(this.label54);
            this.tabHydro.Controls.Add(this.txtFbhNJ);
            this.tabHydro.Controls.Add(this.txtFbhNI);
            this.tabHydro.Controls.Add(this.txtFbhJ);
            this.tabHydro.Controls.Add(this.txtFbhI);
            this.tabHydro.Controls.Add(this.label53);
            this.tabHydro.Controls.Add(this.txtFthNJ);
            this.tabHydro.Controls.Add(this.txtFthNI);
            this.tabHydro.Controls.Add(this.txtFthJ);
            this.tabHydro.Controls.Add(this.txtFthI);
            this.tabHydro.Controls.Add(this.label52);
            this.tabHydro.Controls.Add(this.txtEtaNJ);
            this.tabHydro.Controls.Add(this.txtEtaNI);
            this.tabHydro.Controls.Add(this.txtEtaJ);
            this.tabHydro.Controls.Add(this.txtEtaI);
            this.tabHydro.Controls.Add(this.label50);
            this.tabHydro.Controls.Add(this.txtShNJ);
            this.tabHydro.Controls.Add(this.txtShNI);
            this.tabHydro.Controls.Add(this.txtShJ);
            this.tabHydro.Controls.Add(this.txtShI);
            this.tabHydro.Controls.Add(this.label47);
            this.tabHydro.Controls.Add(this.label48);
            this.tabHydro.Controls.Add(this.label51);
            this.tabHydro.Location = new System.Drawing.Point(4, 22);
            this.tabHydro.Name = "tabHydro";
            this.tabHydro.Size = new System.Drawing.Size(539, 460);
            this.tabHydro.TabIndex = 6;
            this.tabHydro.Text = "Hydrostatic";
            this.tabHydro.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(266, 38);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(160, 17);
            this.label14.TabIndex = 209;
            this.label14.Text = " Nominal Section Ends";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtFchNJ
            // 
            this.txtFchNJ.Location = new System.Drawing.Point(361, 214);
            this.txtFchNJ.Name = "txtFchNJ";
            this.txtFchNJ.ReadOnly = true;
            this.txtFchNJ.Size = new System.Drawing.Size(91, 20);
            this.txtFchNJ.TabIndex = 208;
            this.txtFchNJ.Text = "0.0";
            this.txtFchNJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFchNI
            // 
            this.txtFchNI.Location = new System.Drawing.Point(254, 213);
            this.txtFchNI.Name = "txtFchNI";
            this.txtFchNI.ReadOnly = true;
            this.txtFchNI.Size = new System.Drawing.Size(92, 20);
            this.txtFchNI.TabIndex = 207;
            this.txtFchNI.Text = "0.0";
            this.txtFchNI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFchJ
            // 
            this.txtFchJ.Location = new System.Drawing.Point(462, 213);
            this.txtFchJ.Name = "txtFchJ";
            this.txtFchJ.ReadOnly = true;
            this.txtFchJ.Size = new System.Drawing.Size(91, 20);
            this.txtFchJ.TabIndex = 206;
            this.txtFchJ.Text = "0.0";
            this.txtFchJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFchI
            // 
            this.txtFchI.Location = new System.Drawing.Point(153, 215);
            this.txtFchI.Name = "txtFchI";
            this.txtFchI.ReadOnly = true;
            this.txtFchI.Size = new System.Drawing.Size(92, 20);
            this.txtFchI.TabIndex = 205;
            this.txtFchI.Text = "0.0";
            this.txtFchI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(17, 216);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(120, 16);
            this.label62.TabIndex = 204;
            this.label62.Text = "fc,h (13.4-15)";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBNJ
            // 
            this.txtBNJ.Location = new System.Drawing.Point(362, 95);
            this.txtBNJ.Name = "txtBNJ";
            this.txtBNJ.ReadOnly = true;
            this.txtBNJ.Size = new System.Drawing.Size(91, 20);
            this.txtBNJ.TabIndex = 203;
            this.txtBNJ.Text = "0.0";
            this.txtBNJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBNI
            // 
            this.txtBNI.Location = new System.Drawing.Point(255, 94);
            this.txtBNI.Name = "txtBNI";
            this.txtBNI.ReadOnly = true;
            this.txtBNI.Size = new System.Drawing.Size(92, 20);
            this.txtBNI.TabIndex = 202;
            this.txtBNI.Text = "0.0";
            this.txtBNI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBJ
            // 
            this.txtBJ.Location = new System.Drawing.Point(462, 94);
            this.txtBJ.Name = "txtBJ";
            this.txtBJ.ReadOnly = true;
            this.txtBJ.Size = new System.Drawing.Size(92, 20);
            this.txtBJ.TabIndex = 201;
            this.txtBJ.Text = "0.0";
            this.txtBJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBI
            // 
            this.txtBI.Location = new System.Drawing.Point(154, 96);
            this.txtBI.Name = "txtBI";
            this.txtBI.ReadOnly = true;
            this.txtBI.Size = new System.Drawing.Size(92, 20);
            this.txtBI.TabIndex = 200;
            this.txtBI.Text = "0.0";
            this.txtBI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(18, 97);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(120, 17);
            this.label54.TabIndex = 199;
            this.label54.Text = "B (13.4-10)";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFbhNJ
            // 
            this.txtFbhNJ.Location = new System.Drawing.Point(362, 185);
            this.txtFbhNJ.Name = "txtFbhNJ";
            this.txtFbhNJ.ReadOnly = true;
            this.txtFbhNJ.Size = new System.Drawing.Size(91, 20);
            this.txtFbhNJ.TabIndex = 198;
            this.txtFbhNJ.Text = "0.0";
            this.txtFbhNJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFbhNI
            // 
            this.txtFbhNI.Location = new System.Drawing.Point(255, 185);
            this.txtFbhNI.Name = "txtFbhNI";
            this.txtFbhNI.ReadOnly = true;
            this.txtFbhNI.Size = new System.Drawing.Size(92, 20);
            this.txtFbhNI.TabIndex = 197;
            this.txtFbhNI.Text = "0.0";
            this.txtFbhNI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFbhJ
            // 
            this.txtFbhJ.Location = new System.Drawing.Point(462, 185);
            this.txtFbhJ.Name = "txtFbhJ";
            this.txtFbhJ.ReadOnly = true;
            this.txtFbhJ.Size = new System.Drawing.Size(92, 20);
            this.txtFbhJ.TabIndex = 196;
            this.txtFbhJ.Text = "0.0";
            this.txtFbhJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFbhI
            // 
            this.txtFbhI.Location = new System.Drawing.Point(154, 186);
            this.txtFbhI.Name = "txtFbhI";
            this.txtFbhI.ReadOnly = true;
            this.txtFbhI.Size = new System.Drawing.Size(92, 20);
            this.txtFbhI.TabIndex = 195;
            this.txtFbhI.Text = "0.0";
            this.txtFbhI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(18, 187);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(120, 17);
            this.label53.TabIndex = 194;
            this.label53.Text = "fb,h (13.4-9)";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFthNJ
            // 
            this.txtFthNJ.Location = new System.Drawing.Point(362, 155);
            this.txtFthNJ.Name = "txtFthNJ";
            this.txtFthNJ.ReadOnly = true;
            this.txtFthNJ.Size = new System.Drawing.Size(92, 20);
            this.txtFthNJ.TabIndex = 193;
            this.txtFthNJ.Text = "0.0";
            this.txtFthNJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFthNI
            // 
            this.txtFthNI.Location = new System.Drawing.Point(256, 154);
            this.txtFthNI.Name = "txtFthNI";
            this.txtFthNI.ReadOnly = true;
            this.txtFthNI.Size = new System.Drawing.Size(91, 20);
            this.txtFthNI.TabIndex = 192;
            this.txtFthNI.Text = "0.0";
            this.txtFthNI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFthJ
            // 
            this.txtFthJ.Location = new System.Drawing.Point(463, 154);
            this.txtFthJ.Name = "txtFthJ";
            this.txtFthJ.ReadOnly = true;
            this.txtFthJ.Size = new System.Drawing.Size(92, 20);
            this.txtFthJ.TabIndex = 191;
            this.txtFthJ.Text = "0.0";
            this.txtFthJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFthI
            // 
            this.txtFthI.Location = new System.Drawing.Point(155, 156);
            this.txtFthI.Name = "txtFthI";
            this.txtFthI.ReadOnly = true;
            this.txtFthI.Size = new System.Drawing.Size(92, 20);
            this.txtFthI.TabIndex = 190;
            this.txtFthI.Text = "0.0";
            this.txtFthI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(19, 157);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(120, 16);
            this.label52.TabIndex = 189;
            this.label52.Text = "ft,h (13.4-8)";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEtaNJ
            // 
            this.txtEtaNJ.Location = new System.Drawing.Point(362, 125);
            this.txtEtaNJ.Name = "txtEtaNJ";
            this.txtEtaNJ.ReadOnly = true;
            this.txtEtaNJ.Size = new System.Drawing.Size(91, 20);
            this.txtEtaNJ.TabIndex = 188;
            this.txtEtaNJ.Text = "0.0";
            this.txtEtaNJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtEtaNI
            // 
            this.txtEtaNI.Location = new System.Drawing.Point(255, 124);
            this.txtEtaNI.Name = "txtEtaNI";
            this.txtEtaNI.ReadOnly = true;
            this.txtEtaNI.Size = new System.Drawing.Size(92, 20);
            this.txtEtaNI.TabIndex = 187;
            this.txtEtaNI.Text = "0.0";
            this.txtEtaNI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtEtaJ
            // 
            this.txtEtaJ.Location = new System.Drawing.Point(462, 124);
            this.txtEtaJ.Name = "txtEtaJ";
            this.txtEtaJ.ReadOnly = true;
            this.txtEtaJ.Size = new System.Drawing.Size(92, 20);
            this.txtEtaJ.TabIndex = 186;
            this.txtEtaJ.Text = "0.0";
            this.txtEtaJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtEtaI
            // 
            this.txtEtaI.Location = new System.Drawing.Point(154, 126);
            this.txtEtaI.Name = "txtEtaI";
            this.txtEtaI.ReadOnly = true;
            this.txtEtaI.Size = new System.Drawing.Size(92, 20);
            this.txtEtaI.TabIndex = 185;
            this.txtEtaI.Text = "0.0";
            this.txtEtaI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(18, 127);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(120, 16);
            this.label50.TabIndex = 184;
            this.label50.Text = "η (13.4-11)";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtShNJ
            // 
            this.txtShNJ.Location = new System.Drawing.Point(362, 66);
            this.txtShNJ.Name = "txtShNJ";
            this.txtShNJ.ReadOnly = true;
            this.txtShNJ.Size = new System.Drawing.Size(91, 20);
            this.txtShNJ.TabIndex = 181;
            this.txtShNJ.Text = "0.0";
            this.txtShNJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtShNI
            // 
            this.txtShNI.Location = new System.Drawing.Point(255, 65);
            this.txtShNI.Name = "txtShNI";
            this.txtShNI.ReadOnly = true;
            this.txtShNI.Size = new System.Drawing.Size(92, 20);
            this.txtShNI.TabIndex = 180;
            this.txtShNI.Text = "0.0";
            this.txtShNI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtShJ
            // 
            this.txtShJ.Location = new System.Drawing.Point(462, 65);
            this.txtShJ.Name = "txtShJ";
            this.txtShJ.ReadOnly = true;
            this.txtShJ.Size = new System.Drawing.Size(92, 20);
            this.txtShJ.TabIndex = 173;
            this.txtShJ.Text = "0.0";
            this.txtShJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtShI
            // 
            this.txtShI.Location = new System.Drawing.Point(154, 67);
            this.txtShI.Name = "txtShI";
            this.txtShI.ReadOnly = true;
            this.txtShI.Size = new System.Drawing.Size(92, 20);
            this.txtShI.TabIndex = 163;
            this.txtShI.Text = "0.0";
            this.txtShI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(488, 39);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(40, 16);
            this.label47.TabIndex = 157;
            this.label47.Text = "J End";
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(179, 40);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(40, 15);
            this.label48.TabIndex = 156;
            this.label48.Text = "I End";
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(18, 68);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(120, 16);
            this.label51.TabIndex = 146;
            this.label51.Text = "σh (13.2-22)";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabForces
            // 
            this.tabForces.Controls.Add(this.txtTimeStep);
            this.tabForces.Controls.Add(this.label27);
            this.tabForces.Controls.Add(this.txtLoadStep);
            this.tabForces.Controls.Add(this.label22);
            this.tabForces.Controls.Add(this.groupBox1);
            this.tabForces.Location = new System.Drawing.Point(4, 22);
            this.tabForces.Name = "tabForces";
            this.tabForces.Size = new System.Drawing.Size(539, 460);
            this.tabForces.TabIndex = 1;
            this.tabForces.Text = "Forces";
            // 
            // txtTimeStep
            // 
            this.txtTimeStep.Location = new System.Drawing.Point(312, 24);
            this.txtTimeStep.Name = "txtTimeStep";
            this.txtTimeStep.ReadOnly = true;
            this.txtTimeStep.Size = new System.Drawing.Size(104, 20);
            this.txtTimeStep.TabIndex = 95;
            this.txtTimeStep.Text = "0.0";
            this.txtTimeStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(232, 24);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(64, 16);
            this.label27.TabIndex = 94;
            this.label27.Text = "Time Step";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLoadStep
            // 
            this.txtLoadStep.Location = new System.Drawing.Point(112, 24);
            this.txtLoadStep.Name = "txtLoadStep";
            this.txtLoadStep.ReadOnly = true;
            this.txtLoadStep.Size = new System.Drawing.Size(88, 20);
            this.txtLoadStep.TabIndex = 93;
            this.txtLoadStep.Text = "0";
            this.txtLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(32, 24);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(64, 16);
            this.label22.TabIndex = 92;
            this.label22.Text = "Load Step";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabStress
            // 
            this.tabStress.Controls.Add(this.txtSxNI);
            this.tabStress.Controls.Add(this.txtSxNJ);
            this.tabStress.Controls.Add(this.txtSxJ);
            this.tabStress.Controls.Add(this.label28);
            this.tabStress.Controls.Add(this.txtSxI);
            this.tabStress.Controls.Add(this.txtSccNI);
            this.tabStress.Controls.Add(this.txtSccNJ);
            this.tabStress.Controls.Add(this.txtSccJ);
            this.tabStress.Controls.Add(this.label59);
            this.tabStress.Controls.Add(this.txtSccI);
            this.tabStress.Controls.Add(this.txtStcNI);
            this.tabStress.Controls.Add(this.txtStcNJ);
            this.tabStress.Controls.Add(this.txtStcJ);
            this.tabStress.Controls.Add(this.label60);
            this.tabStress.Controls.Add(this.txtStcI);
            this.tabStress.Controls.Add(this.cmbStressUnit);
            this.tabStress.Controls.Add(this.label46);
            this.tabStress.Controls.Add(this.txtScNI);
            this.tabStress.Controls.Add(this.txtScNJ);
            this.tabStress.Controls.Add(this.txtScJ);
            this.tabStress.Controls.Add(this.label15);
            this.tabStress.Controls.Add(this.txtScI);
            this.tabStress.Controls.Add(this.txtSbyNI);
            this.tabStress.Controls.Add(this.txtSbNI);
            this.tabStress.Controls.Add(this.txtSbzNI);
            this.tabStress.Controls.Add(this.txtTtNI);
            this.tabStress.Controls.Add(this.txtTbNI);
            this.tabStress.Controls.Add(this.txtStNI);
            this.tabStress.Controls.Add(this.txtSh2NI);
            this.tabStress.Controls.Add(this.txtSbyNJ);
            this.tabStress.Controls.Add(this.txtSbNJ);
            this.tabStress.Controls.Add(this.txtSbzNJ);
            this.tabStress.Controls.Add(this.txtTtNJ);
            this.tabStress.Controls.Add(this.txtTbNJ);
            this.tabStress.Controls.Add(this.txtStNJ);
            this.tabStress.Controls.Add(this.txtSh2NJ);
            this.tabStress.Controls.Add(this.label29);
            this.tabStress.Controls.Add(this.chkUseStub);
            this.tabStress.Controls.Add(this.lblHoopS);
            this.tabStress.Controls.Add(this.txtSbyI);
            this.tabStress.Controls.Add(this.txtSbJ);
            this.tabStress.Controls.Add(this.lblBendingS);
            this.tabStress.Controls.Add(this.txtSbI);
            this.tabStress.Controls.Add(this.txtSbzJ);
            this.tabStress.Controls.Add(this.lblMomentZS);
            this.tabStress.Controls.Add(this.txtSbzI);
            this.tabStress.Controls.Add(this.txtSbyJ);
            this.tabStress.Controls.Add(this.lblMomentYS);
            this.tabStress.Controls.Add(this.txtTtJ);
            this.tabStress.Controls.Add(this.lblTorsionS);
            this.tabStress.Controls.Add(this.txtTtI);
            this.tabStress.Controls.Add(this.txtTbJ);
            this.tabStress.Controls.Add(this.lblShearS);
            this.tabStress.Controls.Add(this.txtTbI);
            this.tabStress.Controls.Add(this.txtStJ);
            this.tabStress.Controls.Add(this.lblAxialS);
            this.tabStress.Controls.Add(this.txtStI);
            this.tabStress.Controls.Add(this.txtSh2J);
            this.tabStress.Controls.Add(this.txtSh2I);
            this.tabStress.Controls.Add(this.label5);
            this.tabStress.Controls.Add(this.label6);
            this.tabStress.Location = new System.Drawing.Point(4, 22);
            this.tabStress.Name = "tabStress";
            this.tabStress.Size = new System.Drawing.Size(539, 460);
            this.tabStress.TabIndex = 4;
            this.tabStress.Text = "Stress";
            // 
            // txtSxNI
            // 
            this.txtSxNI.Location = new System.Drawing.Point(264, 380);
            this.txtSxNI.Name = "txtSxNI";
            this.txtSxNI.ReadOnly = true;
            this.txtSxNI.Size = new System.Drawing.Size(88, 20);
            this.txtSxNI.TabIndex = 153;
            this.txtSxNI.Text = "0.0";
            this.txtSxNI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSxNJ
            // 
            this.txtSxNJ.Location = new System.Drawing.Point(360, 380);
            this.txtSxNJ.Name = "txtSxNJ";
            this.txtSxNJ.ReadOnly = true;
            this.txtSxNJ.Size = new System.Drawing.Size(87, 20);
            this.txtSxNJ.TabIndex = 152;
            this.txtSxNJ.Text = "0.0";
            this.txtSxNJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSxJ
            // 
            this.txtSxJ.Location = new System.Drawing.Point(464, 380);
            this.txtSxJ.Name = "txtSxJ";
            this.txtSxJ.ReadOnly = true;
            this.txtSxJ.Size = new System.Drawing.Size(88, 20);
            this.txtSxJ.TabIndex = 151;
            this.txtSxJ.Text = "0.0";
            this.txtSxJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(9, 380);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(146, 17);
            this.label28.TabIndex = 150;
            this.label28.Text = "σx (13.4-17)";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSxI
            // 
            this.txtSxI.Location = new System.Drawing.Point(160, 380);
            this.txtSxI.Name = "txtSxI";
            this.txtSxI.ReadOnly = true;
            this.txtSxI.Size = new System.Drawing.Size(87, 20);
            this.txtSxI.TabIndex = 149;
            this.txtSxI.Text = "0.0";
            this.txtSxI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSccNI
            // 
            this.txtSccNI.Location = new System.Drawing.Point(263, 350);
            this.txtSccNI.Name = "txtSccNI";
            this.txtSccNI.ReadOnly = true;
            this.txtSccNI.Size = new System.Drawing.Size(88, 20);
            this.txtSccNI.TabIndex = 148;
            this.txtSccNI.Text = "0.0";
            this.txtSccNI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSccNJ
            // 
            this.txtSccNJ.Location = new System.Drawing.Point(359, 350);
            this.txtSccNJ.Name = "txtSccNJ";
            this.txtSccNJ.ReadOnly = true;
            this.txtSccNJ.Size = new System.Drawing.Size(88, 20);
            this.txtSccNJ.TabIndex = 147;
            this.txtSccNJ.Text = "0.0";
            this.txtSccNJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSccJ
            // 
            this.txtSccJ.Location = new System.Drawing.Point(463, 350);
            this.txtSccJ.Name = "txtSccJ";
            this.txtSccJ.ReadOnly = true;
            this.txtSccJ.Size = new System.Drawing.Size(88, 20);
            this.txtSccJ.TabIndex = 146;
            this.txtSccJ.Text = "0.0";
            this.txtSccJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(8, 351);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(146, 16);
            this.label59.TabIndex = 145;
            this.label59.Text = "σc,c (13.4-3)";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSccI
            // 
            this.txtSccI.Location = new System.Drawing.Point(159, 350);
            this.txtSccI.Name = "txtSccI";
            this.txtSccI.ReadOnly = true;
            this.txtSccI.Size = new System.Drawing.Size(88, 20);
            this.txtSccI.TabIndex = 144;
            this.txtSccI.Text = "0.0";
            this.txtSccI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtStcNI
            // 
            this.txtStcNI.Location = new System.Drawing.Point(263, 321);
            this.txtStcNI.Name = "txtStcNI";
            this.txtStcNI.ReadOnly = true;
            this.txtStcNI.Size = new System.Drawing.Size(88, 20);
            this.txtStcNI.TabIndex = 143;
            this.txtStcNI.Text = "0.0";
            this.txtStcNI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtStcNJ
            // 
            this.txtStcNJ.Location = new System.Drawing.Point(359, 321);
            this.txtStcNJ.Name = "txtStcNJ";
            this.txtStcNJ.ReadOnly = true;
            this.txtStcNJ.Size = new System.Drawing.Size(88, 20);
            this.txtStcNJ.TabIndex = 142;
            this.txtStcNJ.Text = "0.0";
            this.txtStcNJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtStcJ
            // 
            this.txtStcJ.Location = new System.Drawing.Point(463, 321);
            this.txtStcJ.Name = "txtStcJ";
            this.txtStcJ.ReadOnly = true;
            this.txtStcJ.Size = new System.Drawing.Size(88, 20);
            this.txtStcJ.TabIndex = 141;
            this.txtStcJ.Text = "0.0";
            this.txtStcJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(8, 321);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(146, 16);
            this.label60.TabIndex = 140;
            this.label60.Text = "σt,c (13.4-1)";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtStcI
            // 
            this.txtStcI.Location = new System.Drawing.Point(159, 321);
            this.txtStcI.Name = "txtStcI";
            this.txtStcI.ReadOnly = true;
            this.txtStcI.Size = new System.Drawing.Size(88, 20);
            this.txtStcI.TabIndex = 139;
            this.txtStcI.Text = "0.0";
            this.txtStcI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbStressUnit
            // 
            this.cmbStressUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStressUnit.FormattingEnabled = true;
            this.cmbStressUnit.Location = new System.Drawing.Point(160, 416);
            this.cmbStressUnit.Name = "cmbStressUnit";
            this.cmbStressUnit.Size = new System.Drawing.Size(87, 21);
            this.cmbStressUnit.TabIndex = 138;
            this.cmbStressUnit.SelectedIndexChanged += new System.EventHandler(this.cmbStressUnit_SelectedIndexChanged);
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(12, 414);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(132, 23);
            this.label46.TabIndex = 137;
            this.label46.Text = "All in local stress unit of ";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtScNI
            // 
            this.txtScNI.Location = new System.Drawing.Point(263, 105);
            this.txtScNI.Name = "txtScNI";
            this.txtScNI.ReadOnly = true;
            this.txtScNI.Size = new System.Drawing.Size(88, 20);
            this.txtScNI.TabIndex = 131;
            this.txtScNI.Text = "0.0";
            this.txtScNI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtScNJ
            // 
            this.txtScNJ.Location = new System.Drawing.Point(359, 105);
            this.txtScNJ.Name = "txtScNJ";
            this.txtScNJ.ReadOnly = true;
            this.txtScNJ.Size = new System.Drawing.Size(88, 20);
            this.txtScNJ.TabIndex = 130;
            this.txtScNJ.Text = "0.0";
            this.txtScNJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtScJ
            // 
            this.txtScJ.Location = new System.Drawing.Point(463, 105);
            this.txtScJ.Name = "txtScJ";
            this.txtScJ.ReadOnly = true;
            this.txtScJ.Size = new System.Drawing.Size(88, 20);
            this.txtScJ.TabIndex = 129;
            this.txtScJ.Text = "0.0";
            this.txtScJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 106);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(146, 16);
            this.label15.TabIndex = 128;
            this.label15.Text = "σc (13.2-3)";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtScI
            // 
            this.txtScI.Location = new System.Drawing.Point(159, 105);
            this.txtScI.Name = "txtScI";
            this.txtScI.ReadOnly = true;
            this.txtScI.Size = new System.Drawing.Size(88, 20);
            this.txtScI.TabIndex = 127;
            this.txtScI.Text = "0.0";
            this.txtScI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSbyNI
            // 
            this.txtSbyNI.Location = new System.Drawing.Point(263, 135);
            this.txtSbyNI.Name = "txtSbyNI";
            this.txtSbyNI.ReadOnly = true;
            this.txtSbyNI.Size = new System.Drawing.Size(88, 20);
            this.txtSbyNI.TabIndex = 126;
            this.txtSbyNI.Text = "0.0";
            this.txtSbyNI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSbNI
            // 
            this.txtSbNI.Location = new System.Drawing.Point(263, 198);
            this.txtSbNI.Name = "txtSbNI";
            this.txtSbNI.ReadOnly = true;
            this.txtSbNI.Size = new System.Drawing.Size(88, 20);
            this.txtSbNI.TabIndex = 125;
            this.txtSbNI.Text = "0.0";
            this.txtSbNI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSbzNI
            // 
            this.txtSbzNI.Location = new System.Drawing.Point(263, 166);
            this.txtSbzNI.Name = "txtSbzNI";
            this.txtSbzNI.ReadOnly = true;
            this.txtSbzNI.Size = new System.Drawing.Size(88, 20);
            this.txtSbzNI.TabIndex = 124;
            this.txtSbzNI.Text = "0.0";
            this.txtSbzNI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTtNI
            // 
            this.txtTtNI.Location = new System.Drawing.Point(263, 261);
            this.txtTtNI.Name = "txtTtNI";
            this.txtTtNI.ReadOnly = true;
            this.txtTtNI.Size = new System.Drawing.Size(88, 20);
            this.txtTtNI.TabIndex = 123;
            this.txtTtNI.Text = "0.0";
            this.txtTtNI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTbNI
            // 
            this.txtTbNI.Location = new System.Drawing.Point(263, 229);
            this.txtTbNI.Name = "txtTbNI";
            this.txtTbNI.ReadOnly = true;
            this.txtTbNI.Size = new System.Drawing.Size(88, 20);
            this.txtTbNI.TabIndex = 122;
            this.txtTbNI.Text = "0.0";
            this.txtTbNI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtStNI
            // 
            this.txtStNI.Location = new System.Drawing.Point(263, 76);
            this.txtStNI.Name = "txtStNI";
            this.txtStNI.ReadOnly = true;
            this.txtStNI.Size = new System.Drawing.Size(88, 20);
            this.txtStNI.TabIndex = 121;
            this.txtStNI.Text = "0.0";
            this.txtStNI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSh2NI
            // 
            this.txtSh2NI.Location = new System.Drawing.Point(263, 290);
            this.txtSh2NI.Name = "txtSh2NI";
            this.txtSh2NI.ReadOnly = true;
            this.txtSh2NI.Size = new System.Drawing.Size(88, 20);
            this.txtSh2NI.TabIndex = 120;
            this.txtSh2NI.Text = "0.0";
            this.txtSh2NI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSbyNJ
            // 
            this.txtSbyNJ.Location = new System.Drawing.Point(359, 135);
            this.txtSbyNJ.Name = "txtSbyNJ";
            this.txtSbyNJ.ReadOnly = true;
            this.txtSbyNJ.Size = new System.Drawing.Size(88, 20);
            this.txtSbyNJ.TabIndex = 119;
            this.txtSbyNJ.Text = "0.0";
            this.txtSbyNJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSbNJ
            // 
            this.txtSbNJ.Location = new System.Drawing.Point(359, 198);
            this.txtSbNJ.Name = "txtSbNJ";
            this.txtSbNJ.ReadOnly = true;
            this.txtSbNJ.Size = new System.Drawing.Size(88, 20);
            this.txtSbNJ.TabIndex = 118;
            this.txtSbNJ.Text = "0.0";
            this.txtSbNJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSbzNJ
            // 
            this.txtSbzNJ.Location = new System.Drawing.Point(359, 166);
            this.txtSbzNJ.Name = "txtSbzNJ";
            this.txtSbzNJ.ReadOnly = true;
            this.txtSbzNJ.Size = new System.Drawing.Size(88, 20);
            this.txtSbzNJ.TabIndex = 117;
            this.txtSbzNJ.Text = "0.0";
            this.txtSbzNJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTtNJ
            // 
            this.txtTtNJ.Location = new System.Drawing.Point(359, 261);
            this.txtTtNJ.Name = "txtTtNJ";
            this.txtTtNJ.ReadOnly = true;
            this.txtTtNJ.Size = new System.Drawing.Size(88, 20);
            this.txtTtNJ.TabIndex = 116;
            this.txtTtNJ.Text = "0.0";
            this.txtTtNJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTbNJ
            // 
            this.txtTbNJ.Location = new System.Drawing.Point(359, 229);
            this.txtTbNJ.Name = "txtTbNJ";
            this.txtTbNJ.ReadOnly = true;
            this.txtTbNJ.Size = new System.Drawing.Size(88, 20);
            this.txtTbNJ.TabIndex = 115;
            this.txtTbNJ.Text = "0.0";
            this.txtTbNJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtStNJ
            // 
            this.txtStNJ.Location = new System.Drawing.Point(359, 76);
            this.txtStNJ.Name = "txtStNJ";
            this.txtStNJ.ReadOnly = true;
            this.txtStNJ.Size = new System.Drawing.Size(88, 20);
            this.txtStNJ.TabIndex = 114;
            this.txtStNJ.Text = "0.0";
            this.txtStNJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSh2NJ
            // 
            this.txtSh2NJ.Location = new System.Drawing.Point(359, 290);
            this.txtSh2NJ.Name = "txtSh2NJ";
            this.txtSh2NJ.ReadOnly = true;
            this.txtSh2NJ.Size = new System.Drawing.Size(88, 20);
            this.txtSh2NJ.TabIndex = 113;
            this.txtSh2NJ.Text = "0.0";
            this.txtSh2NJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(271, 48);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(160, 16);
            this.label29.TabIndex = 112;
            this.label29.Text = " Nominal Section Ends";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkUseStub
            // 
            this.chkUseStub.Location = new System.Drawing.Point(18, 14);
            this.chkUseStub.Name = "chkUseStub";
            this.chkUseStub.Size = new System.Drawing.Size(538, 24);
            this.chkUseStub.TabIndex = 111;
            this.chkUseStub.Text = "Include stub/can for member check (otherwise diameter, thickness, and Fy of stubs" +
    " are ignored)";
            this.chkUseStub.CheckedChanged += new System.EventHandler(this.chkUseStub_CheckedChanged);
            // 
            // lblHoopS
            // 
            this.lblHoopS.Location = new System.Drawing.Point(8, 290);
            this.lblHoopS.Name = "lblHoopS";
            this.lblHoopS.Size = new System.Drawing.Size(146, 16);
            this.lblHoopS.TabIndex = 41;
            this.lblHoopS.Text = "σh (13.2-22)";
            this.lblHoopS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSbyI
            // 
            this.txtSbyI.Location = new System.Drawing.Point(159, 135);
            this.txtSbyI.Name = "txtSbyI";
            this.txtSbyI.ReadOnly = true;
            this.txtSbyI.Size = new System.Drawing.Size(88, 20);
            this.txtSbyI.TabIndex = 40;
            this.txtSbyI.Text = "0.0";
            this.txtSbyI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSbJ
            // 
            this.txtSbJ.Location = new System.Drawing.Point(463, 198);
            this.txtSbJ.Name = "txtSbJ";
            this.txtSbJ.ReadOnly = true;
            this.txtSbJ.Size = new System.Drawing.Size(88, 20);
            this.txtSbJ.TabIndex = 39;
            this.txtSbJ.Text = "0.0";
            this.txtSbJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblBendingS
            // 
            this.lblBendingS.Location = new System.Drawing.Point(8, 198);
            this.lblBendingS.Name = "lblBendingS";
            this.lblBendingS.Size = new System.Drawing.Size(146, 17);
            this.lblBendingS.TabIndex = 38;
            this.lblBendingS.Text = "σb (13.2-11)";
            this.lblBendingS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSbI
            // 
            this.txtSbI.Location = new System.Drawing.Point(159, 198);
            this.txtSbI.Name = "txtSbI";
            this.txtSbI.ReadOnly = true;
            this.txtSbI.Size = new System.Drawing.Size(88, 20);
            this.txtSbI.TabIndex = 37;
            this.txtSbI.Text = "0.0";
            this.txtSbI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSbzJ
            // 
            this.txtSbzJ.Location = new System.Drawing.Point(463, 166);
            this.txtSbzJ.Name = "txtSbzJ";
            this.txtSbzJ.ReadOnly = true;
            this.txtSbzJ.Size = new System.Drawing.Size(88, 20);
            this.txtSbzJ.TabIndex = 36;
            this.txtSbzJ.Text = "0.0";
            this.txtSbzJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMomentZS
            // 
            this.lblMomentZS.Location = new System.Drawing.Point(8, 166);
            this.lblMomentZS.Name = "lblMomentZS";
            this.lblMomentZS.Size = new System.Drawing.Size(146, 17);
            this.lblMomentZS.TabIndex = 35;
            this.lblMomentZS.Text = "σb,z (13.2-11)";
            this.lblMomentZS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSbzI
            // 
            this.txtSbzI.Location = new System.Drawing.Point(159, 166);
            this.txtSbzI.Name = "txtSbzI";
            this.txtSbzI.ReadOnly = true;
            this.txtSbzI.Size = new System.Drawing.Size(88, 20);
            this.txtSbzI.TabIndex = 34;
            this.txtSbzI.Text = "0.0";
            this.txtSbzI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSbyJ
            // 
            this.txtSbyJ.Location = new System.Drawing.Point(463, 135);
            this.txtSbyJ.Name = "txtSbyJ";
            this.txtSbyJ.ReadOnly = true;
            this.txtSbyJ.Size = new System.Drawing.Size(88, 20);
            this.txtSbyJ.TabIndex = 33;
            this.txtSbyJ.Text = "0.0";
            this.txtSbyJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMomentYS
            // 
            this.lblMomentYS.Location = new System.Drawing.Point(8, 135);
            this.lblMomentYS.Name = "lblMomentYS";
            this.lblMomentYS.Size = new System.Drawing.Size(136, 17);
            this.lblMomentYS.TabIndex = 32;
            this.lblMomentYS.Text = "σb,y (13.2-11)";
            this.lblMomentYS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTtJ
            // 
            this.txtTtJ.Location = new System.Drawing.Point(463, 261);
            this.txtTtJ.Name = "txtTtJ";
            this.txtTtJ.ReadOnly = true;
            this.txtTtJ.Size = new System.Drawing.Size(88, 20);
            this.txtTtJ.TabIndex = 31;
            this.txtTtJ.Text = "0.0";
            this.txtTtJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTorsionS
            // 
            this.lblTorsionS.Location = new System.Drawing.Point(8, 261);
            this.lblTorsionS.Name = "lblTorsionS";
            this.lblTorsionS.Size = new System.Drawing.Size(146, 16);
            this.lblTorsionS.TabIndex = 30;
            this.lblTorsionS.Text = "τt (13.2-16)";
            this.lblTorsionS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTtI
            // 
            this.txtTtI.Location = new System.Drawing.Point(159, 261);
            this.txtTtI.Name = "txtTtI";
            this.txtTtI.ReadOnly = true;
            this.txtTtI.Size = new System.Drawing.Size(88, 20);
            this.txtTtI.TabIndex = 29;
            this.txtTtI.Text = "0.0";
            this.txtTtI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTbJ
            // 
            this.txtTbJ.Location = new System.Drawing.Point(463, 229);
            this.txtTbJ.Name = "txtTbJ";
            this.txtTbJ.ReadOnly = true;
            this.txtTbJ.Size = new System.Drawing.Size(88, 20);
            this.txtTbJ.TabIndex = 28;
            this.txtTbJ.Text = "0.0";
            this.txtTbJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblShearS
            // 
            this.lblShearS.Location = new System.Drawing.Point(8, 229);
            this.lblShearS.Name = "lblShearS";
            this.lblShearS.Size = new System.Drawing.Size(146, 16);
            this.lblShearS.TabIndex = 27;
            this.lblShearS.Text = "τb (13.2-16)";
            this.lblShearS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTbI
            // 
            this.txtTbI.Location = new System.Drawing.Point(159, 229);
            this.txtTbI.Name = "txtTbI";
            this.txtTbI.ReadOnly = true;
            this.txtTbI.Size = new System.Drawing.Size(88, 20);
            this.txtTbI.TabIndex = 26;
            this.txtTbI.Text = "0.0";
            this.txtTbI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtStJ
            // 
            this.txtStJ.Location = new System.Drawing.Point(463, 76);
            this.txtStJ.Name = "txtStJ";
            this.txtStJ.ReadOnly = true;
            this.txtStJ.Size = new System.Drawing.Size(88, 20);
            this.txtStJ.TabIndex = 25;
            this.txtStJ.Text = "0.0";
            this.txtStJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblAxialS
            // 
            this.lblAxialS.Location = new System.Drawing.Point(8, 76);
            this.lblAxialS.Name = "lblAxialS";
            this.lblAxialS.Size = new System.Drawing.Size(146, 17);
            this.lblAxialS.TabIndex = 24;
            this.lblAxialS.Text = "σt (13.2-1)";
            this.lblAxialS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtStI
            // 
            this.txtStI.Location = new System.Drawing.Point(159, 76);
            this.txtStI.Name = "txtStI";
            this.txtStI.ReadOnly = true;
            this.txtStI.Size = new System.Drawing.Size(88, 20);
            this.txtStI.TabIndex = 23;
            this.txtStI.Text = "0.0";
            this.txtStI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSh2J
            // 
            this.txtSh2J.Location = new System.Drawing.Point(463, 290);
            this.txtSh2J.Name = "txtSh2J";
            this.txtSh2J.ReadOnly = true;
            this.txtSh2J.Size = new System.Drawing.Size(88, 20);
            this.txtSh2J.TabIndex = 11;
            this.txtSh2J.Text = "0.0";
            this.txtSh2J.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSh2I
            // 
            this.txtSh2I.Location = new System.Drawing.Point(159, 290);
            this.txtSh2I.Name = "txtSh2I";
            this.txtSh2I.ReadOnly = true;
            this.txtSh2I.Size = new System.Drawing.Size(88, 20);
            this.txtSh2I.TabIndex = 9;
            this.txtSh2I.Text = "0.0";
            this.txtSh2I.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(479, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "J End";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(191, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 16);
            this.label6.TabIndex = 7;
            this.label6.Text = "I End";
            // 
            // tabIRValues
            // 
            this.tabIRValues.Controls.Add(this.txtUm13JN);
            this.tabIRValues.Controls.Add(this.txtUm13IN);
            this.tabIRValues.Controls.Add(this.txtUm13J);
            this.tabIRValues.Controls.Add(this.lblUm13);
            this.tabIRValues.Controls.Add(this.txtUm13I);
            this.tabIRValues.Controls.Add(this.txtUm12JN);
            this.tabIRValues.Controls.Add(this.txtUm12IN);
            this.tabIRValues.Controls.Add(this.txtUm12J);
            this.tabIRValues.Controls.Add(this.lblUm12);
            this.tabIRValues.Controls.Add(this.txtUm12I);
            this.tabIRValues.Controls.Add(this.txtUm11JN);
            this.tabIRValues.Controls.Add(this.txtUm11IN);
            this.tabIRValues.Controls.Add(this.txtUm11J);
            this.tabIRValues.Controls.Add(this.lblUm11);
            this.tabIRValues.Controls.Add(this.txtUm11I);
            this.tabIRValues.Controls.Add(this.txtIR5JN);
            this.tabIRValues.Controls.Add(this.txtIR5IN);
            this.tabIRValues.Controls.Add(this.txtIR5J);
            this.tabIRValues.Controls.Add(this.lblIR5);
            this.tabIRValues.Controls.Add(this.txtIR5I);
            this.tabIRValues.Controls.Add(this.label30);
            this.tabIRValues.Controls.Add(this.txtMaxIRJN);
            this.tabIRValues.Controls.Add(this.txtIRH5JN);
            this.tabIRValues.Controls.Add(this.txtIRH4JN);
            this.tabIRValues.Controls.Add(this.txtIRH3JN);
            this.tabIRValues.Controls.Add(this.txtIRH2JN);
            this.tabIRValues.Controls.Add(this.txtIRH1JN);
            this.tabIRValues.Controls.Add(this.txtIR4JN);
            this.tabIRValues.Controls.Add(this.txtIR3JN);
            this.tabIRValues.Controls.Add(this.txtIR2JN);
            this.tabIRValues.Controls.Add(this.txtIR1JN);
            this.tabIRValues.Controls.Add(this.txtMaxIRIN);
            this.tabIRValues.Controls.Add(this.txtIRH5IN);
            this.tabIRValues.Controls.Add(this.txtIRH4IN);
            this.tabIRValues.Controls.Add(this.txtIRH3IN);
            this.tabIRValues.Controls.Add(this.txtIRH2IN);
            this.tabIRValues.Controls.Add(this.txtIRH1IN);
            this.tabIRValues.Controls.Add(this.txtIR4IN);
            this.tabIRValues.Controls.Add(this.txtIR3IN);
            this.tabIRValues.Controls.Add(this.txtIR2IN);
            this.tabIRValues.Controls.Add(this.txtIR1IN);
            this.tabIRValues.Controls.Add(this.txtMaxIRJ);
            this.tabIRValues.Controls.Add(this.lblUmMax);
            this.tabIRValues.Controls.Add(this.txtMaxIRI);
            this.tabIRValues.Controls.Add(this.txtIRH5J);
            this.tabIRValues.Controls.Add(this.lblIRH5);
            this.tabIRValues.Controls.Add(this.txtIRH5I);
            this.tabIRValues.Controls.Add(this.txtIRH4J);
            this.tabIRValues.Controls.Add(this.lblIRH4);
            this.tabIRValues.Controls.Add(this.txtIRH4I);
            this.tabIRValues.Controls.Add(this.txtIRH3J);
            this.tabIRValues.Controls.Add(this.lblIRH3);
            this.tabIRValues.Controls.Add(this.txtIRH3I);
            this.tabIRValues.Controls.Add(this.txtIRH2J);
            this.tabIRValues.Controls.Add(this.lblIRH2);
            this.tabIRValues.Controls.Add(this.txtIRH2I);
            this.tabIRValues.Controls.Add(this.txtIRH1J);
            this.tabIRValues.Controls.Add(this.lblIRH1);
            this.tabIRValues.Controls.Add(this.txtIRH1I);
            this.tabIRValues.Controls.Add(this.txtIR4J);
            this.tabIRValues.Controls.Add(this.lblIR4);
            this.tabIRValues.Controls.Add(this.txtIR4I);
            this.tabIRValues.Controls.Add(this.txtIR3J);
            this.tabIRValues.Controls.Add(this.lblIR3);
            this.tabIRValues.Controls.Add(this.txtIR3I);
            this.tabIRValues.Controls.Add(this.txtIR2J);
            this.tabIRValues.Controls.Add(this.lblIR2);
            this.tabIRValues.Controls.Add(this.txtIR2I);
            this.tabIRValues.Controls.Add(this.txtIR1J);
            this.tabIRValues.Controls.Add(this.lblIR1);
            this.tabIRValues.Controls.Add(this.txtIR1I);
            this.tabIRValues.Controls.Add(this.label8);
            this.tabIRValues.Controls.Add(this.label9);
            this.tabIRValues.Location = new System.Drawing.Point(4, 22);
            this.tabIRValues.Name = "tabIRValues";
            this.tabIRValues.Size = new System.Drawing.Size(539, 460);
            this.tabIRValues.TabIndex = 3;
            this.tabIRValues.Text = "Um Values";
            // 
            // txtUm13JN
            // 
            this.txtUm13JN.Location = new System.Drawing.Point(347, 402);
            this.txtUm13JN.Name = "txtUm13JN";
            this.txtUm13JN.ReadOnly = true;
            this.txtUm13JN.Size = new System.Drawing.Size(87, 20);
            this.txtUm13JN.TabIndex = 165;
            this.txtUm13JN.Text = "0.0";
            this.txtUm13JN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtUm13IN
            // 
            this.txtUm13IN.Location = new System.Drawing.Point(250, 402);
            this.txtUm13IN.Name = "txtUm13IN";
            this.txtUm13IN.ReadOnly = true;
            this.txtUm13IN.Size = new System.Drawing.Size(88, 20);
            this.txtUm13IN.TabIndex = 164;
            this.txtUm13IN.Text = "0.0";
            this.txtUm13IN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtUm13J
            // 
            this.txtUm13J.Location = new System.Drawing.Point(450, 402);
            this.txtUm13J.Name = "txtUm13J";
            this.txtUm13J.ReadOnly = true;
            this.txtUm13J.Size = new System.Drawing.Size(88, 20);
            this.txtUm13J.TabIndex = 163;
            this.txtUm13J.Text = "0.0";
            this.txtUm13J.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblUm13
            // 
            this.lblUm13.Location = new System.Drawing.Point(7, 400);
            this.lblUm13.Name = "lblUm13";
            this.lblUm13.Size = new System.Drawing.Size(142, 17);
            this.lblUm13.TabIndex = 162;
            this.lblUm13.Text = "Um13";
            this.lblUm13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUm13I
            // 
            this.txtUm13I.Location = new System.Drawing.Point(154, 402);
            this.txtUm13I.Name = "txtUm13I";
            this.txtUm13I.ReadOnly = true;
            this.txtUm13I.Size = new System.Drawing.Size(88, 20);
            this.txtUm13I.TabIndex = 161;
            this.txtUm13I.Text = "0.0";
            this.txtUm13I.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtUm12JN
            // 
            this.txtUm12JN.Location = new System.Drawing.Point(347, 372);
            this.txtUm12JN.Name = "txtUm12JN";
            this.txtUm12JN.ReadOnly = true;
            this.txtUm12JN.Size = new System.Drawing.Size(87, 20);
            this.txtUm12JN.TabIndex = 160;
            this.txtUm12JN.Text = "0.0";
            this.txtUm12JN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtUm12IN
            // 
            this.txtUm12IN.Location = new System.Drawing.Point(250, 372);
            this.txtUm12IN.Name = "txtUm12IN";
            this.txtUm12IN.ReadOnly = true;
            this.txtUm12IN.Size = new System.Drawing.Size(88, 20);
            this.txtUm12IN.TabIndex = 159;
            this.txtUm12IN.Text = "0.0";
            this.txtUm12IN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtUm12J
            // 
            this.txtUm12J.Location = new System.Drawing.Point(450, 372);
            this.txtUm12J.Name = "txtUm12J";
            this.txtUm12J.ReadOnly = true;
            this.txtUm12J.Size = new System.Drawing.Size(88, 20);
            this.txtUm12J.TabIndex = 158;
            this.txtUm12J.Text = "0.0";
            this.txtUm12J.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblUm12
            // 
            this.lblUm12.Location = new System.Drawing.Point(7, 372);
            this.lblUm12.Name = "lblUm12";
            this.lblUm12.Size = new System.Drawing.Size(142, 16);
            this.lblUm12.TabIndex = 157;
            this.lblUm12.Text = "Um12";
            this.lblUm12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUm12I
            // 
            this.txtUm12I.Location = new System.Drawing.Point(154, 372);
            this.txtUm12I.Name = "txtUm12I";
            this.txtUm12I.ReadOnly = true;
            this.txtUm12I.Size = new System.Drawing.Size(88, 20);
            this.txtUm12I.TabIndex = 156;
            this.txtUm12I.Text = "0.0";
            this.txtUm12I.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtUm11JN
            // 
            this.txtUm11JN.Location = new System.Drawing.Point(347, 342);
            this.txtUm11JN.Name = "txtUm11JN";
            this.txtUm11JN.ReadOnly = true;
            this.txtUm11JN.Size = new System.Drawing.Size(87, 20);
            this.txtUm11JN.TabIndex = 155;
            this.txtUm11JN.Text = "0.0";
            this.txtUm11JN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtUm11IN
            // 
            this.txtUm11IN.Location = new System.Drawing.Point(250, 342);
            this.txtUm11IN.Name = "txtUm11IN";
            this.txtUm11IN.ReadOnly = true;
            this.txtUm11IN.Size = new System.Drawing.Size(88, 20);
            this.txtUm11IN.TabIndex = 154;
            this.txtUm11IN.Text = "0.0";
            this.txtUm11IN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtUm11J
            // 
            this.txtUm11J.Location = new System.Drawing.Point(450, 342);
            this.txtUm11J.Name = "txtUm11J";
            this.txtUm11J.ReadOnly = true;
            this.txtUm11J.Size = new System.Drawing.Size(88, 20);
            this.txtUm11J.TabIndex = 153;
            this.txtUm11J.Text = "0.0";
            this.txtUm11J.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblUm11
            // 
            this.lblUm11.Location = new System.Drawing.Point(7, 342);
            this.lblUm11.Name = "lblUm11";
            this.lblUm11.Size = new System.Drawing.Size(142, 17);
            this.lblUm11.TabIndex = 152;
            this.lblUm11.Text = "Um11";
            this.lblUm11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUm11I
            // 
            this.txtUm11I.Location = new System.Drawing.Point(154, 342);
            this.txtUm11I.Name = "txtUm11I";
            this.txtUm11I.ReadOnly = true;
            this.txtUm11I.Size = new System.Drawing.Size(88, 20);
            this.txtUm11I.TabIndex = 151;
            this.txtUm11I.Text = "0.0";
            this.txtUm11I.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIR5JN
            // 
            this.txtIR5JN.Location = new System.Drawing.Point(347, 158);
            this.txtIR5JN.Name = "txtIR5JN";
            this.txtIR5JN.ReadOnly = true;
            this.txtIR5JN.Size = new System.Drawing.Size(87, 20);
            this.txtIR5JN.TabIndex = 150;
            this.txtIR5JN.Text = "0.0";
            this.txtIR5JN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIR5IN
            // 
            this.txtIR5IN.Location = new System.Drawing.Point(250, 158);
            this.txtIR5IN.Name = "txtIR5IN";
            this.txtIR5IN.ReadOnly = true;
            this.txtIR5IN.Size = new System.Drawing.Size(88, 20);
            this.txtIR5IN.TabIndex = 149;
            this.txtIR5IN.Text = "0.0";
            this.txtIR5IN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIR5J
            // 
            this.txtIR5J.Location = new System.Drawing.Point(450, 158);
            this.txtIR5J.Name = "txtIR5J";
            this.txtIR5J.ReadOnly = true;
            this.txtIR5J.Size = new System.Drawing.Size(88, 20);
            this.txtIR5J.TabIndex = 148;
            this.txtIR5J.Text = "0.0";
            this.txtIR5J.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblIR5
            // 
            this.lblIR5.Location = new System.Drawing.Point(7, 158);
            this.lblIR5.Name = "lblIR5";
            this.lblIR5.Size = new System.Drawing.Size(142, 15);
            this.lblIR5.TabIndex = 147;
            this.lblIR5.Text = "Um5";
            this.lblIR5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIR5I
            // 
            this.txtIR5I.Location = new System.Drawing.Point(154, 158);
            this.txtIR5I.Name = "txtIR5I";
            this.txtIR5I.ReadOnly = true;
            this.txtIR5I.Size = new System.Drawing.Size(88, 20);
            this.txtIR5I.TabIndex = 146;
            this.txtIR5I.Text = "0.0";
            this.txtIR5I.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(259, 10);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(160, 16);
            this.label30.TabIndex = 145;
            this.label30.Text = " Nominal Section Ends";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMaxIRJN
            // 
            this.txtMaxIRJN.Location = new System.Drawing.Point(347, 432);
            this.txtMaxIRJN.Name = "txtMaxIRJN";
            this.txtMaxIRJN.ReadOnly = true;
            this.txtMaxIRJN.Size = new System.Drawing.Size(87, 20);
            this.txtMaxIRJN.TabIndex = 144;
            this.txtMaxIRJN.Text = "0.0";
            this.txtMaxIRJN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIRH5JN
            // 
            this.txtIRH5JN.Location = new System.Drawing.Point(347, 314);
            this.txtIRH5JN.Name = "txtIRH5JN";
            this.txtIRH5JN.ReadOnly = true;
            this.txtIRH5JN.Size = new System.Drawing.Size(87, 20);
            this.txtIRH5JN.TabIndex = 143;
            this.txtIRH5JN.Text = "0.0";
            this.txtIRH5JN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIRH4JN
            // 
            this.txtIRH4JN.Location = new System.Drawing.Point(347, 282);
            this.txtIRH4JN.Name = "txtIRH4JN";
            this.txtIRH4JN.ReadOnly = true;
            this.txtIRH4JN.Size = new System.Drawing.Size(87, 20);
            this.txtIRH4JN.TabIndex = 142;
            this.txtIRH4JN.Text = "0.0";
            this.txtIRH4JN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIRH3JN
            // 
            this.txtIRH3JN.Location = new System.Drawing.Point(347, 250);
            this.txtIRH3JN.Name = "txtIRH3JN";
            this.txtIRH3JN.ReadOnly = true;
            this.txtIRH3JN.Size = new System.Drawing.Size(87, 20);
            this.txtIRH3JN.TabIndex = 141;
            this.txtIRH3JN.Text = "0.0";
            this.txtIRH3JN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIRH2JN
            // 
            this.txtIRH2JN.Location = new System.Drawing.Point(347, 218);
            this.txtIRH2JN.Name = "txtIRH2JN";
            this.txtIRH2JN.ReadOnly = true;
            this.txtIRH2JN.Size = new System.Drawing.Size(87, 20);
            this.txtIRH2JN.TabIndex = 140;
            this.txtIRH2JN.Text = "0.0";
            this.txtIRH2JN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIRH1JN
            // 
            this.txtIRH1JN.Location = new System.Drawing.Point(347, 188);
            this.txtIRH1JN.Name = "txtIRH1JN";
            this.txtIRH1JN.ReadOnly = true;
            this.txtIRH1JN.Size = new System.Drawing.Size(87, 20);
            this.txtIRH1JN.TabIndex = 139;
            this.txtIRH1JN.Text = "0.0";
            this.txtIRH1JN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIR4JN
            // 
            this.txtIR4JN.Location = new System.Drawing.Point(347, 127);
            this.txtIR4JN.Name = "txtIR4JN";
            this.txtIR4JN.ReadOnly = true;
            this.txtIR4JN.Size = new System.Drawing.Size(87, 20);
            this.txtIR4JN.TabIndex = 138;
            this.txtIR4JN.Text = "0.0";
            this.txtIR4JN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIR3JN
            // 
            this.txtIR3JN.Location = new System.Drawing.Point(347, 96);
            this.txtIR3JN.Name = "txtIR3JN";
            this.txtIR3JN.ReadOnly = true;
            this.txtIR3JN.Size = new System.Drawing.Size(87, 20);
            this.txtIR3JN.TabIndex = 137;
            this.txtIR3JN.Text = "0.0";
            this.txtIR3JN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIR2JN
            // 
            this.txtIR2JN.Location = new System.Drawing.Point(347, 65);
            this.txtIR2JN.Name = "txtIR2JN";
            this.txtIR2JN.ReadOnly = true;
            this.txtIR2JN.Size = new System.Drawing.Size(87, 20);
            this.txtIR2JN.TabIndex = 136;
            this.txtIR2JN.Text = "0.0";
            this.txtIR2JN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIR1JN
            // 
            this.txtIR1JN.Location = new System.Drawing.Point(347, 34);
            this.txtIR1JN.Name = "txtIR1JN";
            this.txtIR1JN.ReadOnly = true;
            this.txtIR1JN.Size = new System.Drawing.Size(87, 20);
            this.txtIR1JN.TabIndex = 135;
            this.txtIR1JN.Text = "0.0";
            this.txtIR1JN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMaxIRIN
            // 
            this.txtMaxIRIN.Location = new System.Drawing.Point(250, 432);
            this.txtMaxIRIN.Name = "txtMaxIRIN";
            this.txtMaxIRIN.ReadOnly = true;
            this.txtMaxIRIN.Size = new System.Drawing.Size(88, 20);
            this.txtMaxIRIN.TabIndex = 134;
            this.txtMaxIRIN.Text = "0.0";
            this.txtMaxIRIN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIRH5IN
            // 
            this.txtIRH5IN.Location = new System.Drawing.Point(250, 314);
            this.txtIRH5IN.Name = "txtIRH5IN";
            this.txtIRH5IN.ReadOnly = true;
            this.txtIRH5IN.Size = new System.Drawing.Size(88, 20);
            this.txtIRH5IN.TabIndex = 133;
            this.txtIRH5IN.Text = "0.0";
            this.txtIRH5IN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIRH4IN
            // 
            this.txtIRH4IN.Location = new System.Drawing.Point(250, 282);
            this.txtIRH4IN.Name = "txtIRH4IN";
            this.txtIRH4IN.ReadOnly = true;
            this.txtIRH4IN.Size = new System.Drawing.Size(88, 20);
            this.txtIRH4IN.TabIndex = 132;
            this.txtIRH4IN.Text = "0.0";
            this.txtIRH4IN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIRH3IN
            // 
            this.txtIRH3IN.Location = new System.Drawing.Point(250, 250);
            this.txtIRH3IN.Name = "txtIRH3IN";
            this.txtIRH3IN.ReadOnly = true;
            this.txtIRH3IN.Size = new System.Drawing.Size(88, 20);
            this.txtIRH3IN.TabIndex = 131;
            this.txtIRH3IN.Text = "0.0";
            this.txtIRH3IN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIRH2IN
            // 
            this.txtIRH2IN.Location = new System.Drawing.Point(250, 218);
            this.txtIRH2IN.Name = "txtIRH2IN";
            this.txtIRH2IN.ReadOnly = true;
            this.txtIRH2IN.Size = new System.Drawing.Size(88, 20);
            this.txtIRH2IN.TabIndex = 130;
            this.txtIRH2IN.Text = "0.0";
            this.txtIRH2IN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIRH1IN
            // 
            this.txtIRH1IN.Location = new System.Drawing.Point(250, 188);
            this.txtIRH1IN.Name = "txtIRH1IN";
            this.txtIRH1IN.ReadOnly = true;
            this.txtIRH1IN.Size = new System.Drawing.Size(88, 20);
            this.txtIRH1IN.TabIndex = 129;
            this.txtIRH1IN.Text = "0.0";
            this.txtIRH1IN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIR4IN
            // 
            this.txtIR4IN.Location = new System.Drawing.Point(250, 127);
            this.txtIR4IN.Name = "txtIR4IN";
            this.txtIR4IN.ReadOnly = true;
            this.txtIR4IN.Size = new System.Drawing.Size(88, 20);
            this.txtIR4IN.TabIndex = 128;
            this.txtIR4IN.Text = "0.0";
            this.txtIR4IN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIR3IN
            // 
            this.txtIR3IN.Location = new System.Drawing.Point(250, 96);
            this.txtIR3IN.Name = "txtIR3IN";
            this.txtIR3IN.ReadOnly = true;
            this.txtIR3IN.Size = new System.Drawing.Size(88, 20);
            this.txtIR3IN.TabIndex = 127;
            this.txtIR3IN.Text = "0.0";
            this.txtIR3IN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIR2IN
            // 
            this.txtIR2IN.Location = new System.Drawing.Point(250, 65);
            this.txtIR2IN.Name = "txtIR2IN";
            this.txtIR2IN.ReadOnly = true;
            this.txtIR2IN.Size = new System.Drawing.Size(88, 20);
            this.txtIR2IN.TabIndex = 126;
            this.txtIR2IN.Text = "0.0";
            this.txtIR2IN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIR1IN
            // 
            this.txtIR1IN.Location = new System.Drawing.Point(250, 34);
            this.txtIR1IN.Name = "txtIR1IN";
            this.txtIR1IN.ReadOnly = true;
            this.txtIR1IN.Size = new System.Drawing.Size(88, 20);
            this.txtIR1IN.TabIndex = 125;
            this.txtIR1IN.Text = "0.0";
            this.txtIR1IN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMaxIRJ
            // 
            this.txtMaxIRJ.Location = new System.Drawing.Point(450, 432);
            this.txtMaxIRJ.Name = "txtMaxIRJ";
            this.txtMaxIRJ.ReadOnly = true;
            this.txtMaxIRJ.Size = new System.Drawing.Size(88, 20);
            this.txtMaxIRJ.TabIndex = 124;
            this.txtMaxIRJ.Text = "0.0";
            this.txtMaxIRJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblUmMax
            // 
            this.lblUmMax.Location = new System.Drawing.Point(7, 432);
            this.lblUmMax.Name = "lblUmMax";
            this.lblUmMax.Size = new System.Drawing.Size(142, 17);
            this.lblUmMax.TabIndex = 123;
            this.lblUmMax.Text = "Max Um";
            this.lblUmMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMaxIRI
            // 
            this.txtMaxIRI.Location = new System.Drawing.Point(154, 432);
            this.txtMaxIRI.Name = "txtMaxIRI";
            this.txtMaxIRI.ReadOnly = true;
            this.txtMaxIRI.Size = new System.Drawing.Size(88, 20);
            this.txtMaxIRI.TabIndex = 122;
            this.txtMaxIRI.Text = "0.0";
            this.txtMaxIRI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIRH5J
            // 
            this.txtIRH5J.Location = new System.Drawing.Point(450, 314);
            this.txtIRH5J.Name = "txtIRH5J";
            this.txtIRH5J.ReadOnly = true;
            this.txtIRH5J.Size = new System.Drawing.Size(88, 20);
            this.txtIRH5J.TabIndex = 40;
            this.txtIRH5J.Text = "0.0";
            this.txtIRH5J.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblIRH5
            // 
            this.lblIRH5.Location = new System.Drawing.Point(7, 314);
            this.lblIRH5.Name = "lblIRH5";
            this.lblIRH5.Size = new System.Drawing.Size(142, 16);
            this.lblIRH5.TabIndex = 39;
            this.lblIRH5.Text = "Um10";
            this.lblIRH5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIRH5I
            // 
            this.txtIRH5I.Location = new System.Drawing.Point(154, 314);
            this.txtIRH5I.Name = "txtIRH5I";
            this.txtIRH5I.ReadOnly = true;
            this.txtIRH5I.Size = new System.Drawing.Size(88, 20);
            this.txtIRH5I.TabIndex = 38;
            this.txtIRH5I.Text = "0.0";
            this.txtIRH5I.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIRH4J
            // 
            this.txtIRH4J.Location = new System.Drawing.Point(450, 282);
            this.txtIRH4J.Name = "txtIRH4J";
            this.txtIRH4J.ReadOnly = true;
            this.txtIRH4J.Size = new System.Drawing.Size(88, 20);
            this.txtIRH4J.TabIndex = 37;
            this.txtIRH4J.Text = "0.0";
            this.txtIRH4J.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblIRH4
            // 
            this.lblIRH4.Location = new System.Drawing.Point(7, 282);
            this.lblIRH4.Name = "lblIRH4";
            this.lblIRH4.Size = new System.Drawing.Size(142, 16);
            this.lblIRH4.TabIndex = 36;
            this.lblIRH4.Text = "Um9";
            this.lblIRH4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIRH4I
            // 
            this.txtIRH4I.Location = new System.Drawing.Point(154, 282);
            this.txtIRH4I.Name = "txtIRH4I";
            this.txtIRH4I.ReadOnly = true;
            this.txtIRH4I.Size = new System.Drawing.Size(88, 20);
            this.txtIRH4I.TabIndex = 35;
            this.txtIRH4I.Text = "0.0";
            this.txtIRH4I.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIRH3J
            // 
            this.txtIRH3J.Location = new System.Drawing.Point(450, 250);
            this.txtIRH3J.Name = "txtIRH3J";
            this.txtIRH3J.ReadOnly = true;
            this.txtIRH3J.Size = new System.Drawing.Size(88, 20);
            this.txtIRH3J.TabIndex = 34;
            this.txtIRH3J.Text = "0.0";
            this.txtIRH3J.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblIRH3
            // 
            this.lblIRH3.Location = new System.Drawing.Point(7, 250);
            this.lblIRH3.Name = "lblIRH3";
            this.lblIRH3.Size = new System.Drawing.Size(142, 16);
            this.lblIRH3.TabIndex = 33;
            this.lblIRH3.Text = "Um8";
            this.lblIRH3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIRH3I
            // 
            this.txtIRH3I.Location = new System.Drawing.Point(154, 250);
            this.txtIRH3I.Name = "txtIRH3I";
            this.txtIRH3I.ReadOnly = true;
            this.txtIRH3I.Size = new System.Drawing.Size(88, 20);
            this.txtIRH3I.TabIndex = 32;
            this.txtIRH3I.Text = "0.0";
            this.txtIRH3I.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIRH2J
            // 
            this.txtIRH2J.Location = new System.Drawing.Point(450, 218);
            this.txtIRH2J.Name = "txtIRH2J";
            this.txtIRH2J.ReadOnly = true;
            this.txtIRH2J.Size = new System.Drawing.Size(88, 20);
            this.txtIRH2J.TabIndex = 31;
            this.txtIRH2J.Text = "0.0";
            this.txtIRH2J.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblIRH2
            // 
            this.lblIRH2.Location = new System.Drawing.Point(7, 218);
            this.lblIRH2.Name = "lblIRH2";
            this.lblIRH2.Size = new System.Drawing.Size(142, 17);
            this.lblIRH2.TabIndex = 30;
            this.lblIRH2.Text = "Um7";
            this.lblIRH2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIRH2I
            // 
            this.txtIRH2I.Location = new System.Drawing.Point(154, 218);
            this.txtIRH2I.Name = "txtIRH2I";
            this.txtIRH2I.ReadOnly = true;
            this.txtIRH2I.Size = new System.Drawing.Size(88, 20);
            this.txtIRH2I.TabIndex = 29;
            this.txtIRH2I.Text = "0.0";
            this.txtIRH2I.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIRH1J
            // 
            this.txtIRH1J.Location = new System.Drawing.Point(450, 188);
            this.txtIRH1J.Name = "txtIRH1J";
            this.txtIRH1J.ReadOnly = true;
            this.txtIRH1J.Size = new System.Drawing.Size(88, 20);
            this.txtIRH1J.TabIndex = 28;
            this.txtIRH1J.Text = "0.0";
            this.txtIRH1J.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblIRH1
            // 
            this.lblIRH1.Location = new System.Drawing.Point(7, 188);
            this.lblIRH1.Name = "lblIRH1";
            this.lblIRH1.Size = new System.Drawing.Size(142, 17);
            this.lblIRH1.TabIndex = 27;
            this.lblIRH1.Text = "Um6";
            this.lblIRH1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIRH1I
            // 
            this.txtIRH1I.Location = new System.Drawing.Point(154, 188);
            this.txtIRH1I.Name = "txtIRH1I";
            this.txtIRH1I.ReadOnly = true;
            this.txtIRH1I.Size = new System.Drawing.Size(88, 20);
            this.txtIRH1I.TabIndex = 26;
            this.txtIRH1I.Text = "0.0";
            this.txtIRH1I.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIR4J
            // 
            this.txtIR4J.Location = new System.Drawing.Point(450, 127);
            this.txtIR4J.Name = "txtIR4J";
            this.txtIR4J.ReadOnly = true;
            this.txtIR4J.Size = new System.Drawing.Size(88, 20);
            this.txtIR4J.TabIndex = 25;
            this.txtIR4J.Text = "0.0";
            this.txtIR4J.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblIR4
            // 
            this.lblIR4.Location = new System.Drawing.Point(7, 127);
            this.lblIR4.Name = "lblIR4";
            this.lblIR4.Size = new System.Drawing.Size(142, 15);
            this.lblIR4.TabIndex = 24;
            this.lblIR4.Text = "Um4";
            this.lblIR4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIR4I
            // 
            this.txtIR4I.Location = new System.Drawing.Point(154, 127);
            this.txtIR4I.Name = "txtIR4I";
            this.txtIR4I.ReadOnly = true;
            this.txtIR4I.Size = new System.Drawing.Size(88, 20);
            this.txtIR4I.TabIndex = 23;
            this.txtIR4I.Text = "0.0";
            this.txtIR4I.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIR3J
            // 
            this.txtIR3J.Location = new System.Drawing.Point(450, 96);
            this.txtIR3J.Name = "txtIR3J";
            this.txtIR3J.ReadOnly = true;
            this.txtIR3J.Size = new System.Drawing.Size(88, 20);
            this.txtIR3J.TabIndex = 22;
            this.txtIR3J.Text = "0.0";
            this.txtIR3J.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblIR3
            // 
            this.lblIR3.Location = new System.Drawing.Point(7, 96);
            this.lblIR3.Name = "lblIR3";
            this.lblIR3.Size = new System.Drawing.Size(142, 16);
            this.lblIR3.TabIndex = 21;
            this.lblIR3.Text = "Um3";
            this.lblIR3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIR3I
            // 
            this.txtIR3I.Location = new System.Drawing.Point(154, 96);
            this.txtIR3I.Name = "txtIR3I";
            this.txtIR3I.ReadOnly = true;
            this.txtIR3I.Size = new System.Drawing.Size(88, 20);
            this.txtIR3I.TabIndex = 20;
            this.txtIR3I.Text = "0.0";
            this.txtIR3I.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIR2J
            // 
            this.txtIR2J.Location = new System.Drawing.Point(450, 65);
            this.txtIR2J.Name = "txtIR2J";
            this.txtIR2J.ReadOnly = true;
            this.txtIR2J.Size = new System.Drawing.Size(88, 20);
            this.txtIR2J.TabIndex = 19;
            this.txtIR2J.Text = "0.0";
            this.txtIR2J.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblIR2
            // 
            this.lblIR2.Location = new System.Drawing.Point(7, 65);
            this.lblIR2.Name = "lblIR2";
            this.lblIR2.Size = new System.Drawing.Size(142, 16);
            this.lblIR2.TabIndex = 18;
            this.lblIR2.Text = "Um2";
            this.lblIR2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIR2I
            // 
            this.txtIR2I.Location = new System.Drawing.Point(154, 65);
            this.txtIR2I.Name = "txtIR2I";
            this.txtIR2I.ReadOnly = true;
            this.txtIR2I.Size = new System.Drawing.Size(88, 20);
            this.txtIR2I.TabIndex = 17;
            this.txtIR2I.Text = "0.0";
            this.txtIR2I.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtIR1J
            // 
            this.txtIR1J.Location = new System.Drawing.Point(450, 34);
            this.txtIR1J.Name = "txtIR1J";
            this.txtIR1J.ReadOnly = true;
            this.txtIR1J.Size = new System.Drawing.Size(88, 20);
            this.txtIR1J.TabIndex = 16;
            this.txtIR1J.Text = "0.0";
            this.txtIR1J.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblIR1
            // 
            this.lblIR1.Location = new System.Drawing.Point(7, 34);
            this.lblIR1.Name = "lblIR1";
            this.lblIR1.Size = new System.Drawing.Size(142, 15);
            this.lblIR1.TabIndex = 15;
            this.lblIR1.Text = "Um1";
            this.lblIR1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIR1I
            // 
            this.txtIR1I.Location = new System.Drawing.Point(154, 34);
            this.txtIR1I.Name = "txtIR1I";
            this.txtIR1I.ReadOnly = true;
            this.txtIR1I.Size = new System.Drawing.Size(88, 20);
            this.txtIR1I.TabIndex = 14;
            this.txtIR1I.Text = "0.0";
            this.txtIR1I.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(475, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 16);
            this.label8.TabIndex = 13;
            this.label8.Text = "J End";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(187, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 16);
            this.label9.TabIndex = 12;
            this.label9.Text = "I End";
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
            // nudLoadStep
            // 
            this.nudLoadStep.Location = new System.Drawing.Point(280, 8);
            this.nudLoadStep.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudLoadStep.Name = "nudLoadStep";
            this.nudLoadStep.Size = new System.Drawing.Size(104, 20);
            this.nudLoadStep.TabIndex = 90;
            this.nudLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudLoadStep.ValueChanged += new System.EventHandler(this.nudLoadStep_ValueChanged);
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
            // lblLoadDescription
            // 
            this.lblLoadDescription.Location = new System.Drawing.Point(400, 8);
            this.lblLoadDescription.Name = "lblLoadDescription";
            this.lblLoadDescription.Size = new System.Drawing.Size(184, 34);
            this.lblLoadDescription.TabIndex = 92;
            // 
            // FrmMemberCodeCheckISO
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnApply;
            this.ClientSize = new System.Drawing.Size(563, 561);
            this.Controls.Add(this.lblLoadDescription);
            this.Controls.Add(this.tabIR);
            this.Controls.Add(this.cmbMember);
            this.Controls.Add(this.btnMember);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.nudLoadStep);
            this.Controls.Add(this.label39);
            this.Name = "FrmMemberCodeCheckISO";
            this.Text = "Individual Member Code Check (ISO 19902)";
            this.Load += new System.EventHandler(this.FrmMemberCodeCheckISO_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabIR.ResumeLayout(false);
            this.tabParameters.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLsVariable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLsPermanent)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpCase.ResumeLayout(false);
            this.grpCase.PerformLayout();
            this.tabProperties.ResumeLayout(false);
            this.tabProperties.PerformLayout();
            this.tabCalculated.ResumeLayout(false);
            this.tabCalculated.PerformLayout();
            this.tabHydro.ResumeLayout(false);
            this.tabHydro.PerformLayout();
            this.tabForces.ResumeLayout(false);
            this.tabForces.PerformLayout();
            this.tabStress.ResumeLayout(false);
            this.tabStress.PerformLayout();
            this.tabIRValues.ResumeLayout(false);
            this.tabIRValues.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLoadStep)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
