using System;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// Reads free-format data lines whose fields are separated by blanks, tabs or commas.
    /// </summary>
    public class ReadAsciiFlexibleFormat : ProcessAsciiFile
    {
        public ReadAsciiFlexibleFormat()
        {
        }

        public ReadAsciiFlexibleFormat(string fileName) : base(fileName)
        {
        }

        /// <summary>
        /// The first field of the next data line (the line is echoed to echoFile when given), or
        /// null at the end of the file.
        /// </summary>
        public string ReadLine0(WriteToTextFile echoFile)
        {
            string[] data = GetNextLineDataInArray(echoFile);
            return data == null || data.Length == 0 ? null : data[0];
        }
    }
}
