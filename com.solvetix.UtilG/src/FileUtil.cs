using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// File and path helpers. Paths are built with '\' as the code uses throughout; both '\' and
    /// '/' are taken as separators when a path is taken apart.
    /// </summary>
    public sealed class FileUtil
    {
        private static readonly char[] PathSeparators = new char[] { '\\', '/' };
        private static readonly char[] Separators = new char[] { ' ', '\t', ',' };

        private FileUtil() { }

        #region Path names

        /// <summary>
        /// The name under the folder; a null or empty folder gives the name alone.
        /// </summary>
        public static string GetFullName(string folder, string name)
        {
            if (folder == null || folder.Length == 0)
            {
                return name;
            }
            if (folder.EndsWith("\\") || folder.EndsWith("/"))
            {
                return folder + name;
            }
            return folder + "\\" + name;
        }

        /// <summary>
        /// The name in the folder of the running program.
        /// </summary>
        public static string GetFullNameToExecutablePath(string name)
        {
            return GetFullName(GetParentDirectory(Application.ExecutablePath), name);
        }

        /// <summary>
        /// The index of the last separator, or -1 when there is none.
        /// </summary>
        public static int GetLastFolderNameEndingIndex(string fullName)
        {
            return fullName.LastIndexOfAny(PathSeparators);
        }

        /// <summary>
        /// Everything before the last separator, e.g. "C:\P\A.lcd" gives "C:\P"; a trailing
        /// separator is dropped first. A name with no separator gives "".
        /// </summary>
        public static string GetParentDirectory(string fullName)
        {
            if (fullName == null)
            {
                return null;
            }
            string name = fullName.TrimEnd(PathSeparators);
            int index = GetLastFolderNameEndingIndex(name);
            return index < 0 ? "" : name.Substring(0, index);
        }

        /// <summary>
        /// The part after the last separator, e.g. "C:\P\A.lcd" gives "A.lcd".
        /// </summary>
        public static string GetLastPortionName(string fullName)
        {
            if (fullName == null)
            {
                return null;
            }
            string name = fullName.TrimEnd(PathSeparators);
            return name.Substring(GetLastFolderNameEndingIndex(name) + 1);
        }

        /// <summary>
        /// The last part without the given ending, e.g. "C:\F\a.fat" with ".fat" gives "a".
        /// </summary>
        public static string GetLastPortionNameWithoutExtension(string fullName, string extension)
        {
            string name = GetLastPortionName(fullName);
            if (name != null && extension != null && name.EndsWith(extension, StringComparison.OrdinalIgnoreCase))
            {
                return name.Substring(0, name.Length - extension.Length);
            }
            return name;
        }

        public static string GetLastPortionNameWithoutExtension(string fullName)
        {
            return GetFirstName(fullName);
        }

        /// <summary>
        /// The last parts of the names, each without the extension when one is given.
        /// </summary>
        public static ArrayList GetLastPortionNames(string[] fullNames, string extension)
        {
            ArrayList list = new ArrayList();
            if (fullNames != null)
            {
                foreach (string fullName in fullNames)
                {
                    list.Add(GetLastPortionNameWithoutExtension(fullName, extension));
                }
            }
            return list;
        }

        /// <summary>
        /// The last part up to its first dot, e.g. "C:\P\Case1.lcd" gives "Case1".
        /// </summary>
        public static string GetFirstName(string fullName)
        {
            string name = GetLastPortionName(fullName);
            if (name == null)
            {
                return null;
            }
            int index = name.IndexOf('.');
            return index < 0 ? name : name.Substring(0, index);
        }

        /// <summary>
        /// The first names of the files in the folder that end with the extension, sorted; null
        /// when the folder does not exist.
        /// </summary>
        public static string[] GetFirstNames(string folder, string extension)
        {
            if (folder == null || !Directory.Exists(folder))
            {
                return null;
            }
            string[] files = Directory.GetFiles(folder, "*" + extension);
            string[] names = new string[files.Length];
            for (int i = 0; i < files.Length; i++)
            {
                names[i] = GetLastPortionNameWithoutExtension(files[i], extension);
            }
            Array.Sort(names);
            return names;
        }

        /// <summary>
        /// The part of the path that ends with the extension, e.g. "C:\P\A.lcd\B.acd" with ".lcd"
        /// gives "A.lcd"; null when no part does.
        /// </summary>
        public static string GetPortionNameWithGivenExtension(string fullName, string extension)
        {
            if (fullName == null)
            {
                return null;
            }
            int index = fullName.LastIndexOf(extension);
            if (index < 0)
            {
                return null;
            }
            return GetLastPortionName(fullName.Substring(0, index + extension.Length));
        }

        /// <summary>
        /// The folder itself when it exists, the folder of the file otherwise, or the nearest
        /// existing folder above; null when none exists.
        /// </summary>
        public static string GetValidFolder(string name)
        {
            string folder = name;
            while (folder != null && folder.Length > 0)
            {
                if (Directory.Exists(folder))
                {
                    return folder;
                }
                folder = GetParentDirectory(folder);
            }
            return null;
        }

        /// <summary>
        /// The name when such a file or folder exists, otherwise the nearest existing folder.
        /// </summary>
        public static string GetValidFileOrFolderName(string name)
        {
            if (name != null && File.Exists(name))
            {
                return name;
            }
            return GetValidFolder(name);
        }

        /// <summary>
        /// The names of the example projects: the folders under "Examples" beside the program.
        /// </summary>
        public static string[] GetExampleNames()
        {
            string folder = GetFullNameToExecutablePath("Examples");
            if (!Directory.Exists(folder))
            {
                return null;
            }
            string[] names = Directory.GetDirectories(folder);
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = GetLastPortionName(names[i]);
            }
            Array.Sort(names);
            return names;
        }

        public static string GetCurrentTime()
        {
            return DateTime.Now.ToString();
        }

        #endregion

        #region Files and folders

        public static bool FileExists(string folder, string name)
        {
            return File.Exists(GetFullName(folder, name));
        }

        public static bool DoesFileExist(string fileName)
        {
            return fileName != null && File.Exists(fileName);
        }

        public static bool DoesFileExist(string folder, string name)
        {
            return FileExists(folder, name);
        }

        /// <summary>
        /// True when the file exists in the folder, or when the user agrees to go on without it.
        /// </summary>
        public static bool CheckFileExistAndIfNotQuery(string folder, string name)
        {
            string fileName = GetFullName(folder, name);
            if (File.Exists(fileName))
            {
                return true;
            }
            return DialogResult.Yes.Equals(MessageUtil.Confirmation("File " + fileName + " does not exist. Do you want to continue?"));
        }

        /// <summary>
        /// The index of the first named file that exists, or -1.
        /// </summary>
        public static int GetIndexOfFirstFileThatExists(IList fileNames)
        {
            for (int i = 0; i < fileNames.Count; i++)
            {
                if (File.Exists((string)fileNames[i]))
                {
                    return i;
                }
            }
            return -1;
        }

        public static bool HasFileContainedContent(string fileName)
        {
            return File.Exists(fileName) && new FileInfo(fileName).Length > 0;
        }

        /// <summary>
        /// True when the file was last written after the present time (the clock was turned back).
        /// </summary>
        public static bool IsFileLaterThanNow(string fileName)
        {
            return File.Exists(fileName) && File.GetLastWriteTime(fileName) > DateTime.Now;
        }

        /// <summary>
        /// True when the output is missing or older than the input.
        /// </summary>
        public static bool NeedToRegenerateOutfile(string inputFile, string outputFile)
        {
            if (!File.Exists(outputFile))
            {
                return true;
            }
            return File.Exists(inputFile) && File.GetLastWriteTime(inputFile) > File.GetLastWriteTime(outputFile);
        }

        /// <summary>
        /// The newest "*.exe" in the folder, or null.
        /// </summary>
        public static string GetNewestExeFileFullName(string folder)
        {
            if (!Directory.Exists(folder))
            {
                return null;
            }
            string newest = null;
            foreach (string file in Directory.GetFiles(folder, "*.exe"))
            {
                if (newest == null || File.GetLastWriteTime(file) > File.GetLastWriteTime(newest))
                {
                    newest = file;
                }
            }
            return newest;
        }

        /// <summary>
        /// The files in the folder that match the pattern; the folder is created when missing.
        /// </summary>
        public static string[] GetFileNamesFromDirectoryCreatedIfNotExist(string folder, string pattern)
        {
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            string[] names = Directory.GetFiles(folder, pattern);
            Array.Sort(names);
            return names;
        }

        public static void CreateEmptyFile(string fileName)
        {
            File.WriteAllText(fileName, "");
        }

        public static void CreateEmptyFileIfNotExist(string fileName)
        {
            if (!File.Exists(fileName))
            {
                CreateEmptyFile(fileName);
            }
        }

        public static void DeleteAll(IList fileNames)
        {
            foreach (string fileName in fileNames)
            {
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
            }
        }

        /// <summary>
        /// Renames a file, replacing any file of the new name; nothing happens when the file is
        /// missing.
        /// </summary>
        public static void Move(string from, string to)
        {
            if (!File.Exists(from))
            {
                return;
            }
            if (File.Exists(to))
            {
                File.Delete(to);
            }
            File.Move(from, to);
        }

        public static void CopyFile(string fromFolder, string toFolder, string name)
        {
            CopyFile(fromFolder, toFolder, name, true);
        }

        /// <summary>
        /// Copies the named file between folders when it exists; an existing copy is kept unless
        /// overwrite is set.
        /// </summary>
        public static void CopyFile(string fromFolder, string toFolder, string name, bool overwrite)
        {
            string from = GetFullName(fromFolder, name);
            string to = GetFullName(toFolder, name);
            if (File.Exists(from) && (overwrite || !File.Exists(to)))
            {
                File.Copy(from, to, true);
            }
        }

        public static void CopyFiles(string fromFolder, string toFolder, string[] names)
        {
            foreach (string name in names)
            {
                CopyFile(fromFolder, toFolder, name);
            }
        }

        /// <summary>
        /// Copies the named file when it exists. Before an existing copy is replaced the user is
        /// asked, unless overwrite already holds an answer for all: 1 = yes to all, -1 = no to
        /// all. Returns false when the user cancels.
        /// </summary>
        public static bool CopyFileWithWarning(string fromFolder, string toFolder, string name, ref int overwrite)
        {
            string from = GetFullName(fromFolder, name);
            string to = GetFullName(toFolder, name);
            if (!File.Exists(from))
            {
                return true;
            }
            if (File.Exists(to))
            {
                if (overwrite == 0)
                {
                    DialogResult answer = MessageBox.Show(to + " already exists. Do you want to overwrite it?\r\n(Yes/No: for all the files; Cancel: stop copying)",
                        "Confirmation", MessageBoxButtons.YesNoCancel);
                    if (answer == DialogResult.Cancel)
                    {
                        return false;
                    }
                    overwrite = answer == DialogResult.Yes ? 1 : -1;
                }
                if (overwrite < 0)
                {
                    return true;
                }
            }
            File.Copy(from, to, true);
            return true;
        }

        public static bool CopyFilesWithWarning(string fromFolder, string toFolder, string[] names, ref int overwrite)
        {
            foreach (string name in names)
            {
                if (!CopyFileWithWarning(fromFolder, toFolder, name, ref overwrite))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Copies the folder with all its files and subfolders.
        /// </summary>
        public static void CopyDirectory(string fromFolder, string toFolder)
        {
            Directory.CreateDirectory(toFolder);
            foreach (string file in Directory.GetFiles(fromFolder))
            {
                File.Copy(file, GetFullName(toFolder, GetLastPortionName(file)), true);
            }
            foreach (string folder in Directory.GetDirectories(fromFolder))
            {
                CopyDirectory(folder, GetFullName(toFolder, GetLastPortionName(folder)));
            }
        }

        /// <summary>
        /// Copies the subfolder, e.g. "/capSave", of one folder into the other when it exists.
        /// </summary>
        public static void CopySubdirectory(string fromFolder, string toFolder, string subFolder)
        {
            string name = subFolder.Trim(PathSeparators);
            string from = GetFullName(fromFolder, name);
            if (toFolder != null && Directory.Exists(from))
            {
                CopyDirectory(from, GetFullName(toFolder, name));
            }
        }

        #endregion

        #region Viewing

        /// <summary>
        /// Opens the file in the editor named by the EDITOR property (Notepad when none).
        /// </summary>
        public static bool ViewFile(string fileName)
        {
            return Open(GS.GetString(PropList.EDITOR), fileName);
        }

        /// <summary>
        /// Opens the file in the table viewer named by the TABLE_VIEWER property, or in the
        /// editor when none is named.
        /// </summary>
        public static bool ViewTableFile(string fileName)
        {
            string viewer = GS.GetString(PropList.TABLE_VIEWER);
            if (viewer == null || viewer.Trim().Length == 0)
            {
                return ViewFile(fileName);
            }
            return Open(viewer, fileName);
        }

        private static bool Open(string program, string fileName)
        {
            if (program == null || program.Trim().Length == 0)
            {
                program = PropList.DefaultEditor;
            }
            try
            {
                Process.Start(program, "\"" + fileName + "\"");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot open " + fileName + " with " + program + ": " + ex.Message, "File Error");
                return false;
            }
            return true;
        }

        #endregion

        #region Text writing

        /// <summary>
        /// A writer to the file, or null after a message when it cannot be opened.
        /// </summary>
        public static StreamWriter GetStreamWriterWithWarning(string fileName)
        {
            try
            {
                return new StreamWriter(fileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot open " + fileName + " to write: " + ex.Message, "File Error");
                return null;
            }
        }

        public static StreamWriter GetStreamWriter(string fileName)
        {
            return new StreamWriter(fileName);
        }

        /// <summary>
        /// Writes each item on its own line; the fields of a string[] item with blanks between.
        /// </summary>
        public static void Write(string fileName, IList lines)
        {
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                foreach (object line in lines)
                {
                    string[] fields = line as string[];
                    writer.WriteLine(fields == null ? Convert.ToString(line) : string.Join(" ", fields));
                }
            }
        }

        public static void OverWriteToFile(string fileName, string text)
        {
            File.WriteAllText(fileName, text);
        }

        /// <summary>
        /// Writes the title, the heading and the text as lines (each when not null) over the file.
        /// </summary>
        public static bool WriteAlways(string fileName, string title, string heading, string text)
        {
            StreamWriter writer = GetStreamWriterWithWarning(fileName);
            if (writer == null)
            {
                return false;
            }
            using (writer)
            {
                foreach (string line in new string[] { title, heading, text })
                {
                    if (line != null)
                    {
                        writer.WriteLine(line);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Writes each item of the list on its own line and opens the file in the table viewer.
        /// </summary>
        public static bool WriteAndOpen(string fileName, IList lines)
        {
            StreamWriter writer = GetStreamWriterWithWarning(fileName);
            if (writer == null)
            {
                return false;
            }
            using (writer)
            {
                foreach (object line in lines)
                {
                    writer.WriteLine(line);
                }
            }
            return ViewTableFile(fileName);
        }

        #endregion

        #region Text reading

        private static bool IsDataLine(string line)
        {
            return line.Trim().Length > 0 && !ReadAsciiFile.IsComment(line);
        }

        public static string[] Split(string line)
        {
            return line.Split(Separators, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// The next line that is neither blank nor a "//" comment, as it stands; null at the end.
        /// </summary>
        public static string ReadNextLineData(TextReader reader)
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (IsDataLine(line))
                {
                    return line;
                }
            }
            return null;
        }

        /// <summary>
        /// The next data line with any "//" comment after the data cut off; null at the end.
        /// </summary>
        public static string ReadNextLineDataWithoutComment(TextReader reader)
        {
            string line = ReadNextLineData(reader);
            if (line == null)
            {
                return null;
            }
            int index = line.IndexOf(ReadAsciiFile.CommentMark);
            return index < 0 ? line : line.Substring(0, index);
        }

        public static string ReadNextLineWithoutCommentWithTrim(TextReader reader)
        {
            string line = ReadNextLineDataWithoutComment(reader);
            return line == null ? null : line.Trim();
        }

        public static string[] ReadNextLineDataWithoutCommentAndSplit(TextReader reader)
        {
            string line = ReadNextLineDataWithoutComment(reader);
            return line == null ? null : Split(line);
        }

        /// <summary>
        /// The fields of the next data line; null at the end.
        /// </summary>
        public static string[] ReadNextLineInStrings(TextReader reader)
        {
            string line = ReadNextLineData(reader);
            return line == null ? null : Split(line);
        }

        /// <summary>
        /// The fields of the next line, whatever it holds; null at the end.
        /// </summary>
        public static string[] ReadLineAndSplit(TextReader reader)
        {
            string line = reader.ReadLine();
            return line == null ? null : Split(line);
        }

        /// <summary>
        /// The first field of the next data line, or null.
        /// </summary>
        public static string ReadNextLeadingString(TextReader reader)
        {
            string[] data = ReadNextLineInStrings(reader);
            return data == null || data.Length == 0 ? null : data[0];
        }

        /// <summary>
        /// The first field of the next data line as an integer; the default when there is no
        /// line or the field is not an integer.
        /// </summary>
        public static int ReadNextLeadingInteger(TextReader reader, int defaultValue)
        {
            int value;
            return int.TryParse(ReadNextLeadingString(reader), out value) ? value : defaultValue;
        }

        public static double ReadNextLeadingDouble(TextReader reader, double defaultValue)
        {
            double value;
            return double.TryParse(ReadNextLeadingString(reader), out value) ? value : defaultValue;
        }

        public static string GetFileContentInString(TextReader reader)
        {
            return reader.ReadToEnd();
        }

        public static string ReadStringToTheEnd(string fileName)
        {
            return File.Exists(fileName) ? File.ReadAllText(fileName) : null;
        }

        /// <summary>
        /// The data lines of the file (comment and blank lines left out); null when the file is
        /// missing.
        /// </summary>
        public static ArrayList ReadAllLinesWithoutComments(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return null;
            }
            ArrayList list = new ArrayList();
            foreach (string line in File.ReadAllLines(fileName))
            {
                if (IsDataLine(line))
                {
                    list.Add(line);
                }
            }
            return list;
        }

        /// <summary>
        /// The fields of every data line, each line a string[]; null when the file is missing.
        /// </summary>
        public static ArrayList Read(string fileName)
        {
            return Read(fileName, 0);
        }

        /// <summary>
        /// Like Read, but only lines with at least noOfColumns fields, each cut to that many.
        /// </summary>
        public static ArrayList Read(string fileName, int noOfColumns)
        {
            ArrayList lines = ReadAllLinesWithoutComments(fileName);
            if (lines == null)
            {
                return null;
            }
            ArrayList rows = new ArrayList();
            foreach (string line in lines)
            {
                string[] data = Split(line);
                if (noOfColumns > 0)
                {
                    if (data.Length < noOfColumns)
                    {
                        continue;
                    }
                    Array.Resize(ref data, noOfColumns);
                }
                rows.Add(data);
            }
            return rows;
        }

        /// <summary>
        /// The fields of every line after the first noOfLinesToSkip lines that is not blank or a
        /// comment, each line a string[]; null when the file is missing.
        /// </summary>
        public static ArrayList ReadLinesEachInStrings(string fileName, int noOfLinesToSkip)
        {
            if (!File.Exists(fileName))
            {
                return null;
            }
            string[] lines = File.ReadAllLines(fileName);
            ArrayList rows = new ArrayList();
            for (int i = noOfLinesToSkip; i < lines.Length; i++)
            {
                if (IsDataLine(lines[i]))
                {
                    rows.Add(Split(lines[i]));
                }
            }
            return rows;
        }

        /// <summary>
        /// All the fields of the data lines in one list; null when the file is missing.
        /// </summary>
        public static ArrayList ReadStringsInOneArray(string fileName)
        {
            ArrayList rows = Read(fileName);
            if (rows == null)
            {
                return null;
            }
            ArrayList list = new ArrayList();
            foreach (string[] row in rows)
            {
                list.AddRange(row);
            }
            return list;
        }

        /// <summary>
        /// Reads rows "node dof eq value...", keyed "node-dof", with the values from the
        /// firstValueColumn-th field (counted from 1) on; rows with no value are left out.
        /// </summary>
        public static SortedList GetDataFromNodeDofFile(string fileName, int firstValueColumn)
        {
            ArrayList rows = Read(fileName);
            if (rows == null)
            {
                return null;
            }
            SortedList list = new SortedList();
            foreach (string[] row in rows)
            {
                if (row.Length < firstValueColumn)
                {
                    continue;
                }
                double[] values = new double[row.Length - firstValueColumn + 1];
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = double.Parse(row[firstValueColumn - 1 + i]);
                }
                list[row[0] + "-" + row[1]] = values;
            }
            return list;
        }

        #endregion

        #region Binary files

        /// <summary>
        /// A char is written as a length of one (an Int32) followed by the char.
        /// </summary>
        public static void Write(BinaryWriter writer, char value)
        {
            writer.Write(1);
            writer.Write(value);
        }

        /// <summary>
        /// The chars are written after their count (an Int32); null is written as no chars.
        /// </summary>
        public static void Write(BinaryWriter writer, char[] value)
        {
            if (value == null)
            {
                writer.Write(0);
                return;
            }
            writer.Write(value.Length);
            writer.Write(value);
        }

        public static void Write(BinaryWriter writer, string value)
        {
            Write(writer, value == null ? null : value.ToCharArray());
        }

        /// <summary>
        /// The names as one char array of 16 chars each (padded with blanks or cut), after its
        /// count of chars, as the solver reads a name list.
        /// </summary>
        public static void Write(BinaryWriter writer, string[] names)
        {
            char[] chars = new char[names.Length * NameLength];
            for (int i = 0; i < names.Length; i++)
            {
                string name = (names[i] ?? "").PadRight(NameLength).Substring(0, NameLength);
                name.CopyTo(0, chars, i * NameLength, NameLength);
            }
            Write(writer, chars);
        }

        public const int NameLength = 16;

        public static char ReadChar(BinaryReader reader)
        {
            reader.ReadInt32();
            return reader.ReadChar();
        }

        /// <summary>
        /// Reads the count (an Int32) and then that many chars.
        /// </summary>
        public static char[] ReadChars(BinaryReader reader)
        {
            return ReadChars(reader, reader.ReadInt32());
        }

        public static char[] ReadChars(BinaryReader reader, int count)
        {
            return reader.ReadChars(count);
        }

        public static string ReadString(BinaryReader reader)
        {
            return new string(ReadChars(reader));
        }

        /// <summary>
        /// The chars up to the first null char.
        /// </summary>
        public static string ToString(char[] chars)
        {
            string text = new string(chars);
            int index = text.IndexOf('\0');
            return index < 0 ? text : text.Substring(0, index);
        }

        /// <summary>
        /// Writes each value as a double.
        /// </summary>
        public static void WriteDouble(WriteBinary writer, IList values)
        {
            foreach (object value in values)
            {
                writer.Write(Convert.ToDouble(value));
            }
        }

        #endregion
    }
}
