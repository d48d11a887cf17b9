/*
 * Runs an AISC 9th edition (1989) ASD member code check over a range of analysis load steps and
 * writes text and binary unity-ratio reports for the load case. The Load handler fills the
 * controls from the saved configuration and the analysis results, and btnPerform_Click builds the
 * check-point ratios and the member list and then calls PerformAisc9Check. That method saves the
 * screen settings, opens the output files and hands off to PerformAisc9Check1, which prepares
 * per-member data in MemUpdates and then reads member end forces step by step. Forces come from a
 * time-history file or from post files, plus two response-spectrum peak steps when those forces
 * exist. Each member and step goes through PerformAisc9CheckOnMember, which needs the gravity and
 * dead load step forces stored earlier in the same pass and updates the short and failed report
 * lists written at the end.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// Settings live in two places: the screen controls and the configuration object.
	/// SetFactorsToScreen moves values to the screen, and SetFactorParameters and SetAllParameters
	/// copy them back before a save or a run.
	/// </summary>
	public class FrmMemberCodeCheckAisc1989G : FrmCapBase
	{
		/// <summary>
		/// The unit system is built once from the global unit setting and is passed to the
		/// allowable stress setup for every check point.
		/// </summary>
		protected UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		/// <summary>
		/// The Load handler fills this from the water data and, when waves are applied, from the
		/// wave data. RemoveEndPressureForces reads its water depth, surface elevation and weight
		/// density.
		/// </summary>
		protected HydroParameters HydroParam = new HydroParameters();

		protected int maxLoadStep;
		/// <summary>
		/// The Load handler sets this to the current load case folder. Every output file is written
		/// there, and the time-history and post-file force reads use it.
		/// </summary>
		protected string LoadCasePath;
		/// <summary>
		/// This holds the saved settings that the form starts from. Each save or run copies it into
		/// a new FileAisc9thEdConfiguration before changing and saving values.
		/// </summary>
		protected FileAiscCodeCheckConfiguration ConfigFile;
		/// <summary>
		/// This supplies the sub-model, the per-step load factors, the storm surge and the wave
		/// flag. The Load handler calls it without a null check.
		/// </summary>
		protected DfEditMacro editMacro;
		/// <summary>
		/// Rebuilt at the start of every PerformAisc9Check1 call and keyed by member object number.
		/// Each entry is the member's code check data, and PerformAisc9CheckOnMember overwrites its
		/// forces on each step.
		/// </summary>
		private SortedList MemUpdates;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Both cf and em must be non-null. The Load handler calls em unconditionally, and it reads
		/// cf whenever analysis results exist.
		/// </summary>
		public FrmMemberCodeCheckAisc1989G(Form parent, FileAiscCodeCheckConfiguration cf, DfEditMacro em): base(parent)
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ConfigFile = cf;
			editMacro = em;
		}

		/// <summary>
		/// This constructor leaves ConfigFile and editMacro null, so the Load handler cannot
		/// complete with a form built this way.
		/// </summary>
		public FrmMemberCodeCheckAisc1989G()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The parent is told to refresh before the form is released.
			IRefresh refFrmParent = (IRefresh)FrmParent;
			// The cast is made before this check, so a non-null parent that does not implement
			// IRefresh throws here. A null parent skips the refresh.
			if(refFrmParent != null)
			{
				refFrmParent.RefreshAction(3);
			}
			
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabParameters;
		private System.Windows.Forms.TabPage tabRun;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.GroupBox groupBox17;
		private System.Windows.Forms.TextBox txtGlobalK;
		private System.Windows.Forms.CheckBox chkGlobalK;
		private System.Windows.Forms.Button btnSaveFactors;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Button btnResetFactors;
		private System.Windows.Forms.ComboBox cmbLoadType;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtGravityLfASD;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox txtLiveLfASD;
		private System.Windows.Forms.TextBox txtDeadLfASD;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.NumericUpDown nudLsGravity;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.NumericUpDown nudLsDeadLoad;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cmbCodeCheckType;
		private System.Windows.Forms.Button btnPerform;
		private System.Windows.Forms.Label lblLoadSteps;
		private System.Windows.Forms.NumericUpDown nudLastLS;
		private System.Windows.Forms.NumericUpDown nudFirstLS;
		private System.Windows.Forms.Button btnFail;
		private System.Windows.Forms.Button btnShortReport;
		private System.Windows.Forms.Button btnDetailedReport;
		private System.Windows.Forms.GroupBox groupBox1;
		private ComboBox cmbSelected;
		private NumericUpDown nudNOPoints;
		private Label label1;
		private Button btnIndividual;
		private Label label3;
		private Button btnOverride;
		private Label label9;
		private TextBox txtASIF;
		private Button btnAppSecs;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabParameters = new System.Windows.Forms.TabPage();
			this.label9 = new System.Windows.Forms.Label();
			this.txtASIF = new System.Windows.Forms.TextBox();
			this.groupBox17 = new System.Windows.Forms.GroupBox();
			this.txtGlobalK = new System.Windows.Forms.TextBox();
			this.chkGlobalK = new System.Windows.Forms.CheckBox();
			this.btnSaveFactors = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.btnResetFactors = new System.Windows.Forms.Button();
			this.cmbLoadType = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtGravityLfASD = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.txtLiveLfASD = new System.Windows.Forms.TextBox();
			this.txtDeadLfASD = new System.Windows.Forms.TextBox();
			this.label44 = new System.Windows.Forms.Label();
			this.nudLsGravity = new System.Windows.Forms.NumericUpDown();
			this.label43 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.nudLsDeadLoad = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.tabRun = new System.Windows.Forms.TabPage();
			this.btnOverride = new System.Windows.Forms.Button();
			this.btnIndividual = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnAppSecs = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.nudNOPoints = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.nudFirstLS = new System.Windows.Forms.NumericUpDown();
			this.cmbSelected = new System.Windows.Forms.ComboBox();
			this.nudLastLS = new System.Windows.Forms.NumericUpDown();
			this.lblLoadSteps = new System.Windows.Forms.Label();
			this.cmbCodeCheckType = new System.Windows.Forms.ComboBox();
			this.btnFail = new System.Windows.Forms.Button();
			this.btnShortReport = new System.Windows.Forms.Button();
			this.btnDetailedReport = new System.Windows.Forms.Button();
			this.btnPerform = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabParameters.SuspendLayout();
			this.groupBox17.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLsGravity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLsDeadLoad)).BeginInit();
			this.tabRun.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudNOPoints)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFirstLS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLastLS)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabParameters);
			this.tabControl1.Controls.Add(this.tabRun);
			this.tabControl1.Location = new System.Drawing.Point(9, 10);
			this.tabControl1.Margin = new System.Windows.Forms.Padding(2);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(517, 434);
			this.tabControl1.TabIndex = 0;
			// 
			// tabParameters
			// 
			this.tabParameters.Controls.Add(this.label9);
			this.tabParameters.Controls.Add(this.txtASIF);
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
			this.tabParameters.Margin = new System.Windows.Forms.Padding(2);
			this.tabParameters.Name = "tabParameters";
			this.tabParameters.Padding = new System.Windows.Forms.Padding(2);
			this.tabParameters.Size = new System.Drawing.Size(509, 408);
			this.tabParameters.TabIndex = 0;
			this.tabParameters.Text = "Global Factors";
			this.tabParameters.UseVisualStyleBackColor = true;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(14, 24);
			this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(230, 21);
			this.label9.TabIndex = 145;
			this.label9.Text = "Allowable Stress Increase Factor(ASIF)";
			// 
			// txtASIF
			// 
			this.txtASIF.Location = new System.Drawing.Point(250, 24);
			this.txtASIF.Margin = new System.Windows.Forms.Padding(2);
			this.txtASIF.Name = "txtASIF";
			this.txtASIF.Size = new System.Drawing.Size(116, 20);
			this.txtASIF.TabIndex = 144;
			this.txtASIF.Text = "1.00";
			this.txtASIF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// groupBox17
			// 
			this.groupBox17.Controls.Add(this.txtGlobalK);
			this.groupBox17.Controls.Add(this.chkGlobalK);
			this.groupBox17.Location = new System.Drawing.Point(6, 285);
			this.groupBox17.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox17.Size = new System.Drawing.Size(499, 71);
			this.groupBox17.TabIndex = 143;
			this.groupBox17.TabStop = false;
			this.groupBox17.Text = "Global Override to Parameters Set in SeaStar Analysis";
			// 
			// txtGlobalK
			// 
			this.txtGlobalK.Location = new System.Drawing.Point(162, 30);
			this.txtGlobalK.Margin = new System.Windows.Forms.Padding(2);
			this.txtGlobalK.Name = "txtGlobalK";
			this.txtGlobalK.Size = new System.Drawing.Size(76, 20);
			this.txtGlobalK.TabIndex = 121;
			this.txtGlobalK.Text = "1.0";
			this.txtGlobalK.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chkGlobalK
			// 
			this.chkGlobalK.AutoSize = true;
			this.chkGlobalK.Checked = true;
			this.chkGlobalK.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkGlobalK.Location = new System.Drawing.Point(11, 30);
			this.chkGlobalK.Margin = new System.Windows.Forms.Padding(2);
			this.chkGlobalK.Name = "chkGlobalK";
			this.chkGlobalK.Size = new System.Drawing.Size(132, 17);
			this.chkGlobalK.TabIndex = 0;
			this.chkGlobalK.Text = "K Value (both Kx && Ky)";
			this.chkGlobalK.UseVisualStyleBackColor = true;
			// 
			// btnSaveFactors
			// 
			this.btnSaveFactors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSaveFactors.Location = new System.Drawing.Point(92, 370);
			this.btnSaveFactors.Margin = new System.Windows.Forms.Padding(2);
			this.btnSaveFactors.Name = "btnSaveFactors";
			this.btnSaveFactors.Size = new System.Drawing.Size(336, 24);
			this.btnSaveFactors.TabIndex = 142;
			this.btnSaveFactors.Text = "Save Global Parameters in this tab for Future Usage";
			this.btnSaveFactors.Click += new System.EventHandler(this.btnSaveFactors_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.groupBox7);
			this.groupBox3.Controls.Add(this.txtGravityLfASD);
			this.groupBox3.Controls.Add(this.label17);
			this.groupBox3.Controls.Add(this.txtLiveLfASD);
			this.groupBox3.Controls.Add(this.txtDeadLfASD);
			this.groupBox3.Location = new System.Drawing.Point(6, 116);
			this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox3.Size = new System.Drawing.Size(499, 145);
			this.groupBox3.TabIndex = 141;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Analysis Response Amplification Factors";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.btnResetFactors);
			this.groupBox7.Controls.Add(this.cmbLoadType);
			this.groupBox7.Controls.Add(this.label8);
			this.groupBox7.Location = new System.Drawing.Point(11, 62);
			this.groupBox7.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox7.Size = new System.Drawing.Size(472, 69);
			this.groupBox7.TabIndex = 127;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Reset above Factors according to Intended Load Type in SeaStar Analysis";
			// 
			// btnResetFactors
			// 
			this.btnResetFactors.Location = new System.Drawing.Point(381, 33);
			this.btnResetFactors.Margin = new System.Windows.Forms.Padding(2);
			this.btnResetFactors.Name = "btnResetFactors";
			this.btnResetFactors.Size = new System.Drawing.Size(86, 22);
			this.btnResetFactors.TabIndex = 127;
			this.btnResetFactors.Text = "Reset Factors";
			this.btnResetFactors.UseVisualStyleBackColor = true;
			this.btnResetFactors.Click += new System.EventHandler(this.btnResetFactors_Click_1);
			// 
			// cmbLoadType
			// 
			this.cmbLoadType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLoadType.FormattingEnabled = true;
			this.cmbLoadType.Items.AddRange(new object[] {
            "1.6 x ASD Load combinations",
            "1.0 x ASD Load combinations"});
			this.cmbLoadType.Location = new System.Drawing.Point(181, 36);
			this.cmbLoadType.Margin = new System.Windows.Forms.Padding(2);
			this.cmbLoadType.Name = "cmbLoadType";
			this.cmbLoadType.Size = new System.Drawing.Size(197, 21);
			this.cmbLoadType.TabIndex = 94;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(10, 36);
			this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(166, 15);
			this.label8.TabIndex = 126;
			this.label8.Text = "Intended Load Type In Analysis";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtGravityLfASD
			// 
			this.txtGravityLfASD.Location = new System.Drawing.Point(201, 20);
			this.txtGravityLfASD.Margin = new System.Windows.Forms.Padding(2);
			this.txtGravityLfASD.Name = "txtGravityLfASD";
			this.txtGravityLfASD.Size = new System.Drawing.Size(76, 20);
			this.txtGravityLfASD.TabIndex = 125;
			this.txtGravityLfASD.Text = "0.833";
			this.txtGravityLfASD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(8, 23);
			this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(182, 15);
			this.label17.TabIndex = 124;
			this.label17.Text = "Factors for ASD Check";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtLiveLfASD
			// 
			this.txtLiveLfASD.Location = new System.Drawing.Point(408, 21);
			this.txtLiveLfASD.Margin = new System.Windows.Forms.Padding(2);
			this.txtLiveLfASD.Name = "txtLiveLfASD";
			this.txtLiveLfASD.Size = new System.Drawing.Size(76, 20);
			this.txtLiveLfASD.TabIndex = 123;
			this.txtLiveLfASD.Text = "0.625";
			this.txtLiveLfASD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtDeadLfASD
			// 
			this.txtDeadLfASD.Location = new System.Drawing.Point(310, 20);
			this.txtDeadLfASD.Margin = new System.Windows.Forms.Padding(2);
			this.txtDeadLfASD.Name = "txtDeadLfASD";
			this.txtDeadLfASD.Size = new System.Drawing.Size(76, 20);
			this.txtDeadLfASD.TabIndex = 122;
			this.txtDeadLfASD.Text = "0.833";
			this.txtDeadLfASD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label44
			// 
			this.label44.Location = new System.Drawing.Point(414, 63);
			this.label44.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(75, 15);
			this.label44.TabIndex = 140;
			this.label44.Text = "Live Load";
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// nudLsGravity
			// 
			this.nudLsGravity.Location = new System.Drawing.Point(207, 91);
			this.nudLsGravity.Margin = new System.Windows.Forms.Padding(2);
			this.nudLsGravity.Name = "nudLsGravity";
			this.nudLsGravity.Size = new System.Drawing.Size(75, 20);
			this.nudLsGravity.TabIndex = 137;
			this.nudLsGravity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label43
			// 
			this.label43.Location = new System.Drawing.Point(314, 63);
			this.label43.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(75, 15);
			this.label43.TabIndex = 139;
			this.label43.Text = "Dead Load";
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label42
			// 
			this.label42.Location = new System.Drawing.Point(190, 63);
			this.label42.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(101, 15);
			this.label42.TabIndex = 138;
			this.label42.Text = "Gravity/Buoyancy";
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// nudLsDeadLoad
			// 
			this.nudLsDeadLoad.Location = new System.Drawing.Point(316, 91);
			this.nudLsDeadLoad.Margin = new System.Windows.Forms.Padding(2);
			this.nudLsDeadLoad.Name = "nudLsDeadLoad";
			this.nudLsDeadLoad.Size = new System.Drawing.Size(75, 20);
			this.nudLsDeadLoad.TabIndex = 135;
			this.nudLsDeadLoad.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(14, 84);
			this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(180, 22);
			this.label6.TabIndex = 136;
			this.label6.Text = "Load Step # for Specified Load";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabRun
			// 
			this.tabRun.Controls.Add(this.btnOverride);
			this.tabRun.Controls.Add(this.btnIndividual);
			this.tabRun.Controls.Add(this.groupBox1);
			this.tabRun.Controls.Add(this.btnFail);
			this.tabRun.Controls.Add(this.btnShortReport);
			this.tabRun.Controls.Add(this.btnDetailedReport);
			this.tabRun.Controls.Add(this.btnPerform);
			this.tabRun.Location = new System.Drawing.Point(4, 22);
			this.tabRun.Margin = new System.Windows.Forms.Padding(2);
			this.tabRun.Name = "tabRun";
			this.tabRun.Padding = new System.Windows.Forms.Padding(2);
			this.tabRun.Size = new System.Drawing.Size(509, 408);
			this.tabRun.TabIndex = 1;
			this.tabRun.Text = "Run";
			this.tabRun.UseVisualStyleBackColor = true;
			// 
			// btnOverride
			// 
			this.btnOverride.Location = new System.Drawing.Point(16, 206);
			this.btnOverride.Margin = new System.Windows.Forms.Padding(2);
			this.btnOverride.Name = "btnOverride";
			this.btnOverride.Size = new System.Drawing.Size(469, 21);
			this.btnOverride.TabIndex = 135;
			this.btnOverride.Text = "Edit Code Check Specific and Member Override Data";
			this.btnOverride.Click += new System.EventHandler(this.btnOverride_Click);
			// 
			// btnIndividual
			// 
			this.btnIndividual.Location = new System.Drawing.Point(16, 369);
			this.btnIndividual.Margin = new System.Windows.Forms.Padding(2);
			this.btnIndividual.Name = "btnIndividual";
			this.btnIndividual.Size = new System.Drawing.Size(471, 21);
			this.btnIndividual.TabIndex = 134;
			this.btnIndividual.Text = "Individual Member Code Check ";
			this.btnIndividual.Click += new System.EventHandler(this.btnIndividual_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnAppSecs);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.nudNOPoints);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.nudFirstLS);
			this.groupBox1.Controls.Add(this.cmbSelected);
			this.groupBox1.Controls.Add(this.nudLastLS);
			this.groupBox1.Controls.Add(this.lblLoadSteps);
			this.groupBox1.Controls.Add(this.cmbCodeCheckType);
			this.groupBox1.Location = new System.Drawing.Point(2, 27);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox1.Size = new System.Drawing.Size(504, 158);
			this.groupBox1.TabIndex = 133;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Code Check Control Parameters";
			// 
			// btnAppSecs
			// 
			this.btnAppSecs.Location = new System.Drawing.Point(4, 50);
			this.btnAppSecs.Margin = new System.Windows.Forms.Padding(2);
			this.btnAppSecs.Name = "btnAppSecs";
			this.btnAppSecs.Size = new System.Drawing.Size(112, 23);
			this.btnAppSecs.TabIndex = 137;
			this.btnAppSecs.Text = "Applicable Sections";
			this.btnAppSecs.Click += new System.EventHandler(this.btnAppSecs_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 26);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(116, 20);
			this.label3.TabIndex = 136;
            this.label3.Text = "Code Check Type";
            // 
            // nudNOPoints
            // 
            this.nudNOPoints.Location = new System.Drawing.Point(246, 124);
			this.nudNOPoints.Margin = new System.Windows.Forms.Padding(2);
			this.nudNOPoints.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nudNOPoints.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.nudNOPoints.Name = "nudNOPoints";
			this.nudNOPoints.Size = new System.Drawing.Size(104, 20);
			this.nudNOPoints.TabIndex = 134;
			this.nudNOPoints.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudNOPoints.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 125);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(214, 22);
			this.label1.TabIndex = 133;
			this.label1.Text = "Number of Check Points along Member";
			// 
			// nudFirstLS
			// 
			this.nudFirstLS.Location = new System.Drawing.Point(246, 91);
			this.nudFirstLS.Margin = new System.Windows.Forms.Padding(2);
			this.nudFirstLS.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
			this.nudFirstLS.Name = "nudFirstLS";
			this.nudFirstLS.Size = new System.Drawing.Size(104, 20);
			this.nudFirstLS.TabIndex = 129;
			this.nudFirstLS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudFirstLS.ValueChanged += new System.EventHandler(this.nudFirstLS_ValueChanged);
			// 
			// cmbSelected
			// 
			this.cmbSelected.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSelected.FormattingEnabled = true;
			this.cmbSelected.Items.AddRange(new object[] {
            "All Members with AISC Sections Implemented with CC",
            "Selected Members with AISC Sections implemented with CC",
            "Selected Tubular Members (not defined as AISC Tube Section)"});
			this.cmbSelected.Location = new System.Drawing.Point(130, 50);
			this.cmbSelected.Margin = new System.Windows.Forms.Padding(2);
			this.cmbSelected.Name = "cmbSelected";
			this.cmbSelected.Size = new System.Drawing.Size(371, 21);
			this.cmbSelected.TabIndex = 132;
			this.cmbSelected.SelectedIndexChanged += new System.EventHandler(this.cmbSelected_SelectedIndexChanged_1);
			// 
			// nudLastLS
			// 
			this.nudLastLS.Location = new System.Drawing.Point(366, 91);
			this.nudLastLS.Margin = new System.Windows.Forms.Padding(2);
			this.nudLastLS.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
			this.nudLastLS.Name = "nudLastLS";
			this.nudLastLS.Size = new System.Drawing.Size(102, 20);
			this.nudLastLS.TabIndex = 130;
			this.nudLastLS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudLastLS.ValueChanged += new System.EventHandler(this.nudLastLS_ValueChanged);
			// 
			// lblLoadSteps
			// 
			this.lblLoadSteps.Location = new System.Drawing.Point(12, 93);
			this.lblLoadSteps.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblLoadSteps.Name = "lblLoadSteps";
			this.lblLoadSteps.Size = new System.Drawing.Size(230, 22);
			this.lblLoadSteps.TabIndex = 131;
			this.lblLoadSteps.Text = "First and Last Load Steps (";
			// 
			// cmbCodeCheckType
			// 
			this.cmbCodeCheckType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbCodeCheckType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbCodeCheckType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCodeCheckType.Items.AddRange(new object[] {
            "AISC 2010 ASD Load"});
			this.cmbCodeCheckType.Location = new System.Drawing.Point(130, 26);
			this.cmbCodeCheckType.Margin = new System.Windows.Forms.Padding(2);
			this.cmbCodeCheckType.MaxDropDownItems = 20;
			this.cmbCodeCheckType.Name = "cmbCodeCheckType";
			this.cmbCodeCheckType.Size = new System.Drawing.Size(371, 21);
			this.cmbCodeCheckType.TabIndex = 93;
			// 
			// btnFail
			// 
			this.btnFail.Location = new System.Drawing.Point(356, 282);
			this.btnFail.Margin = new System.Windows.Forms.Padding(2);
			this.btnFail.Name = "btnFail";
			this.btnFail.Size = new System.Drawing.Size(130, 23);
			this.btnFail.TabIndex = 128;
			this.btnFail.Text = "&List of Failed";
			this.btnFail.Click += new System.EventHandler(this.btnFail_Click);
			// 
			// btnShortReport
			// 
			this.btnShortReport.Location = new System.Drawing.Point(192, 282);
			this.btnShortReport.Margin = new System.Windows.Forms.Padding(2);
			this.btnShortReport.Name = "btnShortReport";
			this.btnShortReport.Size = new System.Drawing.Size(125, 23);
			this.btnShortReport.TabIndex = 127;
			this.btnShortReport.Text = "&Short Report";
			this.btnShortReport.Click += new System.EventHandler(this.btnShortReport_Click);
			// 
			// btnDetailedReport
			// 
			this.btnDetailedReport.Location = new System.Drawing.Point(16, 282);
			this.btnDetailedReport.Margin = new System.Windows.Forms.Padding(2);
			this.btnDetailedReport.Name = "btnDetailedReport";
			this.btnDetailedReport.Size = new System.Drawing.Size(131, 23);
			this.btnDetailedReport.TabIndex = 126;
			this.btnDetailedReport.Text = "&Detailed Report";
			this.btnDetailedReport.Click += new System.EventHandler(this.btnDetailedReport_Click);
			// 
			// btnPerform
			// 
			this.btnPerform.Location = new System.Drawing.Point(14, 240);
			this.btnPerform.Margin = new System.Windows.Forms.Padding(2);
			this.btnPerform.Name = "btnPerform";
			this.btnPerform.Size = new System.Drawing.Size(471, 21);
			this.btnPerform.TabIndex = 94;
			this.btnPerform.Text = "&Perform Code Check Now";
			this.btnPerform.Click += new System.EventHandler(this.btnPerform_Click);
			// 
			// btnApply
			// 
			this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnApply.Location = new System.Drawing.Point(212, 451);
			this.btnApply.Margin = new System.Windows.Forms.Padding(2);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(99, 24);
			this.btnApply.TabIndex = 6;
			this.btnApply.Text = "&Done";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// FrmMemberCodeCheckAisc1989G
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnApply;
			this.ClientSize = new System.Drawing.Size(530, 484);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.tabControl1);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "FrmMemberCodeCheckAisc1989G";
			this.Text = "AISC 9th ed. (1989) ASD Code Check";
			this.Load += new System.EventHandler(this.FrmMemberCodeCheckAisc1989_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabParameters.ResumeLayout(false);
			this.tabParameters.PerformLayout();
			this.groupBox17.ResumeLayout(false);
			this.groupBox17.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudLsGravity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLsDeadLoad)).EndInit();
			this.tabRun.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudNOPoints)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFirstLS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLastLS)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The designer's combo items are replaced here by the configuration's static lists before
		/// any index is selected, so the saved indices must refer to those lists.
		/// </summary>
		private void FrmMemberCodeCheckAisc1989_Load(object sender, System.EventArgs e)
		{
			cmbCodeCheckType.Items.Clear();
			cmbCodeCheckType.Items.AddRange(FileAisc9thEdConfiguration.CodeCheckTypes);

			cmbSelected.Items.Clear();
			cmbSelected.Items.AddRange(FileAisc9thEdConfiguration.ApplicationSections);

			LoadCasePath = LoadCaseUtil.GetLoadCaseFullName();

			// Index 0 is the first designer item, "1.6 x ASD Load combinations". This combo's
			// items are never replaced.
			cmbLoadType.SelectedIndex = 0;

			cmbCodeCheckType.SelectedIndex = 0;

			int maxLoadStep = LoadCaseUtil.GetMaxLoadStep();
			// GetMaxLoadStep returns a negative value when there are no results. In that case the
			// run button is disabled and the saved factors are not loaded.
			if (maxLoadStep < 0)
			{
				MessageBox.Show("No code check analysis are found for the selected load case.");
				btnPerform.Enabled = false;
			}
			// maxLS is the highest step the user may pick. It equals the analysis maximum unless
			// response-spectrum forces add two peak steps.
			int maxLS = maxLoadStep;
			
			// When response forces exist, the two extra peak steps are added to the range the user
			// can pick.
			if (LoadCaseUtil.RsmForceFileExist(LoadCasePath))
			{
				maxLS += 2;
				// For example, an analysis maximum of 10 gives maxLS = 12 and appends "11 && 12
				// for RSA)". The doubled ampersand shows as a single "&" in the label.
				lblLoadSteps.Text += (maxLS - 1) + " && " + maxLS + " for RSA)";
			}
			else
			{
				lblLoadSteps.Text += maxLS + ")";
			}

			cmbSelected.SelectedIndex = 0;
			
			// The maxima are set before SetFactorsToScreen so that its Math.Min calls clamp the
			// saved first and last steps to this range.
			nudFirstLS.Maximum = maxLS;
			nudLastLS.Maximum = maxLS;

			if (maxLoadStep > -1)
			{
				SetFactorsToScreen(ConfigFile);
				// A zero or reversed saved range is widened to end at the highest available step.
				if (nudLastLS.Value == (decimal)0 || nudLastLS.Value < nudFirstLS.Value)
				{
					nudLastLS.Value = maxLS;
				}
			}

			// Water data is read from its store. When waves are applied, the macro's storm surge
			// replaces the depth before the wave data is combined with it.
			DfWaterData wd = new DfWaterData();
			wd.Read();

			if (editMacro.IsWaveLoadApplied())
			{
				wd.StormSurgeDepth = editMacro.StormSurge;
				DrWaveData d2 = DbScreen.LoadCaseWaveData;
				HydroParam.Set1(wd, d2);
			}
			else
			{
				HydroParam.Set(wd);
			}
		}

		private void btnSaveFactors_Click(object sender, System.EventArgs e)
		{
			// Only the factor settings are taken from the screen here. The load step range, point
			// count and combo choices keep whatever the copied configuration held.
			FileAisc9thEdConfiguration cf = new FileAisc9thEdConfiguration(ConfigFile);

			SetFactorParameters(cf);
			cf.Save();
		}

		/// <summary>
		/// Each double.Parse uses the current culture and throws FormatException on text it cannot
		/// read. A bad entry therefore stops the save or run before the later setters run.
		/// </summary>
		private void SetFactorParameters(FileAiscCodeCheckConfiguration cf)
		{
			cf.SetGravityLoadStep((int)nudLsGravity.Value);
			cf.SetDeadLoadStep((int)nudLsDeadLoad.Value);
			cf.SetGravityASDFactor(double.Parse(txtGravityLfASD.Text));
			cf.SetDeadLoadASDFactor(double.Parse(txtDeadLfASD.Text));
			cf.SetLiveLoadASDFactor(double.Parse(txtLiveLfASD.Text));
			cf.SetGlobalOverrideKFlag(chkGlobalK.Checked);
			cf.SetGlobalOverrideK(double.Parse(txtGlobalK.Text));
            cf.SetAllowableStressIncreaseFactor(double.Parse(txtASIF.Text));
        }

        /// <summary>
        /// This adds the run controls to the factor settings, including the check range, the number
        /// of check points and the two combo indices, so the saved file holds everything needed to
        /// repeat the run.
        /// </summary>
        private void SetAllParameters(FileAiscCodeCheckConfiguration cf)
		{
			SetFactorParameters(cf);
			cf.SetFirstLoadStep((int)nudFirstLS.Value);
			cf.SetLastLoadStep((int)nudLastLS.Value);
			cf.SetNumberOfCheckPoints((int)nudNOPoints.Value);

			cf.SetCodeCheckType(cmbCodeCheckType.SelectedIndex);
			cf.SetApplicableType(cmbSelected.SelectedIndex);
		}

		/// <summary>
		/// All numbers shown on screen and written to the reports go through this one formatter.
		/// </summary>
		public static String ToDisplayString(System.Object data)
		{
			return ObjectUtil.ToDisplayStringShort(data);
		}

		/// <summary>
		/// Setting a NumericUpDown value outside its range throws. nudNOPoints accepts only 2 to
		/// 10, and the gravity and dead steps must be 0 or more. Setting a combo index past its
		/// items also throws.
		/// </summary>
		private void SetFactorsToScreen(FileAiscCodeCheckConfiguration cf)
		{
			nudLsGravity.Value = cf.GetGravityLoadStep();
			nudLsDeadLoad.Value = cf.GetDeadLoadStep();
            txtASIF.Text = ToDisplayString(cf.GetAllowableStressIncreaseFactor());
            txtGravityLfASD.Text = ToDisplayString(cf.GetGravityASDFactor());
			txtDeadLfASD.Text = ToDisplayString(cf.GetDeadLoadASDFactor());
			txtLiveLfASD.Text = ToDisplayString(cf.GetLiveLoadASDFactor());
			txtGlobalK.Text = ToDisplayString(cf.GetGlobalOverrideK());
			chkGlobalK.Checked = cf.IsGlobalOverrideK();
			// For example, a saved first step of 50 with a maximum of 12 shows as 12. No lower
			// clamp is applied.
			nudFirstLS.Value = Math.Min(cf.GetFirstLoadStep(), nudFirstLS.Maximum);
			nudLastLS.Value = Math.Min(cf.GetLastLoadStep(), nudLastLS.Maximum);
			nudNOPoints.Value = cf.GetNumberOfCheckPoints();
			cmbCodeCheckType.SelectedIndex = cf.GetCodeCheckType();
			cmbSelected.SelectedIndex = cf.GetApplicableType();
		}

		/// <summary>
		/// The component order is gravity, dead and live, which is the order the force
		/// amplification routine receives them in.
		/// </summary>
		private Double3D GetAmplificationFactors()
		{
			return new Double3D(txtGravityLfASD.Text, txtDeadLfASD.Text, txtLiveLfASD.Text);
		}

		private void btnPerform_Click(object sender, System.EventArgs e)
		{
			// Gravity and dead steps are read from the Global Factors tab, even though the user
			// starts the run from the Run tab.
			int gravityLS = (int)nudLsGravity.Value;
			int deadLS = (int)nudLsDeadLoad.Value;
			// Dead load forces are built on top of the gravity step, so the dead load step may not
			// come before it.
			if (deadLS < gravityLS)
			{
				MessageBox.Show("Input Error! The Load Step number for the Dead Load must equal or be greater than that of the Gravity Load.");
				return;
			}
			int firstLS = (int)nudFirstLS.Value;
			int lastLS = (int)nudLastLS.Value;

            Double3D factors = GetAmplificationFactors();
            xSubModel s = editMacro.GetSubModel();
			// The combo index chooses which of the sub-model's participating members are checked,
			// for example all AISC members, only the selected ones, or selected tubular members.
			IList memList = Aisc9Util.GetMemberListForCodeCheckAISC9(cmbSelected.SelectedIndex, s.GetParticipatedGenericMemberList().GetValueList());

			ArrayList ratios = new ArrayList();
			double ratio = 0.0f;
			int nPoints = (int)nudNOPoints.Value;
			// Check points are spaced evenly from 0 to 1. For example, 5 points give 0, 0.25, 0.5,
			// 0.75 and 1. The control's minimum of 2 keeps the divisor from being zero.
			double increment = 1.0 / (nPoints - 1);
			for (int i = 0; i < nPoints; i++)
			{
				ratios.Add(ratio);
				ratio += increment;
			}

			// An empty list ends the run with only a message. No files are opened or saved.
			if (memList.Count > 0)
			{
				try
				{
					PerformAisc9Check(memList, firstLS, lastLS, gravityLS, deadLS, editMacro, LoadCasePath, factors, ratios);
				}
				catch (Exception ex)
				{
					MessageBox.Show("Exception Message: " + ex.Message + "\r\n Stack Trace:" + ex.StackTrace, "Code Check Not Successful");
				}
			}
			else
			{
				MessageBox.Show("No members with AISC section are selected.");
			}
		}

		/// <summary>
		/// Checks one member at one load step. Stored gravity and dead forces, the step's load
		/// factors and the member's own loads turn the raw end forces into amplified forces at each
		/// location ratio, and pressure forces are removed. AISC 9 interaction ratios are then
		/// computed at every check point. The method writes one text row and one binary record, and
		/// it folds the controlling result into the short and failed reports.
		/// </summary>
		private void PerformAisc9CheckOnMember(DrGenericMember member, Double12D memforces, int ls, int gravityLs, int deadLs, Double3D factors,
			ArrayList ratios, SortedList LoadFactorsAtGravityLS, SortedList LoadFactorsAtDeadLS,
			double GravitySFAtGravityLS, double GravitySFAtDeadLS, 
			ArrayList ratios5, WriteToTextFile fileIR, FileMaxIrBinary fileIRb, SortedList shortReport, SortedList failedReport,
			SortedList ForcesAtGravityLs, SortedList ForcesAtDeadLs, SortedList LoadFactorsAtGivenLS, bool noCodeCheck)
		{
			// The gravity and dead load step forces are stored before the noCalc return, because
			// later steps read them back by member number. SortedList.Add throws on a duplicate
			// key, so each member may appear only once per step.
			if (ls == gravityLs)
				ForcesAtGravityLs.Add(member.ObjectNumber, memforces);
			if (ls == deadLs)
				ForcesAtDeadLs.Add(member.ObjectNumber, memforces);

			// The steps that were read only to capture gravity or dead forces stop here, with no
			// check and no report rows.
			if (noCodeCheck)
				return;

			// The true length lets the force routine place each location ratio along the member,
			// for example ratio 0.5 at mid-length.
			double memberLength = member.GetMemberTrueLength();

			// MemUpdates is filled by PerformAisc9Check1 for every member in the list, so this
			// lookup depends on that setup having run first.
			AiscMemberCCData memPropertyOnly = (AiscMemberCCData)MemUpdates[member.ObjectNumber];

			// The member's loads are paired with this step's load factors. LoadFactorsAtGivenLS
			// can be null for a step before the dead load step.
			SortedList loadsAndFactorsAtGivenLS = DfEditMacro.GetMemberLoadSFs(memPropertyOnly.MemberLoads, LoadFactorsAtGivenLS);
			// GravityForces and DeadForces are null unless those steps were read earlier in the
			// same pass. This is why the stepping order must reach the gravity and dead steps
			// before the checked steps.
			Double12D GravityForces = (Double12D)ForcesAtGravityLs[member.ObjectNumber];
			SortedList loadsAndFactorsAtGravity = DfEditMacro.GetMemberLoadSFs(memPropertyOnly.MemberLoads, LoadFactorsAtGravityLS);
			Double12D DeadForces = (Double12D)ForcesAtDeadLs[member.ObjectNumber];
			SortedList loadsAndFactorsAtDead = DfEditMacro.GetMemberLoadSFs(memPropertyOnly.MemberLoads, LoadFactorsAtDeadLS);
			// These scale factors come from the current step's factors. BuoyancySF decides later
			// whether pressure forces are removed at all.
			double GravitySF = DfEditMacro.GetGravitySF(LoadFactorsAtGivenLS);
			double BuoyancySF = DfEditMacro.GetBuoyancySF(LoadFactorsAtGivenLS);

			Double12D forces = memforces;
			// The shared MemUpdates entry is updated in place with this step's forces and
			// orientation, so it always reflects the most recent step checked for this member.
			memPropertyOnly.Set(forces, member.AngleInDegMSR);
			ArrayList forces5 = new ArrayList();
			foreach (double ratio5 in ratios5)
			{
				Double12D forces5ori = FrmMemberCodeCheckAiscI.GetUnModifiedAndModifiedForces(ls, gravityLs, deadLs, factors, ratio5, GravitySF, memberLength,
					member.CanI.EndRelease, member.CanJ.EndRelease,
					memPropertyOnly.RotMatrix, forces,
					loadsAndFactorsAtGivenLS, 
					memPropertyOnly.GravityForces, memPropertyOnly.MemberLoads,
					GravityForces, 
					DeadForces, GravitySFAtGravityLS, GravitySFAtDeadLS, 
					loadsAndFactorsAtGravity, 
					loadsAndFactorsAtDead,
					member.AngleInDegMSR);
				RemoveEndPressureForces(forces5ori, ls, ratio5, BuoyancySF, member);
				forces5.Add(forces5ori);
			}

			// Forces are always built at the five fixed quarter points. They are built a second
			// time at the user's check points only when that count differs from five, so each row
			// holds one UR per check point.
			ArrayList forcesN = forces5;
			if (ratios.Count != ratios5.Count)
			{
				forcesN = new ArrayList();
				foreach (double ratio5 in ratios)
				{
					Double12D forcesori = FrmMemberCodeCheckAiscI.GetUnModifiedAndModifiedForces(ls, gravityLs, deadLs, factors, ratio5, GravitySF, memberLength,
						member.CanI.EndRelease, member.CanJ.EndRelease,
						memPropertyOnly.RotMatrix, forces,
						loadsAndFactorsAtGivenLS, 
						memPropertyOnly.GravityForces, memPropertyOnly.MemberLoads,
						GravityForces, DeadForces, 
						GravitySFAtGravityLS, GravitySFAtDeadLS, 
						loadsAndFactorsAtGravity, loadsAndFactorsAtDead,
						member.AngleInDegMSR);
					RemoveEndPressureForces(forcesori, ls, ratio5, BuoyancySF, member);
					forcesN.Add(forcesori);
				}
			}

			// Each member and step gets one tab-separated row: name, step, one UR per check point,
			// then the control comment.
			fileIR.Write(member.Name + "\t" + ls + "\t");

			// controlForMember keeps the largest UR over all check points, with the step and
			// location ratio where it occurred.
			ControlMemberUr controlForMember = new ControlMemberUr();
			DoubleString controlIrEq = null;
			int loc = 0;
			foreach (object o in forcesN)
			{
				Sec6Forces memberForces = new Sec6Forces(((Double12D)o).EndJ);
				Aisc9Stresses memberStresses = new Aisc9Stresses(memberForces, memPropertyOnly.SecAISC1);
				memberStresses.SetCm(memPropertyOnly);
				Aisc9Allowables memberAllowables = new Aisc9Allowables(memPropertyOnly.Fy);
				memberAllowables.LbInFt = memPropertyOnly.GetLb();
				// The allowables take their yield stress, unbraced length and section from the
				// member data. The stresses and forces at the current point complete the setup.
				FrmMemberCodeCheckAisc1989I.SetAllowables(memberAllowables, memberForces, memberStresses, 
					memPropertyOnly, memPropertyOnly.SecAISC1, null, Unit);
                // The increase factor is read from the text box again for every point, so a bad
                // value throws partway through the run.
                memberAllowables.IncreaseFactor = double.Parse(txtASIF.Text);

                Aisc9IR ir9im = new Aisc9IR(); //For each member at ECS
				// ComputeH evaluates the interaction equations, and GetMax returns the largest
				// ratio together with the equation type that produced it.
				ir9im.ComputeH(memberStresses, memberAllowables, memPropertyOnly, null);
				IRMax irMax = ir9im.GetMax();
				controlIrEq = new DoubleString(irMax.IR, irMax.EquationType);
				fileIR.Write(ToDisplayString(controlIrEq.Data) + "\t");

				// ratios and forcesN have the same count and order, so loc pairs each result with
				// the location ratio that produced it.
				controlForMember.Update(member.Name, ls, (double)ratios[loc], controlIrEq);
				loc++;
			}
			// The row ends with the control comment, which fills the Cntrl_Eq column of the
			// header.
			fileIR.WriteLine(controlForMember.URS.Comment);

			// The binary result file gets the controlling UR stored twice in both slots, one
			// record per member per step.
			Float2D controlResult = new Float2D((float)controlForMember.URS.Data, (float)controlForMember.URS.Data);
			fileIRb.Write(new MemberIr(member.Name, member.ObjectNumber, ls, controlResult));

			// The short report keeps one entry per member, updated across all steps. The failed
			// report copies the control object so that later updates to the short entry do not
			// change it.
			ControlMemberUr lastControlForMember = (ControlMemberUr)shortReport[member.ObjectNumber];
			if (lastControlForMember == null)
			{
				shortReport.Add(member.ObjectNumber, controlForMember);
			}
			else
			{
                lastControlForMember.Update(controlForMember);
            }
			// A unity ratio of 1.0 or more counts as a failure.
			if (controlForMember.URS.Data >= 1.0)
			{
				ControlMemberUr lastControlMemberWithFailure = (ControlMemberUr)failedReport[member.ObjectNumber];
				if (lastControlMemberWithFailure == null)
				{
					failedReport.Add(member.ObjectNumber, new ControlMemberUr(controlForMember));
				}
                else
                {
                    lastControlMemberWithFailure.Update(controlForMember);
                }
            }
        }

		/// <summary>
		/// Adds the net water pressure force at one location to the axial terms of a force set that
		/// has already been amplified. For example, a net pressure force of 100 with a buoyancy
		/// factor of 0.5 adds 50 to Data[0] and to Data[6].
		/// </summary>
		private void RemoveEndPressureForces(
			Double12D forces, int loadStep, double ratio2I, double buoyancySF, DrGenericMember member)
		{
			// A zero buoyancy factor, a step at or below 0, dry conditions, or a point at or above
			// the water surface all leave the forces unchanged.
			if (loadStep <= 0 || buoyancySF == 0.0)
				return;

			if (HydroParam.WaterDepth <= 0)
				return;

			double z = HydroParam.WaterSurfaceElev;
			// The elevation is taken at the same location ratio as the forces, so each check point
			// is corrected for its own depth below the surface.
			double elev = member.GetLocationToIEnd(ratio2I).Z;
			if (z <= elev) // no water pressure at the location
				return;

			double pressureForceMagnitude = member.GetCrossSectionNetWaterPressureForceAt(elev, HydroParam.WaterSurfaceElev,
				HydroParam.WeightDensity);
			if (pressureForceMagnitude == 0)
				return;

			pressureForceMagnitude *= buoyancySF;

			// Slots 0 and 6 are the axial terms at each end of the 12-component force. The same
			// scaled net pressure force is added to both.
			forces.Data[0] = forces.Data[0] + pressureForceMagnitude;
			forces.Data[6] = forces.Data[6] + pressureForceMagnitude;
		}

		/// <summary>
		/// Runs the whole check and returns false only when an input or output file cannot be
		/// opened. In that case no settings are saved and no reports are written.
		/// </summary>
		private bool PerformAisc9Check(IList nList, int lsStart, int lsEnd, int gravityLs, int deadLs, DfEditMacro em, string loadCasePath, Double3D factors, ArrayList ratios)
		{
			FileTimeHistory thf = null;
			
			// The time-history file is opened only when this model file is absent. Otherwise thf
			// stays null and the forces are read per step from the post files.
			if (!File.Exists(LoadCaseUtil.GetFullName("SSModel.phd")))
			{
				thf = new FileTimeHistory(loadCasePath);
				if (!thf.IsInputFileExist())
				{
					return false;
				}
				if (!thf.OpenFile())
				{
					return false;
				}
			}

			// The detailed text report is opened before the settings are saved, so a failure to
			// open it leaves the saved configuration unchanged.
			WriteToTextFile fileIR = new WriteToTextFile(loadCasePath, "Aisc9CodeCheckMemIr.txt");
			if (fileIR.OpenFileToWrite(true) == null)
			{
				return false;
			}

			// The current screen parameters are saved before the run, and the report headers are
			// written from this same object.
			FileAisc9thEdConfiguration cf2 = new FileAisc9thEdConfiguration(ConfigFile);
			SetAllParameters(cf2);
			cf2.Save();

			// The binary result file takes two names. The run writes one MemberIr record to it per
			// member and step.
			FileMaxIrBinary fileIRb = new FileMaxIrBinary(loadCasePath, "Aisc9CodeCheck.mem.irb", "Aisc9CodeCheck.mem.irc");
			fileIRb.OpenToWrite();
			
			// The progress count is lsEnd - lsStart. The post-file branch calls Next twice per
			// step, so the bar can run past this count.
			FrmStatusReport progress = new FrmStatusReport("Processing AISC Member Code Check ...", lsEnd - lsStart);
			SortedList shortReport = new SortedList();
			SortedList failedReport = new SortedList();
			try
			{
				// An exception here is shown to the user, but the files are still closed and the
				// short and failed reports are still written from the results gathered so far.
				PerformAisc9Check1(nList, lsStart, lsEnd, gravityLs, deadLs, em, loadCasePath, factors, ratios, thf, fileIR, cf2, fileIRb, progress, shortReport, failedReport);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Exception Message: " + ex.Message + "\r\n Stack Trace:" + ex.StackTrace, "Fail to complete Code Check and terminate the process.");
			}

			progress.Exit();

			fileIR.CloseFileToWrite();
			fileIRb.CloseToWrite();

			// The short report is rewritten from the collected results on every run, even when the
			// run stopped with an exception.
			WriteToTextFile fileShortReport = new WriteToTextFile(loadCasePath, "Aisc9CodeCheckMemIrShort.txt");
			fileShortReport.OpenFileToWriteAlways();
			fileShortReport.WriteLine("//Version=0 AISC 9th ed. (1989) Code Check Short Report (Creation Time=" + DateTime.Now.ToLocalTime() + ")");
			cf2.WriteHeaderInfoTo(fileShortReport);
			fileShortReport.WriteLine("//Member_Name\tLoad_Step\tLoc_Ratio\tURmax\tCntrl_Eq");
			foreach (int memNo in shortReport.GetKeyList())
			{
				ControlMemberUr c = (ControlMemberUr)shortReport[memNo];
				c.Write(fileShortReport);
			}
			fileShortReport.CloseFileToWrite();

			// Members appear in this file only if some step gave a UR of 1.0 or more, in member
			// number order.
			WriteToTextFile fileFailReport = new WriteToTextFile(loadCasePath, "Aisc9CodeCheckMemIrFailed.txt");
			fileFailReport.OpenFileToWriteAlways();
			fileFailReport.WriteLine("//Version=0 AISC 9th ed. (1989) Code Check Report for Failed Members (Creation Time=" + DateTime.Now.ToLocalTime() + ")");
			cf2.WriteHeaderInfoTo(fileFailReport);
			fileFailReport.WriteLine("//Member_Name\tLoad_Step\tLoc_Ratio\tURmax\tCntrl_Eq");
			foreach (int memNo in failedReport.GetKeyList())
			{
				// The text written comes from the shortReport entry, which holds the member's
				// overall control value, and not from the failedReport copy.
				ControlMemberUr c = (ControlMemberUr)shortReport[memNo];
				c.Write(fileFailReport);
			}
			fileFailReport.CloseFileToWrite();

			return true;
		}

		/// <summary>
		/// Prepares per-member data, writes the report headers, then steps through the forces in
		/// one of two ways. It reads a time-history file in record order, or it reads post files
		/// step by step and member by member, and it finishes with the response-spectrum peaks.
		/// Gravity and dead forces are collected along the way for the later steps.
		/// </summary>
		private bool PerformAisc9Check1(IList nList, int lsStart, int lsEnd, int gravityLs, int deadLs, DfEditMacro em, string loadCasePath, Double3D factors, ArrayList ratios, FileTimeHistory thf,
			WriteToTextFile fileIR, FileAisc9thEdConfiguration cf, FileMaxIrBinary fileIRb, FrmStatusReport progress, SortedList shortReport, SortedList failedReport)
		{
			// The gravity and dead step factors and gravity scale factors are fixed for the whole
			// run and are passed unchanged to every member check.
			SortedList loadFactorsAtGravityLS = em.GetLoadTotalFactorsAtLoadStep(gravityLs);
			SortedList loadFactorsAtDeadLS = em.GetLoadTotalFactorsAtLoadStep(deadLs);

			double GravitySFAtGravityLS = DfEditMacro.GetGravitySF(loadFactorsAtGravityLS);
			double GravitySFAtDeadLS = DfEditMacro.GetGravitySF(loadFactorsAtDeadLS);

			SortedList allMembers = new SortedList();
			MemUpdates = new SortedList();

			foreach (DrGenericMember m in nList)
			{
				AiscMemberCCData memPropertyOnly = new AiscMemberCCData(m, 1);
				Dx dx = (Dx)DbScreen.DxMemberCC;
				// Override data is looked up by member name. A member with no entry keeps the
				// properties taken from the member itself.
				xGenericMemberCC overrideProperty0 = (xGenericMemberCC)dx.Get(m.Name);
				if (overrideProperty0 != null)
				{
					memPropertyOnly.SetBasic(overrideProperty0);
				}
				// The global K is applied after the member override, so when the box is checked it
				// replaces any K given in the override data.
				if (chkGlobalK.Checked)
				{
					memPropertyOnly.ResetKFactorTo(double.Parse(txtGlobalK.Text));
				}
				bool loadsApplied = true;
				// Fixed-end forces from the member's own weight are computed once per run. The
				// macro's IgnoreCanExtraWeight flag set to 1 is passed as true.
				memPropertyOnly.GravityForces = m.GetFixedEndLocalForcesFromGravity(editMacro.IgnoreCanExtraWeight == 1, ref loadsApplied);
				// SortedList.Add throws on a repeated object number, so each member may appear
				// only once in nList.
				MemUpdates.Add(m.ObjectNumber, memPropertyOnly);
				allMembers.Add(m.ObjectNumber, m);
			}

			DbScreen.IRDataStatusMember.SetDefault();

			fileIR.WriteLine("//AISC 9ed. (1989) Code Check Summary Report (Creation Time=" + DateTime.Now.ToLocalTime() + ")");
			fileIR.WriteLine("1 = Version Number");
			cf.WriteHeaderInfoTo(fileIR);

			// Steps beyond the analysis maximum stand for response-spectrum peaks. maxLS + 1 is
			// positive RSA plus dead load, and maxLS + 2 is negative RSA plus dead load. For
			// example, a maximum of 10 gives 11 and 12.
			int actualMaxLS = ToSeaStar.GetMaxLoadStep1(LoadCasePath);
			// A negative end step means every step up to the analysis maximum.
			if (lsEnd < 0)
				lsEnd = actualMaxLS;
			// actualMaxLS is capped at lsEnd, so the RSA block runs only when lsEnd reaches past
			// the real steps.
			if (lsEnd < actualMaxLS)
				actualMaxLS = lsEnd;
			
			if (lsEnd > actualMaxLS)
			{
				fileIR.WriteLine("LS = " + (actualMaxLS + 1) + " for positive member forces from RSA + Dead Load");
				fileIR.WriteLine("LS = " + (actualMaxLS + 2) + " for negative member forces from RSA + Dead Load");
			}

			fileIR.WriteLine("//# Lc1 Lc2 Lc3 ...");
			// The header lists the number of check points and then each ratio, for example "5 0
			// 0.25 0.5 0.75 1 " for five points.
			fileIR.Write(ratios.Count + " ");
			foreach (double ratio in ratios)
			{
				fileIR.Write(ratio + " ");
			}
			fileIR.WriteLine("");

			fileIR.Write("//Member_Name\tLoad_Step");
			{
				int locIndex = 0;
				foreach (double ratio in ratios)
				{
					locIndex++;
					// The UR column count matches ratios.Count, so a header of UR1 to URn lines up
					// with each data row.
					fileIR.Write("\tUR" + locIndex);
				}
				fileIR.WriteLine("\tCntrl_Eq");

				// These five quarter points are always passed as ratios5, so forces are built at
				// them whatever the user's point count is.
				ArrayList forcesAt5Locations = new ArrayList();
				forcesAt5Locations.Add(0.0d);
				forcesAt5Locations.Add(0.25d);
				forcesAt5Locations.Add(0.5d);
				forcesAt5Locations.Add(0.75d);
				forcesAt5Locations.Add(1.0d);

				SortedList ForcesAtGravityLs = new SortedList();
				SortedList ForcesAtDeadLs = new SortedList();
				SortedList currentLoadFactors = null;

				if (thf != null)
				{
					// Only a file type of 'T' is read. Any other type reads no forces but is still
					// closed below.
					if (thf.FileType == 'T')
					{
						// Read Forces from thf
						int lastLoadFactorStepNo = -1;
						int lastLoadStepNo = 0;
						while (thf.GetNextRecord())
						{
							int thfloadStepNo = thf.SEQNO;
							// A step outside the requested range still runs when it is the gravity
							// or dead load step (noCalc 0), so its forces get stored for the steps
							// that follow; only steps in range (noCalc 1) get a code check.
							int noCalc = thfloadStepNo >= lsStart && thfloadStepNo <= lsEnd ? 1 : -1;
							if (noCalc == -1)
							{
								if (thfloadStepNo == gravityLs || thfloadStepNo == deadLs)
									noCalc = 0;
							}
							if (noCalc >= 0)
							{
								// Load factors are fetched only for steps at or past the dead load
								// step. A step before it passes whatever factors were read last,
								// or null if none have been read yet.
								if (thfloadStepNo >= deadLs)
								{
									if (lastLoadFactorStepNo != thfloadStepNo)
									{
										currentLoadFactors = editMacro.GetLoadTotalFactorsAtLoadStep(thfloadStepNo);
										lastLoadFactorStepNo = thfloadStepNo;
									}
								}
								Double12D forces = thf.GetCurrentForces();
								// Records for members that are not in the checked list find no
								// entry and are skipped.
								DrGenericMember member = (DrGenericMember)allMembers[thf.IMEM];
								if (member != null)
								{
									PerformAisc9CheckOnMember(member, forces, thfloadStepNo, gravityLs, deadLs, factors, ratios, loadFactorsAtGravityLS,
										loadFactorsAtDeadLS, GravitySFAtGravityLS, GravitySFAtDeadLS, forcesAt5Locations, fileIR, fileIRb,
										shortReport, failedReport, ForcesAtGravityLs, ForcesAtDeadLs, currentLoadFactors, noCalc == 0);
								}
							}
							// The bar moves once for each new, higher step number within the
							// range. This depends on the records being grouped by step in rising
							// order.
							if (lastLoadStepNo < thfloadStepNo)
							{
								lastLoadStepNo = thfloadStepNo;
								if (lastLoadStepNo >= lsStart && lastLoadStepNo <= lsEnd)
								{
									progress.Next();
								}
							}
						}
					}
					thf.CloseFile();
				}
				else
				{
					// The step list also holds the gravity and dead steps when they fall outside
					// the range, so their forces get stored before they are needed.
					IList loadSteps = FrmMemberCodeCheckAiscG.GetLoadStepList(lsStart, lsEnd, gravityLs, deadLs);
					// Read Forces from srf file
					foreach (int ls in loadSteps)
					{
						int noCalc = ls >= lsStart && ls <= lsEnd ? 1 : -1;
						if (noCalc == -1)
						{
							if (ls == gravityLs || ls == deadLs)
								noCalc = 0;
						}
						if (ls >= deadLs)
						{
							// Unlike the time-history branch, the factors are fetched again for
							// every step at or past the dead load step.
							currentLoadFactors = editMacro.GetLoadTotalFactorsAtLoadStep(ls);
						}
						progress.Next();
						foreach (int n in allMembers.GetKeyList())
						{
							// A member with no forces stored for this step is skipped without a
							// row or record.
							Double12D forces = SeaPostFiles.GetBeam12EndForces(loadCasePath, ls, n);
							if (forces != null)
							{
								DrGenericMember member = (DrGenericMember)allMembers[n];
								if (member != null)
								{
									PerformAisc9CheckOnMember(member, forces, ls, gravityLs, deadLs, factors, ratios, loadFactorsAtGravityLS,
										loadFactorsAtDeadLS, GravitySFAtGravityLS, GravitySFAtDeadLS, forcesAt5Locations, fileIR, fileIRb,
										shortReport, failedReport, ForcesAtGravityLs, ForcesAtDeadLs, currentLoadFactors, noCalc == 0);
								}
							}
						}
						progress.Next();
					}
				}

				// The peaks run only when the requested end step goes past the real analysis steps
				// and a response force file exists.
				if (actualMaxLS < lsEnd && LoadCaseUtil.RsmForceFileExist(LoadCasePath))
				{
					FileRespForce respForceFile = new FileRespForce(LoadCasePath);

					// Positive Peak
					int pls = actualMaxLS + 1;
					int nls = actualMaxLS + 2;
					// When lsEnd covers only the positive peak step, nls becomes 0 and the
					// negative pass is skipped.
					if (nls > lsEnd)
						nls = 0;
					// The RSA peaks use the dead load step's factors, because the peak forces are
					// added onto the dead load forces.
					currentLoadFactors = editMacro.GetLoadTotalFactorsAtLoadStep(deadLs);
					
					// The positive peak is skipped when the start step is above it, for example a
					// range of 12 to 12 with a maximum of 10.
					if (pls >= lsStart)
					{
						foreach (int n in allMembers.GetKeyList())
						{
							DrGenericMember member = (DrGenericMember)allMembers[n];
							Double12D forces = respForceFile.GetForces(n);
							bool valid = false;
							if (forces != null)
							{
								// The sign conversion works on a copy, so the array returned by
								// GetForces is left unchanged.
								Double12D rmsForces = new Double12D(forces);
								FileRespForce.ConvertForcesToSigns(rmsForces);
								if (member != null)
								{
									Double12D deadforces = (Double12D)ForcesAtDeadLs[n];
									// A member with no stored dead forces is checked on the RSA
									// forces alone.
									Double12D deadplusrmsforces = rmsForces;
									if (deadforces != null)
										deadplusrmsforces = (deadforces + rmsForces);
									PerformAisc9CheckOnMember(member, deadplusrmsforces, pls, gravityLs, deadLs, factors, ratios, loadFactorsAtGravityLS,
										loadFactorsAtDeadLS, GravitySFAtGravityLS, GravitySFAtDeadLS, forcesAt5Locations, fileIR, fileIRb,
										shortReport, failedReport, ForcesAtGravityLs, ForcesAtDeadLs, currentLoadFactors, false);
									valid = true;
								}
							}
							if (!valid)
							{
								// A member with no RSA forces still gets an empty record, so every
								// member has a row for the peak step.
								fileIRb.Write(new MemberIr(member.Name, member.ObjectNumber, pls, new Float2D()));
							}
						}
					}

					if (nls > 0)
					{
						foreach (int n in allMembers.GetKeyList())
						{
							DrGenericMember member = (DrGenericMember)allMembers[n];
							Double12D forces = respForceFile.GetForces(n);
							bool valid = false;
							if (forces != null)
							{
								Double12D rmsForces = new Double12D(forces);
								FileRespForce.ConvertForcesToSigns(rmsForces);

								if (member != null)
								{
									Double12D deadforces = (Double12D)ForcesAtDeadLs[n];
									// The negative peak flips the sign of the RSA forces first and
									// then adds the dead load forces.
									rmsForces.Multiply(-1);
									// Dead forces are added after the sign flip, so the result is
									// dead load minus the RSA forces.
									if (deadforces != null)
										rmsForces.Add(deadforces);
									PerformAisc9CheckOnMember(member, rmsForces, nls, gravityLs, deadLs, factors, ratios, loadFactorsAtGravityLS,
										loadFactorsAtDeadLS, GravitySFAtGravityLS, GravitySFAtDeadLS, forcesAt5Locations, fileIR, fileIRb, 
										shortReport, failedReport, ForcesAtGravityLs, ForcesAtDeadLs, currentLoadFactors, false);
									valid = true;
								}
							}
							if (!valid)
							{
								fileIRb.Write(new MemberIr(member.Name, member.ObjectNumber, nls, new Float2D()));
							}
						}
					}
				}
				return true;
			}
		}

		/// <summary>
		/// Gathers the member's lengths, section and factors and passes them to the shared
		/// processCDEFGH routine. On an exception it shows the message and returns null.
		/// </summary>
		private static SortedList GetCodeCheckResults(int ccType, DrGenericMember member, Sec6Forces mForces, AiscMemberCCData memCC, int loadStep,
			ArrayList forces5, double ASIF)
		{
			try
			{
				double Lb = memCC.GetLb();
				double Lv = memCC.GetLv();
				double Cb = memCC.CbF1d1;
				double L2rMax = memCC.GetL2rMax();
				SortedList tmp8 = FrmMemberCodeCheckAiscI.processCDEFGH(ccType,
					mForces, loadStep, forces5, memCC.YoungsModulus, memCC.Fy, memCC.GetFu(), Lb, Lv, memCC.SecAISC1,
					memCC.ScWebFlexure.X, memCC.ScFlangeFlexure.X, memCC.ScComp, memCC.Ag, memCC.GetAe(),
					memCC.KLr22x, memCC.KLr33y, memCC.Kvy, memCC.Kvx, memCC.TbNoReduction, ASIF, ref Cb, L2rMax, null, null);
				return tmp8;
			}
			catch (Exception ee)
			{
                MessageUtil.BadData("Cannot process the member code check.\r\n" + ee.Message + ee.StackTrace);
			}
			return null;
		}

		/// <summary>
		/// btnApply is also the form's CancelButton, so pressing Esc reaches this handler.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btnDetailedReport_Click(object sender, System.EventArgs e)
		{
			// The file name must match the one PerformAisc9Check writes, inside the current load
			// case folder.
			ProjectUtil.EditFile(LoadCaseUtil.GetLoadCaseFullName() + "/Aisc9CodeCheckMemIr.txt");
		}

		private void btnResetFactors_Click(object sender, System.EventArgs e)
		{
			DialogResult r = MessageUtil.Confirmation("Do you really want to reset the load amplication factors");
			if (!r.Equals(DialogResult.Yes))
				return;
			switch (cmbLoadType.SelectedIndex)
			{
				case 0:
				{
					// Resetting the first load type sets gravity to 0.626 and dead and live to
					// 0.625. The designer defaults are different (0.833, 0.833, 0.625).
					txtGravityLfASD.Text = "0.626";
					txtDeadLfASD.Text = "0.625";
					txtLiveLfASD.Text = "0.625";
					break;
				}
				case 1:
				{
					txtGravityLfASD.Text = "1.0";
					txtDeadLfASD.Text = "1.0";
					txtLiveLfASD.Text = "1.0";
					break;
				}
			}
		}

		private void btnShortReport_Click(object sender, System.EventArgs e)
		{
			ProjectUtil.EditFile(LoadCaseUtil.GetLoadCaseFullName() + "/Aisc9CodeCheckMemIrShort.txt");
		}

		private void btnFail_Click(object sender, System.EventArgs e)
		{
			ProjectUtil.EditFile(LoadCaseUtil.GetLoadCaseFullName() + "/Aisc9CodeCheckMemIrFailed.txt");
		}

		/// <summary>
		/// The individual check form gets a configuration copy with the current screen values. The
		/// copy is not saved.
		/// </summary>
		private void btnIndividual_Click(object sender, System.EventArgs e)
		{
			FileAisc9thEdConfiguration cf = new FileAisc9thEdConfiguration(ConfigFile);
			SetAllParameters(cf);
            FrmMemberCodeCheckAisc1989I f = new FrmMemberCodeCheckAisc1989I(this, cf, editMacro, null);
			f.Show();
		}

		/// <summary>
		/// This is the handler wired to the Reset Factors button. Case 0 and case 1 follow the
		/// order of the two designer items in cmbLoadType.
		/// </summary>
		private void btnResetFactors_Click_1(object sender, System.EventArgs e)
		{
			DialogResult r = MessageUtil.Confirmation("Do you really want to reset the load amplication factors");
			if (!r.Equals(DialogResult.Yes))
				return;
			switch (cmbLoadType.SelectedIndex)
			{
				case 0:
					{
						txtGravityLfASD.Text = "0.626";
						txtDeadLfASD.Text = "0.625";
						txtLiveLfASD.Text = "0.625";
						break;
					}
				case 1:
					{
						txtGravityLfASD.Text = "1.0";
						txtDeadLfASD.Text = "1.0";
						txtLiveLfASD.Text = "1.0";
						break;
					}
			}
		}

		private void btnOverride_Click(object sender, EventArgs e)
		{
			// The override table edited here is the one PerformAisc9Check1 reads by member name,
			// so edits take effect on the next run.
			FrmDxGenericMemberCC f = new FrmDxGenericMemberCC(DbScreen.DxMemberCC, null);
			f.ShowDialog();
		}

		private void cmbSelected_SelectedIndexChanged(object sender, EventArgs e)
		{
            
        }

		private void btnAppSecs_Click(object sender, EventArgs e)
		{
			// Index 2 is the tubular choice. Indices 0 and 1 list the implemented AISC section
			// types. Indices 3 and 4 get only the tubular suffix, and any other index shows just
			// the prefix.
			int ap = cmbSelected.SelectedIndex;
			string s = "";
			if (ap == 2)
			{
				s += "Applicable Only for Selected Regular Tubular Members";
			}
			else
			{
				s += "Applicable Section Types: ";
				if (ap==0 || ap == 1)
				{
                    foreach (int i in Aisc9Util.CurrentAisc9ImplementedTypes)
                    {
                        s += SecAISC.GetTypeLabel(i) + ", ";
                    }
                }
				else if (ap == 3 || ap == 4)
				{
					s += " and Regular Tubular Member Type.";
				}
			}
			MessageBox.Show(s);
		}

		private void cmbSelected_SelectedIndexChanged_1(object sender, EventArgs e)
		{
		}

		private void nudLastLS_ValueChanged(object sender, EventArgs e)
		{
			// This keeps the gravity step at or below the dead load step, the same rule checked in
			// btnPerform_Click.
			if (nudLsGravity.Value > nudLsDeadLoad.Value)
			{
				nudLsGravity.Value = nudLsDeadLoad.Value;
			}
		}

		/// <summary>
		/// Runs when the first load step changes. It raises the dead load step to the gravity step;
		/// for example, gravity 4 and dead 2 become 4 and 4.
		/// </summary>
		private void nudFirstLS_ValueChanged(object sender, EventArgs e)
		{
			if (nudLsGravity.Value > nudLsDeadLoad.Value)
			{
				nudLsDeadLoad.Value = nudLsGravity.Value;
			}
		}
	}
}
