/*
 * Sets up a Windows Forms window, derived from FrmIndividualCodeCheck, whose fields hold its
 * controls and the working state for checking one member. The controls include member and
 * load-type pickers, force and factor text boxes, tab pages and result boxes. The constructor
 * hands the parent form and the DfEditMacro to the base class, builds the controls through
 * InitializeComponent, and then stores the member name, the FileAiscCodeCheckConfiguration and the
 * HydroParameters. The ...AtGravityLS and ...AtDeadLS fields form two parallel groups of four,
 * next to shared collections for member loads and results. Dispose releases the component
 * Container when there is one and then always calls the base form's Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.CodeCheck {
	public partial class FrmMemberCodeCheckAiscI : FrmIndividualCodeCheck {

		#region member variables
		/// <summary>
		/// Each control field is declared without an initializer, so it is null until
		/// InitializeComponent assigns it; code that runs before that call must not touch these
		/// fields.
		/// </summary>
		private Button btnApply;
		/// <summary>
		/// Holds components that Dispose releases; it may be null, which is why Dispose checks it
		/// before calling it.
		/// </summary>
		private Container components;
		private ComboBox cmbMember;
		private GroupBox groupBox1;
		private TextBox textBox12;
		private GroupBox groupBox4;
		private Label label11;
		private Label label18;
		private Label label19;
		private TextBox txtKFactor33;
		private TextBox txtKFactor22;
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
		private Label lblCb;
		private Label lblMnF2d2;
		private TabPage tabG;
		private Button btnMember;
		private TextBox txtTimeStep;
		private Label lblUnbracedL;
		private TextBox txtMoment33M;
		private TextBox txtMoment22M;
		private TextBox txtCbF1;
		private TextBox txtMnF2;
		private TextBox txtFy;
		private Label label27;
		private TextBox txtAxialM;
		private TextBox txtShear2M;
		private TextBox txtShear3M;
		private TextBox txtTorsionM;
		private TabPage tabBCD;
		private TextBox txtC2d2;
		private Label label1;
		private TextBox txtD2d2;
		private Label label5;
		private TextBox txtD2d1;
		private Label label3;
		private ComboBox cmbLoadType;
		private NumericUpDown nudLsDeadLoad;
		private Label label6;
		private ComboBox cmbSecType;
		private Label label4;
		private ComboBox cmbAiscId;
		private Button btnAISCID;
		private TextBox txtPnE;
		private Label lblPnE;
		private TextBox txtE7d2;
		private Label label28;
		private TextBox txtE3d4;
		private Label label26;
		private TextBox txtE7d4Qs;
		private Label label33;
		private Label lblfE7D2;
		private Label lblBeE7D2;
		private TextBox txtE7d16Qa;
		private Label label36;
		private GroupBox groupBox2;
		private GroupBox groupBox6;
		private GroupBox groupBox5;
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
		private TextBox txtGravityLfLRFD;
		private TextBox txtLiveLfLRFD;
		private TextBox txtDeadLfLRFD;
		private Label lblLRFDFactors;
		private GroupBox groupBox3;
		private Button btnSaveFactors;
		/// <summary>
		/// Protected so derived forms can read it; the constructor assigns it straight from the cf
		/// argument without a null check.
		/// </summary>
		protected FileAiscCodeCheckConfiguration ConfigFile;
		private GroupBox groupBox7;
		private Label label8;
		private Button btnResetFactors;
		private ComboBox cmbCodeCheckType;
		private GroupBox grpE7;
		private TextBox txtFcrE3;
		private Label lblFcrE3;
		private TextBox txtfE7D2;
		private TextBox txtbeE7D2;
		private Button btnForcesMod;
		private Button btnForcesUM;
		private Label lblMnF6;
		private TextBox txtMnF6;
		private Label lblApplicables;
		private Label label14;
		private GroupBox groupBox9;
		private GroupBox groupBox10;
		private TextBox txtMryMcy;
		private Label LblMryMcy;
		private TextBox txtMrxMcx;
		private Label lblMrxMcx;
		private TextBox txtPrPc;
		private Label lblPrPc;
		private TextBox txtURmax;
		private Label lblUR;
		private GroupBox groupBox11;
		private TextBox txtGvy;
		private Label label32;
		private TextBox txtPhivy;
		private Label label34;
		private TextBox txtKvy;
		private Label label30;
		private TextBox txtCvy;
		private Label label29;
		private TextBox txtAwy;
		private Label label15;
		private TextBox txtVny;
		private Label lblVny;
		private TextBox txtVrVcy;
		private Label label10;
		private GroupBox grpSecProp;
		private GroupBox groupBox12;
		private GroupBox groupBox14;
		private GroupBox groupBox15;
		private ComboBox cmbWebCompr;
		private Label lblWebCompr;
		private ComboBox cmbFlangeCompr;
		private Label lblFlangeCompr;
		private GroupBox groupBox16;
		private ComboBox cmbFlangeFlexure;
		private Label lblFlangeFlexure;
		private ComboBox cmbWebFlexure;
		private Label lblWebFlexure;
		/// <summary>
		/// Created empty with the form, so it is never null at start; an ArrayList stores untyped
		/// objects, so each item must be cast back when read.
		/// </summary>
		private ArrayList MemberLoads = new ArrayList();
		private CheckBox chkTauC2d2;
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
		private TextBox txtEFy;
		private Label lblEFy;
		private TextBox txtFcrE4;
		private Label lblFcrE4;
		private TextBox txtFeE4;
		private Label lblFeE4;
		private Label lblEPnApplicable;
		private Label label12;
		private GroupBox grpE3;
		private GroupBox grpE4;
		private GroupBox groupBox21;
		private GroupBox groupBox22;
		private Label label7;
		private TextBox txtVrVcx;
		private Label label22;
		private Label label25;
		private TextBox txtAwx;
		private TextBox txtVnx;
		private TextBox txtGvx;
		private Label lblVnx;
		private TextBox txtCvx;
		private Label label35;
		private Label label37;
		private TextBox txtPhivx;
		private TextBox txtKvx;
		private Label label38;
		private TabPage tabF;
		private TabPage tabH;
		private TextBox txtTTc;
		private Label lblTTc;
		private TextBox txtVyVcy;
		private Label lblVyVcy;
		private TextBox txtVrxVcx;
		private Label lbVxVcx;
		private TextBox txtH1UR;
		private Label lblH1UR;
		private GroupBox grpH3;
		private TextBox txtH3Fcr;
		private Label lblH3Fcr;
		private TextBox txtH3UR;
		private Label lblUCH3;
		private Label label48;
		private Label label46;
		private TextBox txtLrw;
		private TextBox txtLpw;
		private TextBox txtLrf;
		private TextBox txtLpf;
		private Label lblLr;
		private Label lblLp;
		private GroupBox grpF2;
		private TextBox txtF2Lr;
		private TextBox txtF2Lp;
		private Label label49;
		private Label label50;
		private Label lblF2;
		private GroupBox grpF4;
		private TextBox txtF4rt;
		private Label label57;
		private TextBox txtF4aw;
		private Label label55;
		private TextBox txtF4Rpc;
		private Label label54;
		private TextBox txtF4Lr;
		private TextBox txtF4Lp;
		private Label label51;
		private Label label52;
		private Label lblF4;
		private TextBox txtF4FL;
		private Label label59;
		private TextBox txtF4Fcr;
		private Label label58;
		private GroupBox grpF7;
		private TextBox txtF7bey;
		private TextBox txtF7bex;
		private Label label53;
		private Label label56;
		private Label lblF7be;
		private Label label60;
		private Label label61;
		private TextBox txtMaxLS;
		private Button btnOverride;
		private GroupBox groupBox8;
		private Label lblURComment;
		private NumericUpDown nudNOPoints;
		private Label label2;
		private GroupBox grpSpecial;
		private Label label9;
		private TextBox txtASIF;
		private TextBox txtAxialL0;
		private TextBox txtAxialM0;
		private Label label16;
		private Button btnDataExport;
		private Label lblBlank;
		private TextBox txtBlank;
		private TextBox txtPn22E;
		private Label lblPn22E;
		private Label lblFcr22;
		private TextBox txtFcr22;
		private Label label17;
		private TextBox txtFe22;
		private TextBox txtE7d222;
		private Label label21;
		private Label lblBlank2;
		private TextBox txtBlank2;
		private TextBox txtH1d1;
		private Label label23;
		private Label lblApplicableG;
		private Label label31;
		private Label lblApplicableH;
		private Label label41;
		private TextBox txtKLry;
		private Label label24;
		private TextBox txtKLrx;
		private TextBox txtLrWeb;
		private TextBox txtLrFlang;
		private Label label13;
		private TextBox txtLb;
		private Label label45;
		private Label label47;
		private TextBox txtMpy;
		private Label lblMpy;
		private TextBox txtMpx;
		private Label label63;
		private TextBox txtSectionAngle;
		private Label label62;
		/// <summary>
		/// Copied from the memName constructor argument; the constructor does not check or trim it.
		/// </summary>
		string MemName;
		/// <summary>
		/// The constructor does not set this field, so it stays null until other code assigns it.
		/// </summary>
		FileRespForce RespForceFile;

		/// <summary>
		/// First of four fields for the GravityLS case: load factors, a Double12D of forces,
		/// member-load values and a single double. The two SortedList fields are null and the
		/// double is 0 until assigned.
		/// </summary>
		SortedList LoadFactorsAtGravityLS;
		Double12D MemSeaStarForcesAtGravityLS;
		SortedList MemberLoadSFsAtGravityLS;
		double GravitySFAtGravityLS;

		/// <summary>
		/// Mirrors the GravityLS group field for field for the DeadLS case, and has the same
		/// defaults until assigned.
		/// </summary>
		SortedList LoadFactorsAtDeadLS;
		Double12D MemSeaStarForcesAtDeadLS;
		SortedList MemberLoadSFsAtDeadLS;
		double GravitySFAtDeadLS;

		/// <summary>
		/// Starts at -1 for every new form; the constructor does not reset it.
		/// </summary>
		int previousLoadStep = -1;

		/// <summary>
		/// Created with the form, so a Double12D instance exists even before any forces are stored
		/// in it.
		/// </summary>
		Double12D GravityForces = new Double12D();
		/// <summary>
		/// Created empty; a SortedList keeps its entries ordered by key, and Add with a key already
		/// present throws ArgumentException, so callers that refill it must replace or clear
		/// entries.
		/// </summary>
		SortedList Results = new SortedList();
		#endregion

		/// <summary>
		/// Not set by the constructor, so it keeps its default value until assigned.
		/// </summary>
		DrGenericMember member;
		/// <summary>
		/// Each form gets its own SecAISC instance, so section data held in one window is not
		/// shared with another.
		/// </summary>
		SecAISC SecAISC1 = new SecAISC();

		/// <summary>
		/// The base constructor runs first with parent and em, then this body runs. None of
		/// memName, cf or hp is checked, so null arguments are stored as given.
		/// </summary>
		public FrmMemberCodeCheckAiscI(Form parent, FileAiscCodeCheckConfiguration cf, DfEditMacro em, String memName, HydroParameters hp)
			: base(parent, em)
		{

			// This call runs before the three assignments below, so anything it triggers cannot
			// yet see MemName, ConfigFile or HydroParam.
			InitializeComponent();
			MemName = memName;
			ConfigFile = cf;
			HydroParam = hp;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only when disposing is true, as in the standard
			// dispose pattern; on a finalizer call (false) they are left alone, and a null
			// container is skipped.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// Always reached, whether or not the container was disposed, so the base form still
			// releases its own window and child controls.
			base.Dispose(disposing);
		}


	}
}
