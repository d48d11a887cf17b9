/*
 * Reads member-end force histories from the analysis output file SSModel.rlo and turns them into
 * annual rainflow fatigue damage, writing a report to Rainflow.fat and, on request, stress
 * histories to Rainflow.his. Run loads the control, SN-curve, SCF and safety-factor inputs, opens
 * the files and hands them to process; it closes them whether process succeeds or throws. For each
 * SCF entry, process collects that member's forces at every time step, converts them to hot-spot
 * stresses at eight points for two rosette orientations, and calls rain. rain uses peakval to
 * reduce each stress column to turning points, rainflo to count cycle ranges, and the SN curve to
 * sum damage. RainflowInput reads and writes the rainflow control file.
 */
using System;
using System.Collections;
using System.IO;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using System.Windows.Forms;
using System.Collections.Generic;

namespace com.solvetix.CapView.CodeCheck
{
    /// <summary>
    /// Rainflow fatigue analysis of member stress histories.
    /// </summary>
    public class RainFlow : FatigueAnalysisBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="loadCasePath">Path and name of file RUNNAME.CC1</param>
        public RainFlow(string loadCasePath)
            : base(loadCasePath)
        {
        }

        /// <summary>
        /// Converts degrees to radians for the rosette angles.
        /// </summary>
        private const double PI180 = Math.PI / 180.0;
        /// <summary>
        /// Area factor for a circular ring: π/4 × (od² − id²).
        /// </summary>
        private const double PI4 = Math.PI / 4.0;
        /// <summary>
        /// Unit handle for SSModel.rlo, passed by reference to every ToFortranFile call; it is
        /// opened and closed in Run and read by process.
        /// </summary>
        private int N14RLO = 14;
        public static string InputFileName = "Rainflow.fat";
        /// <summary>
        /// Static, so every instance shares it. It changes peakval (no duplicate removal and a
        /// second peak pass) and rainflo (cycle counting starts at the second point).
        /// </summary>
        public static bool v85 = false; //set to true for version 8.5

        /// <summary>
        /// Perform rainflow analysis
        /// </summary>
        /// <param name="warning">true if warning should be display if no SN or SCF file exists.</param>
        /// <returns>true if the analysis succeeded</returns>
        public bool Run(bool warning)
        {
            // A control file that reads back is written again in the version 2 layout; 0 is the
            // base load step used when the file gives none.
            RainflowInput rfInput = new RainflowInput(LoadCasePath);
            if (rfInput.Read(0))
                rfInput.WriteInput();
            FatigueSnFile snFile = new FatigueSnFile();
            // A missing or unreadable SN file stops the analysis before any output file is opened.
            if (!snFile.ReadAndClose(warning))
                return false;

            FatigueScfFile fileScf = new FatigueScfFile(LoadCasePath);
            ArrayList names = DbNode.GetFatigueNodeNames();
            // A negative count from reading the SCF files stops the analysis; SetId is then called
            // on the data just read.
            if (fileScf.ReadAndClose(names) < 0)
                return false;                    
            fileScf.SetId();

            FatigueSafetyFactorFile safetyFactors = new FatigueSafetyFactorFile(LoadCasePath);
            safetyFactors.Read();

            // The load file must be open before the report is started, because process reads its
            // records through N14RLO.
            if (ToFortranFile.OpenLoadFile(LoadCasePath, "SSModel.rlo", N14RLO) < 0)
            {
                if (warning)
                    MessageBox.Show("SSModel.rlo doesn't exist. You need to turn on the member output flag in the SeaStar analysis to create this file. ", "File Error");
                return false;
            }

            string path = FileUtil.GetFullName(LoadCasePath, InputFileName);
            WriteToTextFile writeFat11 = new WriteToTextFile(path);
            if (writeFat11.OpenFileToWriteAlways()==null)
            {
                if (warning)
                {
                    MessageBox.Show("Cannot open " + path + " to write.", "File Error");
                    ToFortranFile.CloseFile(ref this.N14RLO);
                }
                return false;
            }

            // The report header echoes every input that was read, so the results in the file can
            // be traced back to their control, SN, SCF and safety-factor data.
            writeFat11.WriteLine(" 2 //File Data Format Version Number");
            writeFat11.WriteLine("// *** Annual Fatigue Damage (Rainflow Approach v9.1) ***");
            writeFat11.WriteLine("// Date: " + DateTime.Now.ToLocalTime().ToString());
            writeFat11.WriteLine("//Data units in Kip and Ft");
            writeFat11.WriteLine("//");
            writeFat11.WriteLine("// ** Process Fatigue Control Data in " + rfInput.InputFileName);
            rfInput.WriteComments(writeFat11);
            writeFat11.WriteLine("//");
            writeFat11.WriteLine("// ** Process Fatigue SN Data in " + snFile.InputFileName);
            snFile.WriteComments(writeFat11);
            writeFat11.WriteLine("//");
            writeFat11.WriteLine("// ** Process Fatigue SCF Data in " + fileScf.DataFileList.Count.ToString() + " files");
            fileScf.WriteComments(writeFat11);
            writeFat11.WriteLine("//");
            writeFat11.WriteLine("// ** Process Safety Factors Data in " + safetyFactors.InputFileName);
            safetyFactors.WriteComments(writeFat11);
            writeFat11.WriteLine("//");
            writeFat11.WriteLine("// ** Fatigue Analysis Results for Annual Damage (Ratio of Failure) **");
            // A print flag of 1 opens the history file; otherwise writeHis12 stays unset and
            // process skips all history output.
            if (rfInput.Nelplot == 1)
            {
                path = FileUtil.GetFullName(LoadCasePath, "Rainflow.his");
                writeHis12 = new WriteToTextFile(path);
                if (writeHis12.OpenFileToWriteAlways()==null)
                {
                    MessageBox.Show("Cannot open " + path + " to write.", "File Error");
                    return false;
                }
                writeHis12.WriteLine("//Element, Node, Offset");
                writeHis12.WriteLine("//1) Time(sec) Brace1_Stress_History(ksf) Br2 Br3 Br4 Chord1 Ch2 Ch3 Ch4");
                writeHis12.WriteLine("//2) Range # Brace1_Stress_Range(ksf) Br2 Br3 Br4 Chord1 Ch2 Ch3 Ch4");
            }

            bool success = false;
            try
            {
                // The value list of the SCF entries gives one member end per result row.
                success = this.process(writeFat11,rfInput, snFile, fileScf.ScfList.GetValueList (), safetyFactors);
            }
            catch (Exception r)
            {
                MessageBox.Show(r.Message, "Error");
            }
            finally
            {
                // The finally block closes the report and load file even when process throws, and
                // also after the error was shown.
                writeFat11.CloseFileToWrite();
                ToFortranFile.CloseFile(ref N14RLO);
                if (writeHis12 != null)
                    writeHis12.CloseFileToWrite();
            }
            return success;
        }

        private bool process(WriteToTextFile writeFat11, RainflowInput rfInp, FatigueSnFile snFile, IList scfList, FatigueSafetyFactorFile safetyFactors)
        {
            int nmem = scfList.Count;
            // One row per SCF entry; 16 columns hold 8 stress points for each of the two rosette
            // orientations.
            float[,] result = new float[nmem, 16];
            
            //get max number for SN curve
            int maxPoints = 1;
            // The work arrays are sized to the longest SN curve so the same buffers serve every
            // member's curve.
            for (int iCurve = 0; iCurve < snFile.Curves.Count; iCurve++ )
            {
                if (maxPoints < ((FatigueSnCurve)snFile.Curves[iCurve]).Sa.Length)
                    maxPoints = ((FatigueSnCurve)snFile.Curves[iCurve]).Sa.Length;
            }
            double[] sa = new double[maxPoints];
            double[] ca = new double[maxPoints];
            double[] slope = new double[maxPoints];

            // Each force record carries three integers (two member ends and a step field) and six
            // force values; n1, nh and ntv are the counts passed by reference to the reader.
            int[] intVal=new int[3];
            double[] doubleVal = new double[1];
            //Read number of events and time step
            float[] fV = new float[6];//forces stresses
            int ntv = 6;
            int n1 = 1;
            int nh = 1;

            int nstep;
            double dt;


            // The first record of the file holds one integer, the number of steps, and one double,
            // the time step.
            if (ToFortranFile.ReadIntsDoubles(ref N14RLO, intVal, ref n1, doubleVal, ref nh) < 0)
                throw new Exception("No basic data (nstep and dt) are saved for the fatigue analysis.");

            nstep = intVal[0];
            dt = doubleVal[0];
            // Repeats of the trace of nstep·dt seconds in a year, which scale its damage to annual.
            double cpsy = 31536000.0 / (nstep * dt);

            writeFat11.WriteLine("//");
            writeFat11.WriteLine("// Number of Steps in Trace = " + nstep.ToString());
            writeFat11.WriteLine("// Time Step Size           = " + ObjectUtil.To10Chars(dt));
            writeFat11.WriteLine("//");

            // hotsig is indexed [force, step], stress is [step, point]; work has one extra slot
            // because rainflo appends a closing point to the turning-point list.
            float[,] hotsig = new float[ntv, nstep];
            float[,] stress = new float[nstep, 8];
            float[] work = new float[nstep + 1];

            //Read number of output member
            n1 = 3;
            // n1 is now 3 so the reads below take the three integers of each force record.
            if (ToFortranFile.ReadIntVec(ref N14RLO, intVal, ref n1) < 0)
                throw new Exception("No member data are found in the fatigue result file - 2.");

            int memEnd1,memEnd2,i_step;
            memEnd1 = intVal[0];
            memEnd2 = intVal[1];
            i_step = intVal[2];

            //count the records saved for each time step
            int i = 1;
            int nextEnd1 = 0, nextEnd2 = 0, nextStep = 0;
            // Reads on until a record repeats the three integers of the first one; i ends as that
            // record's position (first record is 1). Later reads take one record and skip i − 1,
            // so i is the stride between records of one member.
            while (nextEnd1 != memEnd1 || nextEnd2 != memEnd2 || nextStep != i_step)
            {
                i++;
                if (ToFortranFile.ReadIntVec(ref N14RLO, intVal, ref n1) < 0)
                    throw new Exception("Fatigue data were not completely saved. Please rerun SeaStar analysis - 3.");
                nextEnd1 = intVal[0];
                nextEnd2 = intVal[1];
                nextStep = intVal[2];
            }

            //Read Stress data
            int IMEM=0;
            ScfMem scfMem = null;
            // Progress dialog with one step per SCF entry.
            FrmStatusReport dlg = new FrmStatusReport("Perform Rainflow Analysis ....",nmem);
            for (int Imem = 1; Imem <= nmem; Imem++)
            {
                dlg.Next();
                //load data of members
                ToFortranFile.RewindFile(ref N14RLO);
                if (ToFortranFile.ReadBlank(ref N14RLO) < 0)
                    return ErrorReport(dlg);
                int memIndex = Imem - 1;
                scfMem = (ScfMem)scfList[memIndex];
                //read the first event for the member
                int MEM = 0;
                bool gotit = false; //Check if we got record for Imem
                // Records are read until the first end ID matches this entry's element. Each read
                // overwrites column 0 of hotsig, so after the match it holds that element's
                // first-step forces times the scale factor. Reaching the end of the file without a
                // match throws.
                while (!gotit)
                {
                    if(ToFortranFile.ReadIntsFloats(ref N14RLO, intVal, ref n1, fV, ref ntv) < 0)
                        throw new Exception("Fatigue data were not completely saved. Please rerun SeaStar analysis - 4.");
                    memEnd1 = intVal[0];
                    memEnd2 = intVal[1];
                    i_step = intVal[2];
                    for (int j=0;j<ntv;j++)
                        hotsig[j,0]= (float)(fV[j] * rfInp.Scalehis);
                    MEM++;
                    if (memEnd1 == scfMem.nelemId)
                    {
                        IMEM = 0;
                        gotit = true;
                        if (scfMem.End == 'I')
                            IMEM = 1;
                        else
                            IMEM = 2;
                    }
                }
                // Skips the other i − 1 records so the next read lands on the same member at the
                // next step.
                if (i > 1)
                {
                    for (int j = 2; j <= i; j++)
                    {
                        if (ToFortranFile.ReadBlank(ref N14RLO) < 0)
                            return ErrorReport(dlg);
                    }
                }

                //Read the rest
                for (int j = 2; j <= nstep; j++)
                {
                    int j_1 = j - 1;
                    n1 = 3;
                    // Steps 2..nstep fill columns 1..nstep − 1; after the last step no records are
                    // skipped, because the next member rewinds the file.
                    ToFortranFile.ReadIntsFloats(ref N14RLO, intVal, ref n1, fV, ref ntv);
                    memEnd1 = intVal[0];
                    memEnd2 = intVal[1];
                    i_step = intVal[2];

                    for (int k = 0; k < ntv; k++)
                        hotsig[k,j_1] = ((float)(fV[k] * rfInp.Scalehis));

                    if (j < nstep && i > 1)
                    {
                        for (int k = 2; k <= i; k++)
                        {
                            if (ToFortranFile.ReadBlank(ref N14RLO) < 0)
                                return ErrorReport(dlg);
                        }
                    }
                }

                double snCurveFactor = 1.0;
                // SN curve numbers in the SCF data start at 1.
                FatigueSnCurve snCurve = (FatigueSnCurve)snFile.Curves[scfMem.SnCurve - 1];
                int regionCount = snCurve.Sa.Length;
                double send = snCurve.SendLog;
                for (int a = 0; a < regionCount; a++)
                {
                    sa[a] = snCurve.SaLog [a];
                    ca[a] = snCurve.CaLog[a];
                    slope[a] = snCurve.Slopea[a];
                }

                // Thickness correction applies only to members thicker than the reference. For
                // example, th = 2 and Thicref = 1 give a ratio of 2.0; th = 0.5 gives 0.5, which
                // is raised to 1.0 and leaves the curve unchanged.
                if (snCurve.Nthick != 0)
                {
                    //modify SN curve for tickness
                    snCurveFactor = scfMem.th / snCurve.Thicref;
                    if (snCurveFactor < 1.0)
                        snCurveFactor = 1.0; //Only correct for thick member
                    if (snCurveFactor != 1.0)
                    {
                        // Only the stress axis and the endurance limit are shifted, using
                        // log(Sa × factor) and log(Send × factor). ca and slope stay as read.
                        double factor = FatigueSnCurve.GetThicknessCorrectionForSNCurve(snCurveFactor, snCurve.Nthick);
                        send = Math.Log(snCurve.Send * factor);
                        for (int a = 0; a < regionCount; a++)
                            sa[a] = Math.Log(snCurve.Sa[a] * factor);
                    }
                }
                // Turns the thickness ratio into a stress factor for members that were corrected;
                // thinner members keep 1.0.
                if (snCurveFactor != 1.0)  //use this to print stress by safet factor and thickness factor
                    snCurveFactor = FatigueSnCurve.GetThicknessCorrectionForStress(snCurveFactor, snCurve.Nthick);


                float safetyFactor = safetyFactors.GetSafetyFactor(scfMem.GetSectionName());
                if (writeHis12 != null)
                    writeHis12.WriteLine("//Stress output include the effects of safety Factor (" + safetyFactor.ToString() + ") and Thickness correction factor (" + snCurveFactor.ToString() + ").");
                //
                safetyFactor *= (float)snCurveFactor;

                // Ring properties from outside diameter and thickness: od = 2, th = 0.5 give id =
                // 1, Area = 0.785 × (4 − 1) ≈ 2.356 and π × (16 − 1) / (32 × 2) ≈ 0.736.
                double inr_Br = scfMem.od - 2.0 * (double)scfMem.th;
                double Area = PI4 * (scfMem.od * scfMem.od - inr_Br * inr_Br);
                double Torsion = Math.PI * (Math.Pow(scfMem.od, 4.0) - Math.Pow((scfMem.od - 2.0 * (double)scfMem.th), 4.0)) / (32.0 * scfMem.od);
                //adjust the sign of forces
                float signAxial = 1.0f;
                float signShear = 1.0f;
                float signTorsion = -1.0f;
                int fAxial = 4; //force array index
                int fShear = 5;
                int fTorsion = 6;
                if (IMEM == 1)
                {
                    signAxial = -1.0f;
                    signShear = -1.0f;
                    signTorsion = 1.0f;
                    fAxial = 1;
                    fShear = 2;
                    fTorsion = 3;
                }
                //for success 1) and 2) rosettes
                for (int succ = 1; succ <= 2; succ++)
                {
                    // The first pass uses the SCFs as given; the second uses the 45° set with the
                    // angle turned 45°, giving the second eight result columns.
                    Scf scf = new Scf(scfMem.Scf);
                    double theta = scfMem.Scf.ThetaSCF;
                    if (succ != 1)
                    {
                        //decrement strain calc.
                        scf.Set45deg(scfMem.Scf);
                        theta = scfMem.Scf.ThetaSCF + 45.0;
                    }
                    // The shear-named term uses cos/sin of theta and the torsion-named term uses
                    // those of theta + 90°, each combining force rows fShear and fTorsion divided
                    // by the same section value.
                    double theta90 = theta + 90.0;
                    theta *= PI180;
                    theta90 *= PI180;
                    double sc = Math.Cos(theta);
                    double ss = Math.Sin(theta);
                    double sc90 = Math.Cos(theta90);
                    double ss90 = Math.Sin(theta90);
                    //apply stress ratios for inside and outside at brace
                    //and chord ends
                    //apply safety factor, convert ksf to ksi
                    //output load is ksf and stress shoud be ksi
                    //so here is giving signs
                    for (int j = 1; j <= nstep; j++)
                    {
                        int j_1 = j - 1;
                        // hotsig holds forces; dividing by Area and by the ring value gives the
                        // stress components for this step.
                        double axis = hotsig[fAxial - 1, j_1] / Area;
                        double shearMZ = (sc * hotsig[fShear - 1, j_1] - ss * hotsig[fTorsion - 1, j_1]) / Torsion;
                        double torsionMZ = (-sc90 * hotsig[fShear - 1, j_1] + ss90 * hotsig[fTorsion - 1, j_1]) / Torsion;
                        double scaledAxial = signAxial * axis;
                        double scaledShear = signShear * shearMZ;
                        double scaledTorsion = signTorsion * torsionMZ;
                        // Columns 0–3 are brace points and 4–7 the matching chord points; columns
                        // 0 and 2, and 4 and 6, take the torsion-named term with opposite signs,
                        // and 1 and 3, and 5 and 7, do so for the shear-named term.
                        stress[j_1, 0] = (float)((scaledAxial * scf.saib) - (scaledTorsion * scf.sbib));
                        stress[j_1, 4] = (float)((scaledAxial * scf.saic) - (scaledTorsion * scf.sbic));
                        stress[j_1, 1] = (float)((scaledAxial * scf.saob) + (scaledShear * scf.sbob));
                        stress[j_1, 5] = (float)((scaledAxial * scf.saoc) + (scaledShear * scf.sboc));
                        stress[j_1, 2] = (float)((scaledAxial * scf.saib) + (scaledTorsion * scf.sbib));
                        stress[j_1, 6] = (float)((scaledAxial * scf.saic) + (scaledTorsion * scf.sbic));
                        stress[j_1, 3] = (float)((scaledAxial * scf.saob) - (scaledShear * scf.sbob));
                        stress[j_1, 7] = (float)((scaledAxial * scf.saoc) - (scaledShear * scf.sboc));
                        for (int m = 0; m < 8; m++)
                            stress[j_1, m] *= safetyFactor;
                    }
                    if (writeHis12 != null)
                    {
                        // Each of the four blocks writes a brace column m and its chord column m +
                        // 4 side by side, with time taken as (step index + 1) × dt.
                        for (int m = 0; m < 4; m++) //Br_in,out,Cre_in,out
                        {
                            //Write the header
                            writeHis12.Write("Element, Node, Quarter Points, Stress Point Br/Ch");
                            writeHis12.Write("{0, 10:G}", scfMem.nelemId);
                            writeHis12.Write("{0, 10:G}", scfMem.nodeId);
                            writeHis12.Write("{0, 10:G}", succ);
                            writeHis12.WriteLine("{0, 10:G}", m + 1);
                            
                            //write data
                            for (int Irec = 0; Irec < nstep; Irec++)
                            {
                                writeHis12.Write(ObjectUtil.To10Chars(Irec * dt + dt));
                                writeHis12.Write("     " + ObjectUtil.To10Chars(stress[Irec, m]));
                                writeHis12.WriteLine("     " + ObjectUtil.To10Chars(stress[Irec, m + 4]));
                            }
                        }
                    }
                    // The counted ranges overwrite the stress columns, so this follows the history
                    // output. The damage over the trace is scaled to a year.
                    for (int m = 0; m < 8; m++)
                        result[memIndex, (succ - 1) * 8 + m] = (float)(rain(ref send, sa, ca, slope, nstep, stress, m, work) * cpsy);
                }
            }
            // The history file is closed here so Run's finally block does not close it again.
            dlg.Exit();

            if (writeHis12 != null)
            {
                writeHis12.CloseFileToWrite();
                writeHis12 = null;
            }
            // Writes the per-member damage table to the report.
            this.Write(writeFat11, scfList, result);
            return true;
        }
    
        /// <summary>
        /// Calculate fatigue life using rain flow method
        /// </summary>
        /// <param name="send">See SN curve</param>
        /// <param name="sa">Samples from SN curve</param>
        /// <param name="ca">Another samples from SN curve</param>
        /// <param name="slope">Slope of each segment of SN curve</param>
        public static double rain(ref double send, double[] sa, double[] ca, double[] slope, int nx1, float[,] hotsig, int index, float[] work)
        {
            // The last usable index comes from the buffer length, which is the longest SN curve's
            // point count.
            int numInSnCurve = sa.Length - 1;
            int nxp = nx1;
            int nxf = 0;
            // peakval leaves nxf turning points in work; nxp starts as the step count and is reset
            // by rainflo to the number of counted ranges.
            peakval(hotsig, index, ref nxp, work, ref nxf);

            // A column that peakval cannot shorten is treated as an error.
            if (nxf >= nx1)
                throw new Exception("ERROR: num peaks eq num steps");

            // The counted ranges are written back over the first nxp entries of this column.
            rainflo(work, nxf, hotsig, index, ref nxp);
            double ndfail = 0.0;
            for (int j = 0; j < nxp; j++)
            {

                // Ranges are moved to natural log so they can be compared with the log SN data;
                // non-positive ranges get −999.
                if (hotsig[j, index] <= 0.0)
                    hotsig[j, index] = -999f;
                else
                    hotsig[j, index] = (float)Math.Log((double)hotsig[j, index]);
            }
            double ndf = 0.0;
            for (int j = 0; j < nxp; j++)
            {
                // Ranges below the log endurance limit add no damage.
                if (hotsig[j, index] < send)
                    continue;
                // Above the first SN point the first segment slope is extended; at or below the
                // last point the last slope is extended.
                if (hotsig[j, index] >= sa[0])
                    ndf = slope[0] * (hotsig[j, index] - sa[0]) + ca[0];
                else if (hotsig[j, index] <= sa[numInSnCurve])
                    ndf = slope[numInSnCurve] * (hotsig[j, index] - sa[numInSnCurve]) + ca[numInSnCurve];
                else
                {
                    bool found = false;
                    // Searches from the low-stress end for the first point k whose sa is not below
                    // the range and interpolates linearly in log space between points k and k + 1.
                    // For ln 70 between sa = ln 100 and ln 50, with ca = ln 1e5 and ln 1e6:
                    // fraction 0.515, log cycles 12.699, about 3.27e5 cycles.
                    for (int k = numInSnCurve - 1; k >= 0; k--)
                    {
                        int kn1 = k + 1;
                        if (hotsig[j, index] <= sa[k])
                        {
                            if (sa.Length <= kn1 || ca.Length <= kn1)
                            {
                                ndf = slope[k] * (hotsig[j, index] - sa[k]) + ca[k];
                            }
                            else
                            {
                                ndf = ((hotsig[j, index] - sa[k]) / (sa[kn1] - sa[k])) * (ca[kn1] - ca[k]) + ca[k];
                            }
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        MessageBox.Show("SN curves are not defined properly because hot spot stress " + hotsig[j, index].ToString() + " is greater than the last point of SN curve.");
                    }
                }
                // Each counted range is one cycle at its allowable cycle count N, so it adds 1/N
                // to the damage; the 3.27e5-cycle example adds about 3.05e-6.
                ndf = Math.Exp(ndf);
                ndfail += 1.0 / ndf;
            }
            return ndfail;
        }

        /// <summary>
        /// Find stress peak and valleys
        /// Modified to v8.5 calc. as in rainflo2.for
        /// </summary>
        /// <param name="hotsig">Stress histories</param>
        /// <param name="index">array index</param>
        public static void peakval(float[,] hotsig, int index, ref int nx, float[] xf, ref int nxf)
        {
            //For old posttrace code, throw out points where x(i) = x(i-1)
            //Changed 1/17/2000 tolerance from 1.e-20 to 1e-6

            float TOL = 1e-6f;
            // An empty history leaves every output unchanged.
            if (nx == 0)
                return;

            int not_done = 1;
            int nxfk = 0;
            int k = 0;

            // Drops points that differ by TOL or less from the last kept point and shortens nx to
            // the kept count.
            if (!(v85))
            {
                k = 1;

                while (k < nx)
                {
                    if (Math.Abs(hotsig[k,index] - hotsig[nxfk,index]) > TOL)
                    {
                        nxfk++;
                        hotsig[nxfk,index] = hotsig[k,index];
                    }
                    k++;
                }
                nx = nxfk + 1;
            }
            // Point nxfk − 1 is kept when it has a flat side next to a sloped side, or when the
            // slope changes sign. Both end points are never tested. Without v85, k starts at 0, so
            // the first kept turning point overwrites xf[0]. Trace 0, 2, 1, 3, 0 gives 2, 1, 3.
            while (true)
            {
                nxfk = 0;
                xf[0] = hotsig[0,index];
                if (v85)
                    k = 1;
                else
                    k = 0;
                nxfk = 2;

                for (; nxfk < nx; nxfk++)
                {
                    float DLEFT = hotsig[nxfk - 1,index] - hotsig[nxfk - 2, index]; //left difference
                    float DRHT = hotsig[nxfk,index] - hotsig[nxfk - 1, index];	//right difference
                    if ((Math.Abs(DLEFT) <= TOL) && (Math.Abs(DRHT) <= TOL))
                        continue;
                    if (((Math.Abs(DLEFT) <= TOL) && (Math.Abs(DRHT) > TOL)) || ((Math.Abs(DRHT) <= TOL) && (Math.Abs(DLEFT) > TOL)) || (DLEFT * DRHT < 0.0))
                    {
                        k++;
                        xf[k-1] = hotsig[nxfk-1,index];
                    }
                }

                // With no turning point found, the starting value alone is kept.
                if (!(v85) && (k == 0))
                    k = 1;
                int NXFSAVE = k;
                nxfk = 1;
                hotsig[0,index] = xf[0];
                k = 2;
                // Writes the turning points back into the column, skipping any within TOL of the
                // previous turning point; nxf becomes the count written.
                while (k <= NXFSAVE)
                {
                    if ((Math.Abs(xf[k-1] - xf[k-2])) > TOL)
                    {
                        hotsig[nxfk,index] = xf[k-1];
                        nxfk++;
                    }
                    k++;
                }
                nxf = nxfk;
                // With v85 the pass runs a second time on its own output; otherwise once.
                if (!(v85) || not_done != 1)
                    break;

                not_done++;
                nx = nxf;
            }//if v85 go through the loop again. Edit stresses 

            // Copies the final turning points into xf for rainflo.
            k = 0;
            while (k < nxf)
            {
                xf[k] = hotsig[k,index];
                k++;
            }
        }

        /// <summary>
        /// Calculate local stress for rainflow method
        /// </summary>
        public static void rainflo(float[] x, int nx, float[,] xr, int index, ref int nxr)
        {
            // Fewer than two turning points give one negligible range.
            if (nx < 2)
            {
                nxr = 1;
                xr[0,index] = 1e-25f;
                return;
            }
            int nsif = 0;

            int nxr2 = 0;
            float s = x[0];
            // Finds the largest and the smallest value; the one with the bigger magnitude becomes
            // the starting point, and the larger value wins a tie.
            float S2r = x[0];
            for (int i = 1; i < nx; i++)
            {
                if (x[i] > s)
                {
                    s = x[i];
                    nsif = i;
                }
                if (x[i] < S2r)
                {
                    S2r = x[i];
                    nxr2 = i;
                }
            }
            if (!((float)(Math.Abs(s)) > Math.Abs(S2r)))
                nsif = nxr2;
            // The sequence is rotated to start at that extreme and closed by repeating it, giving
            // nx + 1 points. For 2, 1, 3 the extreme 3 is last, so the sequence becomes 3, 2, 1,
            // 3.
            if (nsif == 0)
            {
                for (int i = 0; i < nx; i++)
                    xr[i,index] = x[i];
                xr[nx,index] = x[nsif];
            }
            else
            {
                if (nsif + 1 == nx)
                {
                    int j = 1;
                    xr[0,index] = x[nsif];
                    for (int i = 0; i < nx; i++)
                    {
                        xr[j,index] = x[i];
                        j++;
                    }
                }
                else
                {
                    int j = 0;
                    for (int i = nsif; i < nx; i++)
                    {
                        xr[j,index] = x[i];
                        j++;
                    }
                    for (int i = 0; i <= nsif; i++)
                    {
                        xr[j,index] = x[i];
                        j++;
                    }
                    // Every rotation branch must yield nx + 1 points.
                    if (j != nx + 1)
                        throw new Exception("May be an error");
                }
            }
            // The rotated sequence replaces x, which must hold nx + 1 entries; NX tracks its
            // current length as points are removed.
            int NX = nx + 1;
            for (int i = 0; i <= nx; i++)
                x[i] = xr[i,index];
            nxr = 0;
            float x2 = 0;
            //
            //  BEGIN CYCLE
            //
            while (true)
            {
                float x0 = x[0];
                float x1 = x[1];
                x2 = x[2];
                int nx2 = 2;
                int nx3 = 3;
                // With v85 the first point is left out of the counting.
                if (v85)
                {
                    x0 = x[1];
                    x1 = x[2];
                    x2 = x[3];
                    nx2 = 3;
                    nx3 = 4;
                }

                // Two or three remaining points end the count with one last range, the largest
                // adjacent difference. In the 3, 2, 1, 3 example, after one removal 1, 3 remains
                // and gives the final range 2.
                if (NX == nx2)
                {
                    xr[nxr,index] = (float)Math.Abs(x1 - x0);
                    nxr = nxr + 1;
                    return;
                }
                else if (NX == nx3)
                {
                    xr[nxr,index] = (float)Math.Max((Math.Abs(x1 - x0)), (Math.Abs(x2 - x1)));
                    nxr = nxr + 1;
                    return;
                }

                bool removed = false;
                // Scans adjacent ranges. When the next range is at least the current one, the
                // current range is counted and its two points removed by shifting the rest down
                // two places. In 3, 2, 1, 3 the range 1 (3 to 2) is counted first.
                for (int j = nx3; j <= NX; j++)
                {
                    x2 = x[j - 1];
                    float rangle = (float)Math.Abs(x1 - x0);  //15.6
                    if (Math.Abs(x2 - x1) >= rangle)
                    {
                        //change 1/6/1999 16.2 to 16.3
                        //all large stresses were accepted regardless
                        //of whether angle waas closes
                        //now the strategy is to iterate and accept smaller gotten angels
                        nxr = nxr + 1;
                        xr[nxr - 1,index] = rangle;

                        for (int i = j - 2; i <= NX - 2; i++)
                        {
                            x[i - 1] = x[i + 1];
                        }
                        NX = NX - 2;
                        removed = true;
                        break;
                    }
                    else
                    {
                        x0 = x1;
                        x1 = x2;
                    }
                }
                // A full scan with no removal ends the count; nxr holds the number of ranges
                // written.
                if (!removed)
                    return;
            }
        }

    }

    /// <summary>
    /// Control data for the rainflow run, kept in Rainflow.inp in the load case folder: the history
    /// print flag, a force scale factor, a base load step and an optional single member and node.
    /// </summary>
    public class RainflowInput : FatigueFile
    {
        public static string InputFileNameStatic = "Rainflow.inp";

        public int Nelplot;
        public double Scalehis = 1.0;
        public int BaseLoadStep;
        public int MemSeaStarID;
        public int NodeSeaStarID;

        public RainflowInput(string folderName) : base(folderName) { }
        public RainflowInput(RainflowInput rfi) : base(rfi) { Set(rfi); }
        /// <summary>
        /// All instances use the same file name, taken from the static field.
        /// </summary>
        public override string FileName()
        {
            return InputFileNameStatic;
        }
        public void Set(RainflowInput rfi)
        {
            base.Set(rfi);
            this.Nelplot = rfi.Nelplot;
            this.Scalehis = rfi.Scalehis;
            this.BaseLoadStep = rfi.BaseLoadStep;
            this.MemSeaStarID = rfi.MemSeaStarID;
            this.NodeSeaStarID = rfi.NodeSeaStarID;
        }
        /// <summary>
        /// Equal only when the base class data and the rainflow fields both match.
        /// </summary>
        public bool EqualD(RainflowInput rfi)
        {
            if (!base.EqualD(rfi))
                return false;
            return this.EqualDataOnly(rfi);
        }
        public bool EqualDataOnly(RainflowInput rfi)
        {
            if ((this.Nelplot != rfi.Nelplot) ||
                (this.MemSeaStarID != rfi.MemSeaStarID) ||
                (this.NodeSeaStarID != rfi.NodeSeaStarID) ||
                (this.BaseLoadStep != rfi.BaseLoadStep))
                return false;
            // The scale factor is compared with ObjectUtil.EqualUnderDisplay, not exact equality.
            if (!ObjectUtil.EqualUnderDisplay(this.Scalehis, rfi.Scalehis))
                return false;
            return true;
        }
        /// <summary>
        /// Writes version 2: comment line, version, print flag, scale factor, base load step, then
        /// member and node IDs on one line.
        /// </summary>
        public bool WriteInput()
        {
            SetInputfile();
            WriteToTextFile writeFatigueData = new WriteToTextFile(InputFileName);
            if (writeFatigueData.OpenFileToWriteAlways() == null)
            {
                MessageBox.Show(InputFileName + " cannot be open to write.", "File Error");
                return false;
            }
            writeFatigueData.WriteLine("//Rainflow Fatigue Analysis Control Data");
            writeFatigueData.WriteLine("2 = version number");
            writeFatigueData.WriteLine(this.Nelplot.ToString() + " = Print flag (1 = print stress histories to file rainflo.his)");
            writeFatigueData.WriteLine(this.Scalehis.ToString() + " = Force history scale factor");
            writeFatigueData.WriteLine(this.BaseLoadStep.ToString() + " = Base Load Step number for reference static load removal");
            writeFatigueData.WriteLine(this.MemSeaStarID.ToString() + " " + this.NodeSeaStarID.ToString() + " = Member SeaStar ID and Node SeaStar ID");
            writeFatigueData.CloseFileToWrite();
            return true;
        }
        /// <summary>
        /// Echoes the control data as comment lines into the given report, with a warning when a
        /// base load step other than 0 is set.
        /// </summary>
        public void WriteComments(WriteToTextFile writeSCF)
        {
            writeSCF.WriteLine("// Rainflow control data");
            writeSCF.WriteLine("// 2 = version number");
            writeSCF.WriteLine("// " + this.Nelplot.ToString() + " = Print flag (1 = print stress histories to file rainflo.his)");
            writeSCF.WriteLine("// " + this.Scalehis.ToString() + " = Force history scale factor");
            writeSCF.WriteLine("// " + this.BaseLoadStep.ToString() + " = Base Load Step number for static load removal from stress and SCF calculation");
            if (this.BaseLoadStep != 0)
                writeSCF.WriteLine("//   Warning! For Rainflow analysis, the recommended Base Load Step is 0 for no static load removal.");
            if (this.MemSeaStarID > 0)
                writeSCF.WriteLine("// Only compute for one brace end section only: Member SeaStar ID = " + this.MemSeaStarID.ToString() + " SeaStar Node ID = " + this.NodeSeaStarID.ToString());
        }
        /// <summary>
        /// Returns false when the file is missing or cannot be opened, or when any parse fails; the
        /// file is closed in every case after opening.
        /// </summary>
        public bool Read(int defaultBaseLoadStep)
        {
            SetInputfile();
            if (!File.Exists(InputFileName))
                return false;
            ReadAsciiFlexibleFormat br = new ReadAsciiFlexibleFormat(InputFileName);
            if (!br.OpenFile())
                return false;
            bool success = true;
            try
            {
                string[] strArray = br.GetNextLineDataInArray();
                int version = int.Parse(strArray[0]);
                strArray = br.GetNextLineDataInArray();
                this.Nelplot = int.Parse(strArray[0]);
                strArray = br.GetNextLineDataInArray();
                // A missing or non-positive scale factor falls back to 1.0.
                this.Scalehis = 1.0;
                if ((strArray != null) && (strArray.Length > 0))
                    this.Scalehis = float.Parse(strArray[0]);
                if (this.Scalehis <= 0.0)
                    this.Scalehis = 1.0;
                strArray = br.GetNextLineDataInArray();
                // The base load step is read only for version 2 or later with more than one token
                // on its line, and only then is the next line read; otherwise the caller's default
                // stays and the same line is tried as the member/node line.
                this.BaseLoadStep = defaultBaseLoadStep;
                if ((version > 1) && (strArray != null) && (strArray.Length > 1))
                {
                    this.BaseLoadStep = int.Parse(strArray[0]);
                    strArray = br.GetNextLineDataInArray();
                }
                // Member and node IDs are read only when the line has at least two tokens;
                // otherwise both keep their current values.
                if ((strArray != null) && (strArray.Length > 1))
                {
                    this.MemSeaStarID = int.Parse(strArray[0]);
                    this.NodeSeaStarID = int.Parse(strArray[1]);
                }
            }
            catch
            {
                success = false;
            }
            finally
            {
                br.CloseFile();
            }
            return success;
        }
    }
}
