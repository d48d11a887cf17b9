/*
 * A Windows Forms dialog that lets the user pick a load-step range, a mass inertia type and an
 * output option, then writes mass inertia loads per node and DOF to a text file. Load calls
 * RefreshData, which sets the step limits and reads the ground-motion scale factors from the load
 * case macro. It then restores the static choices. Apply saves those choices and calls Process.
 * Process reads a wave result file and an acceleration file side by side, fills arrays indexed by
 * DOF row and step column, then writes two header rows and the data rows, converting units.
 * RefreshData must run before Process, because it sets gmSF and clears gm.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Results.Forms

{
    /// <summary>
    /// Writes nodal mass inertia loads over a range of load steps of a dynamic analysis to a text
    /// file.
    /// </summary>
    public class FrmCreateMassInertiaMultipleLoads : FrmLoadStepBase
    {
        /// <summary>
        /// The parent form is handed to FrmLoadStepBase, and InitializeComponent builds the
        /// controls.
        /// </summary>
        public FrmCreateMassInertiaMultipleLoads(Form parent)
            : base(parent)
        {
            InitializeComponent();
        }



        /// <summary>
        /// Refreshing with always set to true fills the label and step limits on first show even
        /// when unit and load case are unchanged. The combo and check box then take the choices
        /// kept from the last Apply.
        /// </summary>
        private void FrmCreateMassInertiaMultipleLoads_Load(object sender, EventArgs e)
        {

            RefreshData(true);

            chkOpen.Checked = isFileToOpen;
            cmbOption.SelectedIndex = optionType;
        }




        /// <summary>
        /// Updates the load case label, step limits and ground-motion scale factors.
        /// </summary>
        public override void RefreshData(bool always)
        {
            bool doRefresh = always;


            // A unit change renews the unit setting held by the base form.
            if (IsUnitChanged()) { RenewUnit(); doRefresh = true; }

            doRefresh = always;

            // A load case change renews the stored name and forces the refresh even when always is
            // false.
            if (IsLoadCaseChanged()) { RenewLoadCaseName(); doRefresh = true; }


            if (doRefresh)
            {
                lblLcName.Text = this.CurrentLoadCaseName;

                NeedToReprocess();

                // When no maximum load step is set, fall back to the total wave-force step count.
                if (MaxLoadStep <= 0)
                {
                    MaxLoadStep = ToSeaStar.GetWaveForceTotalNS();
                }

                txtMaximum.Text = MaxLoadStep.ToString();

                // Maximum is set before Value because NumericUpDown rejects a Value above its
                // Maximum. Lowering the Maximum also pulls a larger first-step Value down to it.
                this.nudFirstLoadStep.Maximum = MaxLoadStep;
                this.nudLastLoadStep.Maximum = MaxLoadStep;
                this.nudLastLoadStep.Value = MaxLoadStep;

                // Renew Mass in Type
                editMacro = new DfEditMacro();
                // The current load case macro is read again on every refresh, so gmSF follows the
                // load case now shown.
                editMacro.Read(LoadCaseUtil.GetLoadCaseFullName());
                gmSF = editMacro.GetGroundMotionSF();
                // Clearing the loaded ground motion makes Process read it again, since gmSF may
                // name a different record after a refresh.
                gm = null;

                SetMassInertiaAtrributes();

            }
        }



        /// <summary>
        /// Choosing the mass inertia type is possible only when the load case macro defines
        /// ground-motion scale factors.
        /// </summary>
        void SetMassInertiaAtrributes()
        {
            // A disabled combo keeps its SelectedIndex. Process also tests gmSF, so no
            // ground-motion term is added when gmSF is null.
            if (gmSF == null)
            {
                cmbMassInType.Enabled = false;
            }
            else
            {
                cmbMassInType.Enabled = true;
            }
        }





        /// <summary>
        /// Store the choices before processing so the next instance of the form starts with them.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            isFileToOpen = chkOpen.Checked;
            optionType = cmbOption.SelectedIndex; ;

            Process();
        }






        /// <summary>
        /// Reads masses and accelerations for the chosen step range and builds one row per node
        /// DOF. It then writes the rows filtered by node selection and zero values. It returns
        /// early, writing nothing, when the input files are missing, a header is empty, or the save
        /// dialog is cancelled.
        /// </summary>
        private void Process()
        {
            // IsDataGoodAfterReinitialize comes from the base form, and a false result stops
            // before any file is touched.
            if (IsDataGoodAfterReinitialize() == false) return;


            // NumericUpDown values are decimal, and the casts give whole step numbers.
            int firstStep = (int)this.nudFirstLoadStep.Value;
            int lastStep = (int)this.nudLastLoadStep.Value;

            // Equal first and last steps are allowed and give one column.
            if (firstStep > lastStep)
            {
                MessageBox.Show("First Load Step must be smaller than Last Load Step" + lastStep.ToString() + ".", "Data Error");
                return;
            }

            int lastTs = LoadCaseUtil.GetMaxLoadStep();


            // Both files must exist before anything is read. Only fileAcc is opened by its path,
            // further below.
            string fileAcc = LoadCaseUtil.GetValidFileFullName("SSModel.acc");
            string fileWav = LoadCaseUtil.GetValidFileFullName("SSModel.wav");

            if (!System.IO.File.Exists(fileAcc) || !System.IO.File.Exists(fileWav))
            {
                MessageBox.Show("To use this option, make sure to turn on 'Save Nodal Wave and Inertia Loads' in the output control window of a dynamic analysis macro, such as DYN1 or DYN2 macro.");
                return;
            }



            // The ground motion is read the first time it is needed after a refresh and is kept
            // in gm for later runs.
            if (cmbMassInType.SelectedIndex == 1 && gmSF != null && gm == null)
            {
                string gmFolder = FileUtil.GetFullName(GS.GetString(CapPropList.PROJECT_LOCATION), "capGMR");
                gm = new DfGroundMotion(".gmr", gmFolder, gmSF.Name);
                gm.Read();
            }

            GS.GetDouble(CapPropList.GRAVITY, 32.2);

            double time;
            int status;

            time = ToFeProgram.GetTime(0);

            // Unit numbers 1 and 2 name the wave and acceleration files in the ToFortranFile
            // calls. They are passed by ref.
            int wavFile = 1;
            int[] resultHeader = ToSeaStar.ReadSSModelWaveBasic(ref wavFile);
            if (resultHeader == null)
            {
                MessageBox.Show("No mass inertia data is found. Need to perform a SeaStar dynamic analysis (DYN2) with the option of Save Nodal Wave and Inertia Loads.", "Data Error");
                return;
            }

            // Entry 1 is the node count used for the wave vectors and the DOF rows. Entry 2 is the
            // length of each equation array without its time slot. All three entries must be
            // positive.
            int ssMaxNode = resultHeader[1];
            int feMaxNode = resultHeader[2];
            int maxDim = resultHeader[3];


            if (ssMaxNode <= 0 || feMaxNode <= 0 || maxDim <= 0)
            {
                ToFortranFile.CloseFile(ref wavFile);
                return;
            }




            int accFile = 2;
            // A negative result from OpenReadFile means the acceleration file could not be opened.
            if (ToFortranFile.OpenReadFile(ref accFile, fileAcc) < 0)
            {
                Console.WriteLine("Fail to open file " + fileAcc + ".");
                return;
            }








            System.Windows.Forms.SaveFileDialog saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            saveFileDlg.InitialDirectory = ProjectUtil.GetDefaultFolderNameForOutput();
            // Cancelling closes both units before returning, so no output file is created.
            if (saveFileDlg.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
            {
                ToFortranFile.CloseFile(ref accFile);
                ToFortranFile.CloseFile(ref wavFile);
                return;
            }

            // The folder of the chosen file becomes the default for the next output dialog.
            ProjectUtil.SaveDefaultFolderNameForOutput(FileUtil.GetValidFolder(saveFileDlg.FileName));





            int n = ssMaxNode;


            int[,] nInd;
            // nInd[kNode, iDim] gives a 1-based equation number, as used in the step loop below.
            nInd = ToSeaStar.GetNDKODfromWav(n, ref wavFile);


            double[] buffer = new double[n];

            // Three vectors of length n are read and discarded so that the next wave read starts
            // at the first time record.
            status = ToFortranFile.ReadDoubleVec(ref wavFile, buffer, ref n);
            status = ToFortranFile.ReadDoubleVec(ref wavFile, buffer, ref n);
            status = ToFortranFile.ReadDoubleVec(ref wavFile, buffer, ref n);


            // The extra slot at index feMaxNode holds the record time, read into t after each wave
            // record.
            int m = feMaxNode + 1;

            // Only the last slot of each wave record is used, as the record time.
            double[] time2 = new double[m];
            int[] check = new int[m];


            // m2 and a2 are indexed by 0-based equation number. m2 stays fixed for the run, and a2
            // is replaced by each acceleration record.
            double[] m2 = new double[m];
            // The first record of the acceleration file is the mass for each equation.
            ToFortranFile.ReadDoubleVec(ref accFile, m2, ref m);


            double[] a2 = new double[m];
            // t starts at 0, so no record is read for a step whose time is 0. Step 0 needs no
            // record, because it uses only m2.
            double t = 0;




            // dim is the number of step columns. For example, steps 5 to 9 give 5.
            int dim = lastStep - firstStep + 1; ;
            float[] time3 = new float[dim];


            SortedList sortedList1 = new SortedList();

            // Maps each 0-based SeaStar index to its node name. A missing name is kept as null
            // when the user continues, and those nodes are skipped in the step loop.
            for (int i = 0; i < ssMaxNode; i++)
            {
                string nodeName = DbScreen.Node.GetName(i + 1);
                if (nodeName == null)
                {
                    DialogResult dlg = MessageUtil.Confirmation("The node with SeaStar ID " + (i + 1).ToString() + " is missing. You need to at least recreate a SeaStar input file (if not to run the analysis) to establish a new link between CapView and SeaStar. Do you want to abort the process?");
                    if (dlg.Equals(DialogResult.Yes))
                    {
                        return;
                    }
                }
                // Keys run from 0 to ssMaxNode - 1, so no Add meets a duplicate key.
                sortedList1.Add(i, nodeName);
            }



            // The progress bar counts load steps.
            FrmStatusReport frmStatus = new FrmStatusReport("Retrieving Mass Inertia Load ... ", dim);

            // There are six DOF rows per SeaStar node, with row nd = kNode * 6 + iDim. For
            // example, node index 2 with iDim 3 gives row 15.
            int arrayDim = ssMaxNode * 6;

            string[] arrayNodeName = new string[arrayDim];
            int[,] arrayNodeIndexes = new int[arrayDim, 2];
            // New arrays start at zero, so skipped steps and columns after an early stop are
            // written as 0.
            float[,] arrayValue = new float[arrayDim, dim];



            for (int t1 = firstStep; t1 <= lastStep; t1++)
            {

                // The step time is kept as float in time3 for the second header row.
                time = ToFeProgram.GetTime(t1);

                // iTimeStep is the 0-based column. For example, firstStep 5 and t1 7 give column
                // 2.
                int iTimeStep = t1 - firstStep;

                time3[iTimeStep] = (float)time;




                // The wave and acceleration files are read in step, one record each, until the
                // record time reaches this step's time. A step other than 0 whose time does not
                // exceed the time already reached is skipped and its column stays zero.
                if (time > t || t1 == 0)
                    while (t < time)
                    {
                        // A status of 1 means a record was read. Any other value leaves the read
                        // loop and then the step loop.
                        status = ToFortranFile.ReadDoubleVec(ref wavFile, time2, ref m);
                        if (status != 1)
                            break;
                        // An acceleration record is read with each wave record, so a2 belongs to
                        // the record time t.
                        ToFortranFile.ReadDoubleVec(ref accFile, a2, ref m);
                        t = time2[feMaxNode];
                    }
                else
                    continue;



                // A failed wave read ends the step loop. Later step columns stay zero, and the
                // user is asked before the incomplete results are written.
                if (status != 1)
                    break;

                // Clear the flags before every step so each equation can take its value once in
                // this step.
                for (int jNode = 0; jNode < feMaxNode; jNode++)
                {
                    check[jNode] = 1;
                }


                for (int kNode = 0; kNode < ssMaxNode; kNode++)
                {
                    // Casting a null entry gives null. A node without a name never gets its row
                    // names set and is never written.
                    string name = (string)sortedList1[kNode];
                    if (name == null)
                    {
                        continue;
                    }



                    int ndof = kNode * 6;

                    for (int iDim = 0; iDim < 6; iDim++)
                    {


                        int nd = ndof + iDim;

                        // nInd holds 1-based equation numbers. nodeOrd is the 0-based index into
                        // the equation arrays.
                        int nodeOrd = nInd[kNode, iDim] - 1;



                        // Name and indexes get the same values on every step. Only arrayValue
                        // changes from column to column.
                        arrayNodeName[nd] = name;
                        arrayNodeIndexes[nd,0] = iDim+1;
                        // Both are stored 1-based for output: DOF 1 to 6 and the equation number.
                        arrayNodeIndexes[nd,1] = nodeOrd + 1;




                        double mass = 0;
                        // The check flags make each equation number take a value only once per
                        // step. Any later DOF that maps to the same equation gets 0, so the load
                        // is not counted twice.
                        if (check[nodeOrd] != 0)
                        {
                            check[nodeOrd] = 0;



                            // At step 0 the translational DOFs (iDim 0 to 2) carry the mass
                            // itself, not an inertia load. Every other DOF stays 0.
                            if (t1 > 0)
                            {

                                double accFromGM = 0;

                                // With the second entry selected and a ground motion loaded, the
                                // ground-motion acceleration at record time t is added for the
                                // three translational directions only. The direction is passed
                                // 1-based.
                                if (cmbMassInType.SelectedIndex == 1)
                                {
                                    if (gm != null)
                                    {
                                        if (iDim < 3)
                                        {
                                            // The acceleration is sampled at t, the record time
                                            // reached. This can lie past the step time when record
                                            // times do not match the step times exactly.
                                            accFromGM = gm.GetAccelerationData(t, gmSF, iDim + 1);
                                        }
                                    }
                                }

                                // Inertia load is minus acceleration times mass. For example, a2 =
                                // 2.0, accFromGM = 0.5 and m2 = 10 give -25.
                                mass = -(a2[nodeOrd] + accFromGM) * m2[nodeOrd];


                            }
                            else if (iDim > 3)
                            {
                                mass = 0;
                            }
                            else if (iDim == 0)
                            {
                                // For example, m2 = 10 at step 0 gives 10 in DOF 1, 2 and 3 of
                                // that node.
                                mass = m2[nodeOrd];
                            }
                            else if (iDim == 1)
                            {
                                mass = m2[nodeOrd];
                            }
                            else if (iDim == 2)
                            {
                                mass = m2[nodeOrd];
                            }


                        }


                        // A DOF whose equation was taken earlier in this step stores 0 in this
                        // column.
                        arrayValue[nd, iTimeStep] = (float)mass;


                    }



                }


                // The progress bar moves once per processed step, so skipped steps and an early
                // break leave it short.
                frmStatus.Next();


            }




            frmStatus.Exit();



            // Both units are closed here, before the possible early return below.
            ToFortranFile.CloseFile(ref accFile);
            ToFortranFile.CloseFile(ref wavFile);


            // status holds the result of the last wave read, and 1 means the loop ended normally.
            if (status != 1)
            {
                if (!MessageUtil.Confirmation("Fail to process wave kinematic force file. Make sure the wave kinematic forces are saved properly. Do you want to see the results which may be incomplete?").Equals(DialogResult.Yes))
                {
                    return;
                }
            }















            WriteData wd = new WriteData(saveFileDlg.FileName, false);

            wd.OpenFileToWriteAlways();
            // The first three lines start with // and give the format version, the units and the
            // step range.
            wd.WriteLine("//1 = version Number");
            wd.WriteLine("//Mass Inertia Nodal Loads (" + Unit.GetCurrentUnits() + ")");
            wd.WriteLine("//First Load Step=" + firstStep.ToString() + " Last Load Step=" + lastStep.ToString());
            // There are two header rows: the load step numbers, then the matching times in
            // seconds.
            wd.Write("//Node_Name DOF Eq_No");
            // One column label per step, from firstStep to lastStep, matching the dim columns of
            // every data row.
            for (int i = firstStep; i <= lastStep; i++)
            {
                wd.Write(" " + i.ToString());
            }
            wd.WriteLine(" (Load_Step)");
            wd.Write("//Node_Name DOF Eq_No");
            for (int i = 0; i < dim; i++)
            {
                // time3 stays 0 for columns the step loop never reached.
                wd.Write(" " + time3[i].ToString());
            }
            wd.WriteLine(" (sec)");





            ArrayList listNames = null;
            // Options 2 and 3 limit output to the selected nodes.
            if (optionType > 1)
            {
                // The selection is read once. Rows are then matched by node name with
                // ArrayList.Contains.
                listNames = DbScreen.Node.GetSelectedNameList();
            }






            // This second progress bar counts DOF rows, not steps.
            frmStatus = new FrmStatusReport("Writing Wave Kinematics ", arrayDim);
            int iDim2 = 1;

            // These factors convert from database units. DOF 1 to 3 are written as forces and DOF
            // 4 to 6 as moments.
            float fForce = (float)Unit.FromDbForce(1.0);
            float fMoment = (float)Unit.FromDbMoment(1.0);


            // Rows are written in DOF-row order: node index first, then DOF 1 to 6.
            for (int nd = 0; nd < arrayDim; nd++)
            {
                frmStatus.Next();

                // A null name means the node had no name or no step was processed, so the row is
                // left out.
                if (arrayNodeName[nd] == null)
                {
                    continue;
                }

                if (listNames != null)
                {
                    if (!listNames.Contains(arrayNodeName[nd]))
                    {
                        continue;
                    }
                }


                // Options 0 and 2 drop rows that are zero at every step.
                if (optionType == 0 || optionType == 2)
                {
                    bool doIt = false;
                    for (int i = 0; i < dim; i++)
                    {
                        // Only stored zeros count here, such as a DOF whose equation was already
                        // taken in every step.
                        if (arrayValue[nd, i] != 0)
                        {
                            doIt = true;
                            break;
                        }
                    }

                    if (!doIt)
                    {
                        continue;
                    }
                }






                // iDim2 is the 1-based DOF, and it picks force or moment units below.
                iDim2 = arrayNodeIndexes[nd, 0];



                // Each row begins with node name, DOF and equation number, as in both header rows.
                wd.Write(arrayNodeName[nd].ToString() + " " + iDim2.ToString() + " " + arrayNodeIndexes[nd,1].ToString());

                for (int i = 0; i < dim; i++)
                {
                    // For example, a stored -25 with fForce 0.5 writes -12.5.
                    if (iDim2 < 4)
                    {
                        wd.Write(" " + (arrayValue[nd, i] * fForce).ToString());
                    }
                    else
                    {
                        wd.Write(" " + (arrayValue[nd, i] * fMoment).ToString());
                    }
                }



                // An empty WriteLine ends the row after its last step value.
                wd.WriteLine("");



            }






            frmStatus.Exit();


            // The file is closed before it may be opened for editing below.
            wd.CloseFileToWrite();



            // isFileToOpen holds the check box state saved in btnApply_Click.
            if (isFileToOpen) { ProjectUtil.EditFile(saveFileDlg.FileName); }





            return;
        }










        private void btnClose_Click_1(object sender, EventArgs e)
        {
            // Closing is handled by btnClose_Click of the base form.
            btnClose_Click(sender, e);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The full refresh also clears the loaded ground motion, so the next Process reads it
            // again.
            this.RefreshData(true);
        }



        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label5 = new System.Windows.Forms.Label();
            this.txtMaximum = new System.Windows.Forms.TextBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lblMassInType = new System.Windows.Forms.Label();
            this.cmbMassInType = new System.Windows.Forms.ComboBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblLcName = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbOption = new System.Windows.Forms.ComboBox();
            this.chkOpen = new System.Windows.Forms.CheckBox();
            this.nudLastLoadStep = new System.Windows.Forms.NumericUpDown();
            this.lblLastLoadStep = new System.Windows.Forms.Label();
            this.nudFirstLoadStep = new System.Windows.Forms.NumericUpDown();
            this.lbFirstlLoadStep = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLastLoadStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFirstLoadStep)).BeginInit();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(14, 249);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(314, 52);
            this.label5.TabIndex = 40;
            this.label5.Text = "Note: To use this option, make sure to turn on \'Save Nodal Wave and Inertia Loads" +
    "\' in the output control window of a dynamic analysis macro, such as DYN1 or DYN2" +
    " macro.";
            // 
            // txtMaximum
            // 
            this.txtMaximum.Location = new System.Drawing.Point(200, 97);
            this.txtMaximum.Margin = new System.Windows.Forms.Padding(2);
            this.txtMaximum.Name = "txtMaximum";
            this.txtMaximum.ReadOnly = true;
            this.txtMaximum.Size = new System.Drawing.Size(109, 20);
            this.txtMaximum.TabIndex = 38;
            this.txtMaximum.Text = "0";
            this.txtMaximum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.Location = new System.Drawing.Point(16, 312);
            this.btnApply.Margin = new System.Windows.Forms.Padding(2);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(130, 24);
            this.btnApply.TabIndex = 35;
            this.btnApply.Text = "&Write to File";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(178, 312);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(123, 24);
            this.btnClose.TabIndex = 34;
            this.btnClose.Text = "&Done";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(14, 99);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 22);
            this.label4.TabIndex = 33;
            this.label4.Text = "Maximum Load Step =";
            // 
            // lblMassInType
            // 
            this.lblMassInType.Location = new System.Drawing.Point(14, 121);
            this.lblMassInType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMassInType.Name = "lblMassInType";
            this.lblMassInType.Size = new System.Drawing.Size(149, 22);
            this.lblMassInType.TabIndex = 44;
            this.lblMassInType.Text = "Mass Inertia Calculated from";
            this.lblMassInType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbMassInType
            // 
            this.cmbMassInType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMassInType.Items.AddRange(new object[] {
            "Acceleration Relative to GM",
            "Absolute Acceleration"});
            this.cmbMassInType.Location = new System.Drawing.Point(167, 119);
            this.cmbMassInType.Margin = new System.Windows.Forms.Padding(2);
            this.cmbMassInType.MaxDropDownItems = 30;
            this.cmbMassInType.Name = "cmbMassInType";
            this.cmbMassInType.Size = new System.Drawing.Size(154, 21);
            this.cmbMassInType.TabIndex = 45;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(10, 6);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(2);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(114, 22);
            this.btnRefresh.TabIndex = 47;
            this.btnRefresh.Text = "Refresh LC Name:";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblLcName
            // 
            this.lblLcName.Location = new System.Drawing.Point(148, 6);
            this.lblLcName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLcName.Name = "lblLcName";
            this.lblLcName.Size = new System.Drawing.Size(227, 22);
            this.lblLcName.TabIndex = 46;
            this.lblLcName.Text = "LC Name";
            this.lblLcName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbOption);
            this.groupBox1.Location = new System.Drawing.Point(9, 156);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(319, 53);
            this.groupBox1.TabIndex = 63;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Special Output Option";
            // 
            // cmbOption
            // 
            this.cmbOption.FormattingEnabled = true;
            this.cmbOption.Items.AddRange(new object[] {
            "All Node excluding Zero Forces",
            "All Nodes including Zero Forces",
            "Selected Nodes excluding Zero Forces",
            "Selected Nodes including Zero Forces"});
            this.cmbOption.Location = new System.Drawing.Point(10, 21);
            this.cmbOption.Margin = new System.Windows.Forms.Padding(2);
            this.cmbOption.Name = "cmbOption";
            this.cmbOption.Size = new System.Drawing.Size(302, 21);
            this.cmbOption.TabIndex = 54;
            // 
            // chkOpen
            // 
            this.chkOpen.AutoSize = true;
            this.chkOpen.Location = new System.Drawing.Point(22, 221);
            this.chkOpen.Margin = new System.Windows.Forms.Padding(2);
            this.chkOpen.Name = "chkOpen";
            this.chkOpen.Size = new System.Drawing.Size(127, 17);
            this.chkOpen.TabIndex = 61;
            this.chkOpen.Text = "File open after written";
            this.chkOpen.UseVisualStyleBackColor = true;
            // 
            // nudLastLoadStep
            // 
            this.nudLastLoadStep.Location = new System.Drawing.Point(200, 70);
            this.nudLastLoadStep.Margin = new System.Windows.Forms.Padding(2);
            this.nudLastLoadStep.Name = "nudLastLoadStep";
            this.nudLastLoadStep.Size = new System.Drawing.Size(119, 20);
            this.nudLastLoadStep.TabIndex = 60;
            this.nudLastLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblLastLoadStep
            // 
            this.lblLastLoadStep.Location = new System.Drawing.Point(14, 66);
            this.lblLastLoadStep.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLastLoadStep.Name = "lblLastLoadStep";
            this.lblLastLoadStep.Size = new System.Drawing.Size(131, 22);
            this.lblLastLoadStep.TabIndex = 59;
            this.lblLastLoadStep.Text = "Last Load Step:";
            // 
            // nudFirstLoadStep
            // 
            this.nudFirstLoadStep.Location = new System.Drawing.Point(200, 40);
            this.nudFirstLoadStep.Margin = new System.Windows.Forms.Padding(2);
            this.nudFirstLoadStep.Name = "nudFirstLoadStep";
            this.nudFirstLoadStep.Size = new System.Drawing.Size(119, 20);
            this.nudFirstLoadStep.TabIndex = 58;
            this.nudFirstLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbFirstlLoadStep
            // 
            this.lbFirstlLoadStep.Location = new System.Drawing.Point(14, 40);
            this.lbFirstlLoadStep.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFirstlLoadStep.Name = "lbFirstlLoadStep";
            this.lbFirstlLoadStep.Size = new System.Drawing.Size(132, 22);
            this.lbFirstlLoadStep.TabIndex = 57;
            this.lbFirstlLoadStep.Text = "First Load Step:";
            // 
            // FrmCreateMassInertiaMultipleLoads
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(333, 345);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chkOpen);
            this.Controls.Add(this.nudLastLoadStep);
            this.Controls.Add(this.lblLastLoadStep);
            this.Controls.Add(this.nudFirstLoadStep);
            this.Controls.Add(this.lbFirstlLoadStep);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblLcName);
            this.Controls.Add(this.cmbMassInType);
            this.Controls.Add(this.lblMassInType);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtMaximum);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label4);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmCreateMassInertiaMultipleLoads";
            this.Text = "Mass Inertia Load to File";
            this.Load += new System.EventHandler(this.FrmCreateMassInertiaMultipleLoads_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudLastLoadStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFirstLoadStep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtMaximum;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblMassInType;
        private System.Windows.Forms.ComboBox cmbMassInType;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblLcName;

        /// <summary>
        /// Read again on each refresh, and used here only to supply gmSF.
        /// </summary>
        DfEditMacro editMacro;


        /// <summary>
        /// Null disables the inertia type combo. Otherwise it is passed to the ground-motion reads
        /// in Process.
        /// </summary>
        GroundMotionScaleFactors gmSF;
        DfGroundMotion gm;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbOption;
        private System.Windows.Forms.CheckBox chkOpen;
        protected NumericUpDown nudLastLoadStep;
        private Label lblLastLoadStep;
        protected NumericUpDown nudFirstLoadStep;
        private Label lbFirstlLoadStep;
        /// <summary>
        /// Static fields keep the open-file choice and output option across instances of the form.
        /// Load restores them.
        /// </summary>
        static bool isFileToOpen;
        static int optionType;















    }





}
