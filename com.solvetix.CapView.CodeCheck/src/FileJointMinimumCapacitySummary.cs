/*
 * Builds a joint minimum capacity report from an existing history file, CodeCheck.jnt.mc, in the
 * project path. Process opens that input and the output file set up by the base class, then writes
 * a header. It reads each data row, finds or computes the brace effective strength for the sign of
 * the row's force, derives a utilization ratio and writes one output line per row. Meanwhile it
 * keeps the row with the largest ratio for each node, chord and brace, separately for tension and
 * compression. After the last row, those maxima go to a summary file, rows at or above 1.0 also go
 * to a fail file, and all files are closed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.CodeCheck
{
     /// <summary>
     /// The base class is given MchFileName, so FileToWrite and FileName refer to the per-row
     /// history output. The summary and fail files are separate writers opened in WriteSummary.
     /// </summary>
     public class FileJointMinimumCapacitySummary:WriteToTextFile
    {
        const String VersionNo = "0";
        public const String MchFileName = "JointMinimumCapacityHistory.txt";
        public const String McsFileName = "JointMinimumCapacitySummary.txt";
        public const String McfFileName = "JointMinimumCapacityFail.txt";

        /// <summary>
        /// Tab-separated columns keep every output file readable as a table by
        /// FileUtil.ViewTableFile.
        /// </summary>
        const String Sep = "\t";

        StreamReader McHistoryFileToRead = null;
        public String Path;
        public String SummaryFileName;
        public String FailedFileName;

        /// <summary>
        /// This is a fraction, not a percentage. OpenFiles overwrites it, so the 0.5 default only
        /// stands if OpenFiles is never called.
        /// </summary>
        public double RatioOfBraceEffectiveStrength=0.5;

        //mapping brace name to braceEffStrength
        SortedList BraceEffStrengthsInTension = new SortedList();
        /// <summary>
        /// Only positive strengths are ever stored in these caches. So a name found here always
        /// gives a usable value, and Add is only reached for names not yet cached, which avoids a
        /// duplicate-key exception.
        /// </summary>
        SortedList BraceEffStrengthsInCompression = new SortedList();

        /// <summary>
        /// Keyed by "node chord brace" joined with spaces. SortedList orders these keys as strings,
        /// which sets the row order of the summary.
        /// </summary>
        SortedList MaxURTension = new SortedList();
        SortedList MaxURCompression = new SortedList();
        
        public FileJointMinimumCapacitySummary(String path)
            :base(path, MchFileName)
        {
            Path = path;
            SummaryFileName = Path + "//" + McsFileName;
            FailedFileName = Path + "//" + McfFileName;
        }

        public Boolean OpenFiles(double percentageOfBraceEffectiveStrength)
        {
            OpenFileToWriteAlways();

            // For example, 50 (%) becomes 0.5.
            RatioOfBraceEffectiveStrength = percentageOfBraceEffectiveStrength / 100.0;
            String fileName = Path + "\\CodeCheck.jnt.mc";
            if (File.Exists(fileName))
            {
                McHistoryFileToRead = new StreamReader(fileName);
            }
            // The null test covers a missing input file. The message is also written into the
            // output file, and that file is closed, so a false return leaves nothing open.
            if (McHistoryFileToRead == null)
            {
                String msg = "Failed to open file Joint Minimum Capacity History File: CodeCheck.jnt.mc\r\nPlease perform an API Joint check to generate the history file first. \r\nNo Joint Minimum Capacity Sumary Report is created.";
                FileToWrite.WriteLine(msg);
                MessageBox.Show(msg);
                CloseFileToWrite();
                return false;
            }

            // The header is written only on success, so callers must check the return value before
            // writing rows.
            WriteHeader(percentageOfBraceEffectiveStrength);
            return true;            
        }

        public void CloseFiles()
        {
            if (McHistoryFileToRead != null)
            {
                McHistoryFileToRead.Close();
                McHistoryFileToRead = null;
            }

            CloseFileToWrite();
        }

        /// <summary>
        /// Returns the next row's tokens, or null at end of file, when no reader is open, or after
        /// a read error. A null result is what ends the loop in ProcessHistoryDataFile.
        /// </summary>
        public String[] ReadNextHistoryDataLine()
        {
            if (McHistoryFileToRead == null)
                return null;
            String inLine = null;
            try
            {
                while ((inLine = McHistoryFileToRead.ReadLine()) != null)
                {
                    inLine = inLine.Trim();
                    if (inLine.StartsWith("//") || inLine.Length <= 0)//header or empty
                        continue;
                    String[] aItem = StringUtil.SplitBlank(inLine);
                    // Lines with five or fewer tokens are skipped silently, because the caller
                    // indexes tokens 0 to 5.
                    if (aItem.Length > 5)
                        return aItem;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Property File Reading Error");
            }
            return null;
        }

        /// <summary>
        /// The order matters: the history rows must fill both max-UR tables before WriteSummary
        /// reads them. CloseFiles flushes the history output before ProjectUtil.EditFile opens it.
        /// </summary>
        public void Process(double percentageOfBraceEffectiveStrength)
        {
            if (!OpenFiles(percentageOfBraceEffectiveStrength))
                return;
            ProcessHistoryDataFile();
            WriteSummary();
            CloseFiles();//close file
            ProjectUtil.EditFile(FileName);
        }

        void ProcessHistoryDataFile()
        {
            FrmStatusReport msg = new FrmStatusReport("Processing Joint Minimum Capacity History File ...");
            String[] aItem = ReadNextHistoryDataLine();
            while (aItem != null)
            {
                msg.Next();
                int loadStepAtWhichJointMCHappens = int.Parse(aItem[0]);
                String jntNodeName = aItem[1];
                String chordName = aItem[2];
                String braceName = aItem[3];
                double ChordBraceMC = double.Parse(aItem[4]);
                double currentBraceAxialForce = double.Parse(aItem[5]);
                double braceEffStrength = 0;

                // A zero force counts as tension here and in the max-UR bookkeeping below.
                if (currentBraceAxialForce >= 0)
                {
                    if (BraceEffStrengthsInTension.ContainsKey(braceName))
                        braceEffStrength = (double)BraceEffStrengthsInTension[braceName];
                }
                else
                {
                    if (BraceEffStrengthsInCompression.ContainsKey(braceName))
                        braceEffStrength = (double)BraceEffStrengthsInCompression[braceName];
                }
                if (braceEffStrength <= 0)
                {
                    // The computed value is cached only when positive. A non-positive result is
                    // recomputed on later rows for that brace, and the row is still written with
                    // that value.
                    braceEffStrength = DbScreen.GenericMember.ComputeBraceEffStrength(braceName, currentBraceAxialForce);
                    if (braceEffStrength > 0)
                    {
                        if (currentBraceAxialForce >= 0)
                            BraceEffStrengthsInTension.Add(braceName, braceEffStrength);
                        else if (currentBraceAxialForce < 0)
                            BraceEffStrengthsInCompression.Add(braceName, braceEffStrength);
                    }
                }

                // For example, with ratio 0.5, strength 400 and capacity 250, ur is 0.5 * 400 /
                // 250 = 0.8.
                double ur = RatioOfBraceEffectiveStrength * braceEffStrength / ChordBraceMC;                
                Write(loadStepAtWhichJointMCHappens, jntNodeName, chordName, braceName, ChordBraceMC, currentBraceAxialForce, braceEffStrength, ur);
                // The space-joined key is later turned back into tab-separated columns by
                // WriteSummary.
                String key = jntNodeName + " " + chordName + " " + braceName;
                if (currentBraceAxialForce >= 0)//tension
                {
                    // The stored object holds the load step, the capacity, the strength and the
                    // ratio. The summary reads them back as Type, Data.X, Data.Y and Data.Z.
                    IntDouble3D aiud=(IntDouble3D)MaxURTension[key];
                    if (aiud == null)
                    {
                        aiud = new IntDouble3D(loadStepAtWhichJointMCHappens, ChordBraceMC, braceEffStrength, ur);
                        MaxURTension.Add(key, aiud);
                    }
                    else if (ur > aiud.Data.Z)//update
                        aiud.Set(loadStepAtWhichJointMCHappens, ChordBraceMC, braceEffStrength, ur);
                }
                else
                {
                    IntDouble3D aiud = (IntDouble3D)MaxURCompression[key];
                    if (aiud == null)
                    {
                        aiud = new IntDouble3D(loadStepAtWhichJointMCHappens, ChordBraceMC, braceEffStrength, ur);
                        MaxURCompression.Add(key, aiud);
                    }
                    else if (ur > aiud.Data.Z)//update
                        aiud.Set(loadStepAtWhichJointMCHappens, ChordBraceMC, braceEffStrength, ur);
                }

                aItem = ReadNextHistoryDataLine();
            }
            msg.Exit();
        }                

        public void WriteHeader(double percentageOfBraceEffectiveStrength)
        {
            FileToWrite.WriteLine("//CAP Joint Minimum Capacity Summary Report");
            FileToWrite.WriteLine("//Joint Minimum Capacity (API RP 2A 22nd edition Section 7.2.3 for reference) History Data File");
            FileToWrite.WriteLine("//Percentage Of Brace Effective Strength(%) =" + percentageOfBraceEffectiveStrength.ToString("##0"));
            FileToWrite.WriteLine("//Allowable Stress Increase Factor is reset to 1.0 (No Increase).");
            FileToWrite.WriteLine("//Load_Step" + Sep + "Jnt_Node_Name" + Sep + "Chord_Name" + Sep + "Brace_Name" + Sep + "MinJntCapacity(kip)" + Sep + "current_brace_Axial_Force(kip)" + Sep + "Brace_Eff_Strength(kip)" + Sep + "UR");
        }        

        public void Write(int ls, String jntNodeName, String chordName, String braceName, double chordBraceMC, double currentBraceAxialForce, double braceEffStrength ,double ur)
        {
            FileToWrite.WriteLine(ls.ToString()+Sep+ jntNodeName + Sep + chordName + Sep + braceName + Sep + ObjectUtil.ToDisplayStringShortest(chordBraceMC) + Sep + ObjectUtil.ToDisplayStringShortest(currentBraceAxialForce) + Sep + ObjectUtil.ToDisplayStringShortest(braceEffStrength) + Sep + ur.ToString("#0.000"));
        }
                
        /// <summary>
        /// If the summary writer cannot be opened, nothing is written. If only the fail writer
        /// fails, the summary writer is closed before returning.
        /// </summary>
        void WriteSummary()
        {
            StreamWriter sr=FileUtil.GetStreamWriter(SummaryFileName);
            if (sr == null)
                return;
            sr.WriteLine("//Joint Minimum Capacity Summary with Max UR");
            String header="//Jnt_Node_Name"+Sep+"Chord_Name"+Sep+"Brace_Name"+Sep+"Max_UR"+Sep+"Tension/Compression"+Sep+"Load_Step"+Sep+"Joint_Min_Capacity"+Sep+"Brace_Eff_Strength";
            sr.WriteLine(header);

            StreamWriter siw = FileUtil.GetStreamWriter(FailedFileName);
            if (siw == null)
            {
                sr.Close();
                return;
            }
            siw.WriteLine("//Joint Minimum Capacity Summary for UR > 1.0");
            siw.WriteLine(header);

            foreach (System.Collections.DictionaryEntry de in MaxURTension)
            {
                String key = (String)de.Key;
                String keyData = key.Replace(" ", Sep);
                IntDouble3D aiud = (IntDouble3D)de.Value;
                // Columns follow the shared header: key parts, max ratio, force type, load step,
                // capacity, then strength.
                String data = keyData + Sep + aiud.Data.Z.ToString("#0.000")+Sep + "Tension" + Sep + aiud.Type.ToString()+Sep + ObjectUtil.ToDisplayStringShortest(aiud.Data.X) + Sep + ObjectUtil.ToDisplayStringShortest(aiud.Data.Y);
                sr.WriteLine(data);
                
                // Rows with a ratio of exactly 1.0 are also copied to the fail file.
                if (aiud.Data.Z >= 1.0)
                {
                    siw.WriteLine(data);
                }
            }

            // Compression entries come after all tension entries, so the same key can appear
            // twice, once for each force type.
            foreach (System.Collections.DictionaryEntry de in MaxURCompression)
            {
                String key = (String)de.Key;
                IntDouble3D aiud = (IntDouble3D)de.Value;
                String keyData = key.Replace(" ", Sep);
                String data = keyData + Sep + aiud.Data.Z.ToString("#0.000")+Sep + "Compression" + Sep + aiud.Type.ToString() + Sep + ObjectUtil.ToDisplayStringShortest(aiud.Data.X)+Sep + ObjectUtil.ToDisplayStringShortest(aiud.Data.Y);
                sr.WriteLine(data);
                
                if ( aiud.Data.Z >= 1.0)
                {
                    siw.WriteLine(data);
                }
            }
            sr.Close();
            siw.Close();
            // Both files are shown only after they are closed, so their contents are complete.
            FileUtil.ViewTableFile(SummaryFileName);
            FileUtil.ViewTableFile(FailedFileName);
        }
    }
}
