/*
 * Declares the fields and lifetime of a Windows Forms dialog that extends FrmIndividualCodeCheck
 * and works on the name passed in as memName. Most fields are controls: tab pages, group boxes,
 * labels, text boxes, combo boxes, check boxes, a numeric up-down and buttons, alongside a little
 * working state. The constructor hands the parent form and the DfEditMacro object to the base
 * form, calls InitializeComponent, and only then records the name and the configuration file.
 * Dispose releases the component container before letting the base form clean up.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.SpecialFiles;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.CodeCheck {
	public partial class FrmMemberCodeCheck : FrmIndividualCodeCheck
	{
		/// <summary>
		/// None of these control fields is assigned in this part of the class, so each stays null
		/// unless InitializeComponent or other code assigns it; renaming or removing one means
		/// changing every place that refers to it.
		/// </summary>
		private System.Windows.Forms.Button btnApply;
		/// <summary>
		/// Dispose null-checks this container before disposing it, so it is allowed to stay null
		/// when nothing is ever placed in it.
		/// </summary>
		private System.ComponentModel.Container components;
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
		/// <summary>
		/// The form groups its controls into these tab pages; tabIR, declared further down, is the
		/// only TabControl field.
		/// </summary>
		private TabPage tabProperties;
		private TabPage tabForces;
		private TabPage tabParameters;
		private TabPage tabIRValues;
		private GroupBox grpCase;
		private Label label23;
		private TextBox txtSFAxialT;
		private Label label24;
		private TextBox txtSFAxialC;
		private Label label25;
		private TextBox txtSFHoop;
		private Label label26;
		private TextBox txtAllowable;
		private GroupBox groupBox2;
        private Label lblWaterDepth;
		private Label lblWaveLength;
		private TextBox txtWaveLength;
		private Label lblWaveHeight;
		private TextBox txtWaveHeight;
		private Label lblMomentZ;
		private Label lblMomentY;
		private Label lblTorsion;
		private Label lblShearZF;
		private Label lblShearYF;
		private Label lblAxialF;
		private Label label5;
		private Label label6;
		private Label label8;
		private Label label9;
		private TabPage tabStress;
		private TabPage tabCalculated;
		private TextBox txtMomentYSI;
		private TextBox txtBendingSJ;
		private Label lblBendingS;
		private TextBox txtBendingSI;
		private Label lblMomentZS;
		private TextBox txtMomentYSJ;
		private TextBox txtShearSJ;
		private TextBox txtShearSI;
		private TextBox txtAxialStressJ;
		private TextBox txtAxialSI;
		private TextBox txtTorsionSJ;
		private TextBox txtTorsionSI;
		private Label lblHoopStress;
        private Label lblFHC;
		private Label lblFB;
		private Label lblFXC;
		private Label lblFAC;
		private Label lblElev;
		private TextBox txtZI;
		private TextBox txtThickJ;
		private TextBox txtThickI;
		private TextBox txtODJ;
		private TextBox txtODI;
		private Label label16;
		private Label label17;
		private Label label4;
		private ComboBox cmbCase;
		private Label label1;
		private NumericUpDown nudLoadStep;
		private Label lblLoadStep;
		private TextBox txtMomentZSJ;
		private TextBox txtMomentZSI;
		private Label lblEndP;
		private Label label39;
		private TextBox txtEndPJ;
		private TextBox txtEndPI;
		private TextBox txtLengthM;
		private TextBox txtYoungM;
		private TabControl tabIR;
		private Label lblIRH5;
		private Label lblIRH4;
		private Label lblIRH3;
		private Label lblIRH2;
		private Label lblIRH1;
		private Label lblIR4;
		private Label lblIR3;
		private Label lblIR2;
		private Label lblIR1;
		private TextBox txtLengthJ;
		private TextBox txtLengthI;
		private TextBox txtThickM;
		private TextBox txtODM;
		private TextBox txtIRH5J;
		private TextBox txtIRH5I;
		private TextBox txtIRH4J;
		private TextBox txtIRH4I;
		private TextBox txtIRH3J;
		private TextBox txtIRH3I;
		private TextBox txtIRH2J;
		private TextBox txtIRH2I;
		private TextBox txtIRH1J;
		private TextBox txtIRH1I;
		private TextBox txtIR4J;
		private TextBox txtIR4I;
		private TextBox txtIR3J;
		private TextBox txtIR3I;
		private TextBox txtIR2J;
		private TextBox txtIR2I;
		private TextBox txtIR1J;
		private TextBox txtIR1I;
		private ComboBox cmbCmY;
		private ComboBox cmbCmZ;
		private Label lblYoungM;
		private Label lblFy;
		private Label lblThick;
		private Label lblOD;
		private Label lblLength;
        private Label lblHoopS;
        private Label lblMomentYS;
        private Label lblTorsionS;
        private Label lblShearS;
        private Label lblAxialS;
		private ComboBox cmbCode;
		private Label label14;
		private TextBox txtEndPSJ;
		private TextBox txtEndPSI;
        private GroupBox groupBox3;
        private Label lblFXE;
        private TextBox txtDOT;
        private Label label20;
        private TextBox txtFHE;
        private Label lblFHE;
        private TextBox txtC;
        private Label lblC;
        private TextBox txtFXE;
        private Label lblFV;
        private Label lblFAT;
        private Label label7;
		private TextBox txtKLRZ;
		private Label label13;
		private TextBox txtKLRY;
        private ComboBox cmbBuoy;
        private TextBox txtMaxIRJ;
        private Label label15;
        private TextBox txtMaxIRI;
        private Button btnMember;
        private TextBox txtAxialFwoPJ;
        private Label label21;
        private TextBox txtAxialFwoPI;
		private Label lblMudline;
		private Button btnResetHydro;
        private Button btnResetFactors;
        private TextBox txtMudline;
        private TextBox txtWaterSurface;
		private Label label22;
        private TextBox txtLoadStep;
        private TextBox txtTimeStep;
        private Label lblLoadDescription;
        private Label label28;
        private Label lblUnbracedL;
		private TextBox txtZJ;
        private CheckBox chkUseStub;
        private Label label12;
        private TextBox txtMoment2IN;
        private TextBox txtMoment1IN;
        private TextBox txtMoment2JN;
        private TextBox txtMoment1JN;
        private Label label29;
        private Label label30;
        private TextBox txtMomentYSJN;
        private TextBox txtBendingSJN;
        private TextBox txtMomentZSJN;
        private TextBox txtTorsionSJN;
        private TextBox txtShearSJN;
        private TextBox txtAxialSJN;
        private TextBox txtEndPSJN;
        private TextBox txtMomentYSIN;
        private TextBox txtBendingSIN;
        private TextBox txtMomentZSIN;
        private TextBox txtAxialSIN;
        private TextBox txtEndPSIN;
        private TextBox txtShearSIN;
        private TextBox txtTorsionSIN;
        private TextBox txtMaxIRIN;
        private TextBox txtIRH5IN;
        private TextBox txtIRH4IN;
        private TextBox txtIRH3IN;
        private TextBox txtIRH2IN;
        private TextBox txtIRH1IN;
        private TextBox txtIR4IN;
        private TextBox txtIR3IN;
        private TextBox txtIR2IN;
        private TextBox txtIR1IN;
        private TextBox txtMaxIRJN;
        private TextBox txtIRH5JN;
        private TextBox txtIRH4JN;
        private TextBox txtIRH3JN;
        private TextBox txtIRH2JN;
        private TextBox txtIRH1JN;
        private TextBox txtIR4JN;
        private TextBox txtIR3JN;
        private TextBox txtIR2JN;
        private TextBox txtIR1JN;
        private TextBox txtIR5JN;
        private TextBox txtIR5IN;
        private TextBox txtIR5J;
        private TextBox txtIR5I;
        private Label lblIR5;
        private CheckBox chkPile;
        private TextBox txtFy;
        private TextBox txtFyI;
        private TextBox txtFyJ;
        private Label label31;
        private Label label32;
        private Label label33;
        private TextBox txtFXC;
        private TextBox txtFAT;
        private TextBox txtFAC;
        private TextBox txtFB;
        private TextBox txtFATI;
        private TextBox txtFACI;
        private TextBox txtFXCI;
        private TextBox txtFBI;
        private TextBox txtFXEI;
        private TextBox txtFHEI;
        private TextBox txtChI;
        private TextBox txtDOTI;
        private TextBox txtFATJ;
        private TextBox txtFACJ;
        private TextBox txtFXCJ;
        private TextBox txtFBJ;
        private TextBox txtFXEJ;
        private TextBox txtFHEJ;
        private TextBox txtChJ;
        private TextBox txtDOTJ;
        private TextBox txtFV;
        private TextBox txtFHC;
        private TextBox txtFVI;
        private TextBox txtFHCI;
        private TextBox txtFVJ;
        private TextBox txtFHCJ;
        private Label label34;
        private TextBox txtFez;
        private Label label35;
        private TextBox txtFey;
        private Label label27;
        /// <summary>
        /// Unlike the private control fields, this one is protected, so derived forms can reach it.
        /// The constructor assigns it after InitializeComponent has run, so it is still null while
        /// that call is running.
        /// </summary>
        protected FileCodeCheckConfiguration ConfigFile;
        private TextBox txtCmz;
        private Label label36;
        private TextBox txtCmy;
        private TextBox txtRing;
        private Label lblRing;
        private TextBox txtEndPJH;
        private TextBox txtEndPIH;
        private Label label37;
        private CheckBox chkDeformed;
        private TextBox txtLoadFactor;
        private Label label38;

		/// <summary>
		/// Starts at -1 rather than 0 and keeps that value until some code stores a different one.
		/// </summary>
		int previousLoadStep = -1;
		/// <summary>
		/// Null until the constructor copies memName into it, and therefore also null while
		/// InitializeComponent runs.
		/// </summary>
		String MemName = null;
		/// <summary>
		/// A non-generic SortedList, so keys stay in sorted order and values come back as object.
		/// No code in this part creates it, so it is null until something assigns it.
		/// </summary>
		SortedList MemUpdates;
		/// <summary>
		/// Not assigned anywhere in this part of the class, so it holds null until other code sets
		/// it.
		/// </summary>
		MemberCodeCheckProperties MCCP;

		/// <summary>
		/// The base constructor runs first with parent and em, before any statement in this body.
		/// </summary>
		public FrmMemberCodeCheck(Form parent, FileCodeCheckConfiguration cf,
							DfEditMacro em, String memName) : base(parent, em) {
			// This call comes before the two field assignments, so any event handler it might
			// trigger would still see MemName and ConfigFile at their default null values.
			InitializeComponent();
			// The name and the configuration are stored as given, with no null check, so a null
			// memName or cf is kept as it is.
			MemName = memName;
			ConfigFile = cf;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// When disposing is false the method was reached from a finalizer, and other managed
			// objects may already be finalized, so the container is disposed only on the true
			// path.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			// This runs on both paths so the base form always gets to release its own resources,
			// whatever the value of disposing.
			base.Dispose( disposing );
		}
	}
}
