/*
 * Edits the code check configuration of one load case folder, runs the member and joint code
 * checks, and opens their reports. On Load the form reads the configuration file, the water data
 * and the macro file for the folder, then fills the tabs through UpdateCmbBox, SetDataToScreen,
 * SetReportButtonAttributes, SetCode and SetWarningStubAttributes. ConfFile1 is the shared
 * in-memory configuration: SaveFromScreen copies the controls into it, Save also writes it to
 * disk, and the run buttons and child windows all receive it. Named factor cases live in that
 * configuration and are switched through the case combo box, with the last viewed name kept in a
 * static field across dialog instances.
 */
using System;
using System.Text;
using System.Collections ;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;


using com.solvetix.UtilG;
using com.solvetix.Objects;

using System.IO;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.SpecialFiles;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.CodeCheck;
namespace com.solvetix.CapView.Forms
{
	/// <summary>
    /// This class is for API code ckecking.
	/// </summary>
	public class FrmCodeCheckAnalysis : FrmCapBase
	{
		#region Private Variables

        /// <summary>
        /// Controls created in InitializeComponent. The handlers read and write their Text,
        /// SelectedIndex and Value directly, so the length text boxes hold display-unit strings
        /// that are converted on save.
        /// </summary>
        System.Windows.Forms.Button btnDone;
        System.Windows.Forms.TextBox txtMWSEL;
        System.Windows.Forms.TextBox txtWaveLength;
        System.Windows.Forms.TextBox txtWaveHeight;
        System.Windows.Forms.Label lblWaterDepth;
        System.Windows.Forms.Label lblWaveLength;
        System.Windows.Forms.Label lblWaveHeight;
        System.Windows.Forms.Label label5;
        System.Windows.Forms.GroupBox grpCase;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.TextBox txtSFAxialT;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.TextBox txtSFAxialC;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.TextBox txtSFHoop;
        System.Windows.Forms.Label label4;
        System.Windows.Forms.TextBox txtAllowable;
        System.Windows.Forms.ComboBox cmbCase;
        System.Windows.Forms.Button btnDelete;
        System.Windows.Forms.Button btnAdd;
        System.Windows.Forms.Label lblMudline;
        System.Windows.Forms.TextBox txtMudline;
        System.Windows.Forms.Button btnResetHydro;
        System.Windows.Forms.Button btnResetFactors;
        System.Windows.Forms.GroupBox groupBox4;
        System.Windows.Forms.Button btnPerform;
        System.Windows.Forms.ComboBox cmbPerformCC;
        System.Windows.Forms.GroupBox groupBox5;
        System.Windows.Forms.Button btnJointCC;
        System.Windows.Forms.Button btnMemberCC;
        System.Windows.Forms.Button btnShortReport;
        System.Windows.Forms.Button btnDetailedReport;
        System.Windows.Forms.TabControl tabC1;
        System.Windows.Forms.TabPage tabSafetyFactors;
        System.Windows.Forms.TabPage tabHydrostatics;
        System.Windows.Forms.TabPage tabOverride;
        System.Windows.Forms.TabPage tabRun;
        System.Windows.Forms.Label label7;
        System.Windows.Forms.Button btnFail;
        System.Windows.Forms.ComboBox cmbMemberCode;
        System.Windows.Forms.ComboBox cmbJointCode;
        System.Windows.Forms.Label label8;
        System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnGenerateJoint;
        private System.Windows.Forms.Button btnGenerateMember;
        private System.Windows.Forms.Button btnEditJoint;
        private System.Windows.Forms.Button btnEditMember;

		/// <summary>
		/// Disposed in Dispose only when it is non-null and disposing is true.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// This is static, so the last viewed case name carries over between instances of the
		/// dialog.
		/// </summary>
		private static string currentCaseName = "Base";//Name of currently viewed case name
		/// <summary>
		/// Replaces the resource text of lblWarningStub when cmbUseStub has index 1.
		/// </summary>
		private static string lblWarningStubOn = "Warning! When stub/can is included for member check the results from Response Spectrum Analysis may not be conversative enough since the forces at the nominal section ends interpolated from the end forces are only approximate.";
		/// <summary>
		/// Shown for any other cmbUseStub index, including -1.
		/// </summary>
		private static string lblWarningStubOff = "The stub/can properties are ignored. Instead, the nominal section and yield stress properties will be used at the member ends for the UR calculations.";

		private System.Windows.Forms.Label lblLoadSteps;

		#endregion
		/// <summary>
		/// Converts between stored lengths and the display unit named by the UNIT_SYSTEM setting.
		/// It is read once when the dialog is constructed, and every length box goes through
		/// FromDbLength on display and ToDbLength on save.
		/// </summary>
		public UnitSystem unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		/// <summary>
		/// The child windows are kept in fields so that opening one again can close the visible
		/// previous one, and so that Dispose can close them.
		/// </summary>
		private com.solvetix.CapView.CodeCheck.FrmMemberCodeCheck FrmMemberCodeCheck1;
		private com.solvetix.CapView.CodeCheck.FrmJointCodeCheck FrmJointCodeCheck1;
		private com.solvetix.CapView.CodeCheck.FrmJointMinimumCapacityCheck FrmJointMinimumCapacityCheck1;

        /// <summary>
        /// Starts true and is cleared in Load only when the model file exists in the load case
        /// folder. While it is true, Perform stays disabled and the load step limits come from the
        /// saved values instead of the analysis.
        /// </summary>
        private bool NoSeaStarData = true;

        /// <summary>
        /// Created and read in Load. Every handler that saves, runs or opens a child window uses
        /// this instance, so none of them can work before Load.
        /// </summary>
        private FileCodeCheckConfiguration ConfFile1;
		/// <summary>
		/// Created with the name Default. btnResetHydro_Click only reads WaveData from it and skips
		/// the wave boxes when that is null.
		/// </summary>
		private DbWaveData dbWaveData=new DbWaveData("Default");
        /// <summary>
        /// Read in Load, where its storm surge depth is then taken from editMacro.
        /// </summary>
        private DfWaterData WD = new DfWaterData();
        /// <summary>
        /// Read from the load case folder in Load and passed to every child window. It also
        /// supplies the storm surge and the load factors used in the buoyancy warning.
        /// </summary>
        private DfEditMacro editMacro = new DfEditMacro();

		private System.Windows.Forms.TabPage tabOthers;
		private System.Windows.Forms.GroupBox grpJtStrength;
		private System.Windows.Forms.Label lblLoadStep;
		private System.Windows.Forms.NumericUpDown nudStrLS;

        /// <summary>
        /// Folder passed to the constructor. The model file test, the configuration, the macro and
        /// the report-file checks use it, while the report and override-file buttons use
        /// LoadCaseUtil.GetLoadCaseFullName instead.
        /// </summary>
        private string LoadCaseFolder;

		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btnStrUpdate;
		
		
		/// <summary>
		/// May be null. When set, it receives CodeCheckProcessed whenever the dialog is disposed.
		/// </summary>
		private IRefresh ParentRefresh;
		private System.Windows.Forms.NumericUpDown nudFirstLS;
		private System.Windows.Forms.NumericUpDown nudLastLS;
		private System.Windows.Forms.TextBox txtStrASIF;
		private System.Windows.Forms.Label label15;

		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox txtFRatio;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox txtERatio;
        private System.Windows.Forms.ComboBox cmbHyrostatic;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.CheckBox chkDeformed;
        private Button btnViewResults;
		private TabPage tabJMC;
		private GroupBox grpJMC;
		private Button btnMJC;
		private GroupBox groupBox6;
		private TextBox txtMJCP;
		private Label label20;
		private Label label19;
		private Label label22;
		private Label label21;
		private Label lblWarningStub;
		private GroupBox groupBox2;
		private ComboBox cmbUseStub;
        private Label label23;
		/* ========================================================================= */
		#region Constructor and Destructrue

		public FrmCodeCheckAnalysis(string lcFolder, IRefresh iRefresh)
		{
			// InitializeComponent runs before the fields are assigned, so designer code cannot use
			// LoadCaseFolder. The folder is first read in the Load handler.
			InitializeComponent();
			LoadCaseFolder = lcFolder;
			ParentRefresh = iRefresh;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Runs on every Dispose call, whether disposing is true or false, so the children are
			// closed and the parent is notified either way.
			CloseAllChildrenWindows();
			if (ParentRefresh != null)
				ParentRefresh.RefreshAction(RefreshItem.CodeCheckProcessed);//to clear the model refresh all the displayed objects

			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void CloseAllChildrenWindows()
		{
			// A window that is not yet disposed is closed even when it is hidden, and a disposed
			// window is left alone.
			if (FrmMemberCodeCheck1 != null && (FrmMemberCodeCheck1.Visible || !FrmMemberCodeCheck1.IsDisposed))
				FrmMemberCodeCheck1.Close();
			if (FrmJointCodeCheck1 != null && (FrmJointCodeCheck1.Visible || !FrmJointCodeCheck1.IsDisposed))
				FrmJointCodeCheck1.Close();

		}

		#endregion
		/* ========================================================================= */
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCodeCheckAnalysis));
            this.btnDone = new System.Windows.Forms.Button();
            this.grpCase = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.btnResetFactors = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSFAxialT = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSFAxialC = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSFHoop = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAllowable = new System.Windows.Forms.TextBox();
            this.cmbCase = new System.Windows.Forms.ComboBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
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
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbJointCode = new System.Windows.Forms.ComboBox();
            this.cmbMemberCode = new System.Windows.Forms.ComboBox();
            this.btnFail = new System.Windows.Forms.Button();
            this.btnShortReport = new System.Windows.Forms.Button();
            this.btnDetailedReport = new System.Windows.Forms.Button();
            this.cmbPerformCC = new System.Windows.Forms.ComboBox();
            this.btnPerform = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnMemberCC = new System.Windows.Forms.Button();
            this.btnJointCC = new System.Windows.Forms.Button();
            this.tabC1 = new System.Windows.Forms.TabControl();
            this.tabSafetyFactors = new System.Windows.Forms.TabPage();
            this.chkDeformed = new System.Windows.Forms.CheckBox();
            this.tabHydrostatics = new System.Windows.Forms.TabPage();
            this.cmbHyrostatic = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabOverride = new System.Windows.Forms.TabPage();
            this.lblWarningStub = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnGenerateJoint = new System.Windows.Forms.Button();
            this.btnGenerateMember = new System.Windows.Forms.Button();
            this.btnEditJoint = new System.Windows.Forms.Button();
            this.btnEditMember = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbUseStub = new System.Windows.Forms.ComboBox();
            this.tabJMC = new System.Windows.Forms.TabPage();
            this.grpJMC = new System.Windows.Forms.GroupBox();
            this.btnViewResults = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtMJCP = new System.Windows.Forms.TextBox();
            this.btnMJC = new System.Windows.Forms.Button();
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
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.nudStrLS = new System.Windows.Forms.NumericUpDown();
            this.lblLoadStep = new System.Windows.Forms.Label();
            this.grpCase.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLastLS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFirstLS)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.tabC1.SuspendLayout();
            this.tabSafetyFactors.SuspendLayout();
            this.tabHydrostatics.SuspendLayout();
            this.tabOverride.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabJMC.SuspendLayout();
            this.grpJMC.SuspendLayout();
            this.groupBox6.SuspendLayout();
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
            this.btnDone.Location = new System.Drawing.Point(128, 329);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(234, 23);
            this.btnDone.TabIndex = 0;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // grpCase
            // 
            this.grpCase.Controls.Add(this.label23);
            this.grpCase.Controls.Add(this.btnResetFactors);
            this.grpCase.Controls.Add(this.label3);
            this.grpCase.Controls.Add(this.txtSFAxialT);
            this.grpCase.Controls.Add(this.label2);
            this.grpCase.Controls.Add(this.txtSFAxialC);
            this.grpCase.Controls.Add(this.label1);
            this.grpCase.Controls.Add(this.txtSFHoop);
            this.grpCase.Controls.Add(this.label4);
            this.grpCase.Controls.Add(this.txtAllowable);
            this.grpCase.Location = new System.Drawing.Point(16, 56);
            this.grpCase.Name = "grpCase";
            this.grpCase.Size = new System.Drawing.Size(451, 191);
            this.grpCase.TabIndex = 115;
            this.grpCase.TabStop = false;
            this.grpCase.Text = " Case";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(16, 158);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(343, 20);
            this.label23.TabIndex = 117;
            this.label23.Text = "*Note: These Safett Factors are used only in Member Code Check.";
            // 
            // btnResetFactors
            // 
            this.btnResetFactors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetFactors.Location = new System.Drawing.Point(379, 24);
            this.btnResetFactors.Name = "btnResetFactors";
            this.btnResetFactors.Size = new System.Drawing.Size(64, 144);
            this.btnResetFactors.TabIndex = 4;
            this.btnResetFactors.Text = "Reset to Defaults";
            this.btnResetFactors.Click += new System.EventHandler(this.btnResetFactors_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 126);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(176, 23);
            this.label3.TabIndex = 114;
            this.label3.Text = "Axial Tension Safety Factor*";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSFAxialT
            // 
            this.txtSFAxialT.Location = new System.Drawing.Point(215, 126);
            this.txtSFAxialT.Name = "txtSFAxialT";
            this.txtSFAxialT.Size = new System.Drawing.Size(144, 20);
            this.txtSFAxialT.TabIndex = 3;
            this.txtSFAxialT.Text = "1.67";
            this.txtSFAxialT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(176, 23);
            this.label2.TabIndex = 112;
            this.label2.Text = "Axial Compression Safety Factor*";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSFAxialC
            // 
            this.txtSFAxialC.Location = new System.Drawing.Point(215, 90);
            this.txtSFAxialC.Name = "txtSFAxialC";
            this.txtSFAxialC.Size = new System.Drawing.Size(144, 20);
            this.txtSFAxialC.TabIndex = 2;
            this.txtSFAxialC.Text = "1.92";
            this.txtSFAxialC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 23);
            this.label1.TabIndex = 110;
            this.label1.Text = "Hoop Compression Safety Factor*";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSFHoop
            // 
            this.txtSFHoop.Location = new System.Drawing.Point(215, 56);
            this.txtSFHoop.Name = "txtSFHoop";
            this.txtSFHoop.Size = new System.Drawing.Size(144, 20);
            this.txtSFHoop.TabIndex = 1;
            this.txtSFHoop.Text = "2.0";
            this.txtSFHoop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(176, 23);
            this.label4.TabIndex = 116;
            this.label4.Text = "Allowable Stress Increase Factor";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAllowable
            // 
            this.txtAllowable.Location = new System.Drawing.Point(215, 24);
            this.txtAllowable.Name = "txtAllowable";
            this.txtAllowable.Size = new System.Drawing.Size(144, 20);
            this.txtAllowable.TabIndex = 0;
            this.txtAllowable.Text = "1.00";
            this.txtAllowable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbCase
            // 
            this.cmbCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCase.ItemHeight = 13;
            this.cmbCase.Location = new System.Drawing.Point(104, 19);
            this.cmbCase.Name = "cmbCase";
            this.cmbCase.Size = new System.Drawing.Size(200, 21);
            this.cmbCase.TabIndex = 3;
            this.cmbCase.Text = "Base";
            this.cmbCase.SelectedIndexChanged += new System.EventHandler(this.cmbCase_SelectedIndexChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(403, 19);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(64, 23);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(323, 19);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(64, 23);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(24, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 20);
            this.label5.TabIndex = 109;
            this.label5.Text = "Case Name";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnResetHydro
            // 
            this.btnResetHydro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetHydro.Location = new System.Drawing.Point(404, 64);
            this.btnResetHydro.Name = "btnResetHydro";
            this.btnResetHydro.Size = new System.Drawing.Size(64, 136);
            this.btnResetHydro.TabIndex = 4;
            this.btnResetHydro.Text = "Reset to Load Case Default";
            this.btnResetHydro.Click += new System.EventHandler(this.btnResetHydro_Click);
            // 
            // lblMudline
            // 
            this.lblMudline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMudline.Location = new System.Drawing.Point(16, 187);
            this.lblMudline.Name = "lblMudline";
            this.lblMudline.Size = new System.Drawing.Size(235, 16);
            this.lblMudline.TabIndex = 9;
            this.lblMudline.Text = "Mudline Elevation (";
            this.lblMudline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMudline
            // 
            this.txtMudline.Location = new System.Drawing.Point(267, 184);
            this.txtMudline.Name = "txtMudline";
            this.txtMudline.Size = new System.Drawing.Size(107, 20);
            this.txtMudline.TabIndex = 3;
            this.txtMudline.Text = "0.0";
            this.txtMudline.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblWaterDepth
            // 
            this.lblWaterDepth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWaterDepth.Location = new System.Drawing.Point(16, 136);
            this.lblWaterDepth.Name = "lblWaterDepth";
            this.lblWaterDepth.Size = new System.Drawing.Size(235, 37);
            this.lblWaterDepth.TabIndex = 5;
            this.lblWaterDepth.Text = "Mean Water Surface Elevation  (w/ Tide) (";
            // 
            // txtMWSEL
            // 
            this.txtMWSEL.Location = new System.Drawing.Point(267, 144);
            this.txtMWSEL.Name = "txtMWSEL";
            this.txtMWSEL.Size = new System.Drawing.Size(107, 20);
            this.txtMWSEL.TabIndex = 2;
            this.txtMWSEL.Text = "0.0";
            this.txtMWSEL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblWaveLength
            // 
            this.lblWaveLength.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWaveLength.Location = new System.Drawing.Point(16, 104);
            this.lblWaveLength.Name = "lblWaveLength";
            this.lblWaveLength.Size = new System.Drawing.Size(235, 23);
            this.lblWaveLength.TabIndex = 3;
            this.lblWaveLength.Text = "Wave Length (";
            this.lblWaveLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtWaveLength
            // 
            this.txtWaveLength.Location = new System.Drawing.Point(267, 104);
            this.txtWaveLength.Name = "txtWaveLength";
            this.txtWaveLength.Size = new System.Drawing.Size(107, 20);
            this.txtWaveLength.TabIndex = 1;
            this.txtWaveLength.Text = "0.0";
            this.txtWaveLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblWaveHeight
            // 
            this.lblWaveHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWaveHeight.Location = new System.Drawing.Point(16, 64);
            this.lblWaveHeight.Name = "lblWaveHeight";
            this.lblWaveHeight.Size = new System.Drawing.Size(235, 23);
            this.lblWaveHeight.TabIndex = 1;
            this.lblWaveHeight.Text = "Wave Height (";
            this.lblWaveHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtWaveHeight
            // 
            this.txtWaveHeight.Location = new System.Drawing.Point(267, 64);
            this.txtWaveHeight.Name = "txtWaveHeight";
            this.txtWaveHeight.Size = new System.Drawing.Size(107, 20);
            this.txtWaveHeight.TabIndex = 0;
            this.txtWaveHeight.Text = "0.0";
            this.txtWaveHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblLoadSteps);
            this.groupBox4.Controls.Add(this.nudLastLS);
            this.groupBox4.Controls.Add(this.nudFirstLS);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.cmbJointCode);
            this.groupBox4.Controls.Add(this.cmbMemberCode);
            this.groupBox4.Controls.Add(this.btnFail);
            this.groupBox4.Controls.Add(this.btnShortReport);
            this.groupBox4.Controls.Add(this.btnDetailedReport);
            this.groupBox4.Controls.Add(this.cmbPerformCC);
            this.groupBox4.Controls.Add(this.btnPerform);
            this.groupBox4.Location = new System.Drawing.Point(8, 8);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(460, 200);
            this.groupBox4.TabIndex = 114;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Code Checks for All Quailified Members and Joints";
            // 
            // lblLoadSteps
            // 
            this.lblLoadSteps.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLoadSteps.Location = new System.Drawing.Point(16, 120);
            this.lblLoadSteps.Name = "lblLoadSteps";
            this.lblLoadSteps.Size = new System.Drawing.Size(244, 23);
            this.lblLoadSteps.TabIndex = 125;
            this.lblLoadSteps.Text = "First and Last Load Steps (";
            this.lblLoadSteps.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudLastLS
            // 
            this.nudLastLS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudLastLS.Location = new System.Drawing.Point(364, 120);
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
            this.nudFirstLS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudFirstLS.Location = new System.Drawing.Point(276, 120);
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
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 87);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(144, 23);
            this.label9.TabIndex = 122;
            this.label9.Text = "Joint Code Check Code";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 56);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(144, 23);
            this.label8.TabIndex = 121;
            this.label8.Text = "Member Code Check Code";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbJointCode
            // 
            this.cmbJointCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbJointCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJointCode.ItemHeight = 13;
            this.cmbJointCode.Items.AddRange(new object[] {
            "API RP 2A 21st-1(2002)",
            "API RP 2A 21st-3(2007)"});
            this.cmbJointCode.Location = new System.Drawing.Point(168, 88);
            this.cmbJointCode.Name = "cmbJointCode";
            this.cmbJointCode.Size = new System.Drawing.Size(276, 21);
            this.cmbJointCode.TabIndex = 3;
            // 
            // cmbMemberCode
            // 
            this.cmbMemberCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMemberCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMemberCode.ItemHeight = 13;
            this.cmbMemberCode.Items.AddRange(new object[] {
            "API RP 2A 21st-3(2007)"});
            this.cmbMemberCode.Location = new System.Drawing.Point(168, 56);
            this.cmbMemberCode.Name = "cmbMemberCode";
            this.cmbMemberCode.Size = new System.Drawing.Size(276, 21);
            this.cmbMemberCode.TabIndex = 2;
            // 
            // btnFail
            // 
            this.btnFail.Location = new System.Drawing.Point(305, 160);
            this.btnFail.Name = "btnFail";
            this.btnFail.Size = new System.Drawing.Size(136, 25);
            this.btnFail.TabIndex = 6;
            this.btnFail.Text = "&List of Failed";
            this.btnFail.Click += new System.EventHandler(this.btnFail_Click);
            // 
            // btnShortReport
            // 
            this.btnShortReport.Location = new System.Drawing.Point(166, 160);
            this.btnShortReport.Name = "btnShortReport";
            this.btnShortReport.Size = new System.Drawing.Size(118, 25);
            this.btnShortReport.TabIndex = 5;
            this.btnShortReport.Text = "&Short Report";
            this.btnShortReport.Click += new System.EventHandler(this.btnShortReport_Click);
            // 
            // btnDetailedReport
            // 
            this.btnDetailedReport.Location = new System.Drawing.Point(16, 160);
            this.btnDetailedReport.Name = "btnDetailedReport";
            this.btnDetailedReport.Size = new System.Drawing.Size(129, 25);
            this.btnDetailedReport.TabIndex = 4;
            this.btnDetailedReport.Text = "&Detailed Report";
            this.btnDetailedReport.Click += new System.EventHandler(this.btnDetailedReport_Click);
            // 
            // cmbPerformCC
            // 
            this.cmbPerformCC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPerformCC.ItemHeight = 13;
            this.cmbPerformCC.Items.AddRange(new object[] {
            "Member Code Check Only",
            "Joint Code Check Only",
            "Both"});
            this.cmbPerformCC.Location = new System.Drawing.Point(16, 24);
            this.cmbPerformCC.Name = "cmbPerformCC";
            this.cmbPerformCC.Size = new System.Drawing.Size(176, 21);
            this.cmbPerformCC.TabIndex = 0;
            this.cmbPerformCC.SelectedIndexChanged += new System.EventHandler(this.cmbPerformCC_SelectedIndexChanged);
            // 
            // btnPerform
            // 
            this.btnPerform.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPerform.Location = new System.Drawing.Point(276, 24);
            this.btnPerform.Name = "btnPerform";
            this.btnPerform.Size = new System.Drawing.Size(160, 23);
            this.btnPerform.TabIndex = 1;
            this.btnPerform.Text = "Perform Code Check Now";
            this.btnPerform.Click += new System.EventHandler(this.btnPerform_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btnMemberCC);
            this.groupBox5.Controls.Add(this.btnJointCC);
            this.groupBox5.Location = new System.Drawing.Point(16, 216);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(452, 56);
            this.groupBox5.TabIndex = 115;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Individual Member/Joint Code Check";
            // 
            // btnMemberCC
            // 
            this.btnMemberCC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMemberCC.Location = new System.Drawing.Point(16, 24);
            this.btnMemberCC.Name = "btnMemberCC";
            this.btnMemberCC.Size = new System.Drawing.Size(184, 23);
            this.btnMemberCC.TabIndex = 0;
            this.btnMemberCC.Text = "Individual Member Code Check";
            this.btnMemberCC.Click += new System.EventHandler(this.btnMemberCC_Click);
            // 
            // btnJointCC
            // 
            this.btnJointCC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnJointCC.Location = new System.Drawing.Point(231, 24);
            this.btnJointCC.Name = "btnJointCC";
            this.btnJointCC.Size = new System.Drawing.Size(202, 23);
            this.btnJointCC.TabIndex = 1;
            this.btnJointCC.Text = "Individual Joint Code Check";
            this.btnJointCC.Click += new System.EventHandler(this.btnJointCC_Click);
            // 
            // tabC1
            // 
            this.tabC1.Controls.Add(this.tabSafetyFactors);
            this.tabC1.Controls.Add(this.tabHydrostatics);
            this.tabC1.Controls.Add(this.tabOverride);
            this.tabC1.Controls.Add(this.tabJMC);
            this.tabC1.Controls.Add(this.tabRun);
            this.tabC1.Controls.Add(this.tabOthers);
            this.tabC1.Location = new System.Drawing.Point(8, 8);
            this.tabC1.Name = "tabC1";
            this.tabC1.SelectedIndex = 0;
            this.tabC1.Size = new System.Drawing.Size(490, 312);
            this.tabC1.TabIndex = 1;
            // 
            // tabSafetyFactors
            // 
            this.tabSafetyFactors.Controls.Add(this.chkDeformed);
            this.tabSafetyFactors.Controls.Add(this.cmbCase);
            this.tabSafetyFactors.Controls.Add(this.btnDelete);
            this.tabSafetyFactors.Controls.Add(this.btnAdd);
            this.tabSafetyFactors.Controls.Add(this.label5);
            this.tabSafetyFactors.Controls.Add(this.grpCase);
            this.tabSafetyFactors.Location = new System.Drawing.Point(4, 22);
            this.tabSafetyFactors.Name = "tabSafetyFactors";
            this.tabSafetyFactors.Size = new System.Drawing.Size(482, 286);
            this.tabSafetyFactors.TabIndex = 0;
            this.tabSafetyFactors.Text = "Safety Factors";
            this.tabSafetyFactors.UseVisualStyleBackColor = true;
            // 
            // chkDeformed
            // 
            this.chkDeformed.AutoSize = true;
            this.chkDeformed.Location = new System.Drawing.Point(27, 253);
            this.chkDeformed.Name = "chkDeformed";
            this.chkDeformed.Size = new System.Drawing.Size(259, 17);
            this.chkDeformed.TabIndex = 121;
            this.chkDeformed.Text = "Process the Pressure Load at Deformed Positions";
            this.chkDeformed.UseVisualStyleBackColor = true;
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
            this.tabHydrostatics.Size = new System.Drawing.Size(482, 286);
            this.tabHydrostatics.TabIndex = 1;
            this.tabHydrostatics.Text = "Hydrostatic Collapse";
            this.tabHydrostatics.UseVisualStyleBackColor = true;
            // 
            // cmbHyrostatic
            // 
            this.cmbHyrostatic.FormattingEnabled = true;
            this.cmbHyrostatic.Items.AddRange(new object[] {
            "No Hydrostatic Check",
            "Buoyancy by Rational Method (fh=P*2*At/As)",
            "Buoyancy by Marine Method",
            "Buoyancy by Rational Method (fh=P*D/2/t)"});
            this.cmbHyrostatic.Location = new System.Drawing.Point(147, 244);
            this.cmbHyrostatic.Name = "cmbHyrostatic";
            this.cmbHyrostatic.Size = new System.Drawing.Size(246, 21);
            this.cmbHyrostatic.TabIndex = 112;
            this.cmbHyrostatic.Text = "Buoyancy by Rational Method ";
            this.cmbHyrostatic.SelectedIndexChanged += new System.EventHandler(this.cmbHyrostatic_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(16, 244);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(148, 22);
            this.label18.TabIndex = 111;
            this.label18.Text = "Hydrostatic Check Type";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 24);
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
            this.tabOverride.Size = new System.Drawing.Size(482, 286);
            this.tabOverride.TabIndex = 2;
            this.tabOverride.Text = "Special Options";
            this.tabOverride.UseVisualStyleBackColor = true;
            // 
            // lblWarningStub
            // 
            this.lblWarningStub.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWarningStub.Location = new System.Drawing.Point(16, 200);
            this.lblWarningStub.Name = "lblWarningStub";
            this.lblWarningStub.Size = new System.Drawing.Size(376, 56);
            this.lblWarningStub.TabIndex = 111;
            this.lblWarningStub.Text = resources.GetString("lblWarningStub.Text");
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnGenerateJoint);
            this.groupBox1.Controls.Add(this.btnGenerateMember);
            this.groupBox1.Controls.Add(this.btnEditJoint);
            this.groupBox1.Controls.Add(this.btnEditMember);
            this.groupBox1.Location = new System.Drawing.Point(8, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(458, 112);
            this.groupBox1.TabIndex = 109;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Member/Joint Code Check Properties Override Files";
            // 
            // btnGenerateJoint
            // 
            this.btnGenerateJoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenerateJoint.Location = new System.Drawing.Point(8, 72);
            this.btnGenerateJoint.Name = "btnGenerateJoint";
            this.btnGenerateJoint.Size = new System.Drawing.Size(294, 23);
            this.btnGenerateJoint.TabIndex = 2;
            this.btnGenerateJoint.Text = "Generate Joint Override File";
            this.btnGenerateJoint.Click += new System.EventHandler(this.btnGenerateJoint_Click);
            // 
            // btnGenerateMember
            // 
            this.btnGenerateMember.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenerateMember.Location = new System.Drawing.Point(8, 32);
            this.btnGenerateMember.Name = "btnGenerateMember";
            this.btnGenerateMember.Size = new System.Drawing.Size(294, 23);
            this.btnGenerateMember.TabIndex = 0;
            this.btnGenerateMember.Text = "Generate Member Override File";
            this.btnGenerateMember.Click += new System.EventHandler(this.btnGenerateMember_Click);
            // 
            // btnEditJoint
            // 
            this.btnEditJoint.Location = new System.Drawing.Point(329, 72);
            this.btnEditJoint.Name = "btnEditJoint";
            this.btnEditJoint.Size = new System.Drawing.Size(113, 23);
            this.btnEditJoint.TabIndex = 3;
            this.btnEditJoint.Text = "Edit";
            this.btnEditJoint.Click += new System.EventHandler(this.btnEditJoint_Click);
            // 
            // btnEditMember
            // 
            this.btnEditMember.Location = new System.Drawing.Point(329, 32);
            this.btnEditMember.Name = "btnEditMember";
            this.btnEditMember.Size = new System.Drawing.Size(113, 23);
            this.btnEditMember.TabIndex = 1;
            this.btnEditMember.Text = "Edit";
            this.btnEditMember.Click += new System.EventHandler(this.btnEditMember_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbUseStub);
            this.groupBox2.Location = new System.Drawing.Point(8, 144);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(458, 128);
            this.groupBox2.TabIndex = 112;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Member Code Check Options";
            // 
            // cmbUseStub
            // 
            this.cmbUseStub.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbUseStub.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUseStub.Items.AddRange(new object[] {
            "Not include stub/can for member check.",
            "Include stub/can for member check."});
            this.cmbUseStub.Location = new System.Drawing.Point(8, 24);
            this.cmbUseStub.Name = "cmbUseStub";
            this.cmbUseStub.Size = new System.Drawing.Size(442, 21);
            this.cmbUseStub.TabIndex = 0;
            this.cmbUseStub.SelectedIndexChanged += new System.EventHandler(this.cmbUseStub_SelectedIndexChanged);
            // 
            // tabJMC
            // 
            this.tabJMC.Controls.Add(this.grpJMC);
            this.tabJMC.Location = new System.Drawing.Point(4, 22);
            this.tabJMC.Name = "tabJMC";
            this.tabJMC.Padding = new System.Windows.Forms.Padding(3);
            this.tabJMC.Size = new System.Drawing.Size(482, 286);
            this.tabJMC.TabIndex = 5;
            this.tabJMC.Text = "Minimum Capacity";
            this.tabJMC.UseVisualStyleBackColor = true;
            // 
            // grpJMC
            // 
            this.grpJMC.Controls.Add(this.btnViewResults);
            this.grpJMC.Controls.Add(this.label22);
            this.grpJMC.Controls.Add(this.groupBox6);
            this.grpJMC.Controls.Add(this.btnMJC);
            this.grpJMC.Location = new System.Drawing.Point(21, 23);
            this.grpJMC.Name = "grpJMC";
            this.grpJMC.Size = new System.Drawing.Size(431, 248);
            this.grpJMC.TabIndex = 0;
            this.grpJMC.TabStop = false;
            this.grpJMC.Text = "Minimum Joint Capacity";
            // 
            // btnViewResults
            // 
            this.btnViewResults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnViewResults.Location = new System.Drawing.Point(18, 208);
            this.btnViewResults.Name = "btnViewResults";
            this.btnViewResults.Size = new System.Drawing.Size(179, 23);
            this.btnViewResults.TabIndex = 136;
            this.btnViewResults.Text = "View Results";
            this.btnViewResults.Click += new System.EventHandler(this.btnViewResults_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(22, 31);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(243, 13);
            this.label22.TabIndex = 135;
            this.label22.Text = "Note: For API RP 2A 22nd edition joint check only";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.label20);
            this.groupBox6.Controls.Add(this.label19);
            this.groupBox6.Controls.Add(this.txtMJCP);
            this.groupBox6.Location = new System.Drawing.Point(18, 59);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(388, 137);
            this.groupBox6.TabIndex = 3;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "The Minimum Percentage of the Brace Effective Strength";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(17, 71);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(345, 49);
            this.label21.TabIndex = 134;
            this.label21.Text = "*Note: Use 0 for no Minimum Joint Capacity check; use 50 for normal cases; use 1" +
    "00 for earhtquake loading and for L-2 platforms not analyzed for robustness.";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(340, 29);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(22, 20);
            this.label20.TabIndex = 132;
            this.label20.Text = "%";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.Location = new System.Drawing.Point(17, 28);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(211, 20);
            this.label19.TabIndex = 131;
            this.label19.Text = "The Minimum Percentage (0, 50, or100)*";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMJCP
            // 
            this.txtMJCP.Location = new System.Drawing.Point(251, 29);
            this.txtMJCP.Name = "txtMJCP";
            this.txtMJCP.Size = new System.Drawing.Size(75, 20);
            this.txtMJCP.TabIndex = 130;
            this.txtMJCP.Text = "50";
            this.txtMJCP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnMJC
            // 
            this.btnMJC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMJC.Location = new System.Drawing.Point(218, 208);
            this.btnMJC.Name = "btnMJC";
            this.btnMJC.Size = new System.Drawing.Size(188, 23);
            this.btnMJC.TabIndex = 2;
            this.btnMJC.Text = "Individual Check";
            this.btnMJC.Click += new System.EventHandler(this.btnMJC_Click);
            // 
            // tabRun
            // 
            this.tabRun.Controls.Add(this.groupBox4);
            this.tabRun.Controls.Add(this.groupBox5);
            this.tabRun.Location = new System.Drawing.Point(4, 22);
            this.tabRun.Name = "tabRun";
            this.tabRun.Size = new System.Drawing.Size(482, 286);
            this.tabRun.TabIndex = 3;
            this.tabRun.Text = "Run";
            this.tabRun.UseVisualStyleBackColor = true;
            // 
            // tabOthers
            // 
            this.tabOthers.Controls.Add(this.grpJtStrength);
            this.tabOthers.Location = new System.Drawing.Point(4, 22);
            this.tabOthers.Name = "tabOthers";
            this.tabOthers.Size = new System.Drawing.Size(482, 286);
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
            this.grpJtStrength.Size = new System.Drawing.Size(460, 282);
            this.grpJtStrength.TabIndex = 108;
            this.grpJtStrength.TabStop = false;
            this.grpJtStrength.Text = "Joint Strength Member Generation for Selected Bracess";
            // 
            // txtERatio
            // 
            this.txtERatio.Location = new System.Drawing.Point(331, 81);
            this.txtERatio.Name = "txtERatio";
            this.txtERatio.Size = new System.Drawing.Size(109, 20);
            this.txtERatio.TabIndex = 133;
            this.txtERatio.Text = "0.35";
            this.txtERatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(247, 85);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(69, 13);
            this.label16.TabIndex = 132;
            this.label16.Text = "E2/E Ratio =";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFRatio
            // 
            this.txtFRatio.Location = new System.Drawing.Point(106, 81);
            this.txtFRatio.Name = "txtFRatio";
            this.txtFRatio.Size = new System.Drawing.Size(99, 20);
            this.txtFRatio.TabIndex = 131;
            this.txtFRatio.Text = "2.2";
            this.txtFRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(9, 85);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(72, 13);
            this.label17.TabIndex = 130;
            this.label17.Text = "Fu/Fy Ratio =";
            // 
            // txtStrASIF
            // 
            this.txtStrASIF.Location = new System.Drawing.Point(278, 52);
            this.txtStrASIF.Name = "txtStrASIF";
            this.txtStrASIF.Size = new System.Drawing.Size(92, 20);
            this.txtStrASIF.TabIndex = 129;
            this.txtStrASIF.Text = "1.0";
            this.txtStrASIF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(9, 52);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(243, 20);
            this.label15.TabIndex = 128;
            this.label15.Text = "Strength Scale Factor (1.0 Recommended)";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnStrUpdate
            // 
            this.btnStrUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStrUpdate.Location = new System.Drawing.Point(17, 242);
            this.btnStrUpdate.Name = "btnStrUpdate";
            this.btnStrUpdate.Size = new System.Drawing.Size(423, 23);
            this.btnStrUpdate.TabIndex = 127;
            this.btnStrUpdate.Text = "Update Strength Now";
            this.btnStrUpdate.Click += new System.EventHandler(this.btnStrUpdate_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Location = new System.Drawing.Point(5, 109);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(449, 123);
            this.groupBox3.TabIndex = 126;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Joint Strength Member Generation Conditions";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 102);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(243, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "* User specified Joint Code in the Run tab is used.";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.Location = new System.Drawing.Point(12, 67);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(431, 35);
            this.label10.TabIndex = 1;
            this.label10.Text = "* Factors of safety are removed. Allowable Increase Factor is set to 1. Fy is ba" +
    "sed on the code target value.";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Location = new System.Drawing.Point(11, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(432, 47);
            this.label6.TabIndex = 0;
            this.label6.Text = "* Selected members are updated only when they are associated nodes set for Joint Code Check and have a name starting with \"JntFlx\" and have a general cross section type (not tubular or AISC).";
            // 
            // nudStrLS
            // 
            this.nudStrLS.Location = new System.Drawing.Point(278, 26);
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
            this.lblLoadStep.Location = new System.Drawing.Point(9, 21);
            this.lblLoadStep.Name = "lblLoadStep";
            this.lblLoadStep.Size = new System.Drawing.Size(238, 33);
            this.lblLoadStep.TabIndex = 47;
            this.lblLoadStep.Text = "Load Step in determining joint classification and chord force state";
            // 
            // FrmCodeCheckAnalysis
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnDone;
            this.ClientSize = new System.Drawing.Size(510, 359);
            this.Controls.Add(this.tabC1);
            this.Controls.Add(this.btnDone);
            this.Name = "FrmCodeCheckAnalysis";
            this.Text = "API Code Check Analysis ";
            this.Load += new System.EventHandler(this.FrmCodeCheckAnalysis_Load);
            this.grpCase.ResumeLayout(false);
            this.grpCase.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudLastLS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFirstLS)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.tabC1.ResumeLayout(false);
            this.tabSafetyFactors.ResumeLayout(false);
            this.tabSafetyFactors.PerformLayout();
            this.tabHydrostatics.ResumeLayout(false);
            this.tabHydrostatics.PerformLayout();
            this.tabOverride.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tabJMC.ResumeLayout(false);
            this.grpJMC.ResumeLayout(false);
            this.grpJMC.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabRun.ResumeLayout(false);
            this.tabOthers.ResumeLayout(false);
            this.grpJtStrength.ResumeLayout(false);
            this.grpJtStrength.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStrLS)).EndInit();
            this.ResumeLayout(false);

        }

		#endregion
		/* ========================================================================= */
		#region EventHandlers

		private void FrmCodeCheckAnalysis_Load(object sender, System.EventArgs e)
		{
            // Whether this model file is present decides if analysis data is treated as available
            // for the rest of the dialog.
            if (File.Exists(LoadCaseFolder + "\\SSModel.sno") == true)
            {
                NoSeaStarData = false;
            }
            if (NoSeaStarData == true)
            {
                // Only Perform is disabled. The individual check buttons stay enabled and rely on
                // HasValidLoadCaseData instead.
                btnPerform.Enabled = false;
            }

            // Read first, because the water data, the hydrostatic reset, the buoyancy warning and
            // the child windows all use it.
            editMacro.Read(LoadCaseFolder);
            
            // The designer's member code list is replaced with these two entries. SetDataToScreen
            // matches the stored member code name against this text.
            cmbMemberCode.Items.Clear();
            cmbMemberCode.Items.Add("API RP2A 21st-3 (2007)");
            cmbMemberCode.Items.Add("API RP2A 22nd (2014)");
            
			this.cmbJointCode.Items.Clear();
			// The joint code names come from CodeCheckUtil and also replace the designer list.
			this.cmbJointCode.Items.AddRange(CodeCheckUtil.JointCodeCheckNames());

            // Adds the load case folder's short name to the dialog title.
            this.Text += " (" + FileUtil.GetFirstName(FileUtil.GetLastPortionName(LoadCaseFolder)) + ")";

			// Adds the length unit and the closing parenthesis to labels whose designer text ends
			// in "(". Running this twice would add the unit twice.
			string ls = unit.GetLengthUnit() + ")";
			lblWaveLength.Text += ls;
			lblWaveHeight.Text += ls;
			lblWaterDepth.Text += ls;
			lblMudline.Text += ls;

            // The configuration must be read before UpdateCmbBox and SetDataToScreen, which fill
            // every control from it.
            ConfFile1 = new FileCodeCheckConfiguration(LoadCaseFolder);
            ConfFile1.Read();

            WD.Read();
            // Storm surge is taken from the macro file, so editMacro must be read before this
            // line.
            WD.StormSurgeDepth = editMacro.StormSurge; 
            // Compares the model's full water surface elevation, which includes storm surge, with
            // the value stored for code checking. This only warns; it never overwrites either
            // value.
            if (!ObjectUtil.EqualUnderDisplay(WD.GetWaterSurfaceFullElevation(), ConfFile1.GetWaterSurfaceElevation()))
            {
                // Both elevations are converted from stored units to the display unit and
                // formatted short before they are shown.
                MessageBox.Show("Warning! Water surface elevation " + ObjectUtil.ToDisplayStringShort(unit.FromDbLength(WD.GetWaterSurfaceFullElevation())) 
                    + unit.GetLengthUnit() + " used here is not consistent to what have been set in the model, " + ObjectUtil.ToDisplayStringShort(unit.FromDbLength(ConfFile1.GetWaterSurfaceElevation())));
            }
            // The order matters. The case list must be filled before SetDataToScreen tests whether
            // the saved case name exists, and SetCode and SetWarningStubAttributes read the combo
            // indexes that SetDataToScreen has just set.
            UpdateCmbBox();
            SetDataToScreen();
			SetReportButtonAttributes();
			SetCode();
			SetWarningStubAttributes();
		}
		
		/// <summary>
		/// Enables the report buttons according to the result files in LoadCaseFolder. Called at
		/// load and after each successful run.
		/// </summary>
		private void SetReportButtonAttributes()
		{
			string folder = LoadCaseFolder;
			// The detailed report is enabled if either the member or the joint result file exists,
			// and the summary buttons if either summary file exists. The buttons themselves open
			// files based on the current run mode, which may include one that does not exist.
			if (FileUtil.FileExists(folder, "CodeCheck.mem.ir")
				|| FileUtil.FileExists(folder, "CodeCheck.jnt.ir"))
			{
				btnDetailedReport.Enabled = true;
			}
			else
			{
				btnDetailedReport.Enabled = false;
			}

			if (FileUtil.FileExists(folder, "MemberMaxIRSummary.txt")
				|| FileUtil.FileExists(folder, "JointMaxIRSummary.txt"))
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
		/// Reloads the case names from the configuration, so the list reflects the cases that
		/// adding or deleting has stored there.
		/// </summary>
		private void UpdateCmbBox()
		{
			ArrayList nameList = ConfFile1.GetCodeCheckCaseNames();
			cmbCase.Items.Clear();
			cmbCase.Items.AddRange(nameList.ToArray());
		}

		/// <summary>
		/// Updates the group caption, the static current name and the four factor boxes together,
		/// so all three always refer to the same case.
		/// </summary>
		private void SetCurrentCaseName(string cName)
		{
			grpCase.Text = cName + " Case";
			currentCaseName = cName;
			SetCodeCheckFactors();
		}			

		private void SetDataToScreen()
		{
			// A saved name that is missing from this configuration is ignored, and the factor
			// boxes then keep their designer defaults.
			if (cmbCase.Items.Contains(currentCaseName))
			{
				SetCurrentCaseName(currentCaseName);
				cmbCase.Text = currentCaseName;
				// The factors are rebuilt from the boxes that SetCurrentCaseName has just filled,
				// and a non-null message is shown as a consistency warning.
				string msg = GetCodeCheckFactors(currentCaseName).GetValuesConsistentMessage();
				if (msg != null)
					MessageBox.Show(msg);
			}
			// Lengths are stored in database units and converted to the unit that Load appended to
			// the labels.
			txtWaveHeight.Text = ToDisplayString(unit.FromDbLength(ConfFile1.GetWaveHeight()));
			txtWaveLength.Text = ToDisplayString(unit.FromDbLength(ConfFile1.GetWaveLength()));
			txtMWSEL.Text = ToDisplayString(unit.FromDbLength(ConfFile1.GetWaterSurfaceElevation()));

			txtMudline.Text = ToDisplayString(unit.FromDbLength(ConfFile1.GetMudlineElevation()));

            // The stored hydrostatic type is used directly as the index, in the order of the four
            // designer entries. Setting it raises cmbHyrostatic_SelectedIndexChanged, which can
            // show a buoyancy warning during load.
            cmbHyrostatic.SelectedIndex = ConfFile1.GetHydrostaticCheckType();
			// Index 1 means the stub/can is included.
			cmbUseStub.SelectedIndex = ConfFile1.UseStubForMemberCheck() ? 1 : 0;
			// Setting this raises cmbPerformCC_SelectedIndexChanged, and Load also calls SetCode
			// afterwards.
			cmbPerformCC.SelectedIndex = ConfFile1.GetCodeCheckIndex();
			chkDeformed.Checked = ConfFile1.UseDisplacedPosition();

            string memberCodeName = ConfFile1.GetMemberCodeCheckCode();
			// Resetting the index first means a stored code name not in the list leaves the first
			// entry selected rather than an empty selection.
			cmbMemberCode.SelectedIndex = 0;
            if (memberCodeName != null && memberCodeName.Length > 0)
            {
                cmbMemberCode.Text = memberCodeName;
            }
            // If matching the stored name left no selection, the first code is selected again.
            if (cmbMemberCode.SelectedIndex < 0)
                cmbMemberCode.SelectedIndex = 0;

            string jointCodeName = ConfFile1.GetJointCodeCheckCode();
			// Uses the same restore pattern as the member code.
			cmbJointCode.SelectedIndex = 0;
            if (jointCodeName != null && jointCodeName.Length > 0)
            {
                cmbJointCode.Text = jointCodeName;
            }
			if (cmbJointCode.SelectedIndex < 0)
				cmbJointCode.SelectedIndex = 0;

			int rsMaxLoadStep = LoadCaseUtil.GetMaxLoadStep(); //Returns -1 if no load cases or R/Seastar analyses are missing
			// GetMaxLoadStep returns -1 when no analysis is found. The maximums set below are then
			// negative, so the saved steps are only applied if they still fit.
			if (rsMaxLoadStep < 0)
				MessageBox.Show("No code check analysis are found for the selected load case.");

			// When a response spectrum force file exists, the selectable range is extended by two
			// steps past the last analysis step. For example, a maximum of 10 becomes 12.
			if (LoadCaseUtil.RsmForceFileExist(LoadCaseFolder))
				rsMaxLoadStep += 2;
			// The maximum step is also appended to the label text, so this method must run only
			// once per dialog.
			lblLoadSteps.Text += rsMaxLoadStep + ")";

			// The saved steps are read after the maximum is known, because they are compared with
			// it below.
			int firstLs = ConfFile1.GetFirstLoadStep();
			int lastLs  = ConfFile1.GetLastLoadStep();

            // Without the model file, the saved first and last steps become the upper limits, so
            // the stored values are always accepted.
            if (NoSeaStarData)
            {
                nudFirstLS.Maximum = firstLs;
                nudLastLS.Maximum = lastLs;
            }
            else
            {
                // With analysis data, both controls get the same upper limit.
                nudFirstLS.Maximum = rsMaxLoadStep;
                nudLastLS.Maximum = rsMaxLoadStep;
            }
			// A saved step above the current maximum is not applied, because setting
			// NumericUpDown.Value out of range throws.
			if (nudFirstLS.Maximum >= firstLs)
				nudFirstLS.Value = firstLs;
			// For example, with a maximum of 12 and a saved last step of 15, the control keeps its
			// designer value of 0.
			if (nudLastLS.Maximum >= lastLs)
				nudLastLS.Value = lastLs;

			// The adjusted maximum, which includes any response spectrum extension, is passed to
			// the configuration.
			int jcLs = ConfFile1.GetLoadStepForStrength(rsMaxLoadStep);
            // The strength load step is only restored when analysis data exists and the step is
            // not below the first step. Minimum is set after Value here, so a Value below the old
            // minimum would have to be accepted first.
            if (jcLs >= firstLs && NoSeaStarData == false)
			{
				// For example, with firstLs 3, jcLs 5 and a maximum of 12, the control shows 5
				// with a range of 3 to 12. Value is set while the designer range of 0 to 999999
				// still applies.
				nudStrLS.Value = jcLs;
				nudStrLS.Minimum = firstLs;
				nudStrLS.Maximum = rsMaxLoadStep;
			}
		}

		/// <summary>
		/// Fills the four factor boxes for currentCaseName, so callers must set that name first.
		/// </summary>
		private void SetCodeCheckFactors()
		{
			CodeCheckFactors rf = ConfFile1.GetCodeCheckFactors(currentCaseName);
			txtAllowable.Text = ToDisplayString(rf.AllowableStressIF);
			txtSFHoop.Text = ToDisplayString(rf.HoopCompressionSF);
			txtSFAxialC.Text = ToDisplayString(rf.AxialCompressionSF);
			txtSFAxialT.Text = ToDisplayString(rf.AxialTensionSF);
		}
		
		/// <summary>
		/// Copies every control into ConfFile1 in memory without writing the file. btnDone_Click,
		/// Save and the child-window buttons rely on this.
		/// </summary>
		private void SaveFromScreen()
		{
			// Factors are stored under the name currently typed, which can create a new case as a
			// side effect of saving.
			UpdateFactors(cmbCase.Text);

			// Lengths go back through the same unit object that displayed them.
			ConfFile1.SetWaveHeight(unit.ToDbLength(txtWaveHeight.Text));
			ConfFile1.SetWaveLength(unit.ToDbLength(txtWaveLength.Text));
			ConfFile1.SetWaterSurfaceElevation(unit.ToDbLength(txtMWSEL.Text));
			ConfFile1.SetMudlineElevation(unit.ToDbLength(txtMudline.Text));

			// Indexes and code names are stored exactly as shown. The code combo texts are the
			// strings matched again at the next load.
			ConfFile1.SetCodeCheckIndex(cmbPerformCC.SelectedIndex);
			ConfFile1.SetMemberCodeCheckCode(cmbMemberCode.Text);
			ConfFile1.SetJointCodeCheckCode(cmbJointCode.Text);
            ConfFile1.SetHydrostaticCheck(cmbHyrostatic.SelectedIndex);
			ConfFile1.SetUseStubForMemberCheck(cmbUseStub.SelectedIndex == 1 ? true : false);


			// NumericUpDown values are decimals and are cast to int.
			ConfFile1.SetFirstLoadStep((int)nudFirstLS.Value);
			ConfFile1.SetLastLoadStep((int)nudLastLS.Value);
			// Parsing the strength factor or the minimum capacity percentage can throw after
			// earlier setters have already changed the in-memory configuration.
			ConfFile1.SetAsifForStrength(double.Parse(txtStrASIF.Text));
			ConfFile1.SetLoadStepForStrength((int)nudStrLS.Value);
			ConfFile1.SetUseDisplacedPosition(chkDeformed.Checked);
			ConfFile1.SetMinimumJointCapacityLimitInPercentage(double.Parse(txtMJCP.Text));
		}

		/// <summary>
		/// Returns true only when the case name and factors are valid, every field is copied and
		/// the file is written. Any exception from those steps is shown as bad data and returns
		/// false.
		/// </summary>
		private bool Save()
		{
			// UpdateFactors runs here and again inside SaveFromScreen. This first call stops an
			// invalid case name before any other field is copied.
			if (!UpdateFactors(cmbCase.Text))
			{
				return false;
			}
			try
			{
				SaveFromScreen();
				ConfFile1.Save();
				return true;
			}
			catch (Exception e)
			{
				MessageBox.Show("Bad Data :" + e.Message);
				return false;
			}
		}

		private void CloseWindow()
		{
			this.Close();
		}

		#endregion
		/* ========================================================================= */
		#region Buttons

		private void btnDone_Click(object sender, System.EventArgs e)
		{
			// SaveFromScreen runs first so that ConfFile1 holds the screen values for the
			// comparison. A parse failure shows a message and keeps the dialog open.
			try 
			{
				SaveFromScreen();
            	// A fresh instance is read from the same folder to represent the state last saved
            	// to disk.
            	FileCodeCheckConfiguration CF = new FileCodeCheckConfiguration(LoadCaseFolder); 
            	CF.Read();
            	// The configuration on disk is read back and compared with the screen values, so
            	// the prompt only appears when the screen differs from what was last saved.
            	if (!ConfFile1.EqualD(CF)) //Not Saved
            	{
					// Yes saves and then closes, No closes without writing, and any other reply
					// keeps the dialog open. The result of Save is not checked, so the dialog
					// closes after Yes either way.
					DialogResult reply = MessageUtil.ConfirmationCancel("Code Check Data have been Changed but not yet executed. Do you want to save the changes?");
					if (DialogResult.Yes.Equals(reply))
						Save();
					else if (!DialogResult.No.Equals(reply)) //canceled
						return;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Bad Data :" + ex.Message);
				return;
			}

			CloseWindow();
		}
		
		private void btnPerform_Click(object sender, System.EventArgs e)
		{
			// Nothing is read or saved when the load case data check fails.
			if (!LoadCaseUtil.HasValidLoadCaseData())
				return;

			// For example, a first step of 5 and a last step of 3 are rejected, while 5 and 5 are
			// accepted.
			int first = (int) nudFirstLS.Value;
			int last =  (int) nudLastLS.Value;
			// The numeric controls have a minimum of zero, so in practice this test rejects a last
			// step that comes before the first step.
			if (first < 0 || last < first) 
			{
				MessageBox.Show("Load Step numbers are not reasonable.", "Bad Input Data");
				return;
			}

			// The check only runs after the screen has been written to disk. If Save fails,
			// nothing runs and the report buttons stay as they were.
			if (Save()) 
			{
				// PerformCodeCheck receives both the folder and the in-memory configuration that
				// was just saved.
				PerformCodeCheck pcc = new PerformCodeCheck(LoadCaseFolder, ConfFile1);
				pcc.Process(); 

				// The report buttons are re-evaluated because the run may have created the result
				// files.
				SetReportButtonAttributes();
			}
		}

		/// <summary>
		/// Validates a case name, parses the four factor boxes into a CodeCheckFactors and stores
		/// it in ConfFile1 under that name. For example, " Storm " is trimmed to Storm and
		/// accepted, while "Storm 1" and "A,B" are rejected.
		/// </summary>
		private bool UpdateFactors(string cName)
		{
			string err = "";
			try 
			{ 
				if (cName != null) 
				{
                    cName = cName.Trim();
					// Case names are trimmed and must be non-empty and free of spaces, semicolons
					// and commas. A rejected name shows a message and leaves the configuration
					// unchanged.
					if (cName.Length > 0 && cName.IndexOf(" ") < 0 && cName.IndexOf(";") < 0 && cName.IndexOf(",") < 0)
					{
						// The factors come from the text boxes, not from the stored case, so the
						// values on screen are what get stored under cName.
						CodeCheckFactors rf = GetCodeCheckFactors(cName);
						ConfFile1.SetCodeCheckFactors(rf);
						// The current case name only changes after the factors have parsed and
						// been stored, so a parse failure keeps the previous case as current.
						currentCaseName = cName;
						return true;
					}
					err = "The case name cannot contain space or non aplhanumerical characters.";
				}
			} 
			catch (Exception e) { err = e.Message; }
			// Reached for a null name with an empty error text, for a rejected name, or for a
			// parse exception. In each of these cases nothing is stored.
			MessageBox.Show("Bad Data Not Saved :" + err);
			return false;
		}

        /// <summary>
        /// The factors are passed in the order allowable, hoop, axial compression, axial tension,
        /// which matches the four text boxes.
        /// </summary>
        private CodeCheckFactors GetCodeCheckFactors(string cName)
        {
            // All four factor boxes are parsed with double.Parse, so one non-numeric entry throws.
            // UpdateFactors and Save catch this and report it as bad data.
            return new CodeCheckFactors(cName, double.Parse(txtAllowable.Text), double.Parse(txtSFHoop.Text), double.Parse(txtSFAxialC.Text), double.Parse(txtSFAxialT.Text));
        }

		private void cmbCase_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The case being left is saved from the text boxes before the new case is loaded.
			// Reversing these two calls would overwrite the edited values with the new case's
			// stored factors.
			UpdateFactors(currentCaseName);
			// By the time this event fires, cmbCase.Text already names the newly chosen case.
			SetCurrentCaseName(cmbCase.Text);
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// The name shown in the box, whether typed or selected, is the one deleted.
			string toDeletCaseName = cmbCase.Text;
			ArrayList caseList = ConfFile1.GetCodeCheckCaseNames(); //Existing cases
			// The last remaining case can never be deleted.
			if (caseList.Count > 1) 
			{
				// For example, with cases A, B and C, deleting A selects B and deleting C also
				// selects B.
				int index = caseList.IndexOf(toDeletCaseName);
				// A name not in the list deletes nothing, but the combo box is still reloaded from
				// the configuration.
				if (index > -1) 
				{
					// When the first of several cases is deleted, the selection moves to the next
					// one; otherwise it moves to the previous one. Either way the selection stays
					// on a case that still exists after the delete.
					if (index == 0) //If deleting the first case then change cmbCase to point to next case
						index++; 
					else //Change cmb to point to the previous case
						index--;
					
					// The selection moves before the delete, while caseList still holds the old
					// names.
					cmbCase.Text = (string) caseList[index];
					ConfFile1.Delete(toDeletCaseName); 
				}
				UpdateCmbBox(); 
			}
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// Add and Update use the same path. Typing a new name stores the current factors under
			// that name, and the list is then rebuilt from the configuration.
			UpdateFactors(cmbCase.Text);
			// The reload picks up a newly stored name. Nothing is written to disk until a later
			// save.
			UpdateCmbBox();
		}

		private void btnResetHydro_Click(object sender, System.EventArgs e)
		{
            // The mean water surface is reset with storm surge added, matching the elevation
            // compared at load.
            txtMWSEL.Text = ToDisplayString(unit.FromDbLength(WD.WaterSurfaceZElevMean + editMacro.StormSurge));
            // The mudline elevation comes straight from the water data.
            txtMudline.Text = ToDisplayString(unit.FromDbLength(WD.MudLineZElev));
            // Wave values are only reset when wave data is present; the water surface and mudline
            // are always reset.
            if (dbWaveData.WaveData != null)
            {
                double waveHeight = dbWaveData.WaveData.Height;
                txtWaveHeight.Text = ToDisplayString(unit.FromDbLength(waveHeight));
                // The wave length is computed from the wave data using the model's gravity.
                txtWaveLength.Text = ToDisplayString(unit.FromDbLength(dbWaveData.WaveData.GetWaveLength(WD.Gravity)));
            }
		
		}

		private void btnResetFactors_Click(object sender, System.EventArgs e)
		{
			// These four values equal the designer defaults, so a reset restores what a new dialog
			// shows before any case is loaded.
			txtAllowable.Text = "1.0"; 
			txtSFHoop.Text = "2.0";
			txtSFAxialC.Text = "1.92";
			txtSFAxialT.Text = "1.67";
	
		}
		/* ========================================================================= */
		#endregion
		#region Help Functions

        public static string ToDisplayString(object data)
        {
            // Doubles go through ObjectUtil.Format. Any other value, including null, goes to
            // ObjectUtil.ToString.
            if (data is double)
                return ObjectUtil.Format((double) data); //Good for most of the cases where double values are shown on forms.			
            return ObjectUtil.ToString(data);
        }
		#endregion

		private void btnMemberCC_Click(object sender, System.EventArgs e)
		{
			if (!LoadCaseUtil.HasValidLoadCaseData())
				return;

			// The child window gets ConfFile1 with the current screen values, but nothing is
			// written to disk.
			SaveFromScreen();

			// Only one member check window is kept. A visible one is closed before it is replaced.
			if (FrmMemberCodeCheck1 != null && FrmMemberCodeCheck1.Visible)
				FrmMemberCodeCheck1.Close();

			FrmMemberCodeCheck1 = new FrmMemberCodeCheck(this, ConfFile1, editMacro, null);
			FrmMemberCodeCheck1.Show();
		}

		private void btnEditJoint_Click(object sender, System.EventArgs e)
		{
			// The file path comes from LoadCaseUtil, not from LoadCaseFolder.
			ProjectUtil.EditFile(LoadCaseUtil.GetFullName("CodeCheck.jnt"));
		}

		private void btnGenerateJoint_Click(object sender, System.EventArgs e)
		{
			// ConfFile1 is used as it was last copied from the screen, so edits made since then
			// are not included.
			new PerformCodeCheck(LoadCaseUtil.GetLoadCaseFullName(), ConfFile1).GenerateDefaultJointFile();
		}

		private void btnGenerateMember_Click(object sender, System.EventArgs e)
		{
			// Uses the configuration in the same way as the joint override file.
			new PerformCodeCheck(LoadCaseUtil.GetLoadCaseFullName(), ConfFile1).GenerateDefaultMemberFile();
		}

		private void btnJointCC_Click(object sender, System.EventArgs e)
		{
			if (!LoadCaseUtil.HasValidLoadCaseData())
				return;

			SaveFromScreen();

			// Follows the same single-window rule as the member check.
			if (FrmJointCodeCheck1 != null && FrmJointCodeCheck1.Visible)
				FrmJointCodeCheck1.Close();

			FrmJointCodeCheck1 = new FrmJointCodeCheck(this, ConfFile1, editMacro);
			FrmJointCodeCheck1.Show();
		}

		private void btnEditMember_Click(object sender, System.EventArgs e)
		{
			ProjectUtil.EditFile(LoadCaseUtil.GetFullName("CodeCheck.mem"));
		}

		private void cmbPerformCC_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetCode();
		}

		private void SetCode()
		{
			// Both boxes are enabled first, so switching back to Both re-enables a box that was
			// disabled earlier. Index -1 leaves both enabled.
			cmbMemberCode.Enabled = true;
			cmbJointCode.Enabled = true;
			// Index 0 checks members only and index 1 checks joints only, so the code box for the
			// unused check is disabled. Index 2 runs both and keeps both enabled.
			if (cmbPerformCC.SelectedIndex == 0) cmbJointCode.Enabled = false;
			if (cmbPerformCC.SelectedIndex == 1) cmbMemberCode.Enabled = false;
		}

		private void btnDetailedReport_Click(object sender, System.EventArgs e)
		{
			string fullDirName = LoadCaseUtil.GetLoadCaseFullName();
			// Index 0 opens the member report, 1 the joint report and 2 both. Index -1 opens
			// nothing.
			if (cmbPerformCC.SelectedIndex == 0 || cmbPerformCC.SelectedIndex == 2)
				ProjectUtil.EditFile(fullDirName + "/CodeCheck.mem.ir");
			if (cmbPerformCC.SelectedIndex == 1 || cmbPerformCC.SelectedIndex == 2)
				ProjectUtil.EditFile(fullDirName + "/CodeCheck.jnt.ir");
		}

		private void btnShortReport_Click(object sender, System.EventArgs e)
		{
			string fullDirName = LoadCaseUtil.GetLoadCaseFullName();
			// Uses the same mode mapping as the detailed report, applied to the summary files.
			if (cmbPerformCC.SelectedIndex == 0 || cmbPerformCC.SelectedIndex == 2)
				ProjectUtil.EditFile(fullDirName + "/MemberMaxIRSummary.txt");
			if (cmbPerformCC.SelectedIndex == 1 || cmbPerformCC.SelectedIndex == 2)
				ProjectUtil.EditFile(fullDirName + "/JointMaxIRSummary.txt");
		}

		private void btnFail_Click(object sender, System.EventArgs e)
		{
			// Both failed lists are shown, member first and then joint, whatever the run mode,
			// using the project location setting.
			string projectFolder = GS.GetString(CapPropList.PROJECT_LOCATION);
			string loadCaseFolder = LoadCaseUtil.GetLoadCaseFullName();
			new FileMemberIrSummary(loadCaseFolder).ShowFailedList(projectFolder);
			new FileJointIrSummary(loadCaseFolder).ShowFailedList(projectFolder);
		}

		private void SetWarningStubAttributes()
		{
			// Called at load and on every change of cmbUseStub.
			if (cmbUseStub.SelectedIndex == 1)
				lblWarningStub.Text = lblWarningStubOn;
			else
				lblWarningStub.Text = lblWarningStubOff;
		}

		private void cmbUseStub_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetWarningStubAttributes();
		}

		private void btnStrUpdate_Click(object sender, System.EventArgs e)
		{
			if (!LoadCaseUtil.HasValidLoadCaseData())
				return;
			double asif;
			// TryParse is used so that a bad entry gets a message here instead of an exception.
			if (!double.TryParse(txtStrASIF.Text, out asif))
			{
				MessageBox.Show("Bad Data :" + txtStrASIF.Text);
				return;
			}
			// A scale factor other than 1 needs explicit confirmation.
			if (asif != 1 && !DialogResult.Yes.Equals(MessageUtil.Confirmation("Recomended Scale Factor is 1 because factors of satefy have been removed in the calculations. Are you sure to continue the update?", "Warning")))
				return;

			//Now update
			ArrayList braceList = new ArrayList();
			// Names are collected from the current selection in the screen database.
			foreach (DrGenericMember dr in DbScreen.GenericMember.GetSelectedList())
			{
				// Only selected members whose names start with "JntFlx" are collected. Further
				// conditions are applied inside the update itself.
				if (dr.Name.StartsWith("JntFlx"))
				{
					braceList.Add(dr.Name);
				}
			}

			if (braceList.Count <= 0)
			{
				MessageBox.Show("No applicable Joint Flexibilty Elements are selected?", "Information");
				return;
			}

			// Save writes every screen value, including the strength step and scale factor, before
			// the update runs.
			if (Save())
			{
				PerformCodeCheck pcc = new PerformCodeCheck(LoadCaseFolder, ConfFile1);
				double fR = double.Parse(txtFRatio.Text);
				double eR = double.Parse(txtERatio.Text);
				// The ratios are checked only after Save, so invalid ratios still leave the saved
				// configuration on disk.
				if (!FrmJointCodeCheck.Check(fR, eR))
					return;
				// Returns the names of the braces actually updated, which are then listed with
				// their count.
				ArrayList updName = pcc.ProcessJntBraceStrengthUpdates((int)nudStrLS.Value, braceList, asif, fR, eR);
				new MessageTextBox(StringUtil.GetNameListString(updName, ", "), "Updated Brace Names (" + updName.Count + ")", this);
			}
		}

		private void cmbHyrostatic_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // Uses the same maximum step as SetDataToScreen, but without the two-step response
            // spectrum extension.
            int rsMaxLoadStep = LoadCaseUtil.GetMaxLoadStep();
			// The buoyancy factor is taken at the last load step. Option 0 warns when it is zero
			// and option 2 warns when it is positive.
			double apf = DfEditMacro.GetBuoyancySF(editMacro.GetLoadTotalFactorsAtLoadStep(rsMaxLoadStep));

            // Options 1 and 3 never show a warning.
            if(cmbHyrostatic.SelectedIndex==0)
            {
                if(apf==0)
                {
                    MessageBox.Show("The buoyancy load factor in the analysis is set to "+apf+". To use this option correctly, the buoyancy load factor needs to be 1.");
                }
            }
            else if (cmbHyrostatic.SelectedIndex == 2)
            {
                if(apf>0)
                {
                    MessageBox.Show("The buoyancy load factor in the analysis is set to " + apf + ". To use this option correctly, the buoyancy load factor needs to be 0 and the buoyancy forces should be applied as external nodal loads.");
                }
            }
		}

		private void btnMJC_Click(object sender, System.EventArgs e)
		{
			if (!LoadCaseUtil.HasValidLoadCaseData())
				return;

			// Follows the same pattern as the other individual checks: copy the screen values,
			// close a visible previous window, then open a new one.
			SaveFromScreen();

			if (FrmJointMinimumCapacityCheck1 != null && FrmJointMinimumCapacityCheck1.Visible)
				FrmJointMinimumCapacityCheck1.Close();

			FrmJointMinimumCapacityCheck1 = new FrmJointMinimumCapacityCheck(this, ConfFile1, editMacro);
			FrmJointMinimumCapacityCheck1.Show();

		}

		private void btnViewResults_Click(object sender, System.EventArgs e)
		{
			// The summary is read from the load case folder returned by LoadCaseUtil.
			FileJointMinimumCapacitySummary fsum = new FileJointMinimumCapacitySummary(LoadCaseUtil.GetLoadCaseFullName());
			// The percentage is parsed from the text box each time, so results reflect unsaved
			// edits.
			double mjcp = double.Parse(txtMJCP.Text);
			fsum.Process(mjcp);
		}
		
    }
}
