using System;
using System.Collections;
using com.solvetix.Objects;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// Writes tables of data: title lines, a header row and data rows with tab-separated fields,
    /// and an end mark.
    /// </summary>
    public class WriteData : WriteToTextFile
    {
        protected bool Append;

        public WriteData(string fileName, bool append) : base(fileName)
        {
            Append = append;
        }

        /// <summary>
        /// Writes the contents over the file at once.
        /// </summary>
        public WriteData(string fileName, string contents) : base(fileName)
        {
            if (OpenFileToWriteAlways() != null)
            {
                WriteLine(contents);
                CloseFileToWrite();
            }
        }

        /// <summary>
        /// Writes the values, each followed by a tab, without ending the line.
        /// </summary>
        public void WriteWithTab(params object[] values)
        {
            foreach (object value in values)
            {
                Write((value == null ? "" : value.ToString()) + "\t");
            }
        }

        public void WriteSpaces(int count)
        {
            if (count > 0)
            {
                Write(new string(' ', count));
            }
        }

        /// <summary>
        /// A real in seven columns, as ObjectUtil.To7Chars gives it.
        /// </summary>
        public void Write7Chars(double value)
        {
            Write(ObjectUtil.To7Chars(value));
        }

        /// <summary>
        /// Opens the file (appending when so made), writes the titles that are not null, the
        /// headers, the first noOfColumns fields of every row and the end mark when not null, and
        /// closes it.
        /// </summary>
        public bool WriteNow(string[] headers, string[,] data, int noOfColumns, string title, string title2, string endMark)
        {
            if ((Append ? OpenFileToAppendAlways() : OpenFileToWriteAlways()) == null)
            {
                return false;
            }
            try
            {
                WriteTable(this, headers, data, noOfColumns, title, title2, endMark);
            }
            finally
            {
                CloseFileToWrite();
            }
            return true;
        }

        private static void WriteTable(WriteToTextFile file, string[] headers, string[,] data, int noOfColumns, string title, string title2, string endMark)
        {
            if (title != null)
            {
                file.WriteLine(title);
            }
            if (title2 != null)
            {
                file.WriteLine(title2);
            }
            if (headers != null)
            {
                file.WriteLine(string.Join("\t", headers, 0, Math.Min(noOfColumns, headers.Length)));
            }
            int noOfRows = data == null ? 0 : data.GetLength(0);
            int columns = data == null ? 0 : Math.Min(noOfColumns, data.GetLength(1));
            for (int i = 0; i < noOfRows; i++)
            {
                string[] row = new string[columns];
                for (int j = 0; j < columns; j++)
                {
                    row[j] = data[i, j];
                }
                file.WriteLine(string.Join("\t", row));
            }
            if (endMark != null)
            {
                file.WriteLine(endMark);
            }
        }

        /// <summary>
        /// Writes the table to the next temporary file, with the note as a last line when it is
        /// not empty, and opens it in the table viewer.
        /// </summary>
        public static bool ToTable(string[] headers, string[,] data, int noOfColumns, string title, string title2, string endMark, string note)
        {
            WriteData file = new WriteData(TempFile.GetNextTempFileName(), false);
            if (file.OpenFileToWriteAlways() == null)
            {
                return false;
            }
            try
            {
                WriteTable(file, headers, data, noOfColumns, title, title2, endMark);
                if (note != null && note.Length > 0)
                {
                    file.WriteLine(note);
                }
            }
            finally
            {
                file.CloseFileToWrite();
            }
            return FileUtil.ViewTableFile(file.FileName);
        }

        /// <summary>
        /// Writes the title and then each item on its own line to the next temporary file and
        /// opens it in the table viewer.
        /// </summary>
        public static bool ToTable(IList lines, string title)
        {
            WriteData file = new WriteData(TempFile.GetNextTempFileName(), false);
            if (file.OpenFileToWriteAlways() == null)
            {
                return false;
            }
            try
            {
                if (title != null)
                {
                    file.WriteLine(title);
                }
                foreach (object line in lines)
                {
                    file.WriteLine(line == null ? "" : line.ToString());
                }
            }
            finally
            {
                file.CloseFileToWrite();
            }
            return FileUtil.ViewTableFile(file.FileName);
        }
    }
}
