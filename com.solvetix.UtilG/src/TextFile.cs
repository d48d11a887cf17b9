using System;
using System.IO;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// A text file named by a folder and a file name; the base of the text readers and writers.
    /// </summary>
    public class TextFile
    {
        public string FileName;

        public TextFile()
        {
        }

        public TextFile(string fileName)
        {
            FileName = fileName;
        }

        public TextFile(string path, string fileName)
        {
            FileName = FileUtil.GetFullName(path, fileName);
        }
    }
}
