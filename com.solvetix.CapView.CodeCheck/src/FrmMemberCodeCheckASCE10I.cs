/*
 * Declares the state of a Windows Forms dialog, derived from FrmIndividualCodeCheck, that works on
 * one member at a time, together with its two constructors and its disposal. Most fields are
 * controls on the form's tabs. The rest is working data: the member name, the ASCE10 configuration
 * file, response forces, member loads, results and one set of factor and force values for each of
 * two load steps, gravity and dead. Both constructors pass the parent form and macro to the base
 * class first and then call InitializeComponent. Only the longer constructor then stores the
 * member name, configuration and hydro parameters. Dispose releases the component container and
 * always defers to the base class afterward.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.Objects;

using com.solvetix.SpecialFiles;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// Summary description for FrmMemberCodeCheckASCE10.
	/// </summary>
	public partial class FrmMemberCodeCheckASCE10I : FrmIndividualCodeCheck
	{
		private Button btnApply;
		/// <summary>
		/// Holds components owned by the form and starts as null, so Dispose must check it before
		/// releasing it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private ComboBox cmbMember;
		private GroupBox groupBox1;
		private TextBox textBox12;
		private GroupBox groupBox4;
		private Label label18;
		private Label label19;
		private TextBox txtUnbracedL33;
		private TextBox txtUnbraceL22;
		private TabPage tabProperties;
		private TabPage tabForces;
		private TabPage tabParameters;
		private Label lblMomentZ;
		private Label lblMomentY;
		private Label lblTorsion;
		private Label lblShearZF;
		private Label lblShearYF;
		private Label lblAxialF;
		private Label lblHoopStress;
		private NumericUpDown nudLoadStep;
		private Label lblLoadStep;
		private Label label39;
		private TextBox txtLengthM;
		private TextBox txtYoungsM;
		private TabControl tabIR;
		private Label lblYoungM;
		private Label lblFy;
		private Label lblLength;
		private Button btnMember;
		private TextBox txtTimeStep;
		private Label lblUnbracedL;
		private TextBox txtMoment33M;
		private TextBox txtMoment22M;
		private TextBox txtFy;
		private Label label27;
		private TextBox txtAxialM;
		private TextBox txtShear2M;
		private TextBox txtShear3M;
		private TextBox txtTorsionM;
		private TabPage tabASCE;
		private NumericUpDown nudLsDeadLoad;
		private Label label6;
		private ComboBox cmbSecType;
		private Label label4;
		private ComboBox cmbAiscId;
		private Button btnAISCID;

		/// <summary>
		/// Set only by the first constructor. The second constructor leaves it null.
		/// </summary>
		private String MemName;
		private Button btnResetForces;
		private FileRespForce RespForceFile;

		/// <summary>
		/// Created when the object is built, so it starts as an empty list rather than null in
		/// either constructor.
		/// </summary>
		private System.Collections.ArrayList MemberLoads = new System.Collections.ArrayList();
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
		/// Protected so derived forms can read it. It is assigned only in the first constructor and
		/// stays null when the second constructor is used.
		/// </summary>
		protected FileASCE10ConfigurationFile ConfigFile;
		/// <summary>
		/// Together with the next three fields, this forms the set of values kept for the gravity
		/// load step: load factors, a Double12D of forces, member load values and a single double.
		/// The four fields after them repeat the same layout for the dead load step.
		/// </summary>
		private System.Collections.SortedList LoadFactorsAtGravityLS;
		private Double12D MemSeaStarForcesAtGravityLS;
		private System.Collections.SortedList MemberLoadSFsAtGravityLS;
		private double GravitySFAtGravityLS;
		private System.Collections.SortedList LoadFactorsAtDeadLS;
		private Double12D MemSeaStarForcesAtDeadLS;
		private System.Collections.SortedList MemberLoadSFsAtDeadLS;
		private double GravitySFAtDeadLS;
		private Button btnResetFactors;
		/// <summary>
		/// Starts at -1 instead of the int default of 0, so it cannot equal a load step of 0 before
		/// a real step is stored.
		/// </summary>
		private int previousLoadStep = -1;

		private DrGenericMember member;
		private Button btnForcesMod;
		private Button btnForcesUM;
		private GroupBox groupBox10;
		private TextBox txtURmax;
		private Label lblUR;
		private GroupBox grpSecProp;
		private GroupBox groupBox12;
		private GroupBox groupBox14;
		private Button btnURMember;
		/// <summary>
		/// Created up front, so this Double12D is never null when the form is first built, unlike
		/// the per-step Double12D fields above, which start null.
		/// </summary>
		private Double12D GravityForces = new Double12D();
		private TextBox txtwot;
		private Label lblBbt;
		private TextBox txtwtlim;
		private Label lblwtlim;
		private TabPage tabUC;
		private Label label61;
		private TextBox txtMaxLS;
		private System.Collections.SortedList Results;
		private Button btnOverride;
		/// <summary>
		/// Each form gets its own SecAISC instance, so section data is not shared between dialogs.
		/// </summary>
		private SecAISC SecAISC1 = new SecAISC();
		private GroupBox groupBox8;
		private NumericUpDown nudNOPoints;
		private Label label2;
		private GroupBox grpSpecial;
		private Label label9;
		private TextBox txtASIF;
		private TextBox txtAxialL0;
		private TextBox txtAxialM0;
		private Label label16;
		private Button btnDataExport;
		private Label lblApplicableH;
		private Label label41;
		private TextBox txtLry;
		private Label label24;
		private TextBox txtLrx;
		private TextBox txtSectionAngle;
		private Label label62;
		private ComboBox cmbMemType;
		private Label label7;
		private GroupBox grpJEnd;
		private GroupBox grpIEnd;
		private Label label5;
		private TextBox txtAn2AgI;
		private Label label13;
		private TextBox txtAn2AgJ;
		private GroupBox groupBox2;
		private Label LblKLrA;
		private TextBox txtKLr;
		private Label label22;
		private Label label21;
		private Label label17;
		private Label label15;
		private Label lblPtA;
		private TextBox txtPt;
		private Label lblPt;
		private Label lblPcA;
		private TextBox txtPc;
		private Label lblPc;
		private Label lblAnA;
		private TextBox txtAn;
		private Label lblAn;
		private Label lblFtA;
		private TextBox txtFt;
		private Label lblFt;
		private Label lblFaA;
		private TextBox txtFa;
		private Label lblFa;
		private ComboBox cmbConnSideJ;
		private Label label23;
		private ComboBox cmbConnSideI;
		private Label label11;
		private TabPage tabError;
		private Label label25;
		private Panel pnlError;
		private TextBox txtError;
		private Label label26;
		private ComboBox cmbConcentric;
		private ComboBox cmbRestraint;
		private Label label28;
		private GroupBox groupBox5;
		private ComboBox cmbAssocXBrace;
		private Label label3;
		private TextBox txtAssocAF;
		private Label lblAssocAF;
		private TextBox txtRz;
		private TextBox txtRy;
		private Label label10;
		private TextBox txtRx;
		private TextBox txtLrz;
		private Label label8;
		private TextBox txtLz;
		private TextBox txtAg;
		private Label label12;
		private Label lblFcrA;
		private TextBox txtFcr;
		private Label label29;
		private Label label1;
		private TextBox txtFu2Fy;
		private ComboBox cmbSpecialCheck;
		private Label label14;
		private Button btnOptimal;
		private Button btnURmax;
		private GroupBox groupBox6;
		private ComboBox cmbOptimalOptions;
		private Label label30;
		private ComboBox cmbUnit;
		private Label label31;
		private TextBox txtFuUR;
		private TextBox txtFyUR;
		private Label lblFuUR;
		private Label lblFyUR;
		private TextBox txtPrUr;
		private Label lblPr;
		private Label lblAtJ;
		private TextBox txtAtJ;
		private Label lblAvJ;
		private TextBox txtAvJ;
		private Label lblAtI;
		private TextBox txtAtI;
		private Label lblAvI;
		private TextBox txtAvI;
		private TabPage tabMax;
		private Label lblMaxAxialS;
		private Label lblMaxAxialF;
		private Label lblMaxUR;
		private Label lblFromLS;
		private Label lblLsMax;
		private Label lblMemLocation;
		private Label lblAxialStressUnit;
		private Label lblAxialForceUnit;
		private TextBox txtAxialStress;
		private TextBox txtAxialForce;
		private TextBox txtMemLoc;
		private TextBox txtLoadStepMax;
		private TextBox txtMaxUR;
		private Label lblAnalysisCase;

        /// <summary>
        /// Runs the base constructor with parent and em, then InitializeComponent, and only after
        /// that copies memName, cf and hp into the form. HydroParam is not declared in this class,
        /// so the assignment sets a member inherited from the base.
        /// </summary>
        public FrmMemberCodeCheckASCE10I(Form parent, FileASCE10ConfigurationFile cf, DfEditMacro em, string memName, HydroParameters hp) :
			base(parent, em)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.MemName = memName;
			this.ConfigFile = cf;
			this.HydroParam = hp;
		}

		/// <summary>
		/// Builds the controls but leaves MemName, ConfigFile and HydroParam at their defaults.
		/// Code that needs a member name or configuration has to use the other constructor.
		/// </summary>
		public FrmMemberCodeCheckASCE10I(Form parent, DfEditMacro em) :
			base(parent, em)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container is released only on an explicit dispose, not during finalization, and
			// only if one was ever created.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// Called whether or not disposing is true, so the base form releases its own resources
			// on both paths.
			base.Dispose(disposing);
		}
	}
}
