/*
 * Declares the state of the main CapView window, a form that also implements IAddAction and
 * IRefresh. Most fields point at its main-menu items, with a smaller set of buttons, two panels, a
 * label, two picture boxes, a tooltip and two file dialogs. Many more fields each point at one
 * secondary form. Among them sits a little input state, a last mouse point plus middle-button and
 * modifier-key flags, which lasts as long as the window does. Each reference field starts null,
 * each bool false, the Point at (0, 0) and the int at 0 until other code assigns them, so every
 * item, control and dialog must be created before it is read.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

// Project references
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.Results.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.CodeCheck;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Select;


namespace com.solvetix.CapView.Forms
{
    /// <summary>
    /// Summary description for FrmCapView.
    /// </summary>
    #region Class FrmCapView

    public partial class FrmCapView : Form, IAddAction, IRefresh
    {
        #region Variables used by this class

        /// <summary>
        /// Held as the class's own type, so code given this field can reach the same menus and
        /// views as this form.
        /// </summary>
        private FrmCapView mainFrame;

        /// <summary>
        /// Public so that code outside this form can reach the main menu and its items.
        /// </summary>
        public MainMenu mnuCapview;
        // mnuCapview menu items
        private MenuItem mniNewProject;
        /// <summary>
        /// Each MenuItem field is only a reference. Where an item appears on screen depends on
        /// which parent's MenuItems collection it is added to, and at what position, not on the
        /// order of these declarations, so moving a field here changes nothing in the menu.
        /// </summary>
        private MenuItem mniBuildNewProject;
        private MenuItem mniOpenProject;
        private MenuItem mniLoads;
        /// <summary>
        /// A MenuItem whose Enabled is false cannot be chosen and raises no Click event, and one
        /// whose Visible is false is left out of the menu altogether. Both are plain properties on
        /// these fields, so a command can be switched off without touching its handler.
        /// </summary>
        private MenuItem mniAnalysis;
        private MenuItem mniResults;
        private MenuItem mniOptions;
        /// <summary>
        /// When a MenuItem has child items it opens them as a submenu, and its Popup event is
        /// raised just before they are displayed. That event is therefore the moment to bring the
        /// children's Enabled or Checked state up to date.
        /// </summary>
        private MenuItem mniView;
        private MenuItem mniCenter;
        private MenuItem mniOriginal;
        /// <summary>
        /// More than one handler can be attached to the Click event of a single MenuItem, and they
        /// run one after another in the order they were attached, so an extra subscription adds
        /// work rather than replacing the existing handler.
        /// </summary>
        private MenuItem mniZoom;
        private MenuItem mniRotation;
        private MenuItem mniOut;
        private MenuItem mniIn;
        private MenuItem mniTranslation;
        /// <summary>
        /// Public so that other forms can draw into this picture box or read its size.
        /// </summary>
        public PictureBox picMain;
        /// <summary>
        /// Click handlers for these items run on the user-interface thread. While one is busy the
        /// message loop is not pumping, so the menu, the picture boxes and the status label do not
        /// repaint until the handler returns.
        /// </summary>
        private MenuItem mniModel;

        private MenuItem mniDeflected;
        private MenuItem mniDeflectedPlot;
        private MenuItem mniAnimate;
        /// <summary>
        /// Controls placed in a Panel's Controls collection are positioned relative to the panel
        /// and clipped to its client area. Hiding the panel hides every control inside it, so the
        /// visibility of a whole group can be set through the panel alone.
        /// </summary>
        private Panel pnlMain;
        private MenuItem mmiResultsSLC;
        /// <summary>
        /// If this item's handler calls Close, the form's FormClosing event runs just as it does
        /// for the window's own close button, and setting Cancel on that event's arguments keeps
        /// the window open.
        /// </summary>
        private MenuItem mniExit;
        private MenuItem mniReviewInput;
        private MenuItem mniReviewOutput;
        private MenuItem mniReviewStatus;
        private MenuItem mniNodalDispl;
        /// <summary>
        /// A single ToolTip serves many controls: text is attached per control through SetToolTip.
        /// Setting Active to false suppresses every tip it manages at once without clearing the
        /// text stored for each control.
        /// </summary>
        private ToolTip tipCapView;

        private MenuItem mniViewDefaults;
        private MenuItem mniProjPref;
        private MenuItem mniSaveProject;
        private MenuItem mniCloseProject;
        /// <summary>
        /// A MenuItem whose Text is a single hyphen is drawn as a separator line and cannot be
        /// chosen, so check the Text of a generically numbered entry such as this one before
        /// attaching a Click handler to it.
        /// </summary>
        private MenuItem menuItem9;

        private MenuItem menuItem23;
        private MenuItem menuItem25;
        private MenuItem menuItem68;
        private MenuItem menuItem72;

        /// <summary>
        /// A MainMenu is shown on a form only once it is assigned to that form's Menu property, and
        /// an item that is not reachable through the MenuItems collections under it never appears,
        /// whatever field holds it.
        /// </summary>
        private MenuItem mniToolbox;
        private MenuItem mniToolboxView;
        /// <summary>
        /// An ampersand in a MenuItem's Text marks the next letter as its access key and underlines
        /// it, so the item can be reached from the keyboard through the menu. A doubled ampersand
        /// shows a literal ampersand instead.
        /// </summary>
        private MenuItem mniHelp;
        private MenuItem mniHelpCapView;
        private MenuItem mniTechnical;
        private MenuItem mniAboutCAP;
        private MenuItem mniGeneration;
        private MenuItem mniGenerationPlatform;

        // Data
        private MenuItem mniData;
        /// <summary>
        /// A Shortcut set on a MenuItem is handled by the form that owns the menu. Pressing that
        /// key while this window is active raises the same Click as choosing the entry with the
        /// mouse.
        /// </summary>
        private MenuItem mniSaveAs;

        private MenuItem mniParamAnalysis;
        private MenuItem mniNodalLoad;
        /// <summary>
        /// Items that share a prefix, like the Add, Select, Show and Reports entries for nodal
        /// loads, are separate objects. Disabling one leaves its siblings and its parent as they
        /// are, whereas a disabled parent cannot be opened, which puts its children out of reach
        /// from the menu.
        /// </summary>
        private MenuItem mniNodalLoadAdd;
        private MenuItem mniNodalLoadSelect;
        private MenuItem mniNodalLoadShow;
        private MenuItem mniNodalLoadReports;



        private MenuItem mniNodalDisplacement;
        private MenuItem mniNodalDispAdd;
        private MenuItem mniNodalDispSelect;
        private MenuItem mniNodalDispShow;
        private MenuItem mniNodalDispReports;


        private MenuItem mniWaveLoad;
        private MenuItem mniWaveLoadControl;
        private MenuItem mniCurrentLoad;
        private MenuItem mniWindLoad;
        private MenuItem mniGroundMotion;
        private MenuItem mniEditAnalysisMacro;

        /// <summary>
        /// A wait cursor set through Cursor.Current inside a long Click handler reverts once the
        /// message loop runs again, so it stays visible only for as long as that handler is busy.
        /// </summary>
        private MenuItem mniPerformDataCheck;
        private MenuItem mniReview;

        private MenuItem mniLoadStep;
        private MenuItem mniLSMemberForce;
        private MenuItem mniTools;
        private MenuItem mniLSBeamCInteraction;
        /// <summary>
        /// Setting Checked on a MenuItem that sits at the top level of a MainMenu, or that has
        /// child items, raises an ArgumentException, so check marks belong on leaf entries inside a
        /// submenu.
        /// </summary>
        private MenuItem mniLSPileCapacity;
        private MenuItem mniLSCutPlane;
        private MenuItem mniLSForceProfile;
        private MenuItem mniLSPushoverLRatio;
        private MenuItem mniLSUnbalanceForce;



        /// <summary>
        /// Typed as plain Form, so only members common to every form can be used through this
        /// field.
        /// </summary>
        private Form MainParent;

        /// <summary>
        /// Kept per form instance, so each main window holds its own reference to the licence data.
        /// </summary>
        private LicenseHolders LicHolder;
        /// <summary>
        /// Kept on the form so the starting folder set for this window stays with that window.
        /// </summary>
        private string StartProjectFolder;



        private MenuItem mniGenerationPiles;

        /// <summary>
        /// A MenuItem's Index is its current position within its parent's MenuItems collection.
        /// Code that finds entries by number sees them shift whenever an item, separator included,
        /// is inserted or removed ahead of them.
        /// </summary>
        private MenuItem menuItem1;
        private MenuItem menuItem4;
        private MenuItem menuItem11;
        private MenuItem menuItem12;
        private MenuItem menuItem27;
        private MenuItem menuItem28;
        private MenuItem menuItem29;
        private MenuItem menuItem31;
        private MenuItem menuItem32;


        private MenuItem mniProjectNote;

        private MenuItem mniToolboxModel;
        private MenuItem mniToolboxLoads;


        /// <summary>
        /// Each rotation direction, like each translation direction below, has its own MenuItem
        /// field. One handler can still serve several of them by comparing its sender argument
        /// against these fields to tell which one was chosen.
        /// </summary>
        private MenuItem mniRotationXp;
        private MenuItem mniRotationZp;
        private MenuItem mniRotationXn;
        private MenuItem mniRotationZn;

        private MenuItem mniTranslationRight;
        private MenuItem mniTranslationLeft;
        private MenuItem mniTranslationUp;
        private MenuItem mniTranslationDown;

        private MenuItem menuItem13;
        private MenuItem menuItem17;

        /// <summary>
        /// A MenuItem's Tag can carry any object. A shared handler can then read a value from the
        /// clicked item instead of testing which of several fields it came from.
        /// </summary>
        private MenuItem mniPenSelection;
        private MenuItem mniPenSelectionObjects;
        private MenuItem mniPenSelectionInelastic;
        private MenuItem mniPenSelectionIR;
        private MenuItem mniPenAttributes;
        private MenuItem mniDeleteProject;
        private MenuItem menuItem21;

        // shownode tree meumi
        private MenuItem mniShowNode;
        private MenuItem mniReports;
        private MenuItem mniReportsNode;
        private MenuItem mniReportsMember;

        private MenuItem mniAddMember;
        private MenuItem mniAssignView;
        private MenuItem mniAddNode;

        private MenuItem mniModelAdd;
        private MenuItem mniModelSelect;
        private MenuItem mniGenerationCatenary;
        private MenuItem mniImportFile;
        private MenuItem mniParamCodeCheck;


        private MenuItem mniSelectNodes;
        private MenuItem mniSelectMembers;
        private MenuItem mniAddPSAS;

        private MenuItem mniAddQuad;
        private MenuItem mniAddGap;
        private MenuItem mniInelasticPlot;
        private MenuItem mniModeShape;

        private MenuItem mniFrequencies;
        private MenuItem mniMPF;
        private MenuItem mniModalFroces;
        private MenuItem mniEnvelopeIRPlot;
        private MenuItem mniEnvelopeIRReport;
        private MenuItem mniNodalRSP;
        private MenuItem mniPostSeaStar;
        private MenuItem mniProfileMember;

        private MenuItem mniBuildDemoProject;

        /// <summary>
        /// Windows Forms controls such as this panel and lblStatus may be changed only on the
        /// thread that created them. An update coming from a worker thread has to be passed back
        /// through Invoke or BeginInvoke on the form.
        /// </summary>
        private Panel pnlStatus;
        /// <summary>
        /// Setting a Label's Text inside a long loop on the user-interface thread marks the label
        /// for repainting but does not draw it. The new text appears when the loop ends, or earlier
        /// if Refresh or Update is called on the label.
        /// </summary>
        private Label lblStatus;
        /// <summary>
        /// A Button raises Click once per press and release, and holding it down does not repeat
        /// the event, so each press of one of these buttons runs its handler a single time.
        /// </summary>
        private Button btnC;
        /// <summary>
        /// Clicking a button gives it the keyboard focus, so later key presses go to that button
        /// rather than the form unless the form's KeyPreview property is true. This matters for the
        /// shift and control flags kept below.
        /// </summary>
        private Button btnZoomOut;

        /// <summary>
        /// PerformClick on a Button raises the same Click as a mouse press, but it does nothing
        /// when the button cannot be selected, for example while it is hidden or disabled.
        /// </summary>
        private Button btnUp;
        private Button btnDown;
        private Button btnRight;
        /// <summary>
        /// A handler that changes what a picture box shows can request a redraw in two ways.
        /// Invalidate queues a Paint for the next pass of the message loop, while Refresh paints at
        /// once before returning.
        /// </summary>
        private Button btnO;

        private Button btnLeft;
        private Button btnXrp;
        private Button btnXrn;

        private Button btnZoomIn;
        private Button btnZrn;
        private Button btnZrp;

        /// <summary>
        /// Anything drawn on a PictureBox through CreateGraphics is lost at its next repaint, so
        /// drawing that must stay belongs in its Paint event or in a bitmap assigned to Image.
        /// Assigning a new Image does not dispose the old one, so a replaced bitmap keeps its
        /// resources until disposed elsewhere or collected.
        /// </summary>
        private PictureBox pictureBox1;


        /// <summary>
        /// The last known mouse position. A handler can compare the next mouse event against it to
        /// work out how far the pointer moved.
        /// </summary>
        private Point MouseCurrentLocation;
        /// <summary>
        /// True only while the middle button is held down. Mouse-move handling can check it to tell
        /// a drag from a plain move.
        /// </summary>
        private bool MiddleMouseDown;
        /// <summary>
        /// Modifier key states are kept as fields because one event can set them and a later event
        /// can read them.
        /// </summary>
        private bool shiftKeyDown;
        /// <summary>
        /// A key released while another window has the focus raises no KeyUp on this form. A flag
        /// set in a KeyDown handler therefore keeps its value until a later key event reaches the
        /// form, while the static Control.ModifierKeys gives the live state at any moment.
        /// </summary>
        private bool controlKeyDown;


        /// <summary>
        /// Checked and RadioCheck on a MenuItem only change the mark drawn beside it. The menu does
        /// not clear the other entries of a set when one is checked, so keeping just one of these
        /// entries checked is left to their handlers.
        /// </summary>
        private MenuItem mniModeDefault;
        private MenuItem mniModeEvent;
        private MenuItem mniModeMaxIR;

        private MenuItem mniShowNodes;
        private MenuItem mniShowMembers;
        private MenuItem menuItem36;
        private MenuItem mniClearNodes;
        private MenuItem mniClearMembers;

        private MenuItem menuItem38;
        private MenuItem mniClearSelectedAll;

        private MenuItem mniViewDisplay;
        private MenuItem mniViewPrint;
        private MenuItem mniLSMemberDeformation;


        private MenuItem mniTest;
        private MenuItem mniSelectPSAS;
        private MenuItem mniShowPSAS;
        private MenuItem mniClearPSAS;
        /// <summary>
        /// Entries built at run time, such as those held in mniRecents, show up only once added to
        /// a parent's MenuItems collection. An item whose collection is empty has no submenu and
        /// raises Click like any ordinary entry.
        /// </summary>
        private MenuItem mniRecent;
        private MenuItem mniProject;
        /// <summary>
        /// The recent-project entries are held in an array so the whole list can be rebuilt or
        /// emptied in one pass, rather than through one named field per entry.
        /// </summary>
        private MenuItem[] mniRecents;
        private System.Windows.Forms.MenuItem mniSSModelFreq;

        /// <summary>
        /// The example projects are held in an array, in the same way as the recent-project list.
        /// </summary>
        private MenuItem[] mniExamples;

        private System.Windows.Forms.MenuItem mniRegister;
        private System.Windows.Forms.MenuItem mniRegularWave;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.MenuItem mniWaveIrregular;
        private System.Windows.Forms.MenuItem mniExample;
        private System.Windows.Forms.MenuItem mniTimeRecords;
        private System.Windows.Forms.MenuItem mniWaveLoadCoeff;
        private System.Windows.Forms.MenuItem mniMarinGrowth;
        private System.Windows.Forms.MenuItem mniReportNodeCoordinates;
        private System.Windows.Forms.MenuItem mniReportNodeInertia;
        private System.Windows.Forms.MenuItem mniReportNodeSlaving;

        private System.Windows.Forms.MenuItem mniReportNodeCodeCheck;

        private System.Windows.Forms.MenuItem mniReportMemberConnectivity;
        private System.Windows.Forms.MenuItem mniReportMemberStructural;
        private System.Windows.Forms.MenuItem mniMemberHydrodynamic;
        private System.Windows.Forms.MenuItem mniReportMemberCodeCheck;
        private System.Windows.Forms.MenuItem mniReportMemberCanStub;
        private System.Windows.Forms.MenuItem mnReportMemberEccentricity;
        private System.Windows.Forms.MenuItem mniReportMemberOther;
        private System.Windows.Forms.MenuItem mniReportNodesForce;
        private System.Windows.Forms.MenuItem mniDeleteSelected;
        private System.Windows.Forms.MenuItem mniDeleteAll;
        private System.Windows.Forms.MenuItem mniDeleteNodes;
        private System.Windows.Forms.MenuItem mniDeleteMembers;
        private System.Windows.Forms.MenuItem mniDeletePSAS;
        private System.Windows.Forms.MenuItem mniLoadForceDelete;
        private System.Windows.Forms.MenuItem mniLoadDispDelete;
        private System.Windows.Forms.MenuItem mniSelectGroups;
        private System.Windows.Forms.MenuItem mniDamping;
        private System.Windows.Forms.MenuItem mniDataSoil;
        private System.Windows.Forms.MenuItem mniDataWater;
        private System.Windows.Forms.MenuItem mniUnlink;
       

        private System.Windows.Forms.MenuItem mniInelastic;
        private System.Windows.Forms.MenuItem mniLoadProfile;


        private System.Windows.Forms.MenuItem mniMode;
        private System.Windows.Forms.MenuItem miAiscLib;
        private System.Windows.Forms.MenuItem menuItem8;
        private System.Windows.Forms.MenuItem mniPushoveLoad;
        private System.Windows.Forms.MenuItem mniSelectGap;
        private System.Windows.Forms.MenuItem mniShowGap;
        private System.Windows.Forms.MenuItem mniClearGap;
        private System.Windows.Forms.MenuItem mniDeleteGap;
        private System.Windows.Forms.MenuItem mniSecureDBMode;
        private MenuItem mniImport;
        private MenuItem mniSelectAllShown;
        private MenuItem mniDuplicateSelected;
        private MenuItem menuItem14;
        private MenuItem menuItem15;
        private MenuItem mniMultipleRuns;
        private MenuItem menuItem10;
        private MenuItem mniSeaStar;
        private MenuItem mniSeaStarCreate;
        private MenuItem mniSeaStarRun;
        private MenuItem menuItem5;
        private MenuItem mniNodalAccel;

        private MenuItem mniRptNodalForces;

        private MenuItem mniLoadGeneration;
        private System.Windows.Forms.MenuItem mniNodalLoadCan;
        private System.Windows.Forms.MenuItem mniMarineGrowth;
        private System.Windows.Forms.MenuItem mniMembersWeight;
        private System.Windows.Forms.MenuItem menuItem19;
        private System.Windows.Forms.MenuItem mniLoadConversion;
        private System.Windows.Forms.MenuItem menuItem18;
        private System.Windows.Forms.MenuItem menuItem20;
        private System.Windows.Forms.MenuItem mniMemberBuoyancy;
        private System.Windows.Forms.MenuItem mniBuoyWeight;
        private System.Windows.Forms.MenuItem mniMaxIR;
        private System.Windows.Forms.MenuItem mniMemberCC;
        private MenuItem mniHideSelected;
        private MenuItem mniUnhideSelected;
        private MenuItem menuItem33;
        private MenuItem menuItem34;
        private MenuItem mniReportMaterials;
        private MenuItem mniRptPsasGeneral;
        private MenuItem mniRptPsasFD;
        private MenuItem mniImportFrom;
        private MenuItem mniModelImportSeaStar;
        private MenuItem mniRptSoilMat;
        /// <summary>
        /// Because one OpenFileDialog instance is kept in this field, Filter, InitialDirectory and
        /// FileName set for one use remain for the next. ShowDialog returns DialogResult.OK only
        /// when the user confirms a file, and after Cancel, FileName keeps its earlier value.
        /// </summary>
        private OpenFileDialog ofd;
        private MenuItem menuItem7;
        private MenuItem mniRptSoilMatPy;
        private MenuItem mniRptSoilMatTz;
        private MenuItem mniSACSImport;
        private MenuItem mniImportSeaStar;
        private MenuItem mniMemerIR;
        private MenuItem mniBraceJointIR;
        private MenuItem menuItem35;
        private MenuItem menuItem37;
        private MenuItem mniJointIR;
        private MenuItem menuItem22;
        private MenuItem menuItem39;
        private MenuItem mniMember;
        private MenuItem mniNode;
        private MenuItem mniGroup;
        private MenuItem mniPsas;
        private MenuItem mniGap;
        private MenuItem mniMaterial;
        private MenuItem mniNodalForce;
        private MenuItem mniCatenary;
        private MenuItem mniNodalDisp;
        private MenuItem mniNodeOffset;
        private MenuItem mniQuadElem;
        private MenuItem mniSelectQuad;
        private MenuItem mniDeleteQuad;
        private MenuItem mniReportQuad;
        private MenuItem mniReportQuadConnect;
        private MenuItem mniShowQuad;
        private MenuItem mniClearQuad;
        private MenuItem menuItem2;
        private MenuItem mniLSQuadForce;
        private System.Windows.Forms.MenuItem mniImportCoordindates;
        private System.Windows.Forms.MenuItem mniImportFixity;
        private System.Windows.Forms.MenuItem mniRptConnectivity;
        private MenuItem menuItem30;
        private MenuItem mniPsasForce;
        private MenuItem mniMemberDispl;
        private MenuItem mniUnhideAll;
        private MenuItem mniRunSeaStar;
        private MenuItem mniHideUnselected;
        private MenuItem mniReportAll;
        /// <summary>
        /// A SaveFileDialog asks before replacing an existing file, since OverwritePrompt is true
        /// unless changed. With AddExtension true by default, it appends DefaultExt when the typed
        /// name has none. As with ofd, settings carry over between uses of this one instance.
        /// </summary>
        private SaveFileDialog saveFileDialog;
        private System.Windows.Forms.MenuItem menuItem40;

        private System.Windows.Forms.MenuItem mniRptGapElem;
        private System.Windows.Forms.MenuItem mniRptGapMat;
        private System.Windows.Forms.MenuItem mniRptGapContact;
        private System.Windows.Forms.MenuItem menuItem41;
        private System.Windows.Forms.MenuItem mniRptAllGapMat;
        private System.Windows.Forms.MenuItem mniAllGapContact;
        private System.Windows.Forms.MenuItem mniRptMemberInitilAxial;
        private System.Windows.Forms.MenuItem mniRptMemberInitialMoments;
        private System.Windows.Forms.MenuItem mniUnhideNodes;
        private System.Windows.Forms.MenuItem mniUnhideMembers;
        private System.Windows.Forms.MenuItem menuItem42;
        private System.Windows.Forms.MenuItem menuItem43;
        private System.Windows.Forms.MenuItem menuItem44;
        private System.Windows.Forms.MenuItem mniResultMass;
        private System.Windows.Forms.MenuItem mniSESASFiles;
        private System.Windows.Forms.MenuItem menuItem45;
        private System.Windows.Forms.MenuItem mniSelectNameNodes;
        private System.Windows.Forms.MenuItem mniLSElevationUp;
        private System.Windows.Forms.MenuItem mniCreateWaveKinematics;
        private System.Windows.Forms.MenuItem mniCreateMassInertiaLoad;
        private System.Windows.Forms.MenuItem mniCreateMaxWaveLoad;
        private System.Windows.Forms.MenuItem mniRptCcUnbraced;
        private System.Windows.Forms.MenuItem mniRptCcK;
        private System.Windows.Forms.MenuItem mniRptCcCm;
        private System.Windows.Forms.MenuItem menuItem26;
        private System.Windows.Forms.MenuItem mniDelAisc;
        private System.Windows.Forms.MenuItem mniDelMemGroup;
        private System.Windows.Forms.MenuItem mniRptGroup;
        private System.Windows.Forms.MenuItem mniUnbracedRatio;
        private System.Windows.Forms.MenuItem menuItem24;
        private System.Windows.Forms.MenuItem menuItem46;
        private System.Windows.Forms.MenuItem mniUpdateUnbraced;
        private System.Windows.Forms.MenuItem mniSelectNameMembers;
        private System.Windows.Forms.MenuItem mniCableElement;
        private System.Windows.Forms.MenuItem mniShowCable;
        private System.Windows.Forms.MenuItem mniClearCable;
        private System.Windows.Forms.MenuItem mniDeleteCable;
        private System.Windows.Forms.MenuItem mniCableDouble;
        private System.Windows.Forms.MenuItem mniSelectCable;
        private System.Windows.Forms.MenuItem menuItem47;
        private System.Windows.Forms.MenuItem mniRptCableElem;
        private System.Windows.Forms.MenuItem mniAddCable;
        private System.Windows.Forms.MenuItem menuItem48;
        private System.Windows.Forms.MenuItem menuItem49;
        private System.Windows.Forms.MenuItem mniRstGapForce;
        private System.Windows.Forms.MenuItem mniRstCableAxialForce;
        private System.Windows.Forms.MenuItem mniRptQuadGeneral;
        private System.Windows.Forms.MenuItem mniLSPlateForce;
        private System.Windows.Forms.MenuItem mniLSPlateStress;
        private System.Windows.Forms.MenuItem menuItem50;
        private System.Windows.Forms.MenuItem mniSLLinkedtoSN;
        private System.Windows.Forms.MenuItem mniRptMemberLocal;
        private System.Windows.Forms.MenuItem menuItem51;
        private System.Windows.Forms.MenuItem mniRstRptMemberForce;
        private System.Windows.Forms.MenuItem mniShowGroups;
        private System.Windows.Forms.MenuItem mniModeP;
        private System.Windows.Forms.MenuItem mniEditAnalysisOptions;
        private System.Windows.Forms.MenuItem mniRender;
        private System.Windows.Forms.MenuItem mniSelectMembersBasic;
        private System.Windows.Forms.MenuItem mniSelectMembersCodeCheck;
        private System.Windows.Forms.MenuItem mniSelectMembersMaterial;
        private System.Windows.Forms.MenuItem mniRegClient;
        private System.Windows.Forms.MenuItem mniRegServer;
        private System.Windows.Forms.MenuItem menuItem53;
        private System.Windows.Forms.MenuItem mniSacsStructure;
        private System.Windows.Forms.MenuItem mniSacsPsi;
        private System.Windows.Forms.MenuItem mniSacsSpecial;
        private System.Windows.Forms.MenuItem mniLoadOnNodes;
        private System.Windows.Forms.MenuItem mniLoadToFile;
        private System.Windows.Forms.MenuItem mniLoadinSacs;
        private System.Windows.Forms.MenuItem mniViewAssign;
        private System.Windows.Forms.MenuItem menuItem54;
        private System.Windows.Forms.MenuItem mniCreateViewNodes;
        private System.Windows.Forms.MenuItem mniCreateViewMembers;
        private System.Windows.Forms.MenuItem mniCreateViewCurrent;
        private System.Windows.Forms.MenuItem mniTest1;
        private System.Windows.Forms.MenuItem mniSecAisc;
        private System.Windows.Forms.MenuItem mniSecGen;
        private System.Windows.Forms.MenuItem menuItem55;
        private System.Windows.Forms.MenuItem mniRptSecGen;
        private System.Windows.Forms.MenuItem mniRptSecAisc;
        private System.Windows.Forms.MenuItem mniRptSecAiscBasic;
        private System.Windows.Forms.MenuItem mniRptEndRelase;
        private System.Windows.Forms.MenuItem mnitPlateMaterial;
        private System.Windows.Forms.MenuItem menuItem56;
        private System.Windows.Forms.MenuItem mniWaveKineSACS;
        private System.Windows.Forms.MenuItem mniMassInertiaSACS;
        private System.Windows.Forms.MenuItem mniCodeCheckA;
        private System.Windows.Forms.MenuItem mniRainflow;
        private System.Windows.Forms.MenuItem mniDelGeneralSec;
        private System.Windows.Forms.MenuItem mniFatigueSpect;
        private System.Windows.Forms.MenuItem mniWaveInDeck;
        private System.Windows.Forms.MenuItem mniShowWID;
        private System.Windows.Forms.MenuItem mniAddWID;
        private System.Windows.Forms.MenuItem mniClearWID;
        private System.Windows.Forms.MenuItem mniDeleteWID;
        private System.Windows.Forms.MenuItem mniCreateAnalysisGroup;
        private System.Windows.Forms.MenuItem mniAnalysisInGroup;
        private System.Windows.Forms.MenuItem menuItem57;
        private System.Windows.Forms.MenuItem mniGrprResults;
        private System.Windows.Forms.MenuItem mniGroupNodalDisp;
        private System.Windows.Forms.MenuItem mniGroupMaxIR;
        private System.Windows.Forms.MenuItem menuItem60;
        private System.Windows.Forms.MenuItem mniResultFat;
        private System.Windows.Forms.MenuItem mniFatiguePlot;
        private System.Windows.Forms.MenuItem mniResultSpectrum;
        private System.Windows.Forms.MenuItem mniGenerationLC;
        private System.Windows.Forms.MenuItem menuItem58;
        private System.Windows.Forms.MenuItem mniChangeSelected;
        private System.Windows.Forms.MenuItem menuItem61;
        private System.Windows.Forms.MenuItem mniDeleteSlaving;
        private System.Windows.Forms.MenuItem mniSelectYZdx;
        private System.Windows.Forms.MenuItem mniXZdY;
        private System.Windows.Forms.MenuItem mniSelectXYdZ;
        private System.Windows.Forms.MenuItem mniSelectYZ;
        private System.Windows.Forms.MenuItem mniSelectXZ;
        private System.Windows.Forms.MenuItem menuItem62;
        private System.Windows.Forms.MenuItem mniViewYZdx;
        private System.Windows.Forms.MenuItem mniViewXZdY;
        private System.Windows.Forms.MenuItem mniViewXYdZ;
        private System.Windows.Forms.MenuItem mniViewYZ;
        private System.Windows.Forms.MenuItem mniViewXZ;
        private System.Windows.Forms.MenuItem mniViewXY;
        private System.Windows.Forms.MenuItem menuItem63;
        private System.Windows.Forms.MenuItem mniSelectXY;
        private System.Windows.Forms.MenuItem mniView2Mem;
        private System.Windows.Forms.MenuItem mniView3Nodes;
        private System.Windows.Forms.MenuItem mniSelect2Mems;
        private System.Windows.Forms.MenuItem mniSelect3Nodes;
        private System.Windows.Forms.MenuItem mniview2MemsDt;
        private System.Windows.Forms.MenuItem mniView3NodesDt;
        private System.Windows.Forms.MenuItem mniSelect3NodesDt;
        private System.Windows.Forms.MenuItem mniSelect2MemsDt;
        private System.Windows.Forms.MenuItem mniReversePlates;
        private System.Windows.Forms.MenuItem mniFatigueMode;
        private System.Windows.Forms.MenuItem menuItem64;
        private System.Windows.Forms.MenuItem mniQABackup;
        private System.Windows.Forms.MenuItem mniQACompare;
        private System.Windows.Forms.MenuItem mniQACopyProjectFiles;
        private System.Windows.Forms.MenuItem mniQABasicProject;
        private System.Windows.Forms.MenuItem mniQACopyAllLoadCase;
        private System.Windows.Forms.MenuItem menuItem65;
        private System.Windows.Forms.MenuItem mniPlateWeight;
        private System.Windows.Forms.MenuItem mniMemberLoad;
        private System.Windows.Forms.MenuItem mniMemerLoad;
        private System.Windows.Forms.MenuItem mniMemLoadAdd;
        private System.Windows.Forms.MenuItem mniMemLoadSelect;
        private System.Windows.Forms.MenuItem mniMemLoadShow;
        private System.Windows.Forms.MenuItem mniMemLoadReport;
        private System.Windows.Forms.MenuItem mniReportMLBP;
        private System.Windows.Forms.MenuItem mniMemLoadDelete;
        private System.Windows.Forms.MenuItem mniReportMLNF;
        private System.Windows.Forms.MenuItem mniDataCheckGeneral;
        private System.Windows.Forms.MenuItem mniDataCheckDynamic;
        private System.Windows.Forms.MenuItem mniDeleteLCs;
        private System.Windows.Forms.MenuItem mniFatigueAnalysis;
        private System.Windows.Forms.MenuItem mniResultSpectrumGroup;
        private System.Windows.Forms.MenuItem mniTest2;
        private System.Windows.Forms.MenuItem mniSetWaveDiam;
        private System.Windows.Forms.MenuItem menuItem69;
        private System.Windows.Forms.MenuItem menuItem70;
        private System.Windows.Forms.MenuItem menuItem71;
        private System.Windows.Forms.MenuItem mniSet2MSAisc;
        private System.Windows.Forms.MenuItem menuItem73;
        private System.Windows.Forms.MenuItem menuItem74;
        private System.Windows.Forms.MenuItem mniSelectRequireMS;
        private System.Windows.Forms.MenuItem mniViewLicense;
        private System.Windows.Forms.MenuItem menuItem75;
        private System.Windows.Forms.MenuItem mniCompanyID;
        private System.Windows.Forms.MenuItem mniOffline;
        private System.Windows.Forms.MenuItem mniCompany;
        private System.Windows.Forms.MenuItem mnitCurrentUsers;
        private System.Windows.Forms.MenuItem mniPasscode;
        private System.Windows.Forms.MenuItem mniRemoveCompany;
        private System.Windows.Forms.MenuItem mniRenderOptions;
        private System.Windows.Forms.MenuItem mniBestRender;
        private System.Windows.Forms.MenuItem mniRptMassEntrapped;
        private System.Windows.Forms.MenuItem mniRptMassWeight;
        private System.Windows.Forms.MenuItem mniRptMassTotal;
        private System.Windows.Forms.MenuItem mniRptMassAdded;
        private System.Windows.Forms.MenuItem menuItem77;
        private System.Windows.Forms.MenuItem mniRptMassMG;
        private System.Windows.Forms.MenuItem mniRptMassNode;
        private System.Windows.Forms.MenuItem mniRptMassDiff;
        private System.Windows.Forms.MenuItem menuItem76;
        private System.Windows.Forms.MenuItem mniMassSummary;
        private System.Windows.Forms.MenuItem mniMsFailure;
        private System.Windows.Forms.MenuItem mniMSDutility;
        /// <summary>
        /// Despite its prefix this is a MenuItem, not a CheckBox. Its on or off state is
        /// MenuItem.Checked, which does not flip by itself when the item is clicked, so any
        /// toggling has to be done in its Click handler.
        /// </summary>
        private System.Windows.Forms.MenuItem chkRelDisp;
        private System.Windows.Forms.MenuItem mniLicenseAccessCheck;
        private System.Windows.Forms.MenuItem mniNodesDistanceRep;
        private MenuItem mniPsasSoilMat;
        private System.Windows.Forms.MenuItem mniSesam;
        private System.Windows.Forms.MenuItem mniRSMemReport;
        private System.Windows.Forms.MenuItem mniRSNodeReport;
        private System.Windows.Forms.MenuItem menuItem78;
        private System.Windows.Forms.MenuItem mniSORptNode;
        private System.Windows.Forms.MenuItem menuItem79;
        private System.Windows.Forms.MenuItem mniSOMemberForce;
        private System.Windows.Forms.MenuItem mniDelAllUnused;
        private System.Windows.Forms.MenuItem mniSumOfForces;
        private System.Windows.Forms.MenuItem mniPrefUser;
        private System.Windows.Forms.MenuItem mniPrefProj;
        private System.Windows.Forms.MenuItem menuItem80;
        private System.Windows.Forms.MenuItem mniLcRptSummary;
        private System.Windows.Forms.MenuItem mniGroupData;
        private System.Windows.Forms.MenuItem mniLcgRptSummary;
        private System.Windows.Forms.MenuItem mniSacsAISC;
        private System.Windows.Forms.MenuItem menuItem81;
        private System.Windows.Forms.MenuItem mniViewXP;
        private MenuItem mniViewXN;
        private MenuItem mniViewYP;
        private MenuItem mniViewYN;
        private MenuItem mniViewZP;
        private MenuItem mniViewZN;
        private System.Windows.Forms.MenuItem mniSummaryLoad;
        private MenuItem mniSetWaveDSmallest;
        private MenuItem mniLumpedNode;
        private MenuItem mniAddLN;
        private MenuItem mniShowLN;
        private MenuItem mniClearLN;
        private MenuItem mniDeleteLN;
        private MenuItem menuItem82;
        private MenuItem mniRptLnGeneral;
        private MenuItem menuItem83;
        private MenuItem mniResultLN;
        private MenuItem menuItem67;
        private MenuItem mniRptLnForces;

        /// <summary>
        /// A single reference per result form. Code that reuses this field, instead of creating a
        /// new form each time, keeps at most one such window per main form.
        /// </summary>
        private FrmRsNodeResponses FrmRsNodeResponses1;


        private MenuItem mniResultingForces;
        private MenuItem mniNLResulting;
        private MenuItem mniSelectCutPlane;
        private MenuItem mniBoundaryReactions;
        private MenuItem mniSOMemberLocal;
        private MenuItem mniCmd;
        private MenuItem menuItem84;
        private MenuItem mniCmdProjFolder;

        /// <summary>
        /// Calling Close on a form opened with Show disposes it, while a form shown with ShowDialog
        /// is only hidden. Calling Show on a disposed instance throws ObjectDisposedException, so a
        /// stored form such as this one needs its IsDisposed checked before it is shown again.
        /// </summary>
        private FrmRsMemberForces FrmRsMemberForces1;

        private MenuItem menuItem85;
        private MenuItem mniExplorer;
        private MenuItem mniRptPileCapacity;
        private MenuItem mniRptNodalForceImport;
        private MenuItem menuItem86;
        private MenuItem mniSOPlateStress;
        private MenuItem mniSOGapForces;
        private MenuItem menuItem87;
        private MenuItem mnitest3;
        private MenuItem mniAiscCC;
        private MenuItem mni3Dirs;
        private MenuItem mniRptNodesInDist;
        private MenuItem mniSelectNodeWithMass;
        private MenuItem mniRstSummaryWeight;
        private MenuItem mniSplitToJoint;
        private MenuItem menuItem88;
        private MenuItem mniNodalLoadCentroid;
        private MenuItem mniRptCentroldZ;
        private MenuItem mniRptCentroidOther;
        private MenuItem mniMslJointStrength;
        private MenuItem mniAisc1989;
        private MenuItem menuItem90;
        private MenuItem menuItem89;
        private MenuItem mniRptPlateVM;
        private MenuItem mniWaveScatterDiag;
        private MenuItem mniEditAOG;
        private MenuItem mniDelMemMat;
        private MenuItem menuItem91;
        private MenuItem mniRptBcProperties;
        private MenuItem mniRptBcStrength;
        private MenuItem menuItem92;
        private MenuItem mniSelectGroupFromMembers;
        private MenuItem mniSelectPsasBasic;
        private MenuItem mniSelectPsasFD;
        private MenuItem mniSelectPsasMaterial;
        private MenuItem menuItem93;
        private MenuItem mniRptSoilMatGen1;
        private MenuItem mniRepSoilMatPY1;
        private MenuItem mniSoilMatTz1;
        private MenuItem mniMLSumOfLoads;
        private MenuItem mniExplorerLCF;
        private MenuItem mniFroude;
        private MenuItem mniDiffraction;
        private MenuItem mniDeleteFKW;
        private MenuItem mniDeleteDBW;
        private MenuItem mniClearFKW;
        private MenuItem mniClearDBW;
        private MenuItem mniAddFKW;
        private MenuItem mniAddDBW;
        private MenuItem menuItem94;
        private MenuItem mniWaveKineCommon;
        private MenuItem menuItem95;
        private MenuItem mniMassInertiaCommon;
        private MenuItem mniModeShapeFile;
        private MenuItem RptRptMassSeaStarDOF;
        private MenuItem menuItem96;
        private MenuItem mniMSxF;
        private MenuItem mniMSxMass;
        private MenuItem menuItem97;
        private MenuItem mniPsasPyVC;
        private MenuItem mniPsasPyDC;
        private MenuItem mniPsasTzVC;
        private MenuItem mniPsasTzDC;
        private MenuItem mniPsasCapacitySummary;
        private MenuItem mniPsasEbVC;
        private MenuItem mniPsasEBDC;
        private MenuItem menuItem98;
        private MenuItem mniSelectPSASThrough;
        private MenuItem mniPsasForceDisp;
        private MenuItem mniSelectAllShown1;
        private MenuItem mniSelectNodesLinked;
        private MenuItem mniSelectMembersLinked;
        private MenuItem mniSelectNodesLinked2Members;
        private MenuItem mniSelectObectsLinkedToNodes;
        private MenuItem mniAlignNodes;
        private MenuItem mniImportSACSLoads;
        private MenuItem mniImportSACSLoad2NL;
        private MenuItem mniTRGeneration;
        private MenuItem mniOsmose;
        private MenuItem mniWindLE;
        private MenuItem mniSacsArea;
        private MenuItem mniShowFK;
        private MenuItem mniShowDB;
        private MenuItem mniShowWL;
        private MenuItem mniClearWL;
        private MenuItem mniDeleteWL;
        private MenuItem menuItem99;
        private MenuItem mniRptWleAreas;
        private MenuItem mniRptWleNodes;
        private MenuItem mniRptWleLocation;
        private MenuItem mniImportSacsLCOMB;
        private MenuItem mniSlipSlideLE;
        private MenuItem mniClearSS;
        private MenuItem mniShowSS;
        private MenuItem mniDeleteSS;
        private MenuItem mniRptSlipSLide;
        private MenuItem mniRptSsBasic;
        private MenuItem mniRptSsGroup;
        private MenuItem menuItem100;
        private MenuItem mniSelectElemNameList;
        private MenuItem mniNodeSelectNameList;
        private MenuItem mniRptMemberCAP;
        private MenuItem mniRptPsasFDTip;
        private MenuItem mniMassxMS;
        private MenuItem mniMS2Loads;
        private MenuItem mniMSTxMS;
        private MenuItem mniModalAcc;
        private MenuItem mniNonlinearWave;
        private MenuItem mniSelectDummy1;
        private MenuItem mniSelectDummySameNode;
        private MenuItem mniSacsDelete;
        private MenuItem menuItem101;
        private MenuItem menuItem102;
        private MenuItem mniSS2CAP;
        private MenuItem menuItem103;
        private MenuItem mniComputePlateArea;
        private MenuItem mniSelectNodeFatigue;
        private MenuItem mniSelectNodeNoFatigue;
        /// <summary>
        /// If this item's handler calls Close, FormClosing is raised for this form alone. If it
        /// calls Application.Exit, FormClosing is raised on each open form, and a Cancel set in any
        /// of them stops the exit.
        /// </summary>
        private MenuItem mniClose;
        private MenuItem mnitSaveExit;
        private MenuItem menuItem104;
        private MenuItem mniConvertMemberForces;
        private MenuItem mniGrpConvertMF;
        private MenuItem mniMemberOverride;
        private MenuItem menuItem105;
        private MenuItem mniMemOverrideAll;
        private MenuItem mniMemOverrideNonDef;
        private MenuItem menuItem106;
        private MenuItem mniCompMemOvrChordLength;
        private MenuItem mniSelectNodeBasic;
        private MenuItem mniSelectNodeOverride;
        private MenuItem mniRptNodeOv;
        private MenuItem mniRptNodeOvNonDefault;
        private MenuItem mniNodeBasic;
        private MenuItem mniNodeOverride;
        private MenuItem mniMemberBasic;
        private MenuItem mniBeamOverride;
        private MenuItem mniRptNodeChordLength;
        private MenuItem mniAnalysisGroupSeaStar;
        private MenuItem mniAnalysisGroupScf;
        private MenuItem mniSpecialForGroup;
        private MenuItem mniCopyFileForGroup;
        private MenuItem mniSCFRainflow;
        private MenuItem mniSCFSpecrtral;
        private Button btnView;
        private MenuItem mniRenderSeparate;
        private MenuItem mniRenderSame;
        private MenuItem mni3DOnOff;
        private MenuItem mni3DHelp;
        private MenuItem mni3DControl;
        private MenuItem menuItem3;
        private MenuItem mniRemoveBLines;
        private MenuItem mniCompressJPG;
        private MenuItem mniPerformRSA;
        private MenuItem mniWPF3D;
        private MenuItem mniShowNodesNoOff;
        private MenuItem mniClearUndo;
        private MenuItem mniShowLoadOnOff;
        private MenuItem menuItem6;
        private MenuItem mniFFT;
        private MenuItem mmoIFFT;
        private MenuItem mniISOCC;
        private MenuItem menuItem16;
        private MenuItem mniSOGapDisplacements;
        private MenuItem mniExportImportGroup;
        private MenuItem menuItem52;
        private MenuItem mnuiCleanupAllResult;
        private MenuItem mniCleanupCC;
        private MenuItem mniCleanupAPI;
        private MenuItem mniCleanupAISC;
        private MenuItem mniGrpRptND;
        private MenuItem mniGrpRptMF;
        private MenuItem menuItem59;
        private MenuItem menuItem66;
        private MenuItem mniGrpRptCPF;
        private MenuItem mniConvAiscTube2Tubular;
        private MenuItem mniConvTubular2AiscTube;
        private MenuItem mniRptPlateEcc;
        private MenuItem mniRptMatGenPrp;
        private MenuItem rptPlatesMass;
        private MenuItem rptPlateWeight;
        private MenuItem mniGenFK;
        private MenuItem mniSelectMembersForRemoval;
        private MenuItem mniPerspectiveVIew;
        private MenuItem menuItem107;
        private MenuItem mniAddTemperature;
        private MenuItem mniSelectChangeTemp;
        private MenuItem mniShowSelectedTemp;
        private MenuItem mniReportSelectedTemp;
        private MenuItem mniDeleteSelectedTemp;
        private MenuItem mniGenExplicitCat;
        private MenuItem mniExplorerProgram;
        private MenuItem menuItem110;
        private MenuItem menuItem108;
        private MenuItem mniTempLoadObj;
        private MenuItem menuItem109;
        private MenuItem menuItem111;
        private MenuItem menuItem112;
        private MenuItem mniRptDefForces;
        private MenuItem mniRemCapT;
        private MenuItem mniSetCCFy;
        private MenuItem mniSetMemCanCCFy;
        private MenuItem mniSplitTubes;
        private MenuItem menuItem113;
        private MenuItem menuItem114;
        private MenuItem mniCleanupAllSub;
        private MenuItem menuItem115;
        private MenuItem mniScfCalc;
        private MenuItem mniDelGapMat;
        private MenuItem menuItem116;
        private MenuItem minGridLoad;
        private MenuItem mnuNLRptCombined;
        private MenuItem mniDelNLC;
        private MenuItem mniDelNDC;
        private MenuItem mniRptCentroldZ0;
        private MenuItem mniGroupNodalAcc;
        private MenuItem mniSOMemberStrain;
        private MenuItem mniRemovePlateBeyond4;
        private MenuItem mnSetInitialF;
        private MenuItem mnSetInitialD;
        private MenuItem mniDisplayLicenseID;
        private MenuItem menuItem117;
        private MenuItem mniDataMGS;
        private MenuItem mniRptGapSizes;
        private MenuItem menuItem118;
        private MenuItem mniRemoveFatigueScf;
        private MenuItem mniSelectNodesFile;
        private MenuItem mniSelectMembersFile;
        private MenuItem mniRISA3D;
        private MenuItem mniSplitMNodes;
        private MenuItem mniSplitXBraces;
        private MenuItem mniChangeDOFsFixed;
        private MenuItem mniRunPMBSheel;
        private MenuItem mniDelTLC;
        private MenuItem mniGetWebContent;
        private MenuItem menuItem119;
        private MenuItem mni0Pin;
        private MenuItem mni0Fix;
        private MenuItem mniSelLengthToRemove;
        private MenuItem mniSpiltMidNodesWOExtra;
        private MenuItem mniSplitMidNodesWithExtra;
        private MenuItem mniSplitXWOExtra;
        private MenuItem mniSplitXWExtra;
        private MenuItem mniImpOcalc;
        private MenuItem menuItem120;
        private MenuItem mniASCC10Data;
        private MenuItem mniAsceCc;
        /// <summary>
        /// Taking a control out of a Controls collection does not dispose it. The removed control
        /// keeps its window handle and resources until Dispose is called on it or it is added back
        /// somewhere.
        /// </summary>
        private MenuItem mniRemoveControls;
        private MenuItem mniCloseAllkDiaglogues;
        /// <summary>
        /// Closing forms while looping over Application.OpenForms removes each one from that
        /// collection as it closes, which makes the loop's enumerator throw. Copying the collection
        /// into an array first keeps the loop valid.
        /// </summary>
        private MenuItem mniCloseChildren;
        private MenuItem mniCompareQAModels;
        private MenuItem menuItem122;
        private MenuItem mniPoleGLA;
        private MenuItem menuItem121;
        private MenuItem mniOCPRpt;
        private MenuItem mniSplitSpan;
        private MenuItem mniOCPDataProc;
        private MenuItem mniOCP2CAP;
        private MenuItem mniPPLX;
        private MenuItem menuItem123;
        private MenuItem menuItem124;
        private MenuItem mniAsce10;
        private MenuItem mniSeaStarAsce;
        private MenuItem menuItem125;
        private MenuItem menuItem126;
        private MenuItem mniSelASCEMemTypeNoCheck;
        private MenuItem mniSelASCEMemTypeLeg;
        private MenuItem mniSelASCEMemTypeOther;
        private MenuItem mniSelASCEMemTypeRedundant;
        private MenuItem mniSelASCEMemTypeGuy;
        private MenuItem menuItem132;
        private MenuItem mniSelAsceConcLoadDefault;
        private MenuItem mniSelAsceRestraint;
        private MenuItem mniSelAsceRestraintDefault;
        private MenuItem mniSelASCEMemTypeConductor;
        private MenuItem mniSelAsceConcLoad375;
        private MenuItem mniSelAsceConcLoad376;
        private MenuItem mniSelAsceConcLoad377;
        private MenuItem mniSelAsceRestraint378;
        private MenuItem mniSelAsceRestraint379;
        private MenuItem mniSelAsceRestraint3710;
        private MenuItem menuItem127;
        private MenuItem menuItem128;
        private MenuItem mniSelItemlMemGeneral;
        private MenuItem mniSelItemMemASCE10;
        private MenuItem menuItem129;
        private MenuItem mniSelAsceConSideIDefault;
        private MenuItem menuItem130;
        private MenuItem mniSelAsceConSideIShort;
        private MenuItem mniSelAsceConSideILong;
        private MenuItem mniSelAsceConSideIBoth;
        private MenuItem mniSelAsceConSideJDefault;
        private MenuItem mniSelAsceConSideJShort;
        private MenuItem mniSelAsceConSideJLong;
        private MenuItem mniSelAsceConSideJBoth;
        private MenuItem menuItem131;
        private MenuItem mniAssignAsceXBraces;
        private MenuItem menuItem133;
        private MenuItem mniASCINoCheckLeg;
        private MenuItem mniSelectASCEMemberType;
        private MenuItem menuItem135;
        private MenuItem mniASCENoCheckRedundant;
        private MenuItem mniAssignAsceXBracesAll;
        private MenuItem menuItem134;
        private MenuItem mniEditLcStatLoads;
        private MenuItem mniCatalog;
        private MenuItem mniDxfImport;
        private MenuItem mniASCE10Direct;
        private MenuItem mniDeleteNodes1;
        private MenuItem mniDeleteNodesSlaving;
        private MenuItem mniDelNodeAndSlav;
        private MenuItem mniRestE;
        private MenuItem mniToDummyMat;
        private MenuItem mniFromDummyMaterial;
        private MenuItem mniWithDummyMaterial;
        private MenuItem mniSecReduction;
        private MenuItem mniGenerateWindLoad;
        private MenuItem mniSelectCompression;
        private MenuItem mniSelectTension;
        private MenuItem mniUserFolder;
        private MenuItem mniPrintCurrent;
        private MenuItem mniPrintHPlanView;
        private MenuItem mniLegViews2;
        private MenuItem mniLegViewsAll;
        private MenuItem mniLegViewsX;
        private MenuItem mniLegViewsY;
        private MenuItem mniCatalog0;
        /// <summary>
        /// A Button closes its form by itself only when its DialogResult is set and the form was
        /// shown with ShowDialog. Otherwise any effect of pressing it comes entirely from its Click
        /// handler.
        /// </summary>
        private Button btnExit;
        private MenuItem mniConvertDofDisp;
        private MenuItem mniConverEqNum;
        private MenuItem menuItem136;
        private MenuItem mniCompareModels;
        private MenuItem menuItem137;
        private MenuItem mniGLFromTextFile;
        private MenuItem mniGLFromWindSpectrum;
        private MenuItem mniGLReport;
        private MenuItem mniGLImportSimple;
        private MenuItem mnuTestFunction;
        private MenuItem mniAddSolid;
        private MenuItem mniSolid3D;
        private MenuItem menuItem138;
        private MenuItem mniRtpHexa;
        private MenuItem mniRptTetra;
        private MenuItem mniDel3DSolid;
        private MenuItem menuItem139;
        private MenuItem menuItem140;
        private MenuItem mniConvertHexa2Tetra;
        private MenuItem mniConvertPlate4to3;
        private MenuItem mniConvertHexa12Tetra;

        /// <summary>
        /// This is the Windows Forms designer container for components. Disposing it disposes every
        /// component that was added to it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The dialog and report fields below each hold at most one form instance. Any code that
        /// checks a field for null or a disposed form before opening it will bring the existing
        /// window forward instead of creating a duplicate.
        /// </summary>
        private FrmDbWaveNonlinear frmDbWaveNonlinear;

        /// <summary>
        /// A form shown with Show(this) is owned by this window: it stays in front of it, is
        /// minimized with it and is closed when it closes. A form opened without an owner is not
        /// tied to this window in those ways.
        /// </summary>
        private FrmAddNode frmAddNode1;
        /// <summary>
        /// ShowDialog blocks the calling handler until the dialog closes and disables its owner
        /// meanwhile. Code placed after that call therefore runs with the dialog's DialogResult and
        /// its field values already final.
        /// </summary>
        private FrmGroundMotionSelection frmGroundMotionSelection1;

        /// <summary>
        /// Hide only makes a form invisible and keeps its controls and entered values. A hidden
        /// instance held in one of these fields reappears unchanged when it is shown again.
        /// </summary>
        private FrmSelectNode1 frmSelectNode1;
        private FrmSelectNodalDisp1 frmSelectNodalDisp1;
        private FrmSelectNodalForce1 frmSelectNodalForce1;
        private FrmSelectGroup1 frmSelectGroup1;
        private FrmSelectGap frmSelectGap;

        // General synamic
        private FrmDbIrregularSea frmDbIrregularSea1;
        /// <summary>
        /// A field that still points at a closed and disposed form keeps that object reachable. It
        /// is not collected until the field is reassigned or set to null, for instance from the
        /// form's FormClosed event.
        /// </summary>
        private FrmTimeRecords frmTimeRecords1;
        private FrmDbAiscUser frmDbAiscUser1;
        // General static Load
        private FrmDbNodalForce FrmDbNodalForce1;
        private FrmDbMemberLoad FrmDbMemberLoad1;
        /// <summary>
        /// A form raises Load only before it is first displayed. Showing a reused instance again
        /// does not raise Load a second time, so data meant to be refreshed on every showing has to
        /// be loaded from another event or call.
        /// </summary>
        private FrmDbNodalDisp FrmDbNodalDisp1;

        // Analysis
        private FrmDisplayDefaults frmDisplayDefaults;
        private FrmParametersDamping frmParametersDamping;

        // Database
        private FrmDbNode FrmDbNode1;
        /// <summary>
        /// FrmDbNode1 and FrmDbNode2 are of different types, FrmDbNode and FrmDbNodeDGV, so each
        /// slot holds its own window and neither reference overwrites the other. FrmDbNodalForce2
        /// and FrmDbGenericMember2 pair with their first fields in the same way.
        /// </summary>
        private FrmDbNodeDGV FrmDbNode2;
        private FrmDbNodalForceDGV FrmDbNodalForce2;

        private FrmDbGenericMember FrmDbGenericMember1;
        private FrmDbGenericMemberDGV FrmDbGenericMember2;
        /// <summary>
        /// Despite its Dx prefix this field is typed FrmDbGenericMemberASCE10DGV. It is a different
        /// slot from frmDxGenericMemberASCE10 further down, which holds an
        /// FrmDxGenericMemberASCE10.
        /// </summary>
        private FrmDbGenericMemberASCE10DGV FrmDxASCE10;

        private FrmDbPileElem FrmDbPileElem1;
        private FrmDbQuadElem FrmDbQuadElem1;
        private FrmDbWaveInDeck FrmDbWaveInDeck1;
        /// <summary>
        /// A form referenced only by one of these fields is not in this window's Controls
        /// collection, so disposing the main window does not by itself dispose it. It is tied to
        /// this window's lifetime only if it was made an owned form.
        /// </summary>
        private FrmDbWindLoadElem FrmDbWindLoadElem1;
        private FrmDbSlipSlideElem FrmDbSlipSlideElem1;
        private FrmDbLumpedNode FrmDbLumpedNode1;
        private FrmDbFroudeKrylovWave FrmDbFroudeKrylovWave1;
        private FrmDbDiffractionBasedWave FrmDbDiffractionBasedWave1;
        private FrmDbCableElem FrmDbCableElem1;
        private FrmDbSolid3DElem FrmDbSolid3DElem1;
        private FrmDbGroup frmDbGroup1;
        private FrmDbGenericMaterial frmDbGenericMaterial1;
        private FrmDbScreenEntity FrmDbScreenEntity1;
        private FrmVesselMotionsGeneration FrmVesselMotionsGeneration1;
        private FrmDxJointOverride frmDxJointOverride;
        private FrmDxGenericMemberCC frmDxGenericMemberCC;
        private FrmDxGenericMemberASCE10 frmDxGenericMemberASCE10;
        private FrmDxScorecardMember frmDxScorecardMember;
        private FrmDfMembersGapSizes FrmDfMembersGapSizes1;
        private FrmNodesDistanceReport frmNodesDistanceReport1;
        private FrmNodesDistanceDGV FrmNodesDistanceDGV1;
        private FrmSelectNodesByNames frmSelectNodesByNames;
        private FrmSelectMembersByNames frmSelectMembersByNames;
        // SeaSTar
        private FrmDbNodalTemperature FrmDbNodalTemp1;
        /// <summary>
        /// A form can stay alive across closings if its FormClosing handler sets Cancel and calls
        /// Hide instead. The instance in its field then keeps its state and never reaches the
        /// disposed case.
        /// </summary>
        private FrmDbGapElement FrmDbGapElement1;

        // Result frm for tree view form.
        private FrmSingleNodeReport FrmSingleNodeReport1;
        private FrmSingleMemberReportForces FrmSingleMemberReportForces1;
        /// <summary>
        /// The field name speaks of strains, but its type is FrmSingleMemberReportDeformation, so
        /// code reaching it gets that form's members. Likewise FrmSingleGapReportDisp1 holds an
        /// FrmSingleGapReportDisplacements.
        /// </summary>
        private FrmSingleMemberReportDeformation FrmSingleMemberReportStrains1;
        private FrmSingleGapReportForces FrmSingleGapReportForces1;
        private FrmSingleGapReportDisplacements FrmSingleGapReportDisp1;
        private FrmSinglePlateReportStresses FrmSinglePlateReportStresses1;
        private FrmSingleLoadStepReport FrmSingleLoadStepReport1;


        /// <summary>
        /// Form.Activate brings a visible form to the front and gives it focus. A toolbox window
        /// kept in this field can therefore be raised again without creating a new instance.
        /// </summary>
        private FrmToolbox toolboxView;

        private FrmLoadCaseSelection frmLoadCaseSelection;
        private FrmLoadCaseSelectTN frmLoadCaseSelectTN;

        private FrmNodalDisplacement frmNodalDisplacement;

        private FrmAdd frmAdd;
        /// <summary>
        /// Writing the type with its full namespace pins it to com.solvetix.CapView.Results.Forms.
        /// Another type named FrmUnbalanceForce in the namespaces imported above cannot be picked
        /// instead, nor make the short name ambiguous.
        /// </summary>
        private com.solvetix.CapView.Results.Forms.FrmUnbalanceForce frmUnbalanceForce;
        private FrmPushoverLoadRatio frmPushoverLoadRatio;
        private FrmForceProfile frmForceProfile;
        private FrmCutPlaneForce frmCutPlaneForce;
        private FrmPileCapacity frmPileCapacity;
        private FrmBeamColumnInteraction frmBeamColumnInteraction;
        private FrmMemberForceDeform frmMemberForceDeform;
        private FrmMemberForce frmMemberForce;

        private FrmDeflectedShapePlot frmDeflectedShapePlot;
        private FrmInelasticPlot frmInelasticPlot;
        private FrmRsModeShapePlot frmRsModeShapePlot;
        private FrmMemberForceProfile frmMemberForceProfile;
        private FrmNodalAcceleration frmNodalAcceleration;
        private FrmMaxIRPlot frmMaxIRPlot;
        private FrmNodesMaxDisplacement frmNodesMaxDisplacement;
        private FrmQuadForce frmQuadForce;
        private FrmPsasForce frmPsasForce;
        private FrmMemberDisplacement frmMemberDisplacement;
        private FrmElevationForce frmElevationForce;
        /// <summary>
        /// Creating a form instance does not show it: its constructor builds the controls, and the
        /// window appears only on Show or ShowDialog. A field can therefore hold a created but
        /// never-shown form whose Load has not yet run.
        /// </summary>
        private FrmCreatePushoverLoad frmCreatePushoverLoad;
        private FrmCreateWaveKinematicLoad frmCreateWaveKinematicLoad;
        private FrmCreateMassInertiaLoad frmCreateMassInertiaLoad;
        private FrmSelectCable frmSelectCable;
        private FrmGapForces frmGapForces;
        private FrmCableForces frmCableForces;
        private FrmSelectPlate frmSelectPlate;
        private FrmPlateForce frmPlateForce;
        private FrmPlateStress frmPlateStress;
        /// <summary>
        /// Several fields hold member-force forms of different types: FrmRptMemberForces here,
        /// FrmRsMemberForces in FrmRsMemberForces1 and FrmMemberForce in frmMemberForce. Each is
        /// tracked on its own, and none of these references replaces another.
        /// </summary>
        private FrmRptMemberForces frmRptMemberForces;
        private FrmSelectMember1 frmSelectMember1;
        private FrmSelectMemberCodeCheck frmSelectMemberCodeCheck;
        private FrmSelectMaterial frmSelectMaterial;
        private FrmDisplayViewFrom2Members FrmDisplayViewFrom2Members1;
        private FrmDisplayViewFrom3Nodes FrmCreateViewFrom3Nodes1;
        private FrmCreateWaveKinematicsSACS frmCreateWaveKinematicsSACS;
        private FrmCreateMassInertiaSACS frmCreateMassInertiaSACS;
        /// <summary>
        /// This field is static, so its value is shared by every FrmCapView in the process. A
        /// folder set from one window is seen by all other windows.
        /// </summary>
        private static string QADestinationFolder;
        private FrmSelectMemLoad frmSelectMemLoad;
        /// <summary>
        /// Both fields are typed FrmMemberFailureIndex, so two separate windows of that form can
        /// exist at once, one per field. Which one an action reuses depends on which field its
        /// handler reads and writes.
        /// </summary>
        private FrmMemberFailureIndex frmMemberFailureIndex1;
        private FrmMemberFailureIndex frmMemberFailureIndex;
        private FrmTwoNodesDistance frmTwoNodesDistance;
        private FrmLumpedNodeForces frmLumpedNodeForces;
        private FrmRptLnForces frmRptLnForces;
        private FrmSelectedResultingForces frmSelectedResultingForces1;
        private FrmResultingNodalForces frmResultingNodalForce;
        private FrmBoundaryNodeReactions frmBoundaryNodeReactions1;
        private FrmSingleMemberLocalForces frmSingleMemberLocalForces1;
        private FrmSelectPsas1 frmSelectPsas1;
        private FrmSelectPsasFD frmSelectPsasFD;
        private FrmSelectPsasMat frmSelectPsasMat;
        private FrmCreateWaveKinematicMultipleLoads frmCreateWaveKinematicMultipleLoads;
        private FrmToolModeShapesXForces frmToolModeShapesXForces;
        private FrmToolModeShapesXMass frmToolModeShapesXMass;
        /// <summary>
        /// The field is typed FrmListSelectBase, so it can hold an instance of that type or of any
        /// class derived from it. Only FrmListSelectBase members can be used through it without a
        /// cast.
        /// </summary>
        private FrmListSelectBase frmListSelectElements;
        private FrmListSelectNodes frmListSelectNodes;
        private FrmToolMassXModeShapes frmToolMassXModeShapes;
        private FrmToolModeShapesXModeShapes frmToolModeShapesXModeShapes;
        /// <summary>
        /// FrmSelectMemberOverride here and FrmSelectMemberOverrideASCE in
        /// frmSelectMemberOverrideAsce are distinct types held in distinct fields. Opening one
        /// leaves the other's reference untouched.
        /// </summary>
        private FrmSelectMemberOverride frmSelectMemberOverride;
        private FrmSelectJointOverride frmSelectJointOverride;
        private FrmGroupRptNodalDisplacement frmGroupRptNodalDisplacement;
        private FrmGroupRptMemberForces frmGroupRptMemberForces;
        private FrmGroupRptSelectedResultingForces frmGroupRptSelectedResultingForces;
        /// <summary>
        /// The type here is FrmSelectNodalTemperatures, which is different from the
        /// FrmDbNodalTemperature held in FrmDbNodalTemp1 higher up.
        /// </summary>
        private FrmSelectNodalTemperatures frmSelectNodalTemp1;
        private FrmRptMemberDeform2Forces frmRptMemberDef2Forces;
        private FrmSelectMemberOverrideASCE frmSelectMemberOverrideAsce;
        private FrmMemberCodeCheckASCE10I frmASCE10I1;
        /// <summary>
        /// This field is typed FrmDataGridViewOnly, not one of the ASCE form types. Even though it
        /// sits beside frmASCE10I1, it can be used only through the members FrmDataGridViewOnly
        /// offers.
        /// </summary>
        private FrmDataGridViewOnly FrmASCE10I2;
        /// <summary>
        /// An integer key for the dialog currently treated as active. Its meaning depends on
        /// whatever code assigns and compares the values.
        /// </summary>
        private int ActiveDialogueID;

        #endregion
    }
    #endregion //Class FrmCapView
}
