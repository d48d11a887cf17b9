/*
 * Holds the whole application's screen state as static fields of the partial DbScreen, so every
 * piece of the class and every caller reads and writes the same instances. Static initializers in
 * this file run in the order written, so a field may only use fields above it, as CableFDList does
 * with CableDoubleList. Some fields start as null and stay so until assigned (AiscProgram,
 * AiscUser, the IR binaries, the inelastic and axial-load lists, GmDisplacements, MainPic and the
 * other picture-box fields), so readers must allow for null. The constants give the numeric codes
 * used by ShowMember, PlotMode and the yes/no flags.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.SpecialFiles;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// The state of DbScreen that its other pieces share: the tables of the open project, the
	/// display options read by SetDisplayDefaults, the results shown and the picture box drawn on.
	/// The tables come before UndoProj, whose fields read them.
	/// </summary>
	public sealed partial class DbScreen
	{
		/// <summary>
		/// Set when the project's data has been changed; the tables' rename helpers receive an
		/// IsDataChanged flag by reference to raise it.
		/// </summary>
		public static bool IsDataChanged = false;
		public static bool IsDataChangedBk = false;
		/// <summary>
		/// Starts true, so code reading it before any project is opened sees no project.
		/// </summary>
		public static bool NoProjectOpened = true;

		#region Tables of the project
		public static DbNode Node = new DbNode();
		public static DbGenericMember GenericMember = new DbGenericMember();
		public static DbGapElement GapElem = new DbGapElement();
		public static DbPileElem PileElem = new DbPileElem();
		public static DbQuadElem QuadElem = new DbQuadElem();
		public static DbSolid3DElem Solid3DElem = new DbSolid3DElem();
		public static DbWaveInDeck WaveInDeckE = new DbWaveInDeck();
		public static DbWindLoadElem WindLoadE = new DbWindLoadElem();
		public static DbSlipSlideElem SlipSlideE = new DbSlipSlideElem();
		public static DbLumpedNode LumpedNodeE = new DbLumpedNode();
		public static DbFroudeKrylovWave FroudeKrylovWaveE = new DbFroudeKrylovWave();
		public static DbDiffractionBasedWave DiffractionBasedWaveE = new DbDiffractionBasedWave();
		public static DbCableElem CableElem = new DbCableElem();
		public static DbCatenary Catenary = new DbCatenary();
		public static DbEQSlave EQSlave = new DbEQSlave();
		public static DbGapContactPlane GapContactPln = new DbGapContactPlane();
		public static DbNodalForce NodalForce = new DbNodalForce();
		public static DbNodalDisp NodalDisp = new DbNodalDisp();
		public static DbNodalTemperature NodalTemperat = new DbNodalTemperature();
		public static DbMemberLoad MemLoad = new DbMemberLoad();
		public static DbWaveData WaveData = new DbWaveData();
		public static DbWaveLoad WaveLoad = new DbWaveLoad();
		public static DbWaveNonlinear WaveNonlinDb = new DbWaveNonlinear();
		public static DbIrregularSea IrregSea1 = new DbIrregularSea();
		public static DbGenericMaterial GenMat = new DbGenericMaterial();
		public static DbQuadMat QuadMat1 = new DbQuadMat();
		public static DbGapMaterial GapMaterial1 = new DbGapMaterial();
		public static DbSoilPyMat SoilPyMat1 = new DbSoilPyMat();
		public static DbSecGeneral SecGen = new DbSecGeneral();
		public static DbSecTube SecTube1 = new DbSecTube();
		public static DbSecAISCProj AiscProject = new DbSecAISCProj();
		/// <summary>
		/// Not initialized here, unlike DbSecAISCProj above; null until assigned.
		/// </summary>
		public static DbSecAISC AiscProgram;
		public static DbSecAISC AiscUser;
		public static DbDoubleList CableDoubleList = new DbDoubleList();
		/// <summary>
		/// Built with CableDoubleList, which must already exist, so this line has to stay below it;
		/// the second argument is null.
		/// </summary>
		public static DbCableFDTable CableFDList = new DbCableFDTable(CableDoubleList, null);
		public static DbMatrixD6x6 MatD6x6 = new DbMatrixD6x6();
		public static DbMatrixK6x6 MatK6x6 = new DbMatrixK6x6();
		public static DbMatrixM6x6 MatM6x6 = new DbMatrixM6x6();
		public static DbScreenEntity DbScrnEntnty1 = new DbScreenEntity();

		public static DfMemberMoments MemberMoments = new DfMemberMoments();
		public static DfMemberDeformations MemberDeformations = new DfMemberDeformations();
		public static DfMembersGapSizes MembersGapSizes = new DfMembersGapSizes();
		public static DfSoilProfiles SoilProfiles = new DfSoilProfiles();
		public static DfDisplayExcludedMembers DisplayExcluded = new DfDisplayExcludedMembers();
		public static DfAnalysisGroup SelectedAGroup = new DfAnalysisGroup();
		public static DpMarineGrowth MarineGrowth = new DpMarineGrowth();

		public static DxGenericMemberCC DxMemberCC = new DxGenericMemberCC();
		public static DxGenericMemberASCE10 DxMemberASCE10 = new DxGenericMemberASCE10();
		public static DxJointOverride DxJointOv = new DxJointOverride();
		public static DxNESCTower DxNescTower = new DxNESCTower();
		public static DxSubModel DxSubModel0 = new DxSubModel();
		public static DxScorecardMember DxScorecardM = new DxScorecardMember();

		/// <summary>
		/// Comes after all the tables so that their instances already exist when Undo is created.
		/// </summary>
		public static Undo UndoProj = new Undo();
		public static RemoveResultsInquiry RemoveResultsInquiry1 = new RemoveResultsInquiry();
		/// <summary>
		/// Same type as RemoveResultsInquiry1 but created with LoadCaseOnly set to true.
		/// </summary>
		public static RemoveResultsInquiry RemoveResultsInquiryLc1 = new RemoveResultsInquiry { LoadCaseOnly = true };
		#endregion

		#region Load case shown
		public static DfEditMacro LoadCaseEditMacro = new DfEditMacro();
		public static DfWaterData LoadCaseWaterData = new DfWaterData();
		public static DrWaveData LoadCaseWaveData = new DrWaveData();
		public static DrWaveLoad LoadCaseWaveLoad = new DrWaveLoad();
		public static string IrregularWaveName = "";
		public static string DisplayGroup = "";
		/// <summary>
		/// Both the load step and the time start at zero.
		/// </summary>
		public static int CurrentLoadStep = 0;
		public static double CurrentTime = 0;
		/// <summary>
		/// Null until assigned.
		/// </summary>
		public static Int2Double AnalysisResultCodes;
		public static SortedList SpecialSeaStarMemberActionList = new SortedList();
		#endregion

		#region Results shown
		/// <summary>
		/// Starts at PLOT_MODE_DEFAULT, the same value as DrawMode.SingleColor.
		/// </summary>
		public static int PlotMode = PLOT_MODE_DEFAULT;
		/// <summary>
		/// The two plot modes are offsets 6 and 7 from PLOT_MODE_DEFAULT, so changing that constant
		/// shifts them too.
		/// </summary>
		public const int PLOT_MODE_AXIAL_FORCE = PLOT_MODE_DEFAULT + 6;
		public const int PLOT_MODE_TYPE = PLOT_MODE_DEFAULT + 7;
		public static MaxIROption maxIrOption = new MaxIROption();
		public static InelasticEventOption inelasticEventOption = new InelasticEventOption();
		public static IRDataStatus IRDataStatusMember = new IRDataStatus();
		public static IRDataStatus IRDataStatusJoint = new IRDataStatus();
		/// <summary>
		/// The result binaries below are null until a results file is loaded into them.
		/// </summary>
		public static FileMaxIrBinary MemberIrBinary;
		public static FileMaxIrBinary AiscIrBinary;
		public static FileMaxIrBinary Aisc9IrBinary;
		public static FileMaxIrBinary ASCE10IrBinary;
		public static FileMaxJointIrBinary JointIrBinary;
		public static SortedList AllInelasticEvents;
		public static SortedList CurrentInelasticEvents;
		public static SortedList MemberAxialLoads;
		public static SortedList MemberASCE10CheckErrorNumbers;
		public static SortedList BrCurrentNode2ForceList;
		public static string BrNodeForcesUpdate = "";
		public static Hashtable LcGhostMemberNames = new Hashtable();
		public static Hashtable LcGhostMemberNumbers = new Hashtable();
		/// <summary>
		/// A two-dimensional array, null until assigned, with GmDisplacementLcName holding the name
		/// that goes with it.
		/// </summary>
		public static double[,] GmDisplacements;
		public static string GmDisplacementLcName;
		public static Double3D GmAmplificationFactors;
		public static Double3D CurrentGroundDisplacements = new Double3D();
		/// <summary>
		/// Created with 1 passed to the Double6D constructor; ModeShapeScale below starts at 0.
		/// </summary>
		public static Double6D DeformedAmplificationFactor = new Double6D(1);
		public static double ModeShapeScale = 0;
		public static Bool6D DisplayBoundaryReactions;
		public static ArrayList PlotList = new ArrayList();
		#endregion

		#region Display options
		/// <summary>
		/// Starts in UnitSystem.DbUnitSystem, so screen values first match database values.
		/// </summary>
		public static UnitSystem Unit = new UnitSystem(UnitSystem.DbUnitSystem);
		public const int UserLevel_Basic = 0;
		/// <summary>
		/// Starts at UserLevel_Basic, which is 0.
		/// </summary>
		public static int UserLevel = UserLevel_Basic;
		public static int GraphicOption = 0;
		public static bool ForOffshoreStructure = true;

		/// <summary>
		/// Starts at DisplayMembers.Default (1); the ShowMember_ constants below are further values
		/// of the same code.
		/// </summary>
		public static int ShowMember = DisplayMembers.Default;
		public const int ShowMember_MaterialColor = 5;
		public const int ShowMember_GroupColor = 6;
		public const int ShowMember_AISCSection = 8;
		public const int ShowMember_Lor = 9;
		public const int ShowMember_ASCE10MemberType = 10;
		public const int ShowMember_ASCE10SpecialCodeType = 11;
		public static int ShowMemberId = 0;
		public static int ShowMemberEccentricities = 1;
		public static int ShowNode = 1;
		public static int ShowNodeId = 0;
		public static int ShowNodalLoadId = 0;
		public static int ShowLoad = 0;
		public static int ShowLabel = 0;
		public static int ShowOnlySelectedObjectId = 0;
		public static int ShowWaterSurface = 0;
		public static int ShowMudline = 0;
		public static int ShowBoundaryCondition = 0;
		public static int ColorsGraident = 0;
		public static int DisplayTextSize = 0;
		public static int DisplayCurrentDirectionSize = 0;
		/// <summary>
		/// Node size starts at 2 and end-release size at 4; the other display codes start at 0.
		/// </summary>
		public static int NodeDisplaySize = 2;
		public static int EndReleaseDrawCode = 0;
		public static int EndReleaseDrawSize = 4;
		public static int EndConnectionDrawCode = 0;
		public static int NoOfBoltsDisplayCode = 0;
		public static bool LabelMaxIR = true;
		public static bool LabelInelastic = true;
		public static bool LabelFatigue = true;
		public static string DisplayStaticLabel;
		public static string DisplayDynamicLsLabel;
		public static string DisplayDynamicTimeLabel;

		public static Color QuerySelectColor = Color.Red;
		public static Color BackgroundColor = Color.White;
		public static Color HighlightedColor = Color.Magenta;
		public static Color DefaultColor = Color.Black;
		public static Color CandidateColor = Color.Green;
		/// <summary>
		/// Twelve colours, indexes 0 to 11, with black first, the same as DefaultColor.
		/// </summary>
		public static Color[] Colors = { Color.Black, Color.Red, Color.Blue, Color.Green, Color.Magenta, Color.Orange,
			Color.Brown, Color.Cyan, Color.Purple, Color.Olive, Color.Navy, Color.Gray };
		/// <summary>
		/// Created once for the process and shared by every drawing call.
		/// </summary>
		public static Font Font8 = new Font("Arial", 8);
		public static Font Font10 = new Font("Arial", 10);
		public static Font Font12 = new Font("Arial", 12);
		public static Font Font14 = new Font("Arial", 14);
		/// <summary>
		/// All four start with the default StringFormat settings.
		/// </summary>
		public static StringFormat StrFormatCenter = new StringFormat();
		public static StringFormat StrFormatTowardLeft = new StringFormat();
		public static StringFormat StrFormatTowardRight = new StringFormat();
		public static StringFormat StrFormatCenterCenter = new StringFormat();

		/// <summary>
		/// Both apertures start at 5.
		/// </summary>
		public static int jointAperture = 5;
		public static int memberAperture = 5;
		#endregion

		#region Picture box and selection
		public static PictureBox MainPic;
		public static Image mainImage;
		public static Label StatusLabel;
		public static DXDraw DxDraw1;
		public static IRendering IRenderingX;
		public static Entity Highlighted;
		/// <summary>
		/// Capacity is MaxSelectable, read when this initializer runs.
		/// </summary>
		public static CircularArray LatestSelected = new CircularArray(MaxSelectable);
		public static ArrayList LatestSelectedCtrl = new ArrayList();
		public static Hashtable ProximityEntered = new Hashtable();
		#endregion

		/// <summary>
		/// Values of ShowMember, the indexes of DbGenericMember.DisplayMembers.
		/// </summary>
		/// <summary>
		/// Values of the yes/no flags kept as numbers (e.g. JMirrorToI).
		/// </summary>
		public static class YesOrNO
		{
			/// <summary>
			/// A flag kept as a number is 0 for no and 1 for yes.
			/// </summary>
			public const int No = 0;
			public const int Yes = 1;
		}
		public static class DisplayMembers
		{
			/// <summary>
			/// The first values of ShowMember; the ShowMember_ constants above go on from 5.
			/// </summary>
			public const int Default = 1;
			public const int CompleteModel = 4;
		}
		/// <summary>
		/// The member displays that clearing a query keeps (see NewDraw_Default): the default one
		/// and the complete model.
		/// </summary>
		public static class memberObjectType
		{
			/// <summary>
			/// ALL equals DisplayMembers.Default (1) and SELECTED equals
			/// DisplayMembers.CompleteModel (4), so they compare equal to those ShowMember codes.
			/// </summary>
			public const int ALL = DisplayMembers.Default;
			public const int SELECTED = DisplayMembers.CompleteModel;
		}
		/// <summary>
		/// Values of PlotMode.
		/// </summary>
		public static class DrawMode
		{
			/// <summary>
			/// Equal to PLOT_MODE_DEFAULT, the starting value of PlotMode.
			/// </summary>
			public const int SingleColor = PLOT_MODE_DEFAULT;
		}
	}

	/// <summary>
	/// Codes shared by the tables.
	/// </summary>
	public static class GeneralEnumerators
	{
		/// <summary>
		/// Values of MemberGroup.ElementType.
		/// </summary>
		public enum ElementType { QUADELEM = 13 }
	}
}
