/*
 * Collects, for each member, the load step, location ratio and controlling equation with the
 * largest UR from the ASCE 10 code check, and stores them as tab-separated lines in a short report
 * file in each analysis folder. Write and Convert turn one record into one line and back, while
 * WriteAllData and ReadAllData do the same for a whole file. ProcessMaximumURReportFile reads the
 * report from every analysis folder and merges the records with KeepMaximum, so each member name
 * keeps only its largest value. It then writes the merged list as one report under the given
 * folder, and skips all of this when that report is newer than every input.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.CodeCheck
{
    /// <summary>
    /// Control for each member groups. It finds the maximum URs
    /// </summary>
    public class ControlMemberUr
    {
        /// <summary>
        /// Tab joins the fields in Write and splits them in Convert, so a tab inside a member name
        /// or comment would shift every later field.
        /// </summary>
        public const char Separator = '\t';
        public string MemberName = "";
        public int LoadStepNo = -1;
        public double LocRatio;
        /// <summary>
        /// Data holds the UR value and Comment the controlling equation; they are written as the
        /// fourth and fifth fields.
        /// </summary>
        public DoubleString URS = new DoubleString();
        /// <summary>
        /// Optional sixth field; null means the line had none, and ReadAllData then fills in the
        /// folder's case name.
        /// </summary>
        public string AcShortName;

        public ControlMemberUr()
        {
        }

        public ControlMemberUr(ControlMemberUr cmUR)
        {
            Set(cmUR);
        }

        public void Set(ControlMemberUr cmUR)
        {
            this.AcShortName = cmUR.AcShortName;
            this.MemberName = cmUR.MemberName;
            this.LocRatio = cmUR.LocRatio;
            this.LoadStepNo = cmUR.LoadStepNo;
            // URS gets a new DoubleString built from the source's instead of the source's own
            // reference.
            this.URS = new DoubleString(cmUR.URS);
        }

        /// <summary>
        /// If larger, update it.
        /// </summary>
        /// <param name="cmUR"></param>
        /// <returns>Updated</returns>
        public bool Update(ControlMemberUr cmUR)
        {
            // Strictly greater: on a tie the current record stays, so the first record met with
            // the top value wins.
            if (cmUR.URS.Data > URS.Data)
            {
                Set(cmUR);
                return true;
            }
            return false;
        }

        /// <summary>
        /// If larger, update it.
        /// </summary>
        /// <param name="memberName"></param>
        /// <param name="loadStepNo"></param>
        /// <param name="locRatio"></param>
        /// <param name="ds"></param>
        /// <returns>Updated</returns>
        public bool Update(string memberName, int loadStepNo, double locRatio, DoubleString ds)
        {
            // Same rule as the other Update, but the fields come in separately and AcShortName is
            // left as it was.
            if (ds.Data > URS.Data)
            {
                MemberName = memberName;
                LocRatio = locRatio;
                LoadStepNo = loadStepNo;
                URS = new DoubleString(ds);
                return true;
            }
            return false;
        }

        public void Write(WriteToTextFile file)
        {
            // Field order matches the header line in WriteAllData and the indexes read in Convert:
            // name, load step, location ratio, UR, controlling equation.
            string dataLine = MemberName
                   + Separator.ToString() + LoadStepNo.ToString()
                   + Separator.ToString() + ObjectUtil.ToDisplayStringShort(LocRatio)
                   + Separator.ToString() + ObjectUtil.ToDisplayStringShort(URS.Data)
                   + Separator.ToString() + URS.Comment;
            // The case name is appended only when set, giving five or six fields; Convert accepts
            // both.
            if (AcShortName != null)
            {
                dataLine += Separator.ToString() + AcShortName;
            }
            file.WriteLine(dataLine);
        }

        public static ControlMemberUr Convert(string dataLine)
        {
            // Header lines starting with // and lines with fewer than five fields return null, so
            // callers must test for null; a malformed number makes the Parse calls throw.
            if (dataLine.StartsWith("//")) return null;
            string[] data = dataLine.Split(new char[] { Separator });
            if (data == null || data.Length < 5) return null;
            ControlMemberUr cm = new ControlMemberUr();
            cm.MemberName = data[0];
            cm.LoadStepNo = int.Parse(data[1]);
            cm.LocRatio = double.Parse(data[2]);
            cm.URS.Data = double.Parse(data[3]);
            cm.URS.Comment = data[4];
            if (data.Length > 5)
            {
                cm.AcShortName = data[5];
            }
            return cm;
        }

        public static void WriteAllData(string loadCasePath, SortedList shortReport, FileASCE10ConfigurationFile cf)
        {
            // Overwrites any existing report in the folder; the configuration header is added only
            // when cf is given, and rows follow the sorted order of the integer keys.
            WriteToTextFile file = new WriteToTextFile(loadCasePath, "ASCE10CodeCheckMemIrShort.txt");
            file.OpenFileToWriteAlways();
            file.WriteLine("//Version=0 ASCE 10-15 Code Check Short Report (Creation Time="
                + DateTime.Now.ToLocalTime().ToString() + ")");
            file.WriteLine("//Analysis Folder = " + loadCasePath);
            if (cf!=null) cf.WriteHeaderInfoTo(file);
            file.WriteLine("//Member_Name\tLoad_Step\tLoc_Ratio\tURmax\tCntrl_Eq\tCase");

            foreach (int key in shortReport.GetKeyList())
            {
                ControlMemberUr cm = (ControlMemberUr)shortReport[key];
                cm.Write(file);
            }
            file.CloseFileToWrite();
        }

        public static void WriteAllData(string loadCasePath, SortedList shortReportName)
        {
            WriteToTextFile file = new WriteToTextFile(loadCasePath, "ASCE10CodeCheckMemIrShort.txt");
            file.OpenFileToWriteAlways();
            file.WriteLine("//Version=0 ASCE 10-15 Code Check Short Report (Creation Time="
                + DateTime.Now.ToLocalTime().ToString() + ")");
            file.WriteLine("//Analysis Folder = " + loadCasePath);
            file.WriteLine("//Member_Name\tLoad_Step\tLoc_Ratio\tURmax\tCntrl_Eq\tCase");

            // Rows follow the list's sorted key order; ProcessMaximumURReportFile passes a list
            // keyed by member name, so the merged report is ordered by name.
            foreach (ControlMemberUr cm in shortReportName.GetValueList())
            {                
                    cm.Write(file);
            }
            file.CloseFileToWrite();
        }


        public static ArrayList ReadAllData(string loadCasePath)
        {
            string fileName = loadCasePath + "\\ASCE10CodeCheckMemIrShort.txt";
            // A missing file gives null, while an existing file with no data rows gives an empty
            // list; callers skip null.
            if (!System.IO.File.Exists(fileName)) return null;
            string defaultAcShortName = LoadCaseUtil.GetAnalysisCaseShortName(loadCasePath);
            ArrayList panelData = new ArrayList();
            ReadAsciiFlexibleFormat readFile = new ReadAsciiFlexibleFormat(fileName);
            readFile.OpenFile();
            while (readFile.ReadLine())
            {
                ControlMemberUr cm = ControlMemberUr.Convert(readFile.CurrentLine);
                if (cm == null) continue;
                // Filling in the folder's case name means the merged report still shows which
                // analysis case gave each member's maximum.
                if (cm.AcShortName == null && defaultAcShortName!=null)
                {
                    cm.AcShortName = defaultAcShortName;
                }
                panelData.Add(cm);
            }
            readFile.CloseFile();
            return panelData;
        }

        public static void KeepMaximum(SortedList maxList, ArrayList newList)
        {
            foreach (ControlMemberUr cmUR in newList)
            {
                // The SortedList indexer returns null for an absent key, which marks the first
                // record seen for this member name.
                ControlMemberUr cmMax = (ControlMemberUr)maxList[(object)cmUR.MemberName];
                if (cmMax == null)
                {
                    // The record object itself is stored, and later larger records are copied into
                    // it through Update and Set.
                    maxList.Add(cmUR.MemberName, cmUR);
                }
                else
                {
                    cmMax.Update(cmUR);
                }
            }
        }

        /// <summary>
        /// Combines all the datasets from all analysis cases and
        /// keeps the largest UR for each member.
        /// </summary>
        /// <param name="lcFullName">Analysis Folder name</param>
        /// <returns>File Name</returns>
        public static string ProcessMaximumURReportFile(string lcFullName)
        {
            string outputFileName = lcFullName + "\\ASCE10CodeCheckMemIrShort.txt";
            // A name ending in .acd is returned as it is, without merging.
            if (lcFullName.EndsWith(".acd")) return outputFileName;

            string[] filesNames = LoadCaseUtil.GetAnalysisFolderFullNames();
            if (filesNames == null || filesNames.Length == 0) return outputFileName;

            DateTime outWriteTime = new DateTime(1980, 1, 1);
            if (System.IO.File.Exists(outputFileName))
                outWriteTime = System.IO.File.GetLastWriteTime(outputFileName);

            // The default input time is later than the default output time, so the merge runs when
            // the output file is missing, even if no input file exists.
            DateTime inputTime = new DateTime(1981, 1, 1);

            // Finds the newest write time among all the folders' reports.
            foreach (string folderName in filesNames)
            {
                string inputFileName = folderName + "\\ASCE10CodeCheckMemIrShort.txt";
                if (!System.IO.File.Exists(inputFileName)) continue;
                DateTime fileTime = System.IO.File.GetLastWriteTime(inputFileName);
                if (fileTime.CompareTo(inputTime) > 0) inputTime = fileTime;
            }
            // do not run if up tp date
            if (inputTime.CompareTo(outWriteTime) < 0) return outputFileName;


            SortedList slkeep = new SortedList();
            FrmStatusReport status = new FrmStatusReport("Reading ASIC 10 data from All Analysis Cases "
                        , filesNames.Length);
            foreach (string folderName in filesNames)
            {
                status.Next();
                ArrayList panelDatas = ControlMemberUr.ReadAllData(folderName);
                if (panelDatas != null)
                {
                    ControlMemberUr.KeepMaximum(slkeep, panelDatas);
                }
            }

            // Writes the merged file to the same path that is returned.
            ControlMemberUr.WriteAllData(lcFullName, slkeep);
            status.Exit();
            return outputFileName;
        }
    }
}
