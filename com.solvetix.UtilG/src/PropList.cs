using System;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// Names of the properties the utilities read; programs add their own in derived lists.
    /// </summary>
    public class PropList
    {
        /// <summary>
        /// Program used to view and edit text files : String Property Variable
        /// </summary>
        public static string EDITOR = "Editor";
        /// <summary>
        /// Program used to view table files : String Property Variable
        /// </summary>
        public static string TABLE_VIEWER = "Table Viewer";
        /// <summary>
        /// The editor used when EDITOR is not set.
        /// </summary>
        public static string DefaultEditor = "NotePad.exe";
    }
}
