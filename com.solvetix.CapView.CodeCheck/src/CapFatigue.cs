/*
 * Computes annual spectral fatigue damage at brace and chord hot spots for one load case and
 * writes it, with an echo of every input source, to CapFatigue.fat in the load case folder. Run
 * reads the control data first, then loads SN curves, SCF entries and member end envelope forces
 * through ReadInputData, and stops with a commented reason if any of them is missing.
 * computeConcentratedStress turns each entry's end force ranges into eight factored hot spot
 * stress ranges at two angles and writes them to a stress file. Run reads that file back so that
 * GetFatigueLife can turn each range into annual damage through the SN lookup in rain. The fields
 * filled by ReadInputData are shared by later calls, so GetConvertedFatigueLife and the instance
 * GetFatigueLife work only after it has run.
 */
namespace com.solvetix.CapView.CodeCheck {
    using System;
    using System.Collections;
    using System.IO;
    using System.Windows.Forms;
    using com.solvetix.CapView.DB.Objects;
    using com.solvetix.CapView.Objects;
    using com.solvetix.CapView.Util;
    using com.solvetix.Objects;
    using com.solvetix.UtilG;

    public class CapFatigue : FatigueAnalysisBase {
        /// <summary>
        /// Name of the result file; Run combines it with the load case path and opens it with
        /// OpenFileToWriteAlways on every run.
        /// </summary>
        public static string InputFileName = "CapFatigue.fat";
        // read the input files
        private CapFatigueInput cfInp;
        private FatigueSnFile snFile;
        /// <summary>
        /// The value order of ScfList drives every per-entry loop, and it fixes the row order of
        /// the damage results.
        /// </summary>
        public FatigueScfFile scfFile;
        private MemberEndEnvelopeForces envelopeForces;

        public CapFatigue(string loadCasePath)
            : base(loadCasePath) {
        }
        /// <summary>
        /// Loads the three data sources in order and returns 0, or the code of the first one that
        /// fails: 1 for SN curves, 2 for SCF data (a negative count from ReadAndClose), 3 for
        /// envelope forces. Run turns these codes into comment lines. The SCF read is limited to
        /// the node names DbNode returns for fatigue, and SetId runs only after a successful read.
        /// </summary>
        public int ReadInputData(bool warning) {
            snFile = new FatigueSnFile();
            if (!snFile.ReadAndClose(warning)) {
                return 1;
            }
            scfFile = new FatigueScfFile(LoadCasePath);
            ArrayList nodeNames = DbNode.GetFatigueNodeNames();
            if (scfFile.ReadAndClose(nodeNames) < 0) {
                return 2;
            }
            scfFile.SetId();
            // headerOnly is passed as true on this path.
            return ReadStressDataOnly(warning, true);
        }
        /// <summary>
        /// Reads the envelope force file again. If that file has no wave period, a nonzero Period
        /// from the control data is stored in WavePeriodInput instead, and a zero Period leaves it
        /// at zero.
        /// </summary>
        public int ReadStressDataOnly(bool warning, bool headerOnly) {
            envelopeForces = new MemberEndEnvelopeForces(LoadCasePath);
            if (!envelopeForces.ReadAndClose(warning, headerOnly)) {
                return 3;
            }
            if (envelopeForces.WavePeriodInput == 0 && cfInp.Period != 0) {
                envelopeForces.WavePeriodInput = cfInp.Period;
            }
            return 0;
        }

        public void CleanupMemory() {
            if (envelopeForces != null) {
                envelopeForces.CleanupMemory();
            }
        }

        /// <summary>
        /// With a writer, the message goes to the writer and no dialog is shown. Without one, it
        /// appears in a dialog only when warning is true, and with neither it is dropped.
        /// </summary>
        public static void SendMessage(bool warning, StreamWriter output, string message) {
            if (output != null) {
                output.WriteLine(message);
            } else if (warning) {
                MessageBox.Show(message, "File Error");
            }
        }

        /// <summary>
        /// Returns true only when damages were computed and written. Every other path returns
        /// false, and the result file is closed before returning, through the finally block once
        /// the try is reached.
        /// </summary>
        public bool Run(bool warning, StreamWriter output) {
            string inpFileName = FileUtil.GetFullName(LoadCasePath, InputFileName);
            WriteToTextFile writeSCF = new WriteToTextFile(inpFileName);
            if (writeSCF.OpenFileToWriteAlways() == null) {
                SendMessage(warning, output, "Cannot open " + inpFileName + " to write.");
                return false;
            }
            // The version line comes first, ahead of all the comment lines.
            writeSCF.WriteLine(" 2 //File Data Format Version Number");
            writeSCF.WriteLine(
                "// *** Annual Fatigue Damage (Spectral Approach v1.1) ***");
            writeSCF.WriteLine("// Date: " + DateTime.Now.ToLocalTime().ToString());
            writeSCF.WriteLine(
                "// Stresses are calculated from member force envelope file");
            writeSCF.WriteLine("//");
            // get control data
            cfInp = new CapFatigueInput(LoadCasePath);
            // When the control file is absent or cannot be parsed, the current field values are
            // written out so that a control file exists. With no file at all these are the
            // defaults: Period 0, Scalehis 1, BaseLoadStep -1.
            if (!cfInp.ReadAndClose()) {
                cfInp.WriteInput(); // only program generated input allowed.
            }
            // read member forces to calculated
            int errCode = ReadInputData(warning);
            if (errCode != 0) {
                // A reason line is written only when warning is true. In every case the partial
                // file is closed and false is returned.
                if (warning) {
                    if (errCode == 1) {
                        writeSCF.WriteLine("// No SN curve data are found.");
                    } else if (errCode == 2) {
                        writeSCF.WriteLine("// No SCF data are found.");
                    } else if (errCode == 3) {
                        writeSCF.WriteLine(
                            "// No member envelope forces are found. Make sure to use SeaStar V4.01 or a later version.");
                    }
                }
                writeSCF.CloseFileToWrite();
                return false;
            }
            // get the safety factors, if any
            FatigueSafetyFactorFile safetyFactorsMatControl =
                new FatigueSafetyFactorFile(LoadCasePath);
            safetyFactorsMatControl.Read();
            // output messages
            writeSCF.WriteLine("// ** Process Member Envelope Forces in "
                               + envelopeForces.GetFileName());
            writeSCF.WriteLine("//");
            writeSCF.WriteLine("// ** Process Fatigue Control Data in "
                               + cfInp.InputFileName);
            cfInp.WriteComments(writeSCF);
            writeSCF.WriteLine("//");
            writeSCF.WriteLine("// ** Process Fatigue SN Data in "
                               + snFile.InputFileName);
            snFile.WriteComments(writeSCF);
            writeSCF.WriteLine("//");
            writeSCF.WriteLine("// ** Process Fatigue SCF Data in "
                                + scfFile.DataFileList.Count + " files");
            scfFile.WriteComments(writeSCF);
            writeSCF.WriteLine("//");
            writeSCF.WriteLine("// ** Process Safety Factors Data in "
                               + safetyFactorsMatControl.InputFileName);
            safetyFactorsMatControl.WriteComments(writeSCF);
            // Stays false unless every step inside the try succeeds.
            bool retFlag = false;
            try {
                // Writes the stress file. It returns false if the file cannot be opened, if an SCF
                // has a negative saib or if the user cancels.
                if (computeConcentratedStress(snFile, scfFile,
                                              safetyFactorsMatControl, envelopeForces)) {
                    // read stesses in this class again
                    FileFatigueStress fatStresses =
                        new FileFatigueStress(LoadCasePath);
                    // The stresses are read back from disk so that the damage step uses exactly
                    // the records just written, in their written order.
                    if (!fatStresses.CheckReadAndClose()) {
                        if (output == null) {
                            MessageBox.Show("Cannot open " + fatStresses.InputFileName +
                                            " to read.", "File Error");
                        }

                        retFlag = false;
                    } else {
                        // compute the life for each joint
                        IList scfConvList = scfFile.ScfList.GetValueList();
                        // One row of 16 damages per SCF entry, in scfConvList order; Write pairs
                        // rows with entries by index.
                        float[,] fatLives = GetFatigueLife(snFile,
                                                           scfConvList,
                                                           envelopeForces.GetDataList(),
                                                           cfInp.Scalehis,
                                                           LoadCasePath,
                                                           fatStresses);
                        // Null means a null SCF entry or an SN curve error, and a dialog has
                        // already been shown; retFlag stays false.
                        if (fatLives != null) {
                            // output
                            writeSCF.WriteLine("//");
                            writeSCF.WriteLine("// Other Data");
                            writeSCF.WriteLine(" 1 = data type (1 for regular wave data)");
                            writeSCF.WriteLine("// WavePeriod WaveHeight(ft) WaveDirAngleInDeg ForceScaleFactor");
                            // Scalehis is recorded here in the ForceScaleFactor column.
                            writeSCF.WriteLine(ObjectUtil.ToDisplayString(envelopeForces.GetPeriod()) + " " +
                                               ObjectUtil.ToDisplayString(envelopeForces.WaveHeight) + " " +
                                               ObjectUtil.ToDisplayString(envelopeForces.WaveDirInDeg) + " " +
                                               ObjectUtil.ToDisplayString(cfInp.Scalehis));
                            writeSCF.WriteLine("//");
                            writeSCF.WriteLine(
                                "// ** Fatigue Analysis Results for Annual Damage (Ratio of Failure) **");
                            Write(writeSCF, scfConvList, fatLives);
                            retFlag = true;
                        }
                    }
                }
            } catch (Exception except) {
                // The exception is shown only when there is no writer; either way Run returns
                // false.
                if (output == null) {
                    MessageBox.Show(except.Message, "Error");
                }
            } finally {
                writeSCF.CloseFileToWrite();
            }
            return retFlag;
        }

        /// <summary>
        /// Writes the stress file that GetFatigueLifeSingleSep later reads. It holds a wave header,
        /// then two records for each SCF entry that has envelope forces: one at ThetaSCF and one 45
        /// degrees further on. Each record holds the largest factored hot spot stress range at
        /// eight spots over a set of sampled phases. Entries without forces get only a warning
        /// comment line. Returns true after every entry has been processed.
        /// </summary>
        private bool computeConcentratedStress(FatigueSnFile snFile,
                                               FatigueScfFile scfFile,
                                               FatigueSafetyFactorFile safetyFactors,
                                               MemberEndEnvelopeForces envelopeForces) {
            IList scfList = scfFile.ScfList.GetValueList();
            // write back converted SCF
            FileFatigueStress writeBackFile = new FileFatigueStress(LoadCasePath);
            if (!writeBackFile.OpenFileToWriteAlways()) {
                MessageBox.Show("Cannot open " + writeBackFile.InputFileName +
                                " to write.", "File Error");
                return false;
            }
            SortedList envelopeMemberForcesList = envelopeForces.GetDataList();
            double period = envelopeForces.GetPeriod();
            int scfCnt = scfList.Count;
            writeBackFile.WriteLine("//");
            writeBackFile.WriteLine(
                "// WavePeriod(sec) WaveHeight(ft) WaveDirAngleInDeg");
            writeBackFile.WriteLine(ObjectUtil.ToDisplayString(envelopeForces.GetPeriod()) + " "
                                    + ObjectUtil.ToDisplayString(envelopeForces.WaveHeight) + " "
                                    + ObjectUtil.ToDisplayString(envelopeForces.WaveDirInDeg));
            writeBackFile.WriteLine("//");
            writeBackFile.WriteLine(
                "// Stress Ranges of Interest (Factored by SCFs but not by Scale History factor) (Become transfer funciton if divided by Wave Height");
            writeBackFile.WriteLine(
                "// MemberId NodeId Angle BraceStress1 ChordStress1 BraceStress2 ChordStress2 BraceStress3 ChordStress3 BraceStress4 ChordStress4");
            writeBackFile.WriteLine("//");
            // Index layout: 0-3 are brace spots (saib/sbib and saob/sbob factors), 4-7 are the
            // matching chord spots (saic/sbic and saoc/sboc).
            double[] maxStress = new double[8];
            double[] hotStress = new double[8];
            // Radians per second for the wave, 2π/T; for T = 10 s it is about 0.628. It stays 0
            // when the period is not positive, and the phase sampling below is then skipped.
            double twoPi = 0;
            if (period > 0) {
                twoPi = 2.0 * Math.PI / period;
            }
            // Set to false after a Yes answer, so that later entries with missing forces get only
            // the comment line and no dialog.
            bool sendWarning = true;
            ArrayList sampList = new ArrayList();
            int status = 0; // 0: not found, 1 : end = "i", 2: end = "j"
            ScfMem scfMem = null;
            // call the scf for each element to calc. the stress
            FrmStatusReport scfReport = new FrmStatusReport("Perform Fatigue Stress Calculations ....",
                                                            scfCnt);
            for (int memCnt = 0; memCnt < scfCnt; memCnt++) {
                scfReport.Next();
                scfMem = (ScfMem)scfList[memCnt];
                // A negative saib aborts the whole calculation after closing the status report.
                if (scfMem.Scf.saib < 0) {
                    MessageBox.Show(
                        "Spectral Fatigue analysis cannot consider the time-varying SCF option. No negative SCF can be specified in the SCF data file.");
                    scfReport.Exit();
                    return false;
                }
                // The element id lookup gives null when there is no envelope entry, and the status
                // then stays 0.
                FatForces cellMemberForce = (FatForces)envelopeMemberForcesList[scfMem.nelemId];
                status = 0;
                if (cellMemberForce != null) {
                    // Any End other than 'I' is treated as the J end.
                    if (scfMem.End == 'I') {
                        status = 1;
                    } else {
                        status = 2;
                    }
                }
                if (status == 0) {
                    string str = "Warning! Cannot find member envelope forces for member "
                                 + scfMem.ElemName + " at Joint " + scfMem.JointName;
                    writeBackFile.WriteLine("// " + str);
                    if (sendWarning) {
                        // Yes suppresses later dialogs, No keeps them, and both continue; Cancel
                        // closes the file and returns false. If the analysis continues, this entry
                        // writes no stress records.
                        DialogResult dialog = MessageUtil.ConfirmationCancel(str
                                                                             + "\r\nDo you want to continue the analysis and suppress the warning?\r\nClick No to continue the analysis with warning.\r\nClick Cancel to abort the analysis.");
                        if (dialog.Equals(DialogResult.Yes)) {
                            sendWarning = false; // suppress warning. skip this number
                        } else if (dialog.Equals(DialogResult.Cancel)) {
                            scfReport.Exit();
                            writeBackFile.CloseFileToWrite();
                            return false;
                        }
                    }
                } else {
                    // find SN curve
                    FatigueSnCurve curve =
                        (FatigueSnCurve)snFile.Curves[scfMem.SnCurve - 1];
                    double ctf = 1.0;
                    // The thickness correction applies only when Nthick is nonzero and the member
                    // is thicker than the reference: th 2 with Thicref 1 passes a ratio of 2. ctf
                    // is folded into the safety factor, so it scales every hot spot stress.
                    if (curve.Nthick != 0) {
                        double th = scfMem.th / curve.Thicref;
                        if (th > 1.0) {
                            ctf = FatigueSnCurve.GetThicknessCorrectionForStress(th,
                                                                                 curve
                                                                                .Nthick);
                        }
                    }
                    float fatSafetyFact =
                        safetyFactors.GetSafetyFactor(scfMem.GetSectionName());
                    fatSafetyFact *= (float)ctf;
                    // calculate the area and moment of endcap
                    double inDia = scfMem.od - 2.0 * scfMem.th;
                    double PCA = 0.7853981633974483 * (scfMem.od * scfMem.od
                                                       -
                                                       inDia * inDia);
                    // BCA is the elastic section modulus π(od⁴−id⁴)/(32·od); for the same tube it
                    // is π·15/64 ≈ 0.736.
                    double BCA = Math.PI *
                                 (Math.Pow(scfMem.od, 4.0) -
                                  Math
                                 .Pow((scfMem.od
                                       -
                                       2.0 * scfMem.th), 4.0)) /
                                 (32.0 * scfMem.od);
                    // loop for 2 scf sioting angles such as 90 and 45
                    for (int scfCalcAngleCnt = 1;
                         scfCalcAngleCnt <= 2;
                         scfCalcAngleCnt++) {
                        // A new Scf per pass, so that Set45deg changes only this object and not
                        // scfMem.Scf.
                        Scf scfMemLocal = new Scf(scfMem.Scf);
                        double theta = scfMem.Scf.ThetaSCF;
                        // to get more data points
                        if (scfCalcAngleCnt != 1) {
                            scfMemLocal.Set45deg(scfMem.Scf);
                            theta = scfMem.Scf.ThetaSCF + 45.0;
                        }
                        // angle, in degrees, is the value written to the record. extraOut lies 90
                        // degrees further on and supplies the second pair of bending components;
                        // both are then converted to radians.
                        double angle = theta;
                        double extraOut = angle + 90.0;
                        theta = theta * (Math.PI / 180.0);
                        extraOut = extraOut * Math.PI / 180.0;
                        double PI = 0.0;
                        double M22I = 0.0;
                        double M33I = 0.0;
                        double[] PM33MT = new double[3];
                        // Each range is max minus min over the area or section modulus, except the
                        // M33 range, which is min minus max. For example, PIMax 30, PIMin −10 and
                        // PCA 2 give PI 20. PM33MT holds the times of the axial, M22 and M33
                        // maxima. A zero moment range falls back to the axial time, so its phase
                        // lag becomes zero.
                        if (status == 1) {
                            // node i :: i-end intersection
                            PI = (cellMemberForce.PIMax -
                                  cellMemberForce.PIMin) /
                                 PCA;
                            M22I = (cellMemberForce.M22IMax -
                                    cellMemberForce.M22IMin) / BCA;
                            M33I = (cellMemberForce.M33IMin -
                                    cellMemberForce.M33IMax) / BCA;
                            PM33MT[0] = cellMemberForce.PIMaxT;
                            if (Math.Abs(M22I) == 0.0) {
                                PM33MT[1] = cellMemberForce.PIMaxT;
                            } else {
                                PM33MT[1] = cellMemberForce.M22IMaxT;
                            }

                            if (Math.Abs(M33I) == 0.0) {
                                PM33MT[2] = cellMemberForce.PIMaxT;
                            } else {
                                PM33MT[2] = cellMemberForce.M33IMaxT;
                            }
                        } else {
                            // ( status == 2 ) node j :: j-end intersection
                            PI = (cellMemberForce.PJMax -
                                  cellMemberForce.PJMin) /
                                 PCA;
                            M22I = (cellMemberForce.M22JMax -
                                    cellMemberForce.M22JMin) / BCA;
                            M33I = (cellMemberForce.M33JMin -
                                    cellMemberForce.M33JMax) / BCA;
                            PM33MT[0] = cellMemberForce.PJMaxT;
                            if (Math.Abs(M22I) == 0.0) {
                                PM33MT[1] = cellMemberForce.PJMaxT;
                            } else {
                                PM33MT[1] = cellMemberForce.M22JMaxT;
                            }

                            if (Math.Abs(M33I) == 0.0) {
                                PM33MT[2] = cellMemberForce.PJMaxT;
                            } else {
                                PM33MT[2] = cellMemberForce.M33JMaxT;
                            }
                        }
                        // add additional spots based on the load case period : the response may depend on period.
                        sampList.Clear();
                        sampList.Add(0.0);
                        double imember = 0.0;
                        double jmember = 0.0;
                        if (period > 0.0) {
                            // Phase lag of M22 behind axial: IEEERemainder wraps the time
                            // difference into [−T/2, T/2], and twoPi turns it into radians. With T
                            // 10, a difference of 2 gives 0.4π ≈ 1.257, and a difference of 8
                            // wraps to −2, giving −1.257.
                            imember = Math
                                .IEEERemainder(PM33MT[0] - PM33MT[1], period)
                                      *
                                      twoPi;
                            if (imember != 0) {
                                sampList.Add(-imember);
                            }

                            jmember = Math
                                .IEEERemainder(PM33MT[0] - PM33MT[2], period)
                                      *
                                      twoPi;
                            // Added only when nonzero and different from imember, so that no phase
                            // is sampled twice.
                            if ((jmember != 0) && (jmember != imember)) {
                                sampList.Add(-jmember);
                            }

                            // Picks the component with the largest absolute range, with ties
                            // keeping the earlier one. maxAt is the phase of its peak: 0 for
                            // axial, −imember for M22 or −jmember for M33.
                            double maxMemberStr = Math.Abs(PI);
                            double maxAt = 0.0;
                            if (Math.Abs(M22I) > maxMemberStr) {
                                maxMemberStr = Math.Abs(M22I);
                                maxAt = -imember;
                            }

                            if (Math.Abs(M33I) > maxMemberStr) {
                                maxMemberStr = Math.Abs(M33I);
                                maxAt = -jmember;
                            }

                            // Adds ten phases maxAt + kπ/10 for k = 1..10, covering half a cycle
                            // after that peak. Contains compares exact doubles, so only exact
                            // repeats are skipped.
                            int NUM_SAMP = 10;
                            double NUM_ANG = Math.PI / NUM_SAMP;
                            for (int i = 0; i < NUM_SAMP; i++) {
                                maxAt += NUM_ANG;
                                // for hot spot stress at bending max location, add more data points
                                if (!sampList.Contains(maxAt)) {
                                    sampList.Add(maxAt);
                                }
                            }
                        }
                        // M22 is resolved with the cosine and M33 with the sine of the angle, at
                        // theta and again at extraOut.
                        double SIGMAT = Math.Cos(theta) * M22I;
                        double SIGMAS = Math.Sin(theta) * M33I;
                        double SIGMATXTRA = Math.Cos(extraOut) * M22I;
                        double SIGMASXTRA = Math.Sin(extraOut) * M33I;
                        // find the maximum SCF stress
                        for (int jj = 0; jj < 8; jj++) {
                            maxStress[jj] = 0;
                        }

                        // At phase F3 the axial term uses cos(F3), M22 uses cos(F3 + imember) and
                        // M33 uses cos(F3 + jmember). At F3 = −imember the M22 term is at its
                        // peak.
                        foreach (double F3 in sampList) {
                            double bendingMomComponent = PI * Math.Cos(F3);
                            double F1 = Math.Cos(F3 + imember);
                            double F2 = Math.Cos(F3 + jmember);
                            double SIGMATS = SIGMAT * F1 + SIGMAS * F2;
                            double SIGMATSXTRA = SIGMATXTRA * F1 + SIGMASXTRA * F2;
                            // Spots 0/2 (brace) and 4/6 (chord) subtract and then add the extraOut
                            // bending term; spots 1/3 and 5/7 add and then subtract the theta
                            // bending term. Only magnitudes are kept.
                            hotStress[0] = Math.Abs(bendingMomComponent * scfMemLocal.saib -
                                                    SIGMATSXTRA * scfMemLocal.sbib);
                            hotStress[4] = Math.Abs(bendingMomComponent * scfMemLocal.saic -
                                                    SIGMATSXTRA * scfMemLocal.sbic);
                            hotStress[1] = Math.Abs(bendingMomComponent * scfMemLocal.saob +
                                                    SIGMATS * scfMemLocal.sbob);
                            hotStress[5] = Math.Abs(bendingMomComponent * scfMemLocal.saoc +
                                                    SIGMATS * scfMemLocal.sboc);
                            hotStress[2] = Math.Abs(bendingMomComponent * scfMemLocal.saib +
                                                    SIGMATSXTRA * scfMemLocal.sbib);
                            hotStress[6] = Math.Abs(bendingMomComponent * scfMemLocal.saic +
                                                    SIGMATSXTRA * scfMemLocal.sbic);
                            hotStress[3] = Math.Abs(bendingMomComponent * scfMemLocal.saob -
                                                    SIGMATS * scfMemLocal.sbob);
                            hotStress[7] = Math.Abs(bendingMomComponent * scfMemLocal.saoc -
                                                    SIGMATS * scfMemLocal.sboc);
                            for (int i = 0; i < 8; i++) {
                                // The safety factor, which includes the thickness correction, is
                                // applied before the maximum is taken.
                                hotStress[i] *= fatSafetyFact;
                                if (maxStress[i] < hotStress[i]) {
                                    maxStress[i] = hotStress[i];
                                }
                            }
                        }

                        // Written in the order 0,4,1,5,2,6,3,7 to match the brace/chord column
                        // pairs in the header; GetFatigueLifeSingleSep maps them back.
                        writeBackFile.WriteLine(scfMem.nelemId + " " + scfMem.nodeId + " " +
                                                ObjectUtil.To13Chars(angle) + " " +
                                                ObjectUtil.To13Chars(maxStress[0]) + " " +
                                                ObjectUtil.To13Chars(maxStress[4]) + " " +
                                                ObjectUtil.To13Chars(maxStress[1]) + " " +
                                                ObjectUtil.To13Chars(maxStress[5]) + " " +
                                                ObjectUtil.To13Chars(maxStress[2]) + " " +
                                                ObjectUtil.To13Chars(maxStress[6]) + " " +
                                                ObjectUtil.To13Chars(maxStress[3]) + " " +
                                                ObjectUtil.To13Chars(maxStress[7]));
                    }
                }
            }
            scfReport.Exit();
            writeBackFile.CloseFileToWrite();
            return true;
        }

        /// <summary>
        /// Runs the same damage calculation as GetFatigueLife but returns a SortedList keyed by
        /// element id, negated for J-end entries. Each value is a FatigueMember holding the 16
        /// damages as four Float4D groups. It needs ReadInputData first. SortedList.Add throws on a
        /// repeated key, so two entries for the same element and end cannot both be stored.
        /// </summary>
        public SortedList GetConvertedFatigueLife(FileFatigueStress fatStresses,
                                                  double scaleHis) {
            IList scfConvList = scfFile.ScfList.GetValueList();
            SortedList envelopeMemberForcesList = envelopeForces.GetDataList();
            int scfCnt = scfConvList.Count;
            // to avoid overflow, declare local arrays
            int maxCurveLength = 1;
            for (int curveCnt = 0; curveCnt < snFile.Curves.Count; curveCnt++) {
                if (maxCurveLength < ((FatigueSnCurve)snFile.Curves[curveCnt]).Sa.Length) {
                    maxCurveLength = ((FatigueSnCurve)snFile.Curves[curveCnt]).Sa.Length;
                }
            }

            double[] sat = new double[maxCurveLength];
            double[] hotsig = new double[8];
            double period = fatStresses.WavePeriod;
            // 28800·365·3 = 31,536,000, the seconds in a 365-day year. Divided by the period it
            // becomes wave cycles per year: a period of 10 s gives 3,153,600. With no period it
            // stays in seconds.
            double secondsInYear = 28800.0 * 365.0 * 3.0;
            if (period > 0) {
                secondsInYear /= period;
            }

            SortedList fatigueEachJointList = new SortedList();
            ScfMem scfRaw;
            int memberEntryCnt = fatStresses.GetMemberIdsCount();
            int stressIndex = 0;
            float[] fatLife250 = new float[16];
            // under one load case
            for (int i = 0; i < scfCnt; i++) {
                // Stops once every stress record has been consumed; the remaining entries get no
                // FatigueMember.
                if (stressIndex >= memberEntryCnt) {
                    break;
                }

                scfRaw = (ScfMem)scfConvList[i];
                if (scfRaw == null) {
                    MessageBox.Show("No SCF fatigue data is provided.", "Data Error");
                    return null;
                }

                // note that according to i-th signal, then move stress
                FatigueSnCurve curve = (FatigueSnCurve)snFile.Curves[scfRaw.SnCurve - 1];
                // fatLife250 is reused and overwritten on each call, so its values are copied into
                // Float4D objects straight after.
                GetFatigueLifeSingleSep(fatLife250, fatStresses, scaleHis, scfConvList,
                                        envelopeMemberForcesList, maxCurveLength,
                                        sat, hotsig, secondsInYear, scfRaw, curve,
                                        ref stressIndex);

                int nelemJ = scfRaw.nelemId;
                if (scfRaw.End == 'J') {
                    nelemJ = -nelemJ;
                }

                FatigueMember fm = new FatigueMember();
                fm.memId = nelemJ;
                fm.SnCurve = scfRaw.SnCurve;
                fm.ThetaSCF = scfRaw.Scf.ThetaSCF;
                int index = 0;
                // Layout: 0-3 brace and 4-7 chord for side 0 (ThetaSCF), then 8-15 in the same
                // order for side 1 (+45 degrees).
                fm.BraceSide0 = new Float4D(fatLife250[index], fatLife250[index + 1],
                                            fatLife250[index + 2],
                                            fatLife250[index + 3]);
                fm.ChordSide0 = new Float4D(fatLife250[index + 4], fatLife250[index + 5],
                                            fatLife250[index + 6],
                                            fatLife250[index + 7]);
                index = 8; // 2 * 2 * 2;
                fm.BraceSide1 = new Float4D(fatLife250[index], fatLife250[index + 1],
                                            fatLife250[index + 2],
                                            fatLife250[index + 3]);
                fm.ChordSide1 = new Float4D(fatLife250[index + 4], fatLife250[index + 5],
                                            fatLife250[index + 6],
                                            fatLife250[index + 7]);
                fatigueEachJointList.Add(nelemJ, fm);
            } // end of each signal loop
            return fatigueEachJointList;
        }

        /// <summary>
        /// Reads up to two consecutive stress records for scfMem, one per sampling angle, and
        /// advances iFatStress past each one it uses. fatLives is cleared first, so a slot whose
        /// member id does not match stays 0 rather than keeping an earlier entry's damages.
        /// </summary>
        public static float[] GetFatigueLifeSingleSep(float[] fatLives,
                                                      FileFatigueStress fatStresses,
                                                      double scaleHis,
                                                      IList scfList,
                                                      SortedList data,
                                                      int nregns,
                                                      double[] sat,
                                                      double[] hotsig,
                                                      double annual,
                                                      ScfMem scfMem,
                                                      FatigueSnCurve sn,
                                                      ref int iFatStress) {
            Array.Clear(fatLives, 0, fatLives.Length);
            for (int resultCode = 1; resultCode <= 2; resultCode++) {
                // brace and chord stress: 4 locations
                // initial index: 0 for side 0, 8 for side 1
                int i = 0;
                // Offset into fatLives: side 0 fills slots 0-7 and side 1 fills slots 8-15.
                if (resultCode != 1) {
                    i = 8;
                } // side 1 , 0 + 8
                // line up SCF brace-chord combination stress
                if (fatStresses.GetMemberId(iFatStress) == scfMem.nelemId) {
                    double angle = fatStresses.GetAngleInDeg(iFatStress);
                    DoubleBase stressList = fatStresses.GetStressRange(iFatStress);
                    // Undoes the column order used when writing, restoring the 0-3 brace and 4-7
                    // chord layout.
                    hotsig[0] = stressList.Data[0];
                    hotsig[4] = stressList.Data[1];
                    hotsig[1] = stressList.Data[2];
                    hotsig[5] = stressList.Data[3];
                    hotsig[2] = stressList.Data[4];
                    hotsig[6] = stressList.Data[5];
                    hotsig[3] = stressList.Data[6];
                    hotsig[7] = stressList.Data[7];
                    iFatStress++;
                    // stress scaling for the historical distribution
                    for (int sI = 0; sI < 8; sI++) {
                        // scaleHis is applied only here, after the SCF and safety factors.
                        hotsig[sI] *= scaleHis;
                    }

                    // The returned value is the lower log cut-off rain uses as send, and sat is
                    // filled with the log stress breakpoints rain uses as sa.
                    double henter = sn.GetLogEnduranceAndSetLogSaForThicknessCorrection(
                        sat, scfMem.th);
                    double eachLife = 0.0;
                    for (int ii = 0; ii < 8; ii++) {
                        // rain replaces hotsig[ii] with its log, so hotsig holds logs after this
                        // loop. eachLife is the damage of one cycle, 1/N; multiplied by annual it
                        // gives annual damage. For example, N = 1e8 at 3,153,600 cycles gives
                        // about 0.0315.
                        eachLife = rain(henter, sat, sn.CaLog,
                                        sn.Slopea, hotsig, ii);
                        // annual damage at each hot spot
                        fatLives[ii + i] = (float)(eachLife * annual);
                    }
                } // end of check stress index : MemberId
            } // end of resultCode
            return fatLives;
        }

        /// <summary>
        /// Wraps the static overload with the loaded fields, so it needs ReadInputData first.
        /// </summary>
        public float[,] GetFatigueLife(FileFatigueStress fatStresses,
                                       double scaleHis) {
            IList scfConvList = scfFile.ScfList.GetValueList();
            return GetFatigueLife(snFile, scfConvList,
                                  envelopeForces.GetDataList(),
                                  scaleHis,
                                  LoadCasePath,
                                  fatStresses);
        }

        /// <summary>
        /// Returns one row of 16 damages per SCF entry. Rows after a stop stay 0. On a curve error
        /// it returns null after the dialog.
        /// </summary>
        public static float[,] GetFatigueLife(FatigueSnFile snFile,
                                              IList scfList,
                                              SortedList data,
                                              double forceScaleFactor,
                                              string loadCasePath,
                                              FileFatigueStress fatStresses) {
            int scfCnt = scfList.Count;
            // global
            float[,] fatLives = new float[scfCnt, 16];
            // to avoid overflow, declare local arrays
            int maxCurveLength = snFile.GetMaxCurveLength();
            double[] sat = new double[maxCurveLength];
            // local
            double[] hotsig = new double[8];
            double period = fatStresses.WavePeriod;
            double secondsInYear = 28800.0 * 365.0 * 3.0;
            if (period > 0) {
                secondsInYear /= period;
            }

            ScfMem scfRaw = null;
            int memberEntryCnt = fatStresses.GetMemberIdsCount();
            int stressIndex = 0;
            float[] fatLife250 = new float[16];
            // under one load case
            for (int i = 0; i < scfCnt; i++) {
                // Rows after this stop stay 0.
                if (stressIndex >= memberEntryCnt) {
                    break;
                }

                scfRaw = (ScfMem)scfList[i];
                if (scfRaw == null) {
                    MessageBox.Show("No SCF fatigue data is provided.", "Data Error");
                    return null;
                }

                // note that according to i-th signal, then move stress
                FatigueSnCurve curve = (FatigueSnCurve)snFile.Curves[scfRaw.SnCurve - 1];
                // An exception from rain, for a stress above the last curve point, becomes a
                // dialog naming the member and a null result.
                try {
                    GetFatigueLifeSingleSep(fatLife250, fatStresses, forceScaleFactor,
                                            scfList,
                                            data, maxCurveLength, sat, hotsig,
                                            secondsInYear, scfRaw, curve, ref stressIndex);
                    for (int j = 0; j < 16; j++) {
                        fatLives[i, j] = fatLife250[j];
                    }
                } catch (Exception except) {
                    MessageBox.Show("Please check stresses and assigned SN values of member "
                                    + scfRaw.ElemName + "." +
                                    except.GetBaseException());
                    return null;
                }
            } // end of each signal loop
            return fatLives;
        }

        /// <summary>
        /// Passes the array element by reference, so a positive hotsig[index] ends up holding its
        /// log.
        /// </summary>
        public static double rain(double send,
                                  double[] sa,
                                  double[] ca,
                                  double[] slope,
                                  double[] hotsig,
                                  int index) {
            return rain(send, sa, ca, slope, ref hotsig[index]);
        }

        /// <summary>
        /// Damage of one cycle, 1/N, from a log-linear SN curve in natural logs. sa holds log
        /// stress breakpoints with sa[0] the largest, and ca holds the matching log cycle counts.
        /// The result is 0 for a nonpositive stress or a log stress below send. Above sa[0] or
        /// below sa[k] it extrapolates with that end's slope; in between it interpolates linearly
        /// in log space.
        /// </summary>
        public static double rain(double send,
                                  double[] sa,
                                  double[] ca,
                                  double[] slope,
                                  ref double hotsig) {
            if (hotsig <= 0.0) {
                return 0.0;
            }

            int k = ca.Length - 1;
            double result = 0.0;
            // The log is stored back through ref, rounded to float precision.
            hotsig = (float)Math.Log(hotsig);
            double j = 0.0;
            if (hotsig < send) {
                return 0.0;
            }

            if (hotsig >= sa[0]) {
                j = slope[0] * (hotsig - sa[0]) + ca[0];
            } else if (hotsig <= sa[k]) {
                j = slope[k] * (hotsig - sa[k]) + ca[k];
            } else {
                bool regionFound = false;
                // Searches down from k−1 for the first breakpoint at or above the stress, which
                // brackets it between sa[i] and sa[i+1].
                for (int i = k - 1; i >= 0; i--) {
                    int m = i + 1;
                    if (hotsig <= sa[i]) {
                        // When the next point is missing in either array, the slope of segment i
                        // is used instead of interpolation.
                        if (sa.Length <= m || ca.Length <= m) {
                            j = slope[i] * (hotsig - sa[i]) + ca[i];
                        } else {
                            // With sa [5,4,3], ca [10,12,14] and log stress 4.5, the search stops
                            // at i 0, giving j = (4.5−5)/(4−5)·2+10 = 11 and a damage of e^−11 ≈
                            // 1.67e−5.
                            j = (hotsig - sa[i]) / (sa[m] - sa[i]) *
                                (ca[m] - ca[i]) + ca[i];
                        }

                        regionFound = true;
                        break;
                    }
                }

                if (!regionFound) {
                    // Caught by GetFatigueLife, which reports the member.
                    throw new Exception("SN curves are not defined properly because hot spot stress "
                                        + hotsig.ToString() +
                                        " is greater than the last point of SN curve.");
                }
            }
            // j is ln N, so the result is 1/N.
            j = Math.Exp(j);
            result += 1.0 / j;
            return result;
        }
    }
}
