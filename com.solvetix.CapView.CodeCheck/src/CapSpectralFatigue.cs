/*
 * Computes annual fatigue damage from member force time histories and writes it to a text result
 * file in the load case folder. Run opens the result file, loads the control input, and reads the
 * SN curves, SCF data and envelope forces through ReadInputData. It echoes each input as comments,
 * then calls computeConcentratedStress, which turns each member's histories into SCF-factored
 * stress ranges at two angle sets and writes them to the fatigue stress file. Run then reopens
 * that file and passes it with the SN curves to GetFatigueLife, whose table it writes. cfInp must
 * be assigned before ReadInputData runs, because ReadStressDataOnly reads its wave period.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.CodeCheck
{
    /// <summary>
    /// Spectral fatigue analysis.
    ///   - Run() method writes the results into the file specified by InputFileName.
    /// </summary>
    public class CapSpectralFatigue : FatigueAnalysisBase
    {
        /// <summary>
        /// Name of the result file, resolved against the load case folder in Run; being static, a
        /// change affects every instance.
        /// </summary>
        public static string InputFileName = "CapFatigue.fat";

        private const double PI180 = Math.PI / 180.0;
        private const double PI4 = Math.PI / 4.0;

        /// <summary>
        /// Assigned in Run before ReadInputData is called; ReadStressDataOnly reads its Period, so
        /// it must be set before either read method runs.
        /// </summary>
        private CapFatigueInput cfInp;
        private FatigueSnFile snFile;
        /// <summary>
        /// Filled by ReadInputData; its ScfList values drive both the stress range loop and the
        /// fatigue life table.
        /// </summary>
        public  FatigueScfFile scfFile;

        /// <summary>
        /// Per-member envelope forces, which also supply the wave period, height and direction
        /// written to both output files.
        /// </summary>
        private MemberEndEnvelopeForces  envelopeForces;

        /// <summary>
        /// Constructor for CapSpectralFatigue.
        /// </summary>
        /// <param name="loadCasePath">path to Load Case data folder.</param>
        public CapSpectralFatigue(string loadCasePath)
            :base(loadCasePath)
        {
        }


        /// <returns>zero normally; 1 if no SN curve data are present; 2 if no SCF data are present; 3 if no envelope member
        ///                        forces are present.</returns>
        public int ReadInputData(bool warning)
        {
            // Reading stops at the first missing data set, so the return code names only that
            // first failure: SN data are read before SCF, and SCF before envelope forces.
            snFile = new FatigueSnFile();
            if (!snFile.ReadAndClose(warning))
                return 1;

            scfFile = new FatigueScfFile(LoadCasePath);
            // The fatigue node names decide which SCF data are read; a negative count means the
            // read failed, and SetId runs only after a successful read.
            ArrayList list = DbNode.GetFatigueNodeNames();
            int nScf = scfFile.ReadAndClose(list);
            if (nScf < 0)
                return 2;
            scfFile.SetId();
            return  ReadStressDataOnly(warning);
        }

        /// <summary>
        /// Read member envelope forces.
        /// </summary>
        public int  ReadStressDataOnly(bool warning)
        {
            envelopeForces = new MemberEndEnvelopeForces(LoadCasePath);
            if (!envelopeForces.ReadAndClose(warning, true))
                return 3;

            // A zero wave period in the envelope data is replaced by the control input period; if
            // that is also zero the period stays zero.
            if (envelopeForces.WavePeriodInput == 0 && cfInp.Period != 0)
                envelopeForces.WavePeriodInput = cfInp.Period;
            return  0;
        }

        #region *** Computation Process ***

        /// <summary>
        /// Compute annual fatigue damage
        /// </summary>
        /// <param name="output">output writer</param>
        /// <returns>true for success, false for error.</returns>
        public bool Run(bool warning, StreamWriter output)
        {
            // The result file is opened before any input is read, so a failed read can still be
            // reported inside it.
            string fileName = FileUtil.GetFullName(LoadCasePath, InputFileName);
            WriteToTextFile writeFat11 = new WriteToTextFile(fileName);
            if (writeFat11.OpenFileToWriteAlways() == null)
            {
                CapFatigue.SendMessage(warning, output, "Cannot open " + fileName + " to write.");
                return false;
            }

            writeFat11.WriteLine(" 2 //File Data Format Version Number");
            writeFat11.WriteLine("// *** Annual Fatigue Damage (Spectral Approach v2.0) ***");
            writeFat11.WriteLine("// Date: " + DateTime.Now.ToLocalTime().ToString());
            writeFat11.WriteLine("// Stresses are calculated from member force histories file");
            writeFat11.WriteLine("//");

            // The control input is loaded here because ReadInputData depends on it; when reading
            // fails, WriteInput is called and the run continues with the object as constructed.
            cfInp = new CapFatigueInput(LoadCasePath);
            if (!cfInp.ReadAndClose())
                cfInp.WriteInput();

            int iError = ReadInputData(warning);
            if (iError != 0)
            {
                // Reasons are written only when warning is set; in every error case the file is
                // closed and false is returned.
                if (warning)
                {
                    if (iError == 1)
                        writeFat11.WriteLine("// No SN curve data are found.");
                    else if (iError == 2)
                        writeFat11.WriteLine("// No SCF data are found.");
                    else if (iError == 3)
                        writeFat11.WriteLine("// No member envelope forces are found. Make sure 'DYN2>Output Control>Save Linear Beam Force Envelopes for Fatigue Analysis' is checked or make sure to use SeaStar V4.01 or a later version.");
                }
                writeFat11.CloseFileToWrite();
                return false;
            }

            // *** Read and Process Safety Factors ***
            FatigueSafetyFactorFile safetyFactors = new FatigueSafetyFactorFile(LoadCasePath);
            // The result of Read is not checked; the factors are used as read.
            safetyFactors.Read();

            writeFat11.WriteLine("// ** Process Fatigue Control Data in " + cfInp.InputFileName);
            cfInp.WriteComments(writeFat11);

            writeFat11.WriteLine("//");
            writeFat11.WriteLine("// ** Process Fatigue SN Data in " + snFile.InputFileName);
            snFile.WriteComments(writeFat11);

            writeFat11.WriteLine("//");
            writeFat11.WriteLine("// ** Process Fatigue SCF Data in " + scfFile.DataFileList.Count + " files");
            scfFile.WriteComments(writeFat11);

            writeFat11.WriteLine("//");
            writeFat11.WriteLine("// ** Process Safety Factors Data in " + safetyFactors.InputFileName);
            safetyFactors.WriteComments(writeFat11);

            // Stays false unless every step succeeds; exceptions from the stress step are caught
            // below and shown in a message box only when no output writer is given, so a caller
            // with a writer just gets false.
            bool bRet = false;
            try
            {
                if (computeConcentratedStress(writeFat11, cfInp, snFile, scfFile,
                                               safetyFactors, envelopeForces, warning))
                {
                    // Reopens the stress file written by computeConcentratedStress; the early
                    // return below still closes the result file through the finally block.
                    FileFatigueStress fatStress = new FileFatigueStress(LoadCasePath);
                    if (!fatStress.CheckReadAndClose())
                    {
                        if (output == null)
                            MessageBox.Show("Cannot open " + fatStress.InputFileName + " to read.", "File Error");
                        return false;
                    }

                    IList list = scfFile.ScfList.GetValueList();
                    // The same SCF list is passed to GetFatigueLife and to Write; a null result
                    // leaves bRet false and writes no result table.
                    float[,] data =
                       CapFatigue.GetFatigueLife(snFile, list, envelopeForces.GetDataList(), cfInp.Scalehis, LoadCasePath, fatStress);
                    if (data != null)
                    {
                        writeFat11.WriteLine("//");
                        writeFat11.WriteLine("// Other Data");
                        writeFat11.WriteLine(" 1 = data type (1 for regular wave data)");
                        writeFat11.WriteLine("// WavePeriod WaveHeight(ft) WaveDirAngleInDeg ForceScaleFactor");
                        writeFat11.WriteLine(ObjectUtil.ToDisplayString(envelopeForces.GetPeriod()) + " " +
                                             ObjectUtil.ToDisplayString(envelopeForces.WaveHeight) + " " +
                                             ObjectUtil.ToDisplayString(envelopeForces.WaveDirInDeg) + " " +
                                             ObjectUtil.ToDisplayString(cfInp.Scalehis));
                        writeFat11.WriteLine("//");
                        writeFat11.WriteLine("// ** Fatigue Analysis Results for Annual Damage (Ratio of Failure) **");

                        Write(writeFat11, list, data);
                        bRet = true;
                    }
                }
            }
            catch (Exception ex)
            {
                if (output == null)
                    MessageBox.Show(ex.Message, "Error");
            }
            finally
            {
                // Runs on every path out of the try block, including the return after a failed
                // stress file read.
                writeFat11.CloseFileToWrite();
            }

            return bRet;
        }

        /// <summary>
        /// Computes the stress ranges including SCF effects and writes them to the fatigue stress file.
        /// </summary>
        /// <param name="writeFat11">result file writer</param>
        /// <param name="cfInp">Fatigue input file</param>
        /// <param name="snFile">Sn file</param>
        /// <param name="scfFile">Array of Scf files</param>
        /// <param name="safetyFactors">safety factors</param>
        /// <param name="envelopeForces">member envelope forces</param>
        /// <exception cref="Exception">when no valid dynamic data or member forces are found.</exception>
        /// <returns>true for success, false if the stress file cannot be written.</returns>
        private bool computeConcentratedStress(WriteToTextFile  writeFat11, CapFatigueInput cfInp, 
                                               FatigueSnFile snFile, FatigueScfFile scfFile, 
                                               FatigueSafetyFactorFile  safetyFactors,
                                               MemberEndEnvelopeForces envelopeForces, bool warning)
        {
            // The order of this list sets the order of rows in the stress file, two rows per
            // entry.
            IList dataList = scfFile.ScfList.GetValueList();

            //*************************************************//
            //***** Compute Stress Range ***************************//
            double[] alogLog = new double[snFile.GetMaxCurveLength()]; //hold Sn curve
            double timeStepSize = 0;
            // X is used below as the first dynamic step and Y as the step count; timeStepSize is
            // filled by reference and only echoed to the file.
            Int2D stepDataEnv = LoadCaseUtil.GetInitialStepAndTotalNumberForDynMacro(ref timeStepSize, LoadCasePath);
            if (stepDataEnv.X < 0)
                throw new Exception("No valid Dynamic macro data are found in SSModel.ldf. No fatigue analysis is performed");

            int lastStep = stepDataEnv.Y;

            // A base step above the step count throws. A negative value falls back to the step
            // before the first dynamic step, clamped at zero. Example: BaseLoadStep = -1 with X =
            // 5 gives 4, and with X = 0 gives -1, then 0. Zero means no base subtraction below.
            int nBaseLoadStep = cfInp.BaseLoadStep;
            if (nBaseLoadStep > stepDataEnv.Y)
                throw new Exception("Load Step number for mean load reference exceeds the maximum number of load steps (" + nBaseLoadStep + " > " + stepDataEnv.Y + ")");

            if (nBaseLoadStep < 0)
                nBaseLoadStep = stepDataEnv.X - 1;

            if (nBaseLoadStep < 0)
                nBaseLoadStep = 0;

            writeFat11.WriteLine("//");
            writeFat11.WriteLine("// Number of Steps in Trace = " + lastStep);
            writeFat11.WriteLine("// Time Step Size           = " + ObjectUtil.To10Chars(timeStepSize));

            //Instead of reading from file read once into an array and reuse :)
            float[] Alpha1 = new float[1];
            // Each of the twelve one-element Alpha to Delta arrays receives the single base-step
            // value of the matching history array below, read once per member.
            float[] Alpha2 = new float[1];
            float[] Alpha3 = new float[1];
            float[] Beta1 = new float[1];
            float[] Beta2 = new float[1];
            float[] Beta3 = new float[1];
            float[] Gamma1 = new float[1];
            float[] Gamma2 = new float[1];
            float[] Gamma3 = new float[1];
            float[] Delta1 = new float[1];
            float[] Delta2 = new float[1];
            float[] Delta3 = new float[1];

            // FAt holds six force components per step for the current entry. DamageSSemi holds
            // eight stress values per step, with columns 0 to 3 written as brace and 4 to 7 as
            // chord; every row is rewritten on each pass.
            float[,] FAt = new float[6, lastStep];
            float[,] DamageSSemi = new float[lastStep, 8];

            // Twelve history arrays of lastStep values each, filled per member by
            // GetMemForceHistory and reused until the member changes.
            float[] AXIF1 = new float[lastStep];
            float[] AXIF2 = new float[lastStep];
            float[] AXIF3 = new float[lastStep];
            float[] IPB1 = new float[lastStep];
            float[] IPB2 = new float[lastStep];
            float[] IPB3 = new float[lastStep];
            float[] OPB1 = new float[lastStep];
            float[] OPB2 = new float[lastStep];
            float[] OPB3 = new float[lastStep];
            float[] TORS1 = new float[lastStep];
            float[] TORS2 = new float[lastStep];
            float[] TORS3 = new float[lastStep];

            string lastFolderPath = FileUtil.GetLastPortionName(LoadCasePath);

            //*** Read Tvalue scf files ******

            FileStream TvScfStream = null;
            BinaryReader TvScf = null;
            SortedList scfMems = new SortedList();
            SortedList tuMems = new SortedList();
            // SetTvScfMems fills scfMems and tuMems and returns a count later handed to SetTvScf.
            // The binary file is opened only when scfMems is non-empty and WriteTvScfFiles
            // succeeds; otherwise TvScf and TvScfStream stay null.
            int tvCount = CapFlowC.SetTvScfMems(dataList, scfMems, tuMems);

            SortedList life = new SortedList();
            if (scfMems.Count > 0)
            {
                if (CapFlowC.WriteTvScfFiles(LoadCasePath, stepDataEnv, scfMems, tuMems, life,
                                          nBaseLoadStep, warning))
                {
                    TvScfStream = new FileStream(cfInp.FolderName + "\\" + "Fatigue.ScfTvValue", FileMode.Open);
                    TvScf = new BinaryReader(TvScfStream);
                }
            }

            FileFatigueStress fatStress = new FileFatigueStress(LoadCasePath);
            // Unlike the read failure in Run, this failure shows a message box whether or not an
            // output writer exists.
            if (!fatStress.OpenFileToWriteAlways())
            {
                MessageBox.Show("Cannot open " + fatStress.InputFileName + " to write.", "File Error");
                return false;
            }

            fatStress.WriteLine("//");
            fatStress.WriteLine("// WavePeriod(sec) WaveHeight(ft) WaveDirAngleInDeg");
            fatStress.WriteLine(ObjectUtil.ToDisplayString(envelopeForces.GetPeriod()) + " " + 
                ObjectUtil.ToDisplayString(envelopeForces.WaveHeight) + " " + 
                ObjectUtil.ToDisplayString(envelopeForces.WaveDirInDeg));
            fatStress.WriteLine("//");
            fatStress.WriteLine("// Stress Ranges of Interest (Factored by SCFs but not by Scale History factor) (Become transfer funciton if divided by Wave Height");
            fatStress.WriteLine("// MemberId NodeId Angle BraceStress1 ChordStress1 BraceStress2 ChordStress2 BraceStress3 ChordStress3 BraceStress4 ChordStress4");
            fatStress.WriteLine("//");

            double[] stressRangeMax = new double[8];
            double[] stressRangeMin = new double[8];

            string text = "Perform Stress Range Calculation with SCF effects ....";
            FrmStatusReport status = new FrmStatusReport(text, dataList.Count, lastFolderPath);
            // curMem records whose histories are loaded. They are fetched again whenever nelemId
            // differs from the previous entry, so entries of one member share a fetch only when
            // they are adjacent in dataList.
            int curMem = -1;
            foreach (ScfMem sc in dataList)
            {
                status.Next();
                if (curMem != sc.nelemId)
                {
                    // The group sequence number, element id and name are passed with the window of
                    // lastStep steps starting at X; a zero return aborts the whole run with an
                    // exception.
                    MemberGroup member = (MemberGroup) DbGroup.GetGroup(sc.ElemName);
                    int grpNo = member.SequenceNumber;

                    int iret = ToSeaStar.GetMemForceHistory(LoadCasePath, 
                        AXIF1, AXIF2, AXIF3,
                        IPB1, IPB2, IPB3,
                        OPB1, OPB2, OPB3,
                        TORS1, TORS2, TORS3,
                                        grpNo, sc.nelemId, sc.ElemName, stepDataEnv.X, lastStep);
                    curMem = sc.nelemId;

                    if (iret == 0)
                        throw new Exception("Cannot retrieve force data for member " + sc.ElemName + ". Correct the problem and rerun SeaStar analysis - 21.");

                    // With a positive base step, the forces at that one step are read and
                    // subtracted from every step of all twelve histories, so stresses are formed
                    // from the change relative to that step. Example: AXIF1 = {110, 90} with
                    // Alpha1[0] = 100 becomes {10, -10}.
                    if (nBaseLoadStep > 0)
                    {
                        if (ToSeaStar.GetMemForceHistory(LoadCasePath, 
                            Alpha1, Alpha2, Alpha3, Beta1, Beta2, Beta3, Gamma1, Gamma2, Gamma3, Delta1, Delta2, Delta3, 
                            grpNo, sc.nelemId, sc.ElemName, nBaseLoadStep, 1) == 0)
                            throw new Exception("Cannot retrieve force data for member " + sc.ElemName + ". Correct the problem and rerun SeaStar analysis - 21.");

                        for (int i = 0; i < lastStep; i++)
                        {
                            AXIF1[i] -= Alpha1[0];
                            AXIF2[i] -= Alpha2[0];
                            AXIF3[i] -= Alpha3[0];
                            IPB1[i] -= Beta1[0];
                            IPB2[i] -= Beta2[0];
                            IPB3[i] -= Beta3[0];
                            OPB1[i] -= Gamma1[0];
                            OPB2[i] -= Gamma2[0];
                            OPB3[i] -= Gamma3[0];
                            TORS1[i] -= Delta1[0];
                            TORS2[i] -= Delta2[0];
                            TORS3[i] -= Delta3[0];
                        }
                    }
                }

                int buttEnd = 0;
                if (sc.End == 'I')
                    buttEnd = 1;

                // Copies six components per step out of the twelve histories into FAt;
                // GetFatigueMemForces decides which histories feed each component.
                for (int six = 0; six < lastStep; six++)
                {
                    float[] forces = CapFlowC.GetFatigueMemForces(AXIF1, AXIF2, AXIF3, IPB1, IPB2, IPB3, OPB1, OPB2, OPB3, TORS1, TORS2, TORS3, six);
                    for (int kk = 0; kk < 6; kk++)
                    {
                        // The scale history factor is not applied here, as the stress-range
                        // file header says. GetFatigueLife gets Scalehis
                        // separately.
                        FAt[kk, six] = (float) forces[kk];
                    }
                }

                // SnCurve is one-based, so curve number 1 maps to Curves[0].
                FatigueSnCurve snCurve = (FatigueSnCurve) snFile.Curves[sc.SnCurve - 1];
                int naL = snCurve.Sa.Length;

                // Starts from the stored log values; they are replaced below only when a thickness
                // correction applies.
                for (int ii = 0; ii < naL; ii++)
                {        
                    alogLog[ii] = snCurve.SaLog[ii];
                }
                               
                // When the curve has a nonzero Nthick, bta becomes the member wall thickness th
                // over the curve's Thicref, and only a ratio above 1 rescales the curve. Example:
                // th = 50 with Thicref = 25 gives bta = 2.
                double bta = 1;

                //adjust stress range when SN curve is valid for thickness less than member thickness
                if (snCurve.Nthick != 0)
                {
                    bta = sc.th / snCurve.Thicref;
                    if (bta > 1)
                    {
                        double factor = FatigueSnCurve.GetThicknessCorrectionForSNCurve(bta, snCurve.Nthick);

                        for (int ii = 0; ii < naL; ii++)
                        {        
                            alogLog[ii] = System.Math.Log(snCurve.Sa[ii] * factor);
                        }
                    }
                }

                // Any ratio other than 1, including one below 1, is turned into a stress factor;
                // with Nthick zero, bta stays 1 and the stresses are unchanged.
                if (bta != 1)
                    bta = FatigueSnCurve.GetThicknessCorrectionForStress(bta, snCurve.Nthick);

                //adjust stress for safety factor
                float sfac = safetyFactors.GetSafetyFactor(sc.GetSectionName());
                // sfac combines the section's safety factor with the thickness factor and later
                // multiplies every stress value.
                sfac *= (float)bta;

                // Tube properties from od and th: tsup is the inner diameter, anbr the wall area,
                // and anbt the section modulus pi(od^4 - id^4)/(32 od). Example: od = 10 and th =
                // 1 give id = 8, anbr = 9 pi (about 28.27) and anbt = 18.45 pi (about 57.96).
                double tsup = sc.od - 2 * sc.th;
                double aRbr = tsup * tsup;
                double aRbo = sc.od * sc.od;
                double anbr = 0.25 * Math.PI * (aRbo - aRbr);
                double anbt = (Math.PI * (aRbo * aRbo - aRbr * aRbr)) / (32 * sc.od);

                /* add factors to axial and bneding stresses */
                float fla = 1.0f;
                float flb = 1.0f;
                float flt = -1.0f;

                int asx = 4;
                int btx = 5;
                int brx = 6;

                if (buttEnd == 1)
                {
                    fla = -1.0f;
                    flb = -1.0f;
                    flt = 1.0f;
                    asx = 1;
                    btx = 2;
                    brx = 3;
                }

                // Two passes, each writing one line: the first at ThetaSCF with the SCF set as
                // given, the second at ThetaSCF + 45 degrees with the set produced by Set45deg.
                for (int it = 1; it <= 2; it++)
                {
                    Scf scf = new Scf(sc.Scf);
                    double theta1 = sc.Scf.ThetaSCF;

                    if (it != 1)
                    {
                        scf.Set45deg(sc.Scf);
                        theta1 = sc.Scf.ThetaSCF + 45;
                    }
                    double thetaB = theta1;

                    // The bending components are resolved at theta1 and theta1 + 90 degrees.
                    // Example: theta1 = 0 gives cos1 = 1 and sin1 = 0, so memForce5 is component
                    // btx over anbt; cos2 is about 0 and sin2 = 1, so memForce6 is component brx
                    // over anbt.
                    double theta2 = theta1 + 90;
                    double r1 = PI180 * theta1;
                    double r2 = PI180 * theta2;
                    double cos1 = Math.Cos(r1);
                    double sin1 = Math.Sin(r1);
                    double cos2 = Math.Cos(r2);
                    double sin2 = Math.Sin(r2);

                    for (int six = 1; six <= lastStep; six++)
                    {
                        int isx = six - 1;

                        // Runs before each step's stresses are formed, with the one-based step
                        // number, the pass number, the life list and the reader, which is null
                        // when the ScfTvValue file was not opened.
                        CapFlowC.SetTvScf(sc, scf, life, six, tvCount, it, TvScfStream, TvScf);

                        double memForce4 = FAt[asx - 1, isx] / anbr;
                        double memForce5 = (cos1 * FAt[btx - 1, isx] - sin1 * FAt[brx - 1, isx]) / anbt;
                        double memForce6 = (-cos2 * FAt[btx - 1, isx] + sin2 * FAt[brx - 1, isx]) / anbt;

                        // Applies the end-dependent signs chosen above.
                        double memForce2 = fla * memForce4;
                        double memForce1 = flb * memForce5;
                        double memForce3 = flt * memForce6;

                        // Columns come in partner pairs that differ only in the sign of the
                        // bending term. Columns 0 and 2 subtract and add memForce3 with saib and
                        // sbib, and columns 4 and 6 do the same with saic and sbic. Columns 1, 3,
                        // 5 and 7 add and subtract memForce1 with saob/sbob and saoc/sboc.
                        DamageSSemi[isx, 0] = (float)(memForce2 * scf.saib - memForce3 * scf.sbib);
                        DamageSSemi[isx, 4] = (float)(memForce2 * scf.saic - memForce3 * scf.sbic);

                        DamageSSemi[isx, 1] = (float)(memForce2 * scf.saob + memForce1 * scf.sbob);
                        DamageSSemi[isx, 5] = (float)(memForce2 * scf.saoc + memForce1 * scf.sboc);

                        DamageSSemi[isx, 2] = (float)(memForce2 * scf.saib + memForce3 * scf.sbib);
                        DamageSSemi[isx, 6] = (float)(memForce2 * scf.saic + memForce3 * scf.sbic);

                        DamageSSemi[isx, 3] = (float)(memForce2 * scf.saob - memForce1 * scf.sbob);
                        DamageSSemi[isx, 7] = (float)(memForce2 * scf.saoc - memForce1 * scf.sboc);

                        // Skipped when the factor is exactly 1, since scaling would not change the
                        // values.
                        if (sfac != 1.0)
                        {
                            for (int is1 = 0; is1 < 8; is1++)
                            {
                                DamageSSemi[isx, is1] *= sfac;
                            }
                        }
                    }

                    //find max and min stresses ***** 
                    for (int is1 = 0; is1 < 8; is1++)
                    {
                        // Max and min start from step 0 and then scan the remaining steps. The
                        // range written is max minus min per column, so adding a constant to every
                        // value in a column leaves it unchanged.
                        stressRangeMax[is1] = DamageSSemi[0, is1];
                        stressRangeMin[is1] = DamageSSemi[0, is1];
                    }

                    for (int irow = 1; irow < lastStep; irow++)
                    {
                        for (int icol = 0; icol < 8; icol++)
                        {
                            if (stressRangeMax[icol] < DamageSSemi[irow, icol])
                                stressRangeMax[icol] = DamageSSemi[irow, icol];

                            if (stressRangeMin[icol] > DamageSSemi[irow, icol])
                                stressRangeMin[icol] = DamageSSemi[irow, icol];
                        }
                    }

                    // Columns are written in the pairs (0,4), (1,5), (2,6) and (3,7), matching the
                    // header's brace-then-chord order for points 1 to 4.
                    fatStress.WriteLine(sc.nelemId + " " + sc.nodeId + " " + ObjectUtil.To13Chars(thetaB) + " " + ObjectUtil.To13Chars(stressRangeMax[0] - stressRangeMin[0]) + " " +
                        ObjectUtil.To13Chars(stressRangeMax[4] - stressRangeMin[4]) + " " + 
                        ObjectUtil.To13Chars(stressRangeMax[1] - stressRangeMin[1]) + " " +
                        ObjectUtil.To13Chars(stressRangeMax[5] - stressRangeMin[5]) + " " +
                        ObjectUtil.To13Chars(stressRangeMax[2] - stressRangeMin[2]) + " " +
                        ObjectUtil.To13Chars(stressRangeMax[6] - stressRangeMin[6]) + " " +
                        ObjectUtil.To13Chars(stressRangeMax[3] - stressRangeMin[3]) + " " +
                        ObjectUtil.To13Chars(stressRangeMax[7] - stressRangeMin[7]));
                }
            }

            status.Exit();

            // The stress file is closed before the binary reader and its stream, and those two are
            // closed only if they were opened.
            fatStress.CloseFileToWrite();

            if (TvScf != null)
                TvScf.Close();
            if (TvScfStream != null)
                TvScfStream.Close();

            return true;
        }

        #endregion
    }
}
