/*
 * Declares the state and lifetime of a dialog for the ISO member code check, derived from
 * FrmIndividualCodeCheck. The constructor passes the parent form and the DfEditMacro to the base
 * class and runs InitializeComponent. Only after that does it store the member name and the
 * FileCodeCheckIsoConfiguration. Besides the control fields, the form holds working state: a
 * SortedList in MemUpdates, a MemberCodeCheckProperties in MCCP, a remembered
 * IsoPartialActionFactors and load step, and a UnitSystem built from the unit-system setting.
 * Dispose releases the component container only on an explicit dispose, then hands over to the
 * base form.
 */
using System.Collections; 
using System.ComponentModel;
using System.Windows.Forms; 
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using Microsoft.Win32;

namespace com.solvetix.CapView.CodeCheck
{
	/// <summary> Dialog for the ISO member code check</summary>
	public partial class FrmMemberCodeCheckISO: FrmIndividualCodeCheck
	{
		/// <summary>
		/// The control fields are declared without initializers, so each one is null until
		/// something assigns it. The constructor leaves that to InitializeComponent. Code that
		/// could run before that call must not touch them.
		/// </summary>
		private System.Windows.Forms.Button btnApply;
		/// <summary>
		/// Holds the designer-created components. It is disposed together with the form in Dispose.
		/// </summary>
		private System.ComponentModel.Container components;
		/// <summary>
		/// ComboBox.Text can hold text that matches none of the items unless the drop-down style is
		/// DropDownList. Code reading this box therefore cannot assume the text names a listed
		/// entry.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbMember;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBox12;
		private System.Windows.Forms.TextBox txtMoment2J;
		private System.Windows.Forms.TextBox txtMoment2I;
		private System.Windows.Forms.TextBox txtMoment1J;
		private System.Windows.Forms.TextBox txtMoment1I;
		private System.Windows.Forms.TextBox txtTorsionJ;
		private System.Windows.Forms.TextBox txtShear2J;
		private System.Windows.Forms.TextBox txtShear2I;
		private System.Windows.Forms.TextBox txtShear1J;
		private System.Windows.Forms.TextBox txtShear1I;
		private System.Windows.Forms.TextBox txtAxialJ;
		private System.Windows.Forms.TextBox txtAxialI;
		private System.Windows.Forms.TextBox txtTorsionI;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox txtKFactorZ;
		private System.Windows.Forms.TextBox txtKFactorY;
		private System.Windows.Forms.TextBox txtUnbracedLZ;
		private System.Windows.Forms.TextBox txtUnbraceLY;
		private System.Windows.Forms.TabPage tabProperties;
		private System.Windows.Forms.TabPage tabForces;
		private System.Windows.Forms.TabPage tabParameters;
		private System.Windows.Forms.TabPage tabIRValues;
		private System.Windows.Forms.GroupBox grpCase;
		private System.Windows.Forms.TextBox txtGammaRv;
		private System.Windows.Forms.TextBox txtGammaRb;
		private System.Windows.Forms.TextBox txtGammaRc;
		private System.Windows.Forms.TextBox txtGammaRt;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblWaterDepth;
		private System.Windows.Forms.Label lblWaveLength;
		private System.Windows.Forms.TextBox txtWaveLength;
		private System.Windows.Forms.Label lblWaveHeight;
		private System.Windows.Forms.TextBox txtWaveHeight;
		private System.Windows.Forms.Label lblMomentZ;
		private System.Windows.Forms.Label lblMomentY;
		private System.Windows.Forms.Label lblTorsion;
		private System.Windows.Forms.Label lblShearZF;
		private System.Windows.Forms.Label lblShearYF;
		private System.Windows.Forms.Label lblAxialF;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtSbyI;
		private System.Windows.Forms.TextBox txtSbJ;
		private System.Windows.Forms.Label lblBendingS;
		private System.Windows.Forms.TextBox txtSbI;
		private System.Windows.Forms.Label lblMomentZS;
		private System.Windows.Forms.TextBox txtSbyJ;
		private System.Windows.Forms.TextBox txtTbJ;
		private System.Windows.Forms.TextBox txtTbI;
		private System.Windows.Forms.TextBox txtStJ;
		private System.Windows.Forms.TextBox txtStI;
		private System.Windows.Forms.TextBox txtTtJ;
		private System.Windows.Forms.TextBox txtTtI;
		private System.Windows.Forms.Label lblHoopStress;
		private System.Windows.Forms.Label lblElev;
		private System.Windows.Forms.TextBox txtZI;
		private System.Windows.Forms.TextBox txtThickJ;
		private System.Windows.Forms.TextBox txtThickI;
		private System.Windows.Forms.TextBox txtODJ;
		private System.Windows.Forms.TextBox txtODI;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// NumericUpDown.Value is a decimal. Setting it outside the control's Minimum to Maximum
		/// range throws ArgumentOutOfRangeException, so any code writing a load step here has to
		/// stay within the range set on the control. Reading it as an int needs an explicit cast.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudLoadStep;
		private System.Windows.Forms.Label lblLoadStep;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.TextBox txtLengthM;
		private System.Windows.Forms.TextBox txtYoungM;
		private System.Windows.Forms.TabControl tabIR;
		private System.Windows.Forms.TextBox txtLengthJ;
		private System.Windows.Forms.TextBox txtLengthI;
		private System.Windows.Forms.TextBox txtThickM;
		private System.Windows.Forms.TextBox txtODM;
		private System.Windows.Forms.TextBox txtIRH5J;
		private System.Windows.Forms.TextBox txtIRH5I;
		private System.Windows.Forms.TextBox txtIRH4J;
		private System.Windows.Forms.TextBox txtIRH4I;
		private System.Windows.Forms.TextBox txtIRH3J;
		private System.Windows.Forms.TextBox txtIRH3I;
		private System.Windows.Forms.TextBox txtIRH2J;
		private System.Windows.Forms.TextBox txtIRH2I;
		private System.Windows.Forms.TextBox txtIRH1J;
		private System.Windows.Forms.TextBox txtIRH1I;
		private System.Windows.Forms.TextBox txtIR4J;
		private System.Windows.Forms.TextBox txtIR4I;
		private System.Windows.Forms.TextBox txtIR3J;
		private System.Windows.Forms.TextBox txtIR3I;
		private System.Windows.Forms.TextBox txtIR2J;
		private System.Windows.Forms.TextBox txtIR2I;
		private System.Windows.Forms.TextBox txtIR1J;
		private System.Windows.Forms.TextBox txtIR1I;
		private System.Windows.Forms.ComboBox cmbCmY;
		private System.Windows.Forms.ComboBox cmbCmZ;
		private System.Windows.Forms.Label lblYoungM;
		private System.Windows.Forms.Label lblFy;
		private System.Windows.Forms.Label lblThick;
		private System.Windows.Forms.Label lblOD;
		private System.Windows.Forms.Label lblLength;
		private System.Windows.Forms.Label lblHoopS;
		private System.Windows.Forms.Label lblMomentYS;
		private System.Windows.Forms.Label lblTorsionS;
		private System.Windows.Forms.Label lblShearS;
		private System.Windows.Forms.Label lblAxialS;
		private System.Windows.Forms.TextBox txtSh2J;
		private System.Windows.Forms.TextBox txtSh2I;
		private System.Windows.Forms.TabPage tabStress;
		private System.Windows.Forms.TabPage tabCalculated;
		private System.Windows.Forms.Label lblFB;
		private System.Windows.Forms.TextBox txtSbzJ;
		private System.Windows.Forms.TextBox txtSbzI;
		private System.Windows.Forms.Label lblEndP;
		private System.Windows.Forms.TextBox txtEndPJ;
		private System.Windows.Forms.TextBox txtEndPI;
		private System.Windows.Forms.Label lblIRH5;
		private System.Windows.Forms.Label lblIRH4;
		private System.Windows.Forms.Label lblIRH3;
		private System.Windows.Forms.Label lblIRH2;
		private System.Windows.Forms.Label lblIRH1;
		private System.Windows.Forms.Label lblIR4;
		private System.Windows.Forms.Label lblIR3;
		private System.Windows.Forms.Label lblIR2;
		private System.Windows.Forms.Label lblIR1;
		private System.Windows.Forms.Label lblFXE;
		private System.Windows.Forms.TextBox txtFXE;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtKLRZ;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox txtKLRY;
		private System.Windows.Forms.ComboBox cmbBuoy;
		private System.Windows.Forms.TextBox txtMaxIRJ;
		private System.Windows.Forms.Label lblUmMax;
		private System.Windows.Forms.TextBox txtMaxIRI;
		private System.Windows.Forms.Button btnMember;
		private System.Windows.Forms.Label lblMudline;
		private System.Windows.Forms.Button btnResetHydro;
		private System.Windows.Forms.Button btnResetFactors;
		private System.Windows.Forms.TextBox txtMudline;
		private System.Windows.Forms.TextBox txtWaterSurface;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox txtLoadStep;
		private System.Windows.Forms.TextBox txtTimeStep;
		private System.Windows.Forms.Label lblUnbracedL;
		private System.Windows.Forms.TextBox txtZJ;
		private System.Windows.Forms.CheckBox chkUseStub;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txtMoment2IN;
		private System.Windows.Forms.TextBox txtMoment1IN;
		private System.Windows.Forms.TextBox txtMoment2JN;
		private System.Windows.Forms.TextBox txtMoment1JN;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox txtSbyNJ;
		private System.Windows.Forms.TextBox txtSbNJ;
		private System.Windows.Forms.TextBox txtSbzNJ;
		private System.Windows.Forms.TextBox txtTtNJ;
		private System.Windows.Forms.TextBox txtTbNJ;
		private System.Windows.Forms.TextBox txtStNJ;
		private System.Windows.Forms.TextBox txtSh2NJ;
		private System.Windows.Forms.TextBox txtSbyNI;
		private System.Windows.Forms.TextBox txtSbNI;
		private System.Windows.Forms.TextBox txtSbzNI;
		private System.Windows.Forms.TextBox txtStNI;
		private System.Windows.Forms.TextBox txtSh2NI;
		private System.Windows.Forms.TextBox txtTbNI;
		private System.Windows.Forms.TextBox txtTtNI;
		private System.Windows.Forms.TextBox txtMaxIRIN;
		private System.Windows.Forms.TextBox txtIRH5IN;
		private System.Windows.Forms.TextBox txtIRH4IN;
		private System.Windows.Forms.TextBox txtIRH3IN;
		private System.Windows.Forms.TextBox txtIRH2IN;
		private System.Windows.Forms.TextBox txtIRH1IN;
		private System.Windows.Forms.TextBox txtIR4IN;
		private System.Windows.Forms.TextBox txtIR3IN;
		private System.Windows.Forms.TextBox txtIR2IN;
		private System.Windows.Forms.TextBox txtIR1IN;
		private System.Windows.Forms.TextBox txtMaxIRJN;
		private System.Windows.Forms.TextBox txtIRH5JN;
		private System.Windows.Forms.TextBox txtIRH4JN;
		private System.Windows.Forms.TextBox txtIRH3JN;
		private System.Windows.Forms.TextBox txtIRH2JN;
		private System.Windows.Forms.TextBox txtIRH1JN;
		private System.Windows.Forms.TextBox txtIR4JN;
		private System.Windows.Forms.TextBox txtIR3JN;
		private System.Windows.Forms.TextBox txtIR2JN;
		private System.Windows.Forms.TextBox txtIR1JN;
		private System.Windows.Forms.TextBox txtIR5JN;
		private System.Windows.Forms.TextBox txtIR5IN;
		private System.Windows.Forms.TextBox txtIR5J;
		private System.Windows.Forms.TextBox txtIR5I;
		private System.Windows.Forms.Label lblIR5;
		private System.Windows.Forms.CheckBox chkPile;
		private System.Windows.Forms.TextBox txtFy;
		private System.Windows.Forms.TextBox txtFyI;
		private System.Windows.Forms.TextBox txtFyJ;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.TextBox txtFB;
		private System.Windows.Forms.TextBox txtFBI;
		private System.Windows.Forms.TextBox txtFXEI;
		private System.Windows.Forms.TextBox txtFBJ;
		private System.Windows.Forms.TextBox txtFXEJ;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.TextBox txtFez;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.TextBox txtFey;
		private System.Windows.Forms.Label label27;
		/// <summary>
		/// Protected, unlike the controls around it, so a derived dialog can read the configuration
		/// passed to the constructor.
		/// </summary>
		protected FileCodeCheckIsoConfiguration ConfigFile;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.TextBox txtGammaRh;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.NumericUpDown nudLsVariable;
		private System.Windows.Forms.NumericUpDown nudLsPermanent;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.TextBox txtGammafT;
		private System.Windows.Forms.TextBox txtGammafGT;
		private System.Windows.Forms.TextBox txtGammafQT;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label lblLoadDescription;
		private System.Windows.Forms.TextBox txtDOTJ;
		private System.Windows.Forms.TextBox txtDOTI;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox txtDOT;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.TabPage tabHydro;
		private System.Windows.Forms.TextBox txtShJ;
		private System.Windows.Forms.TextBox txtShI;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.TextBox txtFcJ;
		private System.Windows.Forms.TextBox txtFcI;
		private System.Windows.Forms.TextBox txtFc;
		private System.Windows.Forms.TextBox txtLambdaJ;
		private System.Windows.Forms.TextBox txtLambdaI;
		private System.Windows.Forms.TextBox txtLambdaN;
		private System.Windows.Forms.TextBox txtFycJ;
		private System.Windows.Forms.TextBox txtFycI;
		private System.Windows.Forms.TextBox txtFycN;
		private System.Windows.Forms.TextBox txtFheJ;
		private System.Windows.Forms.TextBox txtFhJ;
		private System.Windows.Forms.TextBox txtFheI;
		private System.Windows.Forms.TextBox txtFhI;
		private System.Windows.Forms.Label label56;
		private System.Windows.Forms.TextBox txtFhe;
		private System.Windows.Forms.TextBox txtFh;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.TextBox txtChJ;
		private System.Windows.Forms.TextBox txtChI;
		private System.Windows.Forms.Label lblC;
		private System.Windows.Forms.TextBox txtCh;
		private System.Windows.Forms.TextBox txtmuJ;
		private System.Windows.Forms.TextBox txtmuI;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.TextBox txtmu;
		private System.Windows.Forms.TextBox txtBNJ;
		private System.Windows.Forms.TextBox txtBNI;
		private System.Windows.Forms.TextBox txtBJ;
		private System.Windows.Forms.TextBox txtBI;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.TextBox txtFbhNJ;
		private System.Windows.Forms.TextBox txtFbhNI;
		private System.Windows.Forms.TextBox txtFbhJ;
		private System.Windows.Forms.TextBox txtFbhI;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.TextBox txtFthNJ;
		private System.Windows.Forms.TextBox txtFthNI;
		private System.Windows.Forms.TextBox txtFthJ;
		private System.Windows.Forms.TextBox txtFthI;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.TextBox txtEtaNJ;
		private System.Windows.Forms.TextBox txtEtaNI;
		private System.Windows.Forms.TextBox txtEtaJ;
		private System.Windows.Forms.TextBox txtEtaI;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.TextBox txtShNJ;
		private System.Windows.Forms.TextBox txtShNI;
		private System.Windows.Forms.TextBox txtFchNJ;
		private System.Windows.Forms.TextBox txtFchNI;
		private System.Windows.Forms.TextBox txtFchJ;
		private System.Windows.Forms.TextBox txtFchI;
		private System.Windows.Forms.Label label62;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtUm13JN;
		private System.Windows.Forms.TextBox txtUm13IN;
		private System.Windows.Forms.TextBox txtUm13J;
		private System.Windows.Forms.Label lblUm13;
		private System.Windows.Forms.TextBox txtUm13I;
		private System.Windows.Forms.TextBox txtUm12JN;
		private System.Windows.Forms.TextBox txtUm12IN;
		private System.Windows.Forms.TextBox txtUm12J;
		private System.Windows.Forms.Label lblUm12;
		private System.Windows.Forms.TextBox txtUm12I;
		private System.Windows.Forms.TextBox txtUm11JN;
		private System.Windows.Forms.TextBox txtUm11IN;
		private System.Windows.Forms.TextBox txtUm11J;
		private System.Windows.Forms.Label lblUm11;
		private System.Windows.Forms.TextBox txtUm11I;
		private System.Windows.Forms.TextBox txtFeyJ;
		private System.Windows.Forms.TextBox txtKLRYJ;
		private System.Windows.Forms.TextBox txtKLRZJ;
		private System.Windows.Forms.TextBox txtFezJ;
		private System.Windows.Forms.TextBox txtFeyI;
		private System.Windows.Forms.TextBox txtKLRYI;
		private System.Windows.Forms.TextBox txtKLRZI;
		private System.Windows.Forms.TextBox txtFezI;
		private System.Windows.Forms.TextBox txtCmz;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.Label label57;
		private System.Windows.Forms.TextBox txtCmy;
		private System.Windows.Forms.TextBox txtScNI;
		private System.Windows.Forms.TextBox txtScNJ;
		private System.Windows.Forms.TextBox txtScJ;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox txtScI;
		private System.Windows.Forms.ComboBox cmbStressUnit;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.TextBox txtSccNI;
		private System.Windows.Forms.TextBox txtSccNJ;
		private System.Windows.Forms.TextBox txtSccJ;
		private System.Windows.Forms.Label label59;
		private System.Windows.Forms.TextBox txtSccI;
		private System.Windows.Forms.TextBox txtStcNI;
		private System.Windows.Forms.TextBox txtStcNJ;
		private System.Windows.Forms.TextBox txtStcJ;
		private System.Windows.Forms.Label label60;
		private System.Windows.Forms.TextBox txtStcI;
		private System.Windows.Forms.TextBox txtSxNI;
		private System.Windows.Forms.TextBox txtSxNJ;
		private System.Windows.Forms.TextBox txtSxJ;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TextBox txtSxI;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.TextBox txtRingSpacing;
		private System.Windows.Forms.Label lblRingSpacing;
		private System.Windows.Forms.Button btnRingSpacing;

		/// <summary>
		/// The member name as passed to the constructor.
		/// </summary>
		private string MemName;
		/// <summary>
		/// A non-generic SortedList keeps its entries ordered by key, so all keys must be
		/// comparable with each other. Add throws on a null key or on a key already present. With
		/// no initializer, the field is null until assigned.
		/// </summary>
		private SortedList MemUpdates;
		/// <summary>
		/// No access modifier is given, so C# makes this field private. Like MemUpdates it has no
		/// initializer and stays null until assigned.
		/// </summary>
		MemberCodeCheckProperties MCCP;
		/// <summary>
		/// Null until a set of factors has been stored, so anything reading it has to allow for
		/// null.
		/// </summary>
		IsoPartialActionFactors previousPaf;
		/// <summary>
		/// Starts at -1 rather than 0, so it does not equal a load step of zero before any step has
		/// been recorded.
		/// </summary>
		int previousLoadStep = -1;
		/// <summary>
		/// The unit system is read from the setting once, when the dialog is constructed, before
		/// the constructor body runs. A later change to that setting does not reach a dialog that
		/// is already open.
		/// </summary>
		UnitSystem StressUnit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

		/// <summary>
		/// The base constructor receives the parent form and the editing macro, and it runs before
		/// InitializeComponent. The remaining arguments are stored as given, with no null check
		/// here.
		/// </summary>
		public FrmMemberCodeCheckISO(Form parent, FileCodeCheckIsoConfiguration cf, DfEditMacro em, string memName)
            : base(parent, em)
		{
			// This runs before the member name and configuration file are stored. Any handler that
			// fires while the designer code sets control values therefore sees MemName and
			// ConfigFile still null. Keep the assignments after this call only as long as no such
			// handler reads them.
			InitializeComponent();
			
			// A string cannot change once created. Reassigning the caller's variable later does
			// not alter the name held here.
			MemName = memName;
			// ConfigFile is protected, and a derived class's constructor body runs only after this
			// constructor returns. A derived dialog therefore already sees this value set in its
			// own constructor, though not during InitializeComponent.
			ConfigFile = cf;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Other managed objects are released only on an explicit Dispose. On the finalizer
			// path, where disposing is false, they may already have been finalized and must not be
			// touched.
			if( disposing )
			{
				// components stays null when the designer created nothing that needs a container,
				// so the call is guarded.
				if(components != null)
				{
					// Container.Dispose disposes every component that was added to the container.
					// Each component registered there is released at this point, together with the
					// form.
					components.Dispose();
				}
			}
			// Called whether disposing is true or false, and called last, so this class's own
			// resources are released before the base form releases its own.
			base.Dispose( disposing );
		}

	}
}
