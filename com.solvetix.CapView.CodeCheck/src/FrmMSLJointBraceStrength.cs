/*
 * Shows one joint at a time, as a chord and one brace at a code-check node, with their geometry,
 * classification and forces at a chosen load step, and writes typed joint strengths back to a
 * member. On load it reads the stored joint overrides, completes the unit labels, sets the
 * load-step range and fills the hydro fields. It then selects the first node, which runs the node,
 * chord and brace handlers in turn. The brace handler shows the brace, loads forces through
 * SetLoadData and finally calls Process. The handlers share Joint, Chord, Brace and JntUpdates.
 * View Joint saves the model's visibility and selection states in two lists, which Restore View
 * and Dispose put back.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.CodeCheck {
    /// <summary>
    /// Joint, node, maxLoadStep, LoadStepTime, lastLoadStep, PJF, SetForces and InitializeData are
    /// inherited. GetHydroParametersFromScreen overrides a base hook, so base code that calls it
    /// gets this form's screen values.
    /// </summary>
    public class FrmMSLJointBraceStrength : FrmJointCodeCheckFatigue {
        private NumericUpDown nudLoadStep;
        private Label label39;
        private TabControl tabIR;
        private TabPage tabParameters;
        private GroupBox groupBox2;
        private Button btnResetHydro;
        private Label lblMudline;
        private TextBox txtMudline;
        private Label lblWaterDepth;
        private TextBox txtWaterSurface;
        private Label lblWaveLength;
        private TextBox txtWaveLength;
        private Label lblWaveHeight;
        private TextBox txtWaveHeight;
        private TextBox txtTimeStep;
        private Label label27;
        private Button btnApply;
        private ComboBox cmbNode;
        private Button btnNode;
        private ComboBox cmbChord;
        private Button btnChord;
        private Button btnChordDefault;
        private ComboBox cmbBrace;
        private Button btnBrace;
        private TabPage tabChord;
        private TabPage tabBrace;
        private TabPage tabClassification;
        private Label label4;
        private Label lblMomentZ;
        private Label lblMomentY;
        private Label label13;
        private Label label5;
        private Label label28;
        private Label label6;
        private Label label31;
        private Label label12;
        private Label label2;
        private Label label8;
        private Label label11;
        private TextBox txtChordFy;
        private TextBox txtChordAxialF;
        private TextBox txtMoment2;
        private TextBox txtMoment1;
        private TextBox txtChordNumber;
        private TextBox txtChordThick;
        private TextBox txtChordOD;
        private TextBox txtAngle;
        private TextBox txtVpOPB;
        private TextBox txtVpIPB;
        private TextBox txtMOPB;
        private TextBox txtMIPB;
        private TextBox txtVpA;
        private TextBox txtBraceNumber;
        private TextBox txtBraceThick;
        private TextBox txtBraceOD;
        private TextBox txtBraceAxialF;
        private TextBox txtGamma;
        private TextBox txtBeta;
        private TextBox txtTau;
        private TextBox txtGap3;
        private TextBox txtGap2;
        private TextBox txtPercentX;
        private TextBox txtPercentK3;
        private TextBox txtPercentT;
        private TextBox txtPercentK2;
        private Label label23;
        private TextBox txtNodeNumber;
        private Label lblChordFy;
        private Label lblChordAF;
        private Label lblChordThick;
        private Label lblChordOD;
        private Label lblVpOPB;
        private Label lblVpIPB;
        private Label lblMOPB;
        private Label lblMIPB;
        private Label lblVpA;
        private Label lblBraceAF;
        private Label lblBraceThick;
        private Label lblBraceOD;
        private Label lblGap2;
        private Label label7;
        private TextBox txtBraceType;
        private Label lblLoadDescription;
        private TabPage tabAllowables;
        private Label label32;
        private TextBox txtTn;
        private TextBox txtCanLength;
        private Label lblCanLength;
        private Label lblTn;
        private Label lblLc;
        private TextBox txtLc;
        private Button btnView;
        private Label lblBraceCapAF;
        private Label lblChordCapAF;
        private TextBox txtCapAxialF;
        private TextBox txtBraceCapAF;
        private System.ComponentModel.Container components = null;
        private Label label30;
        private ComboBox cmbClassificationType;
        private Button btnGapSizes;
        private Button btnRestoreView;
        private TabPage tabStrength;
        private Button btnJtUpdate;
        private ComboBox cmbJtBrace;
        private Button btnJtBrace;
        private GroupBox groupBox3;
        private Label label42;
        private GroupBox grpJtStrength;
        private Label lblOopMoment;
        private Label lblAxial;
        private Label label47;
        private Label lblIpMoment;
        private TextBox txtMyip2;
        private TextBox txtAF2;
        private TextBox txtMyoop2;
        private Label label48;
        private Label label26;
        private TextBox txtAllowable;

        /// <summary>
        /// Assigned in the constructor and first read in the Load handler. It supplies the hydro
        /// defaults for both the reset and the screen read-back, and also the allowable stress
        /// increase factor.
        /// </summary>
        protected FileCodeCheckConfiguration ConfigFile;

        /// <summary>
        /// The designer controls are built before ConfigFile is set. This is harmless because
        /// nothing reads the config until the Load event fires.
        /// </summary>
        public FrmMSLJointBraceStrength(Form parent, FileCodeCheckConfiguration cf, DfEditMacro em)
            : base(parent, em) {
            InitializeComponent();
            ConfigFile = cf;
        }
        /// <summary>
        /// Restoring the model's visibility and selection first means that closing the form also
        /// undoes View Joint. A dispose that comes from the finalizer, with disposing false, skips
        /// both the restore and the component cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                RestoreOriginalAttributes();
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// The six tabs sit in tabIR. Done is both the form's CancelButton and a Cancel
        /// DialogResult button, so Escape goes through the same click handler. Every unit label
        /// here ends with an open parenthesis that the Load handler completes. Among the combos,
        /// only cmbNode, cmbChord, cmbBrace, cmbJtBrace and cmbClassificationType have handlers
        /// attached, along with the spinner.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMSLJointBraceStrength));
            cmbNode = new ComboBox();
            btnNode = new Button();
            nudLoadStep = new NumericUpDown();
            label39 = new Label();
            tabIR = new TabControl();
            tabParameters = new TabPage();
            label26 = new Label();
            txtAllowable = new TextBox();
            txtNodeNumber = new TextBox();
            label23 = new Label();
            groupBox2 = new GroupBox();
            btnResetHydro = new Button();
            lblMudline = new Label();
            txtMudline = new TextBox();
            lblWaterDepth = new Label();
            txtWaterSurface = new TextBox();
            lblWaveLength = new Label();
            txtWaveLength = new TextBox();
            lblWaveHeight = new Label();
            txtWaveHeight = new TextBox();
            label27 = new Label();
            txtTimeStep = new TextBox();
            tabChord = new TabPage();
            txtCanLength = new TextBox();
            lblCanLength = new Label();
            txtTn = new TextBox();
            lblTn = new Label();
            lblChordCapAF = new Label();
            txtCapAxialF = new TextBox();
            txtChordFy = new TextBox();
            lblChordFy = new Label();
            lblChordAF = new Label();
            txtChordAxialF = new TextBox();
            lblMomentZ = new Label();
            txtMoment2 = new TextBox();
            lblMomentY = new Label();
            txtMoment1 = new TextBox();
            txtChordNumber = new TextBox();
            label4 = new Label();
            txtChordThick = new TextBox();
            txtChordOD = new TextBox();
            lblChordThick = new Label();
            lblChordOD = new Label();
            tabBrace = new TabPage();
            lblBraceCapAF = new Label();
            txtBraceCapAF = new TextBox();
            txtAngle = new TextBox();
            label12 = new Label();
            lblVpOPB = new Label();
            txtVpOPB = new TextBox();
            lblVpIPB = new Label();
            txtVpIPB = new TextBox();
            lblMOPB = new Label();
            txtMOPB = new TextBox();
            lblMIPB = new Label();
            txtMIPB = new TextBox();
            lblVpA = new Label();
            txtVpA = new TextBox();
            lblBraceAF = new Label();
            txtBraceAxialF = new TextBox();
            txtBraceNumber = new TextBox();
            label13 = new Label();
            txtBraceThick = new TextBox();
            txtBraceOD = new TextBox();
            lblBraceThick = new Label();
            lblBraceOD = new Label();
            tabClassification = new TabPage();
            btnRestoreView = new Button();
            btnGapSizes = new Button();
            label30 = new Label();
            cmbClassificationType = new ComboBox();
            btnView = new Button();
            lblLc = new Label();
            txtLc = new TextBox();
            label32 = new Label();
            label7 = new Label();
            txtBraceType = new TextBox();
            label11 = new Label();
            txtGamma = new TextBox();
            label2 = new Label();
            txtBeta = new TextBox();
            label8 = new Label();
            txtTau = new TextBox();
            txtGap3 = new TextBox();
            lblGap2 = new Label();
            txtGap2 = new TextBox();
            label5 = new Label();
            txtPercentX = new TextBox();
            label28 = new Label();
            txtPercentK3 = new TextBox();
            label6 = new Label();
            txtPercentT = new TextBox();
            label31 = new Label();
            txtPercentK2 = new TextBox();
            tabAllowables = new TabPage();
            tabStrength = new TabPage();
            grpJtStrength = new GroupBox();
            label48 = new Label();
            lblOopMoment = new Label();
            lblAxial = new Label();
            label47 = new Label();
            lblIpMoment = new Label();
            txtMyip2 = new TextBox();
            txtAF2 = new TextBox();
            txtMyoop2 = new TextBox();
            groupBox3 = new GroupBox();
            label42 = new Label();
            btnJtBrace = new Button();
            btnJtUpdate = new Button();
            cmbJtBrace = new ComboBox();
            btnApply = new Button();
            cmbChord = new ComboBox();
            btnChord = new Button();
            btnChordDefault = new Button();
            cmbBrace = new ComboBox();
            btnBrace = new Button();
            lblLoadDescription = new Label();
            ((System.ComponentModel.ISupportInitialize)nudLoadStep).BeginInit();
            tabIR.SuspendLayout();
            tabParameters.SuspendLayout();
            groupBox2.SuspendLayout();
            tabChord.SuspendLayout();
            tabBrace.SuspendLayout();
            tabClassification.SuspendLayout();
            tabStrength.SuspendLayout();
            grpJtStrength.SuspendLayout();
            groupBox3.SuspendLayout();
            base.SuspendLayout();
            // 
            // cmbNode
            // 
            cmbNode.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbNode.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbNode.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbNode.Location = new Point(80, 8);
            cmbNode.MaxDropDownItems = 20;
            cmbNode.Name = "cmbNode";
            cmbNode.Size = new Size(128, 21);
            cmbNode.TabIndex = 93;
            cmbNode.SelectedIndexChanged += new EventHandler(cmbNode_SelectedIndexChanged);
            // 
            // btnNode
            // 
            btnNode.Location = new Point(8, 8);
            btnNode.Name = "btnNode";
            btnNode.Size = new Size(64, 24);
            btnNode.TabIndex = 92;
            btnNode.Text = "Node";
            btnNode.Click += new EventHandler(btnNode_Click);
            // 
            // nudLoadStep
            // 
            nudLoadStep.Location = new Point(296, 8);
            nudLoadStep.Name = "nudLoadStep";
            nudLoadStep.Size = new Size(88, 20);
            nudLoadStep.TabIndex = 94;
            nudLoadStep.TextAlign = HorizontalAlignment.Center;
            nudLoadStep.ValueChanged += new EventHandler(nudLoadStep_ValueChanged);
            // 
            // label39
            // 
            label39.Location = new Point(224, 8);
            label39.Name = "label39";
            label39.Size = new Size(56, 16);
            label39.TabIndex = 95;
            label39.Text = "Load Step";
            label39.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tabIR
            // 
            tabIR.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                                                   | AnchorStyles.Left)
                                                  | AnchorStyles.Right));
            tabIR.Controls.Add(tabParameters);
            tabIR.Controls.Add(tabChord);
            tabIR.Controls.Add(tabBrace);
            tabIR.Controls.Add(tabClassification);
            tabIR.Controls.Add(tabAllowables);
            tabIR.Controls.Add(tabStrength);
            tabIR.Location = new Point(8, 80);
            tabIR.Name = "tabIR";
            tabIR.SelectedIndex = 0;
            tabIR.Size = new Size(490, 424);
            tabIR.TabIndex = 96;
            // 
            // tabParameters
            // 
            tabParameters.Controls.Add(label26);
            tabParameters.Controls.Add(txtAllowable);
            tabParameters.Controls.Add(txtNodeNumber);
            tabParameters.Controls.Add(label23);
            tabParameters.Controls.Add(groupBox2);
            tabParameters.Controls.Add(label27);
            tabParameters.Controls.Add(txtTimeStep);
            tabParameters.Location = new Point(4, 22);
            tabParameters.Name = "tabParameters";
            tabParameters.Size = new Size(496, 398);
            tabParameters.TabIndex = 2;
            tabParameters.Text = "Factors";
            tabParameters.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            label26.Location = new Point(16, 93);
            label26.Name = "label26";
            label26.Size = new Size(184, 22);
            label26.TabIndex = 123;
            label26.Text = "Allowable Stress Increase Factor";
            // 
            // txtAllowable
            // 
            txtAllowable.Location = new Point(216, 93);
            txtAllowable.Name = "txtAllowable";
            txtAllowable.Size = new Size(104, 20);
            txtAllowable.TabIndex = 122;
            txtAllowable.Text = "1.00";
            txtAllowable.TextAlign = HorizontalAlignment.Center;
            // 
            // txtNodeNumber
            // 
            txtNodeNumber.Location = new Point(168, 16);
            txtNodeNumber.Name = "txtNodeNumber";
            txtNodeNumber.ReadOnly = true;
            txtNodeNumber.Size = new Size(120, 20);
            txtNodeNumber.TabIndex = 121;
            txtNodeNumber.Text = "0";
            txtNodeNumber.TextAlign = HorizontalAlignment.Center;
            // 
            // label23
            // 
            label23.Location = new Point(16, 16);
            label23.Name = "label23";
            label23.Size = new Size(120, 16);
            label23.TabIndex = 120;
            label23.Text = "Node SeaStar Number";
            label23.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(btnResetHydro);
            groupBox2.Controls.Add(lblMudline);
            groupBox2.Controls.Add(txtMudline);
            groupBox2.Controls.Add(lblWaterDepth);
            groupBox2.Controls.Add(txtWaterSurface);
            groupBox2.Controls.Add(lblWaveLength);
            groupBox2.Controls.Add(txtWaveLength);
            groupBox2.Controls.Add(lblWaveHeight);
            groupBox2.Controls.Add(txtWaveHeight);
            groupBox2.Location = new Point(16, 133);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(424, 153);
            groupBox2.TabIndex = 117;
            groupBox2.TabStop = false;
            groupBox2.Text = "Hydrostatic Collapse Data";
            // 
            // btnResetHydro
            // 
            btnResetHydro.Location = new Point(336, 40);
            btnResetHydro.Name = "btnResetHydro";
            btnResetHydro.Size = new Size(75, 88);
            btnResetHydro.TabIndex = 8;
            btnResetHydro.Text = "Reset to Code Check Original Values";
            btnResetHydro.Click += new EventHandler(btnResetHydro_Click);
            // 
            // lblMudline
            // 
            lblMudline.Location = new Point(16, 128);
            lblMudline.Name = "lblMudline";
            lblMudline.Size = new Size(176, 16);
            lblMudline.TabIndex = 7;
            lblMudline.Text = "Mudline Elevation (";
            // 
            // txtMudline
            // 
            txtMudline.Location = new Point(216, 120);
            txtMudline.Name = "txtMudline";
            txtMudline.Size = new Size(104, 20);
            txtMudline.TabIndex = 6;
            txtMudline.Text = "0.0";
            txtMudline.TextAlign = HorizontalAlignment.Center;
            // 
            // lblWaterDepth
            // 
            lblWaterDepth.Location = new Point(16, 88);
            lblWaterDepth.Name = "lblWaterDepth";
            lblWaterDepth.Size = new Size(176, 24);
            lblWaterDepth.TabIndex = 5;
            lblWaterDepth.Text = "Mean Water Surface Elevation  (w/ Tide) (";
            // 
            // txtWaterSurface
            // 
            txtWaterSurface.Location = new Point(216, 88);
            txtWaterSurface.Name = "txtWaterSurface";
            txtWaterSurface.Size = new Size(104, 20);
            txtWaterSurface.TabIndex = 4;
            txtWaterSurface.Text = "0.0";
            txtWaterSurface.TextAlign = HorizontalAlignment.Center;
            // 
            // lblWaveLength
            // 
            lblWaveLength.Location = new Point(16, 56);
            lblWaveLength.Name = "lblWaveLength";
            lblWaveLength.Size = new Size(176, 23);
            lblWaveLength.TabIndex = 3;
            lblWaveLength.Text = "Wave Length (";
            // 
            // txtWaveLength
            // 
            txtWaveLength.Location = new Point(216, 56);
            txtWaveLength.Name = "txtWaveLength";
            txtWaveLength.Size = new Size(104, 20);
            txtWaveLength.TabIndex = 2;
            txtWaveLength.Text = "0.0";
            txtWaveLength.TextAlign = HorizontalAlignment.Center;
            // 
            // lblWaveHeight
            // 
            lblWaveHeight.Location = new Point(16, 24);
            lblWaveHeight.Name = "lblWaveHeight";
            lblWaveHeight.Size = new Size(176, 23);
            lblWaveHeight.TabIndex = 1;
            lblWaveHeight.Text = "Wave Height (";
            // 
            // txtWaveHeight
            // 
            txtWaveHeight.Location = new Point(216, 24);
            txtWaveHeight.Name = "txtWaveHeight";
            txtWaveHeight.Size = new Size(100, 20);
            txtWaveHeight.TabIndex = 0;
            txtWaveHeight.Text = "0.0";
            txtWaveHeight.TextAlign = HorizontalAlignment.Center;
            // 
            // label27
            // 
            label27.Location = new Point(16, 48);
            label27.Name = "label27";
            label27.Size = new Size(104, 16);
            label27.TabIndex = 94;
            label27.Text = "Time Step (Sec)";
            label27.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtTimeStep
            // 
            txtTimeStep.Location = new Point(168, 48);
            txtTimeStep.Name = "txtTimeStep";
            txtTimeStep.ReadOnly = true;
            txtTimeStep.Size = new Size(120, 20);
            txtTimeStep.TabIndex = 95;
            txtTimeStep.Text = "0.0";
            txtTimeStep.TextAlign = HorizontalAlignment.Center;
            // 
            // tabChord
            // 
            tabChord.Controls.Add(txtCanLength);
            tabChord.Controls.Add(lblCanLength);
            tabChord.Controls.Add(txtTn);
            tabChord.Controls.Add(lblTn);
            tabChord.Controls.Add(lblChordCapAF);
            tabChord.Controls.Add(txtCapAxialF);
            tabChord.Controls.Add(txtChordFy);
            tabChord.Controls.Add(lblChordFy);
            tabChord.Controls.Add(lblChordAF);
            tabChord.Controls.Add(txtChordAxialF);
            tabChord.Controls.Add(lblMomentZ);
            tabChord.Controls.Add(txtMoment2);
            tabChord.Controls.Add(lblMomentY);
            tabChord.Controls.Add(txtMoment1);
            tabChord.Controls.Add(txtChordNumber);
            tabChord.Controls.Add(label4);
            tabChord.Controls.Add(txtChordThick);
            tabChord.Controls.Add(txtChordOD);
            tabChord.Controls.Add(lblChordThick);
            tabChord.Controls.Add(lblChordOD);
            tabChord.Location = new Point(4, 22);
            tabChord.Name = "tabChord";
            tabChord.Size = new Size(496, 398);
            tabChord.TabIndex = 0;
            tabChord.Text = "Chord";
            tabChord.UseVisualStyleBackColor = true;
            tabChord.Visible = false;
            // 
            // txtCanLength
            // 
            txtCanLength.Location = new Point(256, 144);
            txtCanLength.Name = "txtCanLength";
            txtCanLength.Size = new Size(112, 20);
            txtCanLength.TabIndex = 62;
            txtCanLength.Text = "0.0";
            txtCanLength.TextAlign = HorizontalAlignment.Center;
            // 
            // lblCanLength
            // 
            lblCanLength.Location = new Point(24, 144);
            lblCanLength.Name = "lblCanLength";
            lblCanLength.Size = new Size(208, 16);
            lblCanLength.TabIndex = 61;
            lblCanLength.Text = "Can Length from Node Center (";
            lblCanLength.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtTn
            // 
            txtTn.Location = new Point(256, 80);
            txtTn.Name = "txtTn";
            txtTn.Size = new Size(112, 20);
            txtTn.TabIndex = 60;
            txtTn.Text = "0.0";
            txtTn.TextAlign = HorizontalAlignment.Center;
            // 
            // lblTn
            // 
            lblTn.Location = new Point(24, 80);
            lblTn.Name = "lblTn";
            lblTn.Size = new Size(208, 16);
            lblTn.TabIndex = 59;
            lblTn.Text = "Nominal Thickness (Tn, ";
            lblTn.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblChordCapAF
            // 
            lblChordCapAF.Location = new Point(24, 216);
            lblChordCapAF.Name = "lblChordCapAF";
            lblChordCapAF.Size = new Size(224, 16);
            lblChordCapAF.TabIndex = 58;
            lblChordCapAF.Text = "CAP Axial Force (";
            lblChordCapAF.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtCapAxialF
            // 
            txtCapAxialF.Location = new Point(256, 208);
            txtCapAxialF.Name = "txtCapAxialF";
            txtCapAxialF.ReadOnly = true;
            txtCapAxialF.Size = new Size(112, 20);
            txtCapAxialF.TabIndex = 57;
            txtCapAxialF.Text = "0.0";
            txtCapAxialF.TextAlign = HorizontalAlignment.Center;
            // 
            // txtChordFy
            // 
            txtChordFy.Location = new Point(256, 176);
            txtChordFy.Name = "txtChordFy";
            txtChordFy.Size = new Size(112, 20);
            txtChordFy.TabIndex = 56;
            txtChordFy.Text = "0.0";
            txtChordFy.TextAlign = HorizontalAlignment.Center;
            // 
            // lblChordFy
            // 
            lblChordFy.Location = new Point(24, 176);
            lblChordFy.Name = "lblChordFy";
            lblChordFy.Size = new Size(200, 16);
            lblChordFy.TabIndex = 55;
            lblChordFy.Text = "Yield Stress (";
            lblChordFy.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblChordAF
            // 
            lblChordAF.Location = new Point(24, 248);
            lblChordAF.Name = "lblChordAF";
            lblChordAF.Size = new Size(216, 16);
            lblChordAF.TabIndex = 52;
            lblChordAF.Text = "Modified Axial Force (+ for tension)";
            lblChordAF.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtChordAxialF
            // 
            txtChordAxialF.Location = new Point(256, 240);
            txtChordAxialF.Name = "txtChordAxialF";
            txtChordAxialF.Size = new Size(112, 20);
            txtChordAxialF.TabIndex = 51;
            txtChordAxialF.Text = "0.0";
            txtChordAxialF.TextAlign = HorizontalAlignment.Center;
            // 
            // lblMomentZ
            // 
            lblMomentZ.Location = new Point(24, 312);
            lblMomentZ.Name = "lblMomentZ";
            lblMomentZ.Size = new Size(200, 16);
            lblMomentZ.TabIndex = 50;
            lblMomentZ.Text = "Out-of-plane Moment Z (";
            lblMomentZ.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtMoment2
            // 
            txtMoment2.Location = new Point(256, 304);
            txtMoment2.Name = "txtMoment2";
            txtMoment2.Size = new Size(110, 20);
            txtMoment2.TabIndex = 49;
            txtMoment2.Text = "0.0";
            txtMoment2.TextAlign = HorizontalAlignment.Center;
            // 
            // lblMomentY
            // 
            lblMomentY.Location = new Point(24, 280);
            lblMomentY.Name = "lblMomentY";
            lblMomentY.Size = new Size(192, 16);
            lblMomentY.TabIndex = 47;
            lblMomentY.Text = "In-plane Moment (";
            lblMomentY.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtMoment1
            // 
            txtMoment1.Location = new Point(256, 272);
            txtMoment1.Name = "txtMoment1";
            txtMoment1.Size = new Size(110, 20);
            txtMoment1.TabIndex = 46;
            txtMoment1.Text = "0.0";
            txtMoment1.TextAlign = HorizontalAlignment.Center;
            // 
            // txtChordNumber
            // 
            txtChordNumber.Location = new Point(256, 16);
            txtChordNumber.Name = "txtChordNumber";
            txtChordNumber.ReadOnly = true;
            txtChordNumber.Size = new Size(112, 20);
            txtChordNumber.TabIndex = 45;
            txtChordNumber.Text = "-1";
            txtChordNumber.TextAlign = HorizontalAlignment.Center;
            // 
            // label4
            // 
            label4.Location = new Point(24, 16);
            label4.Name = "label4";
            label4.Size = new Size(144, 16);
            label4.TabIndex = 44;
            label4.Text = "SeaStar Number";
            label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtChordThick
            // 
            txtChordThick.Location = new Point(256, 112);
            txtChordThick.Name = "txtChordThick";
            txtChordThick.Size = new Size(112, 20);
            txtChordThick.TabIndex = 43;
            txtChordThick.Text = "0.0";
            txtChordThick.TextAlign = HorizontalAlignment.Center;
            // 
            // txtChordOD
            // 
            txtChordOD.Location = new Point(256, 48);
            txtChordOD.Name = "txtChordOD";
            txtChordOD.Size = new Size(112, 20);
            txtChordOD.TabIndex = 42;
            txtChordOD.Text = "0.0";
            txtChordOD.TextAlign = HorizontalAlignment.Center;
            // 
            // lblChordThick
            // 
            lblChordThick.Location = new Point(24, 112);
            lblChordThick.Name = "lblChordThick";
            lblChordThick.Size = new Size(200, 16);
            lblChordThick.TabIndex = 33;
            lblChordThick.Text = "Can Thickness (Tc, ";
            lblChordThick.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblChordOD
            // 
            lblChordOD.Location = new Point(24, 48);
            lblChordOD.Name = "lblChordOD";
            lblChordOD.Size = new Size(136, 16);
            lblChordOD.TabIndex = 30;
            lblChordOD.Text = "OD (D, ";
            lblChordOD.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tabBrace
            // 
            tabBrace.Controls.Add(lblBraceCapAF);
            tabBrace.Controls.Add(txtBraceCapAF);
            tabBrace.Controls.Add(txtAngle);
            tabBrace.Controls.Add(label12);
            tabBrace.Controls.Add(lblVpOPB);
            tabBrace.Controls.Add(txtVpOPB);
            tabBrace.Controls.Add(lblVpIPB);
            tabBrace.Controls.Add(txtVpIPB);
            tabBrace.Controls.Add(lblMOPB);
            tabBrace.Controls.Add(txtMOPB);
            tabBrace.Controls.Add(lblMIPB);
            tabBrace.Controls.Add(txtMIPB);
            tabBrace.Controls.Add(lblVpA);
            tabBrace.Controls.Add(txtVpA);
            tabBrace.Controls.Add(lblBraceAF);
            tabBrace.Controls.Add(txtBraceAxialF);
            tabBrace.Controls.Add(txtBraceNumber);
            tabBrace.Controls.Add(label13);
            tabBrace.Controls.Add(txtBraceThick);
            tabBrace.Controls.Add(txtBraceOD);
            tabBrace.Controls.Add(lblBraceThick);
            tabBrace.Controls.Add(lblBraceOD);
            tabBrace.Location = new Point(4, 22);
            tabBrace.Name = "tabBrace";
            tabBrace.Size = new Size(496, 398);
            tabBrace.TabIndex = 1;
            tabBrace.Text = "Brace";
            tabBrace.UseVisualStyleBackColor = true;
            tabBrace.Visible = false;
            // 
            // lblBraceCapAF
            // 
            lblBraceCapAF.Location = new Point(24, 128);
            lblBraceCapAF.Name = "lblBraceCapAF";
            lblBraceCapAF.Size = new Size(224, 16);
            lblBraceCapAF.TabIndex = 112;
            lblBraceCapAF.Text = "CAP Axial Force (";
            lblBraceCapAF.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtBraceCapAF
            // 
            txtBraceCapAF.Location = new Point(264, 120);
            txtBraceCapAF.Name = "txtBraceCapAF";
            txtBraceCapAF.ReadOnly = true;
            txtBraceCapAF.Size = new Size(144, 20);
            txtBraceCapAF.TabIndex = 111;
            txtBraceCapAF.Text = "0.0";
            txtBraceCapAF.TextAlign = HorizontalAlignment.Center;
            // 
            // txtAngle
            // 
            txtAngle.Location = new Point(264, 344);
            txtAngle.Name = "txtAngle";
            txtAngle.Size = new Size(144, 20);
            txtAngle.TabIndex = 110;
            txtAngle.Text = "0.0";
            txtAngle.TextAlign = HorizontalAlignment.Center;
            // 
            // label12
            // 
            label12.Location = new Point(24, 344);
            label12.Name = "label12";
            label12.Size = new Size(192, 16);
            label12.TabIndex = 109;
            label12.Text = "Angle (deg)";
            label12.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblVpOPB
            // 
            lblVpOPB.Location = new Point(24, 320);
            lblVpOPB.Name = "lblVpOPB";
            lblVpOPB.Size = new Size(192, 16);
            lblVpOPB.TabIndex = 78;
            lblVpOPB.Text = "VpOPB (";
            lblVpOPB.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtVpOPB
            // 
            txtVpOPB.Location = new Point(264, 312);
            txtVpOPB.Name = "txtVpOPB";
            txtVpOPB.ReadOnly = true;
            txtVpOPB.Size = new Size(144, 20);
            txtVpOPB.TabIndex = 77;
            txtVpOPB.Text = "0.0";
            txtVpOPB.TextAlign = HorizontalAlignment.Center;
            // 
            // lblVpIPB
            // 
            lblVpIPB.Location = new Point(24, 288);
            lblVpIPB.Name = "lblVpIPB";
            lblVpIPB.Size = new Size(192, 16);
            lblVpIPB.TabIndex = 76;
            lblVpIPB.Text = "VpIPB (";
            lblVpIPB.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtVpIPB
            // 
            txtVpIPB.Location = new Point(264, 280);
            txtVpIPB.Name = "txtVpIPB";
            txtVpIPB.ReadOnly = true;
            txtVpIPB.Size = new Size(144, 20);
            txtVpIPB.TabIndex = 75;
            txtVpIPB.Text = "0.0";
            txtVpIPB.TextAlign = HorizontalAlignment.Center;
            // 
            // lblMOPB
            // 
            lblMOPB.Location = new Point(24, 224);
            lblMOPB.Name = "lblMOPB";
            lblMOPB.Size = new Size(192, 16);
            lblMOPB.TabIndex = 74;
            lblMOPB.Text = "Out-of-Plane Moment (";
            lblMOPB.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtMOPB
            // 
            txtMOPB.Location = new Point(264, 216);
            txtMOPB.Name = "txtMOPB";
            txtMOPB.Size = new Size(144, 20);
            txtMOPB.TabIndex = 73;
            txtMOPB.Text = "0.0";
            txtMOPB.TextAlign = HorizontalAlignment.Center;
            // 
            // lblMIPB
            // 
            lblMIPB.Location = new Point(24, 192);
            lblMIPB.Name = "lblMIPB";
            lblMIPB.Size = new Size(192, 16);
            lblMIPB.TabIndex = 72;
            lblMIPB.Text = "In-Plane Moment (";
            lblMIPB.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtMIPB
            // 
            txtMIPB.Location = new Point(264, 184);
            txtMIPB.Name = "txtMIPB";
            txtMIPB.Size = new Size(144, 20);
            txtMIPB.TabIndex = 71;
            txtMIPB.Text = "0.0";
            txtMIPB.TextAlign = HorizontalAlignment.Center;
            // 
            // lblVpA
            // 
            lblVpA.Location = new Point(24, 256);
            lblVpA.Name = "lblVpA";
            lblVpA.Size = new Size(192, 16);
            lblVpA.TabIndex = 70;
            lblVpA.Text = "VpA (";
            lblVpA.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtVpA
            // 
            txtVpA.Location = new Point(264, 248);
            txtVpA.Name = "txtVpA";
            txtVpA.ReadOnly = true;
            txtVpA.Size = new Size(144, 20);
            txtVpA.TabIndex = 69;
            txtVpA.Text = "0.0";
            txtVpA.TextAlign = HorizontalAlignment.Center;
            // 
            // lblBraceAF
            // 
            lblBraceAF.Location = new Point(24, 160);
            lblBraceAF.Name = "lblBraceAF";
            lblBraceAF.Size = new Size(232, 16);
            lblBraceAF.TabIndex = 66;
            lblBraceAF.Text = "Modified Axial Force (+ for tension)";
            lblBraceAF.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtBraceAxialF
            // 
            txtBraceAxialF.Location = new Point(264, 152);
            txtBraceAxialF.Name = "txtBraceAxialF";
            txtBraceAxialF.Size = new Size(144, 20);
            txtBraceAxialF.TabIndex = 65;
            txtBraceAxialF.Text = "0.0";
            txtBraceAxialF.TextAlign = HorizontalAlignment.Center;
            // 
            // txtBraceNumber
            // 
            txtBraceNumber.Location = new Point(264, 24);
            txtBraceNumber.Name = "txtBraceNumber";
            txtBraceNumber.ReadOnly = true;
            txtBraceNumber.Size = new Size(144, 20);
            txtBraceNumber.TabIndex = 60;
            txtBraceNumber.Text = "-1";
            txtBraceNumber.TextAlign = HorizontalAlignment.Center;
            // 
            // label13
            // 
            label13.Location = new Point(24, 32);
            label13.Name = "label13";
            label13.Size = new Size(192, 16);
            label13.TabIndex = 59;
            label13.Text = "SeaStar Number";
            label13.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtBraceThick
            // 
            txtBraceThick.Location = new Point(264, 88);
            txtBraceThick.Name = "txtBraceThick";
            txtBraceThick.Size = new Size(144, 20);
            txtBraceThick.TabIndex = 58;
            txtBraceThick.Text = "0.0";
            txtBraceThick.TextAlign = HorizontalAlignment.Center;
            // 
            // txtBraceOD
            // 
            txtBraceOD.Location = new Point(264, 56);
            txtBraceOD.Name = "txtBraceOD";
            txtBraceOD.Size = new Size(144, 20);
            txtBraceOD.TabIndex = 57;
            txtBraceOD.Text = "0.0";
            txtBraceOD.TextAlign = HorizontalAlignment.Center;
            // 
            // lblBraceThick
            // 
            lblBraceThick.Location = new Point(24, 96);
            lblBraceThick.Name = "lblBraceThick";
            lblBraceThick.Size = new Size(192, 16);
            lblBraceThick.TabIndex = 56;
            lblBraceThick.Text = "Thickness (t, ";
            lblBraceThick.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblBraceOD
            // 
            lblBraceOD.Location = new Point(24, 64);
            lblBraceOD.Name = "lblBraceOD";
            lblBraceOD.Size = new Size(192, 16);
            lblBraceOD.TabIndex = 55;
            lblBraceOD.Text = "OD (d, ";
            lblBraceOD.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tabClassification
            // 
            tabClassification.Controls.Add(btnRestoreView);
            tabClassification.Controls.Add(btnGapSizes);
            tabClassification.Controls.Add(label30);
            tabClassification.Controls.Add(cmbClassificationType);
            tabClassification.Controls.Add(btnView);
            tabClassification.Controls.Add(lblLc);
            tabClassification.Controls.Add(txtLc);
            tabClassification.Controls.Add(label32);
            tabClassification.Controls.Add(label7);
            tabClassification.Controls.Add(txtBraceType);
            tabClassification.Controls.Add(label11);
            tabClassification.Controls.Add(txtGamma);
            tabClassification.Controls.Add(label2);
            tabClassification.Controls.Add(txtBeta);
            tabClassification.Controls.Add(label8);
            tabClassification.Controls.Add(txtTau);
            tabClassification.Controls.Add(txtGap3);
            tabClassification.Controls.Add(lblGap2);
            tabClassification.Controls.Add(txtGap2);
            tabClassification.Controls.Add(label5);
            tabClassification.Controls.Add(txtPercentX);
            tabClassification.Controls.Add(label28);
            tabClassification.Controls.Add(txtPercentK3);
            tabClassification.Controls.Add(label6);
            tabClassification.Controls.Add(txtPercentT);
            tabClassification.Controls.Add(label31);
            tabClassification.Controls.Add(txtPercentK2);
            tabClassification.Location = new Point(4, 22);
            tabClassification.Name = "tabClassification";
            tabClassification.Size = new Size(482, 398);
            tabClassification.TabIndex = 4;
            tabClassification.Text = "Classification";
            tabClassification.UseVisualStyleBackColor = true;
            tabClassification.Visible = false;
            // 
            // btnRestoreView
            // 
            btnRestoreView.Location = new Point(373, 52);
            btnRestoreView.Name = "btnRestoreView";
            btnRestoreView.Size = new Size(88, 23);
            btnRestoreView.TabIndex = 123;
            btnRestoreView.Text = "Restore View";
            btnRestoreView.Click += new EventHandler(btnRestoreView_Click);
            // 
            // btnGapSizes
            // 
            btnGapSizes.Location = new Point(13, 223);
            btnGapSizes.Name = "btnGapSizes";
            btnGapSizes.Size = new Size(131, 22);
            btnGapSizes.TabIndex = 122;
            btnGapSizes.Text = "View Computed Gaps";
            btnGapSizes.TextAlign = ContentAlignment.MiddleLeft;
            btnGapSizes.Click += new EventHandler(btnGapSizes_Click);
            // 
            // label30
            // 
            label30.Location = new Point(16, 191);
            label30.Name = "label30";
            label30.Size = new Size(112, 16);
            label30.TabIndex = 121;
            label30.Text = "Joint Classification";
            // 
            // cmbClassificationType
            // 
            cmbClassificationType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbClassificationType.FormattingEnabled = true;
            cmbClassificationType.Items.AddRange(new object[] {
                                                                      "Default to Load Path",
                                                                      "Default to Geometry (Unchanged with Load)",
                                                                      "Based on Load Path Only (Ignore User\'s Input)",
                                                                      "Based on Geometry Only (Ignore User\'s Input)",
                                                                      "Use the Current Dispaly Percentage Values"});
            cmbClassificationType.Location = new Point(133, 190);
            cmbClassificationType.Name = "cmbClassificationType";
            cmbClassificationType.Size = new Size(328, 21);
            cmbClassificationType.TabIndex = 120;
            cmbClassificationType.SelectedIndexChanged += new EventHandler(cmbClassificationType_SelectedIndexChanged);
            // 
            // btnView
            // 
            btnView.Location = new Point(373, 15);
            btnView.Name = "btnView";
            btnView.Size = new Size(88, 22);
            btnView.TabIndex = 119;
            btnView.Text = "View Joint";
            btnView.Click += new EventHandler(btnView_Click);
            // 
            // lblLc
            // 
            lblLc.Location = new Point(16, 151);
            lblLc.Name = "lblLc";
            lblLc.Size = new Size(208, 15);
            lblLc.TabIndex = 116;
            lblLc.Text = "Effective Total Length  (Lc,";
            // 
            // txtLc
            // 
            txtLc.Location = new Point(218, 146);
            txtLc.Name = "txtLc";
            txtLc.Size = new Size(137, 20);
            txtLc.TabIndex = 117;
            txtLc.Text = "0.0";
            txtLc.TextAlign = HorizontalAlignment.Center;
            // 
            // label32
            // 
            label32.Location = new Point(168, 225);
            label32.Name = "label32";
            label32.Size = new Size(88, 17);
            label32.TabIndex = 115;
            label32.Text = "2rd Brace";
            label32.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            label7.Location = new Point(16, 120);
            label7.Name = "label7";
            label7.Size = new Size(136, 16);
            label7.TabIndex = 113;
            label7.Text = "Brace Type";
            // 
            // txtBraceType
            // 
            txtBraceType.Location = new Point(218, 112);
            txtBraceType.Name = "txtBraceType";
            txtBraceType.ReadOnly = true;
            txtBraceType.Size = new Size(137, 20);
            txtBraceType.TabIndex = 114;
            txtBraceType.Text = "Y";
            txtBraceType.TextAlign = HorizontalAlignment.Center;
            // 
            // label11
            // 
            label11.Location = new Point(16, 88);
            label11.Name = "label11";
            label11.Size = new Size(144, 16);
            label11.TabIndex = 111;
            label11.Text = "Gamma (D/2/T)";
            // 
            // txtGamma
            // 
            txtGamma.Location = new Point(218, 80);
            txtGamma.Name = "txtGamma";
            txtGamma.ReadOnly = true;
            txtGamma.Size = new Size(137, 20);
            txtGamma.TabIndex = 112;
            txtGamma.Text = "0.0";
            txtGamma.TextAlign = HorizontalAlignment.Center;
            // 
            // label2
            // 
            label2.Location = new Point(16, 56);
            label2.Name = "label2";
            label2.Size = new Size(144, 16);
            label2.TabIndex = 109;
            label2.Text = "Beta (d/D)";
            // 
            // txtBeta
            // 
            txtBeta.Location = new Point(218, 48);
            txtBeta.Name = "txtBeta";
            txtBeta.ReadOnly = true;
            txtBeta.Size = new Size(137, 20);
            txtBeta.TabIndex = 110;
            txtBeta.Text = "0.0";
            txtBeta.TextAlign = HorizontalAlignment.Center;
            // 
            // label8
            // 
            label8.Location = new Point(16, 24);
            label8.Name = "label8";
            label8.Size = new Size(136, 16);
            label8.TabIndex = 107;
            label8.Text = "Tau (t/T)";
            // 
            // txtTau
            // 
            txtTau.Location = new Point(218, 16);
            txtTau.Name = "txtTau";
            txtTau.ReadOnly = true;
            txtTau.Size = new Size(137, 20);
            txtTau.TabIndex = 108;
            txtTau.Text = "0.0";
            txtTau.TextAlign = HorizontalAlignment.Center;
            // 
            // txtGap3
            // 
            txtGap3.Location = new Point(304, 250);
            txtGap3.Name = "txtGap3";
            txtGap3.Size = new Size(136, 20);
            txtGap3.TabIndex = 106;
            txtGap3.Text = "0.0";
            txtGap3.TextAlign = HorizontalAlignment.Center;
            // 
            // lblGap2
            // 
            lblGap2.Location = new Point(16, 250);
            lblGap2.Name = "lblGap2";
            lblGap2.Size = new Size(120, 15);
            lblGap2.TabIndex = 103;
            lblGap2.Text = "Gap Width (";
            // 
            // txtGap2
            // 
            txtGap2.Location = new Point(152, 250);
            txtGap2.Name = "txtGap2";
            txtGap2.Size = new Size(136, 20);
            txtGap2.TabIndex = 104;
            txtGap2.Text = "0.0";
            txtGap2.TextAlign = HorizontalAlignment.Center;
            // 
            // label5
            // 
            label5.Location = new Point(16, 354);
            label5.Name = "label5";
            label5.Size = new Size(96, 15);
            label5.TabIndex = 101;
            label5.Text = "Percent X (%)";
            // 
            // txtPercentX
            // 
            txtPercentX.Location = new Point(232, 346);
            txtPercentX.Name = "txtPercentX";
            txtPercentX.Size = new Size(136, 20);
            txtPercentX.TabIndex = 102;
            txtPercentX.Text = "0.0";
            txtPercentX.TextAlign = HorizontalAlignment.Center;
            // 
            // label28
            // 
            label28.Location = new Point(320, 225);
            label28.Name = "label28";
            label28.Size = new Size(88, 17);
            label28.TabIndex = 100;
            label28.Text = "3rd Brace";
            label28.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtPercentK3
            // 
            txtPercentK3.Location = new Point(304, 282);
            txtPercentK3.Name = "txtPercentK3";
            txtPercentK3.Size = new Size(136, 20);
            txtPercentK3.TabIndex = 99;
            txtPercentK3.Text = "0.0";
            txtPercentK3.TextAlign = HorizontalAlignment.Center;
            // 
            // label6
            // 
            label6.Location = new Point(16, 322);
            label6.Name = "label6";
            label6.Size = new Size(96, 16);
            label6.TabIndex = 97;
            label6.Text = "Percent T (%)";
            // 
            // txtPercentT
            // 
            txtPercentT.Location = new Point(232, 314);
            txtPercentT.Name = "txtPercentT";
            txtPercentT.Size = new Size(136, 20);
            txtPercentT.TabIndex = 98;
            txtPercentT.Text = "0.0";
            txtPercentT.TextAlign = HorizontalAlignment.Center;
            // 
            // label31
            // 
            label31.Location = new Point(16, 282);
            label31.Name = "label31";
            label31.Size = new Size(112, 15);
            label31.TabIndex = 95;
            label31.Text = "Percent K with (%)";
            // 
            // txtPercentK2
            // 
            txtPercentK2.Location = new Point(152, 282);
            txtPercentK2.Name = "txtPercentK2";
            txtPercentK2.Size = new Size(136, 20);
            txtPercentK2.TabIndex = 96;
            txtPercentK2.Text = "0.0";
            txtPercentK2.TextAlign = HorizontalAlignment.Center;
            // 
            // tabAllowables
            // 
            tabAllowables.Location = new Point(4, 22);
            tabAllowables.Name = "tabAllowables";
            tabAllowables.Size = new Size(482, 398);
            tabAllowables.TabIndex = 5;
            tabAllowables.Text = "Allowable";
            tabAllowables.UseVisualStyleBackColor = true;
            tabAllowables.Click += new EventHandler(tabAllowables_Click);
            // 
            // tabStrength
            // 
            tabStrength.Controls.Add(grpJtStrength);
            tabStrength.Controls.Add(groupBox3);
            tabStrength.Location = new Point(4, 22);
            tabStrength.Name = "tabStrength";
            tabStrength.Size = new Size(482, 398);
            tabStrength.TabIndex = 6;
            tabStrength.Text = "Strength";
            tabStrength.UseVisualStyleBackColor = true;
            // 
            // grpJtStrength
            // 
            grpJtStrength.Controls.Add(label48);
            grpJtStrength.Controls.Add(lblOopMoment);
            grpJtStrength.Controls.Add(lblAxial);
            grpJtStrength.Controls.Add(label47);
            grpJtStrength.Controls.Add(lblIpMoment);
            grpJtStrength.Controls.Add(txtMyip2);
            grpJtStrength.Controls.Add(txtAF2);
            grpJtStrength.Controls.Add(txtMyoop2);
            grpJtStrength.Location = new Point(17, 19);
            grpJtStrength.Name = "grpJtStrength";
            grpJtStrength.Size = new Size(433, 249);
            grpJtStrength.TabIndex = 107;
            grpJtStrength.TabStop = false;
            grpJtStrength.Text = "Mean Value Strength for Selected Brace under Given Load Condition";
            // 
            // label48
            // 
            label48.Location = new Point(15, 168);
            label48.Name = "label48";
            label48.Size = new Size(403, 67);
            label48.TabIndex = 58;
            label48.Text = @"* Positive values indicate compression and require joint strength
 greater than the value shown below. You can select a different 
 brace from the list below to update the selected brace extracted 
 from the joint. Any changes made in the selected brace will be 
 reflected in all joints where the same brace is used.";
            // 
            // lblOopMoment
            // 
            lblOopMoment.Location = new Point(15, 130);
            lblOopMoment.Name = "lblOopMoment";
            lblOopMoment.Size = new Size(201, 23);
            lblOopMoment.TabIndex = 47;
            lblOopMoment.Text = "Out-of-plane Moment* (";
            // 
            // lblAxial
            // 
            lblAxial.Location = new Point(15, 57);
            lblAxial.Name = "lblAxial";
            lblAxial.Size = new Size(201, 24);
            lblAxial.TabIndex = 49;
            lblAxial.Text = "Axial Force* (";
            // 
            // label47
            // 
            label47.Location = new Point(285, 24);
            label47.Name = "label47";
            label47.Size = new Size(93, 24);
            label47.TabIndex = 57;
            label47.Text = "Yield Strength";
            label47.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblIpMoment
            // 
            lblIpMoment.Location = new Point(15, 95);
            lblIpMoment.Name = "lblIpMoment";
            lblIpMoment.Size = new Size(201, 24);
            lblIpMoment.TabIndex = 51;
            lblIpMoment.Text = "Inplane Moment* (";
            // 
            // txtMyip2
            // 
            txtMyip2.Location = new Point(292, 95);
            txtMyip2.Name = "txtMyip2";
            txtMyip2.Size = new Size(84, 20);
            txtMyip2.TabIndex = 56;
            txtMyip2.Text = "0.0";
            txtMyip2.TextAlign = HorizontalAlignment.Center;
            // 
            // txtAF2
            // 
            txtAF2.Location = new Point(292, 57);
            txtAF2.Name = "txtAF2";
            txtAF2.Size = new Size(84, 20);
            txtAF2.TabIndex = 55;
            txtAF2.Text = "0.0";
            txtAF2.TextAlign = HorizontalAlignment.Center;
            // 
            // txtMyoop2
            // 
            txtMyoop2.Location = new Point(292, 130);
            txtMyoop2.Name = "txtMyoop2";
            txtMyoop2.Size = new Size(84, 20);
            txtMyoop2.TabIndex = 54;
            txtMyoop2.Text = "0.0";
            txtMyoop2.TextAlign = HorizontalAlignment.Center;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(label42);
            groupBox3.Controls.Add(btnJtBrace);
            groupBox3.Controls.Add(btnJtUpdate);
            groupBox3.Controls.Add(cmbJtBrace);
            groupBox3.Location = new Point(17, 273);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(433, 101);
            groupBox3.TabIndex = 106;
            groupBox3.TabStop = false;
            groupBox3.Text = "Joint Strength Update to the brace given below";
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Location = new Point(12, 32);
            label42.Name = "label42";
            label42.Size = new Size(86, 13);
            label42.TabIndex = 106;
            label42.Text = "Brace to change";
            // 
            // btnJtBrace
            // 
            btnJtBrace.Location = new Point(321, 29);
            btnJtBrace.Name = "btnJtBrace";
            btnJtBrace.Size = new Size(97, 24);
            btnJtBrace.TabIndex = 103;
            btnJtBrace.Text = "View Brace";
            btnJtBrace.Click += new EventHandler(btnJtBrace_Click);
            // 
            // btnJtUpdate
            // 
            btnJtUpdate.Location = new Point(143, 62);
            btnJtUpdate.Name = "btnJtUpdate";
            btnJtUpdate.Size = new Size(159, 25);
            btnJtUpdate.TabIndex = 105;
            btnJtUpdate.Text = "Update Strength Now";
            btnJtUpdate.Click += new EventHandler(btnJtUpdate_Click);
            // 
            // cmbJtBrace
            // 
            cmbJtBrace.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbJtBrace.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbJtBrace.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbJtBrace.Location = new Point(143, 29);
            cmbJtBrace.MaxDropDownItems = 20;
            cmbJtBrace.Name = "cmbJtBrace";
            cmbJtBrace.Size = new Size(159, 21);
            cmbJtBrace.TabIndex = 104;
            cmbJtBrace.SelectedIndexChanged += new EventHandler(cmbJtBrace_SelectedIndexChanged);
            // 
            // btnApply
            // 
            btnApply.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            btnApply.DialogResult = DialogResult.Cancel;
            btnApply.Location = new Point(200, 520);
            btnApply.Name = "btnApply";
            btnApply.Size = new Size(110, 25);
            btnApply.TabIndex = 97;
            btnApply.Text = "&Done";
            btnApply.Click += new EventHandler(btnApply_Click1);
            // 
            // cmbChord
            // 
            cmbChord.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbChord.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbChord.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbChord.Location = new Point(80, 40);
            cmbChord.MaxDropDownItems = 20;
            cmbChord.Name = "cmbChord";
            cmbChord.Size = new Size(128, 21);
            cmbChord.TabIndex = 99;
            cmbChord.SelectedIndexChanged += new EventHandler(cmbChord_SelectedIndexChanged);
            // 
            // btnChord
            // 
            btnChord.Location = new Point(8, 40);
            btnChord.Name = "btnChord";
            btnChord.Size = new Size(64, 24);
            btnChord.TabIndex = 98;
            btnChord.Text = "Chord";
            btnChord.Click += new EventHandler(btnChord_Click);
            // 
            // btnChordDefault
            // 
            btnChordDefault.Location = new Point(216, 40);
            btnChordDefault.Name = "btnChordDefault";
            btnChordDefault.Size = new Size(56, 25);
            btnChordDefault.TabIndex = 100;
            btnChordDefault.Text = "Default";
            btnChordDefault.Click += new EventHandler(btnChordDefault_Click);
            // 
            // cmbBrace
            // 
            cmbBrace.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbBrace.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbBrace.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBrace.Location = new Point(360, 40);
            cmbBrace.MaxDropDownItems = 20;
            cmbBrace.Name = "cmbBrace";
            cmbBrace.Size = new Size(120, 21);
            cmbBrace.TabIndex = 102;
            cmbBrace.SelectedIndexChanged += new EventHandler(cmbBrace_SelectedIndexChanged);
            // 
            // btnBrace
            // 
            btnBrace.Location = new Point(288, 40);
            btnBrace.Name = "btnBrace";
            btnBrace.Size = new Size(64, 24);
            btnBrace.TabIndex = 101;
            btnBrace.Text = "Brace";
            btnBrace.Click += new EventHandler(btnBrace_Click);
            // 
            // lblLoadDescription
            // 
            lblLoadDescription.Location = new Point(400, 8);
            lblLoadDescription.Name = "lblLoadDescription";
            lblLoadDescription.Size = new Size(88, 24);
            lblLoadDescription.TabIndex = 103;
            // 
            // FrmMSLJointBraceStrength
            // 
            base.AutoScaleDimensions = new SizeF(6F, 13F);
            base.CancelButton = btnApply;
            base.ClientSize = new Size(506, 550);
            base.Controls.Add(lblLoadDescription);
            base.Controls.Add(cmbBrace);
            base.Controls.Add(btnBrace);
            base.Controls.Add(btnChordDefault);
            base.Controls.Add(cmbChord);
            base.Controls.Add(btnChord);
            base.Controls.Add(btnApply);
            base.Controls.Add(tabIR);
            base.Controls.Add(cmbNode);
            base.Controls.Add(btnNode);
            base.Controls.Add(nudLoadStep);
            base.Controls.Add(label39);
            base.Name = "FrmMSLJointBraceStrength";
            Text = "MSL Joint Brace Strength Update";
            base.Load += new EventHandler(FrmMSLJointBraceStrength_Load);
            ((System.ComponentModel.ISupportInitialize)nudLoadStep).EndInit();
            tabIR.ResumeLayout(false);
            tabParameters.ResumeLayout(false);
            tabParameters.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            tabChord.ResumeLayout(false);
            tabChord.PerformLayout();
            tabBrace.ResumeLayout(false);
            tabBrace.PerformLayout();
            tabClassification.ResumeLayout(false);
            tabClassification.PerformLayout();
            tabStrength.ResumeLayout(false);
            grpJtStrength.ResumeLayout(false);
            grpJtStrength.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            base.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Runs once per form load. Each unit label in the designer ends with an open "(" and gets
        /// its unit plus ")" appended here, so running this twice would double the suffix.
        /// </summary>
        private void FrmMSLJointBraceStrength_Load(object sender, System.EventArgs e) {
            // Reads every stored joint override for the current load case. SetBraceToScreenData
            // later looks them up by chord and brace name.
            FileCodeCheckJoint ff = new FileCodeCheckJoint(LoadCaseUtil.GetLoadCaseFullName());
            JntUpdates = ff.ReadAllData();
            // Each unit string is built once with its closing parenthesis, so "Wave Height ("
            // becomes "Wave Height (" plus the length unit plus ")".
            string uL = Unit.GetLengthUnit() + ")";
            lblWaveHeight.Text += uL;
            lblWaveLength.Text += uL;
            lblWaterDepth.Text += uL;
            lblMudline.Text += uL;
            lblChordOD.Text += uL;
            lblChordThick.Text += uL;
            // Stress units go to the chord yield stress and to the three Vp fields of the brace
            // tab.
            string uS = Unit.GetStressUnit() + ")";
            lblChordFy.Text += uS;
            string uF = Unit.GetForceUnit() + ")";
            lblChordCapAF.Text += uF;
            // Moment units cover both the chord and brace moment labels and the two moment labels
            // on the strength tab.
            string uM = Unit.GetMomentUnit() + ")";
            lblMomentY.Text += uM;
            lblMomentZ.Text += uM;
            lblVpA.Text += uS;
            lblVpIPB.Text += uS;
            lblVpOPB.Text += uS;
            lblMIPB.Text += uM;
            lblMOPB.Text += uM;
            lblBraceOD.Text += uL;
            lblBraceThick.Text += uL;
            lblBraceCapAF.Text += uF;
            lblGap2.Text += uL;
            lblLc.Text += uL;
            lblCanLength.Text += uL;
            lblTn.Text += uL;
            lblBraceAF.Text += uF;
            lblAxial.Text += uF;
            lblIpMoment.Text += uM;
            lblOopMoment.Text += uM;

            // InitializeData must run before maxLoadStep is read below, because the spinner's
            // upper bound is built from it.
            InitializeData();
            // iL starts as the last real step and only gets larger when the RSA steps are added.
            int iL = maxLoadStep;
            // When an RSA force file exists, two synthetic steps follow the last real one. For
            // example, with maxLoadStep 10, step 11 means Gravity+RSA and step 12 means
            // Gravity-RSA, so the spinner maximum becomes 12.
            if (LoadCaseUtil.RsmForceFileExist(editMacro.LoadCaseFoldername)) {
                iL += 2;
                lblLoadDescription.Text = (maxLoadStep + 1).ToString() + "=Gravity+RSA, " + (maxLoadStep + 2).ToString() + "=Gravity-RSA";
            } else {
                lblLoadDescription.Text = "Max=" + maxLoadStep.ToString();
            }
            // The spinner's minimum stays at its default, so the user can pick any step from 0 up
            // to this value.
            nudLoadStep.Maximum = iL;
            // Hydro values are loaded before the node cascade below, so its first SetLoadData call
            // reads the configured values.
            ResetHydroParametersToScreen();
            // Setting the index here fires cmbClassificationType_SelectedIndexChanged. That
            // handler returns early while no brace is on screen.
            cmbClassificationType.SelectedIndex = 0;
            // DbNode.List.GetValueList is walked in its stored order, so the first flagged node it
            // yields becomes the default selection.
            ArrayList nodes = new ArrayList();
            // Only nodes flagged for code check are offered. If none are flagged, the list stays
            // empty and no node, chord or brace is loaded.
            foreach (DrNode n in DbNode.List.GetValueList()) {
                if (n.IsCodeCheck != 0) {
                    nodes.Add(n.Name);
                }
            }
            // The node list is cleared first, so a repeated load cannot append duplicate names.
            cmbNode.Items.Clear();
            if (nodes.Count > 0) {
                cmbNode.Items.AddRange(nodes.ToArray());
                // Selecting the first node cascades through the node, chord and brace handlers and
                // fills every tab.
                cmbNode.SelectedIndex = 0;
            }
            // SetCode runs after the cascade, so the three length fields are enabled even when no
            // node was loaded.
            SetCode();
            // The allowable stress increase factor comes from the configuration file, not from the
            // joint.
            txtAllowable.Text = ConfigFile.GetAsifForStrength().ToString();
        }

        /// <summary>
        /// The spinner shows no decimal places, so the cast to int keeps the exact step the user
        /// sees.
        /// </summary>
        public int getLoadStep() {
            return (int)nudLoadStep.Value;
        }

        /// <summary>
        /// Every chord, brace and load handler reads the Joint set here. Until a node is picked,
        /// Joint and node keep their inherited values.
        /// </summary>
        private void cmbNode_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (cmbNode.Text != null || cmbNode.Text.Length > 0) {
                node = DbScreen.Node.GetNodeWithError(cmbNode.Text);
                // Joint is replaced for every node pick. The chord list is refilled from that
                // joint before SetChord selects its current chord.
                Joint = JointCodeCheckUtil.GetJoint(node);
                // Shows the node's object number, which is different from the name shown in the
                // combo.
                txtNodeNumber.Text = node.ObjectNumber.ToString();
                // The chord list is rebuilt for each node, because a name valid at one joint may
                // not exist at the next.
                cmbChord.Items.Clear();
                cmbChord.Items.AddRange(Joint.GetPotentialChordNames());
                SetChord();
            }
        }

        /// <summary>
        /// Forwards to the inherited apply handler. Because the button's DialogResult is Cancel,
        /// the form closes through that result.
        /// </summary>
        private void btnApply_Click1(object sender, EventArgs e) {
            btnApply_Click(sender, e);
        }
        /// <summary>
        /// When the joint has no chord, nothing else is touched, and the brace list and tabs still
        /// show the previous joint.
        /// </summary>
        private void SetChord() {
            if (Joint.ChordNotNull()) {
                SetChord(Joint.GetChord().Name);
            }
        }
        /// <summary>
        /// Assigning cmbChord.Text on a drop-down list selects the matching item, which can raise
        /// cmbChord_SelectedIndexChanged and reload the chord data.
        /// </summary>
        private void SetChord(string chordName) {
            // The joint's chord is set before the combo text, so any handler raised by the text
            // change reads the new chord.
            Joint.SetChord(chordName);
            if (Joint.ChordNotNull()) {
                cmbChord.Text = Joint.GetChord().Name;
                SetBrace();
            }

        }
        /// <summary>
        /// The brace list excludes the chord. Picking index 0 raises cmbBrace_SelectedIndexChanged,
        /// which recomputes loads and classification.
        /// </summary>
        private void SetBrace() {
            // The brace list is cleared before refilling, so names from the previous chord or node
            // cannot remain. If the new list is empty, no brace handler runs and the brace tabs
            // keep their old values.
            cmbBrace.Items.Clear();
            cmbBrace.Items.AddRange(Joint.GetBraceOnlyNames());
            if (cmbBrace.Items.Count > 0) {
                cmbBrace.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// The order matters: the joint's chord is set first, so the chord data and brace list
        /// below read the new chord.
        /// </summary>
        private void cmbChord_SelectedIndexChanged(object sender, System.EventArgs e) {
            Joint.SetChord(cmbChord.Text);
            SetChordToScreenData(cmbChord.Text);
            SetBrace();
        }
        /// <summary>
        /// Order matters. SetBraceToScreenData sets Brace, which SetLoadData needs, and Process
        /// then reads the fields both of those calls filled in.
        /// </summary>
        private void cmbBrace_SelectedIndexChanged(object sender, System.EventArgs e) {
            SetBraceToScreenData();
            SetLoadData();
            Process();
        }
        /// <summary>
        /// Forces for the new step are set before SetLoadData reads them through PJF. The value -2
        /// is passed through unchanged.
        /// </summary>
        private void nudLoadStep_ValueChanged(object sender, System.EventArgs e) {
            SetForces(getLoadStep(), -2);
            SetLoadData();
            Process();
        }
        /// <summary>
        /// Returns null for an empty name or when the member lookup fails.
        /// </summary>
        private DrGenericMember GetMember(string braceName) {
            // The DbScreen lookup is only attempted for a non-empty name. Its result is read from
            // DbScreen.GenericMember.GenMember after a successful Get.
            if (braceName == null || braceName.Length == 0) return null;
            if (!DbScreen.GenericMember.Get(braceName)) return null;
            return DbScreen.GenericMember.GenMember;
        }

        /// <summary>
        /// The can is taken from whichever end of the chord member sits on the selected node.
        /// </summary>
        private void SetChordToScreenData(string cmbChordText) {
            // Chord is replaced only through this lookup. A null result leaves every chord field,
            // and the forces, as they were.
            Chord = Joint.GetBrace(cmbChordText);
            if (Chord == null) return;
            // Database values are converted to display units before formatting. The reverse
            // conversion happens in GetChordFromScreenData.
            txtChordOD.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(Chord.Tube.OutsideDiameter));
            txtChordThick.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(Chord.Tube.WallThickness));
            txtChordFy.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbStress(Chord.Fy));
            txtTn.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(Chord.GetTn()));
            // The can belongs to the member end named after the node in cmbNode, so NodeI picks
            // CanI and NodeJ picks CanJ.
            memChord = DbGenericMember.GetGenericMember(cmbChordText);
            MemberCan can = null;
            if (memChord.NodeI.Equals(cmbNode.Text)) {
                can = memChord.CanI;
            } else if (memChord.NodeJ.Equals(cmbNode.Text)) {
                can = memChord.CanJ;
            }
            txtCanLength.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(can.Length));
            txtChordNumber.Text = Chord.SeaStarNumber.ToString();
            // Forces are fetched for the current step with the new chord in place, so the
            // SetLoadData that follows in the brace handler reads forces matching this chord.
            SetForces(getLoadStep(), -2);
        }
        /// <summary>
        /// Fills the strength tab's target list from the joint's brace-to-member map, using the
        /// brace name as the key.
        /// </summary>
        private void SetJointBraceCmb(CodeCheckBrace brace) {
            cmbJtBrace.Items.Clear();
            // BraceToJntFlexElements maps a brace to at most one member, so this list has either
            // zero or one entry.
            DrGenericMember member = (DrGenericMember)Joint.BraceToJntFlexElements[brace.Name];
            if (member != null) {
                cmbJtBrace.Items.Add(member.Name);
            }
            if (cmbJtBrace.Items.Count > 0) {
                cmbJtBrace.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Any stored override for this chord and brace pair is applied to both the joint and the
        /// brace before the fields are shown. The key is chord name + "+" + brace name.
        /// </summary>
        private void SetBraceToScreenData() {
            // Brace is replaced here. A null result returns before the joint-strength list and the
            // classification are touched.
            Brace = Joint.GetBrace(cmbBrace.Text);
            if (Brace == null) return;
            SetJointBraceCmb(Brace);
            // Assigning the index raises the classification handler whenever the index actually
            // changes. That handler rebuilds a brace from the text fields as they stand at this
            // point.
            cmbClassificationType.SelectedIndex = Joint.JointClassificationType;
            CodeCheckBrace jointChord = Joint.GetChord();
            string codeKey = jointChord.Name + "+" + Brace.Name;
            // A null entry means no stored override for this pair, and the joint and brace values
            // are shown unchanged.
            CodeCheckJointData jUpdate = (CodeCheckJointData)JntUpdates[codeKey];
            if (jUpdate != null) {
                Joint.Update(jUpdate);
                // The chord fields are refreshed here because Joint.Update can change the chord
                // tube that SetChordToScreenData already displayed.
                txtChordOD.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(jointChord.Tube.OutsideDiameter));
                txtChordThick.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(jointChord.Tube.WallThickness));
                Brace.Update(jUpdate);
            }
            txtBraceOD.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(Brace.Tube.OutsideDiameter));
            txtBraceThick.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(Brace.Tube.WallThickness));
            txtBraceNumber.Text = Brace.SeaStarNumber.ToString();
            // The four percentages come from the brace's JTP1 as stored. The classification mode
            // applied later in SetLoadData may recompute them.
            SetClassificationDataToScreen(Brace);
            txtGap2.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(Brace.GetGapTo2ndBrace()));
            txtGap3.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(Brace.GetGapTo3rdBrace()));
            // The angle is shown in degrees with no unit conversion, and GetBraceFromScreenData
            // reads it back with Double.Parse.
            txtAngle.Text = FrmIndividualCodeCheck.ToDisplayString(Brace.Angle);
            txtLc.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(Brace.LcECL));
            // Tau, beta and gamma need both members. Without a chord they keep their previous
            // text.
            if (Chord == null) return;
            ChordAndBrace codeCheckJoint = new ChordAndBrace(Chord, Brace);
            txtTau.Text = FrmIndividualCodeCheck.ToDisplayString(codeCheckJoint.TAU);
            txtBeta.Text = FrmIndividualCodeCheck.ToDisplayString(codeCheckJoint.BETA);
            txtGamma.Text = FrmIndividualCodeCheck.ToDisplayString(codeCheckJoint.GAMMA);
        }
        /// <summary>
        /// Both overloads write the same four fields. This one passes the brace's JTP1 through.
        /// </summary>
        private void SetClassificationDataToScreen(CodeCheckBrace brace) {
            SetClassificationDataToScreen(brace.JTP1);
        }
        private void SetClassificationDataToScreen(JointTypeInPercentage jtp) {
            txtPercentK2.Text = FrmIndividualCodeCheck.ToDisplayString(jtp.PercentKBrace2);
            txtPercentK3.Text = FrmIndividualCodeCheck.ToDisplayString(jtp.PercentKBrace3);
            txtPercentX.Text = FrmIndividualCodeCheck.ToDisplayString(jtp.PercentXBrace);
            txtPercentT.Text = FrmIndividualCodeCheck.ToDisplayString(jtp.PercentTBrace);
        }
        /// <summary>
        /// Skips the reload when the step has not changed since the last call to SetLoadData.
        /// </summary>
        private void SetLoadDataWhenNeeded() {
            // lastLoadStep is written only by SetLoadData(int). So after the first load, a repeat
            // call for the same step does nothing.
            int loadStep = getLoadStep();
            if (lastLoadStep != loadStep) {
                SetLoadData(loadStep);
            }
        }
        /// <summary>
        /// Classification is reapplied after every load change, because the load-path modes depend
        /// on the forces of the step.
        /// </summary>
        private void SetLoadData() {
            // Unlike SetLoadDataWhenNeeded, this always reloads. Then it reapplies the mode
            // currently chosen in the classification combo.
            int loadStep = getLoadStep();
            SetLoadData(loadStep);
            SetJointClassification(cmbClassificationType.SelectedIndex);
        }
        /// <summary>
        /// Steps above maxLoadStep have no LoadStepTime entry. Only the two RSA steps get a label,
        /// and any higher step leaves the old text in place.
        /// </summary>
        private void SetLoadData(int loadStep) {
            // A negative step returns before lastLoadStep is written. So does a missing chord or
            // brace.
            if (loadStep < 0) return;
            if (Chord == null || Brace == null) return;
            if (loadStep > maxLoadStep) {
                if (loadStep == maxLoadStep + 1) {
                    txtTimeStep.Text = "Gravity+RSA";
                } else if (loadStep == maxLoadStep + 2) {
                    txtTimeStep.Text = "Gravity-RSA";
                }
            } else {
                // LoadStepTime is indexed directly by step, so it must hold entries 0 through
                // maxLoadStep.
                txtTimeStep.Text = FrmIndividualCodeCheck.ToDisplayString(LoadStepTime[loadStep]);
            }
            // lastLoadStep is recorded before the force lookups, so SetLoadDataWhenNeeded treats
            // this step as loaded even if PJF returns no forces.
            lastLoadStep = loadStep;
            // Hydro values are read from the text fields on every call. An edited wave height
            // therefore takes effect at the next step, brace or chord change, with no separate
            // apply.
            HydroParameters hydroParameters = GetHydroParametersFromScreen();
            // The buoyancy factor uses the total load factors at this step. This applies to the
            // RSA steps as well.
            double sf = DfEditMacro.GetBuoyancySF(editMacro.GetLoadTotalFactorsAtLoadStep(loadStep));
            // The pair gives the chord's and brace's own moment components a common joint
            // orientation. X is the in-plane moment and Y the out-of-plane moment.
            CodeCheckChordBracePair codeCheckChordBracePair = new CodeCheckChordBracePair(Chord, Brace);
            // A null result means there are no forces for this member at this step, and the chord
            // fields keep their old values.
            Double12D ddd11 = PJF.GetForces(loadStep, Chord.SeaStarNumber, false);
            if (ddd11 != null) {
                // First is the axial force. Second and Third are moment components that the pair
                // converts to in-plane and out-of-plane.
                Double3D chordForce = Chord.GetChordCodeCheckForces(hydroParameters, ddd11, sf, true);
                Double2D inOutPlaneMoments = codeCheckChordBracePair.GetPlaneMomentsInChord(chordForce.Second, chordForce.Third);
                txtChordAxialF.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce(chordForce.First));
                txtMoment1.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbMoment(inOutPlaneMoments.X));
                txtMoment2.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbMoment(inOutPlaneMoments.Y));
                if (Chord.IEndToJoint) {
                    txtCapAxialF.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce(-ddd11.Data[0]));
                } else {
                    txtCapAxialF.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce(ddd11.Data[6]));
                }
            }
            // The brace gets the same treatment as the chord. A null result leaves every brace
            // force field at its previous value.
            Double12D ddd22 = PJF.GetForces(loadStep, Brace.SeaStarNumber, false);
            if (ddd22 != null) {

                Double3D braceForces = Brace.GetBraceCodeCheckForces(hydroParameters, ddd22, sf, true);
                
                Double2D ipOpMoments = codeCheckChordBracePair.GetPlaneMomentsInBrace(braceForces.Second, braceForces.Third);
                txtBraceAxialF.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce(braceForces.First));
                txtMIPB.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbMoment(ipOpMoments.X));
                txtMOPB.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbMoment(ipOpMoments.Y));
                if (Brace.IEndToJoint) {
                    txtBraceCapAF.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce(-ddd22.Data[0]));
                } else {
                    txtBraceCapAF.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbForce(ddd22.Data[6]));
                }
            }
        }

        /// <summary>
        /// Screen edits are applied to a new CodeCheckBrace built from the joint brace.
        /// Double.Parse and the unit parsers throw on text that is not a number, and Process
        /// catches that. As a side effect, this refreshes the Brace Type field.
        /// </summary>
        private CodeCheckBrace GetBraceFromScreenData() {
            // Null is returned when no brace is selected. Process and SetJointClassification both
            // stop on null.
            if (cmbBrace.Text == null || cmbBrace.Text.Trim().Length == 0) return null;
            CodeCheckBrace brace = new CodeCheckBrace(Joint.GetBrace(cmbBrace.Text));
            // Lengths go through Unit.ToDbLength, which reverses the display conversion used when
            // the fields were filled. The percentages and angle are plain numbers.
            brace.Tube.OutsideDiameter = Unit.ToDbLength(txtBraceOD.Text);
            brace.Tube.WallThickness = Unit.ToDbLength(txtBraceThick.Text);
            brace.JTP1.PercentKBrace2 = Double.Parse(txtPercentK2.Text);
            brace.JTP1.PercentKBrace3 = Double.Parse(txtPercentK3.Text);
            brace.JTP1.PercentXBrace = Double.Parse(txtPercentX.Text);
            brace.JTP1.PercentTBrace = Double.Parse(txtPercentT.Text);
            brace.SetGapTo2ndBrace(Unit.ToDbLength(txtGap2.Text));
            brace.SetGapTo3rdBrace(Unit.ToDbLength(txtGap3.Text));
            brace.Angle = Double.Parse(txtAngle.Text);
            brace.LcECL = Unit.ToDbLength(txtLc.Text);
            txtBraceType.Text = brace.GetBraceType();
            return brace;
        }
        /// <summary>
        /// Only the OD, can thickness and yield stress are read from the chord tab. Edits to Tn,
        /// can length or the forces are not part of the returned chord.
        /// </summary>
        private CodeCheckBrace GetChordFromScreenData() {
            if (cmbChord.Text == null || cmbChord.Text.Trim().Length == 0) return null;
            CodeCheckBrace chord = new CodeCheckBrace(Joint.GetBrace(cmbChord.Text));
            chord.Tube.OutsideDiameter = Unit.ToDbLength(txtChordOD.Text);
            chord.Tube.WallThickness = Unit.ToDbLength(txtChordThick.Text);
            chord.Fy = Unit.ToDbStress(txtChordFy.Text);
            return chord;
        }

        /// <summary>
        /// Any parse or strength exception is reported to the user instead of being propagated out
        /// of the event handler.
        /// </summary>
        private void Process() {
            // Both members are rebuilt from the text fields on every call, so the strength always
            // reflects what is typed, not the stored joint values.
            try {
                CodeCheckBrace brace1 = GetBraceFromScreenData();
                CodeCheckBrace chord1 = GetChordFromScreenData();
                if (brace1 == null || chord1 == null) return;
                MSLJointStrength ap = new MSLJointStrength(chord1, brace1);
            } catch (Exception ex) {
                // The message includes both the exception text and its stack trace.
                UtilG.MessageUtil.BadData("Cannot process the joint code check.\r\n" + ex.Message + ex.StackTrace);
            }
        }
        /// <summary>
        /// The mudline is shown as an elevation: water surface minus depth. For example, a surface
        /// at 10 with a depth of 50 shows as -40.
        /// </summary>
        private void ResetHydroParametersToScreen() {
            // A fresh HydroParameters is built from the configuration file, so any screen edits
            // are discarded.
            HydroParameters hydroParameters = new HydroParameters(ConfigFile, WD.WeightDensity);
            txtWaterSurface.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(hydroParameters.WaterSurfaceElev));
            txtMudline.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(hydroParameters.WaterSurfaceElev - hydroParameters.WaterDepth));
            txtWaveHeight.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(hydroParameters.WaveHeight));
            txtWaveLength.Text = FrmIndividualCodeCheck.ToDisplayString(Unit.FromDbLength(hydroParameters.WaveLength));
        }

        /// <summary>
        /// This reverses the display conversion: a depth of 10 - (-40) gives back 50. Wave and tide
        /// values start from the config file and are then overwritten by the screen.
        /// </summary>
        protected override HydroParameters GetHydroParametersFromScreen() {
            HydroParameters hydroParameters = new HydroParameters(ConfigFile, WD.WeightDensity);
            hydroParameters.WaterSurfaceElev = Unit.ToDbLength(txtWaterSurface.Text);
            double mudline = Unit.ToDbLength(txtMudline.Text);
            hydroParameters.WaterDepth = hydroParameters.WaterSurfaceElev - mudline;
            hydroParameters.WaveHeight = Unit.ToDbLength(txtWaveHeight.Text);
            hydroParameters.WaveLength = Unit.ToDbLength(txtWaveLength.Text);
            return hydroParameters;
        }
        /// <summary>
        /// Only the text fields are reset. The force fields refresh the next time SetLoadData runs.
        /// </summary>
        private void btnResetHydro_Click(object sender, System.EventArgs e) {
            ResetHydroParametersToScreen();
        }

        /// <summary>
        /// Each of these buttons opens a modeless database editor for the name shown in its combo.
        /// Edits made there are not reloaded into this form.
        /// </summary>
        private void btnNode_Click(object sender, System.EventArgs e) {
            new DB.Forms.FrmDbNode(cmbNode.Text).Show();
        }

        private void btnChord_Click(object sender, System.EventArgs e) {
            new DB.Forms.FrmDbGenericMember(cmbChord.Text).Show();
        }

        private void btnBrace_Click(object sender, System.EventArgs e) {
            new DB.Forms.FrmDbGenericMember(cmbBrace.Text).Show();
        }

        /// <summary>
        /// node is set by the node handler. Before any node is picked, the button does nothing.
        /// </summary>
        private void btnChordDefault_Click(object sender, System.EventArgs e) {
            if (node != null) {
                SetChord(node.ChordName);
            }
        }
        private void tabAllowables_Click(object sender, System.EventArgs e) {

        }

        /// <summary>
        /// SetCode runs before Process, so a recomputation sees the fields already enabled.
        /// </summary>
        private void cmbCode_SelectedIndexChanged(object sender, System.EventArgs e) {
            SetCode();
            Process();
        }
        /// <summary>
        /// The three fields stay editable for every code.
        /// </summary>
        private void SetCode() {
            txtLc.Enabled = true;
            txtTn.Enabled = true;
            txtCanLength.Enabled = true;
        }

        private void btnSetLc_Click(object sender, System.EventArgs e) {

        }

        /// <summary>
        /// Puts back the visibility and query-selection states that SetJointView saved, then clears
        /// the saved states. When nothing was saved, it returns without touching the screen.
        /// </summary>
        private void RestoreOriginalAttributes() {
            if (OriginalVisibleAttributes.Count == 0 && OriginalQueryAttributes.Count == 0) return;
            // Entities without a name are skipped. This matches SetJointView, which records only
            // named entities.
            foreach (Entity e in DbScreen.ScreenList()) {
                if (e.Name != null) {
                    if (OriginalVisibleAttributes.Contains(e.Name))
                        e.Visible = (bool)OriginalVisibleAttributes[e.Name];
                    if (OriginalQueryAttributes.Contains(e.Name))
                        e.QuerySelected = (bool)OriginalQueryAttributes[e.Name];
                }
            }
            OriginalVisibleAttributes.Clear();
            OriginalQueryAttributes.Clear();
        }
        /// <summary>
        /// Builds the member list for the current brace, hides every other named entity through
        /// SetJointView, and then highlights the brace.
        /// </summary>
        private void PlotJoint() {
            if (Chord == null) return;
            // The previous highlight is restored first. SetJointView uses SortedList.Add, which
            // throws on a name that is already recorded.
            RestoreOriginalAttributes();
            // The brace is looked up again from the combo text, not taken from the Brace field.
            CodeCheckBrace brace = Joint.GetBrace(cmbBrace.Text);
            if (brace == null) return;
            DrGenericMember memBrace = DbGenericMember.GetGenericMember(brace.Name);
            if (memBrace == null) return;
            // members collects the members from three passes, which depend on each brace's
            // InPlaneGroup and on the selected brace's plane.
            ArrayList members = new ArrayList();
            // First pass: braces in a different in-plane group from the selected brace, limited to
            // groups whose absolute value is above 2.
            foreach (CodeCheckBrace aBrace in Joint.Braces) {
                // For example, with the selected brace in group 3, a brace in group -4 qualifies,
                // but one in group -3 or 2 does not.
                if (Math.Abs(brace.InPlaneGroup) != Math.Abs(aBrace.InPlaneGroup))
                    if (Math.Abs(aBrace.InPlaneGroup) > 2) {
                        DrGenericMember member = DbGenericMember.GetGenericMember(aBrace.Name);
                        if (member != null) {
                            members.Add(member);
                        }
                    }
            }
            // Second pass: braces in the same plane as the selected brace, again limited to groups
            // whose absolute value is above 2.
            foreach (CodeCheckBrace aBrace in Joint.Braces) {
                if (brace.InPlaneWith(aBrace)) {
                    if (Math.Abs(aBrace.InPlaneGroup) > 2) {
                        DrGenericMember member = DbGenericMember.GetGenericMember(aBrace.Name);
                        if (member != null) {
                            members.Add(member);
                        }
                    }
                }
            }
            // Third pass: every brace whose group has an absolute value of 2 or less, whatever its
            // plane.
            foreach (CodeCheckBrace aBrace in Joint.Braces) {
                if (Math.Abs(aBrace.InPlaneGroup) <= 2) {
                    DrGenericMember member = DbGenericMember.GetGenericMember(aBrace.Name);
                    if (member != null) {
                        members.Add(member);
                    }
                }
            }
            // Every named entity not in the list is hidden. Every listed member is made visible,
            // and all current selections are cleared.
            SetJointView(members);
            // The selected brace is recorded as originally unselected, so a restore clears its
            // highlight. It is skipped if SetJointView already recorded it.
            if (!OriginalQueryAttributes.Contains(memBrace.Name))
                OriginalQueryAttributes.Add(memBrace.Name, false);
            // The highlight is applied after SetJointView, because SetJointView clears every query
            // selection.
            memBrace.QuerySelected = true;
            DbScreen.NewDraw();
            // The rendering window is refreshed only when it exists and is showing.
            if (DbScreen.IRenderingX != null && DbScreen.IRenderingX.IsVisible()) {
                DbScreen.IRenderingX.RenderingOnce(-1, DbScreen.CurrentTime);
            }
        }
        /// <summary>
        /// Shows only the listed members. Each entity's original state is saved the first time it
        /// changes, so a restore returns it exactly.
        /// </summary>
        private void SetJointView(ArrayList aList) {
            // SortedList.Add throws on a duplicate key, so the list passed in must not name the
            // same member twice.
            SortedList members = new SortedList();
            foreach (DrGenericMember aMember in aList) {
                members.Add(aMember.Name, aMember);
            }
            foreach (Entity e in DbScreen.ScreenList()) {
                if (e.Name != null) {
                    // Before this runs, both saved lists must be empty or must not hold these
                    // names. PlotJoint ensures this by restoring first.
                    if (e.QuerySelected) {
                        OriginalQueryAttributes.Add(e.Name, e.QuerySelected);
                        e.QuerySelected = false;
                    }
                    // Only entities whose state actually changes are recorded, so a restore
                    // touches only those.
                    if (members.Contains(e.Name)) {
                        if (!e.Visible) {
                            OriginalVisibleAttributes.Add(e.Name, e.Visible);
                            e.Visible = true;
                        }
                    } else {
                        if (e.Visible) {
                            OriginalVisibleAttributes.Add(e.Name, e.Visible);
                            e.Visible = false;
                        }
                    }
                }
            }
        }

        private void btnView_Click(object sender, System.EventArgs e) {
            PlotJoint();
        }

        private void cmbMipbc_SelectedIndexChanged(object sender, System.EventArgs e) {
            Process();
        }

        /// <summary>
        /// This runs on every index change, including the changes made in code during the load and
        /// the brace display.
        /// </summary>
        private void cmbClassificationType_SelectedIndexChanged(object sender, System.EventArgs e) {
            SetJointClassification(cmbClassificationType.SelectedIndex);
        }
        /// <summary>
        /// Modes 0 to 3 recompute the percentages from load path or geometry. Mode 4 keeps the
        /// typed values and only redisplays them.
        /// </summary>
        private void SetJointClassification(int jointClass) {
            // The classification works on a brace rebuilt from the current text fields, not on the
            // stored Brace.
            CodeCheckBrace brace = GetBraceFromScreenData();
            if (brace == null) return;
            // For example, index 1 ("Default to Geometry") sends the step, the hydro values and
            // the editMacro to the joint for recomputation. Index 4 only echoes the typed
            // percentages.
            if (jointClass < 4) {
                int loadStep = getLoadStep();
                HydroParameters hydroParameters = GetHydroParametersFromScreen();
                Joint.SetJointClassification(brace, jointClass, sData, loadStep, hydroParameters, editMacro, true, false);
            }
            // Shows the percentages of the same screen-built brace that was passed to
            // Joint.SetJointClassification above.
            SetClassificationDataToScreen(brace.JTP1);
        }
        /// <summary>
        /// The gap table uses the stored Brace, so gaps typed on the classification tab are not
        /// part of it.
        /// </summary>
        private void btnGapSizes_Click(object sender, System.EventArgs e) {
            if (Brace != null) {
                Brace.TableGapWidths(Unit);
            } else {
                System.Windows.Forms.MessageBox.Show("No brace is selected.");
            }
        }
        /// <summary>
        /// Unlike PlotJoint, this redraws even when nothing was saved. The rendering window is
        /// refreshed only when it exists and is visible.
        /// </summary>
        private void btnRestoreView_Click(object sender, System.EventArgs e) {
            RestoreOriginalAttributes();
            DbScreen.NewDraw();
            if (DbScreen.IRenderingX != null && DbScreen.IRenderingX.IsVisible()) {
                DbScreen.IRenderingX.RenderingOnce(-1, DbScreen.CurrentTime);
            }
        }

        /// <summary>
        /// Writes the typed strengths to the member after the user confirms. The change applies
        /// wherever that member is used.
        /// </summary>
        private void btnJtUpdate_Click(object sender, EventArgs e) {
            // If the member named in cmbJtBrace cannot be found, this returns quietly before
            // asking the user anything.
            if (!DbScreen.GenericMember.Get(cmbJtBrace.Text)) return;
            if (!DialogResult.Yes.Equals(UtilG.MessageUtil.Confirmation("Materail and section properties of the selected brace will be updated to reflect the given joint strengthes."))) return;
            DrGenericMember selectedMember = DbScreen.GenericMember.GenMember;
            // The typed strengths are converted from display units to database units before being
            // passed on.
            double axial = Unit.ToDbForce(txtAF2.Text);
            double ipMom = Unit.ToDbMoment(txtMyip2.Text);
            double opMom = Unit.ToDbMoment(txtMyoop2.Text);
            // These two fixed factors must pass FrmJointCodeCheck.Check before any update is made.
            double cy = 2.2; double cap = 0.35;
            if (!FrmJointCodeCheck.Check(cy, cap)) return;
            // The member, the three strengths and the two fixed factors are all passed to DbScreen
            // in a single call.
            DbScreen.UpdateJntBraceStrength(selectedMember, axial, ipMom, opMom, cy, cap);
        }

        private void btnJtBrace_Click(object sender, EventArgs e) {
            new DB.Forms.FrmDbGenericMember(cmbJtBrace.Text).Show();
        }

        private void cmbJtBrace_SelectedIndexChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Maps "chord+brace" names to CodeCheckJointData. It is filled once in the Load handler
        /// and read by SetBraceToScreenData.
        /// </summary>
        private SortedList JntUpdates;
        /// <summary>
        /// Set only by SetChordToScreenData. While it is null, SetLoadData, the tau, beta and gamma
        /// display, and PlotJoint all stop early.
        /// </summary>
        private CodeCheckBrace Chord;
        /// <summary>
        /// Set only by SetBraceToScreenData. SetLoadData and the gap table read it.
        /// </summary>
        private CodeCheckBrace Brace;
        /// <summary>
        /// Maps an entity name to the Visible value it had before SetJointView changed it.
        /// RestoreOriginalAttributes empties it.
        /// </summary>
        SortedList OriginalVisibleAttributes = new SortedList();
        /// <summary>
        /// Maps an entity name to its QuerySelected value before the view changed it. The selected
        /// brace is stored as false, so a restore removes its highlight.
        /// </summary>
        SortedList OriginalQueryAttributes = new SortedList();
    }
}
