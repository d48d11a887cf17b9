/*
 * A Windows Forms dialog edits the ISO 19902 code check settings of one load case. On Load it
 * reads a FileCodeCheckIsoConfiguration from the load case folder and copies its values into the
 * tabs through SetDataToScreen. SaveFromScreen and UpdateFactors parse the screen back into that
 * same object, and Save writes it to disk. Perform and the strength update save first and then
 * hand the folder and configuration to PerformCodeCheck. Done compares the screen with a fresh
 * read of the file before closing, and disposal closes any child windows and notifies the parent
 * refresh target.
 */
namespace com.solvetix.CapView.Forms
{
	using System;
	using System.Diagnostics;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Collections;
	using System.IO;
	using System.Drawing;
	using com.solvetix.CapView.CodeCheck;
	using com.solvetix.CapView.DB;
	using com.solvetix.CapView.DB.Objects;
	using com.solvetix.CapView.Util;
	using com.solvetix.CapView.Objects;
	using com.solvetix.SpecialFiles;
	using com.solvetix.UtilG;
	using com.solvetix.Objects;

	/// <summary>
	/// Keeps one configuration object (ConfFile1) for the whole life of the form and shares that
	/// same object with the member check window it opens, so both windows work on the same
	/// in-memory settings.
	/// </summary>
	public class FrmCodeCheckISO : FrmCapBase
	{
		/// <summary>
		/// Built from the global unit system setting when the form is created. Lengths shown on
		/// screen pass through FromDbLength and typed lengths pass back through ToDbLength, so the
		/// text boxes hold display units while the configuration holds database units.
		/// </summary>
		public UnitSystem unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		
		private Button btnDone;
		private TextBox txtMWSEL;
		private TextBox txtWaveLength;
		private TextBox txtWaveHeight;
		private Label lblWaterDepth;
		private Label lblWaveLength;
		private Label lblWaveHeight;
		private Label label3;
		private TextBox txtGammaRv;
		private Label label2;
		private TextBox txtGammaRb;
		private Label label1;
		private TextBox txtGammaRc;
		private Label label4;
		private TextBox txtGammaRt;
		private Button btnResetHydro;
		private Label lblMudline;
		private TextBox txtMudline;
		private Button btnResetFactors;
		private GroupBox groupBox4;
		private Button btnPerform;
		private ComboBox cmbPerformCC;
		private GroupBox groupBox5;
		private Button btnMemberCC;
		private Button btnShortReport;
		private Button btnDetailedReport;
		private TabControl tabControl1;
		private TabPage tabResistanceF;
		private TabPage tabHydrostatics;
		private TabPage tabOverride;
		private TabPage tabRun;
		private Label label7;
		private Button btnFail;
		private ComboBox cmbMemberCode;
		private Label label8;
		private GroupBox groupBox1;
		private Button btnGenerateMember;
		private Button btnEditMember;
		private Label lblWarningStub;
		private ComboBox cmbUseStub;
		private GroupBox groupBox2;
		private NumericUpDown nudFirstLS;
		private NumericUpDown nudLastLS;
		private Label lblLoadSteps;
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set only by the constructor. The model output check, the configuration file and the
		/// result files tested by SetReportButtonAttributes are all looked up under this path,
		/// while some handlers use LoadCaseUtil.GetLoadCaseFullName() instead.
		/// </summary>
		private string LoadCaseFolder;

		private TabPage tabOthers;
		private GroupBox grpJtStrength;
		private Label lblLoadStep;
		private NumericUpDown nudStrLS;
		private GroupBox groupBox3;
		private Label label11;
		private Label label10;
		private Button btnStrUpdate;
		private TextBox txtStrASIF;
		private Label label15;
		private TextBox txtERatio;
		private Label label16;
		private TextBox txtFRatio;
		private Label label17;

		// New Controls
		private IRefresh ParentRefresh;
		/// <summary>
		/// Stays null until the Load event creates and reads it, so every method that touches it
		/// assumes Load has already run.
		/// </summary>
		private FileCodeCheckIsoConfiguration ConfFile1;
		/// <summary>
		/// Tracked so that a second request can close the previous window, and so that
		/// CloseAllChildrenWindows can close it when this form is disposed.
		/// </summary>
		private FrmMemberCodeCheckISO FrmMemberCodeCheck1;
		private FrmJointCodeCheck FrmJointCodeCheck1;

		private ComboBox cmbHyrostatic;
		private Label label18;
		private Label label19;
		private TextBox txtGammaRh;
		private GroupBox groupBox7;
		private TextBox txtGammafT;
		private TextBox txtGammafGT;
		private TextBox txtGammafQT;
		private Label label5;
		private Label label20;
		private Label label21;
		private GroupBox groupBox6;
		private Label label23;
		private Label label22;
		private NumericUpDown nudLsPermanent;
		private ComboBox cmbRestFactors;
		private Label label24;
		private NumericUpDown nudLsVariable;
        private TabPage tabActionF;
		private Label label26;
		private Label label25;
		private Label lblMaxLS;
        private Label label6;
        /// <summary>
        /// SetWarningStubAttributes picks between this text and lblWarningStubOff. It shows this
        /// one only when cmbUseStub is at index 1, and it replaces the designer text loaded from
        /// the resources.
        /// </summary>
        private static string lblWarningStubOn = "Warning! When stub/can is included for member check " +
            "the results from Response Spectrum Analysis may not be conversative enough since the forces " +
            "at the nominal section ends interpolated from the end forces are only approximate.";
        private static string lblWarningStubOff = "The stub/can properties are ignored. Instead, the nominal section " +
            "and yield stress properties will be used at the member ends for the Um calculations.";

		// Temporary variables
		private bool NoSeaStarData = true;

		/// <summary>
		/// Used only by btnResetHydro_Click, for wave height and length. When its WaveData is null,
		/// those two boxes are left unchanged.
		/// </summary>
		DbWaveData dbWaveData = new DbWaveData("Default");
		/// <summary>
		/// Read during Load, then given the storm surge from editMacro, so its full elevation can
		/// be compared with the configuration's water surface elevation.
		/// </summary>
		DfWaterData WD = new DfWaterData();
		/// <summary>
		/// Read from the load case folder during Load. It supplies the storm surge for the water
		/// checks and the load factors for the buoyancy warnings, and it is passed to the member
		/// check window.
		/// </summary>
		DfEditMacro editMacro = new DfEditMacro();

		#region Constructor and Destructor


		/// <summary>
		/// Only stores the folder and refresh target. No file is read until the Load event, so the
		/// configuration and edit macro are empty before the form is shown.
		/// </summary>
		public FrmCodeCheckISO(string lcFolder, IRefresh iRefresh)
		{
			InitializeComponent();

			this.LoadCaseFolder = lcFolder;

			this.ParentRefresh = iRefresh;
		}
		/// <summary>
		///  Clean up: Release memory taken up by the system resource memory files.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Child windows are closed first, then the parent is told to refresh with
			// CodeCheckProcessed. Both steps run for either value of disposing, before the
			// designer components are released, and the refresh is sent whether or not a check was
			// run.
			CloseAllChildrenWindows();

			if(ParentRefresh != null)
			{
				this.ParentRefresh.RefreshAction(RefreshItem.CodeCheckProcessed);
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

		/// <summary>
		/// Each child reference is checked for null first, because a window that was never opened
		/// has no object.
		/// </summary>
		private void CloseAllChildrenWindows()
		{
			if (FrmMemberCodeCheck1 != null)
			{
				if (FrmMemberCodeCheck1.Visible || !FrmMemberCodeCheck1.IsDisposed)
				{
					FrmMemberCodeCheck1.Close();
				}
			}

			if (FrmJointCodeCheck1 != null)
			{
				if (FrmJointCodeCheck1.Visible || !FrmJointCodeCheck1.IsDisposed)
				{
					FrmJointCodeCheck1.Close();
				}
			}
		}
		#endregion Constructor and Destructor
		#region Generated Code
		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCodeCheckISO));
            this.btnDone = new System.Windows.Forms.Button();
            this.btnResetFactors = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtGammaRv = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtGammaRb = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtGammaRc = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtGammaRt = new System.Windows.Forms.TextBox();
            this.btnResetHydro = new System.Windows.Forms.Button();
            this.lblMudline = new System.Windows.Forms.Label();
            this.txtMudline = new System.Windows.Forms.TextBox();
            this.lblWaterDepth = new System.Windows.Forms.Label();
            this.txtMWSEL = new System.Windows.Forms.TextBox();
            this.lblWaveLength = new System.Windows.Forms.Label();
            this.txtWaveLength = new System.Windows.Forms.TextBox();
            this.lblWaveHeight = new System.Windows.Forms.Label();
            this.txtWaveHeight = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblLoadSteps = new System.Windows.Forms.Label();
            this.nudLastLS = new System.Windows.Forms.NumericUpDown();
            this.nudFirstLS = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbMemberCode = new System.Windows.Forms.ComboBox();
            this.btnFail = new System.Windows.Forms.Button();
            this.btnShortReport = new System.Windows.Forms.Button();
            this.btnDetailedReport = new System.Windows.Forms.Button();
            this.cmbPerformCC = new System.Windows.Forms.ComboBox();
            this.btnPerform = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnMemberCC = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabActionF = new System.Windows.Forms.TabPage();
            this.label26 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lblMaxLS = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.nudLsVariable = new System.Windows.Forms.NumericUpDown();
            this.nudLsPermanent = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtGammafT = new System.Windows.Forms.TextBox();
            this.txtGammafGT = new System.Windows.Forms.TextBox();
            this.txtGammafQT = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbRestFactors = new System.Windows.Forms.ComboBox();
            this.tabResistanceF = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtGammaRh = new System.Windows.Forms.TextBox();
            this.tabHydrostatics = new System.Windows.Forms.TabPage();
            this.cmbHyrostatic = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabOverride = new System.Windows.Forms.TabPage();
            this.lblWarningStub = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnGenerateMember = new System.Windows.Forms.Button();
            this.btnEditMember = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbUseStub = new System.Windows.Forms.ComboBox();
            this.tabRun = new System.Windows.Forms.TabPage();
            this.tabOthers = new System.Windows.Forms.TabPage();
            this.grpJtStrength = new System.Windows.Forms.GroupBox();
            this.txtERatio = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtFRatio = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtStrASIF = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnStrUpdate = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.nudStrLS = new System.Windows.Forms.NumericUpDown();
            this.lblLoadStep = new System.Windows.Forms.Label();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLastLS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFirstLS)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabActionF.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLsVariable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLsPermanent)).BeginInit();
            this.tabResistanceF.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabHydrostatics.SuspendLayout();
            this.tabOverride.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabRun.SuspendLayout();
            this.tabOthers.SuspendLayout();
            this.grpJtStrength.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStrLS)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDone.Location = new System.Drawing.Point(128, 327);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(168, 23);
            this.btnDone.TabIndex = 0;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // btnResetFactors
            // 
            this.btnResetFactors.Location = new System.Drawing.Point(311, 47);
            this.btnResetFactors.Name = "btnResetFactors";
            this.btnResetFactors.Size = new System.Drawing.Size(64, 153);
            this.btnResetFactors.TabIndex = 4;
            this.btnResetFactors.Text = "Reset to Defaults";
            this.btnResetFactors.Click += new System.EventHandler(this.btnResetFactors_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 149);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(176, 23);
            this.label3.TabIndex = 114;
            this.label3.Text = "γ_R,v (Shear Strength)";
            // 
            // txtGammaRv
            // 
            this.txtGammaRv.Location = new System.Drawing.Point(207, 148);
            this.txtGammaRv.Name = "txtGammaRv";
            this.txtGammaRv.Size = new System.Drawing.Size(89, 20);
            this.txtGammaRv.TabIndex = 3;
            this.txtGammaRv.Text = "1.05";
            this.txtGammaRv.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(176, 24);
            this.label2.TabIndex = 112;
            this.label2.Text = "γ_R,c (Axial Tensile Strength)";
            // 
            // txtGammaRb
            // 
            this.txtGammaRb.Location = new System.Drawing.Point(207, 117);
            this.txtGammaRb.Name = "txtGammaRb";
            this.txtGammaRb.Size = new System.Drawing.Size(89, 20);
            this.txtGammaRb.TabIndex = 2;
            this.txtGammaRb.Text = "1.05";
            this.txtGammaRb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 118);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 22);
            this.label1.TabIndex = 110;
            this.label1.Text = "γ_R,b (Bending Strength)";
            // 
            // txtGammaRc
            // 
            this.txtGammaRc.Location = new System.Drawing.Point(207, 82);
            this.txtGammaRc.Name = "txtGammaRc";
            this.txtGammaRc.Size = new System.Drawing.Size(89, 20);
            this.txtGammaRc.TabIndex = 1;
            this.txtGammaRc.Text = "1.18";
            this.txtGammaRc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(176, 22);
            this.label4.TabIndex = 116;
            this.label4.Text = "γ_R,t (Axial Tensile Strength)";
            // 
            // txtGammaRt
            // 
            this.txtGammaRt.Location = new System.Drawing.Point(207, 47);
            this.txtGammaRt.Name = "txtGammaRt";
            this.txtGammaRt.Size = new System.Drawing.Size(89, 20);
            this.txtGammaRt.TabIndex = 0;
            this.txtGammaRt.Text = "1.05";
            this.txtGammaRt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnResetHydro
            // 
            this.btnResetHydro.Location = new System.Drawing.Point(317, 64);
            this.btnResetHydro.Name = "btnResetHydro";
            this.btnResetHydro.Size = new System.Drawing.Size(64, 136);
            this.btnResetHydro.TabIndex = 4;
            this.btnResetHydro.Text = "Reset to Load Case Default";
            this.btnResetHydro.Click += new System.EventHandler(this.btnResetHydro_Click);
            // 
            // lblMudline
            // 
            this.lblMudline.Location = new System.Drawing.Point(21, 192);
            this.lblMudline.Name = "lblMudline";
            this.lblMudline.Size = new System.Drawing.Size(168, 16);
            this.lblMudline.TabIndex = 9;
            this.lblMudline.Text = "Mudline Elevation (";
            // 
            // txtMudline
            // 
            this.txtMudline.Location = new System.Drawing.Point(205, 184);
            this.txtMudline.Name = "txtMudline";
            this.txtMudline.Size = new System.Drawing.Size(96, 20);
            this.txtMudline.TabIndex = 3;
            this.txtMudline.Text = "0.0";
            this.txtMudline.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblWaterDepth
            // 
            this.lblWaterDepth.Location = new System.Drawing.Point(21, 136);
            this.lblWaterDepth.Name = "lblWaterDepth";
            this.lblWaterDepth.Size = new System.Drawing.Size(168, 37);
            this.lblWaterDepth.TabIndex = 5;
            this.lblWaterDepth.Text = "Mean Water Surface Elevation  (w/ Tide) (";
            // 
            // txtMWSEL
            // 
            this.txtMWSEL.Location = new System.Drawing.Point(205, 144);
            this.txtMWSEL.Name = "txtMWSEL";
            this.txtMWSEL.Size = new System.Drawing.Size(96, 20);
            this.txtMWSEL.TabIndex = 2;
            this.txtMWSEL.Text = "0.0";
            this.txtMWSEL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblWaveLength
            // 
            this.lblWaveLength.Location = new System.Drawing.Point(21, 104);
            this.lblWaveLength.Name = "lblWaveLength";
            this.lblWaveLength.Size = new System.Drawing.Size(168, 23);
            this.lblWaveLength.TabIndex = 3;
            this.lblWaveLength.Text = "Wave Length (";
            // 
            // txtWaveLength
            // 
            this.txtWaveLength.Location = new System.Drawing.Point(205, 104);
            this.txtWaveLength.Name = "txtWaveLength";
            this.txtWaveLength.Size = new System.Drawing.Size(96, 20);
            this.txtWaveLength.TabIndex = 1;
            this.txtWaveLength.Text = "0.0";
            this.txtWaveLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblWaveHeight
            // 
            this.lblWaveHeight.Location = new System.Drawing.Point(21, 64);
            this.lblWaveHeight.Name = "lblWaveHeight";
            this.lblWaveHeight.Size = new System.Drawing.Size(168, 23);
            this.lblWaveHeight.TabIndex = 1;
            this.lblWaveHeight.Text = "Wave Height (";
            // 
            // txtWaveHeight
            // 
            this.txtWaveHeight.Location = new System.Drawing.Point(205, 64);
            this.txtWaveHeight.Name = "txtWaveHeight";
            this.txtWaveHeight.Size = new System.Drawing.Size(96, 20);
            this.txtWaveHeight.TabIndex = 0;
            this.txtWaveHeight.Text = "0.0";
            this.txtWaveHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblLoadSteps);
            this.groupBox4.Controls.Add(this.nudLastLS);
            this.groupBox4.Controls.Add(this.nudFirstLS);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.cmbMemberCode);
            this.groupBox4.Controls.Add(this.btnFail);
            this.groupBox4.Controls.Add(this.btnShortReport);
            this.groupBox4.Controls.Add(this.btnDetailedReport);
            this.groupBox4.Controls.Add(this.cmbPerformCC);
            this.groupBox4.Controls.Add(this.btnPerform);
            this.groupBox4.Location = new System.Drawing.Point(8, 8);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(392, 190);
            this.groupBox4.TabIndex = 114;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Code Checks for All Quailified Members and Joints";
            // 
            // lblLoadSteps
            // 
            this.lblLoadSteps.Location = new System.Drawing.Point(16, 101);
            this.lblLoadSteps.Name = "lblLoadSteps";
            this.lblLoadSteps.Size = new System.Drawing.Size(192, 24);
            this.lblLoadSteps.TabIndex = 125;
            this.lblLoadSteps.Text = "First and Last Load Steps (";
            // 
            // nudLastLS
            // 
            this.nudLastLS.Location = new System.Drawing.Point(296, 101);
            this.nudLastLS.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudLastLS.Name = "nudLastLS";
            this.nudLastLS.Size = new System.Drawing.Size(80, 20);
            this.nudLastLS.TabIndex = 124;
            this.nudLastLS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nudFirstLS
            // 
            this.nudFirstLS.Location = new System.Drawing.Point(208, 101);
            this.nudFirstLS.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudFirstLS.Name = "nudFirstLS";
            this.nudFirstLS.Size = new System.Drawing.Size(80, 20);
            this.nudFirstLS.TabIndex = 123;
            this.nudFirstLS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 66);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(144, 22);
            this.label8.TabIndex = 121;
            this.label8.Text = "Member Code Check Code";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbMemberCode
            // 
            this.cmbMemberCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMemberCode.ItemHeight = 13;
            this.cmbMemberCode.Items.AddRange(new object[] {
            "ISO 19902 (2004)"});
            this.cmbMemberCode.Location = new System.Drawing.Point(168, 64);
            this.cmbMemberCode.Name = "cmbMemberCode";
            this.cmbMemberCode.Size = new System.Drawing.Size(208, 21);
            this.cmbMemberCode.TabIndex = 2;
            // 
            // btnFail
            // 
            this.btnFail.Location = new System.Drawing.Point(263, 142);
            this.btnFail.Name = "btnFail";
            this.btnFail.Size = new System.Drawing.Size(113, 24);
            this.btnFail.TabIndex = 6;
            this.btnFail.Text = "&List of Failed";
            this.btnFail.Click += new System.EventHandler(this.btnFail_Click);
            // 
            // btnShortReport
            // 
            this.btnShortReport.Location = new System.Drawing.Point(142, 142);
            this.btnShortReport.Name = "btnShortReport";
            this.btnShortReport.Size = new System.Drawing.Size(105, 24);
            this.btnShortReport.TabIndex = 5;
            this.btnShortReport.Text = "&Short Report";
            this.btnShortReport.Click += new System.EventHandler(this.btnShortReport_Click);
            // 
            // btnDetailedReport
            // 
            this.btnDetailedReport.Location = new System.Drawing.Point(18, 142);
            this.btnDetailedReport.Name = "btnDetailedReport";
            this.btnDetailedReport.Size = new System.Drawing.Size(106, 24);
            this.btnDetailedReport.TabIndex = 4;
            this.btnDetailedReport.Text = "&Detailed Report";
            this.btnDetailedReport.Click += new System.EventHandler(this.btnDetailedReport_Click);
            // 
            // cmbPerformCC
            // 
            this.cmbPerformCC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPerformCC.ItemHeight = 13;
            this.cmbPerformCC.Items.AddRange(new object[] {
            "Member Code Check"});
            this.cmbPerformCC.Location = new System.Drawing.Point(18, 28);
            this.cmbPerformCC.Name = "cmbPerformCC";
            this.cmbPerformCC.Size = new System.Drawing.Size(174, 21);
            this.cmbPerformCC.TabIndex = 0;
            this.cmbPerformCC.SelectedIndexChanged += new System.EventHandler(this.cmbPerformCC_SelectedIndexChanged);
            // 
            // btnPerform
            // 
            this.btnPerform.Location = new System.Drawing.Point(208, 28);
            this.btnPerform.Name = "btnPerform";
            this.btnPerform.Size = new System.Drawing.Size(168, 22);
            this.btnPerform.TabIndex = 1;
            this.btnPerform.Text = "Perform Code Check Now";
            this.btnPerform.Click += new System.EventHandler(this.btnPerform_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btnMemberCC);
            this.groupBox5.Location = new System.Drawing.Point(8, 212);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(390, 57);
            this.groupBox5.TabIndex = 115;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Individual Member Code Check";
            // 
            // btnMemberCC
            // 
            this.btnMemberCC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMemberCC.Location = new System.Drawing.Point(18, 24);
            this.btnMemberCC.Name = "btnMemberCC";
            this.btnMemberCC.Size = new System.Drawing.Size(358, 23);
            this.btnMemberCC.TabIndex = 0;
            this.btnMemberCC.Text = "Individual Member Code Check";
            this.btnMemberCC.Click += new System.EventHandler(this.btnMemberCC_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabActionF);
            this.tabControl1.Controls.Add(this.tabResistanceF);
            this.tabControl1.Controls.Add(this.tabHydrostatics);
            this.tabControl1.Controls.Add(this.tabOverride);
            this.tabControl1.Controls.Add(this.tabRun);
            this.tabControl1.Controls.Add(this.tabOthers);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(424, 305);
            this.tabControl1.TabIndex = 1;
            // 
            // tabActionF
            // 
            this.tabActionF.Controls.Add(this.label26);
            this.tabActionF.Controls.Add(this.groupBox7);
            this.tabActionF.Controls.Add(this.cmbRestFactors);
            this.tabActionF.Location = new System.Drawing.Point(4, 22);
            this.tabActionF.Name = "tabActionF";
            this.tabActionF.Size = new System.Drawing.Size(416, 279);
            this.tabActionF.TabIndex = 5;
            this.tabActionF.Text = "Action";
            this.tabActionF.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(12, 25);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(190, 23);
            this.label26.TabIndex = 130;
            this.label26.Text = "Reset Partial Action Factors";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.lblMaxLS);
            this.groupBox7.Controls.Add(this.label24);
            this.groupBox7.Controls.Add(this.nudLsVariable);
            this.groupBox7.Controls.Add(this.nudLsPermanent);
            this.groupBox7.Controls.Add(this.label23);
            this.groupBox7.Controls.Add(this.label22);
            this.groupBox7.Controls.Add(this.txtGammafT);
            this.groupBox7.Controls.Add(this.txtGammafGT);
            this.groupBox7.Controls.Add(this.txtGammafQT);
            this.groupBox7.Controls.Add(this.label5);
            this.groupBox7.Controls.Add(this.label20);
            this.groupBox7.Controls.Add(this.label21);
            this.groupBox7.Location = new System.Drawing.Point(12, 63);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(392, 200);
            this.groupBox7.TabIndex = 121;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Partial Action Factors";
            // 
            // lblMaxLS
            // 
            this.lblMaxLS.AutoSize = true;
            this.lblMaxLS.Location = new System.Drawing.Point(13, 169);
            this.lblMaxLS.Name = "lblMaxLS";
            this.lblMaxLS.Size = new System.Drawing.Size(181, 13);
            this.lblMaxLS.TabIndex = 129;
            this.lblMaxLS.Text = "Note: Maximum Load Step Number =";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(277, 121);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(105, 23);
            this.label24.TabIndex = 128;
            this.label24.Text = "Beyond V.A.";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nudLsVariable
            // 
            this.nudLsVariable.Location = new System.Drawing.Point(277, 93);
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
            this.nudLsPermanent.Location = new System.Drawing.Point(277, 62);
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
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(277, 19);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(105, 39);
            this.label23.TabIndex = 125;
            this.label23.Text = "Last Applicable Load Step";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(197, 29);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(75, 22);
            this.label22.TabIndex = 124;
            this.label22.Text = "Factor";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtGammafT
            // 
            this.txtGammafT.Location = new System.Drawing.Point(197, 127);
            this.txtGammafT.Name = "txtGammafT";
            this.txtGammafT.Size = new System.Drawing.Size(75, 20);
            this.txtGammafT.TabIndex = 123;
            this.txtGammafT.Text = "1.0";
            this.txtGammafT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtGammafGT
            // 
            this.txtGammafGT.Location = new System.Drawing.Point(197, 62);
            this.txtGammafGT.Name = "txtGammafGT";
            this.txtGammafGT.Size = new System.Drawing.Size(75, 20);
            this.txtGammafGT.TabIndex = 121;
            this.txtGammafGT.Text = "1.3";
            this.txtGammafGT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtGammafQT
            // 
            this.txtGammafQT.Location = new System.Drawing.Point(197, 94);
            this.txtGammafQT.Name = "txtGammafQT";
            this.txtGammafQT.Size = new System.Drawing.Size(75, 20);
            this.txtGammafQT.TabIndex = 122;
            this.txtGammafQT.Text = "1.3";
            this.txtGammafQT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(13, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(184, 22);
            this.label5.TabIndex = 119;
            this.label5.Text = "γf,GT (Permanent Actions)";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(13, 93);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(178, 23);
            this.label20.TabIndex = 118;
            this.label20.Text = "γf,QT (Variable Actions)";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(13, 126);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(175, 22);
            this.label21.TabIndex = 117;
            this.label21.Text = "γf,T (Transient Actions)";
            // 
            // cmbRestFactors
            // 
            this.cmbRestFactors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRestFactors.FormattingEnabled = true;
            this.cmbRestFactors.Items.AddRange(new object[] {
            "No Change",
            "per Situation 1",
            "per Situation 2",
            "per Situation 3",
            "to Original Saved Values",
            "All to 1."});
            this.cmbRestFactors.Location = new System.Drawing.Point(209, 23);
            this.cmbRestFactors.Name = "cmbRestFactors";
            this.cmbRestFactors.Size = new System.Drawing.Size(184, 21);
            this.cmbRestFactors.TabIndex = 129;
            this.cmbRestFactors.SelectedIndexChanged += new System.EventHandler(this.cmbRestFactors_SelectedIndexChanged);
            // 
            // tabResistanceF
            // 
            this.tabResistanceF.Controls.Add(this.groupBox6);
            this.tabResistanceF.Location = new System.Drawing.Point(4, 22);
            this.tabResistanceF.Name = "tabResistanceF";
            this.tabResistanceF.Size = new System.Drawing.Size(416, 279);
            this.tabResistanceF.TabIndex = 0;
            this.tabResistanceF.Text = "Resistance";
            this.tabResistanceF.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label25);
            this.groupBox6.Controls.Add(this.label4);
            this.groupBox6.Controls.Add(this.label19);
            this.groupBox6.Controls.Add(this.txtGammaRt);
            this.groupBox6.Controls.Add(this.txtGammaRh);
            this.groupBox6.Controls.Add(this.btnResetFactors);
            this.groupBox6.Controls.Add(this.label3);
            this.groupBox6.Controls.Add(this.txtGammaRv);
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.txtGammaRc);
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Controls.Add(this.txtGammaRb);
            this.groupBox6.Location = new System.Drawing.Point(11, 24);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(386, 233);
            this.groupBox6.TabIndex = 120;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Partial Resistance Factors";
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(207, 16);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(89, 22);
            this.label25.TabIndex = 125;
            this.label25.Text = "Factor";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(12, 182);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(179, 23);
            this.label19.TabIndex = 119;
            this.label19.Text = "γ_R,h (Hoop Buckling Strength)";
            // 
            // txtGammaRh
            // 
            this.txtGammaRh.Location = new System.Drawing.Point(207, 181);
            this.txtGammaRh.Name = "txtGammaRh";
            this.txtGammaRh.Size = new System.Drawing.Size(89, 20);
            this.txtGammaRh.TabIndex = 118;
            this.txtGammaRh.Text = "1.25";
            this.txtGammaRh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabHydrostatics
            // 
            this.tabHydrostatics.Controls.Add(this.cmbHyrostatic);
            this.tabHydrostatics.Controls.Add(this.label18);
            this.tabHydrostatics.Controls.Add(this.label7);
            this.tabHydrostatics.Controls.Add(this.lblWaveHeight);
            this.tabHydrostatics.Controls.Add(this.txtWaveHeight);
            this.tabHydrostatics.Controls.Add(this.btnResetHydro);
            this.tabHydrostatics.Controls.Add(this.lblMudline);
            this.tabHydrostatics.Controls.Add(this.txtMudline);
            this.tabHydrostatics.Controls.Add(this.lblWaterDepth);
            this.tabHydrostatics.Controls.Add(this.txtMWSEL);
            this.tabHydrostatics.Controls.Add(this.lblWaveLength);
            this.tabHydrostatics.Controls.Add(this.txtWaveLength);
            this.tabHydrostatics.Location = new System.Drawing.Point(4, 22);
            this.tabHydrostatics.Name = "tabHydrostatics";
            this.tabHydrostatics.Size = new System.Drawing.Size(416, 279);
            this.tabHydrostatics.TabIndex = 1;
            this.tabHydrostatics.Text = "Hydrostatic";
            this.tabHydrostatics.UseVisualStyleBackColor = true;
            // 
            // cmbHyrostatic
            // 
            this.cmbHyrostatic.FormattingEnabled = true;
            this.cmbHyrostatic.Items.AddRange(new object[] {
            "No Hydrostatic Check",
            "Buoyancy by Rational Method ",
            "Buoyancy by Marine Method"});
            this.cmbHyrostatic.Location = new System.Drawing.Point(205, 244);
            this.cmbHyrostatic.Name = "cmbHyrostatic";
            this.cmbHyrostatic.Size = new System.Drawing.Size(176, 21);
            this.cmbHyrostatic.TabIndex = 112;
            this.cmbHyrostatic.Text = "Buoyancy by Rational Method ";
            this.cmbHyrostatic.SelectedIndexChanged += new System.EventHandler(this.cmbHyrostatic_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(21, 244);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(148, 22);
            this.label18.TabIndex = 111;
            this.label18.Text = "Hydrostatic Check Type";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(21, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(304, 23);
            this.label7.TabIndex = 110;
            this.label7.Text = "Hydrostatic Collapse Data";
            // 
            // tabOverride
            // 
            this.tabOverride.Controls.Add(this.lblWarningStub);
            this.tabOverride.Controls.Add(this.groupBox1);
            this.tabOverride.Controls.Add(this.groupBox2);
            this.tabOverride.Location = new System.Drawing.Point(4, 22);
            this.tabOverride.Name = "tabOverride";
            this.tabOverride.Size = new System.Drawing.Size(416, 279);
            this.tabOverride.TabIndex = 2;
            this.tabOverride.Text = "Override";
            this.tabOverride.UseVisualStyleBackColor = true;
            // 
            // lblWarningStub
            // 
            this.lblWarningStub.Location = new System.Drawing.Point(16, 173);
            this.lblWarningStub.Name = "lblWarningStub";
            this.lblWarningStub.Size = new System.Drawing.Size(376, 72);
            this.lblWarningStub.TabIndex = 111;
            this.lblWarningStub.Text = resources.GetString("lblWarningStub.Text");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnGenerateMember);
            this.groupBox1.Controls.Add(this.btnEditMember);
            this.groupBox1.Location = new System.Drawing.Point(8, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(392, 80);
            this.groupBox1.TabIndex = 109;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Member Code Check Properties Override File";
            // 
            // btnGenerateMember
            // 
            this.btnGenerateMember.Location = new System.Drawing.Point(8, 32);
            this.btnGenerateMember.Name = "btnGenerateMember";
            this.btnGenerateMember.Size = new System.Drawing.Size(248, 23);
            this.btnGenerateMember.TabIndex = 0;
            this.btnGenerateMember.Text = "Generate Member Override File";
            this.btnGenerateMember.Click += new System.EventHandler(this.btnGenerateMember_Click);
            // 
            // btnEditMember
            // 
            this.btnEditMember.Location = new System.Drawing.Point(272, 32);
            this.btnEditMember.Name = "btnEditMember";
            this.btnEditMember.Size = new System.Drawing.Size(104, 23);
            this.btnEditMember.TabIndex = 1;
            this.btnEditMember.Text = "Edit";
            this.btnEditMember.Click += new System.EventHandler(this.btnEditMember_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbUseStub);
            this.groupBox2.Location = new System.Drawing.Point(8, 112);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(392, 151);
            this.groupBox2.TabIndex = 112;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Member Code Check Options";
            // 
            // cmbUseStub
            // 
            this.cmbUseStub.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUseStub.Items.AddRange(new object[] {
            "Not include stub/can for member check.",
            "Include stub/can for member check."});
            this.cmbUseStub.Location = new System.Drawing.Point(8, 24);
            this.cmbUseStub.Name = "cmbUseStub";
            this.cmbUseStub.Size = new System.Drawing.Size(376, 21);
            this.cmbUseStub.TabIndex = 0;
            this.cmbUseStub.SelectedIndexChanged += new System.EventHandler(this.cmbUseStub_SelectedIndexChanged);
            // 
            // tabRun
            // 
            this.tabRun.Controls.Add(this.groupBox4);
            this.tabRun.Controls.Add(this.groupBox5);
            this.tabRun.Location = new System.Drawing.Point(4, 22);
            this.tabRun.Name = "tabRun";
            this.tabRun.Size = new System.Drawing.Size(416, 279);
            this.tabRun.TabIndex = 3;
            this.tabRun.Text = "Run";
            this.tabRun.UseVisualStyleBackColor = true;
            // 
            // tabOthers
            // 
            this.tabOthers.Controls.Add(this.grpJtStrength);
            this.tabOthers.Location = new System.Drawing.Point(4, 22);
            this.tabOthers.Name = "tabOthers";
            this.tabOthers.Size = new System.Drawing.Size(416, 279);
            this.tabOthers.TabIndex = 4;
            this.tabOthers.Text = "Strength";
            this.tabOthers.UseVisualStyleBackColor = true;
            // 
            // grpJtStrength
            // 
            this.grpJtStrength.Controls.Add(this.txtERatio);
            this.grpJtStrength.Controls.Add(this.label16);
            this.grpJtStrength.Controls.Add(this.txtFRatio);
            this.grpJtStrength.Controls.Add(this.label17);
            this.grpJtStrength.Controls.Add(this.txtStrASIF);
            this.grpJtStrength.Controls.Add(this.label15);
            this.grpJtStrength.Controls.Add(this.btnStrUpdate);
            this.grpJtStrength.Controls.Add(this.groupBox3);
            this.grpJtStrength.Controls.Add(this.nudStrLS);
            this.grpJtStrength.Controls.Add(this.lblLoadStep);
            this.grpJtStrength.Location = new System.Drawing.Point(10, 7);
            this.grpJtStrength.Name = "grpJtStrength";
            this.grpJtStrength.Size = new System.Drawing.Size(390, 282);
            this.grpJtStrength.TabIndex = 108;
            this.grpJtStrength.TabStop = false;
            this.grpJtStrength.Text = "Member Strength Generation for Selected Members Only";
            // 
            // txtERatio
            // 
            this.txtERatio.Location = new System.Drawing.Point(278, 84);
            this.txtERatio.Name = "txtERatio";
            this.txtERatio.Size = new System.Drawing.Size(92, 20);
            this.txtERatio.TabIndex = 133;
            this.txtERatio.Text = "0.35";
            this.txtERatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(199, 84);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(69, 13);
            this.label16.TabIndex = 132;
            this.label16.Text = "E2/E Ratio =";
            // 
            // txtFRatio
            // 
            this.txtFRatio.Location = new System.Drawing.Point(94, 84);
            this.txtFRatio.Name = "txtFRatio";
            this.txtFRatio.Size = new System.Drawing.Size(88, 20);
            this.txtFRatio.TabIndex = 131;
            this.txtFRatio.Text = "2.2";
            this.txtFRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(9, 84);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(72, 13);
            this.label17.TabIndex = 130;
            this.label17.Text = "Fu/Fy Ratio =";
            // 
            // txtStrASIF
            // 
            this.txtStrASIF.Location = new System.Drawing.Point(278, 57);
            this.txtStrASIF.Name = "txtStrASIF";
            this.txtStrASIF.Size = new System.Drawing.Size(92, 20);
            this.txtStrASIF.TabIndex = 129;
            this.txtStrASIF.Text = "1.0";
            this.txtStrASIF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(9, 60);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(243, 20);
            this.label15.TabIndex = 128;
            this.label15.Text = "Stress Increase Factor";
            // 
            // btnStrUpdate
            // 
            this.btnStrUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStrUpdate.Location = new System.Drawing.Point(17, 238);
            this.btnStrUpdate.Name = "btnStrUpdate";
            this.btnStrUpdate.Size = new System.Drawing.Size(353, 23);
            this.btnStrUpdate.TabIndex = 127;
            this.btnStrUpdate.Text = "Update Strength Now";
            this.btnStrUpdate.Click += new System.EventHandler(this.btnStrUpdate_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Location = new System.Drawing.Point(5, 113);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(380, 115);
            this.groupBox3.TabIndex = 126;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Strength Generation Conditions";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Location = new System.Drawing.Point(12, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(362, 41);
            this.label6.TabIndex = 3;
            this.label6.Text = "* Selected members are updated only when they are associated nodes set for Joint " +
                "Code Check and have a name starting with \"JntFlx\" and have a general cross sect" +
                "ion type (not tubular or AISC).";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 95);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(243, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "* User specified Joint Code in the Run tab is used.";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 72);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(291, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "* Factors of safety are removed. Fy is the code targed value.";
            // 
            // nudStrLS
            // 
            this.nudStrLS.Location = new System.Drawing.Point(278, 31);
            this.nudStrLS.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudStrLS.Name = "nudStrLS";
            this.nudStrLS.Size = new System.Drawing.Size(92, 20);
            this.nudStrLS.TabIndex = 125;
            this.nudStrLS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblLoadStep
            // 
            this.lblLoadStep.Location = new System.Drawing.Point(9, 26);
            this.lblLoadStep.Name = "lblLoadStep";
            this.lblLoadStep.Size = new System.Drawing.Size(238, 33);
            this.lblLoadStep.TabIndex = 47;
            this.lblLoadStep.Text = "Load Step in determining joint classification and chord force state";
            // 
            // FrmCodeCheckISO
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnDone;
            this.ClientSize = new System.Drawing.Size(442, 357);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnDone);
            this.Name = "FrmCodeCheckISO";
            this.Text = "ISO 19902 Code Check";
            this.Load += new System.EventHandler(this.FrmCodeCheckISO_Load);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudLastLS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFirstLS)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabActionF.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLsVariable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLsPermanent)).EndInit();
            this.tabResistanceF.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabHydrostatics.ResumeLayout(false);
            this.tabHydrostatics.PerformLayout();
            this.tabOverride.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tabRun.ResumeLayout(false);
            this.tabOthers.ResumeLayout(false);
            this.grpJtStrength.ResumeLayout(false);
            this.grpJtStrength.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStrLS)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion Generated Code

		private void FrmCodeCheckISO_Load(object sender, EventArgs e)
		{
			// The presence of SSModel.sno in the load case folder is taken as the sign that model
			// output exists. Without it, Perform stays disabled and the load step ranges are not
			// limited to the analysis maximum.
			if (File.Exists(LoadCaseFolder + @"\SSModel.sno"))
			{
				NoSeaStarData = false;
			}

			if (NoSeaStarData)
			{
				btnPerform.Enabled = false;
			}

			#region Read Edit Macro Span Data
			// The edit macro is read first because its storm surge and load factors are needed by
			// the water check and the hydrostatic warnings.
			editMacro.Read(LoadCaseFolder);
			// The member code list is rebuilt at run time, replacing the designer entry.
			// SetDataToScreen later selects either entry 0 or the entry whose text matches the
			// stored code.
			this.cmbMemberCode.Items.Clear();
			this.cmbMemberCode.Items.Add("ISO 19902 (2007)");
			#endregion

			// The window title gets a name taken from the last part of the load case folder path,
			// in parentheses.
			this.Text += " (" + FileUtil.GetFirstName(FileUtil.GetLastPortionName(LoadCaseFolder)) + ")";
			// The length unit and closing parenthesis complete the labels whose designer text ends
			// in an open parenthesis.
			string s = unit.GetLengthUnit() +  ")";
			lblWaveLength.Text += s;
			lblWaveHeight.Text += s;
			lblWaterDepth.Text += s;
			lblMudline.Text += s;

			// The configuration must be read here, before the water surface check and
			// SetDataToScreen, because both of them read values from it.
			ConfFile1 = new FileCodeCheckIsoConfiguration(LoadCaseFolder);
			ConfFile1.Read();

			WD.Read();
			// Storm surge is added before the comparison above, so the model elevation is the full
			// one, matching what Reset writes to the screen.
			WD.StormSurgeDepth = editMacro.StormSurge;
			// The comparison is made at display precision, so differences too small to show do not
			// raise the warning. The model elevation includes the storm surge from the edit macro.
			if (!ObjectUtil.EqualUnderDisplay(WD.GetWaterSurfaceFullElevation(), ConfFile1.GetWaterSurfaceElevation()))
			{
				MessageBox.Show("Warning! Water surface elevation " + ObjectUtil.ToDisplayStringShort(unit.FromDbLength(WD.GetWaterSurfaceFullElevation()))
					+ unit.GetLengthUnit()
					+ " used here is not consistent to what have been set in the model, "
					+ ObjectUtil.ToDisplayStringShort(unit.FromDbLength(ConfFile1.GetWaterSurfaceElevation())));
			}

			// Index 0 means No Change, so setting it here does not overwrite the factors loaded
			// from the file.
			cmbRestFactors.SelectedIndex = 0;

			// SetDataToScreen sets the combo indices, which can fire their change handlers,
			// including the buoyancy warning. The stub text and member code state are then set
			// explicitly, so they are correct even when an index did not change.
			SetDataToScreen();
			SetReportButtonAttributes();
			SetCode();
			SetWarningStubAttributes();
			// The Strength tab is removed from view, but its controls stay alive. SaveFromScreen
			// still reads the stress factor and strength step from them.
			tabControl1.TabPages.Remove(tabOthers);
		}

		/// <summary>
		/// Fills the Resistance and Action tabs. Double values go through ToDisplayString, so they
		/// appear in the same format used everywhere else on the form.
		/// </summary>
		private void SetFactorsToScreen(FileCodeCheckIsoConfiguration config)
		{
			IsoPartialResistanceFactors factors = config.GetPartialResistanceFactors();
			txtGammaRt.Text = ToDisplayString(factors.GammaRt);
			txtGammaRc.Text = ToDisplayString(factors.GammaRc);
			txtGammaRb.Text = ToDisplayString(factors.GammaRb);
			txtGammaRv.Text = ToDisplayString(factors.GammaRv);
			txtGammaRh.Text = ToDisplayString(factors.GammaRh);

			IsoPartialActionFactors pFactors = ConfFile1.GetPartialActionFactors();

			// NumericUpDown throws when assigned a value below its Minimum of 0, so a negative
			// stored load step (meaning unset) is shown as 0.
			nudLsPermanent.Value = pFactors.LsPermanent < 0 ? 0 : pFactors.LsPermanent;
			nudLsVariable.Value = pFactors.LsVariable < 0 ? 0 : pFactors.LsVariable;

			this.txtGammafGT.Text = ToDisplayString(pFactors.GammafGT);
			this.txtGammafQT.Text = ToDisplayString(pFactors.GammafQT);
			this.txtGammafT.Text = ToDisplayString(pFactors.GammafT);
		}

		/// <summary>
		/// Called once on Load and again after each Perform. The button states therefore follow
		/// whichever result files currently exist in the load case folder.
		/// </summary>
		private void SetReportButtonAttributes()
		{
			string lcName = this.LoadCaseFolder;
			// The detailed report is enabled when either member or joint results exist. The
			// summary buttons use the summary files instead.
			if (FileUtil.FileExists(lcName, "CodeCheck.mem.ir") || FileUtil.FileExists(lcName, "CodeCheck.jnt.ir"))
			{
				btnDetailedReport.Enabled = true;
			}
			else
			{
				btnDetailedReport.Enabled = false;
			}
			if (FileUtil.FileExists(lcName, "MemberMaxIRSummary.txt") || FileUtil.FileExists(lcName, "JointMaxIRSummary.txt"))
			{
				btnFail.Enabled = true;
				btnShortReport.Enabled = true;
			}
			else
			{
				btnFail.Enabled = false;
				btnShortReport.Enabled = false;
			}
		}

		/// <summary>
		/// Appends to the lblLoadSteps text, so it is meant to be called once, which happens from
		/// Load. It also sets the load step limits that the later Value assignments must respect.
		/// </summary>
		private void SetDataToScreen()
		{
			// Set the data first
			SetFactorsToScreen(ConfFile1);

			txtWaveHeight.Text = ToDisplayString(unit.FromDbLength(ConfFile1.GetWaveHeight()));
			txtWaveLength.Text = ToDisplayString(unit.FromDbLength(ConfFile1.GetWaveLength()));
			txtMWSEL.Text = ToDisplayString(unit.FromDbLength(ConfFile1.GetWaterSurfaceElevation()));
			txtMudline.Text = ToDisplayString(unit.FromDbLength(ConfFile1.GetMudlineElevation()));

			// Assigning SelectedIndex raises cmbHyrostatic_SelectedIndexChanged when the index
			// changes, so a buoyancy warning can appear while the form is still loading.
			cmbHyrostatic.SelectedIndex = ConfFile1.GetHydrostaticCheckType();
			cmbUseStub.SelectedIndex = ConfFile1.UseStubForMemberCheck() ? 1 : 0;
			cmbPerformCC.SelectedIndex = ConfFile1.GetCodeCheckIndex();

			// MemberCheckCode

			string memberCC = ConfFile1.GetMemberCodeCheckCode();
			// The first entry is the fallback. Assigning Text only selects a matching entry, and
			// if none matches, the index check below restores entry 0.
			this.cmbMemberCode.SelectedIndex = 0;
			if (memberCC != null && memberCC.Length > 0)
			{
				this.cmbMemberCode.Text = memberCC;
			}
			if (cmbMemberCode.SelectedIndex < 0) cmbMemberCode.SelectedIndex = 0;

			// A negative result is reported as "no code check analysis". Processing continues with
			// that value, so the labels may show a negative maximum.
			int maxLs = LoadCaseUtil.GetMaxLoadStep();
			if (maxLs < 0)
			{
				MessageBox.Show("No code check analysis are found for the selected load case.");
			}
			// If RSM force exist, maxLs is odd, and there is no result for last load step,
			//      therefore, we increase maxLs (total) by 2
			if (LoadCaseUtil.RsmForceFileExist(LoadCaseFolder))
			{
				// Analysis results are available only up to an odd step when an RSM force file
				// exists, so the range is widened by two to cover the last step. Example: a
				// reported maximum of 5 becomes 7.
				maxLs += 2;
			}
			// The designer text ends with an open parenthesis. Example: with maxLs 7, the label
			// becomes "First and Last Load Steps (7)".
			lblLoadSteps.Text += maxLs.ToString() + ")";

			// Without model output the range controls keep their designer limit of 999999, and
			// Perform stays disabled.
			if (!NoSeaStarData)
			{
				nudFirstLS.Maximum = maxLs;
				nudLastLS.Maximum = maxLs;
			}

			lblMaxLS.Text = "Note: Maximum Load Step Number = " + maxLs.ToString();

			// The configuration receives maxLs when it resolves the stored first, last and
			// strength steps, so it can resolve them against the current analysis range.
			int firLs = ConfFile1.GetFirstLoadStep(maxLs);
			// A negative first load step from the configuration leaves both range controls at
			// their designer values.
			if (firLs >= 0)
			{
				nudFirstLS.Value = firLs;
				nudLastLS.Value = ConfFile1.GetLastLoadStep(maxLs);
			}

			int strLS = ConfFile1.GetLoadStepForStrength(maxLs);
			// The strength load step is only applied when it is not below the first load step.
			// Minimum is set after Value, so a stored step below an earlier Minimum would not be
			// rejected here.
			if (strLS >= firLs)
			{
				nudStrLS.Value = strLS;
				nudStrLS.Minimum = firLs;
				nudStrLS.Maximum = maxLs;
			}

			int ls = ConfFile1.GetLoadStepForPermanentActions();
			// The permanent and variable step limits are raised to the stored value when it
			// exceeds the analysis maximum, so the saved setting still shows instead of causing an
			// out-of-range error.
			if (ls > maxLs)
			{
				nudLsPermanent.Maximum = ls;
			}
			else
			{
				nudLsPermanent.Maximum = maxLs;
			}

			ls = ConfFile1.GetLoadStepForVariableActions();
			if (ls > maxLs)
			{
				nudLsVariable.Maximum = ls;
			}
			else
			{
				nudLsVariable.Maximum = maxLs;
			}
		}

		/// <summary>
		/// Only updates ConfFile1 in memory and never writes the file. Done calls it to build the
		/// values for comparison, and the member window handler calls it so the child window sees
		/// the current screen values.
		/// </summary>
		private void SaveFromScreen()
		{
			// Must save the factors first
			UpdateFactors(ConfFile1);

			// Text is converted from display units to database units. A value that cannot be
			// parsed makes the conversion fail, and Save or Done reports that as bad data.
			ConfFile1.SetWaveHeight(unit.ToDbLength(txtWaveHeight.Text));
			ConfFile1.SetWaveLength(unit.ToDbLength(txtWaveLength.Text));
			ConfFile1.SetWaterSurfaceElevation(unit.ToDbLength(txtMWSEL.Text));
			ConfFile1.SetMudlineElevation(unit.ToDbLength(txtMudline.Text));
			ConfFile1.SetHydrostaticCheck(cmbHyrostatic.SelectedIndex);

			// Combo indices are stored as they are, so the item order in the designer lists must
			// match what the configuration means by each index.
			ConfFile1.SetCodeCheckIndex(cmbPerformCC.SelectedIndex);

			ConfFile1.SetMemberCodeCheckCode(cmbMemberCode.Text);

			ConfFile1.SetUseStubForMemberCheck(cmbUseStub.SelectedIndex == 1);
			
			ConfFile1.SetFirstLoadStep((int)nudFirstLS.Value);
			ConfFile1.SetLastLoadStep((int)nudLastLS.Value);

			// double.Parse throws on a blank or non-numeric entry. Inside Save the error is caught
			// and shown as bad data.
			ConfFile1.SetAsifForStrength(double.Parse(txtStrASIF.Text));

			ConfFile1.SetLoadStepForStrength((int)nudStrLS.Value);
		}

		/// <summary>
		/// Returns true only when the factors parse and the file is written. Perform and the
		/// strength update stop on false, and the user has already seen a message box by then.
		/// </summary>
		private bool Save()
		{
			if (!UpdateFactors(ConfFile1))
			{
				return false;
			}
			try
			{
				SaveFromScreen();
				ConfFile1.Save();
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Bad Data :" + ex.Message);
				return false;
			}
		}

		private void CloseWindow()
		{
			this.Close();
		}

		private void btnDone_Click(object sender, EventArgs e)
		{
			try
			{
				// The edited screen values are compared with a fresh read of the saved file, so
				// closing prompts only when something really differs. Any exception while
				// comparing is reported and the dialog stays open.
				SaveFromScreen();
				FileCodeCheckIsoConfiguration tempFile = new FileCodeCheckIsoConfiguration(LoadCaseFolder);
				tempFile.Read();
				if (!ConfFile1.EqualD(tempFile))
				{
					// A Yes answer saves, a No answer closes without saving, and any other answer
					// (Cancel) keeps the form open.
					DialogResult yesno = MessageUtil.ConfirmationCancel("Code Check Data have been Changed but not yet executed. Do you want to save the changes?");
					if (DialogResult.Yes.Equals(yesno))
					{
						Save();
					}
					else if (DialogResult.No.Equals(yesno))
					{
						// Nothing to do
					}
					else
					{
						// Cancel keeps the dialog open with the unsaved edits.
						return;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Bad Data :" + ex.Message);
				return;
			}

			// Reached after Yes, after No, or when the screen matches the saved file.
			CloseWindow();
		}

		/// <summary>
		/// When LoadCaseUtil reports no valid load case data, the click does nothing and shows no
		/// message.
		/// </summary>
		private void btnPerform_Click(object sender, EventArgs e)
		{
			if (LoadCaseUtil.HasValidLoadCaseData())
			{
				int firstLS = (int)nudFirstLS.Value;
				int lastLS = (int)nudLastLS.Value;
				// The run needs a non-negative first step and a last step no smaller than the
				// first. Example: first 3, last 2 is rejected before anything is saved.
				if (firstLS < 0 || lastLS < firstLS)
				{
					MessageBox.Show("Load Step numbers are not reasonable.", "Bad Input Data");
					return;
				}

				// The configuration must be saved before the check runs, because the run reads its
				// settings from that file. A parse failure stops the run.
				if (!Save())
				{
					return;
				}
				PerformCodeCheck cc = new PerformCodeCheck(LoadCaseFolder, ConfFile1);
				cc.Process();
				// Then set the attributes of the report buttons
				SetReportButtonAttributes();
			}
		}

		/// <summary>
		/// Parses with double.Parse, so the current culture's number format applies. The resistance
		/// factors are stored before the action factors are parsed, so a bad action factor leaves
		/// the new resistance factors already in the configuration when this returns false.
		/// </summary>
		private bool UpdateFactors(FileCodeCheckIsoConfiguration config)
		{
			try
			{
				IsoPartialResistanceFactors factors = new IsoPartialResistanceFactors(
					double.Parse(txtGammaRt.Text),
					double.Parse(txtGammaRc.Text),
					double.Parse(txtGammaRb.Text),
					double.Parse(txtGammaRv.Text),
					double.Parse(txtGammaRh.Text));
				config.SetPartialResistanceFactors(factors);

				int permValue = (int)nudLsPermanent.Value;
				int varValue = (int)nudLsVariable.Value;

				IsoPartialActionFactors paFactors = new IsoPartialActionFactors(
					permValue,
					varValue,
					double.Parse(txtGammafGT.Text),
					double.Parse(txtGammafQT.Text),
					double.Parse(txtGammafT.Text));
				config.SetPartialActionFactors(paFactors);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Bad data are found in Partial Resistance Factors:" + ex.Message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Uses the water data and edit macro read during Load, so the reset values reflect the
		/// model as it was when the form opened.
		/// </summary>
		private void btnResetHydro_Click(object sender, EventArgs e)
		{
			// The reset value is the mean water surface plus storm surge, the same sum that the
			// load check compares against.
			this.txtMWSEL.Text = ToDisplayString(unit.FromDbLength(this.WD.WaterSurfaceZElevMean + editMacro.StormSurge));
			this.txtMudline.Text = ToDisplayString(unit.FromDbLength(WD.MudLineZElev));

			// Wave height and length are only reset when default wave data exists. Otherwise they
			// keep their current text.
			if (dbWaveData.WaveData != null)
			{
				double waveHeight = dbWaveData.WaveData.Height;
				this.txtWaveHeight.Text = ToDisplayString(unit.FromDbLength(waveHeight));
				this.txtWaveLength.Text = ToDisplayString(unit.FromDbLength(dbWaveData.WaveData.GetWaveLength(WD.Gravity)));
			}
		}

		/// <summary>
		/// Restores the same five values the designer puts in these boxes. The action factors are
		/// reset separately through cmbRestFactors.
		/// </summary>
		private void btnResetFactors_Click(object sender, EventArgs e)
		{
			txtGammaRt.Text = "1.05";
			txtGammaRc.Text = "1.18";
			txtGammaRb.Text = "1.05";
			txtGammaRv.Text = "1.05";
			txtGammaRh.Text = "1.25";
		}

		/// <summary>
		/// Doubles go through ObjectUtil.Format. Any other value, such as a boxed int, goes through
		/// ObjectUtil.ToString.
		/// </summary>
		public static string ToDisplayString(object data)
		{
			if (data is double)
			{
				return ObjectUtil.Format((double)data);
			}
			else
			{
				return ObjectUtil.ToString(data);
			}
		}

		/// <summary>
		/// A visible earlier window is closed before the new one opens, so at most one visible
		/// member check window exists at a time.
		/// </summary>
		private void btnMemberCC_Click(object sender, EventArgs e)
		{
			if (LoadCaseUtil.HasValidLoadCaseData())
			{
				this.SaveFromScreen();
				// Close the window if it exists
				if (this.FrmMemberCodeCheck1 != null && FrmMemberCodeCheck1.Visible)
				{
					FrmMemberCodeCheck1.Close();
				}
				// The child window gets this form and the shared configuration object, so edits on
				// either side affect the same data until it is saved.
				this.FrmMemberCodeCheck1 = new FrmMemberCodeCheckISO(this, this.ConfFile1, this.editMacro, null);
				this.FrmMemberCodeCheck1.Show();
			}
		}

		/// <summary>
		/// Builds the processor from LoadCaseUtil's current load case and ConfFile1 as last loaded
		/// or saved. Screen edits are not copied into the configuration first.
		/// </summary>
		private void btnGenerateMember_Click(object sender, EventArgs e)
		{
			PerformCodeCheck cc = new PerformCodeCheck(LoadCaseUtil.GetLoadCaseFullName(), ConfFile1);
			cc.GenerateDefaultMemberFile();
		}

		/// <summary>
		/// Copies the screen into the configuration and closes a visible joint window. It opens no
		/// window itself.
		/// </summary>
		private void btnJointCC_Click(object sender, EventArgs e)
		{
			if (LoadCaseUtil.HasValidLoadCaseData())
			{
				this.SaveFromScreen();
				// Close the window if it exists
				if (this.FrmJointCodeCheck1 != null && FrmJointCodeCheck1.Visible)
				{
					FrmJointCodeCheck1.Close();
				}
			}
		}

		/// <summary>
		/// Opens the member override file of the current load case. btnGenerateMember_Click writes
		/// the default version of that file.
		/// </summary>
		private void btnEditMember_Click(object sender, EventArgs e)
		{
			ProjectUtil.EditFile(LoadCaseUtil.GetFullName("CodeCheck.mem"));
		}

		private void cmbPerformCC_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetCode();
		}

		private void SetCode()
		{
			cmbMemberCode.Enabled = true;
			// Index 1 would be a joint-only check, where the member code has no effect. The shown
			// list contains only the member entry.
			if (cmbPerformCC.SelectedIndex == 1)  // This is Joint Code Check only, the change does not affect
			{
				cmbMemberCode.Enabled = false;
			}
		}

		/// <summary>
		/// The button is enabled when either result file exists, but the file that opens depends on
		/// the run type selected in cmbPerformCC.
		/// </summary>
		private void btnDetailedReport_Click(object sender, EventArgs e)
		{
			string lcFolder = LoadCaseUtil.GetLoadCaseFullName();
			int index = cmbPerformCC.SelectedIndex;
			// Index 0 opens the member report, 1 the joint report, and 2 both.
			if (index == 0 || index == 2)  // Member code check
			{
				ProjectUtil.EditFile(lcFolder + "/CodeCheck.mem.ir");
			}
			if (index == 1 || index == 2)  // Join code check
			{
				ProjectUtil.EditFile(lcFolder + "/CodeCheck.jnt.ir");
			}
		}

		/// <summary>
		/// Follows the same index rule as the detailed report, but opens the maximum ratio summary
		/// files instead.
		/// </summary>
		private void btnShortReport_Click(object sender, EventArgs e)
		{
			string lcFolder = LoadCaseUtil.GetLoadCaseFullName();
			int index = cmbPerformCC.SelectedIndex;
			if (index == 0 || index == 2)  // Member code check
			{
				ProjectUtil.EditFile(lcFolder + "/MemberMaxIRSummary.txt");
			}
			if (index == 1 || index == 2)  // Join code check
			{
				ProjectUtil.EditFile(lcFolder + "/JointMaxIRSummary.txt");
			}
		}

		/// <summary>
		/// Shows both the member and the joint failed lists whatever run type is selected. Each
		/// summary object receives the project location from the global settings.
		/// </summary>
		private void btnFail_Click(object sender, EventArgs e)
		{
			string capviewFolder = GS.GetString(CapPropList.PROJECT_LOCATION);
			string lcFolder = LoadCaseUtil.GetLoadCaseFullName();
			new FileMemberIrSummary(lcFolder).ShowFailedList(capviewFolder);
			new FileJointIrSummary(lcFolder).ShowFailedList(capviewFolder);
		}

		private void SetWarningStubAttributes()
		{
			if (this.cmbUseStub.SelectedIndex == 1)
			{
				lblWarningStub.Text = FrmCodeCheckISO.lblWarningStubOn;
			}
			else
			{
				lblWarningStub.Text = FrmCodeCheckISO.lblWarningStubOff;
			}
		}

		private void cmbUseStub_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetWarningStubAttributes();
		}

		/// <summary>
		/// The order is: validate the load case, confirm the factor, collect the selected elements,
		/// save, then check the ratios. Example: a factor of 1.0 skips the prompt, while 1.2 asks
		/// first and stops unless the answer is Yes.
		/// </summary>
		private void btnStrUpdate_Click(object sender, EventArgs e)
		{
			if (!LoadCaseUtil.HasValidLoadCaseData())
			{
				return;
			}

			double ratio = double.Parse(this.txtStrASIF.Text);
			// Any factor other than 1.0 needs confirmation, since safety factors are already
			// removed from this calculation.
			if (ratio != 1.0)
			{
				DialogResult confirm = MessageUtil.Confirmation("Recomended Scale Factor is 1 because factors of satefy have been removed in the calculations. Are you sure to continue the update?", "Warning");
				if (!DialogResult.Yes.Equals(confirm))
				{
					return;
				}
			}

			// Collect selected Joint Flexibility elements
			ArrayList jntFlxNameList = new ArrayList();
			foreach (DrGenericMember member in DbScreen.GenericMember.GetSelectedList())
			{
				// Only selected members whose names start with JntFlx are considered. Other
				// filters listed in the on-screen conditions are left to the processing step.
				if (member.Name.StartsWith("JntFlx"))
				{
					jntFlxNameList.Add(member.Name);
				}
			}
			if (jntFlxNameList.Count <= 0)
			{
				MessageBox.Show("No applicable Joint Flexibilty Elements are selected?", "Information");
				return;
			}

			if (!Save())
			{
				return;
			}

			// Perform generation of Joint Flex properties
			PerformCodeCheck cc = new PerformCodeCheck(LoadCaseFolder,	ConfFile1);

			double fuy = double.Parse(this.txtFRatio.Text);
			double eyo = double.Parse(this.txtERatio.Text);
			// The Fu/Fy and E2/E ratios are validated only after the configuration has already
			// been saved.
			if (!FrmJointCodeCheck.Check(fuy, eyo))
			{
				return;
			}
			// Uses the step from nudStrLS, the collected names, the stress factor and both ratios.
			// It returns the names of the braces that were updated, and those are listed in a text
			// window. Example: three names give the title "Updated Brace Names (3)".
			ArrayList updatedJnames = cc.ProcessJntBraceStrengthUpdates((int)nudStrLS.Value,
				jntFlxNameList, ratio, fuy, eyo);

			new MessageTextBox(StringUtil.GetNameListString(updatedJnames, ", "), 
				"Updated Brace Names (" + updatedJnames.Count.ToString() + ")", this);
		}

		/// <summary>
		/// These checks only warn. The selected index is kept either way, and index 1 has no check
		/// at all.
		/// </summary>
		private void cmbHyrostatic_SelectedIndexChanged(object sender, EventArgs e)
		{
			int lastLs = LoadCaseUtil.GetMaxLoadStep();
			// The buoyancy factor is taken at the last analysis load step. Index 0 warns when it
			// is zero, and index 2 warns when it is positive.
			double buoyancySF = DfEditMacro.GetBuoyancySF(editMacro.GetLoadTotalFactorsAtLoadStep(lastLs));
			if (cmbHyrostatic.SelectedIndex == 0)
			{
				if (buoyancySF == 0)
				{
					MessageBox.Show("The buoyancy load factor in the analysis is set to "
						+ buoyancySF.ToString() + ". To use this option correctly, the buoyancy load factor needs to be 1.");
				}
			}
			else if (cmbHyrostatic.SelectedIndex == 2)
			{
				if (buoyancySF > 0)
				{
					MessageBox.Show("The buoyancy load factor in the analysis is set to "
						+ buoyancySF.ToString() + ". To use this option correctly, the buoyancy load factor needs to be 0 and the buoyancy forces should be applied as external nodal loads.");
				}
			}
		}

		private void cmbJointCode_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Overwrites only the three action factor text boxes and leaves the load step limits
		/// unchanged. The selection is not reset afterwards, so choosing the same entry again
		/// raises no event.
		/// </summary>
		private void cmbRestFactors_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (cmbRestFactors.SelectedIndex)
			{
				case 0:  // There is no change
					break;
				case 1: // Situation 1
					this.txtGammafGT.Text = "1.3";
					this.txtGammafQT.Text = "1.3";
					this.txtGammafT.Text = "1.0";
					break;
				case 2: // Situation 2
					this.txtGammafGT.Text = "1.1";
					this.txtGammafQT.Text = "1.1";
					this.txtGammafT.Text = "1.35";
					break;
				case 3: // Situation 3
					this.txtGammafGT.Text = "0.9";
					this.txtGammafQT.Text = "0.9";
					this.txtGammafT.Text = "1.35";
					break;
				case 4: // User orginal values
					// These restore the action factors as last read from the configuration file,
					// not what is currently typed on screen.
					this.txtGammafGT.Text = ConfFile1.GetPAFactorForPermanent().ToString();
					this.txtGammafQT.Text = ConfFile1.GetPAFactorForVariable().ToString();
					this.txtGammafT.Text = ConfFile1.GetPAFactorForTransient().ToString();
					break;
				case 5: // All factors set to 1
					this.txtGammafGT.Text = "1.0";
					this.txtGammafQT.Text = "1.0";
					this.txtGammafT.Text = "1.0";
					break;
				default:
					break;
			}
		}
	}
}
