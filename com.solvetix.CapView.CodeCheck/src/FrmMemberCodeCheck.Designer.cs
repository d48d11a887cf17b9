namespace com.solvetix.CapView.CodeCheck
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Windows.Forms;

  using com.solvetix.CapView.DB.Objects;
  using com.solvetix.CapView.Objects;

  public partial class FrmMemberCodeCheck : FrmIndividualCodeCheck
  {
    /// <summary>
    /// Esc and Done both close with Cancel, since btnApply is the CancelButton; handlers wired here
    /// also fire on programmatic selection changes.
    /// </summary>
    private void InitializeComponent()
    {
      this.textBox12 = new System.Windows.Forms.TextBox();
      this.lblLoadStep = new System.Windows.Forms.Label();
      this.lblHoopStress = new System.Windows.Forms.Label();
      this.lblLoadDescription = new System.Windows.Forms.Label();
      this.tabIR = new System.Windows.Forms.TabControl();
      this.tabParameters = new System.Windows.Forms.TabPage();
      this.chkDeformed = new System.Windows.Forms.CheckBox();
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
      this.label23 = new System.Windows.Forms.Label();
      this.txtSFAxialT = new System.Windows.Forms.TextBox();
      this.label24 = new System.Windows.Forms.Label();
      this.txtSFAxialC = new System.Windows.Forms.TextBox();
      this.label25 = new System.Windows.Forms.Label();
      this.txtSFHoop = new System.Windows.Forms.TextBox();
      this.label26 = new System.Windows.Forms.Label();
      this.txtAllowable = new System.Windows.Forms.TextBox();
      this.tabProperties = new System.Windows.Forms.TabPage();
      this.txtEndPJH = new System.Windows.Forms.TextBox();
      this.txtEndPIH = new System.Windows.Forms.TextBox();
      this.label37 = new System.Windows.Forms.Label();
      this.txtRing = new System.Windows.Forms.TextBox();
      this.lblRing = new System.Windows.Forms.Label();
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
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.txtCmz = new System.Windows.Forms.TextBox();
      this.label36 = new System.Windows.Forms.Label();
      this.txtCmy = new System.Windows.Forms.TextBox();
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
      this.txtLengthM = new System.Windows.Forms.TextBox();
      this.lblLength = new System.Windows.Forms.Label();
      this.txtYoungM = new System.Windows.Forms.TextBox();
      this.lblYoungM = new System.Windows.Forms.Label();
      this.tabCalculated = new System.Windows.Forms.TabPage();
      this.txtFATJ = new System.Windows.Forms.TextBox();
      this.txtFACJ = new System.Windows.Forms.TextBox();
      this.txtFVJ = new System.Windows.Forms.TextBox();
      this.txtFXCJ = new System.Windows.Forms.TextBox();
      this.txtFBJ = new System.Windows.Forms.TextBox();
      this.txtFHCJ = new System.Windows.Forms.TextBox();
      this.txtFXEJ = new System.Windows.Forms.TextBox();
      this.txtFHEJ = new System.Windows.Forms.TextBox();
      this.txtChJ = new System.Windows.Forms.TextBox();
      this.txtDOTJ = new System.Windows.Forms.TextBox();
      this.txtFATI = new System.Windows.Forms.TextBox();
      this.txtFACI = new System.Windows.Forms.TextBox();
      this.txtFVI = new System.Windows.Forms.TextBox();
      this.txtFXCI = new System.Windows.Forms.TextBox();
      this.txtFBI = new System.Windows.Forms.TextBox();
      this.txtFHCI = new System.Windows.Forms.TextBox();
      this.txtFXEI = new System.Windows.Forms.TextBox();
      this.txtFHEI = new System.Windows.Forms.TextBox();
      this.txtChI = new System.Windows.Forms.TextBox();
      this.txtDOTI = new System.Windows.Forms.TextBox();
      this.label31 = new System.Windows.Forms.Label();
      this.label32 = new System.Windows.Forms.Label();
      this.label33 = new System.Windows.Forms.Label();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.label34 = new System.Windows.Forms.Label();
      this.txtFez = new System.Windows.Forms.TextBox();
      this.label35 = new System.Windows.Forms.Label();
      this.txtFey = new System.Windows.Forms.TextBox();
      this.label7 = new System.Windows.Forms.Label();
      this.txtKLRZ = new System.Windows.Forms.TextBox();
      this.label13 = new System.Windows.Forms.Label();
      this.txtKLRY = new System.Windows.Forms.TextBox();
      this.lblFXC = new System.Windows.Forms.Label();
      this.lblFAT = new System.Windows.Forms.Label();
      this.txtFAT = new System.Windows.Forms.TextBox();
      this.txtFAC = new System.Windows.Forms.TextBox();
      this.lblFAC = new System.Windows.Forms.Label();
      this.txtFV = new System.Windows.Forms.TextBox();
      this.lblFB = new System.Windows.Forms.Label();
      this.txtFXC = new System.Windows.Forms.TextBox();
      this.txtFB = new System.Windows.Forms.TextBox();
      this.lblFV = new System.Windows.Forms.Label();
      this.txtFHC = new System.Windows.Forms.TextBox();
      this.lblFHC = new System.Windows.Forms.Label();
      this.label20 = new System.Windows.Forms.Label();
      this.lblC = new System.Windows.Forms.Label();
      this.txtFXE = new System.Windows.Forms.TextBox();
      this.txtFHE = new System.Windows.Forms.TextBox();
      this.lblFHE = new System.Windows.Forms.Label();
      this.txtC = new System.Windows.Forms.TextBox();
      this.lblFXE = new System.Windows.Forms.Label();
      this.txtDOT = new System.Windows.Forms.TextBox();
      this.tabForces = new System.Windows.Forms.TabPage();
      this.txtLoadFactor = new System.Windows.Forms.TextBox();
      this.label38 = new System.Windows.Forms.Label();
      this.txtTimeStep = new System.Windows.Forms.TextBox();
      this.label27 = new System.Windows.Forms.Label();
      this.txtLoadStep = new System.Windows.Forms.TextBox();
      this.label22 = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.txtMoment2JN = new System.Windows.Forms.TextBox();
      this.txtMoment1JN = new System.Windows.Forms.TextBox();
      this.label12 = new System.Windows.Forms.Label();
      this.txtMoment2IN = new System.Windows.Forms.TextBox();
      this.txtMoment1IN = new System.Windows.Forms.TextBox();
      this.txtAxialFwoPJ = new System.Windows.Forms.TextBox();
      this.label21 = new System.Windows.Forms.Label();
      this.txtAxialFwoPI = new System.Windows.Forms.TextBox();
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
      this.tabStress = new System.Windows.Forms.TabPage();
      this.txtMomentYSIN = new System.Windows.Forms.TextBox();
      this.txtBendingSIN = new System.Windows.Forms.TextBox();
      this.txtMomentZSIN = new System.Windows.Forms.TextBox();
      this.txtTorsionSIN = new System.Windows.Forms.TextBox();
      this.txtShearSIN = new System.Windows.Forms.TextBox();
      this.txtAxialSIN = new System.Windows.Forms.TextBox();
      this.txtEndPSIN = new System.Windows.Forms.TextBox();
      this.txtMomentYSJN = new System.Windows.Forms.TextBox();
      this.txtBendingSJN = new System.Windows.Forms.TextBox();
      this.txtMomentZSJN = new System.Windows.Forms.TextBox();
      this.txtTorsionSJN = new System.Windows.Forms.TextBox();
      this.txtShearSJN = new System.Windows.Forms.TextBox();
      this.txtAxialSJN = new System.Windows.Forms.TextBox();
      this.txtEndPSJN = new System.Windows.Forms.TextBox();
      this.label29 = new System.Windows.Forms.Label();
      this.chkUseStub = new System.Windows.Forms.CheckBox();
      this.label28 = new System.Windows.Forms.Label();
      this.lblHoopS = new System.Windows.Forms.Label();
      this.txtMomentYSI = new System.Windows.Forms.TextBox();
      this.txtBendingSJ = new System.Windows.Forms.TextBox();
      this.lblBendingS = new System.Windows.Forms.Label();
      this.txtBendingSI = new System.Windows.Forms.TextBox();
      this.txtMomentZSJ = new System.Windows.Forms.TextBox();
      this.lblMomentZS = new System.Windows.Forms.Label();
      this.txtMomentZSI = new System.Windows.Forms.TextBox();
      this.txtMomentYSJ = new System.Windows.Forms.TextBox();
      this.lblMomentYS = new System.Windows.Forms.Label();
      this.txtTorsionSJ = new System.Windows.Forms.TextBox();
      this.lblTorsionS = new System.Windows.Forms.Label();
      this.txtTorsionSI = new System.Windows.Forms.TextBox();
      this.txtShearSJ = new System.Windows.Forms.TextBox();
      this.lblShearS = new System.Windows.Forms.Label();
      this.txtShearSI = new System.Windows.Forms.TextBox();
      this.txtAxialStressJ = new System.Windows.Forms.TextBox();
      this.lblAxialS = new System.Windows.Forms.Label();
      this.txtAxialSI = new System.Windows.Forms.TextBox();
      this.txtEndPSJ = new System.Windows.Forms.TextBox();
      this.txtEndPSI = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.tabIRValues = new System.Windows.Forms.TabPage();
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
      this.label15 = new System.Windows.Forms.Label();
      this.txtMaxIRI = new System.Windows.Forms.TextBox();
      this.cmbCode = new System.Windows.Forms.ComboBox();
      this.label14 = new System.Windows.Forms.Label();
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
      this.cmbMember = new System.Windows.Forms.ComboBox();
      this.btnMember = new System.Windows.Forms.Button();
      this.btnApply = new System.Windows.Forms.Button();
      this.nudLoadStep = new System.Windows.Forms.NumericUpDown();
      this.label39 = new System.Windows.Forms.Label();
      this.tabIR.SuspendLayout();
      this.tabParameters.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.grpCase.SuspendLayout();
      this.tabProperties.SuspendLayout();
      this.groupBox4.SuspendLayout();
      this.tabCalculated.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.tabForces.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.tabStress.SuspendLayout();
      this.tabIRValues.SuspendLayout();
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
      // lblLoadDescription
      // 
      this.lblLoadDescription.Location = new System.Drawing.Point(400, 0);
      this.lblLoadDescription.Name = "lblLoadDescription";
      this.lblLoadDescription.Size = new System.Drawing.Size(128, 32);
      this.lblLoadDescription.TabIndex = 92;
      // 
      // tabIR
      // 
      this.tabIR.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.tabIR.Controls.Add(this.tabParameters);
      this.tabIR.Controls.Add(this.tabProperties);
      this.tabIR.Controls.Add(this.tabCalculated);
      this.tabIR.Controls.Add(this.tabForces);
      this.tabIR.Controls.Add(this.tabStress);
      this.tabIR.Controls.Add(this.tabIRValues);
      this.tabIR.Location = new System.Drawing.Point(8, 40);
      this.tabIR.Name = "tabIR";
      this.tabIR.SelectedIndex = 0;
      this.tabIR.Size = new System.Drawing.Size(548, 488);
      this.tabIR.TabIndex = 90;
      this.tabIR.Click += new System.EventHandler(this.tabIR_Click);
      // 
      // tabParameters
      // 
      this.tabParameters.Controls.Add(this.chkDeformed);
      this.tabParameters.Controls.Add(this.cmbCase);
      this.tabParameters.Controls.Add(this.label1);
      this.tabParameters.Controls.Add(this.groupBox2);
      this.tabParameters.Controls.Add(this.grpCase);
      this.tabParameters.Location = new System.Drawing.Point(4, 22);
      this.tabParameters.Name = "tabParameters";
      this.tabParameters.Size = new System.Drawing.Size(540, 462);
      this.tabParameters.TabIndex = 2;
      this.tabParameters.Text = "Factors";
      // 
      // chkDeformed
      // 
      this.chkDeformed.AutoSize = true;
      this.chkDeformed.Location = new System.Drawing.Point(19, 412);
      this.chkDeformed.Name = "chkDeformed";
      this.chkDeformed.Size = new System.Drawing.Size(259, 17);
      this.chkDeformed.TabIndex = 120;
      this.chkDeformed.Text = "Process the Pressure Load at Deformed Positions";
      this.chkDeformed.UseVisualStyleBackColor = true;
      // 
      // cmbCase
      // 
      this.cmbCase.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbCase.Location = new System.Drawing.Point(168, 16);
      this.cmbCase.MaxDropDownItems = 20;
      this.cmbCase.Name = "cmbCase";
      this.cmbCase.Size = new System.Drawing.Size(208, 21);
      this.cmbCase.TabIndex = 119;
      this.cmbCase.SelectedIndexChanged += new System.EventHandler(this.cmbCase_SelectedIndexChanged);
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(16, 24);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(144, 16);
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
      this.groupBox2.Location = new System.Drawing.Point(16, 236);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(512, 152);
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
      this.lblMudline.Location = new System.Drawing.Point(16, 128);
      this.lblMudline.Name = "lblMudline";
      this.lblMudline.Size = new System.Drawing.Size(176, 16);
      this.lblMudline.TabIndex = 7;
      this.lblMudline.Text = "Mudline Elevation (";
      // 
      // txtMudline
      // 
      this.txtMudline.Location = new System.Drawing.Point(232, 120);
      this.txtMudline.Name = "txtMudline";
      this.txtMudline.Size = new System.Drawing.Size(128, 20);
      this.txtMudline.TabIndex = 6;
      this.txtMudline.Text = "0.0";
      this.txtMudline.TextAlign = HorizontalAlignment.Center;
      // 
      // lblWaterDepth
      // 
      this.lblWaterDepth.Location = new System.Drawing.Point(16, 85);
      this.lblWaterDepth.Name = "lblWaterDepth";
      this.lblWaterDepth.Size = new System.Drawing.Size(176, 34);
      this.lblWaterDepth.TabIndex = 5;
      this.lblWaterDepth.Text = "Mean Water Surface Elevation  (w/ Tide) (";
      // 
      // txtWaterSurface
      // 
      this.txtWaterSurface.Location = new System.Drawing.Point(232, 88);
      this.txtWaterSurface.Name = "txtWaterSurface";
      this.txtWaterSurface.Size = new System.Drawing.Size(128, 20);
      this.txtWaterSurface.TabIndex = 4;
      this.txtWaterSurface.Text = "0.0";
      this.txtWaterSurface.TextAlign = HorizontalAlignment.Center;
      // 
      // lblWaveLength
      // 
      this.lblWaveLength.Location = new System.Drawing.Point(16, 56);
      this.lblWaveLength.Name = "lblWaveLength";
      this.lblWaveLength.Size = new System.Drawing.Size(176, 23);
      this.lblWaveLength.TabIndex = 3;
      this.lblWaveLength.Text = "Wave Length (";
      // 
      // txtWaveLength
      // 
      this.txtWaveLength.Location = new System.Drawing.Point(232, 56);
      this.txtWaveLength.Name = "txtWaveLength";
      this.txtWaveLength.Size = new System.Drawing.Size(128, 20);
      this.txtWaveLength.TabIndex = 2;
      this.txtWaveLength.Text = "0.0";
      this.txtWaveLength.TextAlign = HorizontalAlignment.Center;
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
      this.txtWaveHeight.TextAlign = HorizontalAlignment.Center;
      // 
      // grpCase
      // 
      this.grpCase.Controls.Add(this.btnResetFactors);
      this.grpCase.Controls.Add(this.label23);
      this.grpCase.Controls.Add(this.txtSFAxialT);
      this.grpCase.Controls.Add(this.label24);
      this.grpCase.Controls.Add(this.txtSFAxialC);
      this.grpCase.Controls.Add(this.label25);
      this.grpCase.Controls.Add(this.txtSFHoop);
      this.grpCase.Controls.Add(this.label26);
      this.grpCase.Controls.Add(this.txtAllowable);
      this.grpCase.Location = new System.Drawing.Point(16, 56);
      this.grpCase.Name = "grpCase";
      this.grpCase.Size = new System.Drawing.Size(512, 152);
      this.grpCase.TabIndex = 116;
      this.grpCase.TabStop = false;
      this.grpCase.Text = " Case";
      // 
      // btnResetFactors
      // 
      this.btnResetFactors.Location = new System.Drawing.Point(384, 40);
      this.btnResetFactors.Name = "btnResetFactors";
      this.btnResetFactors.Size = new System.Drawing.Size(112, 88);
      this.btnResetFactors.TabIndex = 117;
      this.btnResetFactors.Text = "Reset to Case Original Values";
      // 
      // label23
      // 
      this.label23.Location = new System.Drawing.Point(16, 120);
      this.label23.Name = "label23";
      this.label23.Size = new System.Drawing.Size(208, 23);
      this.label23.TabIndex = 114;
      this.label23.Text = "Axial Tension Safety Factor";
      // 
      // txtSFAxialT
      // 
      this.txtSFAxialT.Location = new System.Drawing.Point(232, 120);
      this.txtSFAxialT.Name = "txtSFAxialT";
      this.txtSFAxialT.Size = new System.Drawing.Size(128, 20);
      this.txtSFAxialT.TabIndex = 113;
      this.txtSFAxialT.Text = "1.67";
      this.txtSFAxialT.TextAlign = HorizontalAlignment.Center;
      // 
      // label24
      // 
      this.label24.Location = new System.Drawing.Point(16, 88);
      this.label24.Name = "label24";
      this.label24.Size = new System.Drawing.Size(208, 23);
      this.label24.TabIndex = 112;
      this.label24.Text = "Axial Compression Safety Factor";
      // 
      // txtSFAxialC
      // 
      this.txtSFAxialC.Location = new System.Drawing.Point(232, 88);
      this.txtSFAxialC.Name = "txtSFAxialC";
      this.txtSFAxialC.Size = new System.Drawing.Size(128, 20);
      this.txtSFAxialC.TabIndex = 111;
      this.txtSFAxialC.Text = "1.92";
      this.txtSFAxialC.TextAlign = HorizontalAlignment.Center;
      // 
      // label25
      // 
      this.label25.Location = new System.Drawing.Point(16, 56);
      this.label25.Name = "label25";
      this.label25.Size = new System.Drawing.Size(208, 23);
      this.label25.TabIndex = 110;
      this.label25.Text = "Hoop Compression Safety Factor";
      // 
      // txtSFHoop
      // 
      this.txtSFHoop.Location = new System.Drawing.Point(232, 56);
      this.txtSFHoop.Name = "txtSFHoop";
      this.txtSFHoop.Size = new System.Drawing.Size(128, 20);
      this.txtSFHoop.TabIndex = 109;
      this.txtSFHoop.Text = "2.0";
      this.txtSFHoop.TextAlign = HorizontalAlignment.Center;
      // 
      // label26
      // 
      this.label26.Location = new System.Drawing.Point(16, 24);
      this.label26.Name = "label26";
      this.label26.Size = new System.Drawing.Size(208, 23);
      this.label26.TabIndex = 116;
      this.label26.Text = "Allowable Stress Increase Factor";
      // 
      // txtAllowable
      // 
      this.txtAllowable.Location = new System.Drawing.Point(232, 24);
      this.txtAllowable.Name = "txtAllowable";
      this.txtAllowable.Size = new System.Drawing.Size(128, 20);
      this.txtAllowable.TabIndex = 115;
      this.txtAllowable.Text = "1.00";
      this.txtAllowable.TextAlign = HorizontalAlignment.Center;
      // 
      // tabProperties
      // 
      this.tabProperties.Controls.Add(this.txtEndPJH);
      this.tabProperties.Controls.Add(this.txtEndPIH);
      this.tabProperties.Controls.Add(this.label37);
      this.tabProperties.Controls.Add(this.txtRing);
      this.tabProperties.Controls.Add(this.lblRing);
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
      this.tabProperties.Size = new System.Drawing.Size(540, 462);
      this.tabProperties.TabIndex = 0;
      this.tabProperties.Text = "Properties";
      // 
      // txtEndPJH
      // 
      this.txtEndPJH.Location = new System.Drawing.Point(416, 189);
      this.txtEndPJH.Name = "txtEndPJH";
      this.txtEndPJH.ReadOnly = true;
      this.txtEndPJH.Size = new System.Drawing.Size(96, 20);
      this.txtEndPJH.TabIndex = 61;
      this.txtEndPJH.Text = "0.0";
      this.txtEndPJH.TextAlign = HorizontalAlignment.Center;
      // 
      // txtEndPIH
      // 
      this.txtEndPIH.Location = new System.Drawing.Point(288, 189);
      this.txtEndPIH.Name = "txtEndPIH";
      this.txtEndPIH.ReadOnly = true;
      this.txtEndPIH.Size = new System.Drawing.Size(104, 20);
      this.txtEndPIH.TabIndex = 60;
      this.txtEndPIH.Text = "0.0";
      this.txtEndPIH.TextAlign = HorizontalAlignment.Center;
      // 
      // label37
      // 
      this.label37.Location = new System.Drawing.Point(18, 189);
      this.label37.Name = "label37";
      this.label37.Size = new System.Drawing.Size(137, 16);
      this.label37.TabIndex = 59;
      this.label37.Text = "Hydro Static End Pressure";
      this.label37.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtRing
      // 
      this.txtRing.Location = new System.Drawing.Point(193, 432);
      this.txtRing.Name = "txtRing";
      this.txtRing.Size = new System.Drawing.Size(104, 20);
      this.txtRing.TabIndex = 58;
      this.txtRing.Text = "0.0";
      this.txtRing.TextAlign = HorizontalAlignment.Center;
      // 
      // lblRing
      // 
      this.lblRing.Location = new System.Drawing.Point(24, 433);
      this.lblRing.Name = "lblRing";
      this.lblRing.Size = new System.Drawing.Size(150, 16);
      this.lblRing.TabIndex = 57;
      this.lblRing.Text = "Ring Spacing (";
      this.lblRing.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtFyJ
      // 
      this.txtFyJ.Location = new System.Drawing.Point(416, 218);
      this.txtFyJ.Name = "txtFyJ";
      this.txtFyJ.Size = new System.Drawing.Size(96, 20);
      this.txtFyJ.TabIndex = 56;
      this.txtFyJ.Text = "0.0";
      this.txtFyJ.TextAlign = HorizontalAlignment.Center;
      // 
      // txtFyI
      // 
      this.txtFyI.Location = new System.Drawing.Point(288, 218);
      this.txtFyI.Name = "txtFyI";
      this.txtFyI.Size = new System.Drawing.Size(104, 20);
      this.txtFyI.TabIndex = 55;
      this.txtFyI.Text = "0.0";
      this.txtFyI.TextAlign = HorizontalAlignment.Center;
      // 
      // chkPile
      // 
      this.chkPile.Location = new System.Drawing.Point(24, 399);
      this.chkPile.Name = "chkPile";
      this.chkPile.Size = new System.Drawing.Size(464, 24);
      this.chkPile.TabIndex = 54;
      this.chkPile.Text = "Cylindrical Pile Check (Equation 3.3.1-5) for member below mudline";
      // 
      // cmbBuoy
      // 
      this.cmbBuoy.Enabled = false;
      this.cmbBuoy.Items.AddRange(new object[] {
            "Above Water",
            "Flooded",
            "Buoyant"});
      this.cmbBuoy.Location = new System.Drawing.Point(160, 160);
      this.cmbBuoy.Name = "cmbBuoy";
      this.cmbBuoy.Size = new System.Drawing.Size(104, 21);
      this.cmbBuoy.TabIndex = 53;
      // 
      // lblEndP
      // 
      this.lblEndP.Location = new System.Drawing.Point(18, 160);
      this.lblEndP.Name = "lblEndP";
      this.lblEndP.Size = new System.Drawing.Size(137, 16);
      this.lblEndP.TabIndex = 52;
      this.lblEndP.Text = "Net End Pressure (";
      this.lblEndP.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtEndPJ
      // 
      this.txtEndPJ.Location = new System.Drawing.Point(416, 160);
      this.txtEndPJ.Name = "txtEndPJ";
      this.txtEndPJ.ReadOnly = true;
      this.txtEndPJ.Size = new System.Drawing.Size(96, 20);
      this.txtEndPJ.TabIndex = 51;
      this.txtEndPJ.Text = "0.0";
      this.txtEndPJ.TextAlign = HorizontalAlignment.Center;
      // 
      // txtEndPI
      // 
      this.txtEndPI.Location = new System.Drawing.Point(288, 160);
      this.txtEndPI.Name = "txtEndPI";
      this.txtEndPI.ReadOnly = true;
      this.txtEndPI.Size = new System.Drawing.Size(104, 20);
      this.txtEndPI.TabIndex = 50;
      this.txtEndPI.Text = "0.0";
      this.txtEndPI.TextAlign = HorizontalAlignment.Center;
      // 
      // txtLengthJ
      // 
      this.txtLengthJ.Location = new System.Drawing.Point(416, 32);
      this.txtLengthJ.Name = "txtLengthJ";
      this.txtLengthJ.Size = new System.Drawing.Size(96, 20);
      this.txtLengthJ.TabIndex = 49;
      this.txtLengthJ.Text = "0.0";
      this.txtLengthJ.TextAlign = HorizontalAlignment.Center;
      // 
      // txtLengthI
      // 
      this.txtLengthI.Location = new System.Drawing.Point(288, 32);
      this.txtLengthI.Name = "txtLengthI";
      this.txtLengthI.Size = new System.Drawing.Size(104, 20);
      this.txtLengthI.TabIndex = 48;
      this.txtLengthI.Text = "0.0";
      this.txtLengthI.TextAlign = HorizontalAlignment.Center;
      // 
      // txtThickM
      // 
      this.txtThickM.Location = new System.Drawing.Point(160, 96);
      this.txtThickM.Name = "txtThickM";
      this.txtThickM.Size = new System.Drawing.Size(104, 20);
      this.txtThickM.TabIndex = 43;
      this.txtThickM.Text = "0.0";
      this.txtThickM.TextAlign = HorizontalAlignment.Center;
      // 
      // txtODM
      // 
      this.txtODM.Location = new System.Drawing.Point(160, 64);
      this.txtODM.Name = "txtODM";
      this.txtODM.Size = new System.Drawing.Size(104, 20);
      this.txtODM.TabIndex = 42;
      this.txtODM.Text = "0.0";
      this.txtODM.TextAlign = HorizontalAlignment.Center;
      // 
      // label4
      // 
      this.label4.Location = new System.Drawing.Point(176, 8);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(64, 16);
      this.label4.TabIndex = 41;
      this.label4.Text = "Nominal";
      this.label4.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // txtZJ
      // 
      this.txtZJ.Location = new System.Drawing.Point(416, 128);
      this.txtZJ.Name = "txtZJ";
      this.txtZJ.Size = new System.Drawing.Size(96, 20);
      this.txtZJ.TabIndex = 40;
      this.txtZJ.Text = "0.0";
      this.txtZJ.TextAlign = HorizontalAlignment.Center;
      // 
      // lblElev
      // 
      this.lblElev.Location = new System.Drawing.Point(18, 128);
      this.lblElev.Name = "lblElev";
      this.lblElev.Size = new System.Drawing.Size(78, 16);
      this.lblElev.TabIndex = 39;
      this.lblElev.Text = "Elevation (";
      this.lblElev.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtZI
      // 
      this.txtZI.Location = new System.Drawing.Point(288, 128);
      this.txtZI.Name = "txtZI";
      this.txtZI.Size = new System.Drawing.Size(104, 20);
      this.txtZI.TabIndex = 38;
      this.txtZI.Text = "0.0";
      this.txtZI.TextAlign = HorizontalAlignment.Center;
      // 
      // lblFy
      // 
      this.lblFy.Location = new System.Drawing.Point(18, 217);
      this.lblFy.Name = "lblFy";
      this.lblFy.Size = new System.Drawing.Size(78, 16);
      this.lblFy.TabIndex = 36;
      this.lblFy.Text = "Fy (";
      this.lblFy.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtFy
      // 
      this.txtFy.Location = new System.Drawing.Point(160, 217);
      this.txtFy.Name = "txtFy";
      this.txtFy.Size = new System.Drawing.Size(104, 20);
      this.txtFy.TabIndex = 35;
      this.txtFy.Text = "0.0";
      this.txtFy.TextAlign = HorizontalAlignment.Center;
      // 
      // txtThickJ
      // 
      this.txtThickJ.Location = new System.Drawing.Point(416, 96);
      this.txtThickJ.Name = "txtThickJ";
      this.txtThickJ.Size = new System.Drawing.Size(96, 20);
      this.txtThickJ.TabIndex = 34;
      this.txtThickJ.Text = "0.0";
      this.txtThickJ.TextAlign = HorizontalAlignment.Center;
      // 
      // lblThick
      // 
      this.lblThick.Location = new System.Drawing.Point(18, 96);
      this.lblThick.Name = "lblThick";
      this.lblThick.Size = new System.Drawing.Size(78, 16);
      this.lblThick.TabIndex = 33;
      this.lblThick.Text = "Thickness (";
      this.lblThick.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtThickI
      // 
      this.txtThickI.Location = new System.Drawing.Point(288, 96);
      this.txtThickI.Name = "txtThickI";
      this.txtThickI.Size = new System.Drawing.Size(104, 20);
      this.txtThickI.TabIndex = 32;
      this.txtThickI.Text = "0.0";
      this.txtThickI.TextAlign = HorizontalAlignment.Center;
      // 
      // txtODJ
      // 
      this.txtODJ.Location = new System.Drawing.Point(416, 64);
      this.txtODJ.Name = "txtODJ";
      this.txtODJ.Size = new System.Drawing.Size(96, 20);
      this.txtODJ.TabIndex = 31;
      this.txtODJ.Text = "0.0";
      this.txtODJ.TextAlign = HorizontalAlignment.Center;
      // 
      // lblOD
      // 
      this.lblOD.Location = new System.Drawing.Point(18, 64);
      this.lblOD.Name = "lblOD";
      this.lblOD.Size = new System.Drawing.Size(80, 16);
      this.lblOD.TabIndex = 30;
      this.lblOD.Text = "OD (";
      this.lblOD.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtODI
      // 
      this.txtODI.Location = new System.Drawing.Point(288, 64);
      this.txtODI.Name = "txtODI";
      this.txtODI.Size = new System.Drawing.Size(104, 20);
      this.txtODI.TabIndex = 29;
      this.txtODI.Text = "0.0";
      this.txtODI.TextAlign = HorizontalAlignment.Center;
      // 
      // label16
      // 
      this.label16.Location = new System.Drawing.Point(432, 8);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(40, 16);
      this.label16.TabIndex = 28;
      this.label16.Text = "J End";
      // 
      // label17
      // 
      this.label17.Location = new System.Drawing.Point(320, 8);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(40, 16);
      this.label17.TabIndex = 27;
      this.label17.Text = "I End";
      // 
      // groupBox4
      // 
      this.groupBox4.Controls.Add(this.txtCmz);
      this.groupBox4.Controls.Add(this.label36);
      this.groupBox4.Controls.Add(this.txtCmy);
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
      this.groupBox4.Location = new System.Drawing.Point(8, 279);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.Size = new System.Drawing.Size(532, 112);
      this.groupBox4.TabIndex = 14;
      this.groupBox4.TabStop = false;
      this.groupBox4.Text = "Lateral Support Properties";
      // 
      // txtCmz
      // 
      this.txtCmz.Location = new System.Drawing.Point(430, 80);
      this.txtCmz.Name = "txtCmz";
      this.txtCmz.Size = new System.Drawing.Size(88, 20);
      this.txtCmz.TabIndex = 90;
      this.txtCmz.Text = "0.0";
      this.txtCmz.TextAlign = HorizontalAlignment.Center;
      // 
      // label36
      // 
      this.label36.Location = new System.Drawing.Point(433, 24);
      this.label36.Name = "label36";
      this.label36.Size = new System.Drawing.Size(80, 16);
      this.label36.TabIndex = 89;
      this.label36.Text = "Cm Value";
      this.label36.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // txtCmy
      // 
      this.txtCmy.Location = new System.Drawing.Point(430, 48);
      this.txtCmy.Name = "txtCmy";
      this.txtCmy.Size = new System.Drawing.Size(88, 20);
      this.txtCmy.TabIndex = 88;
      this.txtCmy.Text = "0.0";
      this.txtCmy.TextAlign = HorizontalAlignment.Center;
      // 
      // cmbCmZ
      // 
      this.cmbCmZ.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbCmZ.Items.AddRange(new object[] {
            "A (0.85)",
            "B (0.6-0.4 M1/M2)",
            "C (1.0-0.4 fa/fe\')",
            "D (1.0)",
            "E (User\'s Specified)"});
      this.cmbCmZ.Location = new System.Drawing.Point(293, 80);
      this.cmbCmZ.MaxDropDownItems = 20;
      this.cmbCmZ.Name = "cmbCmZ";
      this.cmbCmZ.Size = new System.Drawing.Size(121, 21);
      this.cmbCmZ.TabIndex = 87;
      this.cmbCmZ.SelectedIndexChanged += new System.EventHandler(this.cmbCmZ_SelectedIndexChanged);
      // 
      // cmbCmY
      // 
      this.cmbCmY.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbCmY.Items.AddRange(new object[] {
            "A (0.85)",
            "B (0.6-0.4 M1/M2)",
            "C (1.0-0.4 fa/fe\')",
            "D (1.0)",
            "E (User\'s Specified)"});
      this.cmbCmY.Location = new System.Drawing.Point(293, 50);
      this.cmbCmY.MaxDropDownItems = 20;
      this.cmbCmY.Name = "cmbCmY";
      this.cmbCmY.Size = new System.Drawing.Size(121, 21);
      this.cmbCmY.TabIndex = 86;
      this.cmbCmY.SelectedIndexChanged += new System.EventHandler(this.cmbCmY_SelectedIndexChanged);
      // 
      // label10
      // 
      this.label10.Location = new System.Drawing.Point(300, 24);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(78, 16);
      this.label10.TabIndex = 22;
      this.label10.Text = "Cm";
      this.label10.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // txtKFactorZ
      // 
      this.txtKFactorZ.Location = new System.Drawing.Point(193, 80);
      this.txtKFactorZ.Name = "txtKFactorZ";
      this.txtKFactorZ.Size = new System.Drawing.Size(87, 20);
      this.txtKFactorZ.TabIndex = 20;
      this.txtKFactorZ.Text = "0.0";
      this.txtKFactorZ.TextAlign = HorizontalAlignment.Center;
      // 
      // label11
      // 
      this.label11.Location = new System.Drawing.Point(196, 24);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(80, 16);
      this.label11.TabIndex = 19;
      this.label11.Text = "K Factor";
      this.label11.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // txtKFactorY
      // 
      this.txtKFactorY.Location = new System.Drawing.Point(193, 48);
      this.txtKFactorY.Name = "txtKFactorY";
      this.txtKFactorY.Size = new System.Drawing.Size(87, 20);
      this.txtKFactorY.TabIndex = 18;
      this.txtKFactorY.Text = "0.0";
      this.txtKFactorY.TextAlign = HorizontalAlignment.Center;
      // 
      // txtUnbracedLZ
      // 
      this.txtUnbracedLZ.Location = new System.Drawing.Point(74, 80);
      this.txtUnbracedLZ.Name = "txtUnbracedLZ";
      this.txtUnbracedLZ.Size = new System.Drawing.Size(104, 20);
      this.txtUnbracedLZ.TabIndex = 17;
      this.txtUnbracedLZ.Text = "0.0";
      this.txtUnbracedLZ.TextAlign = HorizontalAlignment.Center;
      // 
      // lblUnbracedL
      // 
      this.lblUnbracedL.Location = new System.Drawing.Point(71, 24);
      this.lblUnbracedL.Name = "lblUnbracedL";
      this.lblUnbracedL.Size = new System.Drawing.Size(112, 16);
      this.lblUnbracedL.TabIndex = 16;
      this.lblUnbracedL.Text = "Unbraced L (";
      this.lblUnbracedL.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // txtUnbraceLY
      // 
      this.txtUnbraceLY.Location = new System.Drawing.Point(74, 48);
      this.txtUnbraceLY.Name = "txtUnbraceLY";
      this.txtUnbraceLY.Size = new System.Drawing.Size(104, 20);
      this.txtUnbraceLY.TabIndex = 15;
      this.txtUnbraceLY.Text = "0.0";
      this.txtUnbraceLY.TextAlign = HorizontalAlignment.Center;
      // 
      // label18
      // 
      this.label18.Location = new System.Drawing.Point(7, 80);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(48, 16);
      this.label18.TabIndex = 14;
      this.label18.Text = "Local Z";
      // 
      // label19
      // 
      this.label19.Location = new System.Drawing.Point(7, 48);
      this.label19.Name = "label19";
      this.label19.Size = new System.Drawing.Size(48, 16);
      this.label19.TabIndex = 13;
      this.label19.Text = "Local Y";
      // 
      // txtLengthM
      // 
      this.txtLengthM.Location = new System.Drawing.Point(160, 32);
      this.txtLengthM.Name = "txtLengthM";
      this.txtLengthM.Size = new System.Drawing.Size(104, 20);
      this.txtLengthM.TabIndex = 18;
      this.txtLengthM.Text = "0.0";
      this.txtLengthM.TextAlign = HorizontalAlignment.Center;
      // 
      // lblLength
      // 
      this.lblLength.Location = new System.Drawing.Point(18, 32);
      this.lblLength.Name = "lblLength";
      this.lblLength.Size = new System.Drawing.Size(112, 16);
      this.lblLength.TabIndex = 17;
      this.lblLength.Text = "Length (";
      this.lblLength.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtYoungM
      // 
      this.txtYoungM.Location = new System.Drawing.Point(232, 249);
      this.txtYoungM.Name = "txtYoungM";
      this.txtYoungM.Size = new System.Drawing.Size(216, 20);
      this.txtYoungM.TabIndex = 20;
      this.txtYoungM.Text = "0.0";
      this.txtYoungM.TextAlign = HorizontalAlignment.Center;
      // 
      // lblYoungM
      // 
      this.lblYoungM.Location = new System.Drawing.Point(18, 249);
      this.lblYoungM.Name = "lblYoungM";
      this.lblYoungM.Size = new System.Drawing.Size(168, 16);
      this.lblYoungM.TabIndex = 19;
      this.lblYoungM.Text = "Young\'s Modulus (";
      this.lblYoungM.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // tabCalculated
      // 
      this.tabCalculated.Controls.Add(this.txtFATJ);
      this.tabCalculated.Controls.Add(this.txtFACJ);
      this.tabCalculated.Controls.Add(this.txtFVJ);
      this.tabCalculated.Controls.Add(this.txtFXCJ);
      this.tabCalculated.Controls.Add(this.txtFBJ);
      this.tabCalculated.Controls.Add(this.txtFHCJ);
      this.tabCalculated.Controls.Add(this.txtFXEJ);
      this.tabCalculated.Controls.Add(this.txtFHEJ);
      this.tabCalculated.Controls.Add(this.txtChJ);
      this.tabCalculated.Controls.Add(this.txtDOTJ);
      this.tabCalculated.Controls.Add(this.txtFATI);
      this.tabCalculated.Controls.Add(this.txtFACI);
      this.tabCalculated.Controls.Add(this.txtFVI);
      this.tabCalculated.Controls.Add(this.txtFXCI);
      this.tabCalculated.Controls.Add(this.txtFBI);
      this.tabCalculated.Controls.Add(this.txtFHCI);
      this.tabCalculated.Controls.Add(this.txtFXEI);
      this.tabCalculated.Controls.Add(this.txtFHEI);
      this.tabCalculated.Controls.Add(this.txtChI);
      this.tabCalculated.Controls.Add(this.txtDOTI);
      this.tabCalculated.Controls.Add(this.label31);
      this.tabCalculated.Controls.Add(this.label32);
      this.tabCalculated.Controls.Add(this.label33);
      this.tabCalculated.Controls.Add(this.groupBox3);
      this.tabCalculated.Controls.Add(this.lblFXC);
      this.tabCalculated.Controls.Add(this.lblFAT);
      this.tabCalculated.Controls.Add(this.txtFAT);
      this.tabCalculated.Controls.Add(this.txtFAC);
      this.tabCalculated.Controls.Add(this.lblFAC);
      this.tabCalculated.Controls.Add(this.txtFV);
      this.tabCalculated.Controls.Add(this.lblFB);
      this.tabCalculated.Controls.Add(this.txtFXC);
      this.tabCalculated.Controls.Add(this.txtFB);
      this.tabCalculated.Controls.Add(this.lblFV);
      this.tabCalculated.Controls.Add(this.txtFHC);
      this.tabCalculated.Controls.Add(this.lblFHC);
      this.tabCalculated.Controls.Add(this.label20);
      this.tabCalculated.Controls.Add(this.lblC);
      this.tabCalculated.Controls.Add(this.txtFXE);
      this.tabCalculated.Controls.Add(this.txtFHE);
      this.tabCalculated.Controls.Add(this.lblFHE);
      this.tabCalculated.Controls.Add(this.txtC);
      this.tabCalculated.Controls.Add(this.lblFXE);
      this.tabCalculated.Controls.Add(this.txtDOT);
      this.tabCalculated.Location = new System.Drawing.Point(4, 22);
      this.tabCalculated.Name = "tabCalculated";
      this.tabCalculated.Size = new System.Drawing.Size(540, 462);
      this.tabCalculated.TabIndex = 5;
      this.tabCalculated.Text = "Allowable";
      // 
      // txtFATJ
      // 
      this.txtFATJ.Location = new System.Drawing.Point(408, 322);
      this.txtFATJ.Name = "txtFATJ";
      this.txtFATJ.ReadOnly = true;
      this.txtFATJ.Size = new System.Drawing.Size(100, 20);
      this.txtFATJ.TabIndex = 133;
      this.txtFATJ.Text = "0.0";
      this.txtFATJ.TextAlign = HorizontalAlignment.Center;
      // 
      // txtFACJ
      // 
      this.txtFACJ.Location = new System.Drawing.Point(408, 290);
      this.txtFACJ.Name = "txtFACJ";
      this.txtFACJ.ReadOnly = true;
      this.txtFACJ.Size = new System.Drawing.Size(100, 20);
      this.txtFACJ.TabIndex = 130;
      this.txtFACJ.Text = "0.0";
      this.txtFACJ.TextAlign = HorizontalAlignment.Center;
      // 
      // txtFVJ
      // 
      this.txtFVJ.Location = new System.Drawing.Point(408, 387);
      this.txtFVJ.Name = "txtFVJ";
      this.txtFVJ.ReadOnly = true;
      this.txtFVJ.Size = new System.Drawing.Size(100, 20);
      this.txtFVJ.TabIndex = 135;
      this.txtFVJ.Text = "0.0";
      this.txtFVJ.TextAlign = HorizontalAlignment.Center;
      // 
      // txtFXCJ
      // 
      this.txtFXCJ.Location = new System.Drawing.Point(408, 258);
      this.txtFXCJ.Name = "txtFXCJ";
      this.txtFXCJ.ReadOnly = true;
      this.txtFXCJ.Size = new System.Drawing.Size(100, 20);
      this.txtFXCJ.TabIndex = 126;
      this.txtFXCJ.Text = "0.0";
      this.txtFXCJ.TextAlign = HorizontalAlignment.Center;
      // 
      // txtFBJ
      // 
      this.txtFBJ.Location = new System.Drawing.Point(408, 354);
      this.txtFBJ.Name = "txtFBJ";
      this.txtFBJ.ReadOnly = true;
      this.txtFBJ.Size = new System.Drawing.Size(100, 20);
      this.txtFBJ.TabIndex = 127;
      this.txtFBJ.Text = "0.0";
      this.txtFBJ.TextAlign = HorizontalAlignment.Center;
      // 
      // txtFHCJ
      // 
      this.txtFHCJ.Location = new System.Drawing.Point(408, 419);
      this.txtFHCJ.Name = "txtFHCJ";
      this.txtFHCJ.ReadOnly = true;
      this.txtFHCJ.Size = new System.Drawing.Size(100, 20);
      this.txtFHCJ.TabIndex = 128;
      this.txtFHCJ.Text = "0.0";
      this.txtFHCJ.TextAlign = HorizontalAlignment.Center;
      // 
      // txtFXEJ
      // 
      this.txtFXEJ.Location = new System.Drawing.Point(408, 194);
      this.txtFXEJ.Name = "txtFXEJ";
      this.txtFXEJ.ReadOnly = true;
      this.txtFXEJ.Size = new System.Drawing.Size(100, 20);
      this.txtFXEJ.TabIndex = 129;
      this.txtFXEJ.Text = "0.0";
      this.txtFXEJ.TextAlign = HorizontalAlignment.Center;
      // 
      // txtFHEJ
      // 
      this.txtFHEJ.Location = new System.Drawing.Point(408, 226);
      this.txtFHEJ.Name = "txtFHEJ";
      this.txtFHEJ.ReadOnly = true;
      this.txtFHEJ.Size = new System.Drawing.Size(100, 20);
      this.txtFHEJ.TabIndex = 132;
      this.txtFHEJ.Text = "0.0";
      this.txtFHEJ.TextAlign = HorizontalAlignment.Center;
      // 
      // txtChJ
      // 
      this.txtChJ.Location = new System.Drawing.Point(408, 162);
      this.txtChJ.Name = "txtChJ";
      this.txtChJ.ReadOnly = true;
      this.txtChJ.Size = new System.Drawing.Size(100, 20);
      this.txtChJ.TabIndex = 131;
      this.txtChJ.Text = "0.0";
      this.txtChJ.TextAlign = HorizontalAlignment.Center;
      // 
      // txtDOTJ
      // 
      this.txtDOTJ.Location = new System.Drawing.Point(408, 130);
      this.txtDOTJ.Name = "txtDOTJ";
      this.txtDOTJ.ReadOnly = true;
      this.txtDOTJ.Size = new System.Drawing.Size(100, 20);
      this.txtDOTJ.TabIndex = 134;
      this.txtDOTJ.Text = "0.0";
      this.txtDOTJ.TextAlign = HorizontalAlignment.Center;
      // 
      // txtFATI
      // 
      this.txtFATI.Location = new System.Drawing.Point(152, 322);
      this.txtFATI.Name = "txtFATI";
      this.txtFATI.ReadOnly = true;
      this.txtFATI.Size = new System.Drawing.Size(100, 20);
      this.txtFATI.TabIndex = 123;
      this.txtFATI.Text = "0.0";
      this.txtFATI.TextAlign = HorizontalAlignment.Center;
      // 
      // txtFACI
      // 
      this.txtFACI.Location = new System.Drawing.Point(152, 290);
      this.txtFACI.Name = "txtFACI";
      this.txtFACI.ReadOnly = true;
      this.txtFACI.Size = new System.Drawing.Size(100, 20);
      this.txtFACI.TabIndex = 120;
      this.txtFACI.Text = "0.0";
      this.txtFACI.TextAlign = HorizontalAlignment.Center;
      // 
      // txtFVI
      // 
      this.txtFVI.Location = new System.Drawing.Point(152, 387);
      this.txtFVI.Name = "txtFVI";
      this.txtFVI.ReadOnly = true;
      this.txtFVI.Size = new System.Drawing.Size(100, 20);
      this.txtFVI.TabIndex = 125;
      this.txtFVI.Text = "0.0";
      this.txtFVI.TextAlign = HorizontalAlignment.Center;
      // 
      // txtFXCI
      // 
      this.txtFXCI.Location = new System.Drawing.Point(152, 258);
      this.txtFXCI.Name = "txtFXCI";
      this.txtFXCI.ReadOnly = true;
      this.txtFXCI.Size = new System.Drawing.Size(100, 20);
      this.txtFXCI.TabIndex = 116;
      this.txtFXCI.Text = "0.0";
      this.txtFXCI.TextAlign = HorizontalAlignment.Center;
      // 
      // txtFBI
      // 
      this.txtFBI.Location = new System.Drawing.Point(152, 354);
      this.txtFBI.Name = "txtFBI";
      this.txtFBI.ReadOnly = true;
      this.txtFBI.Size = new System.Drawing.Size(100, 20);
      this.txtFBI.TabIndex = 117;
      this.txtFBI.Text = "0.0";
      this.txtFBI.TextAlign = HorizontalAlignment.Center;
      // 
      // txtFHCI
      // 
      this.txtFHCI.Location = new System.Drawing.Point(152, 419);
      this.txtFHCI.Name = "txtFHCI";
      this.txtFHCI.ReadOnly = true;
      this.txtFHCI.Size = new System.Drawing.Size(100, 20);
      this.txtFHCI.TabIndex = 118;
      this.txtFHCI.Text = "0.0";
      this.txtFHCI.TextAlign = HorizontalAlignment.Center;
      // 
      // txtFXEI
      // 
      this.txtFXEI.Location = new System.Drawing.Point(152, 194);
      this.txtFXEI.Name = "txtFXEI";
      this.txtFXEI.ReadOnly = true;
      this.txtFXEI.Size = new System.Drawing.Size(100, 20);
      this.txtFXEI.TabIndex = 119;
      this.txtFXEI.Text = "0.0";
      this.txtFXEI.TextAlign = HorizontalAlignment.Center;
      // 
      // txtFHEI
      // 
      this.txtFHEI.Location = new System.Drawing.Point(152, 226);
      this.txtFHEI.Name = "txtFHEI";
      this.txtFHEI.ReadOnly = true;
      this.txtFHEI.Size = new System.Drawing.Size(100, 20);
      this.txtFHEI.TabIndex = 122;
      this.txtFHEI.Text = "0.0";
      this.txtFHEI.TextAlign = HorizontalAlignment.Center;
      // 
      // txtChI
      // 
      this.txtChI.Location = new System.Drawing.Point(152, 162);
      this.txtChI.Name = "txtChI";
      this.txtChI.ReadOnly = true;
      this.txtChI.Size = new System.Drawing.Size(100, 20);
      this.txtChI.TabIndex = 121;
      this.txtChI.Text = "0.0";
      this.txtChI.TextAlign = HorizontalAlignment.Center;
      // 
      // txtDOTI
      // 
      this.txtDOTI.Location = new System.Drawing.Point(152, 130);
      this.txtDOTI.Name = "txtDOTI";
      this.txtDOTI.ReadOnly = true;
      this.txtDOTI.Size = new System.Drawing.Size(100, 20);
      this.txtDOTI.TabIndex = 124;
      this.txtDOTI.Text = "0.0";
      this.txtDOTI.TextAlign = HorizontalAlignment.Center;
      // 
      // label31
      // 
      this.label31.Location = new System.Drawing.Point(248, 107);
      this.label31.Name = "label31";
      this.label31.Size = new System.Drawing.Size(160, 15);
      this.label31.TabIndex = 115;
      this.label31.Text = " Nominal Section";
      this.label31.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // label32
      // 
      this.label32.Location = new System.Drawing.Point(440, 107);
      this.label32.Name = "label32";
      this.label32.Size = new System.Drawing.Size(40, 15);
      this.label32.TabIndex = 114;
      this.label32.Text = "J End";
      // 
      // label33
      // 
      this.label33.Location = new System.Drawing.Point(184, 107);
      this.label33.Name = "label33";
      this.label33.Size = new System.Drawing.Size(40, 15);
      this.label33.TabIndex = 113;
      this.label33.Text = "I End";
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.label34);
      this.groupBox3.Controls.Add(this.txtFez);
      this.groupBox3.Controls.Add(this.label35);
      this.groupBox3.Controls.Add(this.txtFey);
      this.groupBox3.Controls.Add(this.label7);
      this.groupBox3.Controls.Add(this.txtKLRZ);
      this.groupBox3.Controls.Add(this.label13);
      this.groupBox3.Controls.Add(this.txtKLRY);
      this.groupBox3.Location = new System.Drawing.Point(8, 16);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(541, 88);
      this.groupBox3.TabIndex = 69;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "Parameters based on Nominal Section";
      // 
      // label34
      // 
      this.label34.Location = new System.Drawing.Point(15, 55);
      this.label34.Name = "label34";
      this.label34.Size = new System.Drawing.Size(112, 15);
      this.label34.TabIndex = 80;
      this.label34.Text = "(Fe\')y (Eq. 3.2.2-1b)";
      this.label34.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtFez
      // 
      this.txtFez.Location = new System.Drawing.Point(378, 55);
      this.txtFez.Name = "txtFez";
      this.txtFez.ReadOnly = true;
      this.txtFez.Size = new System.Drawing.Size(120, 20);
      this.txtFez.TabIndex = 79;
      this.txtFez.Text = "0.0";
      this.txtFez.TextAlign = HorizontalAlignment.Center;
      // 
      // label35
      // 
      this.label35.Location = new System.Drawing.Point(282, 55);
      this.label35.Name = "label35";
      this.label35.Size = new System.Drawing.Size(80, 15);
      this.label35.TabIndex = 78;
      this.label35.Text = "(Fe\')z";
      this.label35.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtFey
      // 
      this.txtFey.Location = new System.Drawing.Point(132, 55);
      this.txtFey.Name = "txtFey";
      this.txtFey.ReadOnly = true;
      this.txtFey.Size = new System.Drawing.Size(111, 20);
      this.txtFey.TabIndex = 77;
      this.txtFey.Text = "0.0";
      this.txtFey.TextAlign = HorizontalAlignment.Center;
      // 
      // label7
      // 
      this.label7.Location = new System.Drawing.Point(16, 24);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(80, 16);
      this.label7.TabIndex = 76;
      this.label7.Text = "(KL/R)y";
      this.label7.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtKLRZ
      // 
      this.txtKLRZ.Location = new System.Drawing.Point(379, 24);
      this.txtKLRZ.Name = "txtKLRZ";
      this.txtKLRZ.ReadOnly = true;
      this.txtKLRZ.Size = new System.Drawing.Size(120, 20);
      this.txtKLRZ.TabIndex = 75;
      this.txtKLRZ.Text = "0.0";
      this.txtKLRZ.TextAlign = HorizontalAlignment.Center;
      // 
      // label13
      // 
      this.label13.Location = new System.Drawing.Point(283, 24);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(80, 16);
      this.label13.TabIndex = 74;
      this.label13.Text = "(KL/R)z";
      this.label13.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtKLRY
      // 
      this.txtKLRY.Location = new System.Drawing.Point(132, 24);
      this.txtKLRY.Name = "txtKLRY";
      this.txtKLRY.ReadOnly = true;
      this.txtKLRY.Size = new System.Drawing.Size(112, 20);
      this.txtKLRY.TabIndex = 73;
      this.txtKLRY.Text = "0.0";
      this.txtKLRY.TextAlign = HorizontalAlignment.Center;
      // 
      // lblFXC
      // 
      this.lblFXC.Location = new System.Drawing.Point(16, 266);
      this.lblFXC.Name = "lblFXC";
      this.lblFXC.Size = new System.Drawing.Size(120, 17);
      this.lblFXC.TabIndex = 47;
      this.lblFXC.Text = "FXC (";
      this.lblFXC.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // lblFAT
      // 
      this.lblFAT.Location = new System.Drawing.Point(16, 330);
      this.lblFAT.Name = "lblFAT";
      this.lblFAT.Size = new System.Drawing.Size(120, 16);
      this.lblFAT.TabIndex = 71;
      this.lblFAT.Text = "FAT (";
      this.lblFAT.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtFAT
      // 
      this.txtFAT.Location = new System.Drawing.Point(280, 322);
      this.txtFAT.Name = "txtFAT";
      this.txtFAT.ReadOnly = true;
      this.txtFAT.Size = new System.Drawing.Size(100, 20);
      this.txtFAT.TabIndex = 70;
      this.txtFAT.Text = "0.0";
      this.txtFAT.TextAlign = HorizontalAlignment.Center;
      // 
      // txtFAC
      // 
      this.txtFAC.Location = new System.Drawing.Point(280, 290);
      this.txtFAC.Name = "txtFAC";
      this.txtFAC.ReadOnly = true;
      this.txtFAC.Size = new System.Drawing.Size(100, 20);
      this.txtFAC.TabIndex = 66;
      this.txtFAC.Text = "0.0";
      this.txtFAC.TextAlign = HorizontalAlignment.Center;
      // 
      // lblFAC
      // 
      this.lblFAC.Location = new System.Drawing.Point(16, 298);
      this.lblFAC.Name = "lblFAC";
      this.lblFAC.Size = new System.Drawing.Size(120, 17);
      this.lblFAC.TabIndex = 67;
      this.lblFAC.Text = "FAC (";
      this.lblFAC.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtFV
      // 
      this.txtFV.Location = new System.Drawing.Point(280, 387);
      this.txtFV.Name = "txtFV";
      this.txtFV.ReadOnly = true;
      this.txtFV.Size = new System.Drawing.Size(100, 20);
      this.txtFV.TabIndex = 73;
      this.txtFV.Text = "0.0";
      this.txtFV.TextAlign = HorizontalAlignment.Center;
      // 
      // lblFB
      // 
      this.lblFB.Location = new System.Drawing.Point(16, 362);
      this.lblFB.Name = "lblFB";
      this.lblFB.Size = new System.Drawing.Size(120, 16);
      this.lblFB.TabIndex = 50;
      this.lblFB.Text = "FB (";
      this.lblFB.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtFXC
      // 
      this.txtFXC.Location = new System.Drawing.Point(280, 258);
      this.txtFXC.Name = "txtFXC";
      this.txtFXC.ReadOnly = true;
      this.txtFXC.Size = new System.Drawing.Size(100, 20);
      this.txtFXC.TabIndex = 46;
      this.txtFXC.Text = "0.0";
      this.txtFXC.TextAlign = HorizontalAlignment.Center;
      // 
      // txtFB
      // 
      this.txtFB.Location = new System.Drawing.Point(280, 354);
      this.txtFB.Name = "txtFB";
      this.txtFB.ReadOnly = true;
      this.txtFB.Size = new System.Drawing.Size(100, 20);
      this.txtFB.TabIndex = 49;
      this.txtFB.Text = "0.0";
      this.txtFB.TextAlign = HorizontalAlignment.Center;
      // 
      // lblFV
      // 
      this.lblFV.Location = new System.Drawing.Point(16, 394);
      this.lblFV.Name = "lblFV";
      this.lblFV.Size = new System.Drawing.Size(120, 16);
      this.lblFV.TabIndex = 74;
      this.lblFV.Text = "FV (";
      this.lblFV.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtFHC
      // 
      this.txtFHC.Location = new System.Drawing.Point(280, 419);
      this.txtFHC.Name = "txtFHC";
      this.txtFHC.ReadOnly = true;
      this.txtFHC.Size = new System.Drawing.Size(100, 20);
      this.txtFHC.TabIndex = 57;
      this.txtFHC.Text = "0.0";
      this.txtFHC.TextAlign = HorizontalAlignment.Center;
      // 
      // lblFHC
      // 
      this.lblFHC.Location = new System.Drawing.Point(16, 426);
      this.lblFHC.Name = "lblFHC";
      this.lblFHC.Size = new System.Drawing.Size(120, 16);
      this.lblFHC.TabIndex = 58;
      this.lblFHC.Text = "FHC (";
      this.lblFHC.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // label20
      // 
      this.label20.Location = new System.Drawing.Point(16, 130);
      this.label20.Name = "label20";
      this.label20.Size = new System.Drawing.Size(80, 16);
      this.label20.TabIndex = 70;
      this.label20.Text = "D/T";
      this.label20.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // lblC
      // 
      this.lblC.Location = new System.Drawing.Point(16, 162);
      this.lblC.Name = "lblC";
      this.lblC.Size = new System.Drawing.Size(80, 17);
      this.lblC.TabIndex = 66;
      this.lblC.Text = "Ch";
      this.lblC.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtFXE
      // 
      this.txtFXE.Location = new System.Drawing.Point(280, 194);
      this.txtFXE.Name = "txtFXE";
      this.txtFXE.ReadOnly = true;
      this.txtFXE.Size = new System.Drawing.Size(100, 20);
      this.txtFXE.TabIndex = 65;
      this.txtFXE.Text = "0.0";
      this.txtFXE.TextAlign = HorizontalAlignment.Center;
      // 
      // txtFHE
      // 
      this.txtFHE.Location = new System.Drawing.Point(280, 226);
      this.txtFHE.Name = "txtFHE";
      this.txtFHE.ReadOnly = true;
      this.txtFHE.Size = new System.Drawing.Size(100, 20);
      this.txtFHE.TabIndex = 69;
      this.txtFHE.Text = "0.0";
      this.txtFHE.TextAlign = HorizontalAlignment.Center;
      // 
      // lblFHE
      // 
      this.lblFHE.Location = new System.Drawing.Point(16, 226);
      this.lblFHE.Name = "lblFHE";
      this.lblFHE.Size = new System.Drawing.Size(80, 16);
      this.lblFHE.TabIndex = 68;
      this.lblFHE.Text = "FHE (";
      this.lblFHE.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtC
      // 
      this.txtC.Location = new System.Drawing.Point(280, 162);
      this.txtC.Name = "txtC";
      this.txtC.ReadOnly = true;
      this.txtC.Size = new System.Drawing.Size(100, 20);
      this.txtC.TabIndex = 67;
      this.txtC.Text = "0.0";
      this.txtC.TextAlign = HorizontalAlignment.Center;
      // 
      // lblFXE
      // 
      this.lblFXE.Location = new System.Drawing.Point(16, 194);
      this.lblFXE.Name = "lblFXE";
      this.lblFXE.Size = new System.Drawing.Size(80, 17);
      this.lblFXE.TabIndex = 72;
      this.lblFXE.Text = "FXE (";
      this.lblFXE.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtDOT
      // 
      this.txtDOT.Location = new System.Drawing.Point(280, 130);
      this.txtDOT.Name = "txtDOT";
      this.txtDOT.ReadOnly = true;
      this.txtDOT.Size = new System.Drawing.Size(100, 20);
      this.txtDOT.TabIndex = 71;
      this.txtDOT.Text = "0.0";
      this.txtDOT.TextAlign = HorizontalAlignment.Center;
      // 
      // tabForces
      // 
      this.tabForces.Controls.Add(this.txtLoadFactor);
      this.tabForces.Controls.Add(this.label38);
      this.tabForces.Controls.Add(this.txtTimeStep);
      this.tabForces.Controls.Add(this.label27);
      this.tabForces.Controls.Add(this.txtLoadStep);
      this.tabForces.Controls.Add(this.label22);
      this.tabForces.Controls.Add(this.groupBox1);
      this.tabForces.Location = new System.Drawing.Point(4, 22);
      this.tabForces.Name = "tabForces";
      this.tabForces.Size = new System.Drawing.Size(540, 462);
      this.tabForces.TabIndex = 1;
      this.tabForces.Text = "Forces";
      // 
      // txtLoadFactor
      // 
      this.txtLoadFactor.Location = new System.Drawing.Point(432, 24);
      this.txtLoadFactor.Name = "txtLoadFactor";
      this.txtLoadFactor.Size = new System.Drawing.Size(91, 20);
      this.txtLoadFactor.TabIndex = 97;
      this.txtLoadFactor.Text = "1.0";
      this.txtLoadFactor.TextAlign = HorizontalAlignment.Center;
      // 
      // label38
      // 
      this.label38.Location = new System.Drawing.Point(345, 24);
      this.label38.Name = "label38";
      this.label38.Size = new System.Drawing.Size(81, 16);
      this.label38.TabIndex = 96;
      this.label38.Text = "Load Factor";
      this.label38.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtTimeStep
      // 
      this.txtTimeStep.Location = new System.Drawing.Point(238, 24);
      this.txtTimeStep.Name = "txtTimeStep";
      this.txtTimeStep.ReadOnly = true;
      this.txtTimeStep.Size = new System.Drawing.Size(90, 20);
      this.txtTimeStep.TabIndex = 95;
      this.txtTimeStep.Text = "0.0";
      this.txtTimeStep.TextAlign = HorizontalAlignment.Center;
      // 
      // label27
      // 
      this.label27.Location = new System.Drawing.Point(176, 24);
      this.label27.Name = "label27";
      this.label27.Size = new System.Drawing.Size(64, 16);
      this.label27.TabIndex = 94;
      this.label27.Text = "Time Step";
      this.label27.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtLoadStep
      // 
      this.txtLoadStep.Location = new System.Drawing.Point(80, 24);
      this.txtLoadStep.Name = "txtLoadStep";
      this.txtLoadStep.ReadOnly = true;
      this.txtLoadStep.Size = new System.Drawing.Size(75, 20);
      this.txtLoadStep.TabIndex = 93;
      this.txtLoadStep.Text = "0";
      this.txtLoadStep.TextAlign = HorizontalAlignment.Center;
      // 
      // label22
      // 
      this.label22.Location = new System.Drawing.Point(12, 24);
      this.label22.Name = "label22";
      this.label22.Size = new System.Drawing.Size(64, 16);
      this.label22.TabIndex = 92;
      this.label22.Text = "Load Step";
      this.label22.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.txtMoment2JN);
      this.groupBox1.Controls.Add(this.txtMoment1JN);
      this.groupBox1.Controls.Add(this.label12);
      this.groupBox1.Controls.Add(this.txtMoment2IN);
      this.groupBox1.Controls.Add(this.txtMoment1IN);
      this.groupBox1.Controls.Add(this.txtAxialFwoPJ);
      this.groupBox1.Controls.Add(this.label21);
      this.groupBox1.Controls.Add(this.txtAxialFwoPI);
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
      this.groupBox1.Location = new System.Drawing.Point(8, 56);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(520, 352);
      this.groupBox1.TabIndex = 88;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Forces";
      // 
      // txtMoment2JN
      // 
      this.txtMoment2JN.Location = new System.Drawing.Point(328, 264);
      this.txtMoment2JN.Name = "txtMoment2JN";
      this.txtMoment2JN.Size = new System.Drawing.Size(88, 20);
      this.txtMoment2JN.TabIndex = 32;
      this.txtMoment2JN.Text = "0.0";
      this.txtMoment2JN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtMoment1JN
      // 
      this.txtMoment1JN.Location = new System.Drawing.Point(328, 232);
      this.txtMoment1JN.Name = "txtMoment1JN";
      this.txtMoment1JN.Size = new System.Drawing.Size(88, 20);
      this.txtMoment1JN.TabIndex = 31;
      this.txtMoment1JN.Text = "0.0";
      this.txtMoment1JN.TextAlign = HorizontalAlignment.Center;
      // 
      // label12
      // 
      this.label12.Location = new System.Drawing.Point(248, 24);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(160, 16);
      this.label12.TabIndex = 30;
      this.label12.Text = " Nominal Section Ends";
      this.label12.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // txtMoment2IN
      // 
      this.txtMoment2IN.Location = new System.Drawing.Point(232, 264);
      this.txtMoment2IN.Name = "txtMoment2IN";
      this.txtMoment2IN.Size = new System.Drawing.Size(88, 20);
      this.txtMoment2IN.TabIndex = 27;
      this.txtMoment2IN.Text = "0.0";
      this.txtMoment2IN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtMoment1IN
      // 
      this.txtMoment1IN.Location = new System.Drawing.Point(232, 232);
      this.txtMoment1IN.Name = "txtMoment1IN";
      this.txtMoment1IN.Size = new System.Drawing.Size(88, 20);
      this.txtMoment1IN.TabIndex = 26;
      this.txtMoment1IN.Text = "0.0";
      this.txtMoment1IN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtAxialFwoPJ
      // 
      this.txtAxialFwoPJ.Location = new System.Drawing.Point(424, 72);
      this.txtAxialFwoPJ.Name = "txtAxialFwoPJ";
      this.txtAxialFwoPJ.Size = new System.Drawing.Size(88, 20);
      this.txtAxialFwoPJ.TabIndex = 25;
      this.txtAxialFwoPJ.Text = "0.0";
      this.txtAxialFwoPJ.TextAlign = HorizontalAlignment.Center;
      // 
      // label21
      // 
      this.label21.Location = new System.Drawing.Point(8, 72);
      this.label21.Name = "label21";
      this.label21.Size = new System.Drawing.Size(120, 24);
      this.label21.TabIndex = 24;
      this.label21.Text = "Modified Axial Force (pressure removed)";
      this.label21.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtAxialFwoPI
      // 
      this.txtAxialFwoPI.Location = new System.Drawing.Point(136, 72);
      this.txtAxialFwoPI.Name = "txtAxialFwoPI";
      this.txtAxialFwoPI.Size = new System.Drawing.Size(88, 20);
      this.txtAxialFwoPI.TabIndex = 23;
      this.txtAxialFwoPI.Text = "0.0";
      this.txtAxialFwoPI.TextAlign = HorizontalAlignment.Center;
      // 
      // txtTorsionI
      // 
      this.txtTorsionI.Location = new System.Drawing.Point(136, 200);
      this.txtTorsionI.Name = "txtTorsionI";
      this.txtTorsionI.Size = new System.Drawing.Size(88, 20);
      this.txtTorsionI.TabIndex = 22;
      this.txtTorsionI.Text = "0.0";
      this.txtTorsionI.TextAlign = HorizontalAlignment.Center;
      // 
      // txtMoment2J
      // 
      this.txtMoment2J.Location = new System.Drawing.Point(424, 264);
      this.txtMoment2J.Name = "txtMoment2J";
      this.txtMoment2J.Size = new System.Drawing.Size(88, 20);
      this.txtMoment2J.TabIndex = 21;
      this.txtMoment2J.Text = "0.0";
      this.txtMoment2J.TextAlign = HorizontalAlignment.Center;
      // 
      // lblMomentZ
      // 
      this.lblMomentZ.Location = new System.Drawing.Point(8, 272);
      this.lblMomentZ.Name = "lblMomentZ";
      this.lblMomentZ.Size = new System.Drawing.Size(120, 16);
      this.lblMomentZ.TabIndex = 20;
      this.lblMomentZ.Text = "Moment Z (";
      this.lblMomentZ.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtMoment2I
      // 
      this.txtMoment2I.Location = new System.Drawing.Point(136, 264);
      this.txtMoment2I.Name = "txtMoment2I";
      this.txtMoment2I.Size = new System.Drawing.Size(88, 20);
      this.txtMoment2I.TabIndex = 19;
      this.txtMoment2I.Text = "0.0";
      this.txtMoment2I.TextAlign = HorizontalAlignment.Center;
      // 
      // txtMoment1J
      // 
      this.txtMoment1J.Location = new System.Drawing.Point(424, 232);
      this.txtMoment1J.Name = "txtMoment1J";
      this.txtMoment1J.Size = new System.Drawing.Size(88, 20);
      this.txtMoment1J.TabIndex = 18;
      this.txtMoment1J.Text = "0.0";
      this.txtMoment1J.TextAlign = HorizontalAlignment.Center;
      // 
      // lblMomentY
      // 
      this.lblMomentY.Location = new System.Drawing.Point(8, 240);
      this.lblMomentY.Name = "lblMomentY";
      this.lblMomentY.Size = new System.Drawing.Size(120, 16);
      this.lblMomentY.TabIndex = 17;
      this.lblMomentY.Text = "Moment Y (";
      this.lblMomentY.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtMoment1I
      // 
      this.txtMoment1I.Location = new System.Drawing.Point(136, 232);
      this.txtMoment1I.Name = "txtMoment1I";
      this.txtMoment1I.Size = new System.Drawing.Size(88, 20);
      this.txtMoment1I.TabIndex = 16;
      this.txtMoment1I.Text = "0.0";
      this.txtMoment1I.TextAlign = HorizontalAlignment.Center;
      // 
      // txtTorsionJ
      // 
      this.txtTorsionJ.Location = new System.Drawing.Point(424, 200);
      this.txtTorsionJ.Name = "txtTorsionJ";
      this.txtTorsionJ.Size = new System.Drawing.Size(88, 20);
      this.txtTorsionJ.TabIndex = 15;
      this.txtTorsionJ.Text = "0.0";
      this.txtTorsionJ.TextAlign = HorizontalAlignment.Center;
      // 
      // lblTorsion
      // 
      this.lblTorsion.Location = new System.Drawing.Point(8, 208);
      this.lblTorsion.Name = "lblTorsion";
      this.lblTorsion.Size = new System.Drawing.Size(120, 16);
      this.lblTorsion.TabIndex = 14;
      this.lblTorsion.Text = "Torsion (";
      this.lblTorsion.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtShear2J
      // 
      this.txtShear2J.Location = new System.Drawing.Point(424, 168);
      this.txtShear2J.Name = "txtShear2J";
      this.txtShear2J.Size = new System.Drawing.Size(88, 20);
      this.txtShear2J.TabIndex = 12;
      this.txtShear2J.Text = "0.0";
      this.txtShear2J.TextAlign = HorizontalAlignment.Center;
      // 
      // lblShearZF
      // 
      this.lblShearZF.Location = new System.Drawing.Point(8, 176);
      this.lblShearZF.Name = "lblShearZF";
      this.lblShearZF.Size = new System.Drawing.Size(120, 16);
      this.lblShearZF.TabIndex = 11;
      this.lblShearZF.Text = "Shear Z Force (";
      this.lblShearZF.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtShear2I
      // 
      this.txtShear2I.Location = new System.Drawing.Point(136, 168);
      this.txtShear2I.Name = "txtShear2I";
      this.txtShear2I.Size = new System.Drawing.Size(88, 20);
      this.txtShear2I.TabIndex = 10;
      this.txtShear2I.Text = "0.0";
      this.txtShear2I.TextAlign = HorizontalAlignment.Center;
      // 
      // txtShear1J
      // 
      this.txtShear1J.Location = new System.Drawing.Point(424, 136);
      this.txtShear1J.Name = "txtShear1J";
      this.txtShear1J.Size = new System.Drawing.Size(88, 20);
      this.txtShear1J.TabIndex = 9;
      this.txtShear1J.Text = "0.0";
      this.txtShear1J.TextAlign = HorizontalAlignment.Center;
      // 
      // lblShearYF
      // 
      this.lblShearYF.Location = new System.Drawing.Point(8, 144);
      this.lblShearYF.Name = "lblShearYF";
      this.lblShearYF.Size = new System.Drawing.Size(120, 16);
      this.lblShearYF.TabIndex = 8;
      this.lblShearYF.Text = "Shear Y Force (";
      this.lblShearYF.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtShear1I
      // 
      this.txtShear1I.Location = new System.Drawing.Point(136, 136);
      this.txtShear1I.Name = "txtShear1I";
      this.txtShear1I.Size = new System.Drawing.Size(88, 20);
      this.txtShear1I.TabIndex = 7;
      this.txtShear1I.Text = "0.0";
      this.txtShear1I.TextAlign = HorizontalAlignment.Center;
      // 
      // txtAxialJ
      // 
      this.txtAxialJ.Location = new System.Drawing.Point(424, 104);
      this.txtAxialJ.Name = "txtAxialJ";
      this.txtAxialJ.ReadOnly = true;
      this.txtAxialJ.Size = new System.Drawing.Size(88, 20);
      this.txtAxialJ.TabIndex = 6;
      this.txtAxialJ.Text = "0.0";
      this.txtAxialJ.TextAlign = HorizontalAlignment.Center;
      // 
      // lblAxialF
      // 
      this.lblAxialF.Location = new System.Drawing.Point(8, 112);
      this.lblAxialF.Name = "lblAxialF";
      this.lblAxialF.Size = new System.Drawing.Size(120, 16);
      this.lblAxialF.TabIndex = 5;
      this.lblAxialF.Text = "CAP Axial Force (";
      this.lblAxialF.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtAxialI
      // 
      this.txtAxialI.Location = new System.Drawing.Point(136, 104);
      this.txtAxialI.Name = "txtAxialI";
      this.txtAxialI.ReadOnly = true;
      this.txtAxialI.Size = new System.Drawing.Size(88, 20);
      this.txtAxialI.TabIndex = 4;
      this.txtAxialI.Text = "0.0";
      this.txtAxialI.TextAlign = HorizontalAlignment.Center;
      // 
      // label3
      // 
      this.label3.Location = new System.Drawing.Point(448, 24);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(40, 16);
      this.label3.TabIndex = 3;
      this.label3.Text = "J End";
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(168, 24);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(40, 16);
      this.label2.TabIndex = 2;
      this.label2.Text = "I End";
      // 
      // tabStress
      // 
      this.tabStress.Controls.Add(this.txtMomentYSIN);
      this.tabStress.Controls.Add(this.txtBendingSIN);
      this.tabStress.Controls.Add(this.txtMomentZSIN);
      this.tabStress.Controls.Add(this.txtTorsionSIN);
      this.tabStress.Controls.Add(this.txtShearSIN);
      this.tabStress.Controls.Add(this.txtAxialSIN);
      this.tabStress.Controls.Add(this.txtEndPSIN);
      this.tabStress.Controls.Add(this.txtMomentYSJN);
      this.tabStress.Controls.Add(this.txtBendingSJN);
      this.tabStress.Controls.Add(this.txtMomentZSJN);
      this.tabStress.Controls.Add(this.txtTorsionSJN);
      this.tabStress.Controls.Add(this.txtShearSJN);
      this.tabStress.Controls.Add(this.txtAxialSJN);
      this.tabStress.Controls.Add(this.txtEndPSJN);
      this.tabStress.Controls.Add(this.label29);
      this.tabStress.Controls.Add(this.chkUseStub);
      this.tabStress.Controls.Add(this.label28);
      this.tabStress.Controls.Add(this.lblHoopS);
      this.tabStress.Controls.Add(this.txtMomentYSI);
      this.tabStress.Controls.Add(this.txtBendingSJ);
      this.tabStress.Controls.Add(this.lblBendingS);
      this.tabStress.Controls.Add(this.txtBendingSI);
      this.tabStress.Controls.Add(this.txtMomentZSJ);
      this.tabStress.Controls.Add(this.lblMomentZS);
      this.tabStress.Controls.Add(this.txtMomentZSI);
      this.tabStress.Controls.Add(this.txtMomentYSJ);
      this.tabStress.Controls.Add(this.lblMomentYS);
      this.tabStress.Controls.Add(this.txtTorsionSJ);
      this.tabStress.Controls.Add(this.lblTorsionS);
      this.tabStress.Controls.Add(this.txtTorsionSI);
      this.tabStress.Controls.Add(this.txtShearSJ);
      this.tabStress.Controls.Add(this.lblShearS);
      this.tabStress.Controls.Add(this.txtShearSI);
      this.tabStress.Controls.Add(this.txtAxialStressJ);
      this.tabStress.Controls.Add(this.lblAxialS);
      this.tabStress.Controls.Add(this.txtAxialSI);
      this.tabStress.Controls.Add(this.txtEndPSJ);
      this.tabStress.Controls.Add(this.txtEndPSI);
      this.tabStress.Controls.Add(this.label5);
      this.tabStress.Controls.Add(this.label6);
      this.tabStress.Location = new System.Drawing.Point(4, 22);
      this.tabStress.Name = "tabStress";
      this.tabStress.Size = new System.Drawing.Size(540, 462);
      this.tabStress.TabIndex = 4;
      this.tabStress.Text = "Stress";
      // 
      // txtMomentYSIN
      // 
      this.txtMomentYSIN.Location = new System.Drawing.Point(248, 216);
      this.txtMomentYSIN.Name = "txtMomentYSIN";
      this.txtMomentYSIN.ReadOnly = true;
      this.txtMomentYSIN.Size = new System.Drawing.Size(88, 20);
      this.txtMomentYSIN.TabIndex = 126;
      this.txtMomentYSIN.Text = "0.0";
      this.txtMomentYSIN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtBendingSIN
      // 
      this.txtBendingSIN.Location = new System.Drawing.Point(248, 280);
      this.txtBendingSIN.Name = "txtBendingSIN";
      this.txtBendingSIN.ReadOnly = true;
      this.txtBendingSIN.Size = new System.Drawing.Size(88, 20);
      this.txtBendingSIN.TabIndex = 125;
      this.txtBendingSIN.Text = "0.0";
      this.txtBendingSIN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtMomentZSIN
      // 
      this.txtMomentZSIN.Location = new System.Drawing.Point(248, 248);
      this.txtMomentZSIN.Name = "txtMomentZSIN";
      this.txtMomentZSIN.ReadOnly = true;
      this.txtMomentZSIN.Size = new System.Drawing.Size(88, 20);
      this.txtMomentZSIN.TabIndex = 124;
      this.txtMomentZSIN.Text = "0.0";
      this.txtMomentZSIN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtTorsionSIN
      // 
      this.txtTorsionSIN.Location = new System.Drawing.Point(248, 184);
      this.txtTorsionSIN.Name = "txtTorsionSIN";
      this.txtTorsionSIN.ReadOnly = true;
      this.txtTorsionSIN.Size = new System.Drawing.Size(88, 20);
      this.txtTorsionSIN.TabIndex = 123;
      this.txtTorsionSIN.Text = "0.0";
      this.txtTorsionSIN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtShearSIN
      // 
      this.txtShearSIN.Location = new System.Drawing.Point(248, 152);
      this.txtShearSIN.Name = "txtShearSIN";
      this.txtShearSIN.ReadOnly = true;
      this.txtShearSIN.Size = new System.Drawing.Size(88, 20);
      this.txtShearSIN.TabIndex = 122;
      this.txtShearSIN.Text = "0.0";
      this.txtShearSIN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtAxialSIN
      // 
      this.txtAxialSIN.Location = new System.Drawing.Point(248, 120);
      this.txtAxialSIN.Name = "txtAxialSIN";
      this.txtAxialSIN.ReadOnly = true;
      this.txtAxialSIN.Size = new System.Drawing.Size(88, 20);
      this.txtAxialSIN.TabIndex = 121;
      this.txtAxialSIN.Text = "0.0";
      this.txtAxialSIN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtEndPSIN
      // 
      this.txtEndPSIN.Location = new System.Drawing.Point(248, 88);
      this.txtEndPSIN.Name = "txtEndPSIN";
      this.txtEndPSIN.ReadOnly = true;
      this.txtEndPSIN.Size = new System.Drawing.Size(88, 20);
      this.txtEndPSIN.TabIndex = 120;
      this.txtEndPSIN.Text = "0.0";
      this.txtEndPSIN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtMomentYSJN
      // 
      this.txtMomentYSJN.Location = new System.Drawing.Point(344, 216);
      this.txtMomentYSJN.Name = "txtMomentYSJN";
      this.txtMomentYSJN.ReadOnly = true;
      this.txtMomentYSJN.Size = new System.Drawing.Size(88, 20);
      this.txtMomentYSJN.TabIndex = 119;
      this.txtMomentYSJN.Text = "0.0";
      this.txtMomentYSJN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtBendingSJN
      // 
      this.txtBendingSJN.Location = new System.Drawing.Point(344, 280);
      this.txtBendingSJN.Name = "txtBendingSJN";
      this.txtBendingSJN.ReadOnly = true;
      this.txtBendingSJN.Size = new System.Drawing.Size(88, 20);
      this.txtBendingSJN.TabIndex = 118;
      this.txtBendingSJN.Text = "0.0";
      this.txtBendingSJN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtMomentZSJN
      // 
      this.txtMomentZSJN.Location = new System.Drawing.Point(344, 248);
      this.txtMomentZSJN.Name = "txtMomentZSJN";
      this.txtMomentZSJN.ReadOnly = true;
      this.txtMomentZSJN.Size = new System.Drawing.Size(88, 20);
      this.txtMomentZSJN.TabIndex = 117;
      this.txtMomentZSJN.Text = "0.0";
      this.txtMomentZSJN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtTorsionSJN
      // 
      this.txtTorsionSJN.Location = new System.Drawing.Point(344, 184);
      this.txtTorsionSJN.Name = "txtTorsionSJN";
      this.txtTorsionSJN.ReadOnly = true;
      this.txtTorsionSJN.Size = new System.Drawing.Size(88, 20);
      this.txtTorsionSJN.TabIndex = 116;
      this.txtTorsionSJN.Text = "0.0";
      this.txtTorsionSJN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtShearSJN
      // 
      this.txtShearSJN.Location = new System.Drawing.Point(344, 152);
      this.txtShearSJN.Name = "txtShearSJN";
      this.txtShearSJN.ReadOnly = true;
      this.txtShearSJN.Size = new System.Drawing.Size(88, 20);
      this.txtShearSJN.TabIndex = 115;
      this.txtShearSJN.Text = "0.0";
      this.txtShearSJN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtAxialSJN
      // 
      this.txtAxialSJN.Location = new System.Drawing.Point(344, 120);
      this.txtAxialSJN.Name = "txtAxialSJN";
      this.txtAxialSJN.ReadOnly = true;
      this.txtAxialSJN.Size = new System.Drawing.Size(88, 20);
      this.txtAxialSJN.TabIndex = 114;
      this.txtAxialSJN.Text = "0.0";
      this.txtAxialSJN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtEndPSJN
      // 
      this.txtEndPSJN.Location = new System.Drawing.Point(344, 88);
      this.txtEndPSJN.Name = "txtEndPSJN";
      this.txtEndPSJN.ReadOnly = true;
      this.txtEndPSJN.Size = new System.Drawing.Size(88, 20);
      this.txtEndPSJN.TabIndex = 113;
      this.txtEndPSJN.Text = "0.0";
      this.txtEndPSJN.TextAlign = HorizontalAlignment.Center;
      // 
      // label29
      // 
      this.label29.Location = new System.Drawing.Point(256, 48);
      this.label29.Name = "label29";
      this.label29.Size = new System.Drawing.Size(160, 16);
      this.label29.TabIndex = 112;
      this.label29.Text = " Nominal Section Ends";
      this.label29.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // chkUseStub
      // 
      this.chkUseStub.Location = new System.Drawing.Point(24, 16);
      this.chkUseStub.Name = "chkUseStub";
      this.chkUseStub.Size = new System.Drawing.Size(512, 24);
      this.chkUseStub.TabIndex = 111;
      this.chkUseStub.Text = "Include stub/can for member check (otherwise diameter, thickness, and Fy of stubs" +
          " are ignored)";
      this.chkUseStub.CheckedChanged += new System.EventHandler(this.chkUseStub_CheckedChanged);
      // 
      // label28
      // 
      this.label28.Location = new System.Drawing.Point(16, 328);
      this.label28.Name = "label28";
      this.label28.Size = new System.Drawing.Size(504, 47);
      this.label28.TabIndex = 42;
      this.label28.Text = "*Note: Hoop Stress is calculated conservatively using the water head based on the" +
          " wave crest. Negative values occur when its internal pressure is larger than its" +
          " external pressure.";
      // 
      // lblHoopS
      // 
      this.lblHoopS.Location = new System.Drawing.Point(8, 88);
      this.lblHoopS.Name = "lblHoopS";
      this.lblHoopS.Size = new System.Drawing.Size(120, 16);
      this.lblHoopS.TabIndex = 41;
      this.lblHoopS.Text = "Hoop Stress* (";
      this.lblHoopS.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtMomentYSI
      // 
      this.txtMomentYSI.Location = new System.Drawing.Point(144, 216);
      this.txtMomentYSI.Name = "txtMomentYSI";
      this.txtMomentYSI.ReadOnly = true;
      this.txtMomentYSI.Size = new System.Drawing.Size(88, 20);
      this.txtMomentYSI.TabIndex = 40;
      this.txtMomentYSI.Text = "0.0";
      this.txtMomentYSI.TextAlign = HorizontalAlignment.Center;
      // 
      // txtBendingSJ
      // 
      this.txtBendingSJ.Location = new System.Drawing.Point(448, 280);
      this.txtBendingSJ.Name = "txtBendingSJ";
      this.txtBendingSJ.ReadOnly = true;
      this.txtBendingSJ.Size = new System.Drawing.Size(88, 20);
      this.txtBendingSJ.TabIndex = 39;
      this.txtBendingSJ.Text = "0.0";
      this.txtBendingSJ.TextAlign = HorizontalAlignment.Center;
      // 
      // lblBendingS
      // 
      this.lblBendingS.Location = new System.Drawing.Point(8, 280);
      this.lblBendingS.Name = "lblBendingS";
      this.lblBendingS.Size = new System.Drawing.Size(128, 16);
      this.lblBendingS.TabIndex = 38;
      this.lblBendingS.Text = "Bending Stress (";
      this.lblBendingS.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtBendingSI
      // 
      this.txtBendingSI.Location = new System.Drawing.Point(144, 280);
      this.txtBendingSI.Name = "txtBendingSI";
      this.txtBendingSI.ReadOnly = true;
      this.txtBendingSI.Size = new System.Drawing.Size(88, 20);
      this.txtBendingSI.TabIndex = 37;
      this.txtBendingSI.Text = "0.0";
      this.txtBendingSI.TextAlign = HorizontalAlignment.Center;
      // 
      // txtMomentZSJ
      // 
      this.txtMomentZSJ.Location = new System.Drawing.Point(448, 248);
      this.txtMomentZSJ.Name = "txtMomentZSJ";
      this.txtMomentZSJ.ReadOnly = true;
      this.txtMomentZSJ.Size = new System.Drawing.Size(88, 20);
      this.txtMomentZSJ.TabIndex = 36;
      this.txtMomentZSJ.Text = "0.0";
      this.txtMomentZSJ.TextAlign = HorizontalAlignment.Center;
      // 
      // lblMomentZS
      // 
      this.lblMomentZS.Location = new System.Drawing.Point(8, 248);
      this.lblMomentZS.Name = "lblMomentZS";
      this.lblMomentZS.Size = new System.Drawing.Size(136, 16);
      this.lblMomentZS.TabIndex = 35;
      this.lblMomentZS.Text = "Moment Z Stress (";
      this.lblMomentZS.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtMomentZSI
      // 
      this.txtMomentZSI.Location = new System.Drawing.Point(144, 248);
      this.txtMomentZSI.Name = "txtMomentZSI";
      this.txtMomentZSI.ReadOnly = true;
      this.txtMomentZSI.Size = new System.Drawing.Size(88, 20);
      this.txtMomentZSI.TabIndex = 34;
      this.txtMomentZSI.Text = "0.0";
      this.txtMomentZSI.TextAlign = HorizontalAlignment.Center;
      // 
      // txtMomentYSJ
      // 
      this.txtMomentYSJ.Location = new System.Drawing.Point(448, 216);
      this.txtMomentYSJ.Name = "txtMomentYSJ";
      this.txtMomentYSJ.ReadOnly = true;
      this.txtMomentYSJ.Size = new System.Drawing.Size(88, 20);
      this.txtMomentYSJ.TabIndex = 33;
      this.txtMomentYSJ.Text = "0.0";
      this.txtMomentYSJ.TextAlign = HorizontalAlignment.Center;
      // 
      // lblMomentYS
      // 
      this.lblMomentYS.Location = new System.Drawing.Point(8, 216);
      this.lblMomentYS.Name = "lblMomentYS";
      this.lblMomentYS.Size = new System.Drawing.Size(136, 16);
      this.lblMomentYS.TabIndex = 32;
      this.lblMomentYS.Text = "Moment Y Stress (";
      this.lblMomentYS.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtTorsionSJ
      // 
      this.txtTorsionSJ.Location = new System.Drawing.Point(448, 184);
      this.txtTorsionSJ.Name = "txtTorsionSJ";
      this.txtTorsionSJ.ReadOnly = true;
      this.txtTorsionSJ.Size = new System.Drawing.Size(88, 20);
      this.txtTorsionSJ.TabIndex = 31;
      this.txtTorsionSJ.Text = "0.0";
      this.txtTorsionSJ.TextAlign = HorizontalAlignment.Center;
      // 
      // lblTorsionS
      // 
      this.lblTorsionS.Location = new System.Drawing.Point(8, 184);
      this.lblTorsionS.Name = "lblTorsionS";
      this.lblTorsionS.Size = new System.Drawing.Size(120, 16);
      this.lblTorsionS.TabIndex = 30;
      this.lblTorsionS.Text = "Torsion Stress (";
      this.lblTorsionS.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtTorsionSI
      // 
      this.txtTorsionSI.Location = new System.Drawing.Point(144, 184);
      this.txtTorsionSI.Name = "txtTorsionSI";
      this.txtTorsionSI.ReadOnly = true;
      this.txtTorsionSI.Size = new System.Drawing.Size(88, 20);
      this.txtTorsionSI.TabIndex = 29;
      this.txtTorsionSI.Text = "0.0";
      this.txtTorsionSI.TextAlign = HorizontalAlignment.Center;
      // 
      // txtShearSJ
      // 
      this.txtShearSJ.Location = new System.Drawing.Point(448, 152);
      this.txtShearSJ.Name = "txtShearSJ";
      this.txtShearSJ.ReadOnly = true;
      this.txtShearSJ.Size = new System.Drawing.Size(88, 20);
      this.txtShearSJ.TabIndex = 28;
      this.txtShearSJ.Text = "0.0";
      this.txtShearSJ.TextAlign = HorizontalAlignment.Center;
      // 
      // lblShearS
      // 
      this.lblShearS.Location = new System.Drawing.Point(8, 152);
      this.lblShearS.Name = "lblShearS";
      this.lblShearS.Size = new System.Drawing.Size(120, 16);
      this.lblShearS.TabIndex = 27;
      this.lblShearS.Text = "Shear Stress (";
      this.lblShearS.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtShearSI
      // 
      this.txtShearSI.Location = new System.Drawing.Point(144, 152);
      this.txtShearSI.Name = "txtShearSI";
      this.txtShearSI.ReadOnly = true;
      this.txtShearSI.Size = new System.Drawing.Size(88, 20);
      this.txtShearSI.TabIndex = 26;
      this.txtShearSI.Text = "0.0";
      this.txtShearSI.TextAlign = HorizontalAlignment.Center;
      // 
      // txtAxialStressJ
      // 
      this.txtAxialStressJ.Location = new System.Drawing.Point(448, 120);
      this.txtAxialStressJ.Name = "txtAxialStressJ";
      this.txtAxialStressJ.ReadOnly = true;
      this.txtAxialStressJ.Size = new System.Drawing.Size(88, 20);
      this.txtAxialStressJ.TabIndex = 25;
      this.txtAxialStressJ.Text = "0.0";
      this.txtAxialStressJ.TextAlign = HorizontalAlignment.Center;
      // 
      // lblAxialS
      // 
      this.lblAxialS.Location = new System.Drawing.Point(8, 120);
      this.lblAxialS.Name = "lblAxialS";
      this.lblAxialS.Size = new System.Drawing.Size(120, 16);
      this.lblAxialS.TabIndex = 24;
      this.lblAxialS.Text = "Axial Stress (";
      this.lblAxialS.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtAxialSI
      // 
      this.txtAxialSI.Location = new System.Drawing.Point(144, 120);
      this.txtAxialSI.Name = "txtAxialSI";
      this.txtAxialSI.ReadOnly = true;
      this.txtAxialSI.Size = new System.Drawing.Size(88, 20);
      this.txtAxialSI.TabIndex = 23;
      this.txtAxialSI.Text = "0.0";
      this.txtAxialSI.TextAlign = HorizontalAlignment.Center;
      // 
      // txtEndPSJ
      // 
      this.txtEndPSJ.Location = new System.Drawing.Point(448, 88);
      this.txtEndPSJ.Name = "txtEndPSJ";
      this.txtEndPSJ.ReadOnly = true;
      this.txtEndPSJ.Size = new System.Drawing.Size(88, 20);
      this.txtEndPSJ.TabIndex = 11;
      this.txtEndPSJ.Text = "0.0";
      this.txtEndPSJ.TextAlign = HorizontalAlignment.Center;
      // 
      // txtEndPSI
      // 
      this.txtEndPSI.Location = new System.Drawing.Point(144, 88);
      this.txtEndPSI.Name = "txtEndPSI";
      this.txtEndPSI.ReadOnly = true;
      this.txtEndPSI.Size = new System.Drawing.Size(88, 20);
      this.txtEndPSI.TabIndex = 9;
      this.txtEndPSI.Text = "0.0";
      this.txtEndPSI.TextAlign = HorizontalAlignment.Center;
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point(464, 48);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(40, 16);
      this.label5.TabIndex = 8;
      this.label5.Text = "J End";
      // 
      // label6
      // 
      this.label6.Location = new System.Drawing.Point(176, 48);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(40, 16);
      this.label6.TabIndex = 7;
      this.label6.Text = "I End";
      // 
      // tabIRValues
      // 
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
      this.tabIRValues.Controls.Add(this.label15);
      this.tabIRValues.Controls.Add(this.txtMaxIRI);
      this.tabIRValues.Controls.Add(this.cmbCode);
      this.tabIRValues.Controls.Add(this.label14);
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
      this.tabIRValues.Size = new System.Drawing.Size(540, 462);
      this.tabIRValues.TabIndex = 3;
      this.tabIRValues.Text = "UR Values";
      // 
      // txtIR5JN
      // 
      this.txtIR5JN.Location = new System.Drawing.Point(342, 198);
      this.txtIR5JN.Name = "txtIR5JN";
      this.txtIR5JN.ReadOnly = true;
      this.txtIR5JN.Size = new System.Drawing.Size(87, 20);
      this.txtIR5JN.TabIndex = 150;
      this.txtIR5JN.Text = "0.0";
      this.txtIR5JN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIR5IN
      // 
      this.txtIR5IN.Location = new System.Drawing.Point(245, 198);
      this.txtIR5IN.Name = "txtIR5IN";
      this.txtIR5IN.ReadOnly = true;
      this.txtIR5IN.Size = new System.Drawing.Size(88, 20);
      this.txtIR5IN.TabIndex = 149;
      this.txtIR5IN.Text = "0.0";
      this.txtIR5IN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIR5J
      // 
      this.txtIR5J.Location = new System.Drawing.Point(445, 198);
      this.txtIR5J.Name = "txtIR5J";
      this.txtIR5J.ReadOnly = true;
      this.txtIR5J.Size = new System.Drawing.Size(88, 20);
      this.txtIR5J.TabIndex = 148;
      this.txtIR5J.Text = "0.0";
      this.txtIR5J.TextAlign = HorizontalAlignment.Center;
      // 
      // lblIR5
      // 
      this.lblIR5.Location = new System.Drawing.Point(8, 198);
      this.lblIR5.Name = "lblIR5";
      this.lblIR5.Size = new System.Drawing.Size(133, 17);
      this.lblIR5.TabIndex = 147;
      this.lblIR5.Text = "UR5 (";
      this.lblIR5.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtIR5I
      // 
      this.txtIR5I.Location = new System.Drawing.Point(149, 198);
      this.txtIR5I.Name = "txtIR5I";
      this.txtIR5I.ReadOnly = true;
      this.txtIR5I.Size = new System.Drawing.Size(88, 20);
      this.txtIR5I.TabIndex = 146;
      this.txtIR5I.Text = "0.0";
      this.txtIR5I.TextAlign = HorizontalAlignment.Center;
      // 
      // label30
      // 
      this.label30.Location = new System.Drawing.Point(253, 45);
      this.label30.Name = "label30";
      this.label30.Size = new System.Drawing.Size(160, 17);
      this.label30.TabIndex = 145;
      this.label30.Text = " Nominal Section Ends";
      this.label30.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // txtMaxIRJN
      // 
      this.txtMaxIRJN.Location = new System.Drawing.Point(342, 389);
      this.txtMaxIRJN.Name = "txtMaxIRJN";
      this.txtMaxIRJN.ReadOnly = true;
      this.txtMaxIRJN.Size = new System.Drawing.Size(87, 20);
      this.txtMaxIRJN.TabIndex = 144;
      this.txtMaxIRJN.Text = "0.0";
      this.txtMaxIRJN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIRH5JN
      // 
      this.txtIRH5JN.Location = new System.Drawing.Point(342, 357);
      this.txtIRH5JN.Name = "txtIRH5JN";
      this.txtIRH5JN.ReadOnly = true;
      this.txtIRH5JN.Size = new System.Drawing.Size(87, 20);
      this.txtIRH5JN.TabIndex = 143;
      this.txtIRH5JN.Text = "0.0";
      this.txtIRH5JN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIRH4JN
      // 
      this.txtIRH4JN.Location = new System.Drawing.Point(342, 325);
      this.txtIRH4JN.Name = "txtIRH4JN";
      this.txtIRH4JN.ReadOnly = true;
      this.txtIRH4JN.Size = new System.Drawing.Size(87, 20);
      this.txtIRH4JN.TabIndex = 142;
      this.txtIRH4JN.Text = "0.0";
      this.txtIRH4JN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIRH3JN
      // 
      this.txtIRH3JN.Location = new System.Drawing.Point(342, 293);
      this.txtIRH3JN.Name = "txtIRH3JN";
      this.txtIRH3JN.ReadOnly = true;
      this.txtIRH3JN.Size = new System.Drawing.Size(87, 20);
      this.txtIRH3JN.TabIndex = 141;
      this.txtIRH3JN.Text = "0.0";
      this.txtIRH3JN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIRH2JN
      // 
      this.txtIRH2JN.Location = new System.Drawing.Point(342, 261);
      this.txtIRH2JN.Name = "txtIRH2JN";
      this.txtIRH2JN.ReadOnly = true;
      this.txtIRH2JN.Size = new System.Drawing.Size(87, 20);
      this.txtIRH2JN.TabIndex = 140;
      this.txtIRH2JN.Text = "0.0";
      this.txtIRH2JN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIRH1JN
      // 
      this.txtIRH1JN.Location = new System.Drawing.Point(342, 229);
      this.txtIRH1JN.Name = "txtIRH1JN";
      this.txtIRH1JN.ReadOnly = true;
      this.txtIRH1JN.Size = new System.Drawing.Size(87, 20);
      this.txtIRH1JN.TabIndex = 139;
      this.txtIRH1JN.Text = "0.0";
      this.txtIRH1JN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIR4JN
      // 
      this.txtIR4JN.Location = new System.Drawing.Point(342, 166);
      this.txtIR4JN.Name = "txtIR4JN";
      this.txtIR4JN.ReadOnly = true;
      this.txtIR4JN.Size = new System.Drawing.Size(87, 20);
      this.txtIR4JN.TabIndex = 138;
      this.txtIR4JN.Text = "0.0";
      this.txtIR4JN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIR3JN
      // 
      this.txtIR3JN.Location = new System.Drawing.Point(342, 133);
      this.txtIR3JN.Name = "txtIR3JN";
      this.txtIR3JN.ReadOnly = true;
      this.txtIR3JN.Size = new System.Drawing.Size(87, 20);
      this.txtIR3JN.TabIndex = 137;
      this.txtIR3JN.Text = "0.0";
      this.txtIR3JN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIR2JN
      // 
      this.txtIR2JN.Location = new System.Drawing.Point(342, 101);
      this.txtIR2JN.Name = "txtIR2JN";
      this.txtIR2JN.ReadOnly = true;
      this.txtIR2JN.Size = new System.Drawing.Size(87, 20);
      this.txtIR2JN.TabIndex = 136;
      this.txtIR2JN.Text = "0.0";
      this.txtIR2JN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIR1JN
      // 
      this.txtIR1JN.Location = new System.Drawing.Point(342, 69);
      this.txtIR1JN.Name = "txtIR1JN";
      this.txtIR1JN.ReadOnly = true;
      this.txtIR1JN.Size = new System.Drawing.Size(87, 20);
      this.txtIR1JN.TabIndex = 135;
      this.txtIR1JN.Text = "0.0";
      this.txtIR1JN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtMaxIRIN
      // 
      this.txtMaxIRIN.Location = new System.Drawing.Point(245, 389);
      this.txtMaxIRIN.Name = "txtMaxIRIN";
      this.txtMaxIRIN.ReadOnly = true;
      this.txtMaxIRIN.Size = new System.Drawing.Size(88, 20);
      this.txtMaxIRIN.TabIndex = 134;
      this.txtMaxIRIN.Text = "0.0";
      this.txtMaxIRIN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIRH5IN
      // 
      this.txtIRH5IN.Location = new System.Drawing.Point(245, 357);
      this.txtIRH5IN.Name = "txtIRH5IN";
      this.txtIRH5IN.ReadOnly = true;
      this.txtIRH5IN.Size = new System.Drawing.Size(88, 20);
      this.txtIRH5IN.TabIndex = 133;
      this.txtIRH5IN.Text = "0.0";
      this.txtIRH5IN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIRH4IN
      // 
      this.txtIRH4IN.Location = new System.Drawing.Point(245, 325);
      this.txtIRH4IN.Name = "txtIRH4IN";
      this.txtIRH4IN.ReadOnly = true;
      this.txtIRH4IN.Size = new System.Drawing.Size(88, 20);
      this.txtIRH4IN.TabIndex = 132;
      this.txtIRH4IN.Text = "0.0";
      this.txtIRH4IN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIRH3IN
      // 
      this.txtIRH3IN.Location = new System.Drawing.Point(245, 293);
      this.txtIRH3IN.Name = "txtIRH3IN";
      this.txtIRH3IN.ReadOnly = true;
      this.txtIRH3IN.Size = new System.Drawing.Size(88, 20);
      this.txtIRH3IN.TabIndex = 131;
      this.txtIRH3IN.Text = "0.0";
      this.txtIRH3IN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIRH2IN
      // 
      this.txtIRH2IN.Location = new System.Drawing.Point(245, 261);
      this.txtIRH2IN.Name = "txtIRH2IN";
      this.txtIRH2IN.ReadOnly = true;
      this.txtIRH2IN.Size = new System.Drawing.Size(88, 20);
      this.txtIRH2IN.TabIndex = 130;
      this.txtIRH2IN.Text = "0.0";
      this.txtIRH2IN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIRH1IN
      // 
      this.txtIRH1IN.Location = new System.Drawing.Point(245, 229);
      this.txtIRH1IN.Name = "txtIRH1IN";
      this.txtIRH1IN.ReadOnly = true;
      this.txtIRH1IN.Size = new System.Drawing.Size(88, 20);
      this.txtIRH1IN.TabIndex = 129;
      this.txtIRH1IN.Text = "0.0";
      this.txtIRH1IN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIR4IN
      // 
      this.txtIR4IN.Location = new System.Drawing.Point(245, 166);
      this.txtIR4IN.Name = "txtIR4IN";
      this.txtIR4IN.ReadOnly = true;
      this.txtIR4IN.Size = new System.Drawing.Size(88, 20);
      this.txtIR4IN.TabIndex = 128;
      this.txtIR4IN.Text = "0.0";
      this.txtIR4IN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIR3IN
      // 
      this.txtIR3IN.Location = new System.Drawing.Point(245, 133);
      this.txtIR3IN.Name = "txtIR3IN";
      this.txtIR3IN.ReadOnly = true;
      this.txtIR3IN.Size = new System.Drawing.Size(88, 20);
      this.txtIR3IN.TabIndex = 127;
      this.txtIR3IN.Text = "0.0";
      this.txtIR3IN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIR2IN
      // 
      this.txtIR2IN.Location = new System.Drawing.Point(245, 101);
      this.txtIR2IN.Name = "txtIR2IN";
      this.txtIR2IN.ReadOnly = true;
      this.txtIR2IN.Size = new System.Drawing.Size(88, 20);
      this.txtIR2IN.TabIndex = 126;
      this.txtIR2IN.Text = "0.0";
      this.txtIR2IN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIR1IN
      // 
      this.txtIR1IN.Location = new System.Drawing.Point(245, 69);
      this.txtIR1IN.Name = "txtIR1IN";
      this.txtIR1IN.ReadOnly = true;
      this.txtIR1IN.Size = new System.Drawing.Size(88, 20);
      this.txtIR1IN.TabIndex = 125;
      this.txtIR1IN.Text = "0.0";
      this.txtIR1IN.TextAlign = HorizontalAlignment.Center;
      // 
      // txtMaxIRJ
      // 
      this.txtMaxIRJ.Location = new System.Drawing.Point(445, 389);
      this.txtMaxIRJ.Name = "txtMaxIRJ";
      this.txtMaxIRJ.ReadOnly = true;
      this.txtMaxIRJ.Size = new System.Drawing.Size(88, 20);
      this.txtMaxIRJ.TabIndex = 124;
      this.txtMaxIRJ.Text = "0.0";
      this.txtMaxIRJ.TextAlign = HorizontalAlignment.Center;
      // 
      // label15
      // 
      this.label15.Location = new System.Drawing.Point(8, 389);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(133, 17);
      this.label15.TabIndex = 123;
      this.label15.Text = "Max UR";
      this.label15.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtMaxIRI
      // 
      this.txtMaxIRI.Location = new System.Drawing.Point(149, 389);
      this.txtMaxIRI.Name = "txtMaxIRI";
      this.txtMaxIRI.ReadOnly = true;
      this.txtMaxIRI.Size = new System.Drawing.Size(88, 20);
      this.txtMaxIRI.TabIndex = 122;
      this.txtMaxIRI.Text = "0.0";
      this.txtMaxIRI.TextAlign = HorizontalAlignment.Center;
      // 
      // cmbCode
      // 
      this.cmbCode.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbCode.Items.AddRange(new object[] {
            "API"});
      this.cmbCode.Location = new System.Drawing.Point(128, 8);
      this.cmbCode.MaxDropDownItems = 20;
      this.cmbCode.Name = "cmbCode";
      this.cmbCode.Size = new System.Drawing.Size(328, 21);
      this.cmbCode.TabIndex = 121;
      this.cmbCode.SelectedIndexChanged += new System.EventHandler(this.cmbCode_SelectedIndexChanged);
      // 
      // label14
      // 
      this.label14.Location = new System.Drawing.Point(24, 16);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(96, 16);
      this.label14.TabIndex = 120;
      this.label14.Text = "Code";
      // 
      // txtIRH5J
      // 
      this.txtIRH5J.Location = new System.Drawing.Point(445, 357);
      this.txtIRH5J.Name = "txtIRH5J";
      this.txtIRH5J.ReadOnly = true;
      this.txtIRH5J.Size = new System.Drawing.Size(88, 20);
      this.txtIRH5J.TabIndex = 40;
      this.txtIRH5J.Text = "0.0";
      this.txtIRH5J.TextAlign = HorizontalAlignment.Center;
      // 
      // lblIRH5
      // 
      this.lblIRH5.Location = new System.Drawing.Point(8, 357);
      this.lblIRH5.Name = "lblIRH5";
      this.lblIRH5.Size = new System.Drawing.Size(133, 17);
      this.lblIRH5.TabIndex = 39;
      this.lblIRH5.Text = "URH5 (";
      this.lblIRH5.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtIRH5I
      // 
      this.txtIRH5I.Location = new System.Drawing.Point(149, 357);
      this.txtIRH5I.Name = "txtIRH5I";
      this.txtIRH5I.ReadOnly = true;
      this.txtIRH5I.Size = new System.Drawing.Size(88, 20);
      this.txtIRH5I.TabIndex = 38;
      this.txtIRH5I.Text = "0.0";
      this.txtIRH5I.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIRH4J
      // 
      this.txtIRH4J.Location = new System.Drawing.Point(445, 325);
      this.txtIRH4J.Name = "txtIRH4J";
      this.txtIRH4J.ReadOnly = true;
      this.txtIRH4J.Size = new System.Drawing.Size(88, 20);
      this.txtIRH4J.TabIndex = 37;
      this.txtIRH4J.Text = "0.0";
      this.txtIRH4J.TextAlign = HorizontalAlignment.Center;
      // 
      // lblIRH4
      // 
      this.lblIRH4.Location = new System.Drawing.Point(8, 325);
      this.lblIRH4.Name = "lblIRH4";
      this.lblIRH4.Size = new System.Drawing.Size(133, 17);
      this.lblIRH4.TabIndex = 36;
      this.lblIRH4.Text = "URH4 (";
      this.lblIRH4.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtIRH4I
      // 
      this.txtIRH4I.Location = new System.Drawing.Point(149, 325);
      this.txtIRH4I.Name = "txtIRH4I";
      this.txtIRH4I.ReadOnly = true;
      this.txtIRH4I.Size = new System.Drawing.Size(88, 20);
      this.txtIRH4I.TabIndex = 35;
      this.txtIRH4I.Text = "0.0";
      this.txtIRH4I.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIRH3J
      // 
      this.txtIRH3J.Location = new System.Drawing.Point(445, 293);
      this.txtIRH3J.Name = "txtIRH3J";
      this.txtIRH3J.ReadOnly = true;
      this.txtIRH3J.Size = new System.Drawing.Size(88, 20);
      this.txtIRH3J.TabIndex = 34;
      this.txtIRH3J.Text = "0.0";
      this.txtIRH3J.TextAlign = HorizontalAlignment.Center;
      // 
      // lblIRH3
      // 
      this.lblIRH3.Location = new System.Drawing.Point(8, 293);
      this.lblIRH3.Name = "lblIRH3";
      this.lblIRH3.Size = new System.Drawing.Size(133, 17);
      this.lblIRH3.TabIndex = 33;
      this.lblIRH3.Text = "URH3 (";
      this.lblIRH3.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtIRH3I
      // 
      this.txtIRH3I.Location = new System.Drawing.Point(149, 293);
      this.txtIRH3I.Name = "txtIRH3I";
      this.txtIRH3I.ReadOnly = true;
      this.txtIRH3I.Size = new System.Drawing.Size(88, 20);
      this.txtIRH3I.TabIndex = 32;
      this.txtIRH3I.Text = "0.0";
      this.txtIRH3I.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIRH2J
      // 
      this.txtIRH2J.Location = new System.Drawing.Point(445, 261);
      this.txtIRH2J.Name = "txtIRH2J";
      this.txtIRH2J.ReadOnly = true;
      this.txtIRH2J.Size = new System.Drawing.Size(88, 20);
      this.txtIRH2J.TabIndex = 31;
      this.txtIRH2J.Text = "0.0";
      this.txtIRH2J.TextAlign = HorizontalAlignment.Center;
      // 
      // lblIRH2
      // 
      this.lblIRH2.Location = new System.Drawing.Point(8, 261);
      this.lblIRH2.Name = "lblIRH2";
      this.lblIRH2.Size = new System.Drawing.Size(133, 17);
      this.lblIRH2.TabIndex = 30;
      this.lblIRH2.Text = "URH2 (";
      this.lblIRH2.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtIRH2I
      // 
      this.txtIRH2I.Location = new System.Drawing.Point(149, 261);
      this.txtIRH2I.Name = "txtIRH2I";
      this.txtIRH2I.ReadOnly = true;
      this.txtIRH2I.Size = new System.Drawing.Size(88, 20);
      this.txtIRH2I.TabIndex = 29;
      this.txtIRH2I.Text = "0.0";
      this.txtIRH2I.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIRH1J
      // 
      this.txtIRH1J.Location = new System.Drawing.Point(445, 229);
      this.txtIRH1J.Name = "txtIRH1J";
      this.txtIRH1J.ReadOnly = true;
      this.txtIRH1J.Size = new System.Drawing.Size(88, 20);
      this.txtIRH1J.TabIndex = 28;
      this.txtIRH1J.Text = "0.0";
      this.txtIRH1J.TextAlign = HorizontalAlignment.Center;
      // 
      // lblIRH1
      // 
      this.lblIRH1.Location = new System.Drawing.Point(8, 229);
      this.lblIRH1.Name = "lblIRH1";
      this.lblIRH1.Size = new System.Drawing.Size(133, 17);
      this.lblIRH1.TabIndex = 27;
      this.lblIRH1.Text = "URH1 (";
      this.lblIRH1.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtIRH1I
      // 
      this.txtIRH1I.Location = new System.Drawing.Point(149, 229);
      this.txtIRH1I.Name = "txtIRH1I";
      this.txtIRH1I.ReadOnly = true;
      this.txtIRH1I.Size = new System.Drawing.Size(88, 20);
      this.txtIRH1I.TabIndex = 26;
      this.txtIRH1I.Text = "0.0";
      this.txtIRH1I.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIR4J
      // 
      this.txtIR4J.Location = new System.Drawing.Point(445, 166);
      this.txtIR4J.Name = "txtIR4J";
      this.txtIR4J.ReadOnly = true;
      this.txtIR4J.Size = new System.Drawing.Size(88, 20);
      this.txtIR4J.TabIndex = 25;
      this.txtIR4J.Text = "0.0";
      this.txtIR4J.TextAlign = HorizontalAlignment.Center;
      // 
      // lblIR4
      // 
      this.lblIR4.Location = new System.Drawing.Point(8, 166);
      this.lblIR4.Name = "lblIR4";
      this.lblIR4.Size = new System.Drawing.Size(133, 17);
      this.lblIR4.TabIndex = 24;
      this.lblIR4.Text = "UR4 (";
      this.lblIR4.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtIR4I
      // 
      this.txtIR4I.Location = new System.Drawing.Point(149, 166);
      this.txtIR4I.Name = "txtIR4I";
      this.txtIR4I.ReadOnly = true;
      this.txtIR4I.Size = new System.Drawing.Size(88, 20);
      this.txtIR4I.TabIndex = 23;
      this.txtIR4I.Text = "0.0";
      this.txtIR4I.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIR3J
      // 
      this.txtIR3J.Location = new System.Drawing.Point(445, 133);
      this.txtIR3J.Name = "txtIR3J";
      this.txtIR3J.ReadOnly = true;
      this.txtIR3J.Size = new System.Drawing.Size(88, 20);
      this.txtIR3J.TabIndex = 22;
      this.txtIR3J.Text = "0.0";
      this.txtIR3J.TextAlign = HorizontalAlignment.Center;
      // 
      // lblIR3
      // 
      this.lblIR3.Location = new System.Drawing.Point(8, 133);
      this.lblIR3.Name = "lblIR3";
      this.lblIR3.Size = new System.Drawing.Size(133, 17);
      this.lblIR3.TabIndex = 21;
      this.lblIR3.Text = "UR3 (";
      this.lblIR3.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtIR3I
      // 
      this.txtIR3I.Location = new System.Drawing.Point(149, 133);
      this.txtIR3I.Name = "txtIR3I";
      this.txtIR3I.ReadOnly = true;
      this.txtIR3I.Size = new System.Drawing.Size(88, 20);
      this.txtIR3I.TabIndex = 20;
      this.txtIR3I.Text = "0.0";
      this.txtIR3I.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIR2J
      // 
      this.txtIR2J.Location = new System.Drawing.Point(445, 101);
      this.txtIR2J.Name = "txtIR2J";
      this.txtIR2J.ReadOnly = true;
      this.txtIR2J.Size = new System.Drawing.Size(88, 20);
      this.txtIR2J.TabIndex = 19;
      this.txtIR2J.Text = "0.0";
      this.txtIR2J.TextAlign = HorizontalAlignment.Center;
      // 
      // lblIR2
      // 
      this.lblIR2.Location = new System.Drawing.Point(8, 101);
      this.lblIR2.Name = "lblIR2";
      this.lblIR2.Size = new System.Drawing.Size(133, 17);
      this.lblIR2.TabIndex = 18;
      this.lblIR2.Text = "UR2 (";
      this.lblIR2.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtIR2I
      // 
      this.txtIR2I.Location = new System.Drawing.Point(149, 101);
      this.txtIR2I.Name = "txtIR2I";
      this.txtIR2I.ReadOnly = true;
      this.txtIR2I.Size = new System.Drawing.Size(88, 20);
      this.txtIR2I.TabIndex = 17;
      this.txtIR2I.Text = "0.0";
      this.txtIR2I.TextAlign = HorizontalAlignment.Center;
      // 
      // txtIR1J
      // 
      this.txtIR1J.Location = new System.Drawing.Point(445, 69);
      this.txtIR1J.Name = "txtIR1J";
      this.txtIR1J.ReadOnly = true;
      this.txtIR1J.Size = new System.Drawing.Size(88, 20);
      this.txtIR1J.TabIndex = 16;
      this.txtIR1J.Text = "0.0";
      this.txtIR1J.TextAlign = HorizontalAlignment.Center;
      // 
      // lblIR1
      // 
      this.lblIR1.Location = new System.Drawing.Point(8, 69);
      this.lblIR1.Name = "lblIR1";
      this.lblIR1.Size = new System.Drawing.Size(133, 17);
      this.lblIR1.TabIndex = 15;
      this.lblIR1.Text = "UR1 (";
      this.lblIR1.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // txtIR1I
      // 
      this.txtIR1I.Location = new System.Drawing.Point(149, 69);
      this.txtIR1I.Name = "txtIR1I";
      this.txtIR1I.ReadOnly = true;
      this.txtIR1I.Size = new System.Drawing.Size(88, 20);
      this.txtIR1I.TabIndex = 14;
      this.txtIR1I.Text = "0.0";
      this.txtIR1I.TextAlign = HorizontalAlignment.Center;
      // 
      // label8
      // 
      this.label8.Location = new System.Drawing.Point(469, 45);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(40, 17);
      this.label8.TabIndex = 13;
      this.label8.Text = "J End";
      // 
      // label9
      // 
      this.label9.Location = new System.Drawing.Point(182, 45);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(40, 17);
      this.label9.TabIndex = 12;
      this.label9.Text = "I End";
      // 
      // cmbMember
      // 
      this.cmbMember.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      this.cmbMember.AutoCompleteSource = AutoCompleteSource.ListItems;
      this.cmbMember.DropDownStyle = ComboBoxStyle.DropDownList;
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
      this.btnApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.btnApply.DialogResult = DialogResult.Cancel;
      this.btnApply.Location = new System.Drawing.Point(224, 537);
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
      this.nudLoadStep.TextAlign = HorizontalAlignment.Center;
      this.nudLoadStep.ValueChanged += new System.EventHandler(this.nudLoadStep_ValueChanged);
      // 
      // label39
      // 
      this.label39.Location = new System.Drawing.Point(216, 8);
      this.label39.Name = "label39";
      this.label39.Size = new System.Drawing.Size(64, 16);
      this.label39.TabIndex = 91;
      this.label39.Text = "Load Step";
      this.label39.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // FrmMemberCodeCheck
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.CancelButton = this.btnApply;
      this.ClientSize = new System.Drawing.Size(564, 574);
      this.Controls.Add(this.lblLoadDescription);
      this.Controls.Add(this.tabIR);
      this.Controls.Add(this.cmbMember);
      this.Controls.Add(this.btnMember);
      this.Controls.Add(this.btnApply);
      this.Controls.Add(this.nudLoadStep);
      this.Controls.Add(this.label39);
      this.Name = "FrmMemberCodeCheck";
      this.Text = "Individual Member Code Check (API RP2A)";
      this.Load += new System.EventHandler(this.FrmMemberCodeCheck_Load);
      this.tabIR.ResumeLayout(false);
      this.tabParameters.ResumeLayout(false);
      this.tabParameters.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.grpCase.ResumeLayout(false);
      this.grpCase.PerformLayout();
      this.tabProperties.ResumeLayout(false);
      this.tabProperties.PerformLayout();
      this.groupBox4.ResumeLayout(false);
      this.groupBox4.PerformLayout();
      this.tabCalculated.ResumeLayout(false);
      this.tabCalculated.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.tabForces.ResumeLayout(false);
      this.tabForces.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.tabStress.ResumeLayout(false);
      this.tabStress.PerformLayout();
      this.tabIRValues.ResumeLayout(false);
      this.tabIRValues.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudLoadStep)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
