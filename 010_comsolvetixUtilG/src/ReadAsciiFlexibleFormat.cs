using System;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// Reads free-format data lines whose fields are separated by blanks, tabs or commas.
    /// Process reads every data line of DataFileName through ProcessLine, IsDataGood and Import,
    /// which derived classes override.
    /// </summary>
    public class ReadAsciiFlexibleFormat : ReadAsciiFile
    {
        protected string FirstBadDataLine;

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

        protected virtual string[] ProcessLine(string line)
        {
            return Split(line);
        }

        protected virtual bool IsDataGood(string[] rowDataStr)
        {
            return rowDataStr != null && rowDataStr.Length > 0;
        }

        protected virtual bool Import(string[] rowDataStr)
        {
            return true;
        }

        /// <summary>
        /// Stops at the first line that fails IsDataGood or Import and returns false; that line is
        /// kept for GetFirstBadDataLine. False also when the file cannot be opened.
        /// </summary>
        public virtual bool Process()
        {
            FirstBadDataLine = null;
            if (!OpenFile())
            {
                return false;
            }
            try
            {
                while (ReadNextDataLine(null))
                {
                    string[] rowDataStr = ProcessLine(CurrentLine);
                    if (!IsDataGood(rowDataStr) || !Import(rowDataStr))
                    {
                        FirstBadDataLine = CurrentLine;
                        return false;
                    }
                }
            }
            finally
            {
                CloseFile();
            }
            return true;
        }

        public virtual string GetFirstBadDataLine()
        {
            return FirstBadDataLine;
        }
    }
}
