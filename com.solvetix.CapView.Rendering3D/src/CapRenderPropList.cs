/*
 * Gives each 3D view setting a fixed key text under which its value is stored and read in the
 * program and project properties, so editing a text would stop older saved values being found.
 */
namespace com.solvetix.CapView.Rendering3D
{
	/// <summary>
	/// Names of the 3D view settings kept in the program and project properties.
	/// </summary>
	public class CapRenderPropList
	{
		/// <summary>
		/// These are static strings rather than constants, so they can't serve as switch case
		/// labels.
		/// </summary>
		public static string FORE_COLOR = "3D Fore Color";
		public static string BACK_COLOR = "3D Back Color";
		public static string WATER_SURFACE_COLOR = "3D Water Surface Color";
		public static string SEAFLOOR_COLOR = "3D Seafloor Color";
		public static string MOVEMENT_SENSITIVITY = "3D Movement Sensitivity";
		/// <summary>
		/// In degrees.
		/// </summary>
		public static string ROTATION_SENSITIVITY = "3D Rotation Sensitivity (deg)";
		public static string AXES_DISPLAY = "3D Axes Display";
		public static string WATER_SURFACE_DISPLAY = "3D Water Surface Display";
		public static string SEAFLOOR_DISPLAY = "3D Seafloor Display";
		public static string SECTION_DIMENSION_MAGNIFICATION_FACTOR = "3D Section Dimension Magnification Factor";
		public static string ANIMATION_SPEED_DELAY = "3D Animation Speed Delay";
		public static string TUBE_SEGMENTS = "3D Tube Segments";
	}
}
