using com.solvetix.UtilG;
using System;

namespace com.solvetix.CapView.Util
{
	/// <summary>
	/// CapPropList contains a collection of properties for CapView proerpes with name and value pair.
	/// </summary>
	public class CapPropList:PropList
	{
        /// <summary>
        /// Images directory containing CapView internal bitmap files
        /// </summary>
        public static string IMAGES_ROOT_PATH = @".\images\";
        /// <summary>
        /// Assigned license ID Card : String Property Variable
        /// </summary>
        public static string ASSIGNED_LICENSE_ID = "Assigned License ID";
        /// <summary>
        /// License Type Card : String Property Variable
        /// </summary>
        public static string LICENSE_TYPE = "License Type";
        /// <summary>
        /// License Site Control Card : String Property Variable
        /// </summary>
        public static string LICENSE_SITE_CONTROL = "License Site Control";
        /// <summary>
        /// User Email Addresss : String Property Variable
        /// </summary>
        public static string USER_EMAIL_ADDRESS = "User Email Address";
		/// <summary>
		/// Debug Option Card : String Property Variable
		/// </summary>
		public static string DEBUG_OPTION = "Debug Option";
		/// <summary>
		/// Database Option Card : String Property Variable
		/// </summary>
		public static string DB_OPTION = "Database Option";
		/// <summary>
		/// File Comparison Tool Card : String Property Variable
		/// </summary>
		public static string FILE_COMPARISON_TOOL = "File Comparison Tool";
		/// <summary>
		/// Help Index File Card : String Property Variable
		/// </summary>
		public static string HELP_INDEX_FILE = "Help Index File";
		/// <summary>
		/// Internet Explorer Card : String Property Variable
		/// </summary>
		public static string INTERNET_EXPLORER = "Internet Explorer";
		/// <summary>
		/// Finite Element Program Card : String Property Variable
		/// </summary>
		public static string FINITE_ELEMENT_PROGRAM = "Finite Element Program";
		/// <summary>
		/// Table Viewer Option Card - Notepad(max records), Excel (default): String Property Variable
		/// </summary>
		public static string TABLE_VIEWER_OPTION = "Table Viewer Option";
		/// <summary>
		/// Graphics User Option Card: String Property Variable
		/// </summary>
		public static string GRAPPHICS_OPTION = "Graphics Option";
		/// <summary>
		/// Weight/Wind Load Generation Default Case Remember: string property variable
		/// </summary>
		public static string WEIGHT_WIND_LOAD_GENERATION_DEFAULT_CASE = "Weight/Wind Load Generation Default Case";
		/// <summary>
		/// User Level: string property variable
		/// </summary>
		public static string USER_LEVEL	= "User Level"; 
		/// <summary>
		/// CapView Window Height: string property variable
		/// </summary>
		public static string CAPVIEW_HEIGHT = "CapView Window Height (pixels)";
		/// <summary>
		/// CapView Window Width: string property variable
		/// </summary>
		public static string CAPVIEW_WIDTH	= "CapView Window Width (pixels)";
		/// <summary>
		/// CapView Window Location X : string property variable
		/// </summary>
		public static string CAPVIEW_LOCATION_X = "CapView Location X (pixels)";
		/// <summary>
		/// CapView Window Location Y : string property variable
		/// </summary>
		public static string CAPVIEW_LOCATION_Y = "CapView Location Y (pixels)";
		/// <summary>
		/// Select Load Case Screen Location: string property variable
		/// </summary>
		public static string LOCATION_SELECT_LOAD_CASE = "Location: Select Load Case (x,y)";
		/// <summary>
		/// View Defaults Location: string property variable
		/// </summary>
		public static string LOCATION_VIEW_DEFAULTS = "Location: View Defaults (x,y)";    
		/// <summary>
		/// View Display Text Size: string property variable
		/// </summary>
		public static string DISPLAY_TEXT_SIZE = "Display Text Size";   
		/// <summary>
		/// View Model Show Hide Both Node and Member ID: string property variable
		/// </summary>
		public static string SHOW_ONLY_SELECTED_OBJECT_ID = "Show Only Selected Objects ID";
		/// <summary>
		/// View Model Show Hide Node Id: string property variable
		/// </summary>
		public static string SHOW_NODE_ID = "Show Node ID";
		/// <summary>
		/// View Model Show Hide Member Id: string property variable
		/// </summary>
		public static string SHOW_MEMBER_ID	= "Show Member ID";  
		/// <summary>
		/// View Model Show Hide Nodal Load Id: string property variable
		/// </summary>
		public static string SHOW_NODAL_LOAD_ID	= "Show Nodal Load ID";  
		/// <summary>
		/// View Model Show Hide Node: string property variable
		/// </summary>
		public static string SHOW_NODE = "Show Node";		
		/// <summary>
		/// Show Hide Member: string property variable
		/// </summary>
		public static string SHOW_MEMBER = "Show Member";
		/// <summary>
		/// Show Member Eccentricities[Rigid Links]: string property variable
		/// </summary>
		public static string SHOW_MEMBER_ECCENTRICITIES = "Show Member Eccentricities";
		/// <summary>
		/// Show Water Surface Elevation: string property variable
		/// </summary>
		public static string SHOW_WATER_SURFACE	= "Show Water Surface";
		/// <summary>
		/// Show Hide Load: string property variable
		/// </summary>
		public static string SHOW_LOAD = "Show Load"; 
		/// <summary>
		/// Show Mud Line(3D): string property variable
		/// </summary>
		public static string SHOW_MUDLINE = "Show Mudline";
		/// <summary>
		/// Show Hide BC: string property variable
		/// </summary>
		public static string SHOW_BOUNDARY_CONDITION = "Show Boundary Condition";
		/// <summary>
		/// Overturning, MaxIR Label, Time Label
		/// </summary>
		public static string SHOW_MAX_IR_LABEL = "Show Max IR Label";
        /// <summary>
        /// Fatigue Life , Time Label
        /// </summary>
        public static string SHOW_FATIGUE_LABEL = "Show Fatigue Label"; 
         /// <summary>
        /// Inelastic Event
        /// </summary>
        public static string SHOW_INELASTIC_LABEL = "Show Inelastic Event Label";    
        /// <summary>
		/// Display Static Label: string property variable
		/// </summary>
		public static string DISPLAY_STATIC_LABEL ="Display Static Label";
		/// <summary>
		/// Display Load Step Label: string property variable
		/// </summary>
		public static string DISPLAY_LOAD_STEP_LABEL ="Display Load Step Label";
		/// <summary>
		/// Display Time Label: string property variable
		/// </summary>
		public static string DISPLAY_TIME_LABEL = "Display Time Label";
		/// <summary>
		/// Display Fatigue Life: string property variable
		/// </summary>
		public static string DISPLAY_FATIGUE_LIFE = "Display Fatigue Life";
		/// <summary>
		/// Display Current Point Size: string property variable
		/// </summary>
		public static string DISPLAY_CURRENT_DIRECTION = "Display Current Point Size";
		/// <summary>
		/// View Member End Release Draw Mode: string property variable
		/// </summary>
		public static string MEMBER_END_RELEASE_DRAW_CODE = "End Release Draw Code";
		/// <summary>
		/// View Member End Release Draw Size: string property variable
		/// </summary>
		public static string MEMBER_END_RELEASE_DRAW_SIZE = "End Release Draw Size";
		/// <summary>
		/// View End Connection Draw Code: string property variable
		/// </summary>
		public static string END_CONNECTION_DRAW_CODE = "End Connection Draw Code";
		/// <summary>
		/// View 3D Node Show Code: string property variable
		/// </summary>
		public static string SHOW3D_NODE = "Show 3D Node";
		/// <summary>
		/// View 3D Load Show Hide: string property variable
		/// </summary>
		public static string SHOW3D_LOAD = "Show 3D Load";
        /// <summary>
        /// Node Select Sensitivity(1.0-100.0)(default=10.0): string property variable
        /// </summary>
        public static string NODE_SELECT_SENSITIVITY = "Node Select Sensitivity";
        /// <summary>
        /// Member Select Sensitivity(1.0-100.0)(default=10.0): string property variable
        /// </summary>
        public static string MEMBER_SELECT_SENSITIVITY = "Member Select Sensitivity";
		/// <summary>
		/// User Unit System: string property variable
		/// </summary>
		public static string UNIT_SYSTEM = UnitSystem.NAME;
		/// <summary>
		/// User Program Language: string property variable
		/// </summary>
		public static string LANGUAGE = "Language";

		/// <summary>
		/// User Project Name Display Level: string property variable
		/// </summary>
		public static string PROJECT_NAME_DISPLAY_LEVEL = "Project Name Display Level";

		/// <summary>
		/// Inelastic Event Display Colors: string property variable
		/// </summary>
		public static string INELASTIC_EVENT_COLORS = "Inelastic Event Display Colors";

		/// <summary>
		/// Inelastic Event Display Sizes: string property variable
		/// </summary>
		public static string INELASTIC_EVENT_SIZES = "Inelastic Event Display Sizes";

		/// <summary>
		/// Node Display Size: string property variable
		/// </summary>
		public static string NODE_DISPLAY_SIZE = "Node Display Size";
		/// <summary>
		/// Nodal Load Pointer Size: string property variable
		/// </summary>
		public static string NODAL_LOAD_POINTER_SIZE = "Nodal Load Pointer Size";

		/// <summary>
		/// Color Gradient Scale[SpectrumBlue,Graduated]: string property variable
		/// </summary>
		public static string COLORS_GRADIENT = "Colors Gradient";

		/// <summary>
		/// Background color: string property variable
		/// </summary>
		public static string BACKGROUND_COLOR = "Background Color";
		/// <summary>
		/// Selected Object Color: string property variable
		/// </summary>
		public static string SELECTED_OBJECTS_COLOR = "Selected Object Color";
		/// <summary>
		/// Highlighted Object Color: string property variable
		/// </summary>
		public static string HIGHLIGHTED_OBJECT_COLOR = "Highlighted Object Color";
		/// <summary>
		/// Default Objects Color: string property variable
		/// </summary>
		public static string DEFAULT_OBJECTS_COLOR = "Default Objects Color";
		/// <summary>
		/// Default Selection Thickness: string property variable
		/// </summary>
		public static string DEFAULT_SELECTION_THICKNESS = "Default Selection Thickness";
		/// <summary>
		/// Deflected Shape Magnification Factors: string property variable
		/// </summary>
		public static string DEFLECTED_SHAPE_MAGNIFICATION_FACTORS = "Deflected Shape Magnification Factors";
        /// <summary>
        /// Ground Motion Magnification Factors: string property variable
        /// </summary>
        public static string GM_DISPLAY_MAGNIFICATION_FACTORS = "Ground Motion Display Magnification Factors";
        /// <summary>
        /// Boundary Reaction Display Codes: string property variable
        /// </summary>
        public static string BOUNDARY_REACTIONS_DISPLAY_CODES = "Boundary Reaction Display Codes";
		
		/// <summary>
		/// Drag Coefficient: string property variable
		/// </summary>
		public static string DRAG_COEFFICIENT = "Drag Coefficient";
        /// <summary>
        /// Tangential Drag Coefficient: string property variable
        /// </summary>
        public static string TANG_DRAG_COEFFICIENT = "Tangential Drag Coefficient";
        /// <summary>
        /// Inertia Coefficient: string property variable
        /// </summary>
        public static string INERTIA_COEFFICIENT = "Inertia Coefficient";
        /// <summary>
        /// Added Mass Coefficient: string property variable
        /// </summary>
        public static string ADDED_MASS_COEFFICIENT = "Added Mass Coefficient";    
		/// <summary>
		/// Drag Coefficient - Rough: string property variable
		/// </summary>
		public static string DRAG_COEFFICIENT_ROUGH = "Drag Coefficient - Rough";
        /// <summary>
        /// Tangential Drag Coefficient - Rough: string property variable
        /// </summary>
        public static string TANG_DRAG_COEFFICIENT_ROUGH = "Tangential Drag Coefficient - Rough";
        /// <summary>
        /// Inertia Coefficient - Rough: string property variable
        /// </summary>
        public static string INERTIA_COEFFICIENT_ROUGH = "Inertia Coefficient - Rough";
        /// <summary>
        /// Added Mass Coefficient - Rough: string property variable
        /// </summary>
        public static string ADDED_MASS_COEFFICIENT_ROUGH = "Added Mass Coefficient - Rough";

        /// <summary>
        /// Code Check Interaction Ratio Values: string property variable
        /// </summary>
        public static string CC_IR_VALUES = "Code Check Interaction Ratio Values";
		/// <summary>
		/// Code Check Interaction Ratio Colors: string property variable
		/// </summary>
		public static string CC_IR_COLORS = "Code Check Interaction Ratio Colors";
		/// <summary>
		/// Code Check Joint Interaction Ratio Sizes: string property variable
		/// </summary>
		public static string CC_JOINT_IR_SIZES = "Code Check Joint Interaction Ratio Sizes";

		/// <summary>
		/// Code Check Load Factor: string property variable
		/// </summary>
		public static string CC_LOAD_FACTOR = "Code Check Load Factor";
		/// <summary>
		/// Code Check Member Yield Stress: string property variable
		/// </summary>
		public static string CC_MEMBER_YIELD_STRESS = "Code Check Member Yield Stress";
		/// <summary>
		/// Code Check Joint Yield Stress: string property variable
		/// </summary>
		public static string CC_JOINT_YIELD_STRESS = "Code Check Joint Yield Stress";
		/// <summary>
		/// Code Check K in Y: string property variable
		/// </summary>
		public static string CC_K_Y = "Code Check K in Y";
		/// <summary>
		/// Code Check K in Z: string property variable
		/// </summary>
		public static string CC_K_Z = "Code Check K in Z";
		/// <summary>
		/// Code Check Cm in Y: string property variable
		/// </summary>
		public static string CC_CM_Y = "Code Check Cm in Y";
		/// <summary>
		/// Code Check Cm in Z: string property variable
		/// </summary>
		public static string CC_CM_Z = "Code Check Cm in Z";

		/// <summary>
		/// Fatigue Annual Damage Rate Values: string property variable
		/// </summary>
		public static string FATIGUE_VALUES = "Fatigue Annual Damage Rate Values";
		/// <summary>
		/// Fatigue Annual Damage Rate Colors: string property variable
		/// </summary>
		public static string FATIGUE_COLORS = "Fatigue Annual Damage Rate Colors";
		/// <summary>
		/// Fatigue Annual Damage Rate Sizes: string property variable
		/// </summary>
		public static string FATIGUE_SIZES = "Fatigue Annual Damage Rate Sizes";

		/// <summary>
		/// Spectral Fatigue Force Type, v1.8.1.0 (0=Simple, 1=Complex) : string property variable
		/// </summary>
		public static string SPECTRAL_FATIGUE_FORCE_TYPE = "Spectral Fatigue Force Type";

		/// <summary>
		/// Fatigue Minimum SCF Values: string property variable
		/// </summary>
		public static string FATIGUE_MIN_SCF = "Fatigue Minimum SCF";

		/// <summary>
		/// Marine Growth Profile List Values: string property variable
		/// </summary>
		public static string MARINE_GROWTH_PROFILE = "Marine Growth Profile";
		/// <summary>
		/// Drag/Inertia Coefficient Option Values: string property variable
		/// </summary>
		public static string DRAG_COFF_OPTION = "Drag/Inertia Coefficient Option";
		/// <summary>
		/// Member Local Axs Option Values: string property variable
		/// </summary>
		public static string MEMBER_LOCAL_AXES_OPTION = "Member Local Axes Orientation Option";
		/// <summary>
		/// Node Numbering Scheme Values: string property variable
		/// </summary>
		public static string NODE_NUMBERING_SCHEME = "Node Numbering Scheme";
		/// <summary>
		/// Bandwidth Optimization Code Values: string property variable
		/// </summary>
		public static string BANDWIDTH_OPTIMIZATION_CODE = "Bandwidth Optimization Code";
		/// <summary>
		/// Marine Growth Density Values: string property variable
		/// </summary>
		public static string MARINE_GROWTH_DENSITY = "Marine Growth Density";
		/// <summary>
		/// Shim Element EA/L Values: string property variable
		/// </summary>
		public static string SHIM_ELEMENT_EAL = "Shim Element EA/L";
		/// <summary>
		/// Water Weight Density Values: string property variable
		/// </summary>
		public static string WATER_WEIGHT_DENSITY = "Water Weight Density";
		/// <summary>
		/// Air Weight Density Values: string property variable
		/// </summary>
		public static string AIR_WEIGHT_DENSITY = "Air Weight Density";
		/// <summary>
		/// Gavity Acceleration Values: string property variable
		/// </summary>
		public static string GRAVITY = "Acceleration of Gravity";

		/// <summary>
		/// Water Surfafce Z-Elevation Values: string property variable
		/// </summary>
		public static string WATER_SURFACE_ELEVATION = "Water Surface Z-Elevation";
		/// <summary>
		/// Mud Line Z-Elevation Values: string property variable
		/// </summary>
		public static string MUDLINE_ELEVATION = "Mud Line Z-Elevation";
        /// <summary>
        /// Current Profile Values: string property variable
        /// </summary>
        public static string CURRENT_PROFILE = "Current Profile";
        /// <summary>
        /// Current Occur Time Values: string property variable
        /// </summary>
        public static string CURRENT_OCCUR_TIME = "Current Occur Time (sec)";
        /// <summary>
        /// Current Brokage Factor Values: string property variable
        /// </summary>
        public static string CURRENT_BROKAGE_FACTOR = "Current Brokage Factor";
        /// <summary>
        /// Current Stretch Type Values: string property variable
        /// </summary>
        public static string CURRENT_STRETCH_TYPE = "Current Stretch Type";

        /// <summary>
		/// Load case name of CapView: string property variable
		/// </summary>
		public static string LOAD_CASE_NAME = "Load Case Name";
		/// <summary>
		/// Analysis group name of CapView: string property variable
		/// </summary>
		public static string ANALYSIS_GROUP_NAME = "Analysis Group Name";
		/// <summary>
		/// Screen name of CapView: string prperoty variable
		/// </summary>
		public static string SCREEN_NAME		  = "Screen Name";
        /// <summary>
        /// Default directory for saving image of CapView: string property variable
        /// </summary>
        public static string IMAGE_SAVE_DIRECTORY = "Image Save Directory";

        /// <summary>
        /// Seastar size[Mystran file name]: string property variable
        /// </summary>
        public static string SEASTAR_SIZE = "SeaStar Size";

        /// <summary>
        /// Inquiry to remove anlaysis results while resizing model 
        /// </summary>
        public static string REMOVE_RESULTS_INQUIRY_CODE = "Remove Results Inquiry Code";
        /// <summary>
        /// Automatical Backup Max Number: string property variable
        /// </summary>
        public static string AUTO_BACKUP_MAX_NUMBER = "Auto Backup Max Number";

        /// <summary>
        /// Project Home: string property variable
        /// </summary>
        public static string PROJECT_HOME = "Project Home";

        /// <summary>
        /// Input/Output Folder
        /// </summary>
        public static string IMPORT_FOLDER = "Import Folder";

        /// <summary>
        /// Seastar file for importing
        /// </summary>
        public static string IMPORT_SEASTAR_FILE = "Import SeaStar File";

        /// <summary>
        /// Recent Logs/Projects: string propery variable
        /// </summary>
        public static string RECENT_PROJECTS = "Recent Projects";

		/// <summary>
		/// Import File Kind. 1.8.1.0
		/// </summary>
		public static string IMPORT_FILE = "Import File";

		/// <summary>
		/// Direct (=1) vs Copy (=0). Codd (=-1). 1.9.0.0
		/// </summary>
		public static string DIRECT_DB_UPDATE = "Direct DB Update";
		/// <summary>
		/// Direct (=true) vs Copy (=false). Codd (=default). 1.9.0.0
		/// </summary>
		public static bool DirectUpdateDB = true;
		/// <summary>
		/// SACS Import Options, 1.8.1.0
		/// </summary>
		public static string SACS_IMPORT_OPTIONS = "Sacs Import Options";

		/// <summary>
		/// RISA Import Options, 1.8.1.0
		/// </summary>
		public static string RISA_IMPORT_OPTIONS = "RISA Import Options";

		/// <summary>
		/// OverCode Calc Import Options, 1.8.1.0
		/// </summary>
		public static string OCalc_IMPORT_OPTIONS = "OCalc Import Options";
		/// <summary>
		/// Post File Option. 1.8.1.0
		/// </summary>
		public static string POST_FILE_OPTION = "Post File Option";
		/// <summary>
		/// List Section Material Type. 1.8.1.0
		/// </summary>
		public static string LIST_SELECTION_MEMBER_TYPES = "List Selection for Member Types";
		/// <summary>
		/// Fping release with 'preserve', else release with 'destroy'. 1.9.9.2
		/// </summary>
		public static string FPU_PRESERVE = "FPU Preserve";
		/// <summary>
		/// Project Load Location. 1.9.0.0
		/// </summary>
		public static string PROJECT_LOCATION = "Project Model Location";

		/// <summary>
		/// SeaStar, CapStar or Mystran
		/// </summary>
		public static string SEASTAR = "SeaStar";
		/// <summary>
		/// CAPSTAR is one of the three finite element program names, alongside SEASTAR and MYSTRAN.
		/// Code that matches a stored name against these compares the exact text, so a change in
		/// case or spelling here stops an older stored value from matching.
		/// </summary>
		public static string CAPSTAR = "CapStar";
		/// <summary>
		/// The display text is mixed case, "MyStran". MYSTRAN_PROGRAM_NAME below is a separate
		/// lower-case value, so one must not be used where the other is expected.
		/// </summary>
		public static string MYSTRAN = "MyStran";

		/// <summary>
		/// This is shared process-wide mutable state with a starting value of 0. Nothing in this
		/// file ties the number to SEASTAR, CAPSTAR or MYSTRAN, so any meaning for a value comes
		/// from the code that sets and reads it.
		/// </summary>
		public static int FeProgramId = 0;
		/// <summary>
		/// This is kept apart from MYSTRAN because it is all lower case. An exact-case comparison
		/// between the two strings never succeeds, so each must stay with its own use.
		/// </summary>
		public static string MYSTRAN_PROGRAM_NAME = "mystran";

		/// <summary>
		/// End Symbol of EJson Section
		/// </summary>
		public static string IEF_END                     = "//END";

		/// <summary>
		/// The IEF_ values are section titles in the exchange file, and each section runs until an
		/// IEF_END line. The text must match the file character for character, so renaming a title
		/// breaks the reading of files written under the old title.
		/// </summary>
		public static string IEF_NODE_COORDINATES        = "Node Coordinates";
		/// <summary>
		/// This is a node section title. The value is matched as written, so it must stay identical
		/// to the title in the file.
		/// </summary>
		public static string IEF_NODE_MASS               = "Node Mass";
		/// <summary>
		/// This is the node fixity section title. Like every IEF_ title, it must be unique among
		/// the section titles, or a lookup by title cannot tell two sections apart.
		/// </summary>
		public static string IEF_NODE_FIXITY             = "Node Fixity";
		/// <summary>
		/// This is the node slaving section title, kept verbatim for matching.
		/// </summary>
		public static string IEF_NODE_SLAVING            = "Node Slaving";
		/// <summary>
		/// The title reads "Properties" while the constant name does not. The string is what gets
		/// matched, not the name.
		/// </summary>
		public static string IEF_NODE_CODE_CHECK		 = "Node Code Check Properties";

		/// <summary>
		/// The member section titles start here. Each one is searched by its exact text.
		/// </summary>
		public static string IEF_MEMBER_FORCES				= "Member Forces";
		/// <summary>
		/// The title text is "Moments and Shears", which is wider than the constant name suggests.
		/// The string is what counts for matching.
		/// </summary>
		public static string IEF_MEMBER_MOMENTS				= "Member Moments and Shears";
		/// <summary>
		/// This is the member deformation section title.
		/// </summary>
		public static string IEF_MEMBER_DEFORMATIONS		= "Member Deformations";
		/// <summary>
		/// This is the member connectivity section title.
		/// </summary>
		public static string IEF_MEMBER_CONNECTIVITY		= "Member Connectivity";
		/// <summary>
		/// This is the member structural properties section title.
		/// </summary>
		public static string IEF_MEMBER_STRUCTURAL			= "Member Structural Properties";
		/// <summary>
		/// This is the member analysis parameter section title.
		/// </summary>
		public static string IEF_MEMBER_ANALYSIS			= "Member Analysis Parameters";
		/// <summary>
		/// The text "Material Basic Properties" is identical to IEF_MATERIAL_BAISC. A reader keyed
		/// only by title cannot tell the two apart, so both resolve to the same section.
		/// </summary>
		public static string IEF_MEMBER_MATERIAL			= "Material Basic Properties";
		/// <summary>
		/// This is the title for the section on each individual can.
		/// </summary>
		public static string IEF_MEMBER_CAN_EACH			= "Member Individual Can";
		/// <summary>
		/// This is the title for the can and stub properties section.
		/// </summary>
		public static string IEF_MEMBER_CAN_STUB			= "Member Can/Stub Properties";
		/// <summary>
		/// This is the member end eccentricity section title.
		/// </summary>
		public static string IEF_MEMBER_END_ECCENTRICITY	= "Member End Eccentricities";
		/// <summary>
		/// This is the member end release section title.
		/// </summary>
		public static string IEF_MEMBER_END_RELEASE			= "Member End Release";
		/// <summary>
		/// This is the code-check K value section title.
		/// </summary>
		public static string IEF_MEMBER_CC_K				= "Member Code Check K Value";
		/// <summary>
		/// This is the code-check yield stress section title.
		/// </summary>
		public static string IEF_MEMBER_CC_Fy				= "Member Code Check Yield Stress";
		/// <summary>
		/// This is the title for the remaining code-check properties.
		/// </summary>
		public static string IEF_MEMBER_CC_OTHER_PROPERTIES	= "Member Code Check Other Properties";
		/// <summary>
		/// This is the title for the code-check Cm type section.
		/// </summary>
		public static string IEF_MEMBER_CC_CM				= "Member Code Check Cm Type";
		/// <summary>
		/// This is the code-check unbraced length section title.
		/// </summary>
		public static string IEF_MEMBER_CC_UNBRACED_LENGTH	= "Member Code Check Unbraced Length";	
		/// <summary>
		/// This is the member group parameter section title.
		/// </summary>
		public static string IEF_MEMBER_GROUP				= "Member Group Parameters";
		/// <summary>
		/// This is the member local parameter section title.
		/// </summary>
		public static string IEF_MEMBER_LOCAL				= "Member Local Parameters";
		/// <summary>
		/// This title has no "Member" prefix, so it does not follow the naming pattern of the
		/// titles around it.
		/// </summary>
		public static string IEF_MEMBER_SECTION_GENERAL		= "General Section Properties";

		/// <summary>
		/// This has the same text as IEF_MEMBER_MATERIAL, so a search by either constant finds the
		/// same section. Changing one of them alone splits them into two different titles.
		/// </summary>
		public static string IEF_MATERIAL_BAISC				= "Material Basic Properties";
		/// <summary>
		/// This is the section title for boundary-condition stiffness of a member material.
		/// </summary>
		public static string IEF_MATERIAL_BC_STIFFNESS		= "Member Material BC Stiffness";
		/// <summary>
		/// This is the section title for boundary-condition strength of a member material.
		/// </summary>
		public static string IEF_MATERIAL_BC_STRENGTH		= "Member Material BC Strength";

		/// <summary>
		/// This is the joint code-check section title for the effective length of a can.
		/// </summary>
		public static string IEF_JOINT_CC_Lc				= "Joint Code Check Can Effective Length Lc";
		/// <summary>
		/// This title is for gap sizes between braces. It is a different section from the gap sizes
		/// taken from a table on the next line.
		/// </summary>
		public static string IEF_MEMBER_CC_GAP_SIZES		= "Member Gap Sizes between Braces";
		/// <summary>
		/// This title is for gap sizes taken from a table, as opposed to gap sizes between braces.
		/// </summary>
		public static string IEF_MEMBER_GAP_SIZES_TABLE		= "Member Gap Sizes from Table";

		/// <summary>
		/// This is the title for the dimensions of a special section.
		/// </summary>
		public static string IEF_SPECIAL_SECTION_DIMENSIONS = "Special Section Dimensions";

		/// <summary>
		/// This is the title for the basic properties of a special section.
		/// </summary>
		public static string IEF_SPECIAL_SECTION_BASIC_PROP = "Special Section Basic Properties";
		/// <summary>
		/// This is the title for the extension properties of a special section.
		/// </summary>
		public static string IEF_SPECIAL_SECTION_EXTENSION_PROP = "Special Section Extension Properties";

		/// <summary>
		/// This is the PSAS general section title.
		/// </summary>
		public static string IEF_PSAS_GENERAL               = "PSAS General Properties";
		/// <summary>
		/// This is the PSAS force displacement title for non-tip data. The tip data uses a separate
		/// title on the next line.
		/// </summary>
		public static string IEF_PSAS_FORCE_DISP            = "PSAS Force Displacement Properties for Non-Tip"; 
		/// <summary>
		/// This is the PSAS force displacement title for tip data.
		/// </summary>
		public static string IEF_PSAS_FORCE_DISP_TIP        = "PSAS Force Displacement Properties for Tip"; 

		/// <summary>
		/// This is the soil general properties section title.
		/// </summary>
		public static string IEF_SOIL_GENERAL               = "Soil General Properties";
		/// <summary>
		/// This is the soil P-Y curve section title.
		/// </summary>
		public static string IEF_SOIL_PY_CURVES             = "Soil PY Curves";
		/// <summary>
		/// This is the soil T-Z curve section title.
		/// </summary>
		public static string IEF_SOIL_TZ_CURVES             = "Soil TZ Curves";
		/// <summary>
		/// The profile titles all end with "(EN)", which must be kept as written for exact
		/// matching.
		/// </summary>
		public static string IEF_SOIL_PROFILE_PY_CURVES     = "Soil Profiles PY Curves (EN)";
		/// <summary>
		/// This is the soil profile T-Z curve section title.
		/// </summary>
		public static string IEF_SOIL_PROFILE_TZ_CURVES     = "Soil Profiles TZ Curves (EN)";
		/// <summary>
		/// This is the soil profile Q-Z curve section title.
		/// </summary>
		public static string IEF_SOIL_PROFILE_QZ_CURVES     = "Soil Profiles QZ Curves (EN)";
		// v1.7.9.8
		public static string IEF_SOIL_PROFILE_PY_DCURVES     = "Soil Profiles PY w/ Degraded Curves (EN)";
		/// <summary>
		/// This is the degraded T-Z title. It differs from the plain profile title only by the "w/
		/// Degraded" text, so both must stay distinct.
		/// </summary>
		public static string IEF_SOIL_PROFILE_TZ_DCURVES     = "Soil Profiles TZ w/ Degraded Curves (EN)";
		/// <summary>
		/// This is the degraded Q-Z profile section title.
		/// </summary>
		public static string IEF_SOIL_PROFILE_QZ_DCURVES     = "Soil Profiles QZ w/ Degraded Curves (EN)";

		/// <summary>
		/// This is the nodal force load section title.
		/// </summary>
		public static string IEF_NODAL_FORCES               = "Nodal Force Loads";
		/// <summary>
		/// This is the title for the nodal force name change section.
		/// </summary>
		public static string IEF_NODAL_FORCE_NAME_CHANGE    = "Nodal Force Name Change";
		/// <summary>
		/// This is the member load section title.
		/// </summary>
		public static string IEF_MEMBER_LOADS               = "Member Loads";
		/// <summary>
		/// This is the nodal displacement load section title.
		/// </summary>
		public static string IEF_NODAL_DISP_LOADS           = "Nodal Displacement Loads";
		/// <summary>
		/// This is the nodal temperature load section title.
		/// </summary>
		public static string IEF_NODAL_TEMP_LOADS			= "Nodal Temperature Loads";

		/// <summary>
		/// This is the gap element basic properties title.
		/// </summary>
		public static string IEF_GAP_BASICS                 = "Gap Element Basic Properties";
		/// <summary>
		/// This is the gap contact plane section title.
		/// </summary>
		public static string IEF_GAP_CONTACT                = "Gap Contact Plane Properties";
		/// <summary>
		/// This is the gap material section title.
		/// </summary>
		public static string IEF_GAP_MATERIAL               = "Gap Material Properties";

		/// <summary>
		/// This is the cable element basic properties title.
		/// </summary>
		public static string IEF_CABLE_BASIC                = "Cable Element Basic Properties";

		/// <summary>
		/// This is the plate element basic properties title.
		/// </summary>
		public static string IEF_PLATE_BASIC                = "Plate Element Basic Properties";
		/// <summary>
		/// This title is "General" properties. IEF_HEXAHEDRAL_BASIC below uses a separate "Basic"
		/// title, so there are two distinct hexahedral sections.
		/// </summary>
		public static string IEF_HEX8_BASIC                 = "Hexahedral Element General Properties";
		/// <summary>
		/// This is the tetrahedral general title. It is paired with the separate tetrahedral basic
		/// title below.
		/// </summary>
		public static string IEF_TET4_BASIC                 = "Tetrahedral Element General Properties";
		/// <summary>
		/// This is the plate connectivity section title.
		/// </summary>
		public static string IEF_PLATE_CONNECTIVITY         = "Plate Element Connectivity";
		/// <summary>
		/// This is the plate material section title.
		/// </summary>
		public static string IEF_PLATE_MATERIAL             = "Plate Material Properties";
		/// <summary>
		/// This is the plate eccentricity section title.
		/// </summary>
		public static string IEF_PLATE_ECCENTRICITIES       = "Plate Element Eccentricities";

		/// <summary>
		/// This is the hexahedral basic title, which is distinct from the general title above.
		/// </summary>
		public static string IEF_HEXAHEDRAL_BASIC           = "Hexahedral Element Basic Properties";
		/// <summary>
		/// This is the tetrahedral basic title, which is distinct from the general title above.
		/// </summary>
		public static string IEF_TETRAHEDRAL_BASIC          = "Tetrahedral Element Basic Properties";
		/// <summary>
		/// This is the lumped node element section title.
		/// </summary>
		public static string IEF_LUMPED_NODE_BASIC          = "Lumped Node Element Basic Properties";

		/// <summary>
		/// This is the wind load element surface section title.
		/// </summary>
		public static string IEF_WINDLE_SURFACE             = "Wind Load Element Surface Properties";
		/// <summary>
		/// This is the wind load element structural node section title.
		/// </summary>
		public static string IEF_WINDLE_NODES               = "Wind Load Element Structural Nodes";
		/// <summary>
		/// This is the wind load element location section title.
		/// </summary>
		public static string IEF_WINDLE_LOCATION            = "Wind Load Element Location Properties";

		/// <summary>
		/// This is the slip-slide element basic properties title.
		/// </summary>
		public static string IEF_SLIPSLIDE_BASICS           = "Slip-Slide Element Basic Properties";
		/// <summary>
		/// This is the slip-slide group section title.
		/// </summary>
		public static string IEF_GROUP_SLIPSLIDES           = "Slip-Slide Group Properties";
		/// <summary>
		/// This is the group DPBC section title.
		/// </summary>
		public static string IEF_GROUP_DPBC					= "Group DPBC Properties";
		/// <summary>
		/// This is the fiber element 18 group section title.
		/// </summary>
		public static string IEF_GROUP_Fiber_E18			= "Group Fiber Element 18 Properties";
		/// <summary>
		/// This is the fiber hinge element 19 group section title.
		/// </summary>
		public static string IEF_GROUP_Fiber_E19			= "Group Fiber Hinge Element 19 Properties";

		// for override end release calculation data
		public static string IEF_MEMBER_OVERRIDE_ALL		= "Member Properties Override for All";
		/// <summary>
		/// This title covers only non-default members. It is distinct from the title that covers
		/// all members.
		/// </summary>
		public static string IEF_MEMBER_OVERRIDE_NONDEFAULT = "Member Properties Override for Non-Default";
		/// <summary>
		/// This is the joint override title for all joints.
		/// </summary>
		public static string IEF_JOINT_OVERRIDE_ALL			= "Joint Properties Override for All";
		/// <summary>
		/// This is the joint override title for non-default joints only.
		/// </summary>
		public static string IEF_JOINT_OVERRIDE_NONDEFAULT	= "Joint Properties Override for Non-Default";
		// 1.6.0.5
		public static string IEF_IRR_SEA_BASIC   = "Irregular Wave Basic Properties";

		//
		// Load Case Parameters
		//
		public static string IEF_LC_DYN2_ANALYSIS_CONTROL	= "DYN2: Analysis Control";
		/// <summary>
		/// The load case titles use "LC", "DYN2:" or "STAT:" prefixes. Those prefixes are part of
		/// the matched text and must be kept.
		/// </summary>
		public static string IEF_LC_ANALYSIS_MODE			= "LC Analysis Mode";
		/// <summary>
		/// This is the load case wave control title.
		/// </summary>
		public static string IEF_LC_WAVE_CONTROL			= "LC Wave Control";
		/// <summary>
		/// This is the load case regular wave title.
		/// </summary>
		public static string IEF_LC_REGULAR_WAVE			= "LC Regular Wave";
		/// <summary>
		/// This is the load case irregular wave title.
		/// </summary>
		public static string IEF_LC_IRREGULAR_WAVE			= "LC Irregular Wave";
		/// <summary>
		/// This is the load case macro title section.
		/// </summary>
		public static string IEF_LC_MACRO_TITLE				= "LC Macro Title";
		/// <summary>
		/// This is the load case mass scale factor title.
		/// </summary>
		public static string IEF_LC_MASS_FACTORS			= "LC Mass Scale Factors";
		/// <summary>
		/// This is the load case conductor shielding factor title.
		/// </summary>
		public static string IEF_LC_CONDUCTOR_SHIELDING_FACTORS = "LC Conductor Shielding Factors";
		/// <summary>
		/// This is the dynamic analysis output control title.
		/// </summary>
		public static string IEF_LC_DYN2_OUTPUT_CONTROL		= "DYN2: Output Control";
		/// <summary>
		/// This is the dynamic analysis load condition title.
		/// </summary>
		public static string IEF_LC_DYN2_LOAD_CONDITION		= "DYN2: Load Condition";
		/// <summary>
		/// This holds the static common parameters. It is a different title from the static
		/// analysis control on the next line.
		/// </summary>
		public static string IEF_LC_STATIC_ANALYSIS_CONTROL_COMMON = "STAT: Common Parameters";
		/// <summary>
		/// This is the static analysis control title.
		/// </summary>
		public static string IEF_LC_STATIC_ANALYSIS_CONTROL = "STAT: Analysis Control";
		/// <summary>
		/// This is the static load condition title.
		/// </summary>
		public static string IEF_LC_STATIC_LOAD_CONDITION	= "STAT: Load Condition";
		/// <summary>
		/// The "(All)" and "(Active)" suffixes set this title apart from the title on the next
		/// line.
		/// </summary>
		public static string IEF_LC_NODAL_LOAD_SCALE_FACTORS_ALL = "STAT: Nodal Load Scale Factors(All)";
		/// <summary>
		/// This is the static nodal load scale factor title for active factors only.
		/// </summary>
		public static string IEF_LC_NODAL_LOAD_SCALE_FACTORS_ACTIVE = "STAT: Nodal Load Scale Factors(Active)";
		/// <summary>
		/// This is the static output control title.
		/// </summary>
		public static string IEF_LC_STATIC_OUTPUT_CONTROL	= "STAT: Output Control";
		/// <summary>
		/// The constant name ends in "CRITERIAL", but the text reads "Criteria", and only the text
		/// is matched.
		/// </summary>
		public static string IEF_LC_STATIC_CONVERGENCE_CRITERIAL	= "STAT: Convergence Criteria";
		/// <summary>
		/// This is the nodal displacement scale factor title for all factors.
		/// </summary>
		public static string IEF_LC_NODAL_DISP_SCALE_FACTORS_ALL = "STAT: Nodal Displacement Scale Factors(All)";
		/// <summary>
		/// This is the nodal displacement scale factor title for active factors only.
		/// </summary>
		public static string IEF_LC_NODAL_DISP_SCALE_FACTORS_ACTIVE = "STAT: Nodal Displacement Scale Factors(Active)";

		/// <summary>
		/// Load Case Current Profile Indexs
		/// </summary>
		public static string IEF_LC_CURRENT_PROFILE = "LC Current Profile";

		/// <summary>
		/// This is shared process-wide mutable state starting at 0. Its meaning comes from the code
		/// that sets it.
		/// </summary>
		public static int OsmoseVersion = 0;

		/// <summary>
		/// 1 offers the NESC 250 member weight loads; 0, the start value, only the material weight.
		/// </summary>
		public static int GalrovikVersion = 0;
    }
}
