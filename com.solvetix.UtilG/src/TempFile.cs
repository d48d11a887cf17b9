using System;
using System.IO;
using System.Windows.Forms;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// Names the temporary files, Temp1.txt, Temp2.txt and so on, in the temporary folder: the
    /// one set by SetFolder, or the system's until then.
    /// </summary>
    public sealed class TempFile
    {
        public const string Prefix = "Temp";
        private static string Folder;
        private static int Count;

        private TempFile() { }

        public static void SetFolder(string folder)
        {
            Folder = folder;
        }

        public static string GetFolder()
        {
            return Folder == null ? Path.GetTempPath() : Folder;
        }

        /// <summary>
        /// The next temporary file name; the folder is created when missing.
        /// </summary>
        public static string GetNextTempFileName()
        {
            string folder = GetFolder();
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            Count++;
            return FileUtil.GetFullName(folder, Prefix + Count + ".txt");
        }

        /// <summary>
        /// Writes the title and the text to the next temporary file and opens it.
        /// </summary>
        public static bool WriteAndView(string text, string title)
        {
            string fileName = GetNextTempFileName();
            if (!FileUtil.WriteAlways(fileName, title, null, text))
            {
                return false;
            }
            return FileUtil.ViewFile(fileName);
        }

        /// <summary>
        /// Deletes every file in the folder; unless quiet, only after the user agrees. Files still
        /// in use are left.
        /// </summary>
        public static void RemoveAllTempFiles(string folder, bool quiet)
        {
            if (folder == null || !Directory.Exists(folder))
            {
                return;
            }
            string[] files = Directory.GetFiles(folder);
            if (files.Length == 0)
            {
                return;
            }
            if (!quiet && !DialogResult.Yes.Equals(MessageUtil.Confirmation("Remove all " + files.Length + " temporary files in " + folder + "?")))
            {
                return;
            }
            foreach (string file in files)
            {
                try
                {
                    File.Delete(file);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
    }
}
