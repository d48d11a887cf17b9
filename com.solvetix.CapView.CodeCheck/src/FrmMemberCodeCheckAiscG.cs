/*
 * Runs an AISC 2010 member code check over a range of load steps and writes a detailed report, a
 * short report and a failed-member report into the load case folder. The Load handler fills the
 * lists, sets the load-step limits and copies the saved configuration onto the screen. The Perform
 * button builds the member list and the station ratios and passes them to PerformAiscCheck.
 * PerformAiscCheck reads member end forces either record by record from a time-history file or
 * step by step from post-processing files, and hands each member and step to
 * PerformAiscCheckOnMember. That method evaluates forces at the stations, runs the section check
 * and merges the governing result into short and failed lists shared across the run. MemUpdates is
 * rebuilt once per run and must be filled before any member is checked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.CodeCheck
{

	public class FrmMemberCodeCheckAiscG : FrmCapBase
	{
		/// <summary>
		/// Highest analysis load step found for the load case. A negative value means no analysis
		/// results were found, and the Load handler then disables the Perform button.
		/// </summary>
		protected int maxLoadStep;
		/// <summary>
		/// Full name of the current load case. It is the folder for every report file and is also
		/// used to look for a response-spectrum force file.
		/// </summary>
		protected String LoadCasePath;
		/// <summary>
		/// Saved configuration whose values seed the screen. The save and run paths wrap it in a
		/// new FileAisc14thEdConfiguration before writing to it.
		/// </summary>
		protected FileAiscCodeCheckConfiguration ConfigFile;
		/// <summary>
		/// Supplies the submodel, the total load factors at each step, the storm surge and the
		/// wave-load state used throughout the check.
		/// </summary>
		protected DfEditMacro editMacro;
		/// <summary>
		/// Owner form cast to IRefresh. It stays null when no parent is given, and Dispose then
		/// skips the refresh.
		/// </summary>
		private IRefresh ParentRefresh = null;
		/// <summary>
		/// Maps member object number to AiscMemberCCData. It is rebuilt at the start of every
		/// PerformAiscCheck run and read by PerformAiscCheckOnMember.
		/// </summary>
		SortedList MemUpdates;
		private System.ComponentModel.IContainer components = null;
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
		private System.Windows.Forms.TextBox txtGravityLfLRFD;
		private System.Windows.Forms.TextBox txtGravityLfASD;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox txtDeadLfLRFD;
		private System.Windows.Forms.TextBox txtLiveLfASD;
		private System.Windows.Forms.TextBox txtLiveLfLRFD;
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
		private System.Windows.Forms.ComboBox cmbSelected;
		private System.Windows.Forms.NumericUpDown nudNOPoints;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnIndividual;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnOverride;
		private System.Windows.Forms.GroupBox grpSpecial;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtASIF;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.Button btnAppSecs;
		protected UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		/// <summary>
		/// Water data filled in the Load handler. Its surface elevation and weight density feed the
		/// end-pressure correction, and the object is also passed to the individual-check dialog.
		/// </summary>
		protected HydroParameters HydroParam = new HydroParameters();
		/// <summary>
		/// Stays true until the Load handler finds a non-negative maxLoadStep. SetFactorsToScreen
		/// uses it to choose how the load-step limits are set.
		/// </summary>
		private bool NoSeaStarData = true;
		/// <param name="parent"> a data editor</param>
		public FrmMemberCodeCheckAiscG(Form parent, FileAiscCodeCheckConfiguration cf, DfEditMacro em)
			: base(parent)
		{
			// A non-null parent must implement IRefresh, otherwise the cast below throws
			// InvalidCastException.
			this.InitializeComponent();
			this.ConfigFile = cf;
			this.editMacro = em;
			if (parent != null)
			{
				this.ParentRefresh = (IRefresh)parent;
			}
		}

		/// <summary>
		/// Builds only the controls. ConfigFile, editMacro and ParentRefresh stay null with this
		/// constructor.
		/// </summary>
		public FrmMemberCodeCheckAiscG()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The owner is refreshed with action 3 when this dialog is disposed, so its display picks
		/// up the new results.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (this.ParentRefresh != null)
			{
				this.ParentRefresh.RefreshAction(3);
			}
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabParameters = new System.Windows.Forms.TabPage();
			this.grpSpecial = new System.Windows.Forms.GroupBox();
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
			this.txtGravityLfLRFD = new System.Windows.Forms.TextBox();
			this.txtGravityLfASD = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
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
			this.tabRun = new System.Windows.Forms.TabPage();
			this.btnOverride = new System.Windows.Forms.Button();
			this.btnIndividual = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnAppSecs = new System.Windows.Forms.Button();
			this.lblNote = new System.Windows.Forms.Label();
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
			this.grpSpecial.SuspendLayout();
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
			this.tabParameters.Controls.Add(this.grpSpecial);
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
			// grpSpecial
			// 
			this.grpSpecial.Controls.Add(this.label9);
			this.grpSpecial.Controls.Add(this.txtASIF);
			this.grpSpecial.Location = new System.Drawing.Point(6, 260);
			this.grpSpecial.Margin = new System.Windows.Forms.Padding(2);
			this.grpSpecial.Name = "grpSpecial";
			this.grpSpecial.Padding = new System.Windows.Forms.Padding(2);
			this.grpSpecial.Size = new System.Drawing.Size(499, 47);
			this.grpSpecial.TabIndex = 144;
			this.grpSpecial.TabStop = false;
			this.grpSpecial.Text = "Special Parameter for ASD Check only";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(9, 20);
			this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(239, 15);
			this.label9.TabIndex = 122;
			this.label9.Text = "Allowable Stress Increase Factor (ASIF)";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtASIF
			// 
			this.txtASIF.Location = new System.Drawing.Point(253, 20);
			this.txtASIF.Margin = new System.Windows.Forms.Padding(2);
			this.txtASIF.Name = "txtASIF";
			this.txtASIF.Size = new System.Drawing.Size(124, 20);
			this.txtASIF.TabIndex = 121;
			this.txtASIF.Text = "1.0";
			this.txtASIF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// groupBox17
			// 
			this.groupBox17.Controls.Add(this.txtGlobalK);
			this.groupBox17.Controls.Add(this.chkGlobalK);
			this.groupBox17.Location = new System.Drawing.Point(6, 317);
			this.groupBox17.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox17.Size = new System.Drawing.Size(499, 55);
			this.groupBox17.TabIndex = 143;
			this.groupBox17.TabStop = false;
			this.groupBox17.Text = "Global Override to Parameters Set in SeaStar Analysis";
			// 
			// txtGlobalK
			// 
			this.txtGlobalK.Location = new System.Drawing.Point(162, 26);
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
			this.chkGlobalK.Location = new System.Drawing.Point(11, 26);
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
			this.btnSaveFactors.Location = new System.Drawing.Point(92, 380);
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
			this.groupBox3.Controls.Add(this.txtGravityLfLRFD);
			this.groupBox3.Controls.Add(this.txtGravityLfASD);
			this.groupBox3.Controls.Add(this.label16);
			this.groupBox3.Controls.Add(this.label17);
			this.groupBox3.Controls.Add(this.txtDeadLfLRFD);
			this.groupBox3.Controls.Add(this.txtLiveLfASD);
			this.groupBox3.Controls.Add(this.txtLiveLfLRFD);
			this.groupBox3.Controls.Add(this.txtDeadLfASD);
			this.groupBox3.Location = new System.Drawing.Point(6, 66);
			this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox3.Size = new System.Drawing.Size(499, 179);
			this.groupBox3.TabIndex = 141;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Analysis Response Amplification Factors";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.btnResetFactors);
			this.groupBox7.Controls.Add(this.cmbLoadType);
			this.groupBox7.Controls.Add(this.label8);
			this.groupBox7.Location = new System.Drawing.Point(11, 98);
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
			this.btnResetFactors.Location = new System.Drawing.Point(381, 35);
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
			"1.0 x LRFD Load Combinations",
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
			// txtGravityLfLRFD
			// 
			this.txtGravityLfLRFD.Location = new System.Drawing.Point(202, 27);
			this.txtGravityLfLRFD.Margin = new System.Windows.Forms.Padding(2);
			this.txtGravityLfLRFD.Name = "txtGravityLfLRFD";
			this.txtGravityLfLRFD.Size = new System.Drawing.Size(76, 20);
			this.txtGravityLfLRFD.TabIndex = 121;
			this.txtGravityLfLRFD.Text = "1.0";
			this.txtGravityLfLRFD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtGravityLfASD
			// 
			this.txtGravityLfASD.Location = new System.Drawing.Point(201, 56);
			this.txtGravityLfASD.Margin = new System.Windows.Forms.Padding(2);
			this.txtGravityLfASD.Name = "txtGravityLfASD";
			this.txtGravityLfASD.Size = new System.Drawing.Size(76, 20);
			this.txtGravityLfASD.TabIndex = 125;
			this.txtGravityLfASD.Text = "0.833";
			this.txtGravityLfASD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(8, 28);
			this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(189, 15);
			this.label16.TabIndex = 118;
			this.label16.Text = "Factors for LRFD Check";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(8, 58);
			this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(182, 15);
			this.label17.TabIndex = 124;
			this.label17.Text = "Factors for ASD Check";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDeadLfLRFD
			// 
			this.txtDeadLfLRFD.Location = new System.Drawing.Point(310, 26);
			this.txtDeadLfLRFD.Margin = new System.Windows.Forms.Padding(2);
			this.txtDeadLfLRFD.Name = "txtDeadLfLRFD";
			this.txtDeadLfLRFD.Size = new System.Drawing.Size(76, 20);
			this.txtDeadLfLRFD.TabIndex = 119;
			this.txtDeadLfLRFD.Text = "1.0";
			this.txtDeadLfLRFD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtLiveLfASD
			// 
			this.txtLiveLfASD.Location = new System.Drawing.Point(408, 57);
			this.txtLiveLfASD.Margin = new System.Windows.Forms.Padding(2);
			this.txtLiveLfASD.Name = "txtLiveLfASD";
			this.txtLiveLfASD.Size = new System.Drawing.Size(76, 20);
			this.txtLiveLfASD.TabIndex = 123;
			this.txtLiveLfASD.Text = "0.625";
			this.txtLiveLfASD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtLiveLfLRFD
			// 
			this.txtLiveLfLRFD.Location = new System.Drawing.Point(408, 26);
			this.txtLiveLfLRFD.Margin = new System.Windows.Forms.Padding(2);
			this.txtLiveLfLRFD.Name = "txtLiveLfLRFD";
			this.txtLiveLfLRFD.Size = new System.Drawing.Size(76, 20);
			this.txtLiveLfLRFD.TabIndex = 120;
			this.txtLiveLfLRFD.Text = "1.0";
			this.txtLiveLfLRFD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtDeadLfASD
			// 
			this.txtDeadLfASD.Location = new System.Drawing.Point(310, 56);
			this.txtDeadLfASD.Margin = new System.Windows.Forms.Padding(2);
			this.txtDeadLfASD.Name = "txtDeadLfASD";
			this.txtDeadLfASD.Size = new System.Drawing.Size(76, 20);
			this.txtDeadLfASD.TabIndex = 122;
			this.txtDeadLfASD.Text = "0.833";
			this.txtDeadLfASD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label44
			// 
			this.label44.Location = new System.Drawing.Point(414, 12);
			this.label44.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(75, 15);
			this.label44.TabIndex = 140;
			this.label44.Text = "Live Load";
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// nudLsGravity
			// 
			this.nudLsGravity.Location = new System.Drawing.Point(207, 41);
			this.nudLsGravity.Margin = new System.Windows.Forms.Padding(2);
			this.nudLsGravity.Name = "nudLsGravity";
			this.nudLsGravity.Size = new System.Drawing.Size(75, 20);
			this.nudLsGravity.TabIndex = 137;
			this.nudLsGravity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label43
			// 
			this.label43.Location = new System.Drawing.Point(314, 12);
			this.label43.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(75, 15);
			this.label43.TabIndex = 139;
			this.label43.Text = "Dead Load";
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label42
			// 
			this.label42.Location = new System.Drawing.Point(190, 12);
			this.label42.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(101, 15);
			this.label42.TabIndex = 138;
			this.label42.Text = "Gravity/Buoyancy";
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// nudLsDeadLoad
			// 
			this.nudLsDeadLoad.Location = new System.Drawing.Point(316, 41);
			this.nudLsDeadLoad.Margin = new System.Windows.Forms.Padding(2);
			this.nudLsDeadLoad.Name = "nudLsDeadLoad";
			this.nudLsDeadLoad.Size = new System.Drawing.Size(75, 20);
			this.nudLsDeadLoad.TabIndex = 135;
			this.nudLsDeadLoad.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(14, 34);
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
			this.btnOverride.Location = new System.Drawing.Point(16, 259);
			this.btnOverride.Margin = new System.Windows.Forms.Padding(2);
			this.btnOverride.Name = "btnOverride";
			this.btnOverride.Size = new System.Drawing.Size(469, 21);
			this.btnOverride.TabIndex = 135;
			this.btnOverride.Text = "Edit Code Check Specific and Member Override Data";
			this.btnOverride.Click += new System.EventHandler(this.btnOverride_Click);
			// 
			// btnIndividual
			// 
			this.btnIndividual.Location = new System.Drawing.Point(16, 371);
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
			this.groupBox1.Controls.Add(this.lblNote);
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
			this.groupBox1.Size = new System.Drawing.Size(504, 213);
			this.groupBox1.TabIndex = 133;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Code Check Control Parameters";
			// 
			// btnAppSecs
			// 
			this.btnAppSecs.Location = new System.Drawing.Point(4, 54);
			this.btnAppSecs.Margin = new System.Windows.Forms.Padding(2);
			this.btnAppSecs.Name = "btnAppSecs";
			this.btnAppSecs.Size = new System.Drawing.Size(112, 23);
			this.btnAppSecs.TabIndex = 138;
			this.btnAppSecs.Text = "Applicable Sections";
			this.btnAppSecs.Click += new System.EventHandler(this.btnAppSecs_Click);
			// 
			// lblNote
			// 
			this.lblNote.Location = new System.Drawing.Point(12, 155);
			this.lblNote.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(488, 46);
			this.lblNote.TabIndex = 137;
			this.lblNote.Text = "Special Note:";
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
			this.nudNOPoints.Location = new System.Drawing.Point(282, 124);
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
			this.nudFirstLS.Location = new System.Drawing.Point(282, 91);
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
			// 
			// cmbSelected
			// 
			this.cmbSelected.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSelected.FormattingEnabled = true;
			this.cmbSelected.Items.AddRange(new object[] {
			"All Members with AISC Sections Implemented with CC",
			"Selected Members with AISC Sections implemented with CC",
			"Selected Tubular Members (not defined as AISC Tube Section)"});
			this.cmbSelected.Location = new System.Drawing.Point(130, 56);
			this.cmbSelected.Margin = new System.Windows.Forms.Padding(2);
			this.cmbSelected.Name = "cmbSelected";
			this.cmbSelected.Size = new System.Drawing.Size(371, 21);
			this.cmbSelected.TabIndex = 132;
			this.cmbSelected.SelectedIndexChanged += new System.EventHandler(this.cmbSelected_SelectedIndexChanged);
			// 
			// nudLastLS
			// 
			this.nudLastLS.Location = new System.Drawing.Point(398, 91);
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
			// 
			// lblLoadSteps
			// 
			this.lblLoadSteps.Location = new System.Drawing.Point(12, 93);
			this.lblLoadSteps.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblLoadSteps.Name = "lblLoadSteps";
			this.lblLoadSteps.Size = new System.Drawing.Size(266, 22);
			this.lblLoadSteps.TabIndex = 131;
			this.lblLoadSteps.Text = "First and Last Load Steps (";
			// 
			// cmbCodeCheckType
			// 
			this.cmbCodeCheckType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbCodeCheckType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbCodeCheckType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCodeCheckType.Items.AddRange(new object[] {
			"AISC 2010 ASD Load",
			"AISC 2010 LRFD Load"});
			this.cmbCodeCheckType.Location = new System.Drawing.Point(130, 26);
			this.cmbCodeCheckType.Margin = new System.Windows.Forms.Padding(2);
			this.cmbCodeCheckType.MaxDropDownItems = 20;
			this.cmbCodeCheckType.Name = "cmbCodeCheckType";
			this.cmbCodeCheckType.Size = new System.Drawing.Size(371, 21);
			this.cmbCodeCheckType.TabIndex = 93;
			// 
			// btnFail
			// 
			this.btnFail.Location = new System.Drawing.Point(356, 336);
			this.btnFail.Margin = new System.Windows.Forms.Padding(2);
			this.btnFail.Name = "btnFail";
			this.btnFail.Size = new System.Drawing.Size(130, 23);
			this.btnFail.TabIndex = 128;
			this.btnFail.Text = "&List of Failed";
			this.btnFail.Click += new System.EventHandler(this.btnFail_Click);
			// 
			// btnShortReport
			// 
			this.btnShortReport.Location = new System.Drawing.Point(192, 336);
			this.btnShortReport.Margin = new System.Windows.Forms.Padding(2);
			this.btnShortReport.Name = "btnShortReport";
			this.btnShortReport.Size = new System.Drawing.Size(125, 23);
			this.btnShortReport.TabIndex = 127;
			this.btnShortReport.Text = "&Short Report";
			this.btnShortReport.Click += new System.EventHandler(this.btnShortReport_Click);
			// 
			// btnDetailedReport
			// 
			this.btnDetailedReport.Location = new System.Drawing.Point(16, 336);
			this.btnDetailedReport.Margin = new System.Windows.Forms.Padding(2);
			this.btnDetailedReport.Name = "btnDetailedReport";
			this.btnDetailedReport.Size = new System.Drawing.Size(131, 23);
			this.btnDetailedReport.TabIndex = 126;
			this.btnDetailedReport.Text = "&Detailed Report";
			this.btnDetailedReport.Click += new System.EventHandler(this.btnDetailedReport_Click);
			// 
			// btnPerform
			// 
			this.btnPerform.Location = new System.Drawing.Point(14, 293);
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
			// FrmMemberCodeCheckAiscG
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnApply;
			this.ClientSize = new System.Drawing.Size(530, 484);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.tabControl1);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "FrmMemberCodeCheckAiscG";
			this.Text = "AISC 360/10 (14th ed., 2010) Code Check";
			this.Load += new System.EventHandler(this.FrmMemberCodeCheckAiscG_Load);
			this.tabControl1.ResumeLayout(false);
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
			this.tabRun.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudNOPoints)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFirstLS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLastLS)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void FrmMemberCodeCheckAiscG_Load(object sender, System.EventArgs e)
		{
			// The designer's items are replaced by the lists from FileAisc14thEdConfiguration, so
			// the indexes stored in the configuration refer to the order of those arrays.
			this.cmbCodeCheckType.Items.Clear();
			this.cmbCodeCheckType.Items.AddRange(FileAisc14thEdConfiguration.CodeCheckTypes);
			this.cmbSelected.Items.Clear();
			this.cmbSelected.Items.AddRange(FileAisc14thEdConfiguration.ApplicationSections);
			this.LoadCasePath = LoadCaseUtil.GetLoadCaseFullName();
			// Index 0 gives each list a valid selection before SetFactorsToScreen applies the
			// saved indexes.
			this.cmbLoadType.SelectedIndex = 0;
			this.cmbCodeCheckType.SelectedIndex = 0;
			this.maxLoadStep = LoadCaseUtil.GetMaxLoadStep();
			if (this.maxLoadStep < 0)
			{
				MessageBox.Show("No code check analysis are found for the selected load case.");
				this.btnPerform.Enabled = false;
			}
			else
			{
				this.NoSeaStarData = false;
			}
			// When a response-spectrum force file exists, two extra steps (maxLoadStep+1 and +2)
			// are allowed past the analysis steps for positive and negative response.
			int maxLs = this.maxLoadStep;
			if (LoadCaseUtil.RsmForceFileExist(this.LoadCasePath))
			{
				maxLs += 2;
				// Example: maxLoadStep 10 with a response force file gives maxLs 12 and a label
				// ending "11 && 12 for RSA)". The doubled ampersand shows as a single & in a
				// Label.
				this.lblLoadSteps.Text += (maxLs - 1).ToString() + " && " + (maxLs).ToString() + " for RSA)";
			}
			else
			{
				this.lblLoadSteps.Text += maxLs.ToString() + ")";
			}
			// After Clear the selection is -1, so setting 0 raises
			// cmbSelected_SelectedIndexChanged and fills the note label.
			this.cmbSelected.SelectedIndex = (0);

			// The range limits are set before SetFactorsToScreen. Saved step numbers above these
			// limits are ignored there, and the current control value is kept.
			if (!this.NoSeaStarData)
			{
				this.nudFirstLS.Maximum = new decimal(maxLs);
				this.nudLastLS.Maximum = new decimal(maxLs);
				// The gravity and dead-load controls stop at maxLoadStep, so they cannot select
				// the response-spectrum steps.
				this.nudLsGravity.Maximum = new decimal(this.maxLoadStep);
				this.nudLsDeadLoad.Maximum = new decimal(this.maxLoadStep);
			}
			this.SetFactorsToScreen(this.ConfigFile);
			// maxLs is negative only when maxLoadStep is negative and no response force file was
			// found.
			if (maxLs > -1)
			{
				// An unset or inverted last step defaults to the highest available step.
				if ((this.nudLastLS.Value == 0) || (this.nudLastLS.Value < this.nudFirstLS.Value))
				{
					// Example: a saved last step of 0 with maxLs 12 sets the last step to 12.
					this.nudLastLS.Value = new decimal(maxLs);
				}
			}
			// Water data are read from storage. With a wave load, the storm surge from the edit
			// macro replaces the stored depth and the load case wave data are combined through
			// Set1. Otherwise Set uses the stored water data alone.
			DfWaterData data1 = new DfWaterData();
			data1.Read();
			if (this.editMacro.IsWaveLoadApplied())
			{
				data1.StormSurgeDepth = this.editMacro.StormSurge;
				DrWaveData drWave = DbScreen.LoadCaseWaveData;
				this.HydroParam.Set1(data1, drWave);
			}
			else
			{
				this.HydroParam.Set(data1);
			}
		}

		/// <summary>
		/// Writes only the global-factor tab, on a new configuration object built from ConfigFile,
		/// and saves it. The run-tab settings are not copied by this handler.
		/// </summary>
		private void btnSaveFactors_Click(System.Object sender, System.EventArgs e)
		{
			FileAisc14thEdConfiguration ai = new FileAisc14thEdConfiguration(this.ConfigFile);
			this.SetFactorParameters(ai);
			ai.Save();
		}
		/** <param name="cf"> Configuration File object */
		private void SetFactorParameters(FileAiscCodeCheckConfiguration cf)
		{
			// Copies the global-factor tab onto cf. double.Parse throws FormatException on text
			// that is not a number, and the callers here do not catch it, so a bad entry stops the
			// save or run at that field.
			cf.SetGravityLoadStep((int)this.nudLsGravity.Value);
			cf.SetDeadLoadStep((int)this.nudLsDeadLoad.Value);
			cf.SetGravityLRFDFactor(double.Parse(this.txtGravityLfLRFD.Text));
			cf.SetDeadLoadLRFDFactor(double.Parse(this.txtDeadLfLRFD.Text));
			cf.SetLiveLoadLRFDFactor(double.Parse(this.txtLiveLfLRFD.Text));
			cf.SetGravityASDFactor(double.Parse(this.txtGravityLfASD.Text));
			cf.SetDeadLoadASDFactor(double.Parse(this.txtDeadLfASD.Text));
			cf.SetLiveLoadASDFactor(double.Parse(this.txtLiveLfASD.Text));
			cf.SetGlobalOverrideKFlag(this.chkGlobalK.Checked);
			cf.SetGlobalOverrideK(double.Parse(this.txtGlobalK.Text));
			cf.SetAllowableStressIncreaseFactor(double.Parse(this.txtASIF.Text));
		}

		/// <summary>
		/// Adds the run-tab settings to the factors. The combo boxes are stored as raw positions,
		/// so they map back correctly only while the item lists keep the same order.
		/// </summary>
		private void SetAllParameters(FileAiscCodeCheckConfiguration cf)
		{
			this.SetFactorParameters(cf);
			cf.SetFirstLoadStep((int)this.nudFirstLS.Value);
			cf.SetLastLoadStep((int)this.nudLastLS.Value);
			cf.SetNumberOfCheckPoints((int)this.nudNOPoints.Value);
			cf.SetCodeCheckType(this.cmbCodeCheckType.SelectedIndex);
			cf.SetApplicableType(this.cmbSelected.SelectedIndex);
		}

		/// <summary>
		/// Formatter shared by every number shown in the factor boxes and in the report lines. It
		/// delegates to ObjectUtil.ToDisplayStringShort.
		/// </summary>
		public static string ToDisplayString(Object data)
		{
			return ObjectUtil.ToDisplayStringShort(data);
		}

		/// <summary>
		/// Saved load steps above the current limit are skipped rather than clamped. Example: a
		/// saved first step of 20 with a limit of 12 leaves the control at its previous value.
		/// </summary>
		private void SetFactorsToScreen(FileAiscCodeCheckConfiguration cf)
		{
			int gs = cf.GetGravityLoadStep();
			int ds = cf.GetDeadLoadStep();
			int fs = cf.GetFirstLoadStep();
			int ls = cf.GetLastLoadStep();
			if (this.NoSeaStarData)
			{
				// With no analysis data, each limit is set to its saved value, so the saved values
				// always fit the controls.
				this.nudLsGravity.Maximum = gs;
				this.nudLsDeadLoad.Maximum = ds;
				this.nudFirstLS.Maximum = fs;
				this.nudLastLS.Maximum = ls;
			}
			if (gs <= this.nudLsGravity.Maximum)
			{
				this.nudLsGravity.Value = gs;
			}
			if (ds <= this.nudLsDeadLoad.Maximum)
			{
				this.nudLsDeadLoad.Value = ds;
			}
			if (fs <= this.nudFirstLS.Maximum)
			{
				this.nudFirstLS.Value = fs;
			}
			if (ls <= this.nudLastLS.Maximum)
			{
				this.nudLastLS.Value = ls;
			}
			// The six factor boxes, the K value and the ASIF replace the designer defaults with
			// the saved numbers.
			this.txtGravityLfLRFD.Text = FrmMemberCodeCheckAiscG.ToDisplayString(cf.GetGravityLRFDFactor());
			this.txtDeadLfLRFD.Text = FrmMemberCodeCheckAiscG.ToDisplayString(cf.GetDeadLoadLRFDFactor());
			this.txtLiveLfLRFD.Text = FrmMemberCodeCheckAiscG.ToDisplayString(cf.GetLiveLoadLRFDFactor());
			this.txtGravityLfASD.Text = FrmMemberCodeCheckAiscG.ToDisplayString(cf.GetGravityASDFactor());
			this.txtDeadLfASD.Text = FrmMemberCodeCheckAiscG.ToDisplayString(cf.GetDeadLoadASDFactor());
			this.txtLiveLfASD.Text = FrmMemberCodeCheckAiscG.ToDisplayString(cf.GetLiveLoadASDFactor());
			this.txtGlobalK.Text = FrmMemberCodeCheckAiscG.ToDisplayString(cf.GetGlobalOverrideK());
			this.chkGlobalK.Checked = cf.IsGlobalOverrideK();
			this.txtASIF.Text = FrmMemberCodeCheckAiscG.ToDisplayString(cf.GetAllowableStressIncreaseFactor());

			// NumericUpDown throws ArgumentOutOfRangeException for a saved point count outside
			// 2..10. Setting SelectedIndex beyond the item count also throws.
			this.nudNOPoints.Value = cf.GetNumberOfCheckPoints();
			this.cmbCodeCheckType.SelectedIndex = cf.GetCodeCheckType();
			this.cmbSelected.SelectedIndex = cf.GetApplicableType();
		}
		/// <summary>
		/// Returns the gravity, dead and live factors, in that order, as the three components of a
		/// Double3D built from the raw text of the boxes.
		/// </summary>
		private Double3D GetAmplificationFactors()
		{
			// Index 0 is ASD and 1 is LRFD. This must follow the order of the items loaded into
			// cmbCodeCheckType.
			if (this.cmbCodeCheckType.SelectedIndex == 0)
			{  // ASD
				return new Double3D(this.txtGravityLfASD.Text, this.txtDeadLfASD.Text, this.txtLiveLfASD.Text);
			}
			else
			{  // LRFD
				return new Double3D(this.txtGravityLfLRFD.Text, this.txtDeadLfLRFD.Text, this.txtLiveLfLRFD.Text);
			}
		}
		/// <summary>
		/// Checks the step pair, builds the member list and the station ratios, and starts
		/// PerformAiscCheck. Its boolean result is not read here.
		/// </summary>
		private void btnPerform_Click(System.Object sender, System.EventArgs e)
		{
			int gravityLs = (int)this.nudLsGravity.Value;
			int deadLs = (int)this.nudLsDeadLoad.Value;
			// The dead-load step must not precede the gravity step. Later code reads forces stored
			// at both steps and fetches load factors from the dead-load step onward.
			if (deadLs < gravityLs)
			{
				MessageBox.Show("The load step number for the Dead Load cannot be smaller than that of the Gravity/Buoyancy load." );
				return;
			}

			// When the first step exceeds the last, no step falls in the checked range, so only
			// the gravity and dead-load forces are read.
			int lsStart = (int)this.nudFirstLS.Value;
			int lsEnd0 = (int)this.nudLastLS.Value;
			Double3D factors = this.GetAmplificationFactors();
			xSubModel subModel = this.editMacro.GetSubModel();

			// Filters the submodel's participating members by the application option chosen in
			// cmbSelected.
			IList nMemList = Aisc14Util.GetMemberListForCodeCheck(
				this.cmbSelected.SelectedIndex,
				subModel.GetParticipatedGenericMemberList().GetValueList());

			ArrayList ratios = new ArrayList();
			double d = 0.0;
			int np = (int)this.nudNOPoints.Value;
			// The check points are spread evenly from 0 to 1. The control limits np to 2..10, so
			// the divisor is never zero. Example: np 5 gives steps of 0.25. Repeated addition can
			// leave the last ratio slightly off 1.0.
			double hightOfSubsection = 1.0/(np-1); 
			// Warnings shared with the individual-check form are cleared so that this run starts
			// with none.
			FrmMemberCodeCheckAiscI.WarningMessages.Clear();
			// Example: np 3 gives the ratios 0, 0.5 and 1.
			for (int i = 0; i < np; i++)
			{
				ratios.Add(d);
				d += hightOfSubsection;
			}
			if (nMemList.Count > 0)
			{
				this.PerformAiscCheck(nMemList, lsStart, lsEnd0, gravityLs, deadLs, this.editMacro, this.LoadCasePath, factors, ratios);
			}
			else
			{
				MessageBox.Show("No members with AISC section are selected.");
			}
		}
		private void PerformAiscCheckOnMember(DrGenericMember member, Double12D memforces, int ls,
			int gravityLs, int deadLs, int ccType, Double3D factors, ArrayList ratios,
			SortedList LoadFactorsAtGravityLS, SortedList LoadFactorsAtDeadLS,
			double GravitySFAtGravityLS, double GravitySFAtDeadLS, ArrayList ratios5,
			WriteToTextFile fileIR, FileMaxIrBinary fileIRb,
			SortedList shortReport, SortedList failedReport,
			SortedList ForcesAtGravityLs, SortedList ForcesAtDeadLs,
			SortedList LoadFactorsAtGivenLS, double aSIF, bool noCodeCheck)
		{
			// The forces at the gravity and dead-load steps are stored before the noCodeCheck
			// return, so later steps can reference them. SortedList.Add throws on a duplicate key,
			// so each member must appear only once per such step.
			if (ls == gravityLs)
			{
				ForcesAtGravityLs.Add(member.ObjectNumber, memforces);
			}
			if (ls == deadLs)
			{
				ForcesAtDeadLs.Add(member.ObjectNumber, memforces);
			}
			if (noCodeCheck)
			{
				return;
			}
			// This lookup assumes the member was registered in MemUpdates by PerformAiscCheck. A
			// member missing from MemUpdates gives null here.
			AiscMemberCCData memCC = (AiscMemberCCData)this.MemUpdates[member.ObjectNumber];

			// Scale factors for this member's own loads at the current step. They are used
			// together with the stored reference forces below.
			SortedList LoadSFofThisMemberAtGivenLS = DfEditMacro.GetMemberLoadSFs(memCC.MemberLoads,
				LoadFactorsAtGivenLS);

			// These stored forces are null unless the gravity and dead-load steps were processed
			// before the current step. GetLoadStepList and the record order are what make them
			// come first.
			Double12D ForcesAtGravityLS = (Double12D)ForcesAtGravityLs[member.ObjectNumber];
			SortedList LoadSFofThisMemberAtGravityLS = DfEditMacro.GetMemberLoadSFs(
				memCC.MemberLoads,
				LoadFactorsAtGravityLS);

			Double12D ForcesAtDeadLS = (Double12D)ForcesAtDeadLs[member.ObjectNumber];
			SortedList LoadSFofThisMemberAtDeadLS = DfEditMacro.GetMemberLoadSFs(memCC.MemberLoads,
				LoadFactorsAtDeadLS);

			// Gravity scale at the current step. GravitySFAtGravityLS and GravitySFAtDeadLS give
			// the same value for the two reference steps.
			double GSF = DfEditMacro.GetGravitySF(LoadFactorsAtGivenLS);
			Double12D curForces = memforces;
			ArrayList forces5 = new ArrayList();
			double memLength = member.GetMemberTrueLength();
			// Forces are always evaluated at the five fixed stations 0, 0.25, 0.5, 0.75 and 1.
			// This set is passed to every check point through GetCodeCheckResults, whatever number
			// of points the user chose.
			foreach (double r in ratios5)
			{
				Double12D mforces = FrmMemberCodeCheckAiscI.GetUnModifiedAndModifiedForces(
						ls, gravityLs, deadLs, factors, r, GSF, memLength,
						member.CanI.EndRelease, member.CanJ.EndRelease,
						memCC.RotMatrix, curForces, LoadSFofThisMemberAtGivenLS,
						memCC.GravityForces, memCC.MemberLoads,
						ForcesAtGravityLS, ForcesAtDeadLS, GravitySFAtGravityLS, GravitySFAtDeadLS,
						LoadSFofThisMemberAtGravityLS, LoadSFofThisMemberAtDeadLS, member.AngleInDegMSR);

				forces5.Add(mforces);
			}
			// The five-station forces are reused directly when the user chose 5 points. Any other
			// count evaluates forces again at the user's own ratios.
			ArrayList forces0 = forces5;
			if (ratios.Count != ratios5.Count)
			{  // the number of subdivision changed
				forces0 = new ArrayList();
				foreach (double r in ratios)
				{  // get new forces
					Double12D mforces = FrmMemberCodeCheckAiscI.GetUnModifiedAndModifiedForces(
						ls, gravityLs, deadLs, factors, r, GSF, memLength,
						member.CanI.EndRelease, member.CanJ.EndRelease,
						memCC.RotMatrix, curForces, LoadSFofThisMemberAtGivenLS,
						memCC.GravityForces, memCC.MemberLoads,
						ForcesAtGravityLS, ForcesAtDeadLS, GravitySFAtGravityLS, GravitySFAtDeadLS,
						LoadSFofThisMemberAtGravityLS, LoadSFofThisMemberAtDeadLS, member.AngleInDegMSR);
					forces0.Add(mforces);
				}
			}
			String fstr = member.Name + "\t" + ls.ToString() + "\t";
			ControlMemberUr urlr2i = new ControlMemberUr();
			ControlMemberUr urlr2j = new ControlMemberUr();
			DoubleString ds = null;
			int kk = 0;
			int len = forces0.Count;
			// The stations are split into an I-half and a J-half, and a middle station belongs to
			// both. Example: len 5 gives L=2 and R=2, so station 2 updates both halves. len 4
			// gives L=1 and R=2, so the halves do not overlap.
			int indexMaxLocL = (len - 1) / 2;
			int indexMaxLocR = len / 2;
			foreach (Double12D forces in forces0)
			{
				// Each station's check uses the EndJ part of its force set, while forces5 gives
				// the check the whole member's five-station picture.
				Sec6Forces bs = new Sec6Forces(forces.EndJ);
				SortedList codeCheckResults = GetCodeCheckResults(ccType, member,
					bs, memCC, ls, forces5, aSIF);
				if (codeCheckResults != null)
				{
					// HURmax holds the governing ratio, with its equation label in Comment. A
					// missing key gives null, and the station is then written as 0.0 without
					// updating either half.
					ds = (DoubleString)codeCheckResults["HURmax"];
				}
				else
				{
					// If one station fails to check, the rest of this member's stations at this
					// step are skipped, and the line written keeps only the values gathered so
					// far.
					ds = null;
					break;
				}
				if (ds != null)
				{
					fstr = fstr + FrmMemberCodeCheckAiscG.ToDisplayString(ds.Data) + "\t";
					if (kk <= indexMaxLocL)
					{
						// ratios[kk] is the user's position for this force set. When five points
						// are used, forces5 was computed at ratios5, and the two lists agree up to
						// rounding.
						urlr2i.Update(member.Name, ls, (double)ratios[kk], ds);
					}
					if (kk >= indexMaxLocR)
					{
						urlr2j.Update(member.Name, ls, (double)ratios[kk], ds);
					}
				}
				else
				{
					fstr += "0.0\t";
				}
				kk++;
			}
			ControlMemberUr urlr2 = null;
			// On a tie the I-end governs. The binary record keeps both end maxima, while the text
			// line shows only the governing equation.
			if (urlr2i.URS.Data >= urlr2j.URS.Data)
			{
				urlr2 = urlr2i;
			}
			else
			{
				urlr2 = urlr2j;
			}
			fstr = fstr + urlr2.URS.Comment;
			fileIR.WriteLine(fstr);
			fileIRb.Write(new MemberIr(member.Name, member.ObjectNumber, ls,
					new Float2D((float)urlr2i.URS.Data, (float)urlr2j.URS.Data)));
			// shortReport keeps one entry per member across all steps. Later steps are merged into
			// that entry by Update.
			ControlMemberUr prevUrlr2 = (ControlMemberUr)shortReport[member.ObjectNumber];
			if (prevUrlr2 == null)
			{
				shortReport.Add(member.ObjectNumber, urlr2);
			}
			else
			{
				prevUrlr2.Update(urlr2);
			}
			// A utilization ratio of 1.0 or more counts as failed, so exactly 1.0 is reported as a
			// failure.
			if (urlr2.URS.Data >= 1.0)
			{
				ControlMemberUr ur = (ControlMemberUr)failedReport[member.ObjectNumber];
				if (ur == null)
				{
					failedReport.Add(member.ObjectNumber, new ControlMemberUr(urlr2));
				}
				else
				{
					ur.Update(urlr2);
				}
			}
		}
		/// <summary>
		/// Builds the list of steps to read in an order where the gravity and dead-load steps come
		/// before the checked range. This lets their forces be stored first. Example: start 5, end
		/// 7, gravity 1, dead 2 gives [1, 2, 5, 6, 7]. A duplicate is skipped only when the two
		/// steps are equal and both lie below lsStart.
		/// </summary>
		public static ArrayList GetLoadStepList(int lsStart, int lsEnd1, int gravityLs, int deadLs)
		{
			// Reference steps are added only when they lie below lsStart. A gravity or dead step
			// at or above lsStart is read only if it also lies inside the range, and lsEnd1 below
			// lsStart adds no range steps.
			ArrayList nList = new ArrayList();
			if (gravityLs < lsStart)
			{
				nList.Add(gravityLs);
			}
			if ((deadLs < lsStart) && (deadLs != gravityLs))
			{
				nList.Add(deadLs);
			}
			for (int n = lsStart; n <= lsEnd1; n++)
			{
				nList.Add(n);
			}
			return nList;
		}
		// =========================================================
		private Boolean PerformAiscCheck(IList nList, int lsStart, int lsEnd0,
			int gravityLs, int deadLs, DfEditMacro em, String loadCasePath, Double3D factors,
			ArrayList ratios)
		{
			// Opens the inputs and the detailed report, saves the screen parameters, builds the
			// per-member data, walks the load steps from one of two sources, adds the
			// response-spectrum steps, and then writes the short and failed reports. It returns
			// false only when an input file or the detailed report cannot be opened.
			FileTimeHistory fileIerAll = null;
			// If SSModel.phd exists, the load case is read step by step through SeaPostFiles.
			// Otherwise the combined time-history file must exist and open, or the run ends with
			// false and no reports are written.
			if (!File.Exists(LoadCaseUtil.GetFullName("SSModel.phd")))
			{ // not a Macro-based load case
				fileIerAll = new FileTimeHistory(loadCasePath);
				if (!fileIerAll.IsInputFileExist())
				{
					return false;
				}
				if (fileIerAll.OpenFile() != true)
				{
					return false;
				}
			}
			WriteToTextFile fileIr = new WriteToTextFile(loadCasePath, "AiscCodeCheckMemIr.txt");
			if (fileIr.OpenFileToWrite(true) == null)
			{
				return false;
			}
			FileAisc14thEdConfiguration cf = new FileAisc14thEdConfiguration(this.ConfigFile);
			this.SetAllParameters(cf);
			// The current screen parameters are saved before the run, so the reports' header info
			// reflects what was used.
			cf.Save();
			double aSIF = cf.GetAllowableStressIncreaseFactor();
			// The load factors and gravity scales at the two reference steps are fixed for the
			// whole run and passed to every member check.
			SortedList lf1 = em.GetLoadTotalFactorsAtLoadStep(gravityLs);
			SortedList lf2 = em.GetLoadTotalFactorsAtLoadStep(deadLs);
			double GSF1 = DfEditMacro.GetGravitySF(lf1);
			double GSF2 = DfEditMacro.GetGravitySF(lf2);
			// Maps object number to member, and so also serves as the set of members to check.
			// Both this list and MemUpdates throw on a duplicate object number.
			SortedList buoyForces = new SortedList();
			MemUpdates = new System.Collections.SortedList();
			foreach (DrGenericMember m in nList)
			{
				// Each member's check data takes its overrides from DxMemberCC when present. A
				// checked global K then replaces the K factors and takes priority over any
				// per-member value.
				AiscMemberCCData gmcc1 = new AiscMemberCCData(m, 0);
				xGenericMemberCC amd = (xGenericMemberCC)DbScreen.DxMemberCC.Get(m.Name);
				if (amd != null)
				{
					gmcc1.SetBasic(amd);
				}
				if (this.chkGlobalK.Checked)
				{
					gmcc1.ResetKFactorTo(double.Parse(this.txtGlobalK.Text));
				}
				bool ckcase = true;
				// Gravity fixed-end forces are stored on the member data, with the can extra
				// weight ignored when IgnoreCanExtraWeight is 1.
				gmcc1.GravityForces = m.GetFixedEndLocalForcesFromGravity(this.editMacro.IgnoreCanExtraWeight == 1, ref ckcase);
				this.MemUpdates.Add(m.ObjectNumber, gmcc1);
				buoyForces.Add(m.ObjectNumber, m);
			}
			// Resets the member result status in DbScreen before any new result is written.
			DbScreen.IRDataStatusMember.SetDefault();
			fileIr.WriteLine("//AISC 2010 Code Check Summary Report (Creation Time=" + DateTime.Now.ToLocalTime() + ")");
			fileIr.WriteLine("1 = Version Number");
			cf.WriteHeaderInfoTo(fileIr);
			// maxLs is read again here from the analysis files, and not taken from maxLoadStep.
			int maxLs = ToSeaStar.GetMaxLoadStep1(this.LoadCasePath);
			// A negative last step means all steps, and maps to the last analysis step. A last
			// step above that number requests the response-spectrum steps maxLs+1 (positive) and
			// maxLs+2 (negative).
			if (lsEnd0 < 0)
			{ // convert to LS number from ALL
				lsEnd0 = maxLs;
			}
			// Example: maxLs 10 with lsEnd0 7 lowers maxLs to 7. With lsEnd0 12, maxLs stays 10
			// and the response steps 11 and 12 are requested.
			if (lsEnd0 < maxLs)
			{
				maxLs = lsEnd0;
			}
			if (lsEnd0 > maxLs)
			{
				fileIr.WriteLine("LS = " + (maxLs + 1) + " for positive member forces from RSA");
				fileIr.WriteLine("LS = " + (maxLs + 2) + " for negative member forces from RSA");
			}
			fileIr.WriteLine("//# Lc1 Lc2 Lc3 ...");
			// Writes the station count followed by the ratios on one line. Example: five stations
			// give "5 0 0.25 0.5 0.75 1 ".
			fileIr.Write(ratios.Count + " ");
			foreach (var r in ratios)
			{
				fileIr.Write(r + " ");
			}
			fileIr.WriteLine("");
			// The column header lists UR1 through URn, one column per station, and then Cntrl_Eq,
			// matching the lines built in PerformAiscCheckOnMember.
			fileIr.Write("//Member_Name\tLoad_Step");
			int kk = 0;
			foreach (var r in ratios)
			{
				kk++;
				fileIr.Write("\tUR" + kk);
			}
			fileIr.WriteLine("\tCntrl_Eq");

			// Binary result file pair. Each member and step gets one record holding the I-end and
			// J-end maxima.
			FileMaxIrBinary fileIRb = new FileMaxIrBinary(loadCasePath, "AiscCodeCheck.mem.irb", "AiscCodeCheck.mem.irc");
			fileIRb.OpenToWrite();
			int code = this.cmbCodeCheckType.SelectedIndex; // 0---ASD, 1-----LRFD
			SortedList newShortReport = new SortedList();
			SortedList failedMembers = new SortedList();
			ArrayList ratios5 = new ArrayList();
			ratios5.Add((double)0);
			ratios5.Add((double).25);
			ratios5.Add((double).5);
			ratios5.Add((double).75);
			ratios5.Add((double)1);
			// Filled at the gravity and dead-load steps, then read by later steps and by the
			// response-spectrum pass.
			SortedList ForcesListAtGravityLs = new SortedList();
			SortedList ForcesListAtDeadLs = new SortedList();
			SortedList lfCur = null;

			/* Start processing ... */
			Double12D elem = null;
			DrGenericMember member = null;
			// The total passed here is lsEnd0 - lsStart. The per-step path calls Next twice per
			// step, so the bar can run past this total.
			FrmStatusReport fst = new FrmStatusReport("Processing AISC Member Code Check ...", lsEnd0 - lsStart);
			if (fileIerAll != null)
			{
				// Only time-history files of type 'T' are walked. For any other type no record is
				// read, and only the response-spectrum pass can add results.
				if (fileIerAll.FileType == 'T')
				{
					// pseqno holds the step whose factors are in lfCur, so factors are fetched
					// once per step.
					int pseqno = -1;
					int curMaxStep = 0;
					while (fileIerAll.GetNextRecord())
					{
						int seqno = fileIerAll.SEQNO;
						// Classifies each record: 1 means inside the checked range [lsStart,
						// maxLs] and gets a full check; 0 means outside the range but at the
						// gravity or dead-load step, so only its forces are stored for later
						// steps; -1 means the record is skipped.
						int no_code_check = ((seqno >= lsStart) && (seqno <= maxLs)) ? 1 : -1;
						if (no_code_check == -1)
						{
							if ((seqno == gravityLs) || (seqno == deadLs))
							{
								no_code_check = 0;
							}
						}
						if (no_code_check >= 0)
						{
							// Load factors are fetched only from the dead-load step onward, and
							// only when the step number changes, because a time-history file holds
							// many member records per step. Records before the dead-load step keep
							// the previous lfCur, which may still be null.
							if (seqno >= deadLs)
							{
								if (pseqno != seqno)
								{
									lfCur = em.GetLoadTotalFactorsAtLoadStep(seqno);
									pseqno = seqno;
								}
							}
							elem = fileIerAll.GetCurrentForces();
							// Records for members not in the selected list give null here and are
							// skipped, since buoyForces holds only the members chosen for the
							// check.
							member = (DrGenericMember)buoyForces[fileIerAll.IMEM];
							if (member != null)
							{
								Double2D dubl = member.GetCrossSectionNetWaterPressureEndForces(
									this.HydroParam.WaterSurfaceElev, this.HydroParam.WeightDensity);
								// The net water-pressure end forces of the cross section are
								// removed from the axial terms at both ends (index 0 at end I,
								// index 6 at end J) before the check, so the checked axial force
								// excludes that end pressure.
								elem.Data[0] -= dubl.X;
								elem.Data[6] += dubl.Y;
								this.PerformAiscCheckOnMember(member, elem, seqno, gravityLs,
									deadLs, code, factors,
									ratios, lf1, lf2, GSF1, GSF2, ratios5, fileIr,
									fileIRb, newShortReport, failedMembers,
									ForcesListAtGravityLs, ForcesListAtDeadLs,
									lfCur, aSIF, no_code_check == 0);
							}
						}
						// The progress bar advances once per new, larger step number inside the
						// checked range. This relies on records arriving grouped in ascending step
						// order.
						if (curMaxStep < seqno)
						{
							curMaxStep = seqno;
							if ((curMaxStep >= lsStart) && (curMaxStep <= maxLs))
							{
								fst.Next();
							}
						}
					}
				}
				fileIerAll.CloseFile();
			}
			else
			{
				// Reads every selected member at each listed step. GetLoadStepList places the
				// reference steps first.
				ArrayList nList1 = FrmMemberCodeCheckAiscG.GetLoadStepList(
						lsStart, maxLs, gravityLs, deadLs);
				foreach (int n in nList1)
				{
					int no_code_check = ((n >= lsStart) && (n <= maxLs)) ? 1 : -1;
					if (no_code_check == -1)
					{
						if ((n == gravityLs) || (n == deadLs))
						{
							no_code_check = 0;
						}
					}
					// In this path lfCur is fetched for every step from the dead-load step on.
					// Earlier steps keep the previous value, which may be null.
					if (n >= deadLs)
					{
						lfCur = em.GetLoadTotalFactorsAtLoadStep(n);
					}
					fst.Next();

					foreach (int memNumber in buoyForces.GetKeyList())
					{
						// A null result means no forces were found for this member at this step,
						// and the member is skipped.
						elem = SeaPostFiles.GetBeam12EndForces(loadCasePath, n, memNumber);
						if (elem != null)
						{
							member = (DrGenericMember)buoyForces[memNumber];
							if (member != null)
							{
								Double2D dubl = member.GetCrossSectionNetWaterPressureEndForces(
										this.HydroParam.WaterSurfaceElev, this.HydroParam.WeightDensity);
								elem.Data[0] -= dubl.X;
								elem.Data[6] += dubl.Y;

								this.PerformAiscCheckOnMember(member, elem, n, gravityLs,
									deadLs, code, factors,
									ratios, lf1, lf2, GSF1, GSF2, ratios5, fileIr,
									fileIRb, newShortReport, failedMembers,
									ForcesListAtGravityLs, ForcesListAtDeadLs,
									lfCur, aSIF, no_code_check == 0);
							}
						}
					}
					fst.Next();
				}
			}

			/* RSM result processing */
			if ((maxLs < lsEnd0) && LoadCaseUtil.RsmForceFileExist(this.LoadCasePath))
			{
				// The response file gives one force set per member, and both the positive and the
				// negative steps start from it.
				FileRespForce respForce = new FileRespForce(this.LoadCasePath);
				int nLoadStepp = maxLs + 1;
				int nLoadStepm = maxLs + 2;
				// If only maxLs+1 was requested, the negative response step is dropped. A value of
				// 0 marks it as disabled.
				if (nLoadStepm > lsEnd0)
				{
					nLoadStepm = 0;
				}
				// Response-spectrum steps use the dead-load step's load factors, and each result
				// is added to the forces stored at the dead-load step.
				lfCur = em.GetLoadTotalFactorsAtLoadStep(deadLs);
				// Example: maxLs 10 with lsStart 12 skips the positive step 11, but still checks
				// the negative step 12 when lsEnd0 is 12.
				if (nLoadStepp >= lsStart)
				{  // positive response
					foreach (int memNumber in buoyForces.GetKeyList())
					{
						member = (DrGenericMember)buoyForces[memNumber];
						Double12D elem1 = respForce.GetForces(memNumber);
						Boolean noResult = true;
						if (elem1 != null)
						{
							// The forces are copied before the sign conversion so the
							// response-file data is not changed in place.
							elem1 = new Double12D(elem1);
							FileRespForce.ConvertForcesToSigns(elem1);
							if (member != null)
							{
								Double12D elem22 = (Double12D)ForcesListAtDeadLs[memNumber];
								if (elem22 != null)
								{
									elem1 = elem22 + elem1;
								}
								this.PerformAiscCheckOnMember(member, elem1, nLoadStepp, gravityLs,
										deadLs, code, factors,
										ratios, lf1, lf2, GSF1, GSF2, ratios5, fileIr,
										fileIRb, newShortReport, failedMembers,
										ForcesListAtGravityLs, ForcesListAtDeadLs,
										lfCur, aSIF, false);
								noResult = false;
							}
						}
						// A zero record is written for a member that has no response result. The
						// comment below explains why the binary file needs at least one entry.
						if (noResult)
						{ // need to write something, otherwise the file became empty. Advanced edit cannot continue
							fileIRb.Write(
								new MemberIr(member.Name, member.ObjectNumber,
										nLoadStepp, new Float2D()));
						}
					}
				}
				if (nLoadStepm > 0)
				{    // negative response
					foreach (int memNumber in  buoyForces.GetKeyList())
					{
						member = (DrGenericMember)buoyForces[memNumber];
						Double12D elem1 = respForce.GetForces(memNumber);
						Boolean noResult = true;
						if (elem1 != null)
						{
							elem1 = new Double12D(elem1);
							FileRespForce.ConvertForcesToSigns(elem1);
							if (member != null)
							{
								Double12D elem22 = (Double12D)ForcesListAtDeadLs[memNumber];
								// The negative step is taken as the mirror image of the positive
								// response, then added to the dead-load forces.
								elem1.Multiply(-1); // convert to negative load step we assume forces will be symetric 
								if (elem22 != null)
								{
									elem1.Add(elem22);
								}
								this.PerformAiscCheckOnMember(member, elem1, nLoadStepm, gravityLs,
										deadLs, code, factors,
										ratios, lf1, lf2, GSF1, GSF2, ratios5, fileIr,
										fileIRb, newShortReport, failedMembers,
										ForcesListAtGravityLs, ForcesListAtDeadLs,
										lfCur, aSIF, false);
								noResult = false;
							}
						}
						if (noResult)
						{ // need to write something, otherwise the file became empty. Advanced edit cannot continue
							fileIRb.Write(
								new MemberIr(member.Name, member.ObjectNumber,
										nLoadStepm, new Float2D()));
						}
					}
				}
			}
			// Both detailed files are closed before the summaries are written from the collected
			// lists.
			fst.Exit();
			fileIr.CloseFileToWrite();
			fileIRb.CloseToWrite();

			// Update summary report file
			WriteToTextFile fileUrr = new WriteToTextFile(loadCasePath, "AiscCodeCheckMemIrShort.txt");
			fileUrr.OpenFileToWriteAlways();
			fileUrr.WriteLine("//Version=0 AISC 2010 Code Check Short Report (Creation Time="
					+ DateTime.Now.ToLocalTime() + ")");
			cf.WriteHeaderInfoTo(fileUrr);
			fileUrr.WriteLine("//Member_Name\tLoad_Step\tLoc_Ratio\tURmax\tCntrl_Eq");
			// Entries come out in ascending object-number order, because SortedList keeps its keys
			// sorted.
			foreach (int num in newShortReport.GetKeyList())
			{
				((ControlMemberUr)newShortReport[num]).Write(fileUrr);
			}
			fileUrr.CloseFileToWrite();
			WriteToTextFile failedUrr = new WriteToTextFile(loadCasePath, "AiscCodeCheckMemIrFailed.txt");
			failedUrr.OpenFileToWriteAlways();
			failedUrr.WriteLine("//Version=0 AISC 2010 Code Check Report for Failed Members (Creation Time="
					+ DateTime.Now.ToLocalTime() + ")");
			cf.WriteHeaderInfoTo(failedUrr);
			failedUrr.WriteLine("//Member_Name\tLoad_Step\tLoc_Ratio\tURmax\tCntrl_Eq");
			// The failed report writes the short-report entry for each failed key, so it shows the
			// member's overall governing result rather than the failedMembers copy.
			foreach (int num in failedMembers.GetKeyList())
			{
				((ControlMemberUr)newShortReport[num]).Write(failedUrr);
			}
			failedUrr.CloseFileToWrite();
			return true;
		}

		/**
		 * remove the pressures applied by water-pressure-core on exposed end surface
		 * @param forces
		 * @param loadStep
		 * @param ratio2I
		 * @param buoyancySF
		 * @param member
		 */
		private void RemoveEndPressureForces(Double12D forces, int loadStep,
				double ratio2I, double buoyancySF, DrGenericMember member)
		{
			// No correction applies when the load step is 0 or below, when the buoyancy scale is
			// zero, when there is no water depth, or when the point is at or above the water
			// surface.
			if (loadStep <= 0 || buoyancySF == 0)
			{
				return;
			}
			if (this.HydroParam.WaterDepth <= 0)
			{
				return;
			}
			double z1 = this.HydroParam.WaterSurfaceElev;
			double z = member.GetLocationToIEnd(ratio2I).Z;
			if (z1 <= z)
			{
				return;
			}
			double f = member.GetCrossSectionNetWaterPressureForceAt(z,
					this.HydroParam.WaterSurfaceElev, this.HydroParam.WeightDensity);
			if (f == 0)
			{
				return;
			}
			// Example: a pressure force f of 2.0 with buoyancySF 0.5 adds 1.0 to both index 0 and
			// index 6.
			f *= buoyancySF;
			forces.Data[0] += f;
			forces.Data[6] += f;
		}

		private static SortedList GetCodeCheckResults(int ccType,
				DrGenericMember member, Sec6Forces mForces, AiscMemberCCData memCC,
				int loadStep, ArrayList forces5,
				double aSIF)
		{
			// Any failure in the check is reported to the user and turned into null. The caller
			// then stops checking this member's stations at this step.
			try
			{
				// Collects the section, material, length and K data from memCC and passes them to
				// processCDEFGH. cbf is passed by reference, and its new value is dropped when
				// this method returns.
				double lb = memCC.GetLb();
				double lv = memCC.GetLv();
				double cbf = memCC.CbF1d1;
				double l2rMax = memCC.GetL2rMax();
				return FrmMemberCodeCheckAiscI.processCDEFGH(ccType, mForces, loadStep, forces5,
						memCC.YoungsModulus,
						memCC.Fy, memCC.GetFu(), lb, lv, memCC.SecAISC1,
						memCC.ScWebFlexure.X, memCC.ScFlangeFlexure.X, memCC.ScComp,
						memCC.Ag, memCC.GetAe(),
						memCC.KLr22x, memCC.KLr33y, memCC.Kvy, memCC.Kvx,
						memCC.TbNoReduction, aSIF, ref cbf, l2rMax, null, null);
			}
			catch (Exception e)
			{
				MessageUtil.BadData("Cannot process the member code check.\r\n" 
					+ e.Message + e.StackTrace);
			}
			return null;
		}

		private void btnApply_Click(System.Object sender, System.EventArgs e)
		{
			// btnApply is also the CancelButton, so pressing Escape reaches this close as well.
			this.Close();
		}

		private void btnDetailedReport_Click(System.Object sender, System.EventArgs e)
		{
			// Opens the detailed report written by the last run, found by joining the load case
			// name and the file name with "/".
			ProjectUtil.EditFile(LoadCaseUtil.GetLoadCaseFullName() + "/AiscCodeCheckMemIr.txt");
		}

		/// <summary>
		/// Sets the same six values for each load type as btnResetFactors_Click_1.
		/// </summary>
		private void btnResetFactors_Click(System.Object sender, System.EventArgs e)
		{
			DialogResult dr = MessageUtil.Confirmation("Do you really want to reset the load amplication factors");
			if (!dr.Equals(DialogResult.Yes))
			{
				return;
			}
			// Indexes follow the designer item order of cmbLoadType: 0 for 1.0 x LRFD, 1 for 1.6 x
			// ASD and 2 for 1.0 x ASD. The Load handler does not replace these items.
			if (this.cmbLoadType.SelectedIndex == 0)
			{ // for typical steady state load
				this.txtGravityLfLRFD.Text = "1.0";
				this.txtDeadLfLRFD.Text = "1.0";
				this.txtLiveLfLRFD.Text = "1.0";
				this.txtGravityLfASD.Text = "0.833";
				this.txtDeadLfASD.Text = "0.833";
				this.txtLiveLfASD.Text = "0.625";
			}
			else if (this.cmbLoadType.SelectedIndex == 1)
			{ // for wave load
				this.txtGravityLfLRFD.Text = "0.75";
				this.txtDeadLfLRFD.Text = "0.75";
				this.txtLiveLfLRFD.Text = "1.0";
				// Gravity uses 0.626 while dead load uses 0.625. This differs from the pattern of
				// the other rows.
				this.txtGravityLfASD.Text = "0.626";
				this.txtDeadLfASD.Text = "0.625";
				this.txtLiveLfASD.Text = "0.625";
			}
			else if (this.cmbLoadType.SelectedIndex == 2)
			{ // for wave load
				this.txtGravityLfLRFD.Text = "1.2";
				this.txtDeadLfLRFD.Text = "1.2";
				this.txtLiveLfLRFD.Text = "1.6";
				this.txtGravityLfASD.Text = "1.0";
				this.txtDeadLfASD.Text = "1.0";
				this.txtLiveLfASD.Text = "1.0";
			}
		}

		private void btnShortReport_Click(System.Object sender, System.EventArgs e)
		{
			ProjectUtil.EditFile(LoadCaseUtil.GetLoadCaseFullName() + "/AiscCodeCheckMemIrShort.txt");
		}

		private void btnFail_Click(System.Object sender, System.EventArgs e)
		{
			ProjectUtil.EditFile(LoadCaseUtil.GetLoadCaseFullName() + "/AiscCodeCheckMemIrFailed.txt");
		}

		/// <summary>
		/// The dialog gets the current screen values on a new configuration object, which is not
		/// saved. Show is modeless, so this form stays usable while it is open.
		/// </summary>
		private void btnIndividual_Click(System.Object sender, System.EventArgs e)
		{
			FileAisc14thEdConfiguration cf = new FileAisc14thEdConfiguration(this.ConfigFile);
			this.SetAllParameters(cf);
			Form c = new FrmMemberCodeCheckAiscI(this, cf, this.editMacro, null, this.HydroParam);
			c.Show();
		}

		private void btnResetFactors_Click_1(object sender, EventArgs e)
		{
			// Asks first, because all six factor boxes are overwritten at once and any unsaved
			// entries are lost.
			DialogResult dr = MessageUtil.Confirmation("Do you really want to reset the load amplication factors");
			if (!dr.Equals(DialogResult.Yes))
			{
				return;
			}
			// Same index mapping as in btnResetFactors_Click: 0 for 1.0 x LRFD, 1 for 1.6 x ASD
			// and 2 for 1.0 x ASD. Any other index leaves the boxes unchanged.
			if (this.cmbLoadType.SelectedIndex == 0)
			{ // for typical steady state load
				this.txtGravityLfLRFD.Text = "1.0";
				this.txtDeadLfLRFD.Text = "1.0";
				this.txtLiveLfLRFD.Text = "1.0";
				this.txtGravityLfASD.Text = "0.833";
				this.txtDeadLfASD.Text = "0.833";
				this.txtLiveLfASD.Text = "0.625";
			}
			else if (this.cmbLoadType.SelectedIndex == 1)
			{ // for wave load
				this.txtGravityLfLRFD.Text = "0.75";
				this.txtDeadLfLRFD.Text = "0.75";
				this.txtLiveLfLRFD.Text = "1.0";
				this.txtGravityLfASD.Text = "0.626";
				this.txtDeadLfASD.Text = "0.625";
				this.txtLiveLfASD.Text = "0.625";
			}
			else if (this.cmbLoadType.SelectedIndex == 2)
			{ // for wave load
				this.txtGravityLfLRFD.Text = "1.2";
				this.txtDeadLfLRFD.Text = "1.2";
				this.txtLiveLfLRFD.Text = "1.6";
				this.txtGravityLfASD.Text = "1.0";
				this.txtDeadLfASD.Text = "1.0";
				this.txtLiveLfASD.Text = "1.0";
			}
		}

		private void btnOverride_Click(object sender, EventArgs e)
		{
			// Edits the override table that PerformAiscCheck reads through
			// DbScreen.DxMemberCC.Get, so changes apply to the next run.
			Form f = new FrmDxGenericMemberCC(DbScreen.DxMemberCC, null);
			f.ShowDialog();
		}

		private void cmbSelected_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Also runs when the Load handler selects index 0 and when SetFactorsToScreen restores
			// the saved option.
			this.SpecialNote(this.cmbSelected.SelectedIndex);
		}
		/// <summary>
		/// Index 2 is the plain tubular option, whose members have no AISC section.
		/// </summary>
		private void SpecialNote(int type)
		{
			this.lblNote.Text = "";
			if (type == 2)
			{ // regular tubulars
				this.lblNote.Text = "Regular tubular members are with a section simply defined by its outside diameter and wall thickness. "
						+ "They are not specified explicitly as a round HSS AISC section.";
			}
			else
			{
				// Any other index, including -1, shows the list of implemented section shapes.
				this.lblNote.Text = "AISC 2010 Code Check is implmented for members with I-shape, channel, rectangular HSS, round HSS, solid rectangular, and PGD sections only.";
			}
		}

		private void btnAppSecs_Click(object sender, EventArgs e)
		{
			// Indexes 0 and 1 append each implemented type label followed by ", ". Indexes 3 and 4
			// are reachable only when ApplicationSections supplies more than three items.
			int n = this.cmbSelected.SelectedIndex;
			String str = "";
			if (n == 2) // regular tubulars has no AISC sections
			{
				str += "Applicable Only for Selected Regular Tubular Members";
			}
			else
			{
				str += "Applicable Section Types: ";
				if (n == 0 || n == 1)
				{
					foreach (int ss in Aisc14Util.CurrentAiscImplementedTypes)
					{
						str += SecAISC.GetTypeLabel(ss) + ", ";
					}
				}
				else
				{
					if (n == 3 || n == 4)
					{
						str += " and Regular Tubular Member Type.";
					}
				}
			}
			MessageBox.Show(str);
		}
	}
}
