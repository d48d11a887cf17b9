/*
 * Edits RAO data kept as .rao files and turns it, together with a stored irregular sea, into time
 * records of the six vessel motions. The RAO table lives in ScreenVRAO, filled by Import or the
 * edit dialog, while the scalar settings live in the controls; SetScreenTo and SetToScreenFrom
 * copy both between the screen and a DfVesselRAOs object for saving, loading and computing.
 * GenerateCombinedRaos multiplies each wave component by the RAO interpolated at its frequency,
 * GenerateVesselMotionsWrtVessel sums those complex responses into cosine series over time, and
 * GenerateVesselMotions ramps and rotates the result by the heading. The plot, table and save
 * buttons read the current screen, not the saved file. Switching files or exiting offers to save
 * changed screen data first.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using com.solvetix.UtilG;
using com.solvetix.CapView.Util;

using com.solvetix.CapView;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// The screen state is split in two: the per-frequency table in ScreenVRAO and every scalar
    /// setting in a control. Code that builds a DfVesselRAOs must go through SetScreenTo so that
    /// both halves are captured together.
    /// </summary>
    public class FrmVesselMotionsGeneration : FrmCapBase
	{
        #region -------------------------  Variables  -----------------------
        /// <summary>
        /// Built once from the global unit setting; GetLengthUnit, FromDbLength and ToDbLength
        /// convert between stored lengths and the units shown on screen.
        /// </summary>
        protected UnitSystem Unit = new UnitSystem(GS.GetString (CapPropList.UNIT_SYSTEM));

        /// <summary>
        /// Folder scanned by PopulateCmbFileName for ".rao" files to list in cmbFileName.
        /// </summary>
        private String ProjectLocation = FileUtil.GetFullName(GS.GetString(CapPropList.PROJECT_LOCATION), "capTHR");

        /// <summary>
        /// Working RAO table for the screen. Import clears and refills it, the edit dialog changes
        /// it in place, SetToScreenFrom replaces it from a loaded file, and SetScreenTo copies its
        /// RAOs into each new object built for saving or computing.
        /// </summary>
        private DfVesselRAOs ScreenVRAO = new DfVesselRAOs();
        /// <summary>
        /// Irregular sea store; a successful Get(name) leaves the record in its IrrSea property,
        /// which GetIrregularSea then returns.
        /// </summary>
        private DbIrregularSea DbIrrSea = DbScreen.IrregSea1;

        private string VRaoName; // so that it can be used at the source for more things

        /// <summary>
        /// Name of the file whose data is currently on screen. cmbFileName_SelectedIndexChanged
        /// offers to save the screen under this name before loading another file, and
        /// btnDelete_Click clears it so a deleted file is not offered for saving.
        /// </summary>
        private string OriginalFileName;
        #endregion
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtTimeRecordName;
        private System.Windows.Forms.Button btnSaveTR;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnViewFN;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.OpenFileDialog Openfd = new OpenFileDialog();
        private System.Windows.Forms.ComboBox cmbFileName;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.ComboBox cmbRAOSource;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnEditRAO;
        private System.Windows.Forms.NumericUpDown nudNofP;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nudFreqs;
        private System.Windows.Forms.TextBox txtDt;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtRampTime;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbScheme;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbWaveName;
        private System.Windows.Forms.Button btnTable;
        private System.Windows.Forms.Button btnPlot;
        private System.Windows.Forms.TextBox txtHeadingAngle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnIrregular;
        private System.Windows.Forms.Button btnSaveData;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnThr;
        private Button btnTableCRao;
        private Button btnCRAO;

        /// <summary>
        /// Only stores the name; the form's Load handler asks for it to be the selected entry once
        /// the file list is built.
        /// </summary>
        public FrmVesselMotionsGeneration(String fileName) //constructor
        {
            InitializeComponent();
            VRaoName = fileName;

        }
        /// <summary>
        /// The source and scheme indices are set to 0 before the file list is filled, so they act
        /// as defaults for a new name, and values loaded from a selected file are not reset
        /// afterwards.
        /// </summary>
        private void FrmVesselMotionsGeneration_Load(object sender, System.EventArgs e)
        {
            SetComboBoxWaveNames();

            cmbRAOSource.SelectedIndex = 0;
            cmbScheme.SelectedIndex = 0;
            
            // populate combo box of FileName's but
            // set the current one as selected
            PopulateCmbFileName(VRaoName);
        }

        // This sets the combo box of wave names
        private void SetComboBoxWaveNames()
        {
            // Passes the current text as the wanted selection, so a refresh after the wave editor
            // closes keeps the user's choice when it still exists.
            FormUtil.PopulateComboBox(cmbWaveName, DbIrrSea.GetAllRecordNameList().ToArray(), cmbWaveName.Text);
        }


        private void PopulateCmbFileName(String fileName)
        {
            // Lists every ".rao" file in ProjectLocation; the wanted name is passed on so that it
            // becomes the selected entry.
            String[] names = FileUtil.GetFirstNames(ProjectLocation, ".rao");
            FormUtil.PopulateComboBox(cmbFileName, names, fileName);
        }

		private void cmbRAOSource_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
		}
        // to use the RAO Data file
        private void btnDone_Click(object sender, System.EventArgs e)
        {
            // Asks before writing when the screen differs from the file, then closes whatever the
            // answer. Because btnDone is the form's CancelButton, pressing Escape also runs this
            // save step.
            SaveScreenDataToDataFile(true, cmbFileName.Text);
            Close();
        }

        /// <summary>
        /// A blank name does nothing. Screen values go into a fresh object; if a number fails to
        /// parse, SetScreenTo has already reported it and nothing is written. A missing file is
        /// written only after a Yes. For an existing file, data equal to the file's (EqualD) causes
        /// no write. Changed data is written silently when query is false, or after a Yes when
        /// query is true.
        /// </summary>
        private void SaveScreenDataToDataFile(Boolean query, String fileFirstName)
        {
            if(fileFirstName != null && fileFirstName.Trim().Length > 0)
            {
                DfVesselRAOs vTemp = new DfVesselRAOs();
                if (!SetScreenTo(vTemp)) { return; }

                String fn = DfVesselRAOs.GetFullFileName(fileFirstName);
                // The parent folder is created if needed so that Write has somewhere to put a new
                // file.
                String pdir = FileUtil.GetParentDirectory(fn);

                if (!Directory.Exists(pdir))
                { Directory.CreateDirectory(pdir); }

                if (!File.Exists(fn))
                {
                    if (DialogResult.Yes.Equals(MessageUtil.ConfirmationCancel("Do you really want to save the data in " + fileFirstName + "?")))
                    {
                        vTemp.Write(fileFirstName);
                    }
                }
                else
                {
                    // The name is non-blank at this point, so ReadVRAO returns an object here, and
                    // the cast exposes EqualD for the comparison with the screen data.
                    if (!((VesselRAOs)ReadVRAO(fileFirstName)).EqualD(vTemp)) // data changed
                    {
                        if (!query) // don't ask confirmation on ok / pressed, but this
                        {
                            vTemp.Write(fileFirstName);
                        }
                        else
                        {
                            // ConfirmationCancel can return Yes, No or Cancel; only Yes writes,
                            // and No and Cancel both leave the file as it was.
                            DialogResult r = MessageUtil.ConfirmationCancel("Data in the screen are different from those in " + fileFirstName + ". Do you really want to save the data.");
                            if (DialogResult.Yes.Equals(r))
                            {
                                vTemp.Write(fileFirstName);
                            }
                            else if (DialogResult.Cancel.Equals(r))
                            {
                                return;
                            }
                            else { return; }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Order matters: the screen still shows the previous file's data, so it is offered for
        /// saving under OriginalFileName before the newly chosen file overwrites the controls and
        /// ScreenVRAO.
        /// </summary>
        private void cmbFileName_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (OriginalFileName != null && OriginalFileName.Length > 0)
            {
                SaveScreenDataToDataFile(true, OriginalFileName);
            }
            
            // ReadVRAO returns null only for a blank name; in that case the screen keeps its
            // current values.
            DfVesselRAOs vTemp = ReadVRAO(cmbFileName.Text);
            if (vTemp != null)
            {
                SetToScreenFrom(vTemp);
            }

            // Recorded last, so the next switch saves under this name rather than the one before
            // it.
            OriginalFileName = cmbFileName.Text;
            
        }


        /// <summary>
        /// Returns null for a null or blank name; otherwise returns a new DfVesselRAOs after
        /// calling its Read with that name.
        /// </summary>
        private DfVesselRAOs ReadVRAO(String fileFirstName)
        {
            if(fileFirstName == null || fileFirstName.Trim().Length == 0)
            { return null; }

            DfVesselRAOs dataFile = new DfVesselRAOs();
            dataFile.Read(fileFirstName);

            return dataFile;
        }

        /// <summary>
        /// True only when every screen value was copied.
        /// </summary>
        private bool SetScreenTo(DfVesselRAOs vRao)
        {
            if (vRao == null)
            { return false; }

            // Fields are assigned in order, so when a later Double.Parse throws, the earlier
            // fields of vRao are already set; callers discard vRao whenever this returns false.
            // Double.Parse reads text in the current culture's number format.
            try
            {
                vRao.SourceType = cmbRAOSource.SelectedIndex;
                vRao.InterpolationScheme = cmbScheme.SelectedIndex;
                vRao.NoOfDataPoints = (int)nudNofP.Value;
                vRao.HeadingAngleInDeg = Double.Parse(txtHeadingAngle.Text);
                vRao.IrrWaveName = cmbWaveName.Text;
                vRao.RampTime = Double.Parse(txtRampTime.Text);
                vRao.TimeInterval = Double.Parse(txtDt.Text);
                // ".thr" is appended here and stripped again by GetFirstName in SetToScreenFrom,
                // so the text box always shows the bare name.
                vRao.TimeRecordName = txtTimeRecordName.Text+".thr";

                // assign it.
                vRao.SetRAOsFrom(ScreenVRAO.RAOs);
                return true;
            }
            catch (Exception e)
            {
                MessageUtil.BadData(e.Message);
                return false;
            }
        }

        /// <summary>
        /// ScreenVRAO is replaced first so that the RAO table and the scalar controls describe the
        /// same file. Values outside a control's range throw: nudNofP accepts 0 to 99999, nudFreqs
        /// up to 1000, and each SelectedIndex must fall within its list.
        /// </summary>
        private void SetToScreenFrom(DfVesselRAOs vRao)
        {
            ScreenVRAO.Set(vRao);

            cmbRAOSource.SelectedIndex = vRao.SourceType;
            cmbScheme.SelectedIndex = vRao.InterpolationScheme;
            nudNofP.Value = vRao.NoOfDataPoints;
                        
            // Read-only display of how many frequencies the table holds; it is refreshed here and
            // after an import.
            nudFreqs.Value = vRao.RAOs.Count;
            txtHeadingAngle.Text="" + vRao.HeadingAngleInDeg;
            cmbWaveName.Text =  vRao.IrrWaveName;
            txtRampTime.Text = vRao.RampTime.ToString();
            txtDt.Text = vRao.TimeInterval.ToString();
            txtTimeRecordName.Text = FileUtil.GetFirstName(vRao.TimeRecordName);
        }

        /// <summary>
        /// Opens the full path of the selected .rao file; button1 is wired to this same handler.
        /// </summary>
        private void btnViewFN_Click(object sender, EventArgs e)
        {
            ProjectUtil.EditFile(DfVesselRAOs.GetFullFileName(cmbFileName.Text));
        }

        #region  ----------------- VRAO Data Retrieval ---------------
        /// <summary>
        /// Returns null when the dialog is cancelled or the file yields no rows. Import checks for
        /// null before it clears ScreenVRAO, so a cancelled or empty import keeps the existing
        /// table.
        /// </summary>
        private ArrayList GetDataImportFromFile(int noOfXColumns)
        {
            if (Openfd.ShowDialog() != DialogResult.OK)
            { return null; }

            ArrayList sl = FileUtil.Read(Openfd.FileName, noOfXColumns);
            if (sl == null || sl.Count == 0)
            {
                MessageBox.Show("No valid data are found.");
                return null;
            }
            return sl;
        }

        /// <summary>
        /// Any exception in Import, such as a non-numeric cell or a frequency already present, is
        /// reported here; the table may then hold only the rows added before the failure. The
        /// frequency count is refreshed whether the import succeeded, failed or was cancelled.
        /// </summary>
        private void btnImport_Click(object sender, System.EventArgs e)
        {
             try
             {
                 Import();
             }
             catch (Exception exception)
             {
                 MessageBox.Show("Please verify the data file, which must contain only numbers in a double type. Frequencies inside must be unique too. Exception Message = " + exception.Message);
             }
            // populate screen NoOfFrequencies control
            this.nudFreqs.Value = ScreenVRAO.RAOs.Count;
        }
        /// <summary>
        /// Each source option reads a file, skips rows with too few columns, converts the first
        /// value into the frequency used as the table key, and adds one RAO per row. Keys must be
        /// unique, so two rows that give the same converted frequency make Add throw.
        /// </summary>
        private void Import()
        {
            ArrayList sl;
            RAO rao;
            object[] row;
            // Options 0 and 1 need 14 columns and build RAO with 1, options 2 and 3 need 13 and
            // build it with 0, which matches the existing note at option 2.
            if (cmbRAOSource.SelectedIndex == 0)//Moses
            {
                sl = GetDataImportFromFile(14);
                if(sl == null) { return; }
                ScreenVRAO.RAOs.Clear();
                if (sl != null)
                {
                    foreach (string[] colData in sl)
                    {
                        if (colData.Length >= 14)
                        {
                            row = colData;//1-freq, 2-Surge RAO...
                            rao = new RAO(row, 1);
                            // The first value is inverted: a row starting with 10 gives a
                            // frequency and key of 0.1.
                            rao.Freq = 1 / rao.Freq;//MOSES data are given by period
                            ScreenVRAO.RAOs.Add(rao.Freq, rao);//(key, value)
                        }
                    }
                }
            }
            else if (cmbRAOSource.SelectedIndex == 1)//Moses in m
            {
                // Same reading and inversion as option 0, with the roll, pitch and yaw values also
                // multiplied by 0.3048.
                ArrayList al = GetDataImportFromFile(14);
                if (al == null) { return; }
                ScreenVRAO.RAOs.Clear();
                foreach (string[] colData in al)
                {
                    if (colData.Length >= 14)
                    {
                        row = colData;
                        rao = new RAO(row, 1);
                        rao.Freq = 1 / rao.Freq;
                        rao.RollRao *= 0.3048; rao.PitchRao *= 0.3048; rao.YawRao *= 0.3048;
                        ScreenVRAO.RAOs.Add(rao.Freq, rao);//(key, value)
                    }
                }
            }
            else if (cmbRAOSource.SelectedIndex == 2)//Veres converted in m
            {
                // Divides the first value by 2π: 6.2832 becomes about 1.0. Roll, pitch and yaw are
                // scaled by 0.3048 as in option 1.
                double A = 2.0 * Math.PI;
                ArrayList al1 = GetDataImportFromFile(13);
                if (al1 == null) { return; }
                ScreenVRAO.RAOs.Clear();
                foreach (string[] colData in al1)
                {
                    if (colData.Length >= 13)
                    {
                        row = colData;
                        rao = new RAO(row, 0);//if this is 1, it must have 14 columns
                        rao.Freq = rao.Freq / A;
                        rao.RollRao *= 0.3048; rao.PitchRao *= 0.3048; rao.YawRao *= 0.3048;
                        ScreenVRAO.RAOs.Add(rao.Freq, rao);//(key, value)
                    }
                }
            }
            else if (cmbRAOSource.SelectedIndex == 3)//Veres
            {
                // Option 3 first asks for a water depth in the displayed length unit and converts
                // it to stored units. Cancelling this prompt leaves the table untouched.
                string lenUnit = Unit.GetLengthUnit();
                FrmGetDouble frm = new FrmGetDouble("Please input the value of water depth in " + lenUnit + " (use 0 for deept water).", 0.0);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    double depth = Unit.ToDbLength(frm.Data);
                    ArrayList sl1 = GetDataImportFromFile(13);
                    if (sl1 == null) { return; }
                    ScreenVRAO.RAOs.Clear();
                    double PI2 = Math.PI * 2;
                    foreach (string[] colData in sl1)
                    {
                        if (colData.Length >= 13)
                        {
                            row = colData;
                            rao = new RAO(row, 0);
                            rao.Freq = rao.Freq / PI2;
                            // The period passed to WaveUtil is 1/Freq, with 32.2, 2π and the depth
                            // as the other arguments; the returned wave length sets a per-row
                            // scale for the rotations.
                            double waveLength = WaveUtil.GetWaveLength(32.2, 1 / rao.Freq, PI2, depth);
                            // Rotational values are multiplied by 360 divided by the wave length,
                            // so a wave length of 360 leaves them unchanged and one of 720 halves
                            // them.
                            double temp = 360 / waveLength;
                            rao.RollRao *= temp; rao.PitchRao *= temp; rao.YawRao *= temp;
                            ScreenVRAO.RAOs.Add(rao.Freq, rao);//(key, value)
                        }
                    }
                }
            }
            else
            {
                // Any source index above 3 only shows this message and leaves the table as it is.
                MessageBox.Show("Option is yet to implement. Please input data manual from 'Edit' button");
            }
            }       
        #endregion
        #region ----------------- Edit Buttons Response ---------------
        /// <summary>
        /// The dialog receives ScreenVRAO.RAOs itself, so its edits change the screen table
        /// directly and reach any later save or computation.
        /// </summary>
        private void btnEditRAO_Click(object sender, System.EventArgs e)
        {
            new FrmEditRaoData(ScreenVRAO.RAOs, Unit).ShowAt(this);
        }
        /// <summary>
        /// Unlike Exit, an empty name is reported here instead of being ignored silently.
        /// </summary>
        private void btnSaveData_Click(object sender, System.EventArgs e)
        {
            if (cmbFileName.Text != null && cmbFileName.Text.Trim().Length > 0)
            {
                SaveScreenDataToDataFile(true, cmbFileName.Text);
            }
            else { MessageBox.Show("Please provide a Vessel Model data name."); }
        }
        #endregion

        /// <summary>
        /// Only an existing file can be deleted, after a Yes. The list is rebuilt afterwards with
        /// the same name requested, and the screen values stay in place so they can be saved again
        /// under that or another name.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // obtain current vraodb
            string fullFileName = DfVesselRAOs.GetFullFileName(cmbFileName.Text);
            if(File.Exists(fullFileName))
            {
                DialogResult r = MessageUtil.Confirmation("Do you really want to delete data from "+cmbFileName.Text+"?");
                if(DialogResult.Yes.Equals(r))
                {
                    System.IO.File.Delete(fullFileName);
                    OriginalFileName = null;
                    PopulateCmbFileName(cmbFileName.Text);
                }
            }
            else
            {
                MessageBox.Show("Data '"+cmbFileName.Text+"' does not yet exist.");
            }
        }
     


        /// <summary>
        /// Linear blend: FAC 0 returns A and FAC 1 returns B. With A=2, B=4 and FAC=0.25 it returns
        /// 2×0.75 + 4×0.25 = 2.5. FAC outside 0 to 1 extrapolates.
        /// </summary>
        private static double RINT(double A, double B, double FAC)
        {
            double TA;
            TA = 1.0 - FAC;
            return A* TA + FAC * B;                         //RINT=A*TA+FAC*B
        }


        /// <summary>
        /// Lagrange interpolation through the first three points (F[k], X[k]), evaluated at FREQT;
        /// z has four slots but only three are used. With F = 1, 2, 3, X = 1, 4, 9 and FREQT = 2.5
        /// it returns 6.25, the value of x². Two equal frequencies make a product zero, so 1/Z
        /// becomes infinite and the result is not a number.
        /// </summary>
        private static double QINT1(double[] X, double[] F, double FREQT)
        {
            double[] z = new double[4];
            int n = 4 - 1;
            // C=Y(I)
            double c; 
            double Z;
            for (int i = 0; i < n; i++)
            {
                c = F[i];
                Z = 1;
                // C=Y(I)/[(Y(I)-Y(1)...)...)]
                
                for (int k = 0; k < n; k++)
                {
                    if (k != i)
                    {
                        Z = Z * (c - F[k]); // Y(I)-Y(1)..
                    }
                }
                
                z[i] = (1 / Z);
            }
            double sum = 0;
            for (int j = 0; j < n; j++)
            {
                Z = z[j] * X[j];
                for (int k = 0; k < n; k++)
                {
                    if (k != j)
                    {
                        Z = Z * (FREQT - F[k]);
                    }
                }
                sum += Z; // (X-Y(1))*...
            }
            
            return sum;
        }

        // type: 1 surge, 2 sway, 3 heave, 4 roll, 5 pitch, 6 yaw
        private static void Set(double[] trs,double[] phs, double[] freqs,VesselRAOs vRao, int fromIdx, int type)
        {
            // Copies three consecutive RAOs, starting at fromIdx, into freqs and into trs and phs
            // for one motion (1 surge to 6 yaw). The table needs fromIdx+2 to be a valid index. A
            // type outside 1 to 6 fills freqs but leaves trs and phs unchanged.
            for(int i=0; i<3; i++)
            {
                RAO r = (RAO)vRao.RAOs.GetByIndex(i + fromIdx);
                freqs[i] = r.Freq;
                if (type == 1)
                {
                    trs[i] = r.SurgeRao;
                    phs[i] = r.SurgePAng;
                }
                else if(type == 2)
                {
                    trs[i] = r.SwayRao;
                    phs[i] = r.SwayPAng;
                }
                else if (type == 3)
                {
                    trs[i] = r.HeaveRao;
                    phs[i] = r.HeavePAng;
                }
                else if (type == 4)
                {
                    trs[i] = r.RollRao;
                    phs[i] = r.RollPAng;
                }
                else if (type == 5)
                {
                    trs[i] = r.PitchRao;
                    phs[i] = r.PitchPAng;
                }
                else if (type == 6)
                {
                    trs[i] = r.YawRao;
                    phs[i] = r.YawPAng;
                }
            }
        }
        private static void  AMPHA(Complex1D Z,ref double  AMP,ref double PHS, double TWOPI)
        {
            double A;
            double B;
            AMP = Z.Magnitude();
            
            A = Z.Imaginary;
            B = Z.Real;
            if (B == 0.0) { B = 1.0E-15; }
            if (AMP == 0.0)
                { PHS = 0.0; return; }
            PHS = Math.Atan2(A, B);
            PHS = ((PHS * 360)/TWOPI);
        }

        /// <summary>
        /// WF is an output: the caller allocates one slot per wave component and gets back each
        /// frequency as 1/period, even when the coverage check then returns null. The result is
        /// indexed [motion, component], with motions ordered surge, sway, heave, roll, pitch and
        /// yaw. Each entry is the interpolated RAO as a complex number times the complex wave
        /// amplitude, so magnitudes multiply and phases add.
        /// </summary>
        public static Complex1D[,] GenerateCombinedRaos(VesselRAOs vRao, IrregularSea irrSea, double[] WF)
        {
            int noOfComponents = irrSea.WaveComps.Count;
            double[] CMPRFQ = new double[noOfComponents];//wave amplitude
            double[] CMPRPH = new double[noOfComponents];//wave phase
            
            for(int i=0; i < noOfComponents; i++)
            {
                IrregWaveComponent wc = (IrregWaveComponent)irrSea.WaveComps[i];
                // Heights are halved to amplitudes, and phases move from degrees to radians for
                // the complex form built below.
                CMPRFQ[i] = wc.Height / 2;  //wave height to amplitude
                WF[i] = 1 / wc.Period; //wave frequency
                CMPRPH[i] = wc.PhaseAngleInDeg * (Math.PI/180);  //phase angle in radian
            }
            // check that the RAO frequencies cover the wave frequencies
            RAO r1=(RAO)vRao.RAOs.GetByIndex(0);
            // The RAO table is sorted by frequency key, so its first and last entries are the two
            // ends of its range; the swap only orders them into r2 (lowest) and r3 (highest).
            RAO r2=r1;
            RAO r3 = (RAO)vRao.RAOs.GetByIndex(vRao.RAOs.Count-1);
            if (r1.Freq > r3.Freq) { r2 = r3; r3 = r1; }
            // Only the first and last wave components are compared, so the range test covers every
            // component only when the components are ordered by frequency.
            double minWF = WF[0];
            double maxWF = WF[noOfComponents - 1];
            if(minWF > maxWF) { minWF=maxWF; maxWF=WF[0]; }
            // A wave frequency outside the RAO range is reported and null is returned; every
            // caller treats null as "stop". A frequency equal to either end still passes.
            if (minWF < r2.Freq)
            {
                MessageBox.Show("Data insufficient! The smallest Vessel RAO frequency, " + r2.Freq.ToString() + "(cps), cannnot cover the smallest irregular frequency, " + minWF.ToString() + "(cps). Please add more components to RAO data.");
                return null;
            }
            if (maxWF > r3.Freq)
            {
                MessageBox.Show("Data insufficient! The lagest Vessel RAO frequency, " + r3.Freq.ToString() + "(cps), cannot cover the largest irregular frequency, " + maxWF.ToString() + "(cps). Please add more components to RAO data.");
                return null;
            }
            // The wave amplitude a with phase φ becomes a·cos φ + i·a·sin φ, so the products below
            // combine both the amplitudes and the phases.
            Complex1D[] ctemp = new Complex1D[noOfComponents];
            double acos; double asin;
            for (int i = 0; i < noOfComponents; i++)
            {
                acos = CMPRFQ[i] * Math.Cos(CMPRPH[i]);
                asin = CMPRFQ[i] * Math.Sin(CMPRPH[i]);
                ctemp[i] = new Complex1D(acos,asin);          //to convert to complex number  
            }

            // KS 0 selects linear interpolation and any other value the three-point form. J1
            // carries the search start from one component to the next.
            int NF = vRao.RAOs.Count;
            int KS = vRao.InterpolationScheme;
            Complex1D[,] TRAN = new Complex1D[6, noOfComponents];
            int J1 = 1;
            int J2 = J1;

            double[] XTEMP = new double[3];
            double[] YTEMP = new double[3];
            double[] FREQ = new double[3];
            for (int i = 0; i < noOfComponents; i++)
            {
                // The search starts at J1 (index 1 for the first component) and stops at the first
                // RAO whose frequency is at least WF[i]; that RAO and the one before it form the
                // bracket. Resuming from the previous bracket only moves forward, so components
                // must rise in frequency to be bracketed correctly.
                if (KS == 0) {
                    if (i == 0) { J1 = 1; }
                    J2 = J1;
                    for (int j = J1; j < NF; j++)
                    {
                        J2 = j;
                        r2 = (RAO)vRao.RAOs.GetByIndex(j);
                        if (WF[i] <= r2.Freq) { break; }
                    }

                    // With RAO frequencies 0.1 and 0.2 and WF[i] = 0.125, TEMP is 0.25, so each
                    // amplitude and each phase lies a quarter of the way from r1 to r2. Amplitude
                    // and phase are interpolated separately, with phase still in degrees.
                    int IREGN = J2 - 1;
                    r1 = (RAO)vRao.RAOs.GetByIndex(IREGN);
                    r2 = (RAO)vRao.RAOs.GetByIndex(J2);
                    double TEMP = (WF[i] - r1.Freq) / (r2.Freq - r1.Freq); //for FAC in RINT
                    double A1;
                    double PH;
                    for (int j = 0; j < 6; j++)   // 6 degrees of freedom
                    {
                        if (j == 0)
                        {
                            A1 = RINT(r1.SurgeRao, r2.SurgeRao, TEMP);
                            PH = RINT(r1.SurgePAng, r2.SurgePAng, TEMP);
                        }
                        else if (j == 1)
                        {
                            A1 = RINT(r1.SwayRao, r2.SwayRao, TEMP);
                            PH = RINT(r1.SwayPAng, r2.SwayPAng, TEMP);
                        }
                        else if (j == 2)
                        {
                            A1 = RINT(r1.HeaveRao, r2.HeaveRao, TEMP);
                            PH = RINT(r1.HeavePAng, r2.HeavePAng, TEMP);
                        }
                        else if (j == 3)
                        {
                            A1 = RINT(r1.RollRao, r2.RollRao, TEMP);
                            PH = RINT(r1.RollPAng, r2.RollPAng, TEMP);
                        }
                        else if (j == 4)
                        {
                            A1 = RINT(r1.PitchRao, r2.PitchRao, TEMP);
                            PH = RINT(r1.PitchPAng, r2.PitchPAng, TEMP);
                        }
                        else
                        {
                            A1 = RINT(r1.YawRao, r2.YawRao, TEMP);
                            PH = RINT(r1.YawPAng, r2.YawPAng, TEMP);
                        }
                        // Only after interpolation is the phase turned into radians to build the
                        // complex RAO, which is then multiplied by this component's wave.
                        PH = PH * (Math.PI / 180);
                        acos = A1 * Math.Cos(PH);
                        asin = A1 * Math.Sin(PH);
                        Complex1D c0 = new Complex1D(acos, asin);
                        TRAN[j,i] = c0*ctemp[i];
                        }//j<6
                }//Linear
                else
                {
                    // The three-point form starts its search at index 2 so that J2-2 is never
                    // negative; it uses the RAO found and the two below it, so the table needs at
                    // least three entries.
                    if (i == 0) { J1 = 2; }
                    J2 = J1;
                    for (int j = J1; j < NF; j++)
                    {
                        J2 = j;
                        r2 = (RAO)vRao.RAOs.GetByIndex(j);
                        if (WF[i] <= r2.Freq) { break; }
                    }
                    double TEMP;
                    int J4 = J2 - 2;
                    
                    for (int J3 = 1; J3 <= 6; J3++)  // For the 6 degrees
                    {
                        // For each motion, amplitude and phase are interpolated separately through
                        // the same three frequencies; the phase result is in degrees until the
                        // next step.
                        Set(XTEMP, YTEMP, FREQ, vRao, J4,J3);
                        double A1 = QINT1(XTEMP, FREQ, WF[i]);
                        TEMP = QINT1(YTEMP, FREQ, WF[i]);
                        // convert to radian ...
                        TEMP = TEMP * (Math.PI / 180);
                        acos = A1 * Math.Cos(TEMP);           
                        asin = A1 * Math.Sin(TEMP);           
                        Complex1D c1 = new Complex1D(acos, asin);
                        TRAN[J3 - 1,i] =c1 * ctemp[i];
                    }
                }
                // Storing J2 makes the next component's search begin at this component's upper
                // bracket.
                J1 = J2; 
            }//i
            return TRAN;
        }
        
        /// <summary>
        /// Returns null when the combined RAOs can't be built. Otherwise the result has one row per
        /// data point, with column 0 holding time and columns 1 to 6 the six motions, relative to
        /// the vessel and before any ramp or rotation.
        /// </summary>
        public static double[,] GenerateVesselMotionsWrtVessel(VesselRAOs vRao, IrregularSea irrSea)
        {
            int noOfComponents = irrSea.WaveComps.Count;
            double[] WF = new double[noOfComponents];
            Complex1D[,] TRAN = GenerateCombinedRaos(vRao, irrSea, WF);
            if(TRAN == null) { return null; }
            
            double TWOPI = 2.0 * Math.PI;
            double TIME= 0.0;
            // Time starts at 0 and grows by TimeInterval per row: 5 points at 0.1 s give 0, 0.1,
            // 0.2, 0.3, 0.4 (by repeated addition, so rounding can creep in). Zero points give an
            // empty array.
            int X = vRao.NoOfDataPoints;
            double[,] DF = new double[X,7];
            for (int i = 0; i < X; i++)
            {
                DF[i,0] = TIME; //Start with Time 0
                TIME += vRao.TimeInterval;
            }

            double REAL = 0.0; double IMAG = 0.0; double AMP = 0.0; double PHS = 0.0;
            for (int j = 0; j < X; j++)
            {
                for (int ID = 0; ID < 6; ID++)
                {
                    double RESPON = 0.0;
                    // Each motion is a sum of cosines, one per wave component: magnitude ×
                    // cos(2π·f·t + phase). For one component with magnitude 2, phase 0 and f = 0.1
                    // at t = 2.5 the term is 2·cos(π/2) = 0.
                    for (int i = 0; i < noOfComponents; i++)
                    {
                        REAL = TRAN[ID, i].Real;
                        IMAG = TRAN[ID, i].Imaginary;
                        AMP = TRAN[ID, i].Magnitude();
                        // A zero real part is replaced by a tiny value before Atan2, so a purely
                        // imaginary response gets a phase of about ±π/2 according to its sign.
                        if (REAL == 0)
                        {
                            REAL = 1.0E-20;
                        }
                        PHS = Math.Atan2(IMAG, REAL); //phase in radian
                        double ARG = TWOPI * WF[i];
                        // TIME is reused here as the sample time of row j, read back from column
                        // 0.
                        TIME = DF[j, 0];
                        RESPON += AMP * Math.Cos(ARG * TIME + PHS);
                     }//i=1, noOfComponents
                    
                    DF[j, ID + 1] = RESPON;

                    // Motions 3 to 5 (roll, pitch, yaw) are scaled by π/180 after the sum, so
                    // columns 4 to 6 come out in radians.
                    if (ID > 2) { DF[j, ID + 1] = RESPON * (Math.PI / 180); } //to make it 'radian' 
                }//ID = 0,6  
            }//
            return DF;
        }
        // THIS IS A BIG DEAL, SINCE IN THE OLD CAP
        // THE SIGN WERE CHANGED WHEN THE HEADING RAN
        // FROM 0 TO 360....
        public static double[,] GenerateVesselMotions(VesselRAOs vRao, IrregularSea irrSea)
        {
            // Takes the vessel-relative record and changes it in place: each row is ramped, then
            // its surge/sway pair and its roll/pitch pair are rotated through the same angle,
            // while heave and yaw are only ramped.
            double[,] DF = GenerateVesselMotionsWrtVessel(vRao, irrSea);
            if(DF == null) { return null; }
            double HEADING = irrSea.Direction.X;
            
            // vessel heading is in degree
            double VH = vRao.HeadingAngleInDeg;
            // direction is in radians
            double ANGL = Math.Acos(HEADING) + VH * (Math.PI / 180);  
            // The angle is the arccosine of the sea direction's X part plus the heading in
            // radians. Acos gives only 0 to π, so the sign of the direction's other parts does not
            // enter. With X = 1 and a heading of 90°, COSF is 0 and SINF is 1.
            double COSF = Math.Cos(ANGL);                 
            double SINF = Math.Sin(ANGL);                 
            double tempX, tempY, tempZ;
            double SurgeTemp, SwayTemp, HeaveTemp, RollTemp, PitchTemp, YawTemp;
            double RR =1;

            for (int j = 0; j < vRao.NoOfDataPoints; j++)          // 'NoOfDataPoints' in time record data
            {
                // Before RampTime the factor grows linearly with time: with RampTime 10, a row at
                // 2.5 s is scaled by 0.25. A RampTime of 0 makes every row, including time 0, use
                // the full value, so no division by zero occurs.
                if (DF[j, 0] >= vRao.RampTime) { RR = 1; }
                else { RR = DF[j, 0] / vRao.RampTime; }
                tempX = DF[j, 1] * RR; tempY = DF[j, 2] * RR;   tempZ = DF[j, 3] * RR; //multiplied by ramp factor
                             
                    // The ramped values are kept in locals because DF[j,1] is overwritten before
                    // DF[j,2] is computed; the rotation needs both originals.
                    SurgeTemp = tempX;
                    SwayTemp = tempY;
                    HeaveTemp = tempZ;
                // Plane rotation: with COSF 0 and SINF 1, new X is minus sway and new Y is surge.
                DF[j, 1] = ((SurgeTemp * COSF) - (SwayTemp * SINF));   //= Surge*CosA - Sway* SinA 
                DF[j, 2] = (SurgeTemp * SINF) + (SwayTemp * COSF);     //= Surge*SinA + Sway* CosA
                DF[j, 3] = HeaveTemp;
 
                
                tempX = DF[j, 4] * RR; tempY = DF[j, 5] * RR; tempZ = DF[j, 6] * RR; 
                
                    RollTemp = tempX;
                    PitchTemp = tempY;
                    YawTemp = tempZ;
                // Roll and pitch are rotated with the same angle as surge and sway.
                DF[j, 4] = (RollTemp * COSF) - (PitchTemp * SINF);
                DF[j, 5] = (RollTemp * SINF) + (PitchTemp * COSF);      
                DF[j, 6] = YawTemp;                                     

            }
                       
            return DF;
        }
        
        private void btnPlot_Click(object sender, EventArgs e)
        {
            Plot6();
        }
        /// <summary>
        /// Builds one page per motion, six in all, using time as the X data. Translations are
        /// converted to the displayed length unit by multiplying by FromDbLength(1), and rotations
        /// stay in radians. Only the first image of each plot form is kept for the combined viewer.
        /// </summary>
        private void Plot6()
        {
            double[,] motions = VesselMotions();
            if(motions == null) { return; }

            // The record has 7 columns, so Length/7 is its number of rows.
            int n = motions.Length/7;
            double[] dataX = new double[n];
            double[,] dataY = new double[n,1];
            String[] names = new String[1];

            for (int i = 0; i < n; i++)
            {
                dataX[i] = motions[i, 0];
            }

            FrmShowPlots pf = new FrmShowPlots();
            pf.Images = new Image[6];
            
            String xTitle = "", yTitle = "", dof=null;
            double fac = 1;
            string title = LoadCaseUtil.GetProjectTitle();
            for (int i=0; i<6 ;i++)
            {
                fac = 1;
                if (i == 0) { names[0] = "X-Disp"; dof="Translation"; xTitle="Generated Vessel Motion for X Translation"; yTitle=Unit.GetLengthUnit(); fac = Unit.FromDbLength(1); }
                else if (i == 1) { names[0] = "Y-Disp"; dof = "Translation"; xTitle = "Generated Vessel Motions for Y Translation"; yTitle = Unit.GetLengthUnit(); fac = Unit.FromDbLength(1); }
                else if (i == 2) { names[0] = "Z-Disp"; dof = "Translation"; xTitle = "Generated Vessel Motions for Z Translation"; yTitle = Unit.GetLengthUnit(); fac = Unit.FromDbLength(1); }
                else if (i == 3) { names[0] = "XX-Rot"; dof="Rotation"; xTitle="Generated Vessel Motion for X Rotation"; yTitle="rad"; }
                else if (i == 4) { names[0] = "YY-Rot"; dof="Rotation"; xTitle="Generated Vessel Motion for Y Rotation"; yTitle="rad"; }
                else if (i == 5) { names[0] = "ZZ-Rot"; dof="Rotation"; xTitle="Generated Vessel Motion for Z Rotation"; yTitle="rad"; }

                int j = i + 1;
                for (int k = 0; k < n; k++)
                {
                    dataY[k, 0] = motions[k, j] * fac;
                }
                FrmShowCapView2DPlots f = new FrmShowCapView2DPlots(
                    dataX, dataY, names, xTitle,
                    "Time", dof, "sec", yTitle,title);
                pf.Images[i] = f.Images[0];
            }
            pf.ShowFirst(this);
        }

        private void Plot2()
        {
            double[,] motions = VesselMotions();

            if(motions == null) { return; }

            int n = motions.Length/7;
            double[] dataX = new double[n];
            double[,] dataY = new double[n,3];
            String[] names = new String[3];

            for (int i = 0; i < n; i++)
            {
                dataX[i] = motions[i, 0];
            }

            FrmShowPlots fp = new FrmShowPlots();
            fp.Images = new Image [2];
            
            String xTitle="", yTitle="", dof=null;
            double fac = 1;
            string title = LoadCaseUtil.GetProjectTitle();

            for(int i=0; i<2; i++)
            {
                int k=1;
                if(i == 0) 
                {
                    names[0] = "X-Disp";     names[1] = "Y-Disp";    names[2] = "Z-Disp";
                    dof = "Translation";    xTitle = "Generated Vessel Motions in 3 Translational DOFs";
                    yTitle = Unit.GetLengthUnit();                  fac = Unit.FromDbLength(1);
                }
                else
                {
                    names[0] = "XX-Rot";     names[1] = "YY-Rot";    names[2] = "ZZ-Rot";
                    dof="Rotation";    xTitle="Generated Vessel Motion in 3 Rotational DOFs";
                    yTitle="rad";                   fac = 1;       k=4;
                }
       
                for(int j=0; j < 3; j++)
                {
                    for(int l=0; l < n; l++)
                    {
                        dataY[l,j] = motions[l,k+j] *fac;
                    }
                }

                FrmShowCapView2DPlots f =
                      new FrmShowCapView2DPlots(dataX, dataY, names, xTitle,
                                    "Time", dof, "sec", yTitle,title);
                fp.Images[i] = f.Images[0];
            }
            fp.ShowFirst(this);
        }
        
        /// <summary>
        /// The name must load from the store, and the sea must have at least one wave component,
        /// because GenerateCombinedRaos indexes the first and last components.
        /// </summary>
        IrregularSea GetIrregularSea()
        {
            if (cmbWaveName.Text == null || !DbIrrSea.Get(cmbWaveName.Text))
            {
                MessageBox.Show("Please input valid irregular wave name.");
                return null;
            }

            IrregularSea irrSea = DbIrrSea.IrrSea;
            if (irrSea.WaveComps.Count == 0)
            {
                MessageBox.Show("Irregular wave "+cmbWaveName.Text+" must use a wave component approach.");
                return null;
            }
            return irrSea;
        }

        /// <summary>
        /// Returns null when any screen value fails to parse; the message has already been shown.
        /// </summary>
        DfVesselRAOs GetNewScreenVRao()
        {
            DfVesselRAOs vRao = new DfVesselRAOs();            
            return SetScreenTo(vRao) ? vRao : null;
        }

        /// <summary>
        /// The sea is checked before the screen values, so a bad wave name is reported first.
        /// Everything uses the current screen, not the saved file, so results show unsaved edits.
        /// </summary>
        private double[,] VesselMotions()
        {
            IrregularSea irrSea = GetIrregularSea();
            if (irrSea == null) { return null; }
            
            DfVesselRAOs vRao = GetNewScreenVRao();
            if (vRao == null) { return null; }
            return GenerateVesselMotions(vRao,irrSea);
        }
        
        /// <summary>
        /// Builds a table with one entry per time sample and six motion values for each.
        /// Translations are shown in the displayed length unit and rotations in radians.
        /// </summary>
        private void btnTable_Click(object sender, EventArgs e)
        {            
            double[,] motions = VesselMotions();
            if(motions == null) { return; }

            String uName = "(" + Unit.GetLengthUnit() + ")";
            int nCols = 6;

            String[] rowLabels = new string[nCols]; 
                        rowLabels[0]="X-Disp"+uName; rowLabels[1]="Y-Disp"+uName; rowLabels[2]="Z-Disp"+uName;
                        rowLabels[3]="XX-Rot(rad)"; rowLabels[4]="YY-Rot(rad)"; rowLabels[5]="ZZ-Rot(rad)";

            int nRows = motions.Length / 7;
            string[] columnHeaders = new string[nRows];
            string[,] tblData = new string[nRows, nCols];
            String headerTime = "Time(sec)";
            
            double fac = Unit.FromDbLength(1);

            for (int i = 0; i < nRows; i++)
            {
                columnHeaders[i] = ObjectUtil.ToDisplayString(motions[i, 0]);
                for (int j = 0; j < 3; j++)
                {
                    tblData[i, j] = ObjectUtil.ToDisplayString(motions[i, j + 1]*fac);
                    tblData[i, j + 3] = ObjectUtil.ToDisplayString(motions[i, j + 4]);
                }
            }
            
            FrmViewTable frmTable = new FrmViewTable(columnHeaders, tblData, headerTime, rowLabels, "Generated Vessel Motions in all 6 DOFs");
            frmTable.ShowTable(this);
        }

        /// <summary>
        /// The name must be non-blank and without a dot, because ".thr" is appended. The file goes
        /// into the time record library, which is created if missing. Overwriting asks first, and
        /// the motions are computed only after that, so a failed computation leaves an existing
        /// file untouched.
        /// </summary>
        private void btnSaveTR_Click(object sender, EventArgs e)
        {
            string name = txtTimeRecordName.Text;
            if(name != null) { name = name.Trim(); }
            if(name == null || name.Length == 0)
            {
                MessageBox.Show("Input time record name first.");
                return;
            }
            if (name.Contains("."))
            {
                MessageBox.Show("No dot letter is allowed in the the time record name.");
                return;
            }
            name += ".thr";

            // create time record library if not created yet
            string file = FileUtil.GetFullName(ProjectUtil.GetTimeRecordLibraryLocationIfNotCreated(), name);

            if (File.Exists(file))
            {
                if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you want to overwrite time history record " + name)))
                { return; }
            }

            double[,] motions = VesselMotions();
            if(motions == null) { return; }

            int nRows = motions.Length / 7;

            // Writes five header lines, then one line per row with the 7 values separated by
            // spaces in stored units, not the screen's display units. Each number is written in
            // the current culture's format.
            StreamWriter sw = new StreamWriter(file);
            sw.WriteLine("1 = Version Number");
            sw.WriteLine("//Generated Displacement Records in all 6 DOFs (Ft & rad) ");
            sw.WriteLine("//Vessel Motion Data Source: " + cmbFileName.Text);
            sw.WriteLine("//Irregular Wave Data Source: " + cmbWaveName.Text);
            sw.WriteLine("//Time(sec) Xt(ft) Yt(ft) Zt(ft) Xr(rad) Yr(rad) Zr(rad),+");
            for (int i = 0; i < nRows; i++)
            {
                for (int j = 0; j < 7; j++)
                {
                    sw.Write(motions[i, j] + " ");
                }
                sw.WriteLine();
            }
            sw.Close();
        }

        /// <summary>
        /// The irregular sea editor runs modally, so the wave list is refreshed only after it
        /// closes, picking up added or renamed records.
        /// </summary>
        private void btnIrregular_Click(object sender, EventArgs e)
        {
            new FrmDbIrregularSea(cmbWaveName.Text, null).ShowDialogAt();
            SetComboBoxWaveNames();
        }

        

        /// <summary>
        /// Opens the time record viewer modally over this form.
        /// </summary>
        private void btnThr_Click(object sender, EventArgs e)
        {
            (new FrmTimeRecords()).ShowDialogAt(this);
        }

        private Complex1D[,] GetCombinedResponses()
        {
            IrregularSea irrSea = GetIrregularSea();
            if (irrSea == null) { return null; }

            DfVesselRAOs vRao = GetNewScreenVRao();
            
            double[] WF = new double[irrSea.WaveComps.Count];

            if (vRao == null) { return null; }
            return GenerateCombinedRaos(vRao, irrSea, WF);
        }

        /// <summary>
        /// Plots the combined responses against the wave frequencies that GenerateCombinedRaos
        /// writes into WF. It makes four pages: translational magnitudes in display length,
        /// translational phases, rotational magnitudes and rotational phases. The factor
        /// 57.29577951308232 equals 180/π.
        /// </summary>
        private void btnCRAO_Click(object sender, EventArgs e)
        {
            IrregularSea irrSea = GetIrregularSea();
            if (irrSea == null) { return; }
            
            DfVesselRAOs vRao = GetNewScreenVRao();

            int n = irrSea.WaveComps.Count;
            double[] WF = new double[n];
            if (vRao == null) { return; }
            Complex1D[,] raos = GenerateCombinedRaos(vRao,irrSea,WF);

            if (raos == null) { return; }

            double[] dataX = new double[n];
            double[,] dataY = new double[n, 3];
            String[] names = new String[3];

            for (int i = 0; i < n; i++)
            {
                dataX[i] = WF[i];
            }

            FrmShowPlots fp = new FrmShowPlots();
            fp.Images = new Image[4];

            String xTitle = "", yTitle = "", dof = null;
            double fac = 1;
            string title = LoadCaseUtil.GetProjectTitle();
            // yTitle is set before the loop because the first page's title uses it before the page
            // body sets it again.
            yTitle = Unit.GetLengthUnit();
            for (int i = 0; i < 4; i++)
            {
                if (i == 0) {
                    names[0] = "Surge";     names[1] = "Sway";    names[2] = "Heave";
                    xTitle = "Combined Translational Amplitudes in " + yTitle;
                    dof = "Translation"; yTitle = Unit.GetLengthUnit();
                    fac = Unit.FromDbLength(1);
                    for (int j = 0; j < 3; j++)
                    {
                        for (int k = 0; k < n; k++)
                        {
                            Complex1D c=raos[j, k];
                            dataY[k, j] = c.Magnitude() * fac;
                        }
                    }
                }
                else if (i == 1) {
                    names[0] = "Surge_Phase";     names[1] = "Sway_Phase";    names[2] = "Heave_Phase";
                    xTitle = "Combined Translatioal Phases in deg";
                    dof = "Translation"; yTitle = "deg";
                    fac = 57.29577951308232;
                    
                    for (int j = 0; j < 3; j++)
                    {
                        for (int k = 0; k < n; k++)
                        {
                            Complex1D c = raos[j,k];
                            dataY[k, j] = c.Phase() * fac;
                        }
                    }
                }
                else if (i == 2) {
                    names[0] = "Roll_RAO";     names[1] = "Pitch_RAO";    names[2] = "Yaw_RAO";
                    xTitle = "Combined Rotational Amplitudes in degrees";
                    dof = "Rotation";    yTitle = "deg";
                    int kk = 3;
                    for (int j = 0; j < 3; j++)
                    {
                        for (int k = 0; k < n; k++)
                        {
                            Complex1D c = raos[j+kk,k];
                            // Rotational magnitudes are plotted unscaled; fac still holds the
                            // previous page's value but is not applied here.
                            dataY[k,j] = c.Magnitude();
                        }
                    }
                } else if (i == 3) {
                    names[0] = "Roll_Phase";     names[1] = "Pitch_Phase";    names[2] = "Yaw_Phase";
                    xTitle = "Combined Rotational Response Phases";
                    dof = "Rotation";    yTitle = "deg";
                    fac = 57.29577951308232;
                    int kk = 3;
                    for (int j = 0; j < 3; j++)
                    {
                        for (int k = 0; k < n; k++)
                        {
                            Complex1D c = raos[j+kk,k];
                            dataY[k, j] = c.Phase() * fac;
                        }
                    }
                }
                
                FrmShowCapView2DPlots f =
                      new FrmShowCapView2DPlots(dataX, dataY, names, xTitle,
                                    "Frequency", dof, "cps", yTitle, title);
                fp.Images[i] = f.Images[0];
            }
            fp.ShowFirst(this);
        }

        /// <summary>
        /// One entry per wave frequency, with twelve values: the magnitude and phase of each motion
        /// in the order surge, sway, heave, roll, pitch and yaw.
        /// </summary>
        private void btnTableCRao_Click(object sender, EventArgs e)
        {
            IrregularSea irrSea = GetIrregularSea();
            if (irrSea == null) { return; }

            DfVesselRAOs vRao = GetNewScreenVRao();

            int n = irrSea.WaveComps.Count;
            double[] WF = new double[n];
            if (vRao == null) { return; }
            Complex1D[,] raos = GenerateCombinedRaos(vRao, irrSea, WF);

            if (raos == null) { return; }

            String uName = "(" + Unit.GetLengthUnit() + ")";
            int nCols = 12;

            string headerTime = "Freq(cps)"; String hh = "(deg)";
            String[] rowLabels = new string[nCols]; 
                        rowLabels[0]="Surge"+uName;     rowLabels[1]="Phase"+hh; 
                        rowLabels[2]="Sway"+uName;      rowLabels[3]="Phase"+hh;
                        rowLabels[4]="Heave"+uName;     rowLabels[5]="Phase"+hh; 
                        rowLabels[6]="Roll(deg)";       rowLabels[7]="Phase(deg)"; 
                        rowLabels[8]="Pitch(deg)";      rowLabels[9]="Phase(deg)";
                        rowLabels[10]="Yaw(deg)";       rowLabels[11]="Phase(deg)";
            
            // fac converts translational magnitudes to the display length unit; FF (180/π) turns
            // every phase into degrees.
            double fac = Unit.FromDbLength(1);   double FF = 57.29577951308232;
            string[,] tblData = new string[n, 12];
            string[] columnHeaders = new string[n];
            int jj = 0;
            for (int i = 0; i < n; i++)
            {
                columnHeaders[i] = ObjectUtil.ToDisplayString(WF[i]);
                for (int j = 0; j < 6; j++)
                {
                    // Motion j fills columns 2j and 2j+1: pitch (j = 4) fills columns 8 and 9.
                    jj = j * 2;
                    Complex1D c = raos[j, i];
                    if (j < 3)
                    {
                        tblData[i, jj] = ObjectUtil.ToDisplayString(c.Magnitude() * fac);
                    }
                    else
                    {
                        tblData[i, jj] = ObjectUtil.ToDisplayString(c.Magnitude());
                    }
                    tblData[i, jj+1] = ObjectUtil.ToDisplayString(c.Phase()*FF);
                }
            }

            FrmViewTable frmTable = new FrmViewTable(columnHeaders, tblData, headerTime, rowLabels, "Vessel Combined Responses");
            frmTable.ShowTable(this);
        }

        /// <summary>
        /// Frees the designer's component container, when there is one, before the base class
        /// releases the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and attaches the event handlers. btnDone returns
        /// Cancel and is the form's CancelButton, button1 shares btnViewFN_Click, and nudFreqs is
        /// read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtTimeRecordName = new System.Windows.Forms.TextBox();
            this.btnSaveTR = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtHeadingAngle = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbScheme = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDt = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.nudNofP = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.txtRampTime = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnIrregular = new System.Windows.Forms.Button();
            this.cmbWaveName = new System.Windows.Forms.ComboBox();
            this.btnTable = new System.Windows.Forms.Button();
            this.btnPlot = new System.Windows.Forms.Button();
            this.btnViewFN = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.cmbFileName = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.nudFreqs = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.btnEditRAO = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.cmbRAOSource = new System.Windows.Forms.ComboBox();
            this.btnSaveData = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnTableCRao = new System.Windows.Forms.Button();
            this.btnCRAO = new System.Windows.Forms.Button();
            this.btnThr = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNofP)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFreqs)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtTimeRecordName
            // 
            this.txtTimeRecordName.Location = new System.Drawing.Point(181, 132);
            this.txtTimeRecordName.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtTimeRecordName.Name = "txtTimeRecordName";
            this.txtTimeRecordName.Size = new System.Drawing.Size(135, 20);
            this.txtTimeRecordName.TabIndex = 1;
            // 
            // btnSaveTR
            // 
            this.btnSaveTR.Location = new System.Drawing.Point(10, 129);
            this.btnSaveTR.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnSaveTR.Name = "btnSaveTR";
            this.btnSaveTR.Size = new System.Drawing.Size(163, 20);
            this.btnSaveTR.TabIndex = 3;
            this.btnSaveTR.Text = "Generate Time Record Name:";
            this.btnSaveTR.UseVisualStyleBackColor = true;
            this.btnSaveTR.Click += new System.EventHandler(this.btnSaveTR_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtHeadingAngle);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbScheme);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtDt);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.nudNofP);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new System.Drawing.Point(10, 126);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox1.Size = new System.Drawing.Size(356, 98);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Time Record Control Parameters";
            // 
            // txtHeadingAngle
            // 
            this.txtHeadingAngle.Location = new System.Drawing.Point(289, 69);
            this.txtHeadingAngle.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtHeadingAngle.Name = "txtHeadingAngle";
            this.txtHeadingAngle.Size = new System.Drawing.Size(58, 20);
            this.txtHeadingAngle.TabIndex = 67;
            this.txtHeadingAngle.Text = "0.0";
            this.txtHeadingAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 72);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(266, 13);
            this.label1.TabIndex = 66;
            this.label1.Text = "Vessel Heading Angle (deg) CCW from Wave Direction";
            // 
            // cmbScheme
            // 
            this.cmbScheme.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScheme.Items.AddRange(new object[] {
            "Linear",
            "Parabolic"});
            this.cmbScheme.Location = new System.Drawing.Point(181, 45);
            this.cmbScheme.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cmbScheme.Name = "cmbScheme";
            this.cmbScheme.Size = new System.Drawing.Size(167, 21);
            this.cmbScheme.TabIndex = 64;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 46);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(133, 13);
            this.label9.TabIndex = 63;
            this.label9.Text = "Data Interpolation Scheme";
            // 
            // txtDt
            // 
            this.txtDt.Location = new System.Drawing.Point(118, 20);
            this.txtDt.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtDt.Name = "txtDt";
            this.txtDt.Size = new System.Drawing.Size(70, 20);
            this.txtDt.TabIndex = 55;
            this.txtDt.Text = "0.1";
            this.txtDt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 22);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(94, 13);
            this.label7.TabIndex = 54;
            this.label7.Text = "Time Interval (sec)";
            // 
            // nudNofP
            // 
            this.nudNofP.Location = new System.Drawing.Point(268, 20);
            this.nudNofP.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.nudNofP.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudNofP.Name = "nudNofP";
            this.nudNofP.Size = new System.Drawing.Size(79, 20);
            this.nudNofP.TabIndex = 53;
            this.nudNofP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(202, 22);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 13);
            this.label6.TabIndex = 52;
            this.label6.Text = "# of Points";
            // 
            // txtRampTime
            // 
            this.txtRampTime.Location = new System.Drawing.Point(284, 78);
            this.txtRampTime.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtRampTime.Name = "txtRampTime";
            this.txtRampTime.Size = new System.Drawing.Size(62, 20);
            this.txtRampTime.TabIndex = 57;
            this.txtRampTime.Text = "0.0";
            this.txtRampTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 79);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(243, 13);
            this.label8.TabIndex = 56;
            this.label8.Text = "Ramp Time (sec) (not applicable to Vessel Motion)";
            // 
            // btnIrregular
            // 
            this.btnIrregular.Location = new System.Drawing.Point(10, 25);
            this.btnIrregular.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnIrregular.Name = "btnIrregular";
            this.btnIrregular.Size = new System.Drawing.Size(163, 20);
            this.btnIrregular.TabIndex = 65;
            this.btnIrregular.Text = "Irregular Wave Name:";
            this.btnIrregular.UseVisualStyleBackColor = true;
            this.btnIrregular.Click += new System.EventHandler(this.btnIrregular_Click);
            // 
            // cmbWaveName
            // 
            this.cmbWaveName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbWaveName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWaveName.Items.AddRange(new object[] {
            "Input",
            "MOSES"});
            this.cmbWaveName.Location = new System.Drawing.Point(181, 25);
            this.cmbWaveName.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cmbWaveName.Name = "cmbWaveName";
            this.cmbWaveName.Size = new System.Drawing.Size(164, 21);
            this.cmbWaveName.TabIndex = 61;
            // 
            // btnTable
            // 
            this.btnTable.Location = new System.Drawing.Point(181, 102);
            this.btnTable.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnTable.Name = "btnTable";
            this.btnTable.Size = new System.Drawing.Size(163, 20);
            this.btnTable.TabIndex = 59;
            this.btnTable.Text = "Table Time Record";
            this.btnTable.UseVisualStyleBackColor = true;
            this.btnTable.Click += new System.EventHandler(this.btnTable_Click);
            // 
            // btnPlot
            // 
            this.btnPlot.Location = new System.Drawing.Point(10, 102);
            this.btnPlot.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnPlot.Name = "btnPlot";
            this.btnPlot.Size = new System.Drawing.Size(163, 20);
            this.btnPlot.TabIndex = 58;
            this.btnPlot.Text = "Plot Time Record";
            this.btnPlot.UseVisualStyleBackColor = true;
            this.btnPlot.Click += new System.EventHandler(this.btnPlot_Click);
            // 
            // btnViewFN
            // 
            this.btnViewFN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnViewFN.Location = new System.Drawing.Point(264, 396);
            this.btnViewFN.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnViewFN.Name = "btnViewFN";
            this.btnViewFN.Size = new System.Drawing.Size(97, 20);
            this.btnViewFN.TabIndex = 5;
            this.btnViewFN.Text = "View File";
            this.btnViewFN.UseVisualStyleBackColor = true;
            this.btnViewFN.Click += new System.EventHandler(this.btnViewFN_Click);
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDone.Location = new System.Drawing.Point(10, 396);
            this.btnDone.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(98, 20);
            this.btnDone.TabIndex = 6;
            this.btnDone.Text = "Exit";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // cmbFileName
            // 
            this.cmbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFileName.Location = new System.Drawing.Point(140, 8);
            this.cmbFileName.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cmbFileName.Name = "cmbFileName";
            this.cmbFileName.Size = new System.Drawing.Size(140, 21);
            this.cmbFileName.TabIndex = 46;
            this.cmbFileName.SelectedIndexChanged += new System.EventHandler(this.cmbFileName_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.nudFreqs);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.btnEditRAO);
            this.groupBox2.Controls.Add(this.btnImport);
            this.groupBox2.Controls.Add(this.cmbRAOSource);
            this.groupBox2.Location = new System.Drawing.Point(10, 38);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox2.Size = new System.Drawing.Size(356, 79);
            this.groupBox2.TabIndex = 48;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Transfer Funtion for Vessel Motion (RAO) Data";
            // 
            // nudFreqs
            // 
            this.nudFreqs.Location = new System.Drawing.Point(110, 47);
            this.nudFreqs.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.nudFreqs.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudFreqs.Name = "nudFreqs";
            this.nudFreqs.ReadOnly = true;
            this.nudFreqs.Size = new System.Drawing.Size(157, 20);
            this.nudFreqs.TabIndex = 51;
            this.nudFreqs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 52);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 13);
            this.label4.TabIndex = 50;
            this.label4.Text = "# of Frequencis";
            // 
            // btnEditRAO
            // 
            this.btnEditRAO.Location = new System.Drawing.Point(271, 46);
            this.btnEditRAO.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnEditRAO.Name = "btnEditRAO";
            this.btnEditRAO.Size = new System.Drawing.Size(80, 20);
            this.btnEditRAO.TabIndex = 49;
            this.btnEditRAO.Text = "Edit";
            this.btnEditRAO.UseVisualStyleBackColor = true;
            this.btnEditRAO.Click += new System.EventHandler(this.btnEditRAO_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(10, 21);
            this.btnImport.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(94, 20);
            this.btnImport.TabIndex = 48;
            this.btnImport.Text = "Import Data";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // cmbRAOSource
            // 
            this.cmbRAOSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRAOSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRAOSource.Items.AddRange(new object[] {
            "MOSES 14 columns in rad/sec, ft/ft, deg/ft",
            "MOSES 14 columns in rad/sec, m/m, deg/m",
            "VERES 13 columns in rad/sec, m/m, deg/m",
            "VERES 13 columns in rad/sec, m/m or ft/ft, deg/deg"});
            this.cmbRAOSource.Location = new System.Drawing.Point(110, 21);
            this.cmbRAOSource.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cmbRAOSource.Name = "cmbRAOSource";
            this.cmbRAOSource.Size = new System.Drawing.Size(242, 21);
            this.cmbRAOSource.TabIndex = 47;
            this.cmbRAOSource.SelectedIndexChanged += new System.EventHandler(this.cmbRAOSource_SelectedIndexChanged);
            // 
            // btnSaveData
            // 
            this.btnSaveData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveData.Location = new System.Drawing.Point(140, 396);
            this.btnSaveData.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnSaveData.Name = "btnSaveData";
            this.btnSaveData.Size = new System.Drawing.Size(98, 20);
            this.btnSaveData.TabIndex = 49;
            this.btnSaveData.Text = "Save to File";
            this.btnSaveData.UseVisualStyleBackColor = true;
            this.btnSaveData.Click += new System.EventHandler(this.btnSaveData_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(283, 7);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 20);
            this.btnDelete.TabIndex = 50;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(9, 7);
            this.button1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(122, 20);
            this.button1.TabIndex = 51;
            this.button1.Text = "Data File Name";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnViewFN_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnTableCRao);
            this.groupBox3.Controls.Add(this.btnCRAO);
            this.groupBox3.Controls.Add(this.txtRampTime);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.btnThr);
            this.groupBox3.Controls.Add(this.cmbWaveName);
            this.groupBox3.Controls.Add(this.btnIrregular);
            this.groupBox3.Controls.Add(this.btnTable);
            this.groupBox3.Controls.Add(this.btnSaveTR);
            this.groupBox3.Controls.Add(this.btnPlot);
            this.groupBox3.Controls.Add(this.txtTimeRecordName);
            this.groupBox3.Location = new System.Drawing.Point(10, 229);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox3.Size = new System.Drawing.Size(356, 161);
            this.groupBox3.TabIndex = 66;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "For Generation of Vessel Imposed Displacement Records only";
            // 
            // btnTableCRao
            // 
            this.btnTableCRao.Location = new System.Drawing.Point(181, 51);
            this.btnTableCRao.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnTableCRao.Name = "btnTableCRao";
            this.btnTableCRao.Size = new System.Drawing.Size(163, 20);
            this.btnTableCRao.TabIndex = 68;
            this.btnTableCRao.Text = "Table Combined Response ";
            this.btnTableCRao.UseVisualStyleBackColor = true;
            this.btnTableCRao.Click += new System.EventHandler(this.btnTableCRao_Click);
            // 
            // btnCRAO
            // 
            this.btnCRAO.Location = new System.Drawing.Point(10, 51);
            this.btnCRAO.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnCRAO.Name = "btnCRAO";
            this.btnCRAO.Size = new System.Drawing.Size(163, 20);
            this.btnCRAO.TabIndex = 67;
            this.btnCRAO.Text = "Plot Combined Response";
            this.btnCRAO.UseVisualStyleBackColor = true;
            this.btnCRAO.Click += new System.EventHandler(this.btnCRAO_Click);
            // 
            // btnThr
            // 
            this.btnThr.Location = new System.Drawing.Point(320, 131);
            this.btnThr.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnThr.Name = "btnThr";
            this.btnThr.Size = new System.Drawing.Size(32, 20);
            this.btnThr.TabIndex = 66;
            this.btnThr.Text = ".thr";
            this.btnThr.UseVisualStyleBackColor = true;
            this.btnThr.Click += new System.EventHandler(this.btnThr_Click);
            // 
            // FrmVesselMotionsGeneration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnDone;
            this.ClientSize = new System.Drawing.Size(376, 425);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSaveData);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cmbFileName);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnViewFN);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "FrmVesselMotionsGeneration";
            this.Text = "Vessel Motion Data";
            this.Load += new System.EventHandler(this.FrmVesselMotionsGeneration_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNofP)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFreqs)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
