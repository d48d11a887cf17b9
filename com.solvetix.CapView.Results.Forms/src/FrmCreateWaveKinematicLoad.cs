/*
 * Builds a nodal force load case from the wave forces that a SeaStar analysis saved, at a load
 * step the user picks. On load or Refresh, RefreshData shows the current load case and sets the
 * load step limit from MaxLoadStep. If MaxLoadStep is not positive, the limit comes from the
 * SeaStar wave step count. Generate turns the step into a time and opens the wave file. It reads
 * the node-to-entry map, then reads force records until one reaches that time. It closes the file
 * and stores a DrNodalForce for each node whose six components are not all zero.
 */
using System;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;
using System.Windows.Forms;

namespace com.solvetix.CapView.Results.Forms
{
    /// <summary>
    /// Load step form whose Generate button writes a named nodal force case from wave force
    /// records.
    /// </summary>
    public class FrmCreateWaveKinematicLoad : FrmLoadStepBase
    {
        /// <summary>
        /// Read-only display of MaxLoadStep, which also caps nudLoadStep.
        /// </summary>
        private TextBox txtMaximum;
        private TextBox txtLoadCaseName;
        private NumericUpDown nudLoadStep;
        private Button btnApply;
        private Button btnClose;
        private Label label4;
        private Label lblMagnification;
        private Button btnRefresh;
        private Label lblLcName;
        private Label lblLoadStep;
        
        private void InitializeComponent()
        {
            this.txtMaximum = new System.Windows.Forms.TextBox();
            this.txtLoadCaseName = new System.Windows.Forms.TextBox();
            this.nudLoadStep = new System.Windows.Forms.NumericUpDown();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lblMagnification = new System.Windows.Forms.Label();
            this.lblLoadStep = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblLcName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudLoadStep)).BeginInit();
            this.SuspendLayout();
            // 
            // txtMaximum
            // 
            this.txtMaximum.Location = new System.Drawing.Point(182, 113);
            this.txtMaximum.Name = "txtMaximum";
            this.txtMaximum.ReadOnly = true;
            this.txtMaximum.Size = new System.Drawing.Size(122, 20);
            this.txtMaximum.TabIndex = 19;
            this.txtMaximum.Text = "0";
            this.txtMaximum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLoadCaseName
            // 
            this.txtLoadCaseName.Location = new System.Drawing.Point(182, 49);
            this.txtLoadCaseName.Name = "txtLoadCaseName";
            this.txtLoadCaseName.Size = new System.Drawing.Size(122, 20);
            this.txtLoadCaseName.TabIndex = 17;
            this.txtLoadCaseName.Text = "PushWk";
            this.txtLoadCaseName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nudLoadStep
            // 
            this.nudLoadStep.Location = new System.Drawing.Point(182, 81);
            this.nudLoadStep.Name = "nudLoadStep";
            this.nudLoadStep.Size = new System.Drawing.Size(138, 20);
            this.nudLoadStep.TabIndex = 18;
            this.nudLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(30, 146);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(110, 25);
            this.btnApply.TabIndex = 16;
            this.btnApply.Text = "&Generate";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(192, 146);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(104, 25);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "&Done";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click1);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(30, 113);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 23);
            this.label4.TabIndex = 14;
            this.label4.Text = "Maximum Load Step =";
            // 
            // lblMagnification
            // 
            this.lblMagnification.Location = new System.Drawing.Point(30, 49);
            this.lblMagnification.Name = "lblMagnification";
            this.lblMagnification.Size = new System.Drawing.Size(120, 23);
            this.lblMagnification.TabIndex = 13;
            this.lblMagnification.Text = "New Load Case Name";
            // 
            // lblLoadStep
            // 
            this.lblLoadStep.Location = new System.Drawing.Point(30, 81);
            this.lblLoadStep.Name = "lblLoadStep";
            this.lblLoadStep.Size = new System.Drawing.Size(112, 23);
            this.lblLoadStep.TabIndex = 12;
            this.lblLoadStep.Text = "Load Step";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(8, 10);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(127, 24);
            this.btnRefresh.TabIndex = 34;
            this.btnRefresh.Text = "Refresh LC Name:";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblLcName
            // 
            this.lblLcName.Location = new System.Drawing.Point(140, 10);
            this.lblLcName.Name = "lblLcName";
            this.lblLcName.Size = new System.Drawing.Size(183, 24);
            this.lblLcName.TabIndex = 33;
            this.lblLcName.Text = "LC Name";
            this.lblLcName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmCreateWaveKinematicLoad
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(329, 189);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblLcName);
            this.Controls.Add(this.txtMaximum);
            this.Controls.Add(this.txtLoadCaseName);
            this.Controls.Add(this.nudLoadStep);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblMagnification);
            this.Controls.Add(this.lblLoadStep);
            this.Name = "FrmCreateWaveKinematicLoad";
            this.Text = "Wave Load Pattern Generation";
            this.Load += new System.EventHandler(this.FrmCreateWaveKinematicLoad_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudLoadStep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Forwards the Done click to the base class close handler.
        /// </summary>
        private void btnClose_Click1(object sender, EventArgs e)
        {
            btnClose_Click(sender, e);
        }
        



        public FrmCreateWaveKinematicLoad(Form parent)
            : base(parent)
        {
            InitializeComponent();
        }

       
      
        private void FrmCreateWaveKinematicLoad_Load(object sender, EventArgs e)
        {
            RefreshData(true);
        }
        /// <summary>
        /// Fails with a message when MaxLoadStep is negative or SeaStar reports no saved wave
        /// steps.
        /// </summary>
        protected override bool IsDataGood()
        {
            if(MaxLoadStep < 0 || ToSeaStar.GetWaveForceTotalNS() <= 0)
            {
                MessageBox.Show("No wave force data are saved. Perform SeaStar analysis with an option to save wave forces.", "Information");
                return false;
            }

            return true;
        }

        public override void RefreshData(bool always)
        {
            bool b = always;
            if (IsUnitChanged())
            {
                this.RenewUnit();
                b = true;
            }
            b = always;
            if (IsLoadCaseChanged())
            {
                RenewLoadCaseName();
                b = true;
            }

            // Updates the label and step limits only when always is true or the load case changed.
            if (b)
            {
                lblLcName.Text = CurrentLoadCaseName;

                NeedToReprocess();
                // A zero or negative MaxLoadStep is replaced by the SeaStar step count.
                if (MaxLoadStep <= 0)
                    MaxLoadStep = ToSeaStar.GetWaveForceTotalNS();
                this.txtMaximum.Text = MaxLoadStep.ToString();
                this.nudLoadStep.Maximum = MaxLoadStep;
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (!IsDataGoodAfterReinitialize())
                return;

            string newName = txtLoadCaseName.Text;
            if (newName == null || newName.Trim().Length == 0)
            {
                MessageBox.Show("Need to provide a new load case name.", "Data Error");
                return;
            }

            // A negative time for the chosen step ends the click without a message.
            double time = ToFeProgram.GetTime((int)nudLoadStep.Value);
            if (time < 0)
                return;


            int unitNo = 1;
            int[] WaveBasicVars;

            // Opens the wave file; the unit number passed by reference is used for every later
            // read and for the close.
            WaveBasicVars = ToSeaStar.ReadSSModelWaveBasic(ref unitNo);
            if (WaveBasicVars == null)
            {
                MessageBox.Show("No wave force data are found. " +
                    "Need to perform a SeaStar dynamic analysis (DYN2) with the option of Save Nodal Wave and Inertia Loads.", "Data Error");
                return;
            }

            int NW = WaveBasicVars[1];
            int NS = WaveBasicVars[2];
            int NodalForceColumn = WaveBasicVars[3];

            // The file is already open here, so each early return closes it first.
            if (NW <= 0 || NS <= 0 || NodalForceColumn <= 0)
            {
                ToFortranFile.CloseFile(ref unitNo);
                return;
            }

            if (!DbStatic.CreateNewNodalForceCase(newName))
            {
                ToFortranFile.CloseFile(ref unitNo);
                return;
            }

            int Nodeneq = NW;

            // ND gives six entry numbers per node, one per degree of freedom.
            int[,] ND  = ToSeaStar.GetNDKODfromWav(Nodeneq, ref unitNo);
            double[] X = new double[Nodeneq];
        
            // Three records of NW values are read into X and not used; this moves the file
            // position to the force records.
            int isColumn = ToFortranFile.ReadDoubleVec(ref unitNo, X, ref Nodeneq);
            isColumn = ToFortranFile.ReadDoubleVec(ref unitNo, X, ref Nodeneq);
            isColumn = ToFortranFile.ReadDoubleVec(ref unitNo, X, ref Nodeneq);

            int N = NS + 1;
            double[] Force = new double[N];
            double TimeNeeded = 0.0;
            
            int[] VAR = new int[N];

            // Each record holds NS forces with the time in the last slot. For records at 0.1, 0.2
            // and 0.3 with time 0.25, reading stops on 0.3 and Force keeps that record. With time
            // 0 no record is read, Force stays zero and no loads are made.
            while (TimeNeeded < time)
            {
                isColumn = ToFortranFile.ReadDoubleVec(ref unitNo, Force, ref N);
                
                if (isColumn != 1) // EOF
                    break;

                TimeNeeded = Force[NS];
            }
           
            ToFortranFile.CloseFile(ref unitNo);
            
            // isColumn other than 1 means the reading stopped early; the user can still go on with
            // the last record read.
            if (isColumn != 1) 
            {
                if (!MessageUtil.Confirmation("Fail to process wave kinematic force file. " +
                    "The results may be bad. Do you still want to create wave kinematic load pattern?").Equals(System.Windows.Forms.DialogResult.Yes))
                    return;
            }
           
            for (int q = 0; q < NS; q++)
                VAR[q] = 1;

            FrmStatusBox frm = new FrmStatusBox("Load Generation - " + newName);
            DbNodalForce dbLd = DbScreen.NodalForce;

            for (int i = 0; i < NW; i++)
            {
                Double6D total = new Double6D();
                int n;
                for (int j = 0; j < 6; j++)
                {
                    // ND holds 1-based entry numbers per node and degree of freedom; a restrained
                    // direction holds NS + 1, the time slot, whose VAR stays 0.
                    n = ND[i,j] - 1;
                    // Each entry is taken once, so if two node directions share an entry number
                    // only the first one gets the force.
                    if (VAR[n]!= 0)
                    {
                        VAR[n]  = 0;
                        total.Data[j] = Force[n];
                    }
                }
                // Nodes whose six components are all zero are skipped; the others are named from
                // the case name and node name.
                if (!total.EqualZero()) 
                {
                    DrNodalForce ldf = new DrNodalForce();
                    ldf.Node = DbScreen.Node.GetName(i + 1);
                    ldf.Name  = newName + "-" + ldf.Node;
                    ldf.Force = total.GetFirst3();
                    ldf.Moment = total.GetLast3();
                    dbLd.AddQuick(ldf);
                    frm.NextMessage(ldf.Name);
                }
            }

            frm.Exit();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshData(true);
        }
    }
}
