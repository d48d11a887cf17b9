/*
 * A Windows Forms dialog that extends FrmJointCodeCheckFatigue with a large set of designer
 * controls, including tab pages named for parameters, interaction ratios, chord, brace,
 * classification, allowables, minimum capacity and strength. The constructor passes the parent
 * form and macro object to the base class, builds the controls, and then stores the code-check
 * configuration in a protected field. Two sorted lists for original visible and query attributes
 * are created with the form. On an explicit Dispose the form restores attributes, releases its
 * designer component container and then hands over to the base class.
 */
namespace com.solvetix.CapView.CodeCheck {
    using System.Collections;
    using System.Windows.Forms;
    using com.solvetix.CapView.DB.Objects;
    using com.solvetix.SpecialFiles;
    #region Implementation
    public partial class FrmJointMinimumCapacityCheck: FrmJointCodeCheckFatigue {
        /// <summary>
        /// The control fields below have no initialiser, so each one is null until
        /// InitializeComponent assigns it, and code that runs before that call cannot use them.
        /// </summary>
        private NumericUpDown nudLoadStep;
        private Label label39;
        private TabControl tabIR;
        private TabPage tabParameters;
        private ComboBox cmbCase;
        private Label label1;
        private GroupBox groupBox2;
        private Button btnResetHydro;
        private Label lblMudline;
        private TextBox txtMudline;
        private Label lblWaterDepth;
        private TextBox txtWaterSurface;
        private Label lblWaveLength;
        private TextBox txtWaveLength;
        private Label lblWaveHeight;
        private TextBox txtWaveHeight;
        private GroupBox grpCase;
        private Button btnResetFactors;
        private Label label26;
        private TextBox txtAllowable;
        private TextBox txtTimeStep;
        private Label label27;
        private TabPage tabIRValues;
        private ComboBox cmbCode;
        private Label label14;
        private Label lblIR2;
        private Label lblIR1;
        private Button btnApply;
        private ComboBox cmbNode;
        private Button btnNode;
        private ComboBox cmbChord;
        private Button btnChord;
        private Button btnChordDefault;
        private ComboBox cmbBrace;
        private Button btnBrace;
        private TabPage tabChord;
        private TabPage tabBrace;
        private TabPage tabClassification;
        private Label label4;
        private Label lblMomentZ;
        private Label lblMomentY;
        private Label label13;
        private Label label5;
        private Label label28;
        private Label label6;
        private Label label31;
        private Label label12;
        private Label label2;
        private Label label8;
        private Label label11;
        private TextBox txtChordFy;
        private TextBox txtChordAxialF;
        private TextBox txtMoment2;
        private TextBox txtMoment1;
        private TextBox txtChordNumber;
        private TextBox txtChordThick;
        private TextBox txtChordOD;
        private TextBox txtAngle;
        private TextBox txtVpOPB;
        private TextBox txtVpIPB;
        private TextBox txtMOPB;
        private TextBox txtMIPB;
        private TextBox txtVpA;
        private TextBox txtBraceNumber;
        private TextBox txtBraceThick;
        private TextBox txtBraceOD;
        private TextBox txtBraceAxialF;
        private TextBox txtGamma;
        private TextBox txtBeta;
        private TextBox txtTau;
        private TextBox txtGap3;
        private TextBox txtGap2;
        private TextBox txtPercentX;
        private TextBox txtPercentK3;
        private TextBox txtPercentT;
        private TextBox txtPercentK2;
        private TextBox txtIR2;
        private TextBox txtIR1;
        private Label label23;
        private TextBox txtNodeNumber;
        private Label lblChordFy;
        private Label lblChordAF;
        private Label lblChordThick;
        private Label lblChordOD;
        private Label lblVpOPB;
        private Label lblVpIPB;
        private Label lblMOPB;
        private Label lblMIPB;
        private Label lblVpA;
        private Label lblBraceAF;
        private Label lblBraceThick;
        private Label lblBraceOD;
        private Label lblGap2;
        private Label label7;
        private TextBox txtBraceType;
        private Label lblLoadDescription;
        private TabPage tabAllowables;
        private TextBox txtVpaOPB;
        private TextBox txtVpaIPB;
        private Label lblVpaA;
        private TextBox txtVpaA;
        private TextBox txtQqOPB;
        private TextBox txtQqIPB;
        private TextBox txtQqAX;
        private TextBox txtQB;
        private Label lblQqAX;
        private Label lblQB;
        private Label lblIR4a;
        private TextBox txtIR4;
        private Label lblIR3;
        private TextBox txtIR3;
        private TextBox txtQuOPB;
        private TextBox txtQuIPB;
        private Label lblQuAX;
        private TextBox txtQuAX;
        private Label label9;
        private Label label15;
        private Label label16;
        private Label lblPa;
        private TextBox txtPa;
        private TextBox txtMaIP;
        private TextBox txtMaOP;
        private Label label36;
        private Label label10;
        private TextBox txtA;
        private TextBox txtQfOP;
        private TextBox txtQfIP;
        private Label label18;
        private TextBox txtQfAX;
        private Label LblAA;
        private TextBox txtMaOP2005;
        private TextBox txtQB2005;
        private TextBox txtMaIP2005;
        private TextBox txtPa2005;
        private TextBox txtQuOP2005;
        private TextBox txtQuIP2005;
        private TextBox txtA2005;
        private Label label32;
        private TextBox txtTn;
        private TextBox txtCanLength;
        private Label lblPa2005;
        private Label lblCanLength;
        private Label lblTn;
        private Label lblLc;
        private TextBox txtLc;
        private Button btnView;
        private Label lblBraceCapAF;
        private Label lblChordCapAF;
        private TextBox txtCapAxialF;
        private TextBox txtBraceCapAF;
        private Label label3;
        private ComboBox cmbGrouted;
        private TextBox txtTp;
        private TextBox txtQfM2005;
        private Label label33;
        private Label label21;
        private Label lblMaOP2007;
        private Label lblMaIP2007;
        private Label label37;
        private GroupBox grpQuV;
        private Label label29;
        private Label label34;
        private TextBox txtQuAK2;
        private TextBox txtQuAK1;
        private Label label35;
        private TextBox txtQuATenT;
        private Label label38;
        private Label label40;
        private TextBox txtQfAK2;
        private TextBox txtQfAK1;
        private Label label43;
        private Label label44;
        private TextBox txtQfAX2005;
        private TextBox txtQfAT;
        private Label label41;
        private TextBox txtQuAComX;
        private Label label25;
        private Label label45;
        private TextBox txtQgK2;
        private TextBox txtQgK1;
        /// <summary>
        /// Holds designer-created components that need disposal. It is declared null here, and if
        /// InitializeComponent leaves it that way, Dispose has nothing extra to release.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Label label30;
        private ComboBox cmbClassificationType;
        private Button btnGapSizes;
        private Button btnRestoreView;
        private TextBox txtODp;
        private Label lblODp;
        private Label lblPaN;
        private TextBox txtPac435;
        private GroupBox grpQuR;
        private Label label55;
        private TextBox txtQuB451;
        private Label label56;
        private TextBox txtQuAT451;
        private GroupBox grpQf;
        private GroupBox grpAll2007;
        private GroupBox grpAll2002;
        private GroupBox grpIR2002;
        private GroupBox grpIR2007;
        private GroupBox groupBox8;
        private Label lblUR1;
        private TextBox txtIR12005;
        private TextBox txtPaX;
        private Label label24;
        private TextBox txtPaT;
        private Label label51;
        private TextBox txtPaK2;
        private Label label20;
        private TextBox txtPaK1;
        private Label label17;
        private CheckBox chkAverage;
        private Label label53;
        private Label label52;
        private TextBox txtOCAxialF;
        private TextBox txtOCMoment2;
        private TextBox txtOCMoment1;
        private Label label57;
        private TextBox txtGammaE;
        private TextBox txtTauE;
        private Label label54;
        private TabPage tabMinCap;
        private Label label42;
        private Label label19;
        private TextBox txtBraceStr;
        private Label lblBraceStrUnit;
        private Label lblMinCap;
        private TextBox txtMinCap;
        private Label lblMcUnit;
        private TextBox txtForceType;
        private Label lblURMinCap;
        private Label label22;
        private TextBox txtURMinCap;
        private Label lblMinCapNote;
        private Button btnRecalc;
        private TextBox txtPercLim;
        private Label label46;
        private System.Windows.Forms.Label lblBraceNote;
        private Label label47;
        private TextBox textBox1;
        private System.Windows.Forms.TabPage tabStrength;
        private System.Windows.Forms.GroupBox grpJtStrength;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label lblOopMoment;
        private System.Windows.Forms.Label lblAxial;
        private System.Windows.Forms.Label lblIpMoment;
        private System.Windows.Forms.TextBox txtMyip2;
        private System.Windows.Forms.TextBox txtAF2;
        private System.Windows.Forms.TextBox txtMyoop2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtERatio;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox txtFRatio;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Button btnJtBrace;
        private System.Windows.Forms.Button btnJtUpdate;
        private System.Windows.Forms.ComboBox cmbJtBrace;
        private System.Windows.Forms.Label label49;
        private TextBox txtSSF;
        #endregion
        /// <summary>
        /// Protected so subclasses can read it. It is assigned only after InitializeComponent
        /// returns, so it is still null while the base constructor and the control set-up run.
        /// </summary>
        protected FileCodeCheckConfiguration ConfigFile;
        /// <summary>
        /// Field initialisers run in C# before the base constructor, so both lists already exist
        /// while FrmJointCodeCheckFatigue's constructor and InitializeComponent run. SortedList
        /// keeps its entries ordered by key and throws if Add is given a key that is already
        /// present.
        /// </summary>
        private SortedList OriginalVisibleAttributes   = new SortedList();
        /// <summary>
        /// The constructor adds nothing to either list, so both are empty right after construction.
        /// </summary>
        private SortedList OriginalQueryAttributes     = new SortedList();
        /// <summary>
        /// Unlike the two lists above, this one has no initialiser and stays null until some code
        /// assigns it, so any reader has to allow for null.
        /// </summary>
        private SortedList JntUpdates;
        /// <summary>
        /// Both references start as null, and the constructor does not set them.
        /// </summary>
        private CodeCheckBrace Chord, Brace;
        /// <summary>
        /// The parent form and macro object go to the base constructor, which completes before this
        /// body starts. cf is not passed to the base and is kept only in ConfigFile.
        /// </summary>
        public FrmJointMinimumCapacityCheck ( System.Windows.Forms.Form parent, FileCodeCheckConfiguration cf, DfEditMacro em ):base ( parent, em ) {
            // Builds the controls declared above. Because it runs before ConfigFile is assigned,
            // no step in it can rely on the configuration.
            InitializeComponent();
            // The reference is stored as given with no null check, so a null cf leaves ConfigFile
            // null.
            ConfigFile = cf;
        }
        protected override void Dispose( bool disposing ) {
            // Runs only on an explicit Dispose, where disposing is true, because it depends on
            // managed objects that may already be gone on the finaliser path. It is called before
            // base.Dispose so the parent form and model view are still usable while the settings
            // are written back. Designer components are managed objects and are released only
            // on an explicit Dispose. Releasing them from the finaliser path could touch objects
            // that were already collected.
            if ( disposing ) {
                // Runs before components.Dispose, so anything held in that container is still
                // alive while the attributes are restored.
                RestoreOriginalAttributes();
                // Skipping a null container lets Dispose work whether or not the designer created
                // any such component.
                if (components != null) {
                    components.Dispose();
                }
            }
            // Called for both values of disposing, so the base form releases its own resources on
            // the finaliser path too. This override keeps no disposed flag, so a second explicit
            // Dispose would call RestoreOriginalAttributes again.
            base.Dispose( disposing );
        }
    }
}
