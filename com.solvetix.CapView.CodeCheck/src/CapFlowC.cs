/*
 * Computes annual fatigue damage at tubular joint hot spots by rainflow counting stress histories
 * built from the member force histories of a dynamic load case. Run reads the control, SN curve,
 * SCF and safety factor data, writes the result file header, optionally creates the Rainflow.his
 * history file, then hands everything to process. process turns each SCF entry's force history
 * into stresses at eight points for two orientations, counts ranges with rain and writes one
 * result line per entry. Entries flagged by a negative saib get per-step SCFs: SetTvScfMems groups
 * them, WriteTvScfFiles computes them into a binary file, and SetTvScf reads them back by offset.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.Objects;

using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    /// <summary>
    /// Fatigue driver for one load case folder; the writeHis12 history writer is shared between Run
    /// and process.
    /// </summary>
    public class CapFlowC : CapFlowBase
    {
        #region FLOW RELATED MEMBERS

        /// <summary>
        /// Degrees-to-radians factor, used for the SCF angle and the angle 90 degrees from it.
        /// </summary>
        const double PI180 = Math.PI / 180.0;
        /// <summary>
        /// Pi/4, used for the tube cross-section area pi/4 × (D² − d²).
        /// </summary>
        const double PI4 = Math.PI / 4.0;
        #endregion

        #region CONSTRUCTORS
        public CapFlowC(string loadCasePath) : base(loadCasePath) 
        {
        }
        #endregion
        #region PUBLIC META METHODS
        //**************************************************************
        //  Perform detail Rainflow analysis
        //******************************************************************
        public bool Run(bool warning) 
        {
            // When the control data cannot be read, the input is written back out and the run
            // carries on with whatever the object holds.
            RainflowInput rfInp = new RainflowInput(LoadCasePath);
            if (!rfInp.Read(0)) 
            {
                rfInp.WriteInput();
            }

            // A missing or unreadable SN curve file stops the run, because every SCF entry needs a
            // curve index into it.
            FatigueSnFile snFile = new FatigueSnFile();
            if (!snFile.ReadAndClose(warning)) 
            {
                return false;
            }

            FatigueScfFile scfFile = new FatigueScfFile(LoadCasePath);

            // The SCF files are read only for the node names returned here; a negative count from
            // the reader aborts the run.
            ArrayList brcNames = DbNode.GetFatigueNodeNames();
            if (scfFile.ReadAndClose(brcNames) < 0) 
            {
                return false;
            }
            // Ids are assigned before process, which relies on each entry's element id to decide
            // when to reload force histories.
            scfFile.SetId();

            FatigueSafetyFactorFile safetyFactors = new FatigueSafetyFactorFile(LoadCasePath);
            // The safety factor file is read without a result check; process asks it for one
            // factor per section name.
            safetyFactors.Read();

            // Open files for input & output
            string fileName = FileUtil.GetFullName(LoadCasePath, InputFileName);
            WriteToTextFile writeFat11 = new WriteToTextFile(fileName);
            // Failing to open the main result file ends the run; the dialog is only shown when
            // warnings are requested.
            if (writeFat11.OpenFileToWriteAlways() == null) 
            {
                if (warning) 
                {
                    MessageBox.Show("Cannot open " + fileName + " to write.", "File Error");
                }
                return false;
            }
            writeFat11.WriteLine(" 2 //File Data Format Version Number");
            writeFat11.WriteLine("// *** Annual Fatigue Damage (Rainflow Approach v2.1) ***");
            writeFat11.WriteLine("// Beginning Time: " + DateTime.Now.ToLocalTime().ToString());
            writeFat11.WriteLine("//Data units in Kip and Ft");
            writeFat11.WriteLine("//");
            writeFat11.WriteLine("// ** Process Fatigue Control Data in " + rfInp.InputFileName);
            rfInp.WriteComments(writeFat11);
            writeFat11.WriteLine("//");
            writeFat11.WriteLine("// ** Process Fatigue SN Data in " + snFile.InputFileName);
            snFile.WriteComments(writeFat11);
            writeFat11.WriteLine("//");
            writeFat11.WriteLine("// ** Process Fatigue SCF Data in " + scfFile.DataFileList.Count.ToString() + " files");
            scfFile.WriteComments(writeFat11);
            writeFat11.WriteLine("//");
            writeFat11.WriteLine("// ** Process Safety Factors Data in " + safetyFactors.InputFileName);
            safetyFactors.WriteComments(writeFat11);
            writeFat11.WriteLine("//");

            // write out data type
            // default (wave) data type written to indicate no sea state information in setion 2 of file Fatigue.11
            writeFat11.WriteLine(" 0 = data type (0 for no wave data provided)");

            writeFat11.WriteLine("// ** Fatigue Analysis Results for Annual Damage (Ratio of Failure) **");

            //delete old browse file
            fileName = FileUtil.GetFullName(LoadCasePath, "Rainflow.his");
            // The previous history file is removed on every run, so a run with Nelplot other than
            // 1 leaves no stale Rainflow.his behind.
            if (File.Exists(fileName)) 
            {
                File.Delete(fileName);
            }
            if (rfInp.Nelplot == 1) 
            {
                // Assigned to the shared field; process checks it for null to decide whether to
                // write stress histories and range tables.
                writeHis12 = new WriteToTextFile(fileName);
                if (writeHis12.OpenFileToWriteAlways() == null) 
                {
                    MessageBox.Show("Cannot open " + fileName + " to write.", "File Error");
                    return false;
                }
                writeHis12.WriteLine("//Element, Node, Offset");
                writeHis12.WriteLine("//1) Time(sec) Brace1_Stress_History(ksf) Br2 Br3 Br4 Chord1 Ch2 Ch3 Ch4");
                writeHis12.WriteLine("//2) Range # Brace1_Stress_Range(ksf) Br2 Br3 Br4 Chord1 Ch2 Ch3 Ch4");
            }

            bool ret = false;
            try 
            {
                // Any exception from process is shown in a dialog and swallowed, so Run then
                // returns false while the finally block still closes the files.
                ret = process(writeFat11, rfInp, snFile, scfFile, safetyFactors, warning);
            } 
            catch (Exception ex) 
            {
                MessageBox.Show(ex.Message + ex.StackTrace, "Error");
            } 
            finally 
            {
                // The ending time is written even after a failure, so a partial result file still
                // has a closing stamp.
                writeFat11.WriteLine("// Ending Time: " + DateTime.Now.ToLocalTime().ToString());
                writeFat11.CloseFileToWrite();
                // After a normal run process has already closed the history writer and set it to
                // null, so this only closes it when process stopped early.
                writeHis12?.CloseFileToWrite();
            }
            return ret;
        }

        public static float[] GetFatigueMemForces(float[] fa1, float[] fsi1, float[] fsi2, float[] fti, float[] fmi1, float[] fmi2,
            float[] faj, float[] fsj1, float[] fsj2, float[] ftj, float[] fmj1, float[] fmj2, int indexNo) 
        {
            return new float[] { fa1[indexNo], fmi1[indexNo], fmi2[indexNo], faj[indexNo], fmj1[indexNo], fmj2[indexNo] };
        }
        
        /// <summary>
        /// Collects SCF entries whose saib is negative, which marks them as time-varying, and
        /// returns how many it found. Entries are grouped per joint name in list order, and one
        /// CodeCheckJoint is built per joint. The returned count is the number of records per load
        /// step in the binary SCF file, so it must match what WriteTvScfFiles writes at each step.
        /// </summary>
        public static int SetTvScfMems(IList scfList, SortedList tvScfJointList, SortedList tvScfMemberList) 
        {
            int nnn = 0;
            foreach (ScfMem scfMem in scfList) 
            {
                // Entries with a non-negative saib keep their fixed SCF and are left out of both
                // lists.
                if (scfMem.Scf.saib >= 0) 
                {
                    continue;
                }
                ArrayList scfMems = (ArrayList)tvScfMemberList[scfMem.JointName];
                // Counted for every flagged entry, including later ones at a joint already seen,
                // so the total equals the sum of all per-joint list lengths.
                nnn++;
                if (scfMems == null) 
                {
                    scfMems = new ArrayList();
                    scfMems.Add(scfMem);
                    tvScfMemberList.Add(scfMem.JointName, scfMems);
                }
                else 
                {
                    scfMems.Add(scfMem);
                }
                if (!tvScfJointList.Contains((object)scfMem.JointName)) 
                {
                    // The joint is built once per joint name, the first time one of its entries is
                    // met.
                    DrNode node = (DrNode)DbNode.GetNode(scfMem.JointName);
                    CodeCheckJoint joint = (CodeCheckJoint)JointCodeCheckUtil.GetJoint(node, null, node.ChordName);
                    // A joint with no chord gets the default chord for the node before the
                    // override is set, so later classification has a chord to work from.
                    if (!joint.ChordNotNull()) 
                    {
                        string defaultChordNames = DbGenericMember.GetDefaultChordName(node.Name);
                        joint.SetChord(defaultChordNames);
                    }
                    joint.SetChordJointOverride();
                    tvScfJointList.Add(scfMem.JointName, joint);
                }
            }
            return nnn;
        }

        /// <summary>
        /// Writes the text header and the binary per-step SCF file for all time-varying entries,
        /// and fills tvScfList with section name to record index. Records at each step follow joint
        /// key order, then each joint's list order, matching the indices given here. Returns false
        /// only if the header file cannot be opened.
        /// </summary>
        public static bool WriteTvScfFiles(string lcFolderName, Int2D nsNumbers, SortedList tvScfJointList, SortedList tvScfMemberList, SortedList tvScfList, int lsRef, bool warning) 
        {
            string jcFile = lcFolderName + @"\Fatigue.ScfTvHeader";
            WriteToTextFile writeJs = new WriteToTextFile(jcFile);
            if (writeJs.OpenFileToWriteAlways() == null) 
            {
                return false;
            }

            HydroParameters hp = HydroParameters.GetLoadCaseHydroParameters();
            DfEditMacro sm = DbScreen.LoadCaseEditMacro;

            // X is the first absolute load step and Y the number of steps, both written to the
            // header for readers of the binary file.
            int endNs = nsNumbers.Y; // total number of steps
            writeJs.WriteLine(" 1 //= Version Number");
            writeJs.WriteLine(nsNumbers.X + " //= Starting Load Step Number");
            writeJs.WriteLine(endNs + " //= Number of Load Steps Considered");
            writeJs.WriteLine(tvScfJointList.Count + " //= Number of Nodes with TV");

            int indexNo = 0;
            foreach (string nodeName in tvScfJointList.GetKeyList()) 
            {
                ArrayList scfMemList = (ArrayList)tvScfMemberList[nodeName];
                foreach (ScfMem scfMem in scfMemList) 
                {
                    string scfSecName = scfMem.GetSectionName();
                    writeJs.WriteLine(scfSecName);
                    // SortedList.Add throws on a duplicate key, so two time-varying entries with
                    // the same section name stop the write.
                    tvScfList.Add(scfSecName, indexNo);
                    ++indexNo;
                }
            }
            writeJs.CloseFileToWrite();

            string ssFile = lcFolderName + @"\Fatigue.ScfTvValue";
            FileStream tvScfFS = new FileStream(ssFile, FileMode.Create);
            BinaryWriter tvScfBW = new BinaryWriter(tvScfFS);

            ProcessJointForces processJointForces = new ProcessJointForces();
            processJointForces.InitializeData();
            bool lsRefIsRead = false;
            SortedList jointForceList = new SortedList();
            string msg = "";
            // startNs runs from 1 to the step count; as0 turns it into an absolute step number,
            // e.g. X = 101 and startNs = 1 give step 101.
            for (int startNs = 1; startNs <= endNs; startNs++) 
            {
                int as0 = startNs + nsNumbers.X - 1;

                foreach (string nodeName in tvScfJointList.GetKeyList()) 
                {
                    CodeCheckJoint joint = (CodeCheckJoint)tvScfJointList[nodeName];
                    ArrayList braceImemNList = joint.GetBraceImems();
                    SortedList forces = processJointForces.GetForces(as0, braceImemNList);
                    // With a reference step, the forces at that step are subtracted so the SCFs
                    // follow the change from the reference state.
                    if (lsRef > 0) 
                    {
                        // Reference forces are read only during the first step's pass and cached
                        // per joint; lsRefIsRead is set after every joint has been visited once.
                        if (!lsRefIsRead) 
                        {
                            SortedList forces0 = processJointForces.GetForces(lsRef, braceImemNList);
                            jointForceList.Add(nodeName, forces0);
                        }
                        SortedList forces1 = (SortedList)jointForceList[nodeName];
                        ProcessJointForces.SubstratFrom(forces, forces1);
                    }

                    ArrayList scfMemList = (ArrayList)tvScfMemberList[nodeName];
                    foreach (ScfMem scfMem in scfMemList) 
                    {
                        CodeCheckBrace brace = joint.GetBrace(scfMem.nelemId);
                        // Braces without a fatigue check write the input SCF as a placeholder
                        // record, so the offsets of all later records at that step stay aligned.
                        if (brace.FatigueCheck == 0) 
                        {
                            scfMem.Scf.Write(tvScfBW);
                            continue;
                        }
                        // The joint is classified from this step's brace forces, so the SCF that
                        // follows can change from step to step.
                        joint.SetJointClassification(brace, 2, forces, as0, hp, sm, false, true);
                        StringBuilder report = new StringBuilder();
                        ScfMem bzScfMem = joint.GetScf(brace, nodeName, report);
                        if (warning && report.Length > 0) 
                        {
                            // Messages from the SCF calculation are gathered for all steps and
                            // shown together once the file is written.
                            msg += brace.Name + "-" + nodeName + ": " + report + Environment.NewLine;
                        }
                        // Each record is later read back at a fixed stride of 32 bytes, so every
                        // Scf written here must take that size.
                        bzScfMem.Scf.Write(tvScfBW);
                    }
                }
                lsRefIsRead = true;
            }

            if (msg.Length > 0) 
            {
                string note = ScfEfthymiou.GetReportTitle("//");
                TempFile.WriteAndView(msg, note);
            }
            // The writer is closed before the stream; process opens the file again for reading
            // after this returns true.
            tvScfBW.Close();
            tvScfFS.Close();

            return true;
        }
        /// <summary>
        /// Loads the per-step SCF into ZScf only for time-varying entries and only when the binary
        /// file is open; otherwise returns false and leaves ZScf untouched, so the fixed SCF stays
        /// in use.
        /// </summary>
        public static bool SetTvScf(ScfMem scfMem, Scf ZScf, SortedList tvScfList, int is0, int noOfTvMembers, int ifp, FileStream tvScfFS, BinaryReader tvScfBR) 
        {
            if (!(scfMem.Scf.saib < 0) || tvScfBR == null) 
            {
                return false;
            }

            string secName = scfMem.GetSectionName();
            SetTvScf(secName, ZScf, tvScfList, is0, noOfTvMembers, ifp, tvScfFS, tvScfBR);
            return true;
        }
        /// <summary>
        /// Reads the record of section secName at 1-based step is0. The offset is ((is0 − 1) ×
        /// noOfTvMembers + index) × 32 bytes; e.g. step 3 with 5 members per step and index 2 gives
        /// (2 × 5 + 2) × 32 = 384. A name missing from tvScfList throws on the unboxing cast.
        /// </summary>
        public static void SetTvScf(string secName, Scf ZScf, SortedList tvScfList, int is0, int noOfTvMembers, int ifp, FileStream tvScfFS, BinaryReader tvScfBR) 
        {
            int nn1 = (int)tvScfList[secName];
            long offsetIn = ((long)(is0 - 1) * noOfTvMembers + nn1) * 8 * 4;
            tvScfFS.Seek(offsetIn, SeekOrigin.Begin);
            ZScf.Read(tvScfBR);
            // On the second pass the 45 degree set is derived from a copy of the record just read,
            // just as process does for fixed SCFs.
            if (ifp != 1) 
            {
                ZScf.Set45deg(new Scf(ZScf));
            }
        }

        /// <summary>
        /// Clears all twelve force arrays over the half-open range [startsn, endsn); equal bounds
        /// clear nothing.
        /// </summary>
        public static void SetToZero(float[] fa1, float[] fsi1, float[] fsi2, float[] fti, float[] fmi1, float[] fmi2,
            float[] faj, float[] fsj1, float[] fsj2, float[] ftj, float[] fmj1, float[] fmj2, int startsn, int endsn) 
        {
            for (int i = startsn; i < endsn; i++) 
            {
                fa1[i] = 0.0f;
                fsi1[i] = 0.0f;
                fsi2[i] = 0.0f;
                fti[i] = 0.0f;
                fmi1[i] = 0.0f;
                fmi2[i] = 0.0f;
                faj[i] = 0.0f;
                fsj1[i] = 0.0f;
                fsj2[i] = 0.0f;
                ftj[i] = 0.0f;
                fmj1[i] = 0.0f;
                fmj2[i] = 0.0f;
            }
        }

        /// <summary>
        /// Runs the rainflow damage calculation for every SCF entry and writes its sixteen annual
        /// damage values to the result file. Force histories are loaded per element, optionally
        /// offset by a reference step, scaled, and resolved into eight hot spot stresses per step
        /// for each of two orientations. Each stress series is rainflow counted against the entry's
        /// SN curve, and damage per trace is scaled to a year.
        /// </summary>
        private bool process(WriteToTextFile writeFat11, RainflowInput rfInp, FatigueSnFile snFile, FatigueScfFile scfFile, 
            FatigueSafetyFactorFile safetyFactors, bool warning) 
        {
            // Values come back in the SCF list's key order; consecutive entries for the same
            // element share one force history load.
            IList sctList = scfFile.ScfList.GetValueList();
            //  Fatigue Rainflow data
            float[] tdat = new float[16];

            //  SN curve data
            double[] sad = new double[snFile.GetMaxCurveLength()];

            //  trace calculation  
            double dtrc = 0.0;
            // Returns the first step in X and the step count in Y, and sets dtrc to the time step
            // size.
            Int2D startEnd = CapView.Util.LoadCaseUtil.GetInitialStepAndTotalNumberForDynMacro(ref dtrc, LoadCasePath);
            if (startEnd.X < 0) 
            {
                throw new Exception("No valid Dynamic macro data are found in SSModel.ldf. No fatigue analysis is performed");
            }

            int nsdu = startEnd.Y;
            // Seconds per 365-day year divided by trace duration gives traces per year; e.g. 3600
            // steps of 0.5 s is 1800 s, so cpsy = 17520.
            double cpsy = 31536000.0 / (nsdu * dtrc);

            // mean load reference
            int lcref = rfInp.BaseLoadStep;
            // The reference step is compared against the step count, not the last absolute step.
            if (lcref > startEnd.Y) 
            {
                throw new Exception("Load Step number for mean load reference exceeds the maximum number of load steps (" + lcref + " > " + startEnd.Y + ")");
            }
            // A negative reference means the step just before the trace; with a trace starting at
            // step 1 this gives 0, and a reference of 0 turns the mean load subtraction off.
            if (lcref < 0) 
            {
                lcref = startEnd.X - 1;
            }
            if(lcref < 0)
            { 
                lcref = 0;
            }

            writeFat11.WriteLine("//");
            writeFat11.WriteLine("// Number of Steps in Trace = " + nsdu);
            writeFat11.WriteLine("// Time Step Size           = " + ObjectUtil.To10Chars(dtrc));
            writeFat11.WriteLine("//");

            writeFat11.WriteLine("//Elem End SN Theta  *************** Brace Side ***************  **************** Chord Side ***************  *************** Brace Side ***************  **************** Chord Side ***************");
            writeFat11.WriteLine("//SsID  ID  # (deg)    Point 1    Point 2    Point 3    Point 4    Point 1    Point 2    Point 3    Point 4     Point 5    Point 6    Point 7    Point 8    Point 5    Point 6    Point 7    Point 8  ");
            writeFat11.WriteLine("//");

            // member forces at the mean load reference step
            float[] fa11 = new float[1];
            float[] fsi11 = new float[1];
            float[] fsi21 = new float[1];
            float[] fti1 = new float[1];
            float[] fmi11 = new float[1];
            float[] fmi21 = new float[1];

            float[] faj1 = new float[1];
            float[] fsj11 = new float[1];
            float[] fsj21 = new float[1];
            float[] ftj1 = new float[1];
            float[] fmj11 = new float[1];
            float[] fmj21 = new float[1];

            // tss holds the six scaled force components per step; tszr holds the eight hot spot
            // stresses per step for the current pass.
            float[,] tss = new float[6, nsdu];
            float[,] tszr = new float[nsdu, 8];

            // new array for member force history
            float[] ipat = new float[nsdu + 1];
            float[] fai1 = new float[nsdu];
            float[] fsii1 = new float[nsdu];
            float[] fsii2 = new float[nsdu];
            float[] fti = new float[nsdu];
            float[] fmii1 = new float[nsdu];
            float[] fmii2 = new float[nsdu];
            float[] faj = new float[nsdu];
            float[] fsij1 = new float[nsdu];
            float[] fsij2 = new float[nsdu];
            float[] ftj = new float[nsdu];
            float[] fmij1 = new float[nsdu];
            float[] fmij2 = new float[nsdu];

            int indl = 0; // index for different joint side

            string lcName = FileUtil.GetLastPortionName(LoadCasePath);

            FileStream ssBF = null;
            BinaryReader ssBR = null;
            SortedList tvScfJointList = new SortedList();
            SortedList tvScfMemberList = new SortedList();
            // noOfTvMembers is the per-step record count used by SetTvScf to compute offsets.
            int noOfTvMembers = SetTvScfMems(sctList, tvScfJointList, tvScfMemberList);
            SortedList tvScfList = new SortedList();
            if (tvScfJointList.Count > 0) 
            {
                // The binary SCF file is only opened for reading when it was written; otherwise
                // ssBR stays null and every entry keeps its fixed SCF.
                if(WriteTvScfFiles(LoadCasePath, startEnd, tvScfJointList, tvScfMemberList, tvScfList, lcref, warning))
                {
                    ssBF = new FileStream(rfInp.FolderName + @"\Fatigue.ScfTvValue", FileMode.Open);
                    ssBR = new BinaryReader(ssBF);
                }
            }

            FrmStatusReport status = new FrmStatusReport("Perform Rainflow Analysis ....", sctList.Count, lcName);
            int preEID = -1;
            SortedList unsetNodeElementPropertySets = new SortedList();
            foreach (ScfMem scfMem in sctList) 
            {
                status.Next();

                // Force histories are reloaded only when the element id changes, so entries for
                // the same element must be adjacent in the list to avoid repeated loads.
                if (preEID != scfMem.nelemId) 
                {
                    int jsg = ((MemberGroup)DbGroup.GetGroup(scfMem.ElemName)).SequenceNumber;
                    // The arrays are cleared first, so an element with no saved force data is
                    // processed with zero forces.
                    SetToZero(fai1, fsii1, fsii2, fti, fmii1, fmii2, faj, fsij1, fsij2, ftj, fmij1, fmij2, 0, nsdu);

                    int stat = ToSeaStar.GetMemForceHistory(LoadCasePath, fai1, fsii1, fsii2, fti, fmii1, fmii2, faj, fsij1, fsij2, ftj, 
                        fmij1, fmij2, jsg, scfMem.nelemId, scfMem.ElemName, startEnd.X, nsdu);
                    preEID = scfMem.nelemId;
                    if (stat < 0) 
                    {
                        // Elements without saved forces are recorded once and listed together in a
                        // single message after the loop.
                        if (!unsetNodeElementPropertySets.Contains(scfMem.ElemName))
                        {
                            unsetNodeElementPropertySets.Add(scfMem.ElemName, null);
                        }
                    }

                    if (lcref > 0) 
                    {
                        SetToZero(fa11, fsi11, fsi21, fti1, fmi11, fmi21, faj1, fsj11, fsj21, ftj1, fmj11, fmj21, lcref, lcref);
                        stat = ToSeaStar.GetMemForceHistory(LoadCasePath, fa11, fsi11, fsi21, fti1, fmi11, fmi21, faj1, fsj11, fsj21, ftj1, 
                            fmj11, fmj21, jsg, scfMem.nelemId, scfMem.ElemName, lcref, 1);
                        if (stat < 0) 
                        {
                            if (!unsetNodeElementPropertySets.Contains(scfMem.ElemName))
                            {
                                unsetNodeElementPropertySets.Add(scfMem.ElemName, null);
                            }
                        }

                        // Removes the reference step forces from every step, so stresses are
                        // measured relative to that state.
                        for (int ii = 0; ii < nsdu; ii++) 
                        {
                            fai1[ii] -= fa11[0];
                            fsii1[ii] -= fsi11[0];
                            fsii2[ii] -= fsi21[0];
                            fti[ii] -= fti1[0];
                            fmii1[ii] -= fmi11[0];
                            fmii2[ii] -= fmi21[0];

                            faj[ii] -= faj1[0];
                            fsij1[ii] -= fsj11[0];
                            fsij2[ii] -= fsj21[0];
                            ftj[ii] -= ftj1[0];
                            fmij1[ii] -= fmj11[0];
                            fmij2[ii] -= fmj21[0];
                        }
                    }
                }

                indl = 0;
                // Any end code other than 'I' is treated as the J end.
                if (scfMem.End == 'I') 
                {
                    indl = 1;
                }

                //Start bz for this SCF
                // Get member forces for I-end and J-end
                for (int i = 0; i < nsdu; i++) 
                {
                    // Forces are scaled by Scalehis as they are copied into tss.
                    float[] forces = GetFatigueMemForces(fai1, fsii1, fsii2, fti, fmii1, fmii2, faj, fsij1, fsij2, ftj, fmij1, fmij2, i);
                    for (int j = 0; j < 6; j++) 
                    {
                        tss[j, i] = (float)(forces[j] * rfInp.Scalehis);
                    }
                }

                // SnCurve is a 1-based curve number; sad receives the log stress values of the
                // curve's segments.
                FatigueSnCurve snc = (FatigueSnCurve)snFile.Curves[scfMem.SnCurve - 1];
                double sendlg = snc.SendLog;
                int ncl = snc.Sa.Length;
                for (int i = 0; i < ncl; i++) 
                {
                    sad[i] = snc.SaLog[i];   // read "as"
                }

                double thkki = 1.0;
                // Thickness correction applies only when the curve defines one. The curve is
                // shifted only for members thicker than the reference; e.g. th = 1.5 with Thicref
                // = 1.0 gives 1.5 and adjusts both sendlg and sad.
                if (snc.Nthick != 0) 
                {
                    // thickness correction
                    thkki = scfMem.th / snc.Thicref;   // initialize thick correction factor for stress
                    if (thkki > 1.0) 
                    {
                        double thkkiend = FatigueSnCurve.GetThicknessCorrectionForSNCurve(thkki, snc.Nthick);
                        sendlg = Math.Log(snc.Send * thkkiend);
                        for (int i = 0; i < ncl; i++) 
                        {
                            sad[i] = Math.Log(snc.Sa[i] * thkkiend);  // as on the SN curve
                        }    
                    }
                }

                //thickness correction
                if(thkki != 1)
                {
                    thkki = FatigueSnCurve.GetThicknessCorrectionForStress(thkki, snc.Nthick);
                }

                float saffi = safetyFactors.GetSafetyFactor(scfMem.GetSectionName());
                if (writeHis12 != null) 
                {
                    writeHis12.WriteLine("//Stress output include the effects of safety Factor (" + saffi +
                        ") and Thickness correction factor (" + thkki + ").");
                }
                // The thickness factor is folded into the safety factor so one multiplication per
                // stress point applies both.
                saffi *= (float)thkki;

                // Tube section properties from outer diameter D and wall t: area pi/4 × (D² − d²)
                // and section modulus pi × (D⁴ − d⁴) / (32 D). E.g. D = 2, t = 0.1 gives d = 1.8
                // and area ≈ 0.597.
                double ddi = scfMem.od - 2.0 * scfMem.th;
                double srraai = ddi * ddi;
                double sdd = scfMem.od * scfMem.od;
                double apraai = PI4 * (sdd - srraai);
                double tpraai = Math.PI * (sdd * sdd - srraai * srraai) / (32.0 * scfMem.od);
                float si = 1.0f;
                float sj = 1.0f;
                float sk = -1.0f;
                int jjj = 3;
                int kkk = 4;
                int lll = 5;
                if (indl == 1) 
                {
                    si = -1.0f;
                    sj = -1.0f;
                    sk = 1.0f;
                    jjj = 0;
                    kkk = 1;
                    lll = 2;
                }

                // Pass 1 uses the SCFs at the given angle and fills tdat[0..7]; pass 2 uses the 45
                // degree SCFs at angle + 45 and fills tdat[8..15].
                for (int lfl = 1; lfl <= 2; lfl++) 
                {
                    int ists = 0;  //index  of output tdat () for Section 45 results
                    Scf csi = new Scf(scfMem.Scf);
                    double thtai = scfMem.Scf.ThetaSCF;
                    if (lfl != 1) 
                    {
                        ists = 8;
                        csi.Set45deg(scfMem.Scf);
                        thtai = scfMem.Scf.ThetaSCF + 45;
                    }
                    // The second bending stress is taken on the axis 90 degrees from the SCF
                    // angle.
                    double thetm = thtai + 90.0;
                    thtai *= PI180;
                    thetm *= PI180;
                    double cost = Math.Cos(thtai);
                    double sint = Math.Sin(thtai);
                    double costm = Math.Cos(thetm);
                    double sintm = Math.Sin(thetm);
                    for (int is1 = 1; is1 <= nsdu; is1++) 
                    {
                        int is0 = is1 - 1;
                        // For time-varying entries csi is replaced by the record of this step, so
                        // the fixed SCF prepared above is only used otherwise.
                        SetTvScf(scfMem, csi, tvScfList, is1, noOfTvMembers, lfl, ssBF, ssBR);
                        double ztsti = tss[jjj, is0] / apraai;
                        double ztmoi
                            = (cost * tss[kkk, is0]
                            - sint * tss[lll, is0]) / tpraai;
                        double ztmii
                            = (-costm * tss[kkk, is0]
                            + sintm * tss[lll, is0]) / tpraai;

                        double saat = si * ztsti;
                        double sbbi = sj * ztmoi;
                        double sccii = sk * ztmii;

                        // Columns 0 to 3 are brace side points and 4 to 7 chord side points.
                        // Points 1 and 3 differ only in the sign of the sccii term, and points 2
                        // and 4 in the sign of the sbbi term.
                        tszr[is0, 0] = (float)(saat * csi.saib - sccii * csi.sbib);
                        tszr[is0, 4] = (float)(saat * csi.saic - sccii * csi.sbic);

                        tszr[is0, 1] = (float)(saat * csi.saob + sbbi * csi.sbob);
                        tszr[is0, 5] = (float)(saat * csi.saoc + sbbi * csi.sboc);

                        tszr[is0, 2] = (float)(saat * csi.saib + sccii * csi.sbib);
                        tszr[is0, 6] = (float)(saat * csi.saic + sccii * csi.sbic);

                        tszr[is0, 3] = (float)(saat * csi.saob - sbbi * csi.sbob);
                        tszr[is0, 7] = (float)(saat * csi.saoc - sbbi * csi.sboc);

                        //add Safty factor to stress history
                        if (saffi != 1.0d) 
                        {
                            for (int j = 0; j < 8; j++) 
                            {
                                tszr[is0, j] *= saffi;
                            }
                        }
                    }

                    // print stress for Load Step
                    if (writeHis12 != null) 
                    {
                        if (lfl == 1) 
                        {
                            writeHis12.WriteLine("//Element, Node, Offset, 1) Stress_History_Time Br1 Br2 Br3 Br4 Ch1 Ch2 Ch3 Ch4");
                        } 
                        else 
                        {
                            writeHis12.WriteLine("//Element, Node, Offset, 1) Stress_History_Time Br5 Br6 Br7 Br8 Ch5 Ch6 Ch7 Ch8");
                        }
                        writeHis12.Write("{0, 10:G}", scfMem.nelemId);
                        writeHis12.Write("{0, 10:G}", scfMem.nodeId);
                        writeHis12.WriteLine("{0, 10:G}", lfl);
                        for (int ii = 0; ii < nsdu; ii++) 
                        {
                            // The time column is the end of each step, so the first row shows
                            // dtrc.
                            writeHis12.Write(ObjectUtil.To10Chars(ii * dtrc + dtrc));
                            for (int j = 0; j < 8; j++) 
                            {
                                writeHis12.Write(" " + ObjectUtil.To10Chars((double)tszr[ii, j]));
                            }
                            writeHis12.WriteLine("");
                        }
                    }

                    //special stress examination
                    ArrayList stress45History = null;
                    // Range lists are only collected when the history file is written, since
                    // nothing else reads them.
                    if (writeHis12 != null) 
                    {
                        stress45History = new ArrayList();
                    }
                    // find stress Range Counts
                    double CumulativeDamage = 0.0;
                    for (int ii = 0; ii < 8; ii++) 
                    {
                        ArrayList stressRang = null;
                        if (stress45History != null) 
                        {
                            stressRang = new ArrayList();
                        }
                        // Damage for one trace at point ii; multiplying by cpsy converts it to
                        // annual damage.
                        CumulativeDamage = rain(sendlg, sad, snc.CaLog, snc.Slopea, nsdu, tszr, ii, ipat, stressRang);
                        tdat[ii + ists] = (float)(CumulativeDamage * cpsy);
                        if (stress45History != null) 
                        {
                            stress45History.Add(stressRang);
                        }
                    }

                    // print out stress range for high (If Load Step >1)    
                    if (writeHis12 != null) 
                    {
                        if (lfl == 1) 
                        {
                            writeHis12.WriteLine("//Element, Node, Offset, 2) Stress_range_number Br1 Br2 Br3 Br4 Ch1 Ch2 Ch3 Ch4 ");
                        } 
                        else 
                        {
                            writeHis12.WriteLine("//Element, Node, Offset, 2) Stress_range_number Br5 Br6 Br7 Br8 Ch5 Ch6 Ch7 Ch8 ");
                        }
                        writeHis12.Write("{0, 10:G}", scfMem.nelemId);
                        writeHis12.Write("{0, 10:G}", scfMem.nodeId);
                        writeHis12.WriteLine("{0, 10:G}", lfl);
                        int sizeAll = 0;
                        int[] sizes = new int[8];
                        for (int i = 0; i < 8; i++) 
                        {
                            ArrayList sarry = (ArrayList)stress45History[i];
                            sizes[i] = sarry.Count;
                            if (sizeAll < sizes[i]) 
                            {
                                sizeAll = sizes[i];
                            }
                        }
                        // Rows run to the longest range list; shorter lists are padded with 0.0,
                        // e.g. lists of 5 and 3 ranges give 5 rows with the last two zero for the
                        // shorter one.
                        for (int i = 0; i < sizeAll; i++) 
                        {
                            writeHis12.Write(ObjectUtil.To10Chars((double)i));
                            for (int j = 0; j < 8; j++) 
                            {
                                ArrayList sarry = (ArrayList)stress45History[j];
                                if (sizes[j] > i) 
                                {
                                    writeHis12.Write(" " + ObjectUtil.To10Chars((double)((float)sarry[i])));
                                } 
                                else 
                                {
                                    writeHis12.Write(" " + ObjectUtil.To10Chars(0.0));
                                }
                            }
                            writeHis12.WriteLine("");
                        }
                        writeHis12.Write("      H1/3");
                        for (int i = 0; i < 8; i++) 
                        {
                            // The closing H1/3 row averages the top third of each point's ranges.
                            double avg = VectorUtil.GetAverageFromTopOneThirdItems((ArrayList)stress45History[i]);
                            writeHis12.Write(" " + ObjectUtil.To10Chars(avg));
                        }
                        writeHis12.WriteLine("");
                    }
                }   //End of bz for this sct

                // Written after both passes, so all sixteen values in tdat belong to this entry.
                Write(writeFat11, scfMem, tdat);
            }
            // One message lists every element whose forces could not be read, instead of one per
            // entry.
            if (unsetNodeElementPropertySets.Count > 0)
            {
                MessageUtil.BadData("For the load case of " + lcName + ", the member force data for the following elements are not saved while SCF data are provided: " +
                    StringUtil.GetNameListString(unsetNodeElementPropertySets.GetKeyList(), ", "));
            }

            status.Exit();

            // Set to null after closing so Run's finally block does not close the writer a second
            // time.
            if (writeHis12 != null) 
            {
                writeHis12.CloseFileToWrite();
                writeHis12 = null;
            }
            if (ssBR != null) 
            {
                ssBR.Close();
            }
            if (ssBF != null) 
            {
                ssBF.Close();
            }

            return true;
        }

        #endregion
    }
}
