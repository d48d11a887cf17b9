using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Tags of the display and view tree nodes that FrmCapView.PerformCatalogAction dispatches on.
	/// Values stay clear of the numbered tags the catalog trees use (1025 to 1089).
	/// </summary>
	public static class CatalogIds
	{
		// The ASCE 10 "Displayed in Color" headers of the ASCE 10-15 tree carry these numbers.
		public const int SITE_MODIFY_ASCE10_TYPE_OF_MEMBER = 1025;
		public const int SITE_MODIFY_ASCE10_SPECIAL_CODE = 1026;

		public const int OBJECT_NODE = 1006;
		public const int OBJECT_MEMBER = 1007;
		public const int OBJECT_LOAD = 1008;
		public const int OBJECT_WATER_SUEFACE = 1009;
		public const int OBJECT_MUDLINE = 1010;
		public const int OBJECT_BOUNDARY_CONDITION = 1011;
		public const int OBJECT_BOUNDARY_REACTION = 1012;
		public const int ID_OBJECT_SELECTED = 1013;
		public const int ID_NODE = 1014;
		public const int ID_MEMBER = 1015;
		public const int ID_NODAL_LOAD = 1016;
		public const int OBJECT_ID_TEXT_SIZE = 1017;
		public const int OBJECT_DISPLAY_LEGEND_AND_LABELS_DIRECTION_TEXT_SIZE = 1018;
		public const int OBJECT_DISPLAY_LEGEND_AND_LABELS_VALUE_LABEL_MAX_IR = 1019;
		public const int OBJECT_DISPLAY_LEGEND_AND_LABELS_VALUE_LABEL_INELASTIC = 1020;

		public const int SITE_MODIFY_DEFAULT_VIEW = 1021;
		public const int SITE_MODELVIEW_FORM = 1022;
		public const int SITE_MODIFY_END_RELEASE = 1023;
		public const int SITE_MODIFY_END_CONNECTION_TYPE_CODE = 1024;
		public const int SITE_MODIFY_END_CONNECTION_NO_OF_BOLTS_CODE = 1027;
		public const int SITE_MODIFY_SHOW_WIREFRAME_ONLY = 1028;
		public const int SITE_MODIFY_SHOW_MEMBER_COLORS = 1031;
		public const int SITE_MODIFY_SHOW_MEMBER_SECTION_SIZE = 1032;
		public const int SITE_MODIFY_SHOW_LOAD = 1033;
		public const int SITE_MODIFY_SHOW_DxSCORECARD_DEFAULT = 1034;
		public const int SITE_MODIFY_SHOW_PRINT_SCORECARD_CURRENT_VIEW = 1042;
		public const int SITE_MODIFY_SHOW_PRINT_HPLAN_CURRENT_VIEW = 1043;
		public const int SITE_MODIFY_SHOW_PRINT_X_LEG_VIEW = 1044;
		public const int SITE_MODIFY_SHOW_PRINT_Y_LEG_VIEW = 1054;
		public const int SITE_MODIFY_SHOW_PRINT_Z_LEG_VIEW = 1056;
		public const int SITE_MODIFY_SHOW_DXSCORECARD_VIEW = 1058;
		public const int SITE_MODIFY_SHOW_DRAW_HPLAN = 1065;
		public const int SITE_MODIFY_SHOW_DRAW_VPLAN_FROM_TWO_TAG_MEMBERS = 1067;
		public const int SITE_MODIFY_SHOW_DRAW_ALL = 1070;
		public const int SITE_NODES_DISTANCE = 1071;
		public const int SITE_TAG_NODE = 1072;
		public const int SITE_TAGGED_MEMBER = 1073;
		public const int SITE_UNTAGGED_MEMBER = 1074;
	}

	/// <summary>
	/// Tags and menu indices of the catalog trees built in CatalogsBase. The numbered ones are the
	/// tags Catalogs and Catalogs2 dispatch on; the view nodes share the ids of CatalogIds.
	/// </summary>
	public static class TV_Tags
	{
		// Indices into LoadCaseUtil.GetSeparateLoadCaseAndAnalysisNames().
		public const int SET_LOADCASE_ACTIVE = 0;
		public const int SET_LOADCASE_REVIEW = 1;

		// Menu indices of a sub-model node.
		public const int SHOW_SUBLIST_ALL = 0;
		public const int DELETE_SUBMODEL = 1;
		public const int ADD_SELECTED_TO_SUBLIST = 2;
		public const int REMOVE_SELECTED_FROM_SUBLIST = 3;
		public const int REMOVE_ALL_FROM_SUBLIST = 4;
		public const int SET_SUBLIST_FIXITY = 5;

		// Load templates; "Current Loads" menu items 3 to 5 give 0 to 2.
		public const int FOR_LOAD_TYPE_250B = 0;
		public const int FOR_LOAD_TYPE_250C = 1;
		public const int FOR_LOAD_TYPE_250D = 2;
		public const int FOR_LOAD_TYPE_UNIT_TEST = 3;
		public const int FOR_LOAD_TYPE_COMBO_CASE = 4;

		// Fixity codes DbNode.GetLabelAndType reads.
		public const int NODE_FIXITY_FREE_FREE_FREE_FMOD = 1003;
		public const int NODE_FIXITY_FIXED_FIXED_FIXED_FMOD = 1004;
		public const int NODE_FIXITY_FIXED_FIXED_FIRST_FMOD = 1005;

		public const int CREATE_NODE = 1037;
		public const int APPLY_SECTION_LOSS = 1038;
		public const int APPLY_MECHANICAL_DAMAGE = 1039;
		public const int COPY_SELECTED = 1040;
		public const int MOVE_SELECTED = 1041;
		public const int SPLIT_MEMBER = 1045;
		public const int DRAW_MEMBER_START = 1046;
		public const int INPUT_NODE_FIXITY = 1047;
		public const int INPUT_END_RELEASES = 1051;
		public const int SUB_MODEL_LIST = 1063;
		public const int SELECT_SUB_MODEL_ID = 1064;
		public const int SHOW_END_CONNECTION_VNODE = 1066;
		public const int ANALYSIS_STATUS_FOLDER = 1082;
		public const int ANALYZE_BUT_NOT_REVIEWED_YET = 1083;
		public const int REMOVE_CHECK_NODES = 1084;
		public const int CHECK_DATA = 1085;

		// Nodes whose tag nothing reads.
		public const int LOAD_FACT_FORM_RECORD = 1075;
		public const int REDUCED_SEC_IN_AISC_PROJECT = 1076;
		public const int REDUCED_SEC_IN_AISC_LIB = 1077;
		public const int BEAM_MATERIAL_DUMMY_MATERIAL = 1078;
		public const int SET_ASCE_PROPERTIES = 1079;
		public const int DRAW_SCORECARD_V_PLAN_FROM_CORNER = 1080;

		// View nodes: FrmCapView.RunCatalogsView acts on them.
		public const int SET_VIEW_DISPLAY = CatalogIds.SITE_MODELVIEW_FORM;
		public const int DRAW_DIST_MEASURE_POINT1 = CatalogIds.SITE_NODES_DISTANCE;
		public const int SET_BEAM_END_RELEASE = CatalogIds.SITE_MODIFY_END_RELEASE;
		public const int SET_COLOR_MEMBER_TYPE = CatalogIds.SITE_MODIFY_ASCE10_TYPE_OF_MEMBER;
		public const int SET_COLOR_SPECIAL = CatalogIds.SITE_MODIFY_ASCE10_SPECIAL_CODE;
		public const int ASSIGN_END_CONNECTION = CatalogIds.SITE_MODIFY_END_CONNECTION_TYPE_CODE;
		public const int SET_BOLT_NUMBER = CatalogIds.SITE_MODIFY_END_CONNECTION_NO_OF_BOLTS_CODE;
		public const int SET_COLOR_MEMBER_TYPE_FOR_ALL = CatalogIds.SITE_MODIFY_SHOW_WIREFRAME_ONLY;
		public const int SET_COLOR_SECTION_SIZE = CatalogIds.SITE_MODIFY_SHOW_MEMBER_SECTION_SIZE;
		public const int SET_COLOR_TENSION_COMPRESSION = CatalogIds.SITE_MODIFY_SHOW_MEMBER_COLORS;
		public const int SET_COLOR_LOADS = CatalogIds.SITE_MODIFY_SHOW_LOAD;
		public const int SET_SCORECARDS = CatalogIds.SITE_MODIFY_SHOW_DxSCORECARD_DEFAULT;
		public const int DRAW_SCORECARD_CURRENT_VIEW = CatalogIds.SITE_MODIFY_SHOW_PRINT_SCORECARD_CURRENT_VIEW;
		public const int DRAW_SCORECARD_H_PLAN_AT_NODES = CatalogIds.SITE_MODIFY_SHOW_PRINT_HPLAN_CURRENT_VIEW;
		// PrintLegViews: 0 all directions, 1 X, 2 Y.
		public const int DRAW_SCORECARD_V_PLAN_FROM_CORNER_ALL_NODE_DIRS = CatalogIds.SITE_MODIFY_SHOW_PRINT_X_LEG_VIEW;
		public const int DRAW_SCORECARD_V_PLAN_FROM_CORNER_XDIR = CatalogIds.SITE_MODIFY_SHOW_PRINT_Y_LEG_VIEW;
		public const int DRAW_SCORECARD_V_PLAN_FROM_CORNER_YDIR = CatalogIds.SITE_MODIFY_SHOW_PRINT_Z_LEG_VIEW;
		public const int SET_VIEWS = CatalogIds.SITE_MODIFY_SHOW_DXSCORECARD_VIEW;
		public const int UNDO_HIDEALL = CatalogIds.SITE_MODIFY_SHOW_DRAW_ALL;
		public const int DRAW_SCORECARD_H_PLAN_AT_PRENODE = CatalogIds.SITE_MODIFY_SHOW_DRAW_HPLAN;
		public const int DRAW_SCORECARD_V_PLAN_FROM_PREMEMBERS = CatalogIds.SITE_MODIFY_SHOW_DRAW_VPLAN_FROM_TWO_TAG_MEMBERS;
	}

	/// <summary>Menu indices of CatalogsBase.DisplayBoundaryReactions.</summary>
	public enum DispBoundaryRxn { None, FX, FY, FZ, MX, MY, MZ, D3Force, D3Moment, All6DOFs }

	/// <summary>Indices of a Bool6D.</summary>
	public enum DOF { DOF_X, DOF_Y, DOF_Z, DOF_XX, DOF_YY, DOF_ZZ }

	/// <summary>"Section Type" values, as DbGenericMember.GetLabelAndType reads them.</summary>
	public enum BeamSectionTypes { TUBULAR = SecBasic.TUBE_SEC_TYPE_ID, AISC = SecBasic.AISC_SEC_TYPE_ID, GENERAL = SecBasic.GENERAL_SEC_TYPE_ID }

	/// <summary>"Unbraced Length" values, as DbGenericMember.GetLabelAndType reads them.</summary>
	public enum BeamMemb { LENGTH_22_EQ_0, LENGTH_33_EQ_0, LENGTH_22_GT_0, LENGTH_33_GT_0 }

	/// <summary>"End Release" values, as DbGenericMember.GetLabelAndType reads them.</summary>
	public enum EndIndex
	{
		EN_FIXED_FIXED, EN_SEMIFIXED_SEMIFIXED, EN_PINNED_PINNED, EN_Pin_SEMIFIXED, EN_SEMIFIXED_Pin, EN_RELEASED_FIXED,
		EN_FIXED_RELEASED, EN_SEMIFIXED_FIXED, EN_FIXED_SEMIFIXED, EN_Pin_FIXED, EN_FIXED_Pin, EN_NO_AXIAL_FORCE
	}

	/// <summary>Values of CapPropList.OsmoseVersion.</summary>
	public enum OsmoseVersion { OSMOSE_STRUCTURE_UPDATES = 1 }

	/// <summary>Values of DbScreen.UserLevel (the three user level menus).</summary>
	public static class UserLevel
	{
		public const int GENERAL = 2;
	}

	/// <summary>Family names of the loads added in the Loads catalog.</summary>
	public static class LoadDefName
	{
		public const string LOAD_TYPE_250B = "NESC 250B";
		public const string LOAD_TYPE_250C = "NESC 250C";
		public const string LOAD_TYPE_250D = "NESC 250D";
		public const string LOAD_TYPE_TEST = "Unit Test";
		public const string LOAD_TYPE_COMBO = "Load Combination";
	}

	/// <summary>Types passed to FrmCapView.RefreshAction.</summary>
	public static class UpdateFlag
	{
		public const int FLAG_UPDATE_NAMEDCASES = 0;
	}

	/// <summary>Indices of MemberUtil.ElementTypes.</summary>
	public static class ElementTypes
	{
		public const int GAP = 4;
		public const int PILE = 8;
		public const int CABLE = 9;
		public const int PLATE = 13;
		public const int WAVE_IN_DECK = 16;
	}

	/// <summary>Items of FrmAddSolid3D.cmb4Nodes.</summary>
	public enum NODES4_SPLIT { BETWEEN_1_2, BETWEEN_2_3, BETWEEN_1_3, BETWEEN_S123, BETWEEN_S124, BETWEEN_S134, BETWEEN_S234 }

	/// <summary>Items of FrmAddSolid3D.cmb8Nodes.</summary>
	public enum NODES8_SPLIT { HEX_12_EDGE_LINES, BETWEEN_1_2, BETWEEN_2_3, BETWEEN_1_5 }
	/// <summary>Values of FrmCapView.ActiveDialogueID.</summary>
	public static class DialogUnits
	{
		public static class dialogueID
		{
			public const int NONE = 0;
		}
	}

	/// <summary>Items of FrmMemberCurrentLoad.cmbApplicable: the wind load applies to the load case members.</summary>
	public static class LoadCaseStaticConstants
	{
		public const int LOAD_TYPE_WIND = 1;
	}

	/// <summary>Object types: nodes 0, members 1.</summary>
	public static class DispType
	{
		public const int Member = 1;
	}

	/// <summary>Force directions X, Y, Z as indices.</summary>
	public static class Xyz
	{
		public const int KZ = 2;
	}

	/// <summary>Base load step codes; -1 takes the step before the first dynamic step.</summary>
	public static class ResultType
	{
		public const int NO_RESULT_TYPE = -1;
	}

	/// <summary>Entity lists as Undo.ClearAll takes them: soil p-y materials ask before the undo lists empty.</summary>
	public static class DbEntityListOrdered
	{
		public const int SoilPyMat = 2;
	}
	/// <summary>Types passed to IRefresh.RefreshAction: 3 refreshes the code check menus.</summary>
	public static class RefreshItem
	{
		public const int CodeCheckProcessed = 3;
	}
}
