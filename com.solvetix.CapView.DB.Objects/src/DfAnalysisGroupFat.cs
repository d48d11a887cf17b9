/*
 * Loads and saves a table for one analysis group, held in the inherited LoadCasesData, that maps
 * each load-case name to a Double2D max/min pair. Read is the entry point: ReadBinary always runs
 * first and sets CurrentDataFormat, and ReadText parses the file again as text only when that
 * value is above 2. Write always produces the version 3 text layout, so files saved here reload
 * through the text path. InputFileName and lastReadSucceeded together let a repeated Read of the
 * same file skip the disk, and the two Remove methods drop keys whose load cases no longer exist.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using System.Data.OleDb;

namespace com.solvetix.CapView.DB.Objects
{
    public class DfAnalysisGroupFat : AnalysisGroupFat
    {
        /// <summary>
        /// Name of the file last read or written; Write() with no argument saves to it, and Read
        /// compares against it to skip a reload.
        /// </summary>
        public string InputFileName;
        /// <summary>
        /// True only after Read completes; every new Read clears it before touching the file, so a
        /// failed read is never treated as cached.
        /// </summary>
        private bool lastReadSucceeded;
        public DfAnalysisGroupFat() { }
        public DfAnalysisGroupFat(DfAnalysisGroup ag) : base(ag) { }
        /// <summary>
        /// Copies InputFileName but not lastReadSucceeded, so the first Read on the copy goes to
        /// disk even for the same file.
        /// </summary>
        public DfAnalysisGroupFat(DfAnalysisGroupFat agf) : base(agf)
        {
            InputFileName = agf.InputFileName;
        }
        /// <summary>
        /// FileUtil derives the bare group name from InputFileName with the ".grFat" extension
        /// removed.
        /// </summary>
        public string GetLastPortionFirstName()
        {
            return FileUtil.GetLastPortionNameWithoutExtension(InputFileName, ".grFat");
        }
        public bool ReadAndCleanup(string fileName)
        {
            bool success = Read(fileName);
            if (success)
            {
                // The directory two levels above the data file is taken as the project folder, and
                // its *.lcd subfolders decide which cases survive.
                string projectLocation= FileUtil.GetParentDirectory(FileUtil.GetParentDirectory(fileName));
                RemoveNotExistCases(projectLocation);
            }
            return success;
        }
        public void NotExistingOnesRemovedAccordingTo(AnalysisGroup ag)
        {
            // Keys are gathered first and removed after the loop, because removing from
            // LoadCasesData while enumerating its key list would disturb that enumeration.
            ArrayList removeList = new ArrayList();
            foreach (string keyCase in LoadCasesData.GetKeyList())
            {
                if (!ag.LoadCases.Contains(keyCase))
                {
                    removeList.Add(keyCase);
                }
            }
            foreach (string s in removeList)
            {
                LoadCasesData.Remove(s);
            }
        }
        /// <summary>
        /// Keeps only keys that match the name of a *.lcd subfolder of projectLocation; for
        /// example, a folder "...\A.lcd" keeps the key "A.lcd". Returns true if at least one key
        /// was dropped. Directory.GetDirectories throws if projectLocation does not exist.
        /// </summary>
        public bool RemoveNotExistCases(string projectLocation)
        {
            string[] subDirs = Directory.GetDirectories(projectLocation, "*.lcd");
            ArrayList availableNames = new ArrayList();
            foreach (string s in subDirs)
            {
                string lastportion = FileUtil.GetLastPortionName(s);
                availableNames.Add(lastportion);
            }
            // Copied into a separate list so that LoadCasesData can be modified in the next loop.
            ArrayList resultNames = new ArrayList();
            foreach (string s in LoadCasesData.GetKeyList())
            {
                resultNames.Add(s);
            }
            bool resultRemoved = false;
            foreach (string s in resultNames)
            {
                if (!availableNames.Contains(s))
                {
                    LoadCasesData.Remove(s);
                    resultRemoved = true;
                }
            }
            return resultRemoved;
        }
        /// <summary>
        /// A repeat call with the same file name after a successful read returns true without
        /// reading again, so the data held in memory is kept as it is.
        /// </summary>
        public bool Read(string fileName)
        {
            if (lastReadSucceeded && InputFileName != null && InputFileName.Equals(fileName))
            {
                return true;
            }
            // State is reset before the existence check, so a missing file still leaves
            // InputFileName pointing at it and returns false with lastReadSucceeded cleared.
            SetDefaults();
            lastReadSucceeded = false;
            InputFileName = fileName;
            if (!File.Exists(fileName))
            {
                return false;
            }
            //Try binary read first
            ReadBinary(fileName);
            // A text file written by Write begins with the characters "3" and spaces. Read as a
            // little-endian Int32, those four bytes give a value far above 2, so ReadBinary loads
            // no records and ReadText parses the file instead. A binary file of format 1 or 2 is
            // loaded completely by ReadBinary and skips this step.
            if (CurrentDataFormat > 2 && !ReadText(fileName))
                return false;
            lastReadSucceeded = true;
            return true;
        }
        public bool ReadText(string fileName)
        {
            // Expects the layout Write produces: a leading version integer, a leading record
            // count, then two lines per record holding the case name and its max and min values.
            StreamReader inFile = new StreamReader(fileName);
            bool success = true;
            try
            {
                CurrentDataFormat = FileUtil.ReadNextLeadingInteger(inFile, 0);
                // For format numbers above 3, MessageUtil.ForceToReadNewerFileConfirmation is
                // called, and after that call the format 3 layout is still parsed.
                if (CurrentDataFormat > 3)
                {
                    MessageUtil.ForceToReadNewerFileConfirmation(fileName);
                }
                if (CurrentDataFormat > 2)
                {
                    int noRecords = FileUtil.ReadNextLeadingInteger(inFile, 0);
                    for (int i = 0; i < noRecords; i++)
                    {
                        string lcdName = FileUtil.ReadNextLineData(inFile);
                        //If there exist a value after .lcd, trim it
                        lcdName = lcdName.Substring(0, lcdName.IndexOf(".lcd") + 4);
                        // The first two values on the line become max and min; a line with fewer
                        // values throws, and the catch reports that as a read failure.
                        string[] maxMinValues = FileUtil.ReadNextLineInStrings(inFile);
                        this.LoadCasesData.Add(lcdName, new Double2D((object)maxMinValues[0], (object)maxMinValues[1]));
                    }
                }
            }
            catch
            {
                MessageBox.Show("Fail to read data from " + fileName, "File Reading Error");
                success = false;
            }
            finally
            {
                inFile.Close();
            }
            return success;
        }
        public bool ReadBinary(string fileName)
        {
            FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            bool success = true;
            BinaryReader inFile = new BinaryReader(fileStream);
            try
            {
                // Any exception, including a file too short for this Int32, lands in the catch,
                // which shows a message and returns false.
                CurrentDataFormat = inFile.ReadInt32();
                if (CurrentDataFormat < 3)//Read in binary file
                {
                    //Table
                    int noRecords = inFile.ReadInt32();
                    for (int i = 0; i < noRecords; i++)
                    {
                        string lcdName = FileUtil.ReadString(inFile);
                        double HmaxMember = inFile.ReadDouble();
                        double HminMember = 0;
                        // Format 1 stores only the max value per record, so its min stays 0;
                        // format 2 adds the min.
                        if (CurrentDataFormat > 1)
                        {
                            HminMember = inFile.ReadDouble();
                        }
                        this.LoadCasesData.Add(lcdName, new Double2D(HmaxMember, HminMember));
                    }
                }
            }
            catch
            {
                MessageBox.Show("Fail to read data from " + fileName, "File Reading Error");
                success = false;
            }
            finally
            {
                inFile.Close();//Also works for Stream
                fileStream.Close();
            }
            return success;
        }
        public bool Write()
        {
            return Write(InputFileName);
        }
        public bool Write(string fileName)
        {
            if (fileName == null)
            {
                MessageBox.Show("Error! No data file name is provided.");
                return false;
            }
            // The writer is created outside the try, so a failure to open the file propagates to
            // the caller rather than showing the message box.
            StreamWriter outFile = new StreamWriter(fileName);
            bool success = true;
            // Updated before writing, so a later Write() targets this file.
            this.InputFileName = fileName; //Save a copy
            DbScreen.SelectedAGroup.RemoveInputFileNameIfTheSame(this.InputFileName);
            try
            {
                // Always writes format 3, which Read hands to ReadText; each record then takes two
                // lines, the key and then "max min" separated by a space.
                outFile.WriteLine((3).ToString() + "      //Version number");

                outFile.WriteLine(this.LoadCasesData.Count.ToString() + " //Count");
                for (int i = 0; i < this.LoadCasesData.Count; i++)
                {
                    outFile.WriteLine(LoadCasesData.GetKey(i));
                    Double2D maxMinValues = (Double2D)LoadCasesData.GetByIndex(i);
                    outFile.WriteLine(maxMinValues.X.ToString() + " " + maxMinValues.Y.ToString());
                }
            }
            catch
            {
                MessageBox.Show("Fail to write data to " + fileName, "File Writing Error");
                success = false;
            }
            finally
            {
                outFile.Close();
            }
            return success;
        }
    }
}
