/*
 * A joint code-check dialog built on FrmJointCodeCheckFatigue declares its Windows Forms controls
 * as fields, along with a code-check configuration, two CodeCheckBrace references and three sorted
 * lists. Construction runs in a fixed order: the base form is built from the parent form and the
 * edit macro, then InitializeComponent runs, and only after that is the configuration stored.
 * Disposal calls RestoreOriginalAttributes before the component container and the base form are
 * released. Because ConfigFile is set last, anything run by the base constructor or by
 * InitializeComponent finds ConfigFile null.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.CodeCheck;
using com.solvetix.SpecialFiles;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.CodeCheck
{
	public partial class FrmJointCodeCheck : FrmJointCodeCheckFatigue
  {
    /// <summary>
    /// None of the control fields below has an initializer, so each one holds null until it is
    /// assigned. No control may be used before that happens, and this includes code triggered from
    /// the base constructor, which runs before InitializeComponent.
    /// </summary>
    private System.Windows.Forms.NumericUpDown nudLoadStep;
    private System.Windows.Forms.Label label39;
    private System.Windows.Forms.TabControl tabIR;
    private System.Windows.Forms.TabPage tabParameters;
    private System.Windows.Forms.ComboBox cmbCase;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Button btnResetHydro;
    private System.Windows.Forms.Label lblMudline;
    private System.Windows.Forms.TextBox txtMudline;
    private System.Windows.Forms.Label lblWaterDepth;
    private System.Windows.Forms.TextBox txtWaterSurface;
    private System.Windows.Forms.Label lblWaveLength;
    private System.Windows.Forms.TextBox txtWaveLength;
    private System.Windows.Forms.Label lblWaveHeight;
    private System.Windows.Forms.TextBox txtWaveHeight;
    private System.Windows.Forms.GroupBox grpCase;
    private System.Windows.Forms.Button btnResetFactors;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.TextBox txtAllowable;
    private System.Windows.Forms.TextBox txtTimeStep;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.TabPage tabIRValues;
    private System.Windows.Forms.ComboBox cmbCode;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label lblIR2;
    private System.Windows.Forms.Label lblIR1;
    private System.Windows.Forms.Button btnApply;
    private System.Windows.Forms.ComboBox cmbNode;
    private System.Windows.Forms.Button btnNode;
    private System.Windows.Forms.ComboBox cmbChord;
    private System.Windows.Forms.Button btnChord;
    private System.Windows.Forms.Button btnChordDefault;
    private System.Windows.Forms.ComboBox cmbBrace;
    private System.Windows.Forms.Button btnBrace;
    private System.Windows.Forms.TabPage tabChord;
    private System.Windows.Forms.TabPage tabBrace;
    private System.Windows.Forms.TabPage tabClassification;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label lblMomentZ;
    private System.Windows.Forms.Label lblMomentY;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label28;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label31;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.TextBox txtChordFy;
    private System.Windows.Forms.TextBox txtChordAxialF;
    private System.Windows.Forms.TextBox txtMoment2;
    private System.Windows.Forms.TextBox txtMoment1;
    private System.Windows.Forms.TextBox txtChordNumber;
    private System.Windows.Forms.TextBox txtChordThick;
    private System.Windows.Forms.TextBox txtChordOD;
    private System.Windows.Forms.TextBox txtAngle;
    private System.Windows.Forms.TextBox txtVpOPB;
    private System.Windows.Forms.TextBox txtVpIPB;
    private System.Windows.Forms.TextBox txtMOPB;
    private System.Windows.Forms.TextBox txtMIPB;
    private System.Windows.Forms.TextBox txtVpA;
    private System.Windows.Forms.TextBox txtBraceNumber;
    private System.Windows.Forms.TextBox txtBraceThick;
    private System.Windows.Forms.TextBox txtBraceOD;
    private System.Windows.Forms.TextBox txtBraceAxialF;
    private System.Windows.Forms.TextBox txtGamma;
    private System.Windows.Forms.TextBox txtBeta;
    private System.Windows.Forms.TextBox txtTau;
    private System.Windows.Forms.TextBox txtGap3;
    private System.Windows.Forms.TextBox txtGap2;
    private System.Windows.Forms.TextBox txtPercentX;
    private System.Windows.Forms.TextBox txtPercentK3;
    private System.Windows.Forms.TextBox txtPercentT;
    private System.Windows.Forms.TextBox txtPercentK2;
    private System.Windows.Forms.TextBox txtIR2;
    private System.Windows.Forms.TextBox txtIR1;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.TextBox txtNodeNumber;
    private System.Windows.Forms.Label lblChordFy;
    private System.Windows.Forms.Label lblChordAF;
    private System.Windows.Forms.Label lblChordThick;
    private System.Windows.Forms.Label lblChordOD;
    private System.Windows.Forms.Label lblVpOPB;
    private System.Windows.Forms.Label lblVpIPB;
    private System.Windows.Forms.Label lblMOPB;
    private System.Windows.Forms.Label lblMIPB;
    private System.Windows.Forms.Label lblVpA;
    private System.Windows.Forms.Label lblBraceAF;
    private System.Windows.Forms.Label lblBraceThick;
    private System.Windows.Forms.Label lblBraceOD;
    private System.Windows.Forms.Label lblGap2;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.TextBox txtBraceType;
    private System.Windows.Forms.Label lblLoadDescription;
    private System.Windows.Forms.TabPage tabAllowables;
    private System.Windows.Forms.TextBox txtVpaOPB;
    private System.Windows.Forms.TextBox txtVpaIPB;
    private System.Windows.Forms.Label lblVpaA;
    private System.Windows.Forms.TextBox txtVpaA;
    private System.Windows.Forms.TextBox txtQqOPB;
    private System.Windows.Forms.TextBox txtQqIPB;
    private System.Windows.Forms.TextBox txtQqAX;
    private System.Windows.Forms.TextBox txtQB;
    private System.Windows.Forms.Label lblQqAX;
    private System.Windows.Forms.Label lblQB;
    private System.Windows.Forms.Label lblIR4a;
    private System.Windows.Forms.TextBox txtIR4;
    private System.Windows.Forms.Label lblIR3;
    private System.Windows.Forms.TextBox txtIR3;
    private System.Windows.Forms.TextBox txtQuOPB;
    private System.Windows.Forms.TextBox txtQuIPB;
    private System.Windows.Forms.Label lblQuAX;
    private System.Windows.Forms.TextBox txtQuAX;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label lblPa;
    private System.Windows.Forms.TextBox txtPa;
    private System.Windows.Forms.TextBox txtMaIP;
    private System.Windows.Forms.TextBox txtMaOP;
    private System.Windows.Forms.Label label36;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.TextBox txtA;
    private System.Windows.Forms.TextBox txtQfOP;
    private System.Windows.Forms.TextBox txtQfIP;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.TextBox txtQfAX;
    private System.Windows.Forms.Label LblAA;
    private System.Windows.Forms.TextBox txtMaOP2005;
    private System.Windows.Forms.TextBox txtQB2005;
    private System.Windows.Forms.TextBox txtMaIP2005;
    private System.Windows.Forms.TextBox txtPa2005;
    private System.Windows.Forms.TextBox txtQuOP2005;
    private System.Windows.Forms.TextBox txtQuIP2005;
    private System.Windows.Forms.TextBox txtA2005;
    private System.Windows.Forms.Label label32;
    private System.Windows.Forms.TextBox txtTn;
    private System.Windows.Forms.TextBox txtCanLength;
    private System.Windows.Forms.Label lblPa2005;
    private System.Windows.Forms.Label lblCanLength;
    private System.Windows.Forms.Label lblTn;
    private System.Windows.Forms.Label lblLc;
    private System.Windows.Forms.TextBox txtLc;
    private System.Windows.Forms.Button btnView;
    private System.Windows.Forms.Label lblBraceCapAF;
    private System.Windows.Forms.Label lblChordCapAF;
    private System.Windows.Forms.TextBox txtCapAxialF;
    private System.Windows.Forms.TextBox txtBraceCapAF;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ComboBox cmbGrouted;
    private System.Windows.Forms.TextBox txtTp;
    private System.Windows.Forms.TextBox txtQfM2005;
    private System.Windows.Forms.Label label33;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.Label lblMaOP2007;
    private System.Windows.Forms.Label lblMaIP2007;
    private System.Windows.Forms.Label label37;
    private System.Windows.Forms.GroupBox grpQuV;
    private System.Windows.Forms.Label label29;
    private System.Windows.Forms.Label label34;
    private System.Windows.Forms.TextBox txtQuAK2;
    private System.Windows.Forms.TextBox txtQuAK1;
    private System.Windows.Forms.Label label35;
    private System.Windows.Forms.TextBox txtQuATenT;
    private System.Windows.Forms.Label label38;
    private System.Windows.Forms.Label label40;
    private System.Windows.Forms.TextBox txtQfAK2;
    private System.Windows.Forms.TextBox txtQfAK1;
    private System.Windows.Forms.Label label43;
    private System.Windows.Forms.Label label44;
    private System.Windows.Forms.TextBox txtQfAX2005;
    private System.Windows.Forms.TextBox txtQfAT;
    private System.Windows.Forms.Label label41;
    private System.Windows.Forms.TextBox txtQuAComX;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.Label label45;
    private System.Windows.Forms.TextBox txtQgK2;
    private System.Windows.Forms.TextBox txtQgK1;
    /// <summary>
    /// The component container is declared without an initializer, so it stays null unless
    /// something assigns it. Dispose checks it for null before disposing it for that reason.
    /// </summary>
    private System.ComponentModel.Container components;
    private System.Windows.Forms.Label label30;
    private System.Windows.Forms.ComboBox cmbClassificationType;
    private System.Windows.Forms.Button btnGapSizes;
    private System.Windows.Forms.Button btnRestoreView;
    private System.Windows.Forms.TabPage tabStrength;
    private System.Windows.Forms.Button btnJtUpdate;
    private System.Windows.Forms.ComboBox cmbJtBrace;
    private System.Windows.Forms.Button btnJtBrace;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Label label42;
    private System.Windows.Forms.GroupBox grpJtStrength;
    private System.Windows.Forms.Label lblOopMoment;
    private System.Windows.Forms.Label lblAxial;
    private System.Windows.Forms.Label lblIpMoment;
    private System.Windows.Forms.TextBox txtMyip2;
    private System.Windows.Forms.TextBox txtAF2;
    private System.Windows.Forms.TextBox txtMyoop2;
    private System.Windows.Forms.Label label48;
    private System.Windows.Forms.TextBox txtERatio;
    private System.Windows.Forms.Label label46;
    private System.Windows.Forms.TextBox txtFRatio;
    private System.Windows.Forms.Label label49;
    private System.Windows.Forms.TextBox txtODp;
    private System.Windows.Forms.Label lblODp;
    private System.Windows.Forms.Label lblPaN;
    private System.Windows.Forms.TextBox txtPac435;
    private System.Windows.Forms.GroupBox grpQuR;
    private System.Windows.Forms.Label label55;
    private System.Windows.Forms.TextBox txtQuB451;
    private System.Windows.Forms.Label label56;
    private System.Windows.Forms.TextBox txtQuAT451;
    private System.Windows.Forms.GroupBox grpQf;
    private System.Windows.Forms.GroupBox grpAll2007;
    private System.Windows.Forms.GroupBox grpAll2002;
    private System.Windows.Forms.GroupBox grpIR2002;
    private System.Windows.Forms.GroupBox grpIR2007;
    private System.Windows.Forms.GroupBox groupBox8;
    private System.Windows.Forms.Label lblUR1;
    private System.Windows.Forms.TextBox txtIR12005;
    private System.Windows.Forms.TextBox txtPaX;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.TextBox txtPaT;
    private System.Windows.Forms.Label label51;
    private System.Windows.Forms.TextBox txtPaK2;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.TextBox txtPaK1;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.CheckBox chkAverage;
    private System.Windows.Forms.Label label53;
    private System.Windows.Forms.Label label52;
    private System.Windows.Forms.TextBox txtOCAxialF;
    private System.Windows.Forms.TextBox txtOCMoment2;
    private System.Windows.Forms.TextBox txtOCMoment1;
    private System.Windows.Forms.Label label57;
    private System.Windows.Forms.TextBox txtGammaE;
    private System.Windows.Forms.TextBox txtTauE;
    private System.Windows.Forms.Label label54;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.Label label22;
    private System.Windows.Forms.TextBox txtSSF;
    /// <summary>
    /// Being protected, the configuration can also be read by classes derived from this form. The
    /// constructor assigns it from the cf argument without a null check, so a null argument is
    /// stored as is.
    /// </summary>
    protected FileCodeCheckConfiguration ConfigFile;
    /// <summary>
    /// Unlike the two lists below, this one has no initializer and starts as null. Code that reads
    /// it has to check for null or run only after it has been assigned.
    /// </summary>
    private System.Collections.SortedList JntUpdates;
    /// <summary>
    /// Chord and Brace share the CodeCheckBrace type, so the same members apply to both roles, and
    /// both start as null.
    /// </summary>
    private CodeCheckBrace Chord;
    private CodeCheckBrace Brace;

        /// <summary>
        /// These two lists are created by field initializers, which in C# run before the base
        /// constructor call. They therefore already exist, empty, when the base form and
        /// InitializeComponent run. SortedList keeps entries ordered by key, and its Add method
        /// throws on a null or duplicate key, while assigning through the indexer replaces an
        /// existing entry.
        /// </summary>
        SortedList OriginalVisibleAttributes = new SortedList();
        SortedList OriginalQueryAttributes = new SortedList();

    /// <summary>
    /// The parent form and the edit macro are only passed on to the base form, while the
    /// configuration is kept. The base constructor finishes before InitializeComponent runs, and
    /// ConfigFile is set after both. As a result, a base-class step or an event raised while the
    /// controls are being created still sees ConfigFile as null.
    /// </summary>
    public FrmJointCodeCheck(Form parent, FileCodeCheckConfiguration cf, DfEditMacro em)
			: base(parent, em)
		{
      InitializeComponent();

      // This is the last step of construction, so the configuration can be relied on only once the
      // constructor has returned.
      ConfigFile = cf;
		}

    /// <summary>
    /// Disposal first puts the view's display settings back to what they were before the dialog
    /// changed them, and then releases the components. The restore runs only when disposing is
    /// true, not when Dispose is reached through finalization.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The restore has to come before base.Dispose. Otherwise the form and the objects it refers
      // to may already be torn down when the saved settings are written back. It runs on every
      // explicit Dispose call, so the restore routine must be able to run more than once.
      // Managed resources are released only on an explicit Dispose, never from a finalizer,
      // following the standard dispose pattern.
      if (disposing)
      {
        // This call has no try/finally around it. If it throws, neither the container nor the base
        // form is disposed by this call.
        RestoreOriginalAttributes();
        if (components != null)
        {
          components.Dispose();
        }
      }
      // This call sits outside the if, so base cleanup runs for both values of disposing. The same
      // flag is passed on so the base class can tell an explicit Dispose from finalization.
      base.Dispose(disposing);
    }
  }
}
