using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using com.solvetix.Objects;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// Writes text to the file it names. The Open* methods return the open writer, or null when
    /// the file cannot be opened (or the user declines to overwrite it).
    /// </summary>
    public class WriteToTextFile : TextFile
    {
        public StreamWriter FileToWrite;

        public WriteToTextFile(string fileName) : base(fileName)
        {
        }

        public WriteToTextFile(string path, string fileName) : base(path, fileName)
        {
        }

        /// <summary>
        /// The file opened to write (overwritten, or with alwaysOverwrite unset only when the user
        /// agrees); null when no name is given or it cannot be opened.
        /// </summary>
        public static WriteToTextFile GetFileToWrite(string fileName, bool alwaysOverwrite)
        {
            if (fileName == null)
            {
                return null;
            }
            WriteToTextFile file = new WriteToTextFile(fileName);
            StreamWriter writer = alwaysOverwrite ? file.OpenFileToWriteAlways() : file.OpenFileToWrite(true);
            return writer == null ? null : file;
        }

        public StreamWriter OpenFileToWriteAlways()
        {
            return Open(false);
        }

        public StreamWriter OpenFileToAppendAlways()
        {
            return Open(true);
        }

        /// <summary>
        /// With query set, an existing file is overwritten only when the user agrees.
        /// </summary>
        public virtual StreamWriter OpenFileToWrite(bool query)
        {
            if (query && File.Exists(FileName))
            {
                if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you want to overwrite " + FileName + "?")))
                {
                    return null;
                }
            }
            return Open(false);
        }

        private StreamWriter Open(bool append)
        {
            try
            {
                string folder = Path.GetDirectoryName(FileName);
                if (folder != null && folder.Length > 0 && !Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                FileToWrite = new StreamWriter(FileName, append);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Cannot open " + FileName + " to write: " + ex.Message);
                FileToWrite = null;
            }
            return FileToWrite;
        }

        public virtual void CloseFileToWrite()
        {
            if (FileToWrite != null)
            {
                FileToWrite.Close();
                FileToWrite = null;
            }
        }

        public void Write(string text)
        {
            FileToWrite.Write(text);
        }

        public void Write(string format, params object[] args)
        {
            FileToWrite.Write(format, args);
        }

        public void WriteLine()
        {
            FileToWrite.WriteLine();
        }

        public void WriteLine(char c, int count)
        {
            WriteLine(new string(c, count));
        }

        public void WriteLine(string text)
        {
            FileToWrite.WriteLine(text);
        }

        public void WriteLine(string format, params object[] args)
        {
            FileToWrite.WriteLine(format, args);
        }

        /// <summary>
        /// Writes the message and stops the run with it.
        /// </summary>
        public void WriteLineAndThrow(string text)
        {
            WriteLine(text);
            FileToWrite.Flush();
            throw new Exception(text);
        }

        /// <summary>
        /// Writes the values on one line, separated by tabs.
        /// </summary>
        public void WriteLineWithTab(params object[] values)
        {
            WriteLine(string.Join("\t", Array.ConvertAll(values, v => v == null ? "" : v.ToString())));
        }

        public void WriteBlankLines(int count)
        {
            for (int i = 0; i < count; i++)
            {
                WriteLine();
            }
        }

        /// <summary>
        /// Fortran I5: the integer right-aligned in five columns.
        /// </summary>
        public void Write5Chars(int value)
        {
            Write(value.ToString().PadLeft(5));
        }

        /// <summary>
        /// A real in ten columns, as ObjectUtil.To10Chars gives it.
        /// </summary>
        public void Write10Chars(double value)
        {
            Write(ObjectUtil.To10Chars(value));
        }

        public void Write10CharsLine(double value)
        {
            WriteLine(ObjectUtil.To10Chars(value));
        }

        public string To5Chars(double value)
        {
            return ObjectUtil.To5Chars(value);
        }

        public string To10Chars(double value)
        {
            return ObjectUtil.To10Chars(value);
        }

        public string To13Chars(double value)
        {
            return ObjectUtil.To13Chars(value);
        }

        /// <summary>
        /// The message on a comment line followed by the names, as many per comment line as fit in
        /// a line of about 80 columns.
        /// </summary>
        public void WriteCommentedMessageForNameList(string message, ArrayList names)
        {
            WriteLine("//" + message);
            string line = "//";
            foreach (object name in names)
            {
                if (line.Length > 2 && line.Length + name.ToString().Length > 80)
                {
                    WriteLine(line);
                    line = "//";
                }
                line += " " + name;
            }
            if (line.Length > 2)
            {
                WriteLine(line);
            }
        }
    }
}
