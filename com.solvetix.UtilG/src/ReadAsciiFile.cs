using System;
using System.IO;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// Reads a text file line by line. Lines starting with "//" are comments; the data readers
    /// skip them and blank lines, and split a data line at blanks, tabs and commas.
    /// </summary>
    public class ReadAsciiFile
    {
        public const string CommentMark = "//";
        protected static readonly char[] Separators = new char[] { ' ', '\t', ',' };

        public string DataFileName;
        public string CurrentLine;
        protected StreamReader Reader;

        public ReadAsciiFile()
        {
        }

        public ReadAsciiFile(string fileName)
        {
            DataFileName = fileName;
        }

        /// <summary>
        /// False when the file is missing or cannot be opened.
        /// </summary>
        public virtual bool OpenFile()
        {
            CloseFile();
            try
            {
                Reader = new StreamReader(DataFileName);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Cannot open " + DataFileName + " to read: " + ex.Message);
                return false;
            }
            return true;
        }

        public void CloseFile()
        {
            if (Reader != null)
            {
                Reader.Close();
                Reader = null;
            }
        }

        /// <summary>
        /// Reads the next line as it stands into CurrentLine; false (and a null CurrentLine) at
        /// the end of the file.
        /// </summary>
        public bool ReadLine()
        {
            CurrentLine = Reader == null ? null : Reader.ReadLine();
            return CurrentLine != null;
        }

        public virtual bool GetNextLine()
        {
            return ReadLine();
        }

        public static bool IsComment(string line)
        {
            return line.TrimStart().StartsWith(CommentMark);
        }

        /// <summary>
        /// Reads up to the next line with data, skipping blank and comment lines; comment lines
        /// are copied to commentFile when it is given. False at the end of the file.
        /// </summary>
        protected bool ReadNextDataLine(WriteToTextFile commentFile)
        {
            while (ReadLine())
            {
                if (CurrentLine.Trim().Length == 0)
                {
                    continue;
                }
                if (IsComment(CurrentLine))
                {
                    if (commentFile != null)
                    {
                        commentFile.WriteLine(CurrentLine);
                    }
                    continue;
                }
                return true;
            }
            return false;
        }

        public static string[] Split(string line)
        {
            return line.Split(Separators, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// The fields of the next data line, or null at the end of the file. The line read is
        /// echoed to echoFile when it is given.
        /// </summary>
        public string[] GetNextLineDataInArray(WriteToTextFile echoFile = null)
        {
            if (!ReadNextDataLine(null))
            {
                return null;
            }
            if (echoFile != null)
            {
                echoFile.WriteLine(CurrentLine);
            }
            return Split(CurrentLine);
        }

        public string[] GetNextLineDataInArrayByhWritingCommentLines(WriteToTextFile commentFile)
        {
            if (!ReadNextDataLine(commentFile))
            {
                return null;
            }
            return Split(CurrentLine);
        }
    }
}
