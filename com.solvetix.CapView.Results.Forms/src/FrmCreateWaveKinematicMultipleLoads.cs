/*
 * Exports SeaStar wave kinematic nodal loads for a chosen range of load steps to a text file.
 * RefreshData fills the step limits from the saved wave-force step count. The Write To File button
 * copies the dialog choices into static fields and runs process. process reads node/DOF equation
 * numbers and time-tagged wave records from a Fortran unit, builds a force table with one row per
 * node DOF and one column per step, then writes it with unit conversion and node filters. The
 * static fields outlive each form instance, so the open-after-write choice, output option and last
 * file name carry over to the next time the dialog opens.
 */
#region using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.UtilG;
using com.solvetix.SpecialFiles;

#endregion

namespace com.solvetix.CapView.Results.Forms
{
    /// <summary>
    /// Summary description for FrmCreateWaveKinematicMultipleLoads.
    /// 
    /// </summary>
    public class FrmCreateWaveKinematicMultipleLoads : FrmLoadStepBase
    {
        /// <summary>
        /// Static, so the value survives closing the form; Load copies it back into chkOpen.
        /// </summary>
        static bool IsFileToOpen = false;
        /// <summary>
        /// Index into cmbOption items: 0 all nodes without zero rows, 1 all nodes, 2 selected nodes
        /// without zero rows, 3 selected nodes. process tests &gt; 1 for selected nodes and 0 or 2
        /// for dropping all-zero rows.
        /// </summary>
        static int OptionType = 0;
        /// <summary>
        /// Path chosen in the last save dialog, kept across form instances; null until the first
        /// save, and it decides whether View is enabled.
        /// </summary>
        static string FileName = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        System.ComponentModel.IContainer components = null;
        private Button btnRefresh;
        private Label lblLcName;
        protected NumericUpDown nudLastLoadStep;
        private Label lblLastLoadStep;
        protected NumericUpDown nudFirstLoadStep;
        private Label lbFirstlLoadStep;
        private CheckBox chkOpen;
        private TextBox txtMaximum;
        private ComboBox cmbOption;
        private GroupBox groupBox1;
        private Button btnView;

        public FrmCreateWaveKinematicMultipleLoads(Form parent) : base(parent)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Fills labels and step limits first, then restores the remembered choices from the static
        /// fields into the controls.
        /// </summary>
        private void FrmCreateWaveKinematicMultipleLoads_Load(object sender, EventArgs e)
        {
            RefreshData(true);
            chkOpen.Checked = IsFileToOpen;
            cmbOption.SelectedIndex = OptionType;
            SetViewButtonAttribute();
        }
        /// <summary>
        /// Depends only on the static FileName, so a file chosen in an earlier opening of the
        /// dialog still enables View.
        /// </summary>
        private void SetViewButtonAttribute()
        {
            if (FileName == null)
            {
                btnView.Enabled = false;
            }
            else
            {
                btnView.Enabled = true;
            }

        }
        /// <summary>
        /// A negative MaxLoadStep or no saved wave-force steps means there is nothing to export.
        /// </summary>
        protected override bool IsDataGood()
        {
            if ((MaxLoadStep < 0) || (ToSeaStar.GetWaveForceTotalNS() <= 0))
            {
                MessageBox.Show("No wave force data are saved. Perform SeaStar analysis by saving wave forces.", "Information");
                return false;
            }
            return true;
        }

        /**
         * Initialized the class specific member fields that are influenced by turning into correct 
         * model mode.
         */
        public override void RefreshData(bool always)
        {

            // changed starts from always, so RefreshData(true) always refreshes the label and step
            // limits.
            bool changed = always;
            if (IsUnitChanged())
            {
                RenewUnit();
                changed = true;
            }
            changed = always;
            if (IsLoadCaseChanged())
            {
                RenewLoadCaseName();
                changed = true;
            }
            if (changed)
            {
                lblLcName.Text = CurrentLoadCaseName;
                NeedToReprocess();//After setting LC name first
                // MaxLoadStep is only taken from the saved wave-force step count when it is not
                // already positive.
                if (MaxLoadStep <= 0)//This is done only when if wave stream file is not open.
                {
                    MaxLoadStep = ToSeaStar.GetWaveForceTotalNS();
                }
				txtMaximum.Text = MaxLoadStep.ToString ();
                // Maximum is set before Value because NumericUpDown throws when Value exceeds
                // Maximum; the last step defaults to the maximum.
                nudFirstLoadStep.Maximum = MaxLoadStep;
                nudLastLoadStep.Maximum = MaxLoadStep;
                nudLastLoadStep.Value = MaxLoadStep;
            }
        }


        //Click of the button "btnApply" //File Export
        protected void btnApply_Click(object sender, System.EventArgs e)
        {
            // process reads OptionType and IsFileToOpen, so these must be copied from the controls
            // first.
            IsFileToOpen = chkOpen.Checked;
            OptionType = cmbOption.SelectedIndex;
            process();
        }
        private void process()
        {
            if (!IsDataGoodAfterReinitialize())
            {
                return;
            }
            int FirstLoadStep = (int)nudFirstLoadStep.Value;
            int LastLoadStep = (int)nudLastLoadStep.Value;
            // Equal first and last steps pass and give a single column.
            if (FirstLoadStep > LastLoadStep)
            {
                MessageBox.Show("First Load Step must be smaller than Last Load Step" + LastLoadStep + ".", "Data Error");
                return;
            }

            double CurrentTime = ToFeProgram.GetTime(0);

            //***************READ OUTSIDE STREAM FILE*****************START********
            int fUnit = 1;
            // fUnit is passed by ref and every later read and CloseFile uses it. Index 1 is the
            // node count, 2 the DOF count and 3 the number of values per wave record.
            int[] DOFCountNumberAndTotalMass = ToSeaStar.ReadSSModelWaveBasic(ref fUnit);
            if (DOFCountNumberAndTotalMass == null)
            {
                MessageBox.Show("No mass inertia data is found. Need to perform a SeaStar dynamic analysis (DYN2) with the option of Save Nodal Wave and Inertia Loads.", "Data Error");
                return;
            }
            int NumNOD = DOFCountNumberAndTotalMass[1];
            int NumDOF = DOFCountNumberAndTotalMass[2];
            int NumWAV = DOFCountNumberAndTotalMass[3];
            // Any non-positive count closes the unit and stops without a message.
            if ((NumNOD <= 0) || (NumDOF <= 0) || (NumWAV <= 0))
            {
                ToFortranFile.CloseFile(ref fUnit);
                return;
            }
            //Remarks:: Notice that NOD_Counts from ssmodel.wav file are 
            // sorted partly by UserNodeID ignoring BuoyID BigNumber.
            //***************READ OUTSIDE STREAM FILE*****************END********

            SaveFileDialog file = new SaveFileDialog();
            file.InitialDirectory = ProjectUtil.GetDefaultFolderNameForOutput();
            if (file.ShowDialog(this) != DialogResult.OK)
            {
                ToFortranFile.CloseFile(ref fUnit);
                return;
            }
            // FileName is stored as soon as the dialog succeeds, before any data is read.
            FileName = file.FileName;
            ProjectUtil.SaveDefaultFolderNameForOutput(FileUtil.GetValidFolder(file.FileName));

            int nIP_Total = NumNOD;

            //Wave Kinematics Retrieval
            int[,] NDKOD = ToSeaStar.GetNDKODfromWav(nIP_Total, ref fUnit);

            double[] IPJ = new double[nIP_Total];
            // Three records of NumNOD doubles are read into IPJ and not used, which moves the
            // stream to the time-tagged wave records; Status keeps the result of the last read.
            int Status = ToFortranFile.ReadDoubleVec(ref fUnit, IPJ, ref nIP_Total);
            Status = ToFortranFile.ReadDoubleVec(ref fUnit, IPJ, ref nIP_Total);
            Status = ToFortranFile.ReadDoubleVec(ref fUnit, IPJ, ref nIP_Total);

            // Each wave record holds NumWAV values followed by its time, so total is NumWAV + 1;
            // with NumWAV 120 a record has 121 doubles and its time is at index 120.
            int total = NumWAV + 1;
            double[] WAVT_K = new double[total];
            int[] JSYM = new int[total];
            int J = 0;
            int JJ;
            //Remarks: NID NJ follow a specified rule. See SS manual Eigen-value Analysis.
            double WAVT_KK = 0;
            int load_step_count = LastLoadStep - FirstLoadStep + 1;
            float[] load_steps = new float[load_step_count];

            // Six rows per node, one per DOF, at row index NID * 6 + DOF.
            int force_length = NumNOD * 6;

            string[] NodeNames = new string[force_length];
            int[,] NodeDofNodeEq = new int[force_length, 2];
            float[,] ForceArray = new float[force_length, load_step_count];

            //Recording Node Name in Advance  at the beginning of time step loop
            System.Collections.SortedList SeastarIDvsCapViewID=new SortedList();
            // SeaStar IDs are 1-based, so node NID + 1 is looked up. If the user declines to
            // abort, a null name is stored, and that node's rows keep a null name and zero forces.
            for (int NID = 0; NID < NumNOD; NID++)
            {
                string NodeName = DbScreen.Node.GetName(NID + 1);
                if (NodeName == null)
                {
                    DialogResult result = MessageUtil.Confirmation(
                        "The node with SeaStar ID "+(NID+1)+" is missing. You need to at least recreate a SeaStar input file " +
                        "(if not to run the analysis) to establish a new link between CapView and SeaStar. " +
                        "Do you want to abort the process?");
                    if (result.Equals(DialogResult.Yes))
                    {
                        return;
                    }
                }
                SeastarIDvsCapViewID.Add(NID, NodeName);
            }

            FrmStatusReport statusReport = new FrmStatusReport("Retrieving Wave Kinematics ", load_step_count);
            for (int time_step = FirstLoadStep; time_step <= LastLoadStep; time_step++)
            {
                CurrentTime = ToFeProgram.GetTime(time_step);
                int tsi = time_step - FirstLoadStep;
                load_steps[tsi] = (float)CurrentTime;

                // Reads forward until a record's time is at least the step time. With records at
                // 0.1, 0.2 and 0.3 and a step at 0.25, it reads through 0.3 and uses that record;
                // a next step at 0.28 reads nothing and reuses it. The stream only moves forward,
                // so step times must not decrease.
                if (CurrentTime > WAVT_KK)
                {
                    while (CurrentTime > WAVT_KK)
                    {
                        Status = ToFortranFile.ReadDoubleVec(ref fUnit, WAVT_K, ref total);
                        if (Status != 1)
                        {
                            break;
                        }
                        WAVT_KK = WAVT_K[NumWAV];
                    }
                }
                // A failed read ends the time loop; the remaining columns and their load_steps
                // times stay zero.
                if (Status != 1)
                {
                    break;
                }

                // Marks every equation unused again at the start of each step.
                for (J = 0; J < NumWAV; J++)
                {
                    JSYM[J] = 1;
                }

                for (int NID = 0; NID < NumNOD; NID++)
                {
                    String name = (String)SeastarIDvsCapViewID[NID];
                    if (name != null)//relationship between Cap-View and Seastar
                    {
                        int ShiftedIndex = NID * 6;
                        for (int DOF = 0; DOF < 6; DOF++)
                        {
                            int arr_index = ShiftedIndex + DOF;
                            JJ = NDKOD[NID, DOF] - 1;
                            NodeNames[arr_index] = name;
                            NodeDofNodeEq[arr_index, 0] = DOF + 1;
                            NodeDofNodeEq[arr_index, 1] = JJ + 1;
                            // Only the first node DOF, in NID order, that maps to an equation
                            // receives its value; later rows sharing that equation stay zero, so
                            // each value is written once per step.
                            if (JSYM[JJ] != 0)
                            {
                                JSYM[JJ] = 0;
                                ForceArray[arr_index, tsi] = (float)WAVT_K[JJ];
                            }
                        }
                    }
                }
                statusReport.Next();
            }
            statusReport.Exit();
            ToFortranFile.CloseFile(ref fUnit);

            // After a failed read the user can still write the partial table.
            if (Status != 1)
            {
                DialogResult result = MessageUtil.Confirmation(
                    "Fail to process wave kinematic force file. Make sure the wave kinematic forces are saved properly. " +
                    "Do you want to see the results which may be incomplete?");
                if (!result.Equals(DialogResult.Yes))
                {
                    return;
                }
            }

            //Start writing
            WriteData wd = new WriteData(file.FileName, false);
            wd.OpenFileToWriteAlways();
            wd.WriteLine("//1 = version Number");
            wd.WriteLine("//Wave Kinematics Nodal Loads (" + Unit.GetCurrentUnits() + ")");
            wd.WriteLine("//First Load Step=" + FirstLoadStep + " Last Load Step=" + LastLoadStep);

            //Writing (Variable) Load Step  Per Step
            wd.Write("//Node_Name DOF Eq_No");
            // First header row lists the load step numbers, and the next row lists their times in
            // seconds, in the same column order as the data rows.
            for (int time_step = FirstLoadStep; time_step <= LastLoadStep; time_step++)
            {
                wd.Write(" " + time_step);
            }
            wd.WriteLine(" (Load_Step)");

            //Writing (Variable) Time Step Per Step
            wd.Write("//Node_Name DOF Eq_No");
            for (int time_step = 0; time_step < load_step_count; time_step++)
            {
                wd.Write(" " + load_steps[time_step]);
            }
            wd.WriteLine(" (sec)");

            //Write for Options
            ArrayList SelectedNodeNameArrayList = null;
            // Options 2 and 3 restrict output to rows whose node name is in the current selection.
            if (OptionType > 1)//Selected nodes
            {
                SelectedNodeNameArrayList = DbScreen.Node.GetSelectedNameList();
            }

            //Write for (variable) Load Step - Time Step Here
            statusReport = new FrmStatusReport("Writing Wave Kinematics ", force_length);
            int NodeDOF = 1;
            // Factors that convert one database unit of force and of moment into display units;
            // stored values are multiplied by them.
            float TRC = (float)Unit.FromDbForce(1.0);//Force-> TRC
            float MRC = (float)Unit.FromDbMoment(1.0);//Moment-> MRC

            for (int m = 0; m < force_length; m++)
            {
                statusReport.Next();
                if (SelectedNodeNameArrayList == null || SelectedNodeNameArrayList.Contains(NodeNames[m]))
                {
                    // Options 0 and 2 skip rows that are zero at every step, which also skips the
                    // rows of unmapped nodes.
                    if (OptionType == 0 || OptionType == 2)//Excluding zero forces
                    {
                        bool hasNonZeroForce = false;
                        for (int cls = 0; cls < load_step_count; cls++)
                        {
                            if (ForceArray[m, cls] != 0)
                            {
                                hasNonZeroForce = true;
                                break;
                            }
                        }
                        if (!hasNonZeroForce)
                        {
                            continue;
                        }
                    }

                    NodeDOF = NodeDofNodeEq[m, 0];
                    wd.Write(NodeNames[m] + " " +
                                    NodeDOF + " " + NodeDofNodeEq[m, 1]);
                    for (int cls = 0; cls < load_step_count; cls++)
                    {
                        // DOF 1 to 3 are forces and use TRC; DOF 4 to 6 are moments and use MRC.
                        if (NodeDOF < 4)
                        {
                            wd.Write(" " + ForceArray[m, cls] * TRC);
                        }
                        else
                        {
                            wd.Write(" " + ForceArray[m, cls] * MRC);
                        }
                    }
                    wd.WriteLine("");
                }
            }
            statusReport.Exit();
            wd.CloseFileToWrite();

            //Open File if needed
            if (IsFileToOpen)
            {
                ProjectUtil.EditFile(file.FileName);
            }
            SetViewButtonAttribute();//This is needed since new file is created any time when this button pressed.
        }

        /// <summary>
        /// Forwards to the base class close handler.
        /// </summary>
        private void btnClose_Click_1(object sender, EventArgs e)
        {
            btnClose_Click(sender, e);
        }

        /// <summary>
        /// Forces a refresh of the load case label and step limits; a positive MaxLoadStep is kept
        /// as it is.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshData(true);
        }

        /// <summary>
        /// Opens the last chosen file, which may come from an earlier instance of this form through
        /// the static FileName.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            if (FileName != null)
            {
                ProjectUtil.EditFile(FileName);
            }
        }
        /**
         * Clean up any resources being used.
         */
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal, then lets the base form
            // release its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblLcName = new System.Windows.Forms.Label();
            this.nudLastLoadStep = new System.Windows.Forms.NumericUpDown();
            this.lblLastLoadStep = new System.Windows.Forms.Label();
            this.nudFirstLoadStep = new System.Windows.Forms.NumericUpDown();
            this.lbFirstlLoadStep = new System.Windows.Forms.Label();
            this.chkOpen = new System.Windows.Forms.CheckBox();
            this.txtMaximum = new System.Windows.Forms.TextBox();
            this.cmbOption = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnView = new System.Windows.Forms.Button();
            System.Windows.Forms.Button OKBtn;
            System.Windows.Forms.Button ExitBtn;
            System.Windows.Forms.Label lblMaximum;
            OKBtn = new System.Windows.Forms.Button();
            ExitBtn = new System.Windows.Forms.Button();
            lblMaximum = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudLastLoadStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFirstLoadStep)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // OKBtn
            // 
            OKBtn.Location = new System.Drawing.Point(21, 232);
            OKBtn.Margin = new System.Windows.Forms.Padding(2);
            OKBtn.Name = "btnApply";
            OKBtn.Size = new System.Drawing.Size(106, 23);
            OKBtn.TabIndex = 24;
            OKBtn.Text = "&Write To File";
            OKBtn.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // ExitBtn
            // 
            ExitBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            ExitBtn.Location = new System.Drawing.Point(146, 232);
            ExitBtn.Margin = new System.Windows.Forms.Padding(2);
            ExitBtn.Name = "btnClose";
            ExitBtn.Size = new System.Drawing.Size(106, 23);
            ExitBtn.TabIndex = 23;
            ExitBtn.Text = "&Done";
            ExitBtn.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // lblMaximum
            // 
            lblMaximum.Location = new System.Drawing.Point(11, 113);
            lblMaximum.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblMaximum.Name = "label4";
            lblMaximum.Size = new System.Drawing.Size(113, 22);
            lblMaximum.TabIndex = 22;
            lblMaximum.Text = "Maximum Load Step =";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(10, 13);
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
            this.lblLcName.Location = new System.Drawing.Point(139, 13);
            this.lblLcName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLcName.Name = "lblLcName";
            this.lblLcName.Size = new System.Drawing.Size(244, 22);
            this.lblLcName.TabIndex = 46;
            this.lblLcName.Text = "LC Name";
            this.lblLcName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudLastLoadStep
            // 
            this.nudLastLoadStep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudLastLoadStep.Location = new System.Drawing.Point(146, 81);
            this.nudLastLoadStep.Margin = new System.Windows.Forms.Padding(2);
            this.nudLastLoadStep.Name = "nudLastLoadStep";
            this.nudLastLoadStep.Size = new System.Drawing.Size(119, 20);
            this.nudLastLoadStep.TabIndex = 51;
            this.nudLastLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblLastLoadStep
            // 
            this.lblLastLoadStep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastLoadStep.Location = new System.Drawing.Point(10, 81);
            this.lblLastLoadStep.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLastLoadStep.Name = "lblLastLoadStep";
            this.lblLastLoadStep.Size = new System.Drawing.Size(131, 22);
            this.lblLastLoadStep.TabIndex = 50;
            this.lblLastLoadStep.Text = "Last Load Step:";
            // 
            // nudFirstLoadStep
            // 
            this.nudFirstLoadStep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudFirstLoadStep.Location = new System.Drawing.Point(146, 51);
            this.nudFirstLoadStep.Margin = new System.Windows.Forms.Padding(2);
            this.nudFirstLoadStep.Name = "nudFirstLoadStep";
            this.nudFirstLoadStep.Size = new System.Drawing.Size(119, 20);
            this.nudFirstLoadStep.TabIndex = 49;
            this.nudFirstLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbFirstlLoadStep
            // 
            this.lbFirstlLoadStep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFirstlLoadStep.Location = new System.Drawing.Point(9, 51);
            this.lbFirstlLoadStep.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFirstlLoadStep.Name = "lbFirstlLoadStep";
            this.lbFirstlLoadStep.Size = new System.Drawing.Size(132, 22);
            this.lbFirstlLoadStep.TabIndex = 48;
            this.lbFirstlLoadStep.Text = "First Load Step:";
            // 
            // chkOpen
            // 
            this.chkOpen.AutoSize = true;
            this.chkOpen.Location = new System.Drawing.Point(14, 200);
            this.chkOpen.Margin = new System.Windows.Forms.Padding(2);
            this.chkOpen.Name = "chkOpen";
            this.chkOpen.Size = new System.Drawing.Size(127, 17);
            this.chkOpen.TabIndex = 52;
            this.chkOpen.Text = "File open after written";
            this.chkOpen.UseVisualStyleBackColor = true;
            // 
            // txtMaximum
            // 
            this.txtMaximum.Location = new System.Drawing.Point(146, 111);
            this.txtMaximum.Margin = new System.Windows.Forms.Padding(2);
            this.txtMaximum.Name = "txtMaximum";
            this.txtMaximum.ReadOnly = true;
            this.txtMaximum.Size = new System.Drawing.Size(108, 20);
            this.txtMaximum.TabIndex = 53;
            this.txtMaximum.Text = "0";
            this.txtMaximum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
            this.cmbOption.Size = new System.Drawing.Size(252, 21);
            this.cmbOption.TabIndex = 54;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbOption);
            this.groupBox1.Location = new System.Drawing.Point(4, 137);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(268, 53);
            this.groupBox1.TabIndex = 55;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Special Output Option";
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(146, 198);
            this.btnView.Margin = new System.Windows.Forms.Padding(2);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(106, 21);
            this.btnView.TabIndex = 56;
            this.btnView.Text = "View File";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // FrmCreateWaveKinematicMultipleLoads
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = ExitBtn;
            this.ClientSize = new System.Drawing.Size(274, 263);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtMaximum);
            this.Controls.Add(this.chkOpen);
            this.Controls.Add(this.nudLastLoadStep);
            this.Controls.Add(this.lblLastLoadStep);
            this.Controls.Add(this.nudFirstLoadStep);
            this.Controls.Add(this.lbFirstlLoadStep);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblLcName);
            this.Controls.Add(OKBtn);
            this.Controls.Add(ExitBtn);
            this.Controls.Add(lblMaximum);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmCreateWaveKinematicMultipleLoads";
            this.Text = "Wave Kinematics to File";
            this.Load += new System.EventHandler(this.FrmCreateWaveKinematicMultipleLoads_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudLastLoadStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFirstLoadStep)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
