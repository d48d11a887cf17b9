using System;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// A text file of records, one per data line, read by Process.
    /// </summary>
    public class ReadTextFile : ProcessAsciiFile
    {
        public ReadTextFile(string fileName) : base(fileName)
        {
        }
    }
}
