/*
 * Holds one public static string, the label text for recent input files.
 */
namespace com.solvetix.CapStar.Util
{
    public struct CapStarProgList
    {
        public static string RECENT_INPUT_FILES = "Recent Input Files";
    }
}
