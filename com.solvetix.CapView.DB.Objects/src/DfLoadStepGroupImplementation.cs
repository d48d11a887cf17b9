/*
 * Saves and loads per-load-case values as versioned text files, one line per named load case. The
 * base class opens the file, writes or checks the version line, and walks the lines, and
 * subclasses supply the header comment, the line format and the line parsing through three virtual
 * hooks. The load-step subclass stores a first and a last load step number for each case in a
 * ".lsg" file named by its FileFirstName. RemoveNotExistLoadCases drops entries whose names are no
 * longer among the project's load case folders.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;

using com.solvetix.Objects;
using com.solvetix.UtilG;

using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Objects
{
    public class DfLoadCaseGroup : com.solvetix.CapView.Objects.LoadCaseGroup
    {
        public DfLoadCaseGroup() : base() { }

        public DfLoadCaseGroup(DfLoadCaseGroup lcg) : base(lcg) { }

        public int RemoveNotExistLoadCases()
        {
            return this.RemoveNotExistLoadCases(ProjectUtil.GetFolderFullName());
        }

        /// <summary>
        /// Names are gathered first and removed afterwards, so the key list is not changed while it
        /// is being enumerated. Returns how many entries were removed, so 0 means nothing changed.
        /// </summary>
        int RemoveNotExistLoadCases(string projectLocation)
        {
            ArrayList existNames = ProjectUtil.GetLoadCaseShortNames(projectLocation);
            ArrayList removeNames = new ArrayList();

            foreach (string name in this.LoadCases.GetKeyList())
            {
                if (!existNames.Contains(name))
                {
                    removeNames.Add(name);
                }
            }

            foreach (string name in removeNames)
            {
                this.LoadCases.Remove(name);
            }

            return removeNames.Count;
        }

        protected bool WriteFile(string fileFullName)
        {
            StreamWriter outFile = null;
            try
            {
                outFile = new StreamWriter(fileFullName);
            }
            catch
            {
                MessageBox.Show("Cannot save data to file " + fileFullName);
                return false;
            }

            bool isSucceed = true;
            try
            {
                // Version 1 is written, the highest version ReadFile reads without asking the
                // user.
                outFile.WriteLine(1.ToString() + "//Version Number");
                
                this.WriteHeaderComment(outFile);

                foreach (string name in this.LoadCases.GetKeyList())
                {
                    WriteEachLine(outFile, name, this.LoadCases[name]);
                }
            }
            catch
            {
                MessageBox.Show("Fail to write data to " + fileFullName, "File Writing Error");
                isSucceed = false;
            }
            finally
            {
                outFile.Close();
            }

            return isSucceed;
        }

        /// <summary>
        /// The three hooks do nothing here. A subclass that overrides none of them writes only the
        /// version line and reads nothing.
        /// </summary>
        protected virtual void WriteHeaderComment(StreamWriter outFile) { }

        protected virtual void WriteEachLine(StreamWriter outFile, string name, object obj) { }

        protected virtual void ProcesLineData(string[] strs) { }

        protected bool ReadFile(string fileFullName)
        {
            StreamReader inFile = null;
            if (File.Exists(fileFullName))
            {
                inFile = new StreamReader(fileFullName);
            }

            // A missing file returns false without a message, unlike a read failure, which shows
            // one.
            if (inFile == null) return false;

            bool isSucceed = true;

            try
            {
                this.DataFileFormatVersion = FileUtil.ReadNextLeadingInteger(inFile, 0);
                // Versions above 1 ask the user to confirm, and reading then continues with the
                // same line format.
                if (this.DataFileFormatVersion > 1)
                {
                    MessageUtil.ForceToReadNewerFileConfirmation(fileFullName);
                }

                string[] strs = FileUtil.ReadNextLineDataWithoutCommentAndSplit(inFile);
                // Each data line, with comments removed, is passed to the subclass until the
                // reader returns null at the end of the file. A throw from the parser ends the
                // read with a message and false.
                while (strs != null)
                {
                    ProcesLineData(strs);
                    strs = FileUtil.ReadNextLineDataWithoutCommentAndSplit(inFile);
                }
            }
            catch
            {
                MessageBox.Show("Fail to read data from " + fileFullName, "File Reading Error");
                isSucceed = false;
            }
            finally
            {
                inFile.Close();
            }

            return isSucceed;
        }
    }

    public class DfLoadStepGroup : DfLoadCaseGroup
    {
        public const string FileFamilyName = ".lsg";
        public string FileFirstName;

        public DfLoadStepGroup() : base() { }

        public DfLoadStepGroup(string fileFirstName) : base()
        {
            this.Read(fileFirstName);
        }

        public DfLoadStepGroup(DfLoadStepGroup ag) : base(ag)
        {
            this.FileFirstName = ag.FileFirstName;
        }

        public void ClearAll()
        {
            // Clears the inherited data and the file name, so a read that fails leaves empty
            // defaults instead of the old entries.
            base.SetDefaults();
            this.FileFirstName = null;
        }

        string GetFileFullName(string fileFirstName)
        {
            return ProjectUtil.GetAnalysisGroupFolderName() + "\\" + fileFirstName + FileFamilyName;
        }

        public bool Read(string fileFirstName)
        {
            // Clearing happens before the read, so lines from the file are added to an empty set.
            this.ClearAll();

            this.FileFirstName = fileFirstName;
            string fileFullName = GetFileFullName(fileFirstName);
            return ReadFile(fileFullName);
        }

        protected override void ProcesLineData(string[] strs)
        {            
            // Lines with fewer than three fields, the name and two step numbers, are skipped
            // silently.
            if (strs.Length >= 3)
            {
                this.LoadCases.Add(strs[0], new Int2D(strs[1], strs[2]));
            }
        }

        public bool Write()
        {
            // A null or empty file name stops the write before any file is opened.
            if (this.FileFirstName == null || this.FileFirstName.Length == 0)
            {
                MessageBox.Show("Error! No data file name is provided.");
                return false;
            }

            string fileFullName = GetFileFullName(this.FileFirstName);

            return WriteFile(fileFullName);
        }

        static public ArrayList GetLoadStepNumberFileShortNames()
        {
            return FileUtil.GetLastPortionNames(
                FileUtil.GetFileNamesFromDirectoryCreatedIfNotExist(
                ProjectUtil.GetFolderFullName() + "\\capGroup", "*.lsg"), FileFamilyName);
        }

        protected override void WriteHeaderComment(StreamWriter outFile)
        {
            outFile.WriteLine("//LC_Name FirstLoadStep# LastLoadStep#");
        }

        protected override void WriteEachLine(StreamWriter outFile, string name, object obj)
        {
            // Each entry is written as "name first last", the same three fields that
            // ProcesLineData reads back.
            Int2D value = (Int2D)obj;

            outFile.Write(name);

            outFile.WriteLine(" " +
                        value.X.ToString() + " " +
                        value.Y.ToString());
        }
    }
}
