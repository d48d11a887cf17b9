using System;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// Reads every data line of DataFileName through ProcessLine, IsDataGood and Import, which
    /// derived classes override. A line that fails IsDataGood or Import is passed over.
    /// </summary>
    public class ProcessAsciiFile : ReadAsciiFile
    {
        public ProcessAsciiFile()
        {
        }

        public ProcessAsciiFile(string fileName) : base(fileName)
        {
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
        /// False only when the file cannot be opened.
        /// </summary>
        public virtual bool Process()
        {
            if (!OpenFile())
            {
                return false;
            }
            try
            {
                while (ReadNextDataLine(null))
                {
                    string[] rowDataStr = ProcessLine(CurrentLine);
                    if (IsDataGood(rowDataStr))
                    {
                        Import(rowDataStr);
                    }
                }
            }
            finally
            {
                CloseFile();
            }
            return true;
        }

        /// <summary>
        /// Reads the file for the first data line that fails IsDataGood; null when every line
        /// passes or the file cannot be opened.
        /// </summary>
        public virtual string GetFirstBadDataLine()
        {
            if (!OpenFile())
            {
                return null;
            }
            try
            {
                while (ReadNextDataLine(null))
                {
                    if (!IsDataGood(ProcessLine(CurrentLine)))
                    {
                        return CurrentLine;
                    }
                }
            }
            finally
            {
                CloseFile();
            }
            return null;
        }
    }
}
