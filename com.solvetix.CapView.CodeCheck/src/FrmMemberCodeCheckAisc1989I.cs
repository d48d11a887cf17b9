/*
 * Runs an allowable-stress steel code check for one linear beam member at a chosen analysis load
 * step, and shows forces, stresses, allowables and interaction ratios on six tabs. On load the
 * form sets the step limits, fills the member list, appends units to the labels and then applies
 * the saved factors. Picking a member loads its properties and section, and caches the analysis
 * data at the gravity and dead-load steps in shared fields. SetForces combines the analysis forces
 * with member loads at a location ratio, amplifies them in pieces with the gravity, dead and live
 * factors, and fills the Forces tab. ProcessCodeCheck reads those boxes back, so hand edits drive
 * the stresses, allowables and ratios it displays. Other buttons tabulate forces along the member,
 * plot the largest ratio at evenly spaced points, or export one check to a text file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// Summary description for FrmMemberCodeCheckAisc1989.
	/// </summary>
	public class FrmMemberCodeCheckAisc1989I : FrmIndividualCodeCheck
	{
		private System.Windows.Forms.Button btnApply;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ComboBox cmbMember;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox textBox12;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox txtKFactor33;
		private System.Windows.Forms.TextBox txtKFactor22;
		private System.Windows.Forms.TextBox txtUnbracedL33;
		private System.Windows.Forms.TextBox txtUnbraceL22;
		private System.Windows.Forms.TabPage tabProperties;
		private System.Windows.Forms.TabPage tabForces;
		private System.Windows.Forms.TabPage tabParameters;
		private System.Windows.Forms.Label lblMomentZ;
		private System.Windows.Forms.Label lblMomentY;
		private System.Windows.Forms.Label lblTorsion;
		private System.Windows.Forms.Label lblShearZF;
		private System.Windows.Forms.Label lblShearYF;
		private System.Windows.Forms.Label lblAxialF;
		private System.Windows.Forms.Label lblHoopStress;
		private System.Windows.Forms.NumericUpDown nudLoadStep;
		private System.Windows.Forms.Label lblLoadStep;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.TextBox txtLengthM;
		private System.Windows.Forms.TextBox txtYoungsM;
		private System.Windows.Forms.TabControl tabIR;
		private System.Windows.Forms.Label lblYoungM;
		private System.Windows.Forms.Label lblFy;
		private System.Windows.Forms.Label lblLength;
		private System.Windows.Forms.Label lblCb;
		private System.Windows.Forms.Label lblFbx;
		private System.Windows.Forms.Button btnMember;
		private System.Windows.Forms.TextBox txtTimeStep;
		private System.Windows.Forms.Label lblUnbracedL;
		private System.Windows.Forms.TextBox txtMoment33M;
		private System.Windows.Forms.TextBox txtMoment22M;
		private System.Windows.Forms.TextBox txtCb;
		private System.Windows.Forms.TextBox txtFbxA;
		private System.Windows.Forms.TextBox txtFy;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox txtAxialM;
		private System.Windows.Forms.TextBox txtShear2M;
		private System.Windows.Forms.TextBox txtShear3M;
		private System.Windows.Forms.TextBox txtTorsionM;
		private System.Windows.Forms.TabPage tabBCD;
		private System.Windows.Forms.TextBox txtFt;
		private System.Windows.Forms.Label lblFtA;
		private ComboBox cmbLoadType;
		private NumericUpDown nudLsDeadLoad;
		private Label label6;
		private ComboBox cmbSecType;
		private Label label4;
		private ComboBox cmbAiscId;
		private Button btnAISCID;

		private TextBox txtFaA;
		private Label lblFaA;
		private TextBox txtCc;
		private Label label33;
		private GroupBox groupBox6;
		private GroupBox groupBox5;
		/// <summary>
		/// Name of the member to preselect when the form loads; null means the first member in the
		/// sorted list is chosen instead.
		/// </summary>
		private string MemName = null;
		private Button btnResetForces;
		private TextBox txtLocRatio2I;
		private Label label20;
		private Label label40;
		private Label lblForces;
		private TextBox txtAxialL;
		private TextBox txtShear2L;
		private TextBox txtShear3L;
		private TextBox txtTorsionL;
		private TextBox txtMoment33L;
		private TextBox txtMoment22L;
		private NumericUpDown nudLsGravity;
		private Label label44;
		private Label label43;
		private Label label42;
		private TextBox txtGravityLfASD;
		private Label lblASDFactors;
		private TextBox txtLiveLfASD;
		private TextBox txtDeadLfASD;
		private GroupBox groupBox3;
		private Button btnSaveFactors;
		/// <summary>
		/// Source of the saved steps, factors, K override and point count that SetFactorsToScreen
		/// shows. btnSaveFactors writes screen values through a new configuration built from it.
		/// </summary>
		protected FileAiscCodeCheckConfiguration ConfigFile;

		private GroupBox groupBox7;
		private Label label8;
		private Button btnResetFactors;
		private TextBox txtFex1;
		private Label label13;
		private Button btnForcesMod;
		private Button btnForcesUM;
		private Label lblFby;
		private TextBox txtFbyA;
		private Label lblFbxCntl;
		private GroupBox groupBox9;
		private GroupBox groupBox10;
		private TextBox txtfbxFbx;
		private Label label24;
		private TextBox txtUCH1d2;
		private Label label23;
		private TextBox txtUCH1d1;
		private Label label21;
		private TextBox txtUCmax;
		private Label lblUR;
		private TextBox txtKv;
		private Label label30;
		private TextBox txtCv;
		private Label label29;
		private Label lblFvyACntl;
		private TextBox txtFvyA;
		private Label lblFvyA;
		private GroupBox groupBox13;
		private GroupBox groupBox12;
		private GroupBox groupBox14;
		private GroupBox groupBox15;
		private ComboBox cmbWebCompr;
		private Label lblWebCompr;
		private ComboBox cmbFlangeCompr;
		private Label lblFlangeCompr;
		private GroupBox groupBox17;
		private CheckBox chkGlobalK;
		private TextBox txtGlobalK;
		private Button btnURMember;
		private TabPage tabE;
		private GroupBox groupBox18;
		private TextBox txtBbt;
		private Label lblBbt;
		private TextBox txtBhtw;
		private Label lblBhtw;
		private TextBox txtkc;
		private Label lblEFy;
		private Label lblFaCntl;
		private GroupBox groupBox21;
		private TabPage tabH;
		private TextBox txtfaFa;
		private Label label45;
		private TextBox txtfbyFby;
		private Label label31;
		private TextBox txtUCH1d3;
		private Label label41;
		private TextBox txtUCfvx;
		private GroupBox grpH3;
		private TextBox txtUCH2d1;
		private Label label47;
		private GroupBox grpF2;
		private TextBox txtLc;
		private TextBox txtLb;
		private Label lblLc;
		private Label lblLb;
		private Label label61;
		private TextBox txtMaxLS;
		private Button btnOverride;
		private GroupBox groupBox8;
		private Label lblURComment;

		private NumericUpDown nudNOPoints;
		private Label label2;
		private Label label9;
		private TextBox txtAllowable;
		private GroupBox groupBox19;
		private Label label17;
		private Label lblFcrE4;
		private TextBox txtFey1;
		private Label lblFtCntl;
		private Label lblFbyCntl;
		private TextBox txtrT;
		private Label lblrT;
		private GroupBox groupBox2;
		private GroupBox grpLoadStresses;
		private Label label15;
		private Label label25;
		private TextBox txtfvy;
		private TextBox txtfvx;
		private TextBox txttv;
		private Label label28;
		private Label label7;
		private Label label22;
		private TextBox txtfby;
		private TextBox txtfbx;
		private TextBox txtfa;
		private Label label32;
		private Label label34;
		private TextBox txtUCfvy;
		private Label lblCmy;
		private Label lblCmx;
		private TextBox txtCmy;
		private TextBox txtCmx;
		private Button btnDataExport;
		private TextBox txtFvxA;
		private Label lblFvxA;
		private Label lblFvxACntl;

		private TextBox txtAxialL0;
		private TextBox txtAxialM0;
		private Label label5;
		private TextBox txtfaFt;
		private Label label10;
		private TextBox txtSectionAngle;
		private Label label62;
		private Label label36;
		private TextBox txtMyj;
		private TextBox txtMyi;
		private Label label16;
		private TextBox txtMxj;
		private TextBox txtMxi;
		private Label label3;
		private Label label1;
		private TextBox txtQa;
		private Label label14;
		private TextBox txtQs;
		private Label label12;

		/// <summary>
		/// Member currently being checked, set by SetMember through GetMember. Most methods return
		/// early while it is null, and the step caches below are only filled once it is set.
		/// </summary>
		private DrGenericMember member = null;
		/// <summary>
		/// Member loads of the current member, reloaded by GetMember. Every force combination uses
		/// them, together with scale factors that are derived from them for each step.
		/// </summary>
		private ArrayList MemberLoads = new ArrayList();

		/// <summary>
		/// Step whose forces were last written to the Forces tab. It starts at -1, so the first
		/// SetForcesWhenNeeded call with any valid step reloads.
		/// </summary>
		private int previousLoadStep = -1;
		/// <summary>
		/// Opened on load only when both the response-spectrum indicator file and its force file
		/// exist; it stays null otherwise.
		/// </summary>
		private FileRespForce RespForceFile = null;
		/// <summary>
		/// The next four fields cache the load factors, analysis forces, member-load scale factors
		/// and gravity scale at the gravity step. SetGravityLoadStep refreshes them, and each force
		/// combination reads them as its baseline.
		/// </summary>
		SortedList LoadFactorsAtGravityLS = null;
		Double12D MemSeaStarForcesAtGravityLS = null;
		SortedList MemberLoadSFsAtGravityLS = null;
		double GravitySFAtGravityLS = 0;
		/// <summary>
		/// The next four fields hold the same data at the dead-load step, refreshed by
		/// SetDeadLoadStep. For the two response-spectrum steps, the dead-load forces are also
		/// added to the step's own forces.
		/// </summary>
		SortedList LoadFactorsAtDeadLS = null;
		Double12D MemSeaStarForcesAtDeadLS = null;
		SortedList MemberLoadSFsAtDeadLS = null;
		double GravitySFAtDeadLS = 0;
		/// <summary>
		/// Fixed-end gravity forces of the current member, computed once in SetMemberProperties and
		/// passed to every force combination at every step and ratio.
		/// </summary>
		Double12D GravityForces = new Double12D();
		/// <summary>
		/// Cached section used for the check. GetSection reassigns it, and the KL/r, section-type
		/// and export code read it directly, so it must be refreshed before those run.
		/// </summary>
		SecAISC SecAISC1 = new SecAISC();

		/// <summary>
		/// The base form receives the parent and the edit macro. InitializeComponent must run
		/// before the name and configuration are stored, because the load handler later reads the
		/// controls it creates.
		/// </summary>
		public FrmMemberCodeCheckAisc1989I(Form parent, FileAiscCodeCheckConfiguration cf, DfEditMacro em, string memName)
			: base(parent, em)
		{
			// Creates and lays out every control. No data is loaded until the Load event.
			InitializeComponent();
			MemName = memName;
			ConfigFile = cf;
		}


		/// <summary>
		/// Releases designer components when disposing, then lets the base form release the rest.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.textBox12 = new System.Windows.Forms.TextBox();
			this.lblLoadStep = new System.Windows.Forms.Label();
			this.lblHoopStress = new System.Windows.Forms.Label();
			this.tabIR = new System.Windows.Forms.TabControl();
			this.tabParameters = new System.Windows.Forms.TabPage();
			this.label9 = new System.Windows.Forms.Label();
			this.txtAllowable = new System.Windows.Forms.TextBox();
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
			this.lblASDFactors = new System.Windows.Forms.Label();
			this.txtLiveLfASD = new System.Windows.Forms.TextBox();
			this.txtDeadLfASD = new System.Windows.Forms.TextBox();
			this.label44 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.nudLsGravity = new System.Windows.Forms.NumericUpDown();
			this.nudLsDeadLoad = new System.Windows.Forms.NumericUpDown();
			this.tabProperties = new System.Windows.Forms.TabPage();
			this.btnOverride = new System.Windows.Forms.Button();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.txtLengthM = new System.Windows.Forms.TextBox();
			this.lblLength = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.txtKFactor33 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtKFactor22 = new System.Windows.Forms.TextBox();
			this.txtUnbracedL33 = new System.Windows.Forms.TextBox();
			this.lblUnbracedL = new System.Windows.Forms.Label();
			this.txtUnbraceL22 = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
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
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.txtMyj = new System.Windows.Forms.TextBox();
			this.txtMyi = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.txtMxj = new System.Windows.Forms.TextBox();
			this.txtMxi = new System.Windows.Forms.TextBox();
			this.txtSectionAngle = new System.Windows.Forms.TextBox();
			this.label62 = new System.Windows.Forms.Label();
			this.txtAxialL0 = new System.Windows.Forms.TextBox();
			this.txtAxialM0 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.lblCmy = new System.Windows.Forms.Label();
			this.btnForcesMod = new System.Windows.Forms.Button();
			this.txtCmy = new System.Windows.Forms.TextBox();
			this.lblCmx = new System.Windows.Forms.Label();
			this.btnForcesUM = new System.Windows.Forms.Button();
			this.label40 = new System.Windows.Forms.Label();
			this.lblForces = new System.Windows.Forms.Label();
			this.txtAxialL = new System.Windows.Forms.TextBox();
			this.txtCmx = new System.Windows.Forms.TextBox();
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
			this.tabE = new System.Windows.Forms.TabPage();
			this.grpLoadStresses = new System.Windows.Forms.GroupBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.txtfvy = new System.Windows.Forms.TextBox();
			this.txtfvx = new System.Windows.Forms.TextBox();
			this.txttv = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.txtfby = new System.Windows.Forms.TextBox();
			this.txtfbx = new System.Windows.Forms.TextBox();
			this.txtfa = new System.Windows.Forms.TextBox();
			this.label32 = new System.Windows.Forms.Label();
			this.groupBox21 = new System.Windows.Forms.GroupBox();
			this.txtFvxA = new System.Windows.Forms.TextBox();
			this.lblFvxA = new System.Windows.Forms.Label();
			this.lblFvxACntl = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.txtFvyA = new System.Windows.Forms.TextBox();
			this.lblFvyA = new System.Windows.Forms.Label();
			this.lblFvyACntl = new System.Windows.Forms.Label();
			this.txtCv = new System.Windows.Forms.TextBox();
			this.label30 = new System.Windows.Forms.Label();
			this.txtKv = new System.Windows.Forms.TextBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.lblFcrE4 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.txtFey1 = new System.Windows.Forms.TextBox();
			this.txtCc = new System.Windows.Forms.TextBox();
			this.txtFex1 = new System.Windows.Forms.TextBox();
			this.lblFaCntl = new System.Windows.Forms.Label();
			this.txtFaA = new System.Windows.Forms.TextBox();
			this.lblFaA = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.lblFtCntl = new System.Windows.Forms.Label();
			this.txtFt = new System.Windows.Forms.TextBox();
			this.lblFtA = new System.Windows.Forms.Label();
			this.tabBCD = new System.Windows.Forms.TabPage();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.lblFbyCntl = new System.Windows.Forms.Label();
			this.grpF2 = new System.Windows.Forms.GroupBox();
			this.txtrT = new System.Windows.Forms.TextBox();
			this.lblrT = new System.Windows.Forms.Label();
			this.txtLc = new System.Windows.Forms.TextBox();
			this.txtLb = new System.Windows.Forms.TextBox();
			this.lblLc = new System.Windows.Forms.Label();
			this.lblLb = new System.Windows.Forms.Label();
			this.txtCb = new System.Windows.Forms.TextBox();
			this.lblCb = new System.Windows.Forms.Label();
			this.txtFbyA = new System.Windows.Forms.TextBox();
			this.lblFbxCntl = new System.Windows.Forms.Label();
			this.lblFby = new System.Windows.Forms.Label();
			this.txtFbxA = new System.Windows.Forms.TextBox();
			this.lblFbx = new System.Windows.Forms.Label();
			this.groupBox18 = new System.Windows.Forms.GroupBox();
			this.txtkc = new System.Windows.Forms.TextBox();
			this.lblEFy = new System.Windows.Forms.Label();
			this.txtBhtw = new System.Windows.Forms.TextBox();
			this.lblBhtw = new System.Windows.Forms.Label();
			this.txtBbt = new System.Windows.Forms.TextBox();
			this.lblBbt = new System.Windows.Forms.Label();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.txtQa = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.txtQs = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.cmbFlangeCompr = new System.Windows.Forms.ComboBox();
			this.lblFlangeCompr = new System.Windows.Forms.Label();
			this.cmbWebCompr = new System.Windows.Forms.ComboBox();
			this.lblWebCompr = new System.Windows.Forms.Label();
			this.tabH = new System.Windows.Forms.TabPage();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.btnDataExport = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label21 = new System.Windows.Forms.Label();
			this.txtUCH1d1 = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.txtUCH1d2 = new System.Windows.Forms.TextBox();
			this.txtfaFa = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.txtfbxFbx = new System.Windows.Forms.TextBox();
			this.txtfbyFby = new System.Windows.Forms.TextBox();
			this.label41 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.txtUCH1d3 = new System.Windows.Forms.TextBox();
			this.groupBox19 = new System.Windows.Forms.GroupBox();
			this.label34 = new System.Windows.Forms.Label();
			this.txtUCfvy = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.txtUCfvx = new System.Windows.Forms.TextBox();
			this.lblURComment = new System.Windows.Forms.Label();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.nudNOPoints = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.btnURMember = new System.Windows.Forms.Button();
			this.grpH3 = new System.Windows.Forms.GroupBox();
			this.txtfaFt = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txtUCH2d1 = new System.Windows.Forms.TextBox();
			this.label47 = new System.Windows.Forms.Label();
			this.txtUCmax = new System.Windows.Forms.TextBox();
			this.lblUR = new System.Windows.Forms.Label();
			this.cmbMember = new System.Windows.Forms.ComboBox();
			this.btnMember = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.nudLoadStep = new System.Windows.Forms.NumericUpDown();
			this.label39 = new System.Windows.Forms.Label();
			this.label61 = new System.Windows.Forms.Label();
			this.txtMaxLS = new System.Windows.Forms.TextBox();
			this.tabIR.SuspendLayout();
			this.tabParameters.SuspendLayout();
			this.groupBox17.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLsGravity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLsDeadLoad)).BeginInit();
			this.tabProperties.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.tabForces.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabE.SuspendLayout();
			this.grpLoadStresses.SuspendLayout();
			this.groupBox21.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.tabBCD.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.grpF2.SuspendLayout();
			this.groupBox18.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.tabH.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox19.SuspendLayout();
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
			// tabIR
			// 
			this.tabIR.Controls.Add(this.tabParameters);
			this.tabIR.Controls.Add(this.tabProperties);
			this.tabIR.Controls.Add(this.tabForces);
			this.tabIR.Controls.Add(this.tabE);
			this.tabIR.Controls.Add(this.tabBCD);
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
			this.tabParameters.Controls.Add(this.label9);
			this.tabParameters.Controls.Add(this.txtAllowable);
			this.tabParameters.Controls.Add(this.groupBox17);
			this.tabParameters.Controls.Add(this.btnSaveFactors);
			this.tabParameters.Controls.Add(this.groupBox3);
			this.tabParameters.Location = new System.Drawing.Point(4, 22);
			this.tabParameters.Name = "tabParameters";
			this.tabParameters.Size = new System.Drawing.Size(566, 453);
			this.tabParameters.TabIndex = 2;
			this.tabParameters.Text = "Global Factors";
			this.tabParameters.UseVisualStyleBackColor = true;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(14, 31);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(208, 23);
			this.label9.TabIndex = 136;
			this.label9.Text = "Allowable Stress Increase Factor(ASIF)";
			// 
			// txtAllowable
			// 
			this.txtAllowable.Location = new System.Drawing.Point(230, 31);
			this.txtAllowable.Name = "txtAllowable";
			this.txtAllowable.Size = new System.Drawing.Size(128, 20);
			this.txtAllowable.TabIndex = 135;
			this.txtAllowable.Text = "1.00";
			this.txtAllowable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// groupBox17
			// 
			this.groupBox17.Controls.Add(this.txtGlobalK);
			this.groupBox17.Controls.Add(this.chkGlobalK);
			this.groupBox17.Location = new System.Drawing.Point(5, 318);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Size = new System.Drawing.Size(554, 65);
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
			this.groupBox3.Controls.Add(this.txtGravityLfASD);
			this.groupBox3.Controls.Add(this.lblASDFactors);
			this.groupBox3.Controls.Add(this.txtLiveLfASD);
			this.groupBox3.Controls.Add(this.txtDeadLfASD);
			this.groupBox3.Controls.Add(this.label44);
			this.groupBox3.Controls.Add(this.label43);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.label42);
			this.groupBox3.Controls.Add(this.nudLsGravity);
			this.groupBox3.Controls.Add(this.nudLsDeadLoad);
			this.groupBox3.Location = new System.Drawing.Point(5, 83);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(554, 209);
			this.groupBox3.TabIndex = 131;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Analysis Response Amplification Factors";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.btnResetFactors);
			this.groupBox7.Controls.Add(this.cmbLoadType);
			this.groupBox7.Controls.Add(this.label8);
			this.groupBox7.Location = new System.Drawing.Point(12, 120);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(537, 74);
			this.groupBox7.TabIndex = 127;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Reset above Factors according to Intended Load Type in SeaStar Analysis";
			// 
			// btnResetFactors
			// 
			this.btnResetFactors.Location = new System.Drawing.Point(434, 36);
			this.btnResetFactors.Name = "btnResetFactors";
			this.btnResetFactors.Size = new System.Drawing.Size(90, 24);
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
            "1.6 x ASD Load combinations",
            "1.0 x ASD Load combinations"});
			this.cmbLoadType.Location = new System.Drawing.Point(211, 38);
			this.cmbLoadType.Name = "cmbLoadType";
			this.cmbLoadType.Size = new System.Drawing.Size(204, 21);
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
			// txtGravityLfASD
			// 
			this.txtGravityLfASD.Location = new System.Drawing.Point(223, 90);
			this.txtGravityLfASD.Name = "txtGravityLfASD";
			this.txtGravityLfASD.Size = new System.Drawing.Size(84, 20);
			this.txtGravityLfASD.TabIndex = 125;
			this.txtGravityLfASD.Text = "0.833";
			this.txtGravityLfASD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblASDFactors
			// 
			this.lblASDFactors.Location = new System.Drawing.Point(8, 93);
			this.lblASDFactors.Name = "lblASDFactors";
			this.lblASDFactors.Size = new System.Drawing.Size(203, 16);
			this.lblASDFactors.TabIndex = 124;
			this.lblASDFactors.Text = "Factors for ASD Check";
			this.lblASDFactors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtLiveLfASD
			// 
			this.txtLiveLfASD.Location = new System.Drawing.Point(453, 91);
			this.txtLiveLfASD.Name = "txtLiveLfASD";
			this.txtLiveLfASD.Size = new System.Drawing.Size(84, 20);
			this.txtLiveLfASD.TabIndex = 123;
			this.txtLiveLfASD.Text = "0.625";
			this.txtLiveLfASD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtDeadLfASD
			// 
			this.txtDeadLfASD.Location = new System.Drawing.Point(344, 90);
			this.txtDeadLfASD.Name = "txtDeadLfASD";
			this.txtDeadLfASD.Size = new System.Drawing.Size(83, 20);
			this.txtDeadLfASD.TabIndex = 122;
			this.txtDeadLfASD.Text = "0.833";
			this.txtDeadLfASD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label44
			// 
			this.label44.Location = new System.Drawing.Point(453, 26);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(84, 16);
			this.label44.TabIndex = 114;
			this.label44.Text = "Live Load";
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label43
			// 
			this.label43.Location = new System.Drawing.Point(342, 26);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(83, 16);
			this.label43.TabIndex = 113;
			this.label43.Text = "Dead Load";
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(10, 55);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(200, 23);
			this.label6.TabIndex = 93;
			this.label6.Text = "Load Step # for Specified Load";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label42
			// 
			this.label42.Location = new System.Drawing.Point(211, 26);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(112, 16);
			this.label42.TabIndex = 112;
			this.label42.Text = "Gravity/Buoyancy";
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// nudLsGravity
			// 
			this.nudLsGravity.Location = new System.Drawing.Point(223, 58);
			this.nudLsGravity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
			this.nudLsGravity.Name = "nudLsGravity";
			this.nudLsGravity.Size = new System.Drawing.Size(84, 20);
			this.nudLsGravity.TabIndex = 108;
			this.nudLsGravity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudLsGravity.ValueChanged += new System.EventHandler(this.nudLsGravity_ValueChanged);
			// 
			// nudLsDeadLoad
			// 
			this.nudLsDeadLoad.Location = new System.Drawing.Point(344, 58);
			this.nudLsDeadLoad.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
			this.nudLsDeadLoad.Name = "nudLsDeadLoad";
			this.nudLsDeadLoad.Size = new System.Drawing.Size(83, 20);
			this.nudLsDeadLoad.TabIndex = 92;
			this.nudLsDeadLoad.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudLsDeadLoad.ValueChanged += new System.EventHandler(this.nudLsDeadLoad_ValueChanged);
			// 
			// tabProperties
			// 
			this.tabProperties.Controls.Add(this.btnOverride);
			this.tabProperties.Controls.Add(this.groupBox14);
			this.tabProperties.Controls.Add(this.groupBox13);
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
			this.btnOverride.Location = new System.Drawing.Point(7, 392);
			this.btnOverride.Name = "btnOverride";
			this.btnOverride.Size = new System.Drawing.Size(550, 22);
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
			this.groupBox14.Size = new System.Drawing.Size(559, 164);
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
			this.groupBox4.Size = new System.Drawing.Size(536, 101);
			this.groupBox4.TabIndex = 14;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Lateral Support Properties";
			// 
			// txtKFactor33
			// 
			this.txtKFactor33.Location = new System.Drawing.Point(359, 70);
			this.txtKFactor33.Name = "txtKFactor33";
			this.txtKFactor33.Size = new System.Drawing.Size(128, 20);
			this.txtKFactor33.TabIndex = 20;
			this.txtKFactor33.Text = "0.0";
			this.txtKFactor33.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(52, 74);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(80, 15);
			this.label11.TabIndex = 19;
			this.label11.Text = "K Factor";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtKFactor22
			// 
			this.txtKFactor22.Location = new System.Drawing.Point(198, 70);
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
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.cmbSecType);
			this.groupBox13.Controls.Add(this.label4);
			this.groupBox13.Controls.Add(this.btnAISCID);
			this.groupBox13.Controls.Add(this.cmbAiscId);
			this.groupBox13.Location = new System.Drawing.Point(7, 283);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(552, 71);
			this.groupBox13.TabIndex = 93;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "Section Properties";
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
			this.groupBox12.Location = new System.Drawing.Point(8, 195);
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
			this.txtTimeStep.Location = new System.Drawing.Point(187, 12);
			this.txtTimeStep.Name = "txtTimeStep";
			this.txtTimeStep.ReadOnly = true;
			this.txtTimeStep.Size = new System.Drawing.Size(104, 20);
			this.txtTimeStep.TabIndex = 95;
			this.txtTimeStep.Text = "0.0";
			this.txtTimeStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(15, 12);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(154, 16);
			this.label27.TabIndex = 94;
			this.label27.Text = "Analysis Step Time (sec)";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label36);
			this.groupBox1.Controls.Add(this.txtMyj);
			this.groupBox1.Controls.Add(this.txtMyi);
			this.groupBox1.Controls.Add(this.label16);
			this.groupBox1.Controls.Add(this.txtMxj);
			this.groupBox1.Controls.Add(this.txtMxi);
			this.groupBox1.Controls.Add(this.txtSectionAngle);
			this.groupBox1.Controls.Add(this.label62);
			this.groupBox1.Controls.Add(this.txtAxialL0);
			this.groupBox1.Controls.Add(this.txtAxialM0);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.lblCmy);
			this.groupBox1.Controls.Add(this.btnForcesMod);
			this.groupBox1.Controls.Add(this.txtCmy);
			this.groupBox1.Controls.Add(this.lblCmx);
			this.groupBox1.Controls.Add(this.btnForcesUM);
			this.groupBox1.Controls.Add(this.label40);
			this.groupBox1.Controls.Add(this.lblForces);
			this.groupBox1.Controls.Add(this.txtAxialL);
			this.groupBox1.Controls.Add(this.txtCmx);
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
			this.groupBox1.Location = new System.Drawing.Point(8, 36);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(538, 416);
			this.groupBox1.TabIndex = 88;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Forces";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(117, 328);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(39, 16);
			this.label3.TabIndex = 180;
			this.label3.Text = "(My =";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(117, 304);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(39, 16);
			this.label1.TabIndex = 179;
			this.label1.Text = "(Mx =";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(367, 328);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(10, 15);
			this.label36.TabIndex = 178;
			this.label36.Text = ")";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMyj
			// 
			this.txtMyj.Location = new System.Drawing.Point(263, 328);
			this.txtMyj.Name = "txtMyj";
			this.txtMyj.Size = new System.Drawing.Size(100, 20);
			this.txtMyj.TabIndex = 175;
			this.txtMyj.Text = "0.0";
			this.txtMyj.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtMyi
			// 
			this.txtMyi.Location = new System.Drawing.Point(158, 328);
			this.txtMyi.Name = "txtMyi";
			this.txtMyi.Size = new System.Drawing.Size(100, 20);
			this.txtMyi.TabIndex = 174;
			this.txtMyi.Text = "0.0";
			this.txtMyi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(368, 302);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(10, 16);
			this.label16.TabIndex = 173;
			this.label16.Text = ")";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMxj
			// 
			this.txtMxj.Location = new System.Drawing.Point(263, 302);
			this.txtMxj.Name = "txtMxj";
			this.txtMxj.Size = new System.Drawing.Size(100, 20);
			this.txtMxj.TabIndex = 170;
			this.txtMxj.Text = "0.0";
			this.txtMxj.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtMxi
			// 
			this.txtMxi.Location = new System.Drawing.Point(159, 303);
			this.txtMxi.Name = "txtMxi";
			this.txtMxi.Size = new System.Drawing.Size(100, 20);
			this.txtMxi.TabIndex = 169;
			this.txtMxi.Text = "0.0";
			this.txtMxi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtSectionAngle
			// 
			this.txtSectionAngle.Location = new System.Drawing.Point(379, 355);
			this.txtSectionAngle.Name = "txtSectionAngle";
			this.txtSectionAngle.ReadOnly = true;
			this.txtSectionAngle.Size = new System.Drawing.Size(101, 20);
			this.txtSectionAngle.TabIndex = 168;
			this.txtSectionAngle.Text = "0.0";
			this.txtSectionAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label62
			// 
			this.label62.Location = new System.Drawing.Point(6, 355);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(356, 17);
			this.label62.TabIndex = 167;
			this.label62.Text = "*Note: Forces are rotated by Section Rotation Angle (deg)";
			this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtAxialL0
			// 
			this.txtAxialL0.Location = new System.Drawing.Point(379, 116);
			this.txtAxialL0.Name = "txtAxialL0";
			this.txtAxialL0.Size = new System.Drawing.Size(100, 20);
			this.txtAxialL0.TabIndex = 166;
			this.txtAxialL0.Text = "0.0";
			this.txtAxialL0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtAxialM0
			// 
			this.txtAxialM0.Location = new System.Drawing.Point(265, 116);
			this.txtAxialM0.Name = "txtAxialM0";
			this.txtAxialM0.Size = new System.Drawing.Size(100, 20);
			this.txtAxialM0.TabIndex = 165;
			this.txtAxialM0.Text = "0.0";
			this.txtAxialM0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(7, 118);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(240, 16);
			this.label5.TabIndex = 164;
			this.label5.Text = "CAP Axial Force (+Tension; -Compression)";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCmy
			// 
			this.lblCmy.Location = new System.Drawing.Point(8, 328);
			this.lblCmy.Name = "lblCmy";
			this.lblCmy.Size = new System.Drawing.Size(110, 16);
			this.lblCmy.TabIndex = 162;
			this.lblCmy.Text = "Cmy (D)";
			this.lblCmy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnForcesMod
			// 
			this.btnForcesMod.Location = new System.Drawing.Point(379, 381);
			this.btnForcesMod.Name = "btnForcesMod";
			this.btnForcesMod.Size = new System.Drawing.Size(101, 26);
			this.btnForcesMod.TabIndex = 103;
			this.btnForcesMod.Text = "To Table";
			this.btnForcesMod.UseVisualStyleBackColor = true;
			this.btnForcesMod.Click += new System.EventHandler(this.btnForcesMod_Click);
			// 
			// txtCmy
			// 
			this.txtCmy.Location = new System.Drawing.Point(379, 328);
			this.txtCmy.Name = "txtCmy";
			this.txtCmy.Size = new System.Drawing.Size(101, 20);
			this.txtCmy.TabIndex = 163;
			this.txtCmy.Text = "1.0";
			this.txtCmy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblCmx
			// 
			this.lblCmx.Location = new System.Drawing.Point(8, 303);
			this.lblCmx.Name = "lblCmx";
			this.lblCmx.Size = new System.Drawing.Size(110, 16);
			this.lblCmx.TabIndex = 160;
			this.lblCmx.Text = "Cmx (D)";
			this.lblCmx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnForcesUM
			// 
			this.btnForcesUM.Location = new System.Drawing.Point(265, 381);
			this.btnForcesUM.Name = "btnForcesUM";
			this.btnForcesUM.Size = new System.Drawing.Size(99, 26);
			this.btnForcesUM.TabIndex = 102;
			this.btnForcesUM.Text = "To Table";
			this.btnForcesUM.UseVisualStyleBackColor = true;
			this.btnForcesUM.Click += new System.EventHandler(this.btnForcesUM_Click);
			// 
			// label40
			// 
			this.label40.Location = new System.Drawing.Point(266, 47);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(99, 31);
			this.label40.TabIndex = 101;
			this.label40.Text = "Unmodified Analysis Forces";
			this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblForces
			// 
			this.lblForces.Location = new System.Drawing.Point(380, 47);
			this.lblForces.Name = "lblForces";
			this.lblForces.Size = new System.Drawing.Size(99, 31);
			this.lblForces.TabIndex = 93;
			this.lblForces.Text = "Forces for ? Check";
			this.lblForces.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtAxialL
			// 
			this.txtAxialL.Location = new System.Drawing.Point(380, 87);
			this.txtAxialL.Name = "txtAxialL";
			this.txtAxialL.Size = new System.Drawing.Size(100, 20);
			this.txtAxialL.TabIndex = 43;
			this.txtAxialL.Text = "0.0";
			this.txtAxialL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtCmx
			// 
			this.txtCmx.Location = new System.Drawing.Point(380, 302);
			this.txtCmx.Name = "txtCmx";
			this.txtCmx.Size = new System.Drawing.Size(99, 20);
			this.txtCmx.TabIndex = 161;
			this.txtCmx.Text = "1.0";
			this.txtCmx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtShear2L
			// 
			this.txtShear2L.Location = new System.Drawing.Point(379, 150);
			this.txtShear2L.Name = "txtShear2L";
			this.txtShear2L.Size = new System.Drawing.Size(100, 20);
			this.txtShear2L.TabIndex = 42;
			this.txtShear2L.Text = "0.0";
			this.txtShear2L.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtShear3L
			// 
			this.txtShear3L.Location = new System.Drawing.Point(380, 179);
			this.txtShear3L.Name = "txtShear3L";
			this.txtShear3L.Size = new System.Drawing.Size(100, 20);
			this.txtShear3L.TabIndex = 41;
			this.txtShear3L.Text = "0.0";
			this.txtShear3L.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtTorsionL
			// 
			this.txtTorsionL.Location = new System.Drawing.Point(379, 209);
			this.txtTorsionL.Name = "txtTorsionL";
			this.txtTorsionL.Size = new System.Drawing.Size(100, 20);
			this.txtTorsionL.TabIndex = 40;
			this.txtTorsionL.Text = "0.0";
			this.txtTorsionL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtMoment33L
			// 
			this.txtMoment33L.Location = new System.Drawing.Point(379, 273);
			this.txtMoment33L.Name = "txtMoment33L";
			this.txtMoment33L.Size = new System.Drawing.Size(100, 20);
			this.txtMoment33L.TabIndex = 39;
			this.txtMoment33L.Text = "0.0";
			this.txtMoment33L.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtMoment22L
			// 
			this.txtMoment22L.Location = new System.Drawing.Point(379, 241);
			this.txtMoment22L.Name = "txtMoment22L";
			this.txtMoment22L.Size = new System.Drawing.Size(100, 20);
			this.txtMoment22L.TabIndex = 38;
			this.txtMoment22L.Text = "0.0";
			this.txtMoment22L.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnResetForces
			// 
			this.btnResetForces.Location = new System.Drawing.Point(388, 15);
			this.btnResetForces.Name = "btnResetForces";
			this.btnResetForces.Size = new System.Drawing.Size(89, 26);
			this.btnResetForces.TabIndex = 37;
			this.btnResetForces.Text = "Reset Forces";
			this.btnResetForces.UseVisualStyleBackColor = true;
			this.btnResetForces.Click += new System.EventHandler(this.btnResetForces_Click);
			// 
			// txtLocRatio2I
			// 
			this.txtLocRatio2I.Location = new System.Drawing.Point(273, 18);
			this.txtLocRatio2I.Name = "txtLocRatio2I";
			this.txtLocRatio2I.Size = new System.Drawing.Size(89, 20);
			this.txtLocRatio2I.TabIndex = 36;
			this.txtLocRatio2I.Text = "0.0";
			this.txtLocRatio2I.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(8, 18);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(241, 17);
			this.label20.TabIndex = 35;
			this.label20.Text = "Location Ratio to I End (0 for I, 1 for J)";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtAxialM
			// 
			this.txtAxialM.Location = new System.Drawing.Point(266, 87);
			this.txtAxialM.Name = "txtAxialM";
			this.txtAxialM.Size = new System.Drawing.Size(100, 20);
			this.txtAxialM.TabIndex = 34;
			this.txtAxialM.Text = "0.0";
			this.txtAxialM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtShear2M
			// 
			this.txtShear2M.Location = new System.Drawing.Point(265, 150);
			this.txtShear2M.Name = "txtShear2M";
			this.txtShear2M.Size = new System.Drawing.Size(100, 20);
			this.txtShear2M.TabIndex = 33;
			this.txtShear2M.Text = "0.0";
			this.txtShear2M.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtShear3M
			// 
			this.txtShear3M.Location = new System.Drawing.Point(266, 179);
			this.txtShear3M.Name = "txtShear3M";
			this.txtShear3M.Size = new System.Drawing.Size(100, 20);
			this.txtShear3M.TabIndex = 32;
			this.txtShear3M.Text = "0.0";
			this.txtShear3M.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtTorsionM
			// 
			this.txtTorsionM.Location = new System.Drawing.Point(265, 209);
			this.txtTorsionM.Name = "txtTorsionM";
			this.txtTorsionM.Size = new System.Drawing.Size(100, 20);
			this.txtTorsionM.TabIndex = 31;
			this.txtTorsionM.Text = "0.0";
			this.txtTorsionM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtMoment33M
			// 
			this.txtMoment33M.Location = new System.Drawing.Point(265, 273);
			this.txtMoment33M.Name = "txtMoment33M";
			this.txtMoment33M.Size = new System.Drawing.Size(100, 20);
			this.txtMoment33M.TabIndex = 27;
			this.txtMoment33M.Text = "0.0";
			this.txtMoment33M.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtMoment22M
			// 
			this.txtMoment22M.Location = new System.Drawing.Point(265, 241);
			this.txtMoment22M.Name = "txtMoment22M";
			this.txtMoment22M.Size = new System.Drawing.Size(100, 20);
			this.txtMoment22M.TabIndex = 26;
			this.txtMoment22M.Text = "0.0";
			this.txtMoment22M.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMomentZ
			// 
			this.lblMomentZ.Location = new System.Drawing.Point(8, 276);
			this.lblMomentZ.Name = "lblMomentZ";
			this.lblMomentZ.Size = new System.Drawing.Size(226, 15);
			this.lblMomentZ.TabIndex = 20;
			this.lblMomentZ.Text = "Mry or M33 (";
			this.lblMomentZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMomentY
			// 
			this.lblMomentY.Location = new System.Drawing.Point(8, 244);
			this.lblMomentY.Name = "lblMomentY";
			this.lblMomentY.Size = new System.Drawing.Size(214, 15);
			this.lblMomentY.TabIndex = 17;
			this.lblMomentY.Text = "Mrx or M22 (";
			this.lblMomentY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTorsion
			// 
			this.lblTorsion.Location = new System.Drawing.Point(8, 211);
			this.lblTorsion.Name = "lblTorsion";
			this.lblTorsion.Size = new System.Drawing.Size(214, 15);
			this.lblTorsion.TabIndex = 14;
			this.lblTorsion.Text = "Torsion (";
			this.lblTorsion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblShearZF
			// 
			this.lblShearZF.Location = new System.Drawing.Point(8, 180);
			this.lblShearZF.Name = "lblShearZF";
			this.lblShearZF.Size = new System.Drawing.Size(226, 17);
			this.lblShearZF.TabIndex = 11;
			this.lblShearZF.Text = "Shear Vy (V3) Force (";
			this.lblShearZF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblShearYF
			// 
			this.lblShearYF.Location = new System.Drawing.Point(8, 151);
			this.lblShearYF.Name = "lblShearYF";
			this.lblShearYF.Size = new System.Drawing.Size(226, 16);
			this.lblShearYF.TabIndex = 8;
			this.lblShearYF.Text = "Shear Vx (V2) Force (";
			this.lblShearYF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAxialF
			// 
			this.lblAxialF.Location = new System.Drawing.Point(8, 88);
			this.lblAxialF.Name = "lblAxialF";
			this.lblAxialF.Size = new System.Drawing.Size(226, 17);
			this.lblAxialF.TabIndex = 5;
			this.lblAxialF.Text = "Pr (after pressure removed) (";
			this.lblAxialF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabE
			// 
			this.tabE.Controls.Add(this.grpLoadStresses);
			this.tabE.Controls.Add(this.groupBox21);
			this.tabE.Controls.Add(this.groupBox5);
			this.tabE.Controls.Add(this.groupBox6);
			this.tabE.Location = new System.Drawing.Point(4, 22);
			this.tabE.Name = "tabE";
			this.tabE.Size = new System.Drawing.Size(566, 453);
			this.tabE.TabIndex = 7;
			this.tabE.Text = "Allowable";
			this.tabE.UseVisualStyleBackColor = true;
			// 
			// grpLoadStresses
			// 
			this.grpLoadStresses.Controls.Add(this.label15);
			this.grpLoadStresses.Controls.Add(this.label25);
			this.grpLoadStresses.Controls.Add(this.txtfvy);
			this.grpLoadStresses.Controls.Add(this.txtfvx);
			this.grpLoadStresses.Controls.Add(this.txttv);
			this.grpLoadStresses.Controls.Add(this.label28);
			this.grpLoadStresses.Controls.Add(this.label7);
			this.grpLoadStresses.Controls.Add(this.label22);
			this.grpLoadStresses.Controls.Add(this.txtfby);
			this.grpLoadStresses.Controls.Add(this.txtfbx);
			this.grpLoadStresses.Controls.Add(this.txtfa);
			this.grpLoadStresses.Controls.Add(this.label32);
			this.grpLoadStresses.Location = new System.Drawing.Point(10, 15);
			this.grpLoadStresses.Name = "grpLoadStresses";
			this.grpLoadStresses.Size = new System.Drawing.Size(545, 116);
			this.grpLoadStresses.TabIndex = 147;
			this.grpLoadStresses.TabStop = false;
			this.grpLoadStresses.Text = "Loading Stresses (";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(288, 85);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(120, 16);
			this.label15.TabIndex = 158;
			this.label15.Text = "fvy";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(16, 87);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(120, 15);
			this.label25.TabIndex = 156;
			this.label25.Text = "fvx";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtfvy
			// 
			this.txtfvy.Location = new System.Drawing.Point(446, 83);
			this.txtfvy.Name = "txtfvy";
			this.txtfvy.ReadOnly = true;
			this.txtfvy.Size = new System.Drawing.Size(87, 20);
			this.txtfvy.TabIndex = 159;
			this.txtfvy.Text = "1.0";
			this.txtfvy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtfvx
			// 
			this.txtfvx.Location = new System.Drawing.Point(173, 85);
			this.txtfvx.Name = "txtfvx";
			this.txtfvx.ReadOnly = true;
			this.txtfvx.Size = new System.Drawing.Size(88, 20);
			this.txtfvx.TabIndex = 157;
			this.txtfvx.Text = "1.0";
			this.txtfvx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txttv
			// 
			this.txttv.Location = new System.Drawing.Point(446, 20);
			this.txttv.Name = "txttv";
			this.txttv.ReadOnly = true;
			this.txttv.Size = new System.Drawing.Size(87, 20);
			this.txttv.TabIndex = 155;
			this.txttv.Text = "1.0";
			this.txttv.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(287, 22);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(136, 15);
			this.label28.TabIndex = 154;
			this.label28.Text = "tv";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(288, 54);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(120, 15);
			this.label7.TabIndex = 152;
			this.label7.Text = "fby";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(15, 55);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(120, 16);
			this.label22.TabIndex = 150;
			this.label22.Text = "fbx";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtfby
			// 
			this.txtfby.Location = new System.Drawing.Point(446, 52);
			this.txtfby.Name = "txtfby";
			this.txtfby.ReadOnly = true;
			this.txtfby.Size = new System.Drawing.Size(87, 20);
			this.txtfby.TabIndex = 153;
			this.txtfby.Text = "1.0";
			this.txtfby.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtfbx
			// 
			this.txtfbx.Location = new System.Drawing.Point(172, 54);
			this.txtfbx.Name = "txtfbx";
			this.txtfbx.ReadOnly = true;
			this.txtfbx.Size = new System.Drawing.Size(88, 20);
			this.txtfbx.TabIndex = 151;
			this.txtfbx.Text = "1.0";
			this.txtfbx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtfa
			// 
			this.txtfa.Location = new System.Drawing.Point(172, 23);
			this.txtfa.Name = "txtfa";
			this.txtfa.ReadOnly = true;
			this.txtfa.Size = new System.Drawing.Size(88, 20);
			this.txtfa.TabIndex = 132;
			this.txtfa.Text = "1.0";
			this.txtfa.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(14, 25);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(136, 16);
			this.label32.TabIndex = 131;
			this.label32.Text = "fa";
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox21
			// 
			this.groupBox21.Controls.Add(this.txtFvxA);
			this.groupBox21.Controls.Add(this.lblFvxA);
			this.groupBox21.Controls.Add(this.lblFvxACntl);
			this.groupBox21.Controls.Add(this.label29);
			this.groupBox21.Controls.Add(this.txtFvyA);
			this.groupBox21.Controls.Add(this.lblFvyA);
			this.groupBox21.Controls.Add(this.lblFvyACntl);
			this.groupBox21.Controls.Add(this.txtCv);
			this.groupBox21.Controls.Add(this.label30);
			this.groupBox21.Controls.Add(this.txtKv);
			this.groupBox21.Location = new System.Drawing.Point(10, 332);
			this.groupBox21.Name = "groupBox21";
			this.groupBox21.Size = new System.Drawing.Size(545, 113);
			this.groupBox21.TabIndex = 135;
			this.groupBox21.TabStop = false;
			this.groupBox21.Text = "Section F4 Allowable in Shear";
			// 
			// txtFvxA
			// 
			this.txtFvxA.Location = new System.Drawing.Point(173, 24);
			this.txtFvxA.Name = "txtFvxA";
			this.txtFvxA.ReadOnly = true;
			this.txtFvxA.Size = new System.Drawing.Size(88, 20);
			this.txtFvxA.TabIndex = 137;
			this.txtFvxA.Text = "0.0";
			this.txtFvxA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblFvxA
			// 
			this.lblFvxA.Location = new System.Drawing.Point(12, 24);
			this.lblFvxA.Name = "lblFvxA";
			this.lblFvxA.Size = new System.Drawing.Size(131, 16);
			this.lblFvxA.TabIndex = 136;
			this.lblFvxA.Text = "Fvx (";
			this.lblFvxA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFvxACntl
			// 
			this.lblFvxACntl.Location = new System.Drawing.Point(289, 25);
			this.lblFvxACntl.Name = "lblFvxACntl";
			this.lblFvxACntl.Size = new System.Drawing.Size(237, 16);
			this.lblFvxACntl.TabIndex = 135;
			this.lblFvxACntl.Text = "Controlling Eqn = F4-1";
			this.lblFvxACntl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(289, 81);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(120, 15);
			this.label29.TabIndex = 125;
			this.label29.Text = "Cv";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFvyA
			// 
			this.txtFvyA.Location = new System.Drawing.Point(173, 52);
			this.txtFvyA.Name = "txtFvyA";
			this.txtFvyA.ReadOnly = true;
			this.txtFvyA.Size = new System.Drawing.Size(88, 20);
			this.txtFvyA.TabIndex = 134;
			this.txtFvyA.Text = "0.0";
			this.txtFvyA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblFvyA
			// 
			this.lblFvyA.Location = new System.Drawing.Point(12, 52);
			this.lblFvyA.Name = "lblFvyA";
			this.lblFvyA.Size = new System.Drawing.Size(131, 16);
			this.lblFvyA.TabIndex = 133;
			this.lblFvyA.Text = "Fvy (";
			this.lblFvyA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFvyACntl
			// 
			this.lblFvyACntl.Location = new System.Drawing.Point(289, 53);
			this.lblFvyACntl.Name = "lblFvyACntl";
			this.lblFvyACntl.Size = new System.Drawing.Size(237, 15);
			this.lblFvyACntl.TabIndex = 121;
			this.lblFvyACntl.Text = "Controlling Eqn = F4-1";
			this.lblFvyACntl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtCv
			// 
			this.txtCv.Location = new System.Drawing.Point(438, 77);
			this.txtCv.Name = "txtCv";
			this.txtCv.ReadOnly = true;
			this.txtCv.Size = new System.Drawing.Size(88, 20);
			this.txtCv.TabIndex = 126;
			this.txtCv.Text = "0.0";
			this.txtCv.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(12, 81);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(120, 16);
			this.label30.TabIndex = 127;
			this.label30.Text = "Kv";
			this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtKv
			// 
			this.txtKv.Location = new System.Drawing.Point(173, 80);
			this.txtKv.Name = "txtKv";
			this.txtKv.Size = new System.Drawing.Size(88, 20);
			this.txtKv.TabIndex = 128;
			this.txtKv.Text = "5.0";
			this.txtKv.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.lblFcrE4);
			this.groupBox5.Controls.Add(this.label33);
			this.groupBox5.Controls.Add(this.label13);
			this.groupBox5.Controls.Add(this.txtFey1);
			this.groupBox5.Controls.Add(this.txtCc);
			this.groupBox5.Controls.Add(this.txtFex1);
			this.groupBox5.Controls.Add(this.lblFaCntl);
			this.groupBox5.Controls.Add(this.txtFaA);
			this.groupBox5.Controls.Add(this.lblFaA);
			this.groupBox5.Location = new System.Drawing.Point(10, 194);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(545, 115);
			this.groupBox5.TabIndex = 145;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Chapter E Allowable in Compression";
			// 
			// lblFcrE4
			// 
			this.lblFcrE4.Location = new System.Drawing.Point(15, 88);
			this.lblFcrE4.Name = "lblFcrE4";
			this.lblFcrE4.Size = new System.Drawing.Size(120, 16);
			this.lblFcrE4.TabIndex = 152;
			this.lblFcrE4.Text = "F\'ey (E2-2)";
			this.lblFcrE4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(287, 57);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(120, 16);
			this.label33.TabIndex = 135;
			this.label33.Text = "Cc (E2-1)";
			this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(15, 55);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(120, 16);
			this.label13.TabIndex = 150;
			this.label13.Text = "F\'ex (E2-2)";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFey1
			// 
			this.txtFey1.Location = new System.Drawing.Point(172, 87);
			this.txtFey1.Name = "txtFey1";
			this.txtFey1.ReadOnly = true;
			this.txtFey1.Size = new System.Drawing.Size(88, 20);
			this.txtFey1.TabIndex = 153;
			this.txtFey1.Text = "1.0";
			this.txtFey1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtCc
			// 
			this.txtCc.Location = new System.Drawing.Point(442, 55);
			this.txtCc.Name = "txtCc";
			this.txtCc.ReadOnly = true;
			this.txtCc.Size = new System.Drawing.Size(88, 20);
			this.txtCc.TabIndex = 136;
			this.txtCc.Text = "1.0";
			this.txtCc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtFex1
			// 
			this.txtFex1.Location = new System.Drawing.Point(172, 54);
			this.txtFex1.Name = "txtFex1";
			this.txtFex1.ReadOnly = true;
			this.txtFex1.Size = new System.Drawing.Size(88, 20);
			this.txtFex1.TabIndex = 151;
			this.txtFex1.Text = "1.0";
			this.txtFex1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblFaCntl
			// 
			this.lblFaCntl.Location = new System.Drawing.Point(287, 24);
			this.lblFaCntl.Name = "lblFaCntl";
			this.lblFaCntl.Size = new System.Drawing.Size(243, 17);
			this.lblFaCntl.TabIndex = 156;
			this.lblFaCntl.Text = "Controlling Eqn =";
			this.lblFaCntl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFaA
			// 
			this.txtFaA.Location = new System.Drawing.Point(172, 23);
			this.txtFaA.Name = "txtFaA";
			this.txtFaA.ReadOnly = true;
			this.txtFaA.Size = new System.Drawing.Size(88, 20);
			this.txtFaA.TabIndex = 132;
			this.txtFaA.Text = "1.0";
			this.txtFaA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblFaA
			// 
			this.lblFaA.Location = new System.Drawing.Point(14, 25);
			this.lblFaA.Name = "lblFaA";
			this.lblFaA.Size = new System.Drawing.Size(136, 16);
			this.lblFaA.TabIndex = 131;
			this.lblFaA.Text = "Fa (";
			this.lblFaA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.lblFtCntl);
			this.groupBox6.Controls.Add(this.txtFt);
			this.groupBox6.Controls.Add(this.lblFtA);
			this.groupBox6.Location = new System.Drawing.Point(10, 138);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(545, 53);
			this.groupBox6.TabIndex = 146;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Chapter D Allowable in Tension";
			// 
			// lblFtCntl
			// 
			this.lblFtCntl.Location = new System.Drawing.Point(287, 23);
			this.lblFtCntl.Name = "lblFtCntl";
			this.lblFtCntl.Size = new System.Drawing.Size(246, 16);
			this.lblFtCntl.TabIndex = 158;
			this.lblFtCntl.Text = "Controlling Eqn =";
			this.lblFtCntl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFt
			// 
			this.txtFt.Location = new System.Drawing.Point(172, 23);
			this.txtFt.Name = "txtFt";
			this.txtFt.ReadOnly = true;
			this.txtFt.Size = new System.Drawing.Size(88, 20);
			this.txtFt.TabIndex = 124;
			this.txtFt.Text = "1.0";
			this.txtFt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblFtA
			// 
			this.lblFtA.Location = new System.Drawing.Point(17, 23);
			this.lblFtA.Name = "lblFtA";
			this.lblFtA.Size = new System.Drawing.Size(150, 16);
			this.lblFtA.TabIndex = 123;
			this.lblFtA.Text = "Ft (";
			this.lblFtA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabBCD
			// 
			this.tabBCD.Controls.Add(this.groupBox9);
			this.tabBCD.Controls.Add(this.groupBox18);
			this.tabBCD.Location = new System.Drawing.Point(4, 22);
			this.tabBCD.Name = "tabBCD";
			this.tabBCD.Size = new System.Drawing.Size(566, 453);
			this.tabBCD.TabIndex = 6;
			this.tabBCD.Text = "Flexure";
			this.tabBCD.UseVisualStyleBackColor = true;
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.lblFbyCntl);
			this.groupBox9.Controls.Add(this.grpF2);
			this.groupBox9.Controls.Add(this.txtFbyA);
			this.groupBox9.Controls.Add(this.lblFbxCntl);
			this.groupBox9.Controls.Add(this.lblFby);
			this.groupBox9.Controls.Add(this.txtFbxA);
			this.groupBox9.Controls.Add(this.lblFbx);
			this.groupBox9.Location = new System.Drawing.Point(11, 211);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(548, 185);
			this.groupBox9.TabIndex = 136;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Chapter F (Flexure)";
			// 
			// lblFbyCntl
			// 
			this.lblFbyCntl.Location = new System.Drawing.Point(282, 57);
			this.lblFbyCntl.Name = "lblFbyCntl";
			this.lblFbyCntl.Size = new System.Drawing.Size(246, 17);
			this.lblFbyCntl.TabIndex = 139;
			this.lblFbyCntl.Text = "Controlling Eqn = F2-1";
			this.lblFbyCntl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpF2
			// 
			this.grpF2.Controls.Add(this.txtrT);
			this.grpF2.Controls.Add(this.lblrT);
			this.grpF2.Controls.Add(this.txtLc);
			this.grpF2.Controls.Add(this.txtLb);
			this.grpF2.Controls.Add(this.lblLc);
			this.grpF2.Controls.Add(this.lblLb);
			this.grpF2.Controls.Add(this.txtCb);
			this.grpF2.Controls.Add(this.lblCb);
			this.grpF2.Location = new System.Drawing.Point(5, 85);
			this.grpF2.Name = "grpF2";
			this.grpF2.Size = new System.Drawing.Size(538, 87);
			this.grpF2.TabIndex = 136;
			this.grpF2.TabStop = false;
			this.grpF2.Text = "Key Parameters in Section F1";
			// 
			// txtrT
			// 
			this.txtrT.Location = new System.Drawing.Point(142, 54);
			this.txtrT.Name = "txtrT";
			this.txtrT.ReadOnly = true;
			this.txtrT.Size = new System.Drawing.Size(88, 20);
			this.txtrT.TabIndex = 133;
			this.txtrT.Text = "0.0";
			this.txtrT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblrT
			// 
			this.lblrT.Location = new System.Drawing.Point(17, 55);
			this.lblrT.Name = "lblrT";
			this.lblrT.Size = new System.Drawing.Size(52, 17);
			this.lblrT.TabIndex = 132;
			this.lblrT.Text = "rT (";
			this.lblrT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtLc
			// 
			this.txtLc.Location = new System.Drawing.Point(436, 22);
			this.txtLc.Name = "txtLc";
			this.txtLc.ReadOnly = true;
			this.txtLc.Size = new System.Drawing.Size(87, 20);
			this.txtLc.TabIndex = 131;
			this.txtLc.Text = "0.0";
			this.txtLc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtLb
			// 
			this.txtLb.Location = new System.Drawing.Point(142, 23);
			this.txtLb.Name = "txtLb";
			this.txtLb.ReadOnly = true;
			this.txtLb.Size = new System.Drawing.Size(88, 20);
			this.txtLb.TabIndex = 130;
			this.txtLb.Text = "0.0";
			this.txtLb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblLc
			// 
			this.lblLc.Location = new System.Drawing.Point(277, 24);
			this.lblLc.Name = "lblLc";
			this.lblLc.Size = new System.Drawing.Size(46, 17);
			this.lblLc.TabIndex = 129;
			this.lblLc.Text = "Lc (";
			this.lblLc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLb
			// 
			this.lblLb.Location = new System.Drawing.Point(17, 24);
			this.lblLb.Name = "lblLb";
			this.lblLb.Size = new System.Drawing.Size(52, 17);
			this.lblLb.TabIndex = 128;
			this.lblLb.Text = "Lb (";
			this.lblLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtCb
			// 
			this.txtCb.Location = new System.Drawing.Point(436, 54);
			this.txtCb.Name = "txtCb";
			this.txtCb.ReadOnly = true;
			this.txtCb.Size = new System.Drawing.Size(87, 20);
			this.txtCb.TabIndex = 120;
			this.txtCb.Text = "0.0";
			this.txtCb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblCb
			// 
			this.lblCb.Location = new System.Drawing.Point(276, 58);
			this.lblCb.Name = "lblCb";
			this.lblCb.Size = new System.Drawing.Size(59, 16);
			this.lblCb.TabIndex = 41;
			this.lblCb.Text = "Cb";
			this.lblCb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFbyA
			// 
			this.txtFbyA.Location = new System.Drawing.Point(147, 55);
			this.txtFbyA.Name = "txtFbyA";
			this.txtFbyA.ReadOnly = true;
			this.txtFbyA.Size = new System.Drawing.Size(88, 20);
			this.txtFbyA.TabIndex = 133;
			this.txtFbyA.Text = "0.0";
			this.txtFbyA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblFbxCntl
			// 
			this.lblFbxCntl.Location = new System.Drawing.Point(282, 29);
			this.lblFbxCntl.Name = "lblFbxCntl";
			this.lblFbxCntl.Size = new System.Drawing.Size(246, 17);
			this.lblFbxCntl.TabIndex = 134;
			this.lblFbxCntl.Text = "Controlling Eqn = F1-1";
			this.lblFbxCntl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFby
			// 
			this.lblFby.Location = new System.Drawing.Point(12, 55);
			this.lblFby.Name = "lblFby";
			this.lblFby.Size = new System.Drawing.Size(120, 17);
			this.lblFby.TabIndex = 130;
			this.lblFby.Text = "Fby (";
			this.lblFby.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFbxA
			// 
			this.txtFbxA.Location = new System.Drawing.Point(147, 29);
			this.txtFbxA.Name = "txtFbxA";
			this.txtFbxA.ReadOnly = true;
			this.txtFbxA.Size = new System.Drawing.Size(88, 20);
			this.txtFbxA.TabIndex = 123;
			this.txtFbxA.Text = "0.0";
			this.txtFbxA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblFbx
			// 
			this.lblFbx.Location = new System.Drawing.Point(12, 32);
			this.lblFbx.Name = "lblFbx";
			this.lblFbx.Size = new System.Drawing.Size(120, 17);
			this.lblFbx.TabIndex = 30;
			this.lblFbx.Text = "Fbx (";
			this.lblFbx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox18
			// 
			this.groupBox18.Controls.Add(this.txtkc);
			this.groupBox18.Controls.Add(this.lblEFy);
			this.groupBox18.Controls.Add(this.txtBhtw);
			this.groupBox18.Controls.Add(this.lblBhtw);
			this.groupBox18.Controls.Add(this.txtBbt);
			this.groupBox18.Controls.Add(this.lblBbt);
			this.groupBox18.Controls.Add(this.groupBox15);
			this.groupBox18.Location = new System.Drawing.Point(12, 15);
			this.groupBox18.Name = "groupBox18";
			this.groupBox18.Size = new System.Drawing.Size(545, 191);
			this.groupBox18.TabIndex = 147;
			this.groupBox18.TabStop = false;
			this.groupBox18.Text = "Chapter B";
			// 
			// txtkc
			// 
			this.txtkc.Location = new System.Drawing.Point(452, 35);
			this.txtkc.Name = "txtkc";
			this.txtkc.ReadOnly = true;
			this.txtkc.Size = new System.Drawing.Size(75, 20);
			this.txtkc.TabIndex = 161;
			this.txtkc.Text = "0.0";
			this.txtkc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblEFy
			// 
			this.lblEFy.Location = new System.Drawing.Point(382, 33);
			this.lblEFy.Name = "lblEFy";
			this.lblEFy.Size = new System.Drawing.Size(48, 19);
			this.lblEFy.TabIndex = 160;
			this.lblEFy.Text = "kc";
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
			this.lblBhtw.Location = new System.Drawing.Point(205, 35);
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
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.txtQa);
			this.groupBox15.Controls.Add(this.label14);
			this.groupBox15.Controls.Add(this.txtQs);
			this.groupBox15.Controls.Add(this.label12);
			this.groupBox15.Controls.Add(this.cmbFlangeCompr);
			this.groupBox15.Controls.Add(this.lblFlangeCompr);
			this.groupBox15.Controls.Add(this.cmbWebCompr);
			this.groupBox15.Controls.Add(this.lblWebCompr);
			this.groupBox15.Location = new System.Drawing.Point(9, 76);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(523, 94);
			this.groupBox15.TabIndex = 154;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "Table B5.1 Slenderness Type for Compression Elements";
			// 
			// txtQa
			// 
			this.txtQa.Location = new System.Drawing.Point(370, 58);
			this.txtQa.Name = "txtQa";
			this.txtQa.ReadOnly = true;
			this.txtQa.Size = new System.Drawing.Size(133, 20);
			this.txtQa.TabIndex = 162;
			this.txtQa.Text = "1.0";
			this.txtQa.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(273, 58);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(94, 16);
			this.label14.TabIndex = 161;
			this.label14.Text = "Qa (A-B5.2b)";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtQs
			// 
			this.txtQs.Location = new System.Drawing.Point(102, 58);
			this.txtQs.Name = "txtQs";
			this.txtQs.ReadOnly = true;
			this.txtQs.Size = new System.Drawing.Size(135, 20);
			this.txtQs.TabIndex = 160;
			this.txtQs.Text = "1.0";
			this.txtQs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(5, 58);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(94, 16);
			this.label12.TabIndex = 155;
			this.label12.Text = "Qs (A-B5.2a)";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbFlangeCompr
			// 
			this.cmbFlangeCompr.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbFlangeCompr.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbFlangeCompr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFlangeCompr.Enabled = false;
			this.cmbFlangeCompr.Items.AddRange(new object[] {
            "NA",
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
			this.cmbWebCompr.Enabled = false;
			this.cmbWebCompr.Items.AddRange(new object[] {
            "NA",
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
			// tabH
			// 
			this.tabH.Controls.Add(this.groupBox10);
			this.tabH.Location = new System.Drawing.Point(4, 22);
			this.tabH.Name = "tabH";
			this.tabH.Size = new System.Drawing.Size(566, 453);
			this.tabH.TabIndex = 9;
			this.tabH.Text = "UR(H)";
			this.tabH.UseVisualStyleBackColor = true;
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.btnDataExport);
			this.groupBox10.Controls.Add(this.groupBox2);
			this.groupBox10.Controls.Add(this.groupBox19);
			this.groupBox10.Controls.Add(this.lblURComment);
			this.groupBox10.Controls.Add(this.groupBox8);
			this.groupBox10.Controls.Add(this.grpH3);
			this.groupBox10.Controls.Add(this.txtUCmax);
			this.groupBox10.Controls.Add(this.lblUR);
			this.groupBox10.Location = new System.Drawing.Point(5, 13);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(548, 439);
			this.groupBox10.TabIndex = 137;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Chapter H (Combined Forces)";
			// 
			// btnDataExport
			// 
			this.btnDataExport.Location = new System.Drawing.Point(42, 404);
			this.btnDataExport.Name = "btnDataExport";
			this.btnDataExport.Size = new System.Drawing.Size(471, 22);
			this.btnDataExport.TabIndex = 143;
			this.btnDataExport.Text = "Data Export to Text File";
			this.btnDataExport.UseVisualStyleBackColor = true;
			this.btnDataExport.Click += new System.EventHandler(this.btnDataExport_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label21);
			this.groupBox2.Controls.Add(this.txtUCH1d1);
			this.groupBox2.Controls.Add(this.label23);
			this.groupBox2.Controls.Add(this.txtUCH1d2);
			this.groupBox2.Controls.Add(this.txtfaFa);
			this.groupBox2.Controls.Add(this.label24);
			this.groupBox2.Controls.Add(this.label45);
			this.groupBox2.Controls.Add(this.txtfbxFbx);
			this.groupBox2.Controls.Add(this.txtfbyFby);
			this.groupBox2.Controls.Add(this.label41);
			this.groupBox2.Controls.Add(this.label31);
			this.groupBox2.Controls.Add(this.txtUCH1d3);
			this.groupBox2.Location = new System.Drawing.Point(6, 49);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(538, 142);
			this.groupBox2.TabIndex = 121;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "H1. Axial Compression and Bending";
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(8, 29);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(146, 16);
			this.label21.TabIndex = 42;
			this.label21.Text = "UR (H1-1)";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtUCH1d1
			// 
			this.txtUCH1d1.Location = new System.Drawing.Point(172, 28);
			this.txtUCH1d1.Name = "txtUCH1d1";
			this.txtUCH1d1.ReadOnly = true;
			this.txtUCH1d1.Size = new System.Drawing.Size(88, 20);
			this.txtUCH1d1.TabIndex = 121;
			this.txtUCH1d1.Text = "0.0";
			this.txtUCH1d1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(8, 66);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(120, 15);
			this.label23.TabIndex = 122;
			this.label23.Text = "UR (H1-2)";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtUCH1d2
			// 
			this.txtUCH1d2.Location = new System.Drawing.Point(172, 62);
			this.txtUCH1d2.Name = "txtUCH1d2";
			this.txtUCH1d2.ReadOnly = true;
			this.txtUCH1d2.Size = new System.Drawing.Size(88, 20);
			this.txtUCH1d2.TabIndex = 123;
			this.txtUCH1d2.Text = "0.0";
			this.txtUCH1d2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtfaFa
			// 
			this.txtfaFa.Location = new System.Drawing.Point(436, 31);
			this.txtfaFa.Name = "txtfaFa";
			this.txtfaFa.ReadOnly = true;
			this.txtfaFa.Size = new System.Drawing.Size(87, 20);
			this.txtfaFa.TabIndex = 136;
			this.txtfaFa.Text = "0.0";
			this.txtfaFa.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(297, 65);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(120, 16);
			this.label24.TabIndex = 124;
			this.label24.Text = "fbx/Fbx/ASIF";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label45
			// 
			this.label45.Location = new System.Drawing.Point(296, 31);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(80, 16);
			this.label45.TabIndex = 135;
			this.label45.Text = "fa/Fa/ASIF";
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtfbxFbx
			// 
			this.txtfbxFbx.Location = new System.Drawing.Point(436, 63);
			this.txtfbxFbx.Name = "txtfbxFbx";
			this.txtfbxFbx.ReadOnly = true;
			this.txtfbxFbx.Size = new System.Drawing.Size(87, 20);
			this.txtfbxFbx.TabIndex = 125;
			this.txtfbxFbx.Text = "0.0";
			this.txtfbxFbx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtfbyFby
			// 
			this.txtfbyFby.Location = new System.Drawing.Point(436, 95);
			this.txtfbyFby.Name = "txtfbyFby";
			this.txtfbyFby.ReadOnly = true;
			this.txtfbyFby.Size = new System.Drawing.Size(87, 20);
			this.txtfbyFby.TabIndex = 134;
			this.txtfbyFby.Text = "0.0";
			this.txtfbyFby.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label41
			// 
			this.label41.Location = new System.Drawing.Point(8, 98);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(120, 16);
			this.label41.TabIndex = 131;
			this.label41.Text = "UR (H1-3)";
			this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(297, 97);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(120, 16);
			this.label31.TabIndex = 133;
			this.label31.Text = "fby/Fby/ASIF";
			this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtUCH1d3
			// 
			this.txtUCH1d3.Location = new System.Drawing.Point(172, 94);
			this.txtUCH1d3.Name = "txtUCH1d3";
			this.txtUCH1d3.ReadOnly = true;
			this.txtUCH1d3.Size = new System.Drawing.Size(88, 20);
			this.txtUCH1d3.TabIndex = 132;
			this.txtUCH1d3.Text = "0.0";
			this.txtUCH1d3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// groupBox19
			// 
			this.groupBox19.Controls.Add(this.label34);
			this.groupBox19.Controls.Add(this.txtUCfvy);
			this.groupBox19.Controls.Add(this.label17);
			this.groupBox19.Controls.Add(this.txtUCfvx);
			this.groupBox19.Location = new System.Drawing.Point(6, 269);
			this.groupBox19.Name = "groupBox19";
			this.groupBox19.Size = new System.Drawing.Size(538, 64);
			this.groupBox19.TabIndex = 142;
			this.groupBox19.TabStop = false;
			this.groupBox19.Text = "F2. Shear";
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(274, 28);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(120, 15);
			this.label34.TabIndex = 141;
			this.label34.Text = "UR (fvy/Fv/ASIF)";
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtUCfvy
			// 
			this.txtUCfvy.Location = new System.Drawing.Point(436, 26);
			this.txtUCfvy.Name = "txtUCfvy";
			this.txtUCfvy.ReadOnly = true;
			this.txtUCfvy.Size = new System.Drawing.Size(87, 20);
			this.txtUCfvy.TabIndex = 140;
			this.txtUCfvy.Text = "1.0";
			this.txtUCfvy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(8, 29);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(120, 16);
			this.label17.TabIndex = 139;
			this.label17.Text = "UR (fvx/Fv/ASIF)";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtUCfvx
			// 
			this.txtUCfvx.Location = new System.Drawing.Point(170, 28);
			this.txtUCfvx.Name = "txtUCfvx";
			this.txtUCfvx.ReadOnly = true;
			this.txtUCfvx.Size = new System.Drawing.Size(87, 20);
			this.txtUCfvx.TabIndex = 138;
			this.txtUCfvx.Text = "1.0";
			this.txtUCfvx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblURComment
			// 
			this.lblURComment.Location = new System.Drawing.Point(288, 22);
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
			this.groupBox8.Location = new System.Drawing.Point(5, 338);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(538, 60);
			this.groupBox8.TabIndex = 140;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "View URmax Along Member";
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
			this.grpH3.Controls.Add(this.txtfaFt);
			this.grpH3.Controls.Add(this.label10);
			this.grpH3.Controls.Add(this.txtUCH2d1);
			this.grpH3.Controls.Add(this.label47);
			this.grpH3.Location = new System.Drawing.Point(5, 198);
			this.grpH3.Name = "grpH3";
			this.grpH3.Size = new System.Drawing.Size(538, 64);
			this.grpH3.TabIndex = 139;
			this.grpH3.TabStop = false;
			this.grpH3.Text = "H2. Axial Tension and Bending";
			// 
			// txtfaFt
			// 
			this.txtfaFt.Location = new System.Drawing.Point(437, 29);
			this.txtfaFt.Name = "txtfaFt";
			this.txtfaFt.ReadOnly = true;
			this.txtfaFt.Size = new System.Drawing.Size(87, 20);
			this.txtfaFt.TabIndex = 142;
			this.txtfaFt.Text = "0.0";
			this.txtfaFt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(297, 29);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(80, 16);
			this.label10.TabIndex = 141;
			this.label10.Text = "fa/Ft/ASIF";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtUCH2d1
			// 
			this.txtUCH2d1.Location = new System.Drawing.Point(173, 29);
			this.txtUCH2d1.Name = "txtUCH2d1";
			this.txtUCH2d1.ReadOnly = true;
			this.txtUCH2d1.Size = new System.Drawing.Size(88, 20);
			this.txtUCH2d1.TabIndex = 140;
			this.txtUCH2d1.Text = "1.0";
			this.txtUCH2d1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label47
			// 
			this.label47.Location = new System.Drawing.Point(8, 29);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(120, 16);
			this.label47.TabIndex = 139;
			this.label47.Text = "UR (H2-1)";
			this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtUCmax
			// 
			this.txtUCmax.Location = new System.Drawing.Point(178, 22);
			this.txtUCmax.Name = "txtUCmax";
			this.txtUCmax.ReadOnly = true;
			this.txtUCmax.Size = new System.Drawing.Size(88, 20);
			this.txtUCmax.TabIndex = 127;
			this.txtUCmax.Text = "1.0";
			this.txtUCmax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblUR
			// 
			this.lblUR.Location = new System.Drawing.Point(13, 23);
			this.lblUR.Name = "lblUR";
			this.lblUR.Size = new System.Drawing.Size(147, 16);
			this.lblUR.TabIndex = 126;
			this.lblUR.Text = "UCmax";
			this.lblUR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			this.btnApply.Location = new System.Drawing.Point(240, 527);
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
			this.txtMaxLS.Location = new System.Drawing.Point(463, 10);
			this.txtMaxLS.Name = "txtMaxLS";
			this.txtMaxLS.ReadOnly = true;
			this.txtMaxLS.Size = new System.Drawing.Size(108, 20);
			this.txtMaxLS.TabIndex = 120;
			this.txtMaxLS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// FrmMemberCodeCheckAisc1989I
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnApply;
			this.ClientSize = new System.Drawing.Size(592, 562);
			this.Controls.Add(this.txtMaxLS);
			this.Controls.Add(this.label61);
			this.Controls.Add(this.tabIR);
			this.Controls.Add(this.cmbMember);
			this.Controls.Add(this.btnMember);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.nudLoadStep);
			this.Controls.Add(this.label39);
			this.Name = "FrmMemberCodeCheckAisc1989I";
			this.Text = "AISC 9th ed. (1989) Code Check (Individual Member)";
			this.Load += new System.EventHandler(this.FrmMemberCodeCheckAisc1989I_Load);
			this.tabIR.ResumeLayout(false);
			this.tabParameters.ResumeLayout(false);
			this.tabParameters.PerformLayout();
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
			this.groupBox13.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.groupBox12.PerformLayout();
			this.tabForces.ResumeLayout(false);
			this.tabForces.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabE.ResumeLayout(false);
			this.grpLoadStresses.ResumeLayout(false);
			this.grpLoadStresses.PerformLayout();
			this.groupBox21.ResumeLayout(false);
			this.groupBox21.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.tabBCD.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.grpF2.ResumeLayout(false);
			this.grpF2.PerformLayout();
			this.groupBox18.ResumeLayout(false);
			this.groupBox18.PerformLayout();
			this.groupBox15.ResumeLayout(false);
			this.groupBox15.PerformLayout();
			this.tabH.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.groupBox10.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox19.ResumeLayout(false);
			this.groupBox19.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudNOPoints)).EndInit();
			this.grpH3.ResumeLayout(false);
			this.grpH3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLoadStep)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}	
		#endregion

		/// <summary>
		/// Returns the main load step as an int. The up-down control has no decimal places, so the
		/// cast loses nothing.
		/// </summary>
		public int getLoadStep()
		{
			return (int)nudLoadStep.Value;
		}

		#region Initial Set Up
		private void FrmMemberCodeCheckAisc1989I_Load(object sender, System.EventArgs e)
		{
			// Runs before maxLoadStep and loadCasePath are read below.
			InitializeData();
			int maxLS = maxLoadStep;
			if (LoadCaseUtil.RsmIndicatorFileExist(loadCasePath))
			{
				// When response spectrum results exist, two extra steps follow the last analysis
				// step. SetForces labels maxLoadStep+1 as Dead Load+RSA and maxLoadStep+2 as Dead
				// Load-RSA.
				maxLS += 2;
				// For example, with maxLoadStep 50 the text reads "51 & 52 for RSA" and the main
				// step may go up to 52.
				txtMaxLS.Text = (maxLS-1).ToString() + " & " + maxLS.ToString() + " for RSA";
				if (LoadCaseUtil.RsmForceFileExist(loadCasePath)) 
				{
					RespForceFile = new FileRespForce(loadCasePath);
				}
			}
			else 
			{
				txtMaxLS.Text = maxLS.ToString();
			}
			// A negative step count means there are no analysis results, so the form closes.
			if (maxLS < 0)
			{
				MessageBox.Show("No data are available for code check. Please perform SeaStar analysis first.");
				Close();
				return;
			}
			// The four-int decimal constructor with zero middle, high and flag words yields maxLS
			// itself; here maxLS is known to be zero or more.
			nudLoadStep.Maximum = new decimal(new int[] {maxLS,0,0,0});				
			// The gravity and dead-load steps stay within the analysis steps; only the main load
			// step may reach the two RSA steps.
			nudLsGravity.Maximum = maxLoadStep;
			nudLsDeadLoad.Maximum = maxLoadStep;
			xSubModel submodel = editMacro.GetSubModel();						
			// Only generic members taking part in the submodel and matching the configured
			// applicable type are offered.
			IList ObjList = Aisc9Util.GetMemberListForCodeCheckAISC9(ConfigFile.GetApplicableType(), submodel.GetParticipatedGenericMemberList().GetValueList());
			cmbMember.Items.Clear();
			cmbMember.SelectionLength=3;	
			// Most designer labels end in an open parenthesis, so the unit plus a closing one is
			// appended. The Fy, modulus and length labels are replaced whole.
			string distUnit = Unit.GetLengthUnit() + ")";
			string stressUnit = Unit.GetStressUnit() + ")";
			lblFy.Text = "Fy (" + stressUnit;
			lblFbx.Text += stressUnit;
			lblFby.Text += stressUnit;
			lblFtA.Text += stressUnit;
			lblFaA.Text += stressUnit;
			lblFvxA.Text += stressUnit;
			lblFvyA.Text += stressUnit;
			grpLoadStresses.Text += stressUnit;
			lblYoungM.Text = "Young's Modulus (" + stressUnit;
			lblLength.Text = "Total Length (" + distUnit;
			string forceUnit = Unit.GetForceUnit() + ")";
			lblAxialF.Text += forceUnit;
			lblShearYF.Text += forceUnit;
			lblShearZF.Text += forceUnit;
			string momentUnit = Unit.GetMomentUnit() + ")";
			lblTorsion.Text += momentUnit;
			lblMomentY.Text += momentUnit;
			lblMomentZ.Text += momentUnit;
			lblUnbracedL.Text += distUnit;
			lblLb.Text += distUnit;
			lblLc.Text += distUnit;
			lblrT.Text += distUnit;
			SetCodeCheckTypeAttributes();
			// Index 0 picks the 1.6 x ASD choice. This only matters when Reset Factors is pressed,
			// since the selection handler does nothing.
			cmbLoadType.SelectedIndex = 0;
			// On first load member is still null, so these two return at once; SetMember repeats
			// them after a member is chosen.
			SetGravityLoadStep();
			SetDeadLoadStep();
			// The section ID list is filled before a member is selected, so SetSectionType can
			// show the member's section name among the items.
			DbScreen.AiscProject.PopulateComboOnly(cmbAiscId);
			if (ObjList != null && ObjList.Count > 0)
			{
				foreach (Entity obj in ObjList)
				{
					// cmbMember is sorted, so index 0 below is the first name alphabetically, not
					// the first one in ObjList.
					cmbMember.Items.Add(obj.Name);
				}
				if (MemName!=null)
				{
					// Selecting the item fires cmbMember_SelectedIndexChanged, which loads the
					// member, its forces and the check.
					cmbMember.Text = MemName;
				}
				else
				{
					cmbMember.SelectedIndex = 0;
				}
			}
			// Runs after the step maxima are set, because NumericUpDown rejects a value above
			// Maximum.
			SetFactorsToScreen(ConfigFile);
		}

		/// <summary>
		/// Forwards the Done button to the base form's apply handler.
		/// </summary>
		private void btnApply_Click1(object sender, System.EventArgs e)
		{
			btnApply_Click(sender, e);
		}

		/// <summary>
		/// Returns null for an empty name or a name the database does not know. On success it also
		/// replaces the member and MemberLoads fields as a side effect.
		/// </summary>
		private DrGenericMember GetMember()
		{
			string memName = cmbMember.Text;
			if (memName == null || memName.Length == 0)
				return null;
			if (!DbScreen.GenericMember.Get(memName))
				return null;
			member = DbScreen.GenericMember.GenMember;
			MemberLoads = DbMemberLoad.GetMemberLoads(member.Name);
			return member;
		}

		/// <summary>
		/// Fills the material, length, bracing, K and section-type fields from the member,
		/// converting database units to display units, and caches its gravity forces.
		/// </summary>
		private void SetMemberProperties()
		{
			if (member == null)
				return;
			DrGenericMaterial mat = DbScreen.GenMat.Get(member.MaterialName, null);
			// Fallback modulus, used only when the member's material is not found.
			double youngM = 4.176e+06;
			if (mat != null)
				youngM = mat.YoungsModulus;
			txtYoungsM.Text = ToDisplayString( Unit.FromDbStress(youngM) );
			// Shows the member's code-check yield stress, which ProcessCodeCheck later reads back
			// as Fy.
			txtFy.Text = ToDisplayString(Unit.FromDbStress(member.GetCcYieldStress()));
			txtLengthM.Text = ToDisplayString(Unit.FromDbLength(member.GetMemberTrueLength()));
			txtUnbraceL22.Text = ToDisplayString(Unit.FromDbLength(member.GetUnbracedLengthY()));
			txtUnbracedL33.Text = ToDisplayString(Unit.FromDbLength(member.GetUnbracedLengthZ()));
			SetKFactors();
			SetSectionType(member);
			// The flag is passed by reference to the gravity-force call; its value afterwards is
			// not read here.
			bool initialized = true;
			// The gravity fixed-end forces are cached per member and reused for every load step.
			GravityForces = member.GetFixedEndLocalForcesFromGravity(editMacro.IgnoreCanExtraWeight==1, ref initialized);
		}
		private void SetKFactors()
		{
			// With the global override on, or with no member, both K boxes take the global value;
			// otherwise they take the member's Ky and Kz.
			if (chkGlobalK.Checked || member == null)
			{
				txtKFactor22.Text = txtGlobalK.Text;
				txtKFactor33.Text = txtGlobalK.Text;
			}
			else
			{
				txtKFactor22.Text = ToDisplayString(member.GetKy());
				txtKFactor33.Text = ToDisplayString(member.GetKz());
			}
		}
		private void SetSectionType(DrGenericMember mem)
		{
			if (mem == null)
				return;
			// SecType 0 is shown as Tubular and 2 as General, both without a section ID. Any other
			// value is shown as Special (AISC) with the member's section name.
			if (mem.SecType == 0)
			{
				cmbSecType.SelectedIndex = 0;
				cmbAiscId.Text = null;
			}
			else if (mem.SecType == 2)
			{
				cmbSecType.SelectedIndex = 2;
				cmbAiscId.Text = null;
			}
			else
			{
				cmbSecType.SelectedIndex = 1;
				cmbAiscId.Text = mem.SecName;
			}
		}
		#endregion

		#region Parameter Stuff
		/// <summary>
		/// Maps 0 to 3 onto A to D; any other value shows a message and returns E.
		/// </summary>
		private string SetCmType(int type)
		{
			if (type == 0)
			{
				return "A";
			}
			else if (type == 1)
			{
				return "B";
			}
			else if (type == 2)
			{
				return "C";
			}
			else if (type == 3)
			{
				return "D";
			}
			else
			{
				MessageBox.Show("???");
				return "E";
			}
		}
		#endregion		
		/// <summary>
		/// Called on tab clicks, where reloading the forces would be unwelcome.
		/// </summary>
		private void SetForcesWhenNeeded()
		{
			int loadStep = getLoadStep();			
			// Reloading only on a step change keeps any forces the user typed on the Forces tab
			// when switching tabs, since ProcessCodeCheck reads forces from those text boxes.
			if (previousLoadStep != loadStep)
			{
				SetForces(loadStep);
			}
		}
		/// <summary>
		/// Reads MemberLoads, so it gives correct data only after GetMember has run for the same
		/// member; SetMember calls it in that order.
		/// </summary>
		private void SetGravityLoadStep()
		{
			if (member == null) return;		
			int ls = (int)nudLsGravity.Value;			
			// The step's factors, forces and scale values are computed once here and reused for
			// every location ratio and every check, until the gravity step or the member changes.
			LoadFactorsAtGravityLS = editMacro.GetLoadTotalFactorsAtLoadStep(ls);
			MemSeaStarForcesAtGravityLS = PJF.GetForces(ls, member.ObjectNumber, false);
			MemberLoadSFsAtGravityLS = DfEditMacro.GetMemberLoadSFs(MemberLoads, LoadFactorsAtGravityLS);
			GravitySFAtGravityLS = DfEditMacro.GetGravitySF(LoadFactorsAtGravityLS);
			// Keeps the dead-load step at or after the gravity step. Raising it here fires
			// nudLsDeadLoad_ValueChanged, which reloads the dead-load step data.
			if (ls > nudLsDeadLoad.Value)
				nudLsDeadLoad.Value = (decimal)ls;
		}
		/// <summary>
		/// Refreshes the dead-load cache. Changing it affects steps after the dead-load step and
		/// both response-spectrum steps.
		/// </summary>
		private void SetDeadLoadStep()
		{
			if (member == null) return;		
			int ls = (int)nudLsDeadLoad.Value;
			// A dead-load step below the gravity step is pulled up to it. That assignment fires
			// this handler again with a valid value, so this call returns without loading.
			if (ls < nudLsGravity.Value)
			{
				nudLsDeadLoad.Value = nudLsGravity.Value;
				return;
			}
			LoadFactorsAtDeadLS = editMacro.GetLoadTotalFactorsAtLoadStep(ls);
			// This cache also feeds the response-spectrum steps, where it is added to the spectrum
			// forces.
			MemSeaStarForcesAtDeadLS = PJF.GetForces(ls, member.ObjectNumber, true);
			MemberLoadSFsAtDeadLS = DfEditMacro.GetMemberLoadSFs(MemberLoads, LoadFactorsAtDeadLS);
			GravitySFAtDeadLS = DfEditMacro.GetGravitySF(LoadFactorsAtDeadLS);
		}

		#region Forces Tab
		/// <summary>
		/// Uses the main load step shown now.
		/// </summary>
		private void SetForces()
		{
			int loadStep = getLoadStep();
			SetForces(loadStep);
		}
		/// <summary>
		/// Computes the unamplified and amplified forces at the Forces tab location and writes both
		/// columns, the end moments, the section angle and the Cm values. Hand edits on that tab
		/// are overwritten.
		/// </summary>
		private void SetForces(int loadStep)
		{			
			if (loadStep < 0)
				return;
			if (member == null)
				return;
			// LoadStepTime is indexed only for real analysis steps; steps beyond maxLoadStep get a
			// text label instead.
			if (loadStep > maxLoadStep)
			{
				if (loadStep == maxLoadStep + 1)
					txtTimeStep.Text = "Dead Load+RSA";
				else if (loadStep == maxLoadStep + 2)
					txtTimeStep.Text = "Dead Load-RSA";
			}
			else 
				txtTimeStep.Text = ToDisplayString(LoadStepTime[loadStep]);
			int lsGravity = (int)nudLsGravity.Value;
			int lsDeadLoad = (int)nudLsDeadLoad.Value;
			// A non-numeric location ratio makes double.Parse throw; this method does not catch
			// it.
			double ratio2I = double.Parse(txtLocRatio2I.Text);
			// X, Y and Z hold the gravity, dead and live factors, in the order GetCodeCheckForces
			// takes them.
			Double3D factors = GetAmplificationFactors();

			SortedList LoadFactorsAtLoadStep = editMacro.GetLoadTotalFactorsAtLoadStep(loadStep);
			// Analysis forces of this member at the current step. The gravity and dead-load caches
			// supply the other two steps.
			Double12D MemSeaStarForces = PJF.GetForces(loadStep, member.ObjectNumber, true);
			// For the RSA steps, the forces read are added to the dead-load step forces, so the
			// check covers dead load plus or minus the spectrum response.
			if (loadStep > maxLoadStep)
				MemSeaStarForces = MemSeaStarForcesAtDeadLS + MemSeaStarForces;
			SortedList MemberLoadSFs = DfEditMacro.GetMemberLoadSFs(MemberLoads, LoadFactorsAtLoadStep);
			// Uses the screen length, or the member's true length when the screen shows zero.
			double MemberTotalLength = GetMemberTotalLengthFromScreen();
			RotationMatrix MemRotMatrix = member.GetLocalAxes();
			double GravitySF = DfEditMacro.GetGravitySF(LoadFactorsAtLoadStep);
			// Combines the forces at ratio2I for the current, dead-load and gravity steps, then
			// amplifies them in pieces.
			Double12D forces = GetUnModifiedAndModifiedForces(loadStep,lsGravity, lsDeadLoad, factors, ratio2I,GravitySF, MemberTotalLength, member.CanI.EndRelease, member.CanJ.EndRelease, MemRotMatrix, MemSeaStarForces, MemberLoadSFs, GravityForces, MemberLoads, MemSeaStarForcesAtGravityLS, MemSeaStarForcesAtDeadLS, GravitySFAtGravityLS, GravitySFAtDeadLS, MemberLoadSFsAtGravityLS, MemberLoadSFsAtDeadLS,member.AngleInDegMSR);
			if (forces == null)
				return;
			// Recorded only after forces were obtained, so SetForcesWhenNeeded retries a step that
			// failed.
			previousLoadStep = loadStep;
			// The axial values before end-pressure removal are shown separately from those after
			// it.
			txtAxialM0.Text = ToDisplayString(Unit.FromDbForce(forces.Data[0]));
			// Index 6 is the axial value of the amplified half, shown before pressure removal next
			// to the unamplified index 0.
			txtAxialL0.Text = ToDisplayString(Unit.FromDbForce(forces.Data[6]));
			double buoyancySF = DfEditMacro.GetBuoyancySF(LoadFactorsAtLoadStep);
			// Adjusts the axial entry of both halves in place (index 0 unamplified, index 6
			// code-check) before they are displayed.
			RemoveEndPressureForces(forces, loadStep, ratio2I, buoyancySF);			
			// The first six values fill the unmodified column and the last six fill the column
			// used by the check.
			txtAxialM.Text = ToDisplayString(Unit.FromDbForce(forces.Data[0]));
			txtShear2M.Text = ToDisplayString(Unit.FromDbForce(forces.Data[1]));
			txtShear3M.Text = ToDisplayString(Unit.FromDbForce(forces.Data[2]));
			txtTorsionM.Text = ToDisplayString(Unit.FromDbMoment(forces.Data[3]));
			txtMoment22M.Text = ToDisplayString(Unit.FromDbMoment(forces.Data[4]));
			txtMoment33M.Text = ToDisplayString(Unit.FromDbMoment(forces.Data[5]));
			txtAxialL.Text = ToDisplayString(Unit.FromDbForce(forces.Data[6]));
			txtShear2L.Text = ToDisplayString(Unit.FromDbForce(forces.Data[7]));
			txtShear3L.Text = ToDisplayString(Unit.FromDbForce(forces.Data[8]));
			txtTorsionL.Text = ToDisplayString(Unit.FromDbMoment(forces.Data[9]));
			txtMoment22L.Text = ToDisplayString(Unit.FromDbMoment(forces.Data[10]));
			txtMoment33L.Text = ToDisplayString(Unit.FromDbMoment(forces.Data[11]));
			// The end moments shown as Mx and My come from the raw analysis forces, not the
			// amplified ones. When the section angle is zero they are used unrotated.
			Double12D forcesLocal = MemSeaStarForces;
			if (member.AngleInDegMSR != 0)
			{
				forcesLocal = new Double12D(MemSeaStarForces);
				forcesLocal.Rotate(member.AngleInDegMSR);
			}
			// Indices 4 and 5 are the I-end moments and 10 and 11 the J-end moments;
			// ProcessCodeCheck reads these four boxes back for the Cm data.
			txtMxi.Text = ToDisplayString(Unit.FromDbMoment(forcesLocal.Data[4]));
			txtMxj.Text = ToDisplayString(Unit.FromDbMoment(forcesLocal.Data[10]));
			txtMyi.Text = ToDisplayString(Unit.FromDbMoment(forcesLocal.Data[5]));
			txtMyj.Text = ToDisplayString(Unit.FromDbMoment(forcesLocal.Data[11]));
			txtSectionAngle.Text = ToDisplayLong(member.AngleInDegMSR);
			// Cm values come from the member override data combined with the rotated end moments;
			// the labels show the Cm type in use.
			AiscMemberCCData memOverride = new AiscMemberCCData(DbScreen.DxMemberCC.GetxGenericMemberCC(member.Name), 1);
			memOverride.Set(member);
			memOverride.Set(forcesLocal,member.AngleInDegMSR);
			lblCmx.Text = "Cmx (" + memOverride.Cmx22Type + ")";
			lblCmy.Text = "Cmy (" + memOverride.Cmy33Type + ")";			
			txtCmx.Text = ToDisplayString(memOverride.GetCmx22());
			txtCmy.Text = ToDisplayString(memOverride.GetCmy33());						

		}
		/// <summary>
		/// Adds the net water pressure force on the cross-section, scaled by the buoyancy factor,
		/// to both axial entries. Nothing changes at step 0 or below, with a zero buoyancy factor,
		/// with no water depth, at a point at or above the water surface, or when the pressure
		/// force is zero.
		/// </summary>
		private void RemoveEndPressureForces(Double12D forces, int loadStep, double ratio2I, double buoyancySF)
		{
			if (loadStep <= 0)
				return;
			if (buoyancySF == 0)
				return;
			if (HydroParam.WaterDepth<=0)
			{
				return;
			}
			double waterSurfaceElev = HydroParam.WaterSurfaceElev;
			var ratioPoint = member.GetLocationToIEnd(ratio2I);
			double zCoord = ratioPoint.Z;
			// For example, with the surface at 0, a point at -10 goes on to the pressure
			// calculation, while a point at +5 returns with no change.
			if (waterSurfaceElev <= zCoord)
				return;
			double pressureForce = member.GetCrossSectionNetWaterPressureForceAt(zCoord,HydroParam.WaterSurfaceElev,HydroParam.WeightDensity);
			if (pressureForce == 0)
				return;
			// For example, a pressure force of 200 with a buoyancy factor of 0.833 adds 166.6 to
			// both axial entries.
			pressureForce *= buoyancySF;
			forces.Data[0] += pressureForce;
			forces.Data[6] += pressureForce;
			return;
		}
		/// <summary>
		/// Gathers the step-level inputs the way SetForces does, adding the dead-load forces for
		/// the response-spectrum steps, and then delegates to the static overload.
		/// </summary>
		private Double12D GetUnmodifiedAndModifiedForces(int loadStep, int lsGravity, int lsDeadLoad, Double3D factors, double ratio2I, Bool6D memIRelease, Bool6D memJRelease)
		{
			SortedList LoadFactorsAtLoadStep = editMacro.GetLoadTotalFactorsAtLoadStep(loadStep);
			Double12D MemSeaStarForces = PJF.GetForces(loadStep, member.ObjectNumber, true);
			if (loadStep > maxLoadStep)
				MemSeaStarForces = MemSeaStarForcesAtDeadLS + MemSeaStarForces;
			SortedList MemberLoadSFs = DfEditMacro.GetMemberLoadSFs(MemberLoads, LoadFactorsAtLoadStep);
			double MemberTotalLength = GetMemberTotalLengthFromScreen();
			RotationMatrix MemRotMatrix = member.GetLocalAxes();
			double GravitySF = DfEditMacro.GetGravitySF(LoadFactorsAtLoadStep);
			return GetUnModifiedAndModifiedForces(loadStep,lsGravity, lsDeadLoad, factors, ratio2I,GravitySF, MemberTotalLength, memIRelease, memJRelease, MemRotMatrix, MemSeaStarForces, MemberLoadSFs, GravityForces, MemberLoads, MemSeaStarForcesAtGravityLS, MemSeaStarForcesAtDeadLS, GravitySFAtGravityLS, GravitySFAtDeadLS, MemberLoadSFsAtGravityLS, MemberLoadSFsAtDeadLS,member.AngleInDegMSR);
		}
		/// <summary>
		/// Returns twelve values: the first six are the unamplified combined forces at ratio2I, the
		/// last six are the amplified code-check forces. Both halves are rotated by the section
		/// angle. Shows a message and returns null when no combined forces can be obtained.
		/// </summary>
		public static Double12D GetUnModifiedAndModifiedForces(int loadStep, int lsGravity, int lsDeadLoad, Double3D factors, double ratio2I, double GravitySF, double memLength, Bool6D memIRelease, Bool6D memJRelease, RotationMatrix memRotMatrix, Double12D MemSeaStarForces, SortedList MemberLoadSFs, Double12D GravityForces, ArrayList MemberLoads, Double12D MemSeaStarForcesAtGravityLS, Double12D MemSeaStarForcesAtDeadLS, double GravitySFAtGravityLS, double GravitySFAtDeadLS, SortedList MemberLoadSFsAtGravityLS, SortedList MemberLoadSFsAtDeadLS, double angleInDegMSR)
		{
			// Combined forces at the current step: analysis forces, gravity forces scaled by
			// GravitySF, and member loads scaled per load, evaluated at ratio2I.
			Double6D total = DbMemberLoad.GetMemberCombinedForces(ratio2I, MemSeaStarForces, GravityForces, GravitySF, MemberLoads, MemberLoadSFs, memLength, memRotMatrix, memIRelease, memJRelease);
			if (total == null)
			{
				MessageUtil.BadData("No data can be obtained. Make sure the selected element is a linear beam.");
				return null;
			}
			// The dead-load and gravity steps are combined at the same location with the same
			// member loads, so the differences below are increments between steps at that one
			// point.
			Double6D totalLS2 = DbMemberLoad.GetMemberCombinedForces(ratio2I, MemSeaStarForcesAtDeadLS, GravityForces, GravitySFAtDeadLS, MemberLoads, MemberLoadSFsAtDeadLS, memLength, memRotMatrix, memIRelease, memJRelease);
			Double6D totalLS1 = DbMemberLoad.GetMemberCombinedForces(ratio2I, MemSeaStarForcesAtGravityLS, GravityForces, GravitySFAtGravityLS, MemberLoads, MemberLoadSFsAtGravityLS, memLength, memRotMatrix, memIRelease, memJRelease);
			// grDLoad is the dead-load step minus the gravity step; dLoad is the current step
			// minus the dead-load step.
			Double6D grDLoad = new Double6D(totalLS2);
			grDLoad.Substract(totalLS1);
			Double6D dLoad = new Double6D(total);
			dLoad.Substract(totalLS2);
			// factors.X, Y and Z go in as the gravity, dead and live factors.
			Double6D forcesO6D = GetCodeCheckForces(factors.X, factors.Y, factors.Z,lsGravity, lsDeadLoad, loadStep, totalLS1, totalLS2, total, grDLoad, dLoad);			
			// The unamplified total fills the first half and the amplified forces fill the second,
			// matching the columns on the Forces tab.
			Double12D forces = new Double12D(total,forcesO6D);
			// Rotates both halves in place by the section angle before they are returned.
			forces.Rotate(angleInDegMSR);
			return forces;
		}

		/// <summary>
		/// Evaluates at the quarter points 0, 0.25, 0.5, 0.75 and 1.0.
		/// </summary>
		private ArrayList GetUnModifiedAndModifiedForcesAlongMember(int loadStep, int lsGravity, int lsDeadLoad, Double3D factors)
		{
			// The SortedList only supplies an ascending list of ratios; its values are left null.
			SortedList LoadFactorsAtDeltaStep = new SortedList();
			LoadFactorsAtDeltaStep.Add(0.0,null);
			LoadFactorsAtDeltaStep.Add(0.25,null);
			LoadFactorsAtDeltaStep.Add(0.5,null);
			LoadFactorsAtDeltaStep.Add(0.75,null);
			LoadFactorsAtDeltaStep.Add(1.0,null);
			return GetUnModifiedAndModifiedForcesAlongMember(loadStep,lsGravity, lsDeadLoad, factors, LoadFactorsAtDeltaStep.GetKeyList(), member.CanI.EndRelease, member.CanJ.EndRelease);
		}
		/// <summary>
		/// The step-level inputs are read once and reused for every ratio.
		/// </summary>
		private ArrayList GetUnModifiedAndModifiedForcesAlongMember(int loadStep, int lsGravity, int lsDeadLoad, Double3D factors, IList ratios, Bool6D memIRelease, Bool6D memJRelease)
		{
			SortedList LoadFactorsAtLoadStep = editMacro.GetLoadTotalFactorsAtLoadStep(loadStep);
			Double12D MemSeaStarForces = PJF.GetForces(loadStep, member.ObjectNumber, true);
			if (loadStep > maxLoadStep)
				MemSeaStarForces = MemSeaStarForcesAtDeadLS + MemSeaStarForces;
			SortedList MemberLoadSFs = DfEditMacro.GetMemberLoadSFs(MemberLoads, LoadFactorsAtLoadStep);
			double MemberTotalLength = GetMemberTotalLengthFromScreen();
			RotationMatrix MemRotMatrix = member.GetLocalAxes();
			double GravitySF = DfEditMacro.GetGravitySF(LoadFactorsAtLoadStep);

			ArrayList forces = new ArrayList();
			// Adds one result per ratio in the same order as ratios, which toTable relies on to
			// pair row titles with rows.
			foreach (double iratio in ratios)
			{
				Double12D eachForces = GetUnModifiedAndModifiedForces(loadStep, lsGravity, lsDeadLoad, factors, iratio, GravitySF, MemberTotalLength, memIRelease, memJRelease, MemRotMatrix, MemSeaStarForces, MemberLoadSFs, GravityForces, MemberLoads, MemSeaStarForcesAtGravityLS, MemSeaStarForcesAtDeadLS, GravitySFAtGravityLS, GravitySFAtDeadLS, MemberLoadSFsAtGravityLS, MemberLoadSFsAtDeadLS, member.AngleInDegMSR);
				forces.Add(eachForces);
			}
			return forces;
		}
		/// <summary>
		/// Passes the three factor boxes as text; the Double3D constructor turns them into numbers.
		/// </summary>
		private Double3D GetAmplificationFactors()
		{
			return new Double3D(txtGravityLfASD.Text, txtDeadLfASD.Text, txtLiveLfASD.Text);
		}
		/// <summary>
		/// Amplifies the combined forces in pieces, by load step. Up to the gravity step, the whole
		/// force takes the gravity factor. Up to the dead-load step, the force at the gravity step
		/// takes the gravity factor and the increment since then takes the dead factor. Past the
		/// dead-load step, the increment beyond it takes the live factor. Example past both steps,
		/// with axial G=100, D=150, M=200 and factors 0.833, 0.833, 0.625: 83.3 + 41.65 + 31.25 =
		/// 156.2.
		/// </summary>
		private static Double6D GetCodeCheckForces(double gravityLf, double deadLf, double liveLf, int lsGravity, int lsDeadLoad, int loadStep, Double6D forcesG, Double6D forcesD, Double6D forcesM, Double6D forcesD2G, Double6D forcesM2D)
		{
			Double6D forces = null;
			// Because of <=, the gravity step itself is treated wholly as gravity. The dead-load
			// step below is treated the same way.
			if (loadStep <= lsGravity)
			{
				forces = new Double6D(forcesM);
				forces.Multiply(gravityLf);
			}
			else
			{
				forces = new Double6D(forcesG);
				forces.Multiply(gravityLf);
				if (loadStep <= lsDeadLoad)
				{
					// Example between the two steps, with axial G=100, M=130 and a factor of 0.833
					// on both: 83.3 + 0.833 × 30 = 108.29.
					Double6D dFB = new Double6D(forcesM);
					dFB.Substract(forcesG);
					dFB.Multiply(deadLf);					
					forces.Add(dFB);
				}
				else
				{					
					// forcesD2G is the dead-load step minus the gravity step, and forcesM2D is the
					// current step minus the dead-load step.
					Double6D dFB = new Double6D(forcesD2G);
					dFB.Multiply(deadLf);
					
					forces.Add(dFB);
					Double6D lFB = new Double6D(forcesM2D);
					lFB.Multiply(liveLf);
					forces.Add(lFB);
				}
			}
			return forces;
		}
		/// <summary>
		/// Reads the amplified column back in the order axial, shear 2, shear 3, torsion, moment
		/// 22, moment 33, converting display units to database units.
		/// </summary>
		private Sec6Forces GetModifiedForcesFromScreen()
		{
			Sec6Forces forces = new Sec6Forces();
			forces.Data[0] = Unit.ToDbForce(txtAxialL.Text);
			forces.Data[1] = Unit.ToDbForce(txtShear2L.Text);
			forces.Data[2] = Unit.ToDbForce(txtShear3L.Text);
			forces.Data[3] = Unit.ToDbMoment(txtTorsionL.Text);
			forces.Data[4] = Unit.ToDbMoment(txtMoment22L.Text);
			forces.Data[5] = Unit.ToDbMoment(txtMoment33L.Text);
			return forces;
		}
		#endregion		
		/// <summary>
		/// Runs SetMember, then SetForces, then ProcessCodeCheck. The forces need the member and
		/// its step caches, and the check reads the boxes SetForces has filled.
		/// </summary>
		private void cmbMember_SelectedIndexChanged(object sender, System.EventArgs e)
		{			
			if (cmbMember.Text == null || cmbMember.Text.Trim().Length == 0)
				return;
			SetMember();
			SetForces();
			ProcessCodeCheck();			
		}
		/// <summary>
		/// When the member cannot be loaded, member is left null and the later SetForces and
		/// ProcessCodeCheck calls return early.
		/// </summary>
		private void SetMember()
		{
			member = GetMember();
			if (member == null)
			{
				MessageBox.Show("Please select first a linear beam member for code check.");
				return;
			}
			// Properties come first because they set the section type and section ID text that
			// SetSectionProperties reads.
			SetMemberProperties();
			AiscMemberCCData ccData = new AiscMemberCCData(DbScreen.DxMemberCC.GetxGenericMemberCC(member.Name),1);
			ccData.Set(member);
			SetSectionProperties();
			// The step caches load last; they need the MemberLoads that GetMember has just
			// refreshed.
			SetGravityLoadStep();
			SetDeadLoadStep();
		}
		/// <summary>
		/// Any step change reloads the forces, replacing hand edits, and then reruns the check.
		/// </summary>
		private void nudLoadStep_ValueChanged(object sender, System.EventArgs e)
		{
			SetForces();
			ProcessCodeCheck();			
		}
		
		/// <summary>
		/// Converts the computed stresses to display units for the Allowable tab.
		/// </summary>
		private void SetForceStresses(Aisc9Stresses stresses)
		{
			txtfa.Text = ToDisplayString(Unit.FromDbStress(stresses.fa));
			txtfvx.Text = ToDisplayString(Unit.FromDbStress(stresses.fvx));
			txtfvy.Text = ToDisplayString(Unit.FromDbStress(stresses.fvy));
			txttv.Text = ToDisplayString(Unit.FromDbStress(stresses.tv));
			txtfbx.Text = ToDisplayString(Unit.FromDbStress(stresses.fbx));
			txtfby.Text = ToDisplayString(Unit.FromDbStress(stresses.fby));
		}
		#region Code Check and the Results
		private void ProcessCodeCheck()
		{
			ProcessCodeCheck(null);
		}
		/// <summary>
		/// With wd null only the screen is updated; otherwise stresses, member data, allowables and
		/// ratios are also written to wd.
		/// </summary>
		private void ProcessCodeCheck(WriteData wd)
		{
			try
			{
				// The global K box is shown or hidden to match the checkbox before the check runs.
				SetGlobalKAttributes();
				// Refreshes SecAISC1, which the KL/r values in SetMemberCCData and the section
				// ratios on the Flexure tab read afterwards.
				SecAISC sec = GetSection();
				if (sec == null || sec.Name == null)
					return;
				if (member == null)
					return;
				// Forces, end moments and Cm are read back from the screen, so hand edits on the
				// Forces tab drive the check.
				Sec6Forces mForces = GetModifiedForcesFromScreen();
				Double12D memForces = new Double12D();
				memForces.Data[4] = Unit.ToDbMoment(txtMxi.Text);
				memForces.Data[10] = Unit.ToDbMoment(txtMxj.Text);
				memForces.Data[5] = Unit.ToDbMoment(txtMyi.Text);
				memForces.Data[11] = Unit.ToDbMoment(txtMyj.Text);
				// Stresses come from the amplified forces on screen and the section properties.
				Aisc9Stresses stresses = new Aisc9Stresses(mForces, sec);
				// The Cm values typed or shown on the Forces tab override the computed ones;
				// non-numeric text throws and is caught below.
				stresses.Cmx = double.Parse(txtCmx.Text);
				stresses.Cmy = double.Parse(txtCmy.Text);
				SetForceStresses(stresses);
				if (mForces == null)
				{
					return;
				}
				AiscMemberCCData memCC = new AiscMemberCCData(DbScreen.DxMemberCC.GetxGenericMemberCC(member.Name),1);
				memCC.Set(member);				
				// Screen values for E and KL/r are applied after memCC.Set(member), so they take
				// precedence over the stored member data. The end moments are set after that.
				SetMemberCCData(memCC);
				memCC.Set(memForces,member.AngleInDegMSR);
				// Fy from the screen replaces the member's value.
				memCC.Fy = GetFyFromScreen();

				Aisc9Allowables allowables = new Aisc9Allowables(memCC.Fy);
				// The allowable stress increase factor comes from the Global Factors tab; the
				// ratio labels show it as the ASIF divisor.
				allowables.IncreaseFactor = double.Parse(txtAllowable.Text);
				allowables.LbInFt = memCC.GetLb();
				// Cb is set from the end-moment ratio built from the Mx boxes on screen.
				allowables.SetCbByRatio(memCC.Mx1oM2);
				SetAllowables(allowables, mForces, stresses, memCC, sec, wd, Unit);
				Aisc9IR irs = new Aisc9IR();
				// Computes the H1, H2 and shear ratios from the stresses, allowables and member
				// data.
				irs.ComputeH(stresses, allowables, memCC, wd);
				WriteAllowablesToScreen(allowables, memCC);
				WriteIrsToScreen(irs);
				if (wd != null)
				{
					stresses.Write(wd, Unit);
					memCC.Write(wd, Unit);
					allowables.Write(wd, Unit);
					irs.Write(wd, Unit);
				}
			}
			catch (Exception err)
			{
				// Any exception during the check, including text that cannot be parsed, is
				// reported here instead of propagating.
				MessageUtil.BadData("Cannot process AISC 9th ed. (1989) member code check." + "\r\n" + err.Message + err.StackTrace);
			}
		}
		/// <summary>
		/// Applies the screen modulus and the KL/r values for both axes; both KL/r values need
		/// SecAISC1 to be current.
		/// </summary>
		private void SetMemberCCData(AiscMemberCCData memCC)
		{						
			memCC.YoungsModulus = GetYoungsModulusFromScreen();
			memCC.KLr22x = GetKLrxFromScreen();
			memCC.KLr33y = GetKLryFromScreen();
		}
		public static bool SetAllowables(Aisc9Allowables allowables, Sec6Forces mForces, Aisc9Stresses stresses, AiscMemberCCData memCC, SecAISC sec, WriteData wd, UnitSystem unit)
		{
			try
			{				
				// Cb is set again from the end-moment ratio here, because callers such as
				// btnURMember_Click do not set it before calling.
				allowables.SetCbByRatio(memCC.Mx1oM2);				
				// rT comes from the section that ProcessCodeCheck or btnURMember_Click passes in.
				allowables.rTinFt = sec.GetRt();							
				allowables.Set(memCC);				
				allowables.GetFy();
				// Returns true when every step succeeds; on an exception it shows the message and
				// returns false.
				return true;
			}
			catch (Exception err)
			{
				MessageUtil.BadData("Cannot process the member code check by setting some important parameters." + "\r\n" + err.Message + err.StackTrace);
			}			
			return false;
		}
		private void WriteIrsToScreen(Aisc9IR irs)
		{
			// Shows the largest ratio and names the equation that governs it; the remaining boxes
			// show each ratio and its terms.
			IRMax max = irs.GetMax();
			txtUCmax.Text = ToDisplayString(max.IR);
			lblUR.Text = "URmax " + max.EquationType;
			txtUCH1d1.Text = ToDisplayString(irs.IR1d1);
			txtUCH1d2.Text = ToDisplayString(irs.IR1d2);
			txtUCH1d3.Text = ToDisplayString(irs.IR1d3);
			txtUCH2d1.Text = ToDisplayString(irs.IR2d1);
			txtfaFa.Text = ToDisplayString(irs.faFa);
			txtfbxFbx.Text = ToDisplayString(irs.fbxFbx);
			txtfbyFby.Text = ToDisplayString(irs.fbyFby);
			txtfaFt.Text = ToDisplayString(irs.faFt);
			txtUCfvx.Text = ToDisplayString(irs.IRfvx);
			txtUCfvy.Text = ToDisplayString(irs.IRfvy);			
		}
		private void WriteAllowablesToScreen(Aisc9Allowables allowables, AiscMemberCCData memCC)
		{
			// The flange and web classes index the combo items NA, Compact, Noncompact and
			// Slender; a missing class shows NA.
			if (memCC.ScFlangeFlexure == null)
				cmbFlangeCompr.SelectedIndex = 0;
			else
				cmbFlangeCompr.SelectedIndex = memCC.ScFlangeFlexure.X;
			if (memCC.ScWebFlexure == null)
				cmbWebCompr.SelectedIndex = 0;
			else
				cmbWebCompr.SelectedIndex = memCC.ScWebFlexure.X;
			// The Chapter B ratios and kc are taken from the cached SecAISC1, not from the section
			// used for the stresses.
			IAisc9CC ai9cc = (IAisc9CC)(object)SecAISC1;
			if (ai9cc != null)
			{
				txtBbt.Text = ToDisplayString(ai9cc.GetB5d1btf());
				txtBhtw.Text = ToDisplayString(ai9cc.GetB5d1htw());
				txtkc.Text = ToDisplayString(SecAISC1.GetKc());
			}
            // Stresses are converted to display units; Cc, Qs, Qa, Cb and Cv are dimensionless and
            // shown as they are.
            txtFex1.Text = ToDisplayString(Unit.FromDbStress(allowables.GetFex1()));
            txtFey1.Text = ToDisplayString(Unit.FromDbStress(allowables.GetFey1()));					
			txtCc.Text = ToDisplayString(allowables.Cc);
			txtQs.Text = ToDisplayString(allowables.Qs);
			txtQa.Text = ToDisplayString(allowables.Qa);
			txtFt.Text = ToDisplayString(Unit.FromDbStress(allowables.GetFt()));
			lblFtCntl.Text = "Controlling Eqn = " + allowables.FtEqn;
			txtFaA.Text = ToDisplayString(Unit.FromDbStress(allowables.GetFa()));
			lblFaCntl.Text = "Controlling Eqn = " + allowables.FaEqn;
			txtFvxA.Text = ToDisplayString(Unit.FromDbStress(allowables.GetFvx()));			
			lblFvxACntl.Text = "Controlling Eqn = " + allowables.FvxEqn;
			txtFvyA.Text = ToDisplayString(Unit.FromDbStress(allowables.GetFvy()));			
			lblFvyACntl.Text = "Controlling Eqn = " + allowables.FvyEqn;
			txtFbxA.Text = ToDisplayString(Unit.FromDbStress(allowables.GetFbx()));
			lblFbxCntl.Text = "Controlling Eqn = " + allowables.FbxEqn;
			txtFbyA.Text = ToDisplayString(Unit.FromDbStress(allowables.GetFby()));
			lblFbyCntl.Text = "Controlling Eqn = " + allowables.FbyEqn;			
			txtLb.Text = ToDisplayString(Unit.FromDbLength(allowables.LbInFt));
			txtLc.Text = ToDisplayString(Unit.FromDbLength(allowables.LcInFt));
			txtrT.Text = ToDisplayString(Unit.FromDbLength(allowables.rTinFt));
			txtCb.Text = ToDisplayString(allowables.Cb);
			txtCv.Text = ToDisplayString(allowables.Cv);
		}
		#endregion
		/// <summary>
		/// Any click on the tab strip reloads forces only when the step has changed, then reruns
		/// the check so each tab shows current results.
		/// </summary>
		private void tabIR_Click(object sender, System.EventArgs e)
		{			
			SetForcesWhenNeeded();
			ProcessCodeCheck();
		}
		/// <summary>
		/// Opens the member editor without waiting, on the member named in the list.
		/// </summary>
		private void btnMember_Click(object sender, System.EventArgs e)
		{
			FrmDbGenericMember frmb = new FrmDbGenericMember(cmbMember.Text);			
			frmb.Show();
		}
		private void chkUseStub_CheckedChanged(object sender, System.EventArgs e)
		{
			ProcessCodeCheck();
		}
		/// <summary>
		/// Overwrites any hand-edited forces with the values for the current step.
		/// </summary>
		private void btnResetForces_Click(object sender, System.EventArgs e)
		{
			// The check is not rerun here; it runs on the next tab click or step change.
			SetForces();
		}
		/// <summary>
		/// Only the gravity cache is refreshed; the forces shown do not change until a step change
		/// or Reset Forces.
		/// </summary>
		private void nudLsGravity_ValueChanged(object sender, System.EventArgs e)
		{			
			SetGravityLoadStep();
		}
		private void nudLsDeadLoad_ValueChanged(object sender, System.EventArgs e)
		{
			SetDeadLoadStep();
		}
		/// <summary>
		/// cmbAiscId is editable, so the text can be a name typed by the user rather than a list
		/// item.
		/// </summary>
		private void btnAISCID_Click(object sender, System.EventArgs e)
		{		
			// With a section ID entered, opens the project section editor, then refills the list
			// and restores the ID. Otherwise opens the library form on the current section.
			string name = cmbAiscId.Text;
			if (name != null && name.Trim().Length > 0)
			{
				
				FrmDbAiscProj frm = new FrmDbAiscProj(name);
				frm.ShowDialogAt(this);									
				DbScreen.AiscProject.PopulateComboOnly(cmbAiscId);
				cmbAiscId.Text = name;				
				return;											
			}
			// The library form opens on the cached section object itself.
			FrmDbAisc frmb = new FrmDbAisc(SecAISC1);			
			frmb.ShowDialogAt(this);
		}
		/// <summary>
		/// Only the Special choice refills the ID list; Tubular and General leave the list and its
		/// text as they are.
		/// </summary>
		private void cmbSecType_SelectedIndexChanged(object sender, System.EventArgs e)
		{		
			if (cmbSecType.SelectedIndex == 1)
			{
				DbScreen.AiscProject.PopulateComboOnly(cmbAiscId);
				if (member != null)
					cmbAiscId.Text = member.SecName;
			}
		}

		private void cmbLoadtype_SelectedIndexChanged(object sender, System.EventArgs e)
		{
	
		}
	
		/// <summary>
		/// The saved file is built from the current configuration and then overwritten with the
		/// values on screen.
		/// </summary>
		private void btnSaveFactors_Click(object sender, System.EventArgs e)
		{
			FileAisc14thEdConfiguration ccCf = new FileAisc14thEdConfiguration(ConfigFile);
			SetFactorParameters(ccCf);
			ccCf.Save();
		}
		/// <summary>
		/// Writes the steps, ASD factors and K override from the screen; double.Parse throws if a
		/// box is not numeric.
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
		}
		private void SetFactorsToScreen(FileAiscCodeCheckConfiguration cf)
		{
			// Each assignment fires its ValueChanged handler. Gravity is set before dead load so
			// that the ordering rule in SetDeadLoadStep holds.
			nudLsGravity.Value = cf.GetGravityLoadStep();
			nudLsDeadLoad.Value = cf.GetDeadLoadStep();
			// The point count must lie between 2 and 101, the control's limits, or the assignment
			// throws.
			nudNOPoints.Value = cf.GetNumberOfCheckPoints();
			txtGravityLfASD.Text = ToDisplayString(cf.GetGravityASDFactor());
			txtDeadLfASD.Text = ToDisplayString(cf.GetDeadLoadASDFactor());
			txtLiveLfASD.Text = ToDisplayString(cf.GetLiveLoadASDFactor());
			txtGlobalK.Text = ToDisplayString(cf.GetGlobalOverrideK());
			chkGlobalK.Checked = cf.IsGlobalOverrideK();
			// The main step is set last, after the factor boxes are filled. If its value changes,
			// its handler computes forces and the check with the loaded factors.
			nudLoadStep.Value = Math.Min(cf.GetFirstLoadStep(), nudLoadStep.Maximum);
		}
		private void btnResetFactors_Click(object sender, System.EventArgs e)
		{
			// Nothing changes unless the user confirms.
			if (!MessageUtil.Confirmation("Do you really want to reset the load amplication factors").Equals(DialogResult.Yes))
				return;
			if (cmbLoadType.SelectedIndex == 0)
			{
				// For combinations built at 1.6 times ASD, 1/1.6 = 0.625 scales the dead and live
				// parts back to ASD level.
				txtGravityLfASD.Text = "0.626";
				txtDeadLfASD.Text = "0.625";
				txtLiveLfASD.Text = "0.625";				
			}
			else if (cmbLoadType.SelectedIndex == 1)
			{
				// With combinations already at ASD level, every part is left unscaled.
				txtGravityLfASD.Text = "1.0";
				txtDeadLfASD.Text = "1.0";
				txtLiveLfASD.Text = "1.0";				
			}
		}
		/// <summary>
		/// Refreshes the labels, forces and check together, so the labels match the forces shown.
		/// </summary>
		private void cmbCodeCheckType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetCodeCheckTypeAttributes();
			SetForces();
			ProcessCodeCheck();			
		}
		/// <summary>
		/// The check type is always ASD, so both labels are set to fixed text.
		/// </summary>
		private void SetCodeCheckTypeAttributes()
		{
				lblForces.Text = "ASD";
				lblASDFactors.Text = "Factors for ASD Check ";
		}
		private void cmbSecClass_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ProcessCodeCheck();
		}
		/// <summary>
		/// KL/r about the local 22 axis, in database length units; e.g. K=1.0, L=240, r=2.4 gives
		/// 100. It uses SecAISC1, so GetSection must already have run for the current section.
		/// </summary>
		private double GetKLrxFromScreen()
		{
			double kfactor = double.Parse(txtKFactor22.Text);
			double uL = Unit.ToDbLength(txtUnbraceL22.Text);
			return kfactor*uL /SecAISC1.GetRadiusOfGyration22();
		}
		/// <summary>
		/// Same as the 22 case but for the 33 axis; for example K=0.8, L=300 and r=3 give 80.
		/// </summary>
		private double GetKLryFromScreen()
		{
			double kfactor = double.Parse(txtKFactor33.Text);
			double uL = Unit.ToDbLength(txtUnbracedL33.Text);
			return kfactor*uL /SecAISC1.GetRadiusOfGyration33();
		}
		private double GetKLrLargestFromScreen()
		{
			double kL22 = GetKLrxFromScreen();
			double kL33 = GetKLryFromScreen();
			// The 33 value is returned only when the 22 value is positive and the 33 value exceeds
			// it; otherwise the 22 value is returned.
			if (kL22>0 && kL33>kL22)
				return kL33;
			return kL22;
		}
		/// <summary>
		/// Tables the unamplified half, starting at index 0, at the quarter points plus the Forces
		/// tab ratio.
		/// </summary>
		private void btnForcesUM_Click(object sender, System.EventArgs e)
		{
			Double3D factors = GetAmplificationFactors();
			int loadStep = getLoadStep();		
			int lsGravity = (int)nudLsGravity.Value;
			int lsDeadLoad = (int)nudLsDeadLoad.Value;
			IList ratios = GetRatios();
			ArrayList eachForces = GetUnModifiedAndModifiedForcesAlongMember(loadStep,lsGravity, lsDeadLoad, factors, ratios, member.CanI.EndRelease, member.CanJ.EndRelease);
			// The title shows only the moment unit, although the force columns use the force unit.
			string title = "Unmodified Force Profile for Member " + member.Name + " at Load Step " + loadStep.ToString() + " (" + Unit.GetMomentUnit() + ")";
			toTable(eachForces, ratios, title, 0);
		}
		/// <summary>
		/// Returns the quarter points plus the location from the Forces tab. The SortedList keeps
		/// the rows in ascending order, and Contains prevents a duplicate-key exception. For
		/// example, 0.3 gives 0, 0.25, 0.3, 0.5, 0.75, 1.0.
		/// </summary>
		private IList GetRatios()
		{
			SortedList LoadFactorsAtDeltaStep = new SortedList();
			LoadFactorsAtDeltaStep.Add(0.0,null);
			LoadFactorsAtDeltaStep.Add(0.25,null);
			LoadFactorsAtDeltaStep.Add(0.5,null);
			LoadFactorsAtDeltaStep.Add(0.75,null);
			LoadFactorsAtDeltaStep.Add(1.0,null);
			double ratio = double.Parse(txtLocRatio2I.Text);
			if (!LoadFactorsAtDeltaStep.Contains(ratio))
				LoadFactorsAtDeltaStep.Add(ratio,null);
			return LoadFactorsAtDeltaStep.GetKeyList();
		}
		/// <summary>
		/// starti selects one half of each twelve-value result: 0 for unamplified forces, 6 for
		/// code-check forces. colNo is the number of rows, one per ratio.
		/// </summary>
		private void toTable(ArrayList forces5, IList ratios, string title, int starti)
		{
			int colCount = 6;
			string rowTitle = "Ratio";
			string[] colTitles = new string[colCount];
			colTitles[0] = "Axial"; 
			colTitles[1] = "Shear2"; 
			colTitles[2] = "Shear3"; 
			colTitles[3] = "Torsion"; 
			colTitles[4] = "Moment22"; 
			colTitles[5] = "Moment33"; 			
			int colNo = forces5.Count;
			string[,] data2D = new string[colNo, colCount];
			string[] rowTitles = new string[colNo];
			for (int ik=0;ik<colNo;ik++)
			{
				Double12D forces = (Double12D)forces5[ik];
				// Row titles pair with results by index, since both lists follow the order of
				// ratios.
				rowTitles[ik] = ToDisplayString((double)ratios[ik]);	             
				data2D[ik,0] = ToDisplayString(Unit.FromDbForce(forces.Data[starti]));
				data2D[ik,1] = ToDisplayString(Unit.FromDbForce(forces.Data[starti + 1]));
				data2D[ik,2] = ToDisplayString(Unit.FromDbForce(forces.Data[starti + 2]));
				data2D[ik,3] = ToDisplayString(Unit.FromDbMoment(forces.Data[starti + 3]));
				data2D[ik,4] = ToDisplayString(Unit.FromDbMoment(forces.Data[starti + 4]));
				data2D[ik,5] = ToDisplayString(Unit.FromDbMoment(forces.Data[starti + 5]));
			}
			FrmViewTable FrmViewTable1 = new FrmViewTable(rowTitles, data2D, rowTitle, colTitles, title);
			FrmViewTable1.ShowTable(this);
		}

		/// <summary>
		/// Same as the unmodified table but shows the amplified half, starting at index 6.
		/// </summary>
		private void btnForcesMod_Click(object sender, System.EventArgs e)
		{
			Double3D factors = GetAmplificationFactors();
			int loadStep = getLoadStep();		
			int lsGravity = (int)nudLsGravity.Value;
			int lsDeadLoad = (int)nudLsDeadLoad.Value;
			IList ratios = GetRatios();
			ArrayList eachForces = GetUnModifiedAndModifiedForcesAlongMember(loadStep,lsGravity, lsDeadLoad, factors, ratios, member.CanI.EndRelease, member.CanJ.EndRelease);
			string title = "ASD Force Profile for Member " + member.Name + " at Load Step " + loadStep.ToString() + " (" + Unit.GetMomentUnit() + ")";			
			toTable(eachForces, ratios, title, 6);
		}

		/// <summary>
		/// Converts the Fy box from display units to database stress.
		/// </summary>
		private double GetFyFromScreen()
		{
			return Unit.ToDbStress(txtFy.Text);				
		}
		private double GetYoungsModulusFromScreen()
		{
			return Unit.ToDbStress(txtYoungsM.Text);				
		}
		/// <summary>
		/// Every call refreshes the cached section from the ID text.
		/// </summary>
		private SecAISC GetSection()
		{
			SecAISC1 = GetSection(cmbAiscId.Text);
			return SecAISC1;
		}
		/// <summary>
		/// A named section is reused when it matches the cached one; otherwise it is looked up and
		/// expanded. An unknown name gets a message and an empty section. Without a name, a tubular
		/// member gets a section built from its tube data.
		/// </summary>
		private SecAISC GetSection(string secName)
		{
			// With a name typed, the section type is ignored and the lookup runs by name.
			if (secName != null && secName.Length>0)
			{
				if (secName.Equals(SecAISC1.Name))
				{
					return SecAISC1;
				}
				if (DbScreen.AiscProject.Get(secName))
				{
					return AiscUtil.GetExpandedAiscSecion1989(DbScreen.AiscProject.SecAISC1);
				}
				MessageBox.Show("Cannot find the AISC section, " + secName);
				return new SecAISC();
			}
			if (member != null && member.SecType == 0)
			{				
				// A tubular member without an ID gets a section built from its tube data and named
				// after the member.
				return new Aisc9SecTube(member.Name,member.Tube);
			}
			return new SecAISC();
			
		}
		private void SetSection(string secName)
		{
			SecAISC1 = GetSection(secName);
		}
		/// <summary>
		/// Refreshes SecAISC1 from the ID box. Non-numeric Fy text makes double.Parse throw here.
		/// </summary>
		private void SetSectionProperties()
		{			
			SecAISC1 = GetSection(cmbAiscId.Text);
			if (SecAISC1 == null)
				return;
			double fy = Unit.FromDbStress(double.Parse(txtFy.Text));			
		}

		/// <summary>
		/// Ignores an empty ID or a missing member; otherwise it refreshes the section and reruns
		/// the check.
		/// </summary>
		private void cmbAiscId_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cmbAiscId.Text == null || cmbAiscId.Text.Trim().Length == 0)
				return;
			if (member == null)
				return;
			AiscMemberCCData ccData = new AiscMemberCCData(DbScreen.DxMemberCC.GetxGenericMemberCC(member.Name),1);
			ccData.Set(member);
			SetSectionProperties();
			ProcessCodeCheck();
		}
		/// <summary>
		/// Types of zero or below are treated as 1.
		/// </summary>
		private int GetClassificationUnambiguous(int type)
		{
			if (type > 0) 
				return type;
			return 1;
		}
		private double GetMemberTotalLengthFromScreen()
		{
			// A zero length on screen falls back to the member's true length.
			double length = Unit.ToDbLength(double.Parse(txtLengthM.Text));
			if (length==0 && member != null)
				length = member.GetMemberTrueLength();
			return length;
		}

		private void tabF_Click(object sender, System.EventArgs e)
		{
			
		}

		private void chkTauC2d2_CheckedChanged(object sender, System.EventArgs e)
		{
			ProcessCodeCheck();
		}

		/// <summary>
		/// Unchecking puts the member's own Ky and Kz back in the K boxes; the check is not rerun
		/// until the next tab click or step change.
		/// </summary>
		private void chkGlobalK_CheckedChanged(object sender, System.EventArgs e)
		{
			SetGlobalKAttributes();
			SetKFactors();
		}
		private void SetGlobalKAttributes()
		{
			if (chkGlobalK.Checked)
			{
				txtGlobalK.Visible = true;
			}
			else
			{
				txtGlobalK.Visible = false;
			}
		}

		/// <summary>
		/// Plots the largest ratio along the member. Unlike ProcessCodeCheck, each point uses
		/// computed forces rather than the Forces tab boxes, so hand edits do not affect the plot.
		/// </summary>
		private void btnURMember_Click(object sender, System.EventArgs e)
		{			
			SetGlobalKAttributes();
			SecAISC sec = GetSection();
			if (sec == null || sec.Name == null)
				return;
			if (member == null)
				return;
			// The member data, with the screen modulus and KL/r applied, are built once and shared
			// by every point.
			AiscMemberCCData memCC = new AiscMemberCCData(DbScreen.DxMemberCC.GetxGenericMemberCC(member.Name),1);
			memCC.Set(member);			
			SetMemberCCData(memCC);
			int loadStep = (int)nudLoadStep.Value;
			int lsGravity = (int)nudLsGravity.Value;
			int lsDeadLoad = (int)nudLsDeadLoad.Value;
			double ratio = 0;
			double dRatio = 0.1;
			// nudNOPoints has a minimum of 2, so the divisor is at least 1.
			if (nudNOPoints.Value > 1) 
				dRatio = 1.0 / (((int)nudNOPoints.Value) - 1);
			Double3D factors = GetAmplificationFactors();
			SortedList urs = new SortedList();

			SortedList LoadFactorsAtLoadStep = editMacro.GetLoadTotalFactorsAtLoadStep(loadStep);
			Double12D MemSeaStarForces = PJF.GetForces(loadStep, member.ObjectNumber, true);
			if (loadStep > maxLoadStep)
				MemSeaStarForces = MemSeaStarForcesAtDeadLS + MemSeaStarForces;
			// The Cm data take the raw analysis forces once for the whole member, including the
			// dead-load step forces for RSA steps.
			memCC.Set(MemSeaStarForces, member.AngleInDegMSR);
			SortedList MemberLoadSFs = DfEditMacro.GetMemberLoadSFs(MemberLoads, LoadFactorsAtLoadStep);
			double MemberTotalLength = GetMemberTotalLengthFromScreen();
			RotationMatrix MemRotMatrix = member.GetLocalAxes();
			double GravitySF = DfEditMacro.GetGravitySF(LoadFactorsAtLoadStep);
			// The 1.001 limit absorbs rounding from the repeated addition, so the point at 1.0 is
			// included. With 10 points, dRatio is 1/9 and the loop checks 0, 0.111, …, 1.0; the
			// next value, about 1.111, ends it.
			while (ratio < 1.001)
			{
				Double12D forces = GetUnModifiedAndModifiedForces(loadStep,lsGravity, lsDeadLoad, factors, ratio, GravitySF, MemberTotalLength, member.CanI.EndRelease, member.CanJ.EndRelease, MemRotMatrix, MemSeaStarForces, MemberLoadSFs, GravityForces, MemberLoads, MemSeaStarForcesAtGravityLS, MemSeaStarForcesAtDeadLS, GravitySFAtGravityLS, GravitySFAtDeadLS, MemberLoadSFsAtGravityLS, MemberLoadSFsAtDeadLS, member.AngleInDegMSR);
				// A failure at any point ends the routine without a plot.
				if (forces == null)
					return;
				Sec6Forces mForces = new Sec6Forces(forces.EndJ);				
				Aisc9Stresses stresses = new Aisc9Stresses(mForces, sec);
				// Cm comes from memCC, set from the analysis end moments above, not from the Cmx
				// and Cmy boxes.
				stresses.SetCm(memCC);				
				// Fy and the increase factor are read from the screen for each point.
				Aisc9Allowables allowables = new Aisc9Allowables(GetFyFromScreen());
				allowables.IncreaseFactor = double.Parse(txtAllowable.Text);
				allowables.LbInFt = memCC.GetLb();
				// A null writer means nothing is exported for these points.
				SetAllowables(allowables, mForces, stresses, memCC, sec, null, Unit);
				Aisc9IR irs = new Aisc9IR();
				irs.ComputeH(stresses, allowables, memCC, null);
				// Keys rise strictly with ratio, so SortedList.Add never meets a duplicate.
				urs.Add(ratio, irs.GetMaxIR());
				ratio += dRatio;
			}
			int variableNo = 1;
			string xAxisTitle = "Location Ratio to I End (" + member.NodeI + ")"; 
			string[] yAxesTitles = new string[variableNo];
			yAxesTitles[0] = "UR";
			int pointNo = urs.Count;
			double[,] yAxesVariables = new double[pointNo,variableNo];
			double[] xAxisVariables = new double[pointNo];
			int index = 0;
			foreach (double key in urs.GetKeyList())
			{
				xAxisVariables[index] = (double)key;
				yAxesVariables[index,0] = (double)urs[key];
				index=index+1;
			}
			string frameTitle = "UR for Member " + member.Name;
			string diagram = null;
			string dataAName = "UR";
			string dataBName = null;
			string projectTitle = LoadCaseUtil.GetProjectTitle();		
			FrmShowCapView2DPlots frm = new FrmShowCapView2DPlots(xAxisVariables, yAxesVariables, yAxesTitles, frameTitle, xAxisTitle, dataAName, diagram, dataBName, projectTitle);		
			frm.ShowFirst(this);
		}

		/// <summary>
		/// Edits made in the override dialog appear at the next check, when the member data are
		/// read again by name.
		/// </summary>
		private void btnOverride_Click(object sender, System.EventArgs e)
		{
			FrmDxGenericMemberCC frm = new FrmDxGenericMemberCC(DbScreen.DxMemberCC, member.Name);			
			frm.ShowDialog();		
		}

		/// <summary>
		/// The file starts with the units line. ProcessCodeCheck then appends stresses, member
		/// data, allowables and ratios in that order, before the file is closed and shown.
		/// </summary>
		private void btnDataExport_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Each export goes to a new temporary file, which is opened for viewing after it
				// is closed.
				string outFile = TempFile.GetNextTempFileName();
				WriteData wd = new WriteData(outFile, false);
				wd.OpenFileToWriteAlways();
				wd.WriteLine("Units=" + Unit.GetCurrentUnits());
				ProcessCodeCheck(wd);
				wd.CloseFileToWrite();
				FileUtil.ViewTableFile(outFile);
			}
			catch (Exception err)
			{
				MessageUtil.BadData("Cannot process the member code check." + "\r\n" + err.Message + err.StackTrace);
			}
		}
	}
}
