/*
 * Builds a new nodal-force load case from the mass inertia of a dynamic analysis at one chosen
 * load step. RefreshData reads the current load case's macro and its ground-motion scale factors,
 * and it clears the cached ground motion, so it must run before Generate; the form's Load event
 * and the Refresh button both trigger it. Generate reads the wave file and the acceleration file
 * in lockstep up to the time of the chosen step. It then turns each node's six DOF entries into a
 * force and a moment and adds them under the new case name. At step 0 the inertia comes instead
 * from constant accelerations, each being a scale factor times gravity.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace com.solvetix.CapView.Results.Forms
{
    /// <summary>
    /// MaxLoadStep, CurrentLoadCaseName, IsUnitChanged, IsDataGoodAfterReinitialize and
    /// btnClose_Click are not declared in this class, so they come from FrmLoadStepBase.
    /// </summary>
    public class FrmCreateMassInertiaLoad : FrmLoadStepBase
    {
		private Container components = null;
		private TextBox txtMaximum;

		private TextBox txtLoadCaseName;

		private NumericUpDown nudLoadStep;

		private Button btnApply;
		private Button btnClose;
		private Label label4;
		private Label lblMagnification;
		private Label lblLoadStep;

		private Label label1;
		private GroupBox grpAccel;
		private TextBox txtSFZ;
		private Label label3;
		private TextBox txtSfY;
		private Label label2;
		private TextBox txtSfX;
		private Label label5;
		private RadioButton radAbsolute;
		private RadioButton radRelative;
		private GroupBox grpAccType;
		private Button btnRefresh;
		private Label lblLcName;

        /// <summary>
        /// Macro of the current load case, read again on every full refresh.
        /// </summary>
        private DfEditMacro editMacro;
        /// <summary>
        /// Ground-motion scale factors taken from the macro; when this is null, the absolute
        /// acceleration option stays disabled and no ground motion is read.
        /// </summary>
        private GroundMotionScaleFactors gmSF;
        /// <summary>
        /// Cached ground-motion data, set to null on every full refresh and loaded lazily by the
        /// first absolute-mode Generate after that.
        /// </summary>
        private DfGroundMotion gm;

        public FrmCreateMassInertiaLoad(Form parent) : base(parent)
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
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
            this.label1 = new System.Windows.Forms.Label();
            this.grpAccel = new System.Windows.Forms.GroupBox();
            this.txtSFZ = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSfY = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSfX = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.radAbsolute = new System.Windows.Forms.RadioButton();
            this.radRelative = new System.Windows.Forms.RadioButton();
            this.grpAccType = new System.Windows.Forms.GroupBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblLcName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudLoadStep)).BeginInit();
            this.grpAccel.SuspendLayout();
            this.grpAccType.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtMaximum
            // 
            this.txtMaximum.Location = new System.Drawing.Point(239, 101);
            this.txtMaximum.Name = "txtMaximum";
            this.txtMaximum.ReadOnly = true;
            this.txtMaximum.Size = new System.Drawing.Size(114, 20);
            this.txtMaximum.TabIndex = 27;
            this.txtMaximum.Text = "0";
            this.txtMaximum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLoadCaseName
            // 
            this.txtLoadCaseName.Location = new System.Drawing.Point(238, 37);
            this.txtLoadCaseName.Name = "txtLoadCaseName";
            this.txtLoadCaseName.Size = new System.Drawing.Size(114, 20);
            this.txtLoadCaseName.TabIndex = 25;
            this.txtLoadCaseName.Text = "PushMi";
            this.txtLoadCaseName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nudLoadStep
            // 
            this.nudLoadStep.Location = new System.Drawing.Point(238, 69);
            this.nudLoadStep.Name = "nudLoadStep";
            this.nudLoadStep.Size = new System.Drawing.Size(130, 20);
            this.nudLoadStep.TabIndex = 26;
            this.nudLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudLoadStep.ValueChanged += new System.EventHandler(this.nudLoadStep_ValueChanged);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(34, 405);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(143, 25);
            this.btnApply.TabIndex = 24;
            this.btnApply.Text = "&Generate";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(202, 405);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(150, 25);
            this.btnClose.TabIndex = 23;
            this.btnClose.Text = "&Done";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click1);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(22, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 24);
            this.label4.TabIndex = 22;
            this.label4.Text = "Maximum Load Step =";
            // 
            // lblMagnification
            // 
            this.lblMagnification.Location = new System.Drawing.Point(22, 37);
            this.lblMagnification.Name = "lblMagnification";
            this.lblMagnification.Size = new System.Drawing.Size(155, 24);
            this.lblMagnification.TabIndex = 21;
            this.lblMagnification.Text = "New Load Pattern Name";
            // 
            // lblLoadStep
            // 
            this.lblLoadStep.Location = new System.Drawing.Point(22, 69);
            this.lblLoadStep.Name = "lblLoadStep";
            this.lblLoadStep.Size = new System.Drawing.Size(111, 24);
            this.lblLoadStep.TabIndex = 20;
            this.lblLoadStep.Text = "Load Step";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(14, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(224, 30);
            this.label1.TabIndex = 28;
            this.label1.Text = "Sacle Factor to X Translational Mass";
            // 
            // grpAccel
            // 
            this.grpAccel.Controls.Add(this.txtSFZ);
            this.grpAccel.Controls.Add(this.label3);
            this.grpAccel.Controls.Add(this.txtSfY);
            this.grpAccel.Controls.Add(this.label2);
            this.grpAccel.Controls.Add(this.txtSfX);
            this.grpAccel.Controls.Add(this.label1);
            this.grpAccel.Location = new System.Drawing.Point(12, 183);
            this.grpAccel.Name = "grpAccel";
            this.grpAccel.Size = new System.Drawing.Size(363, 143);
            this.grpAccel.TabIndex = 29;
            this.grpAccel.TabStop = false;
            this.grpAccel.Text = "Constant Acceleration as a multiplier to gravity (applicable to the 0 step only)";
            // 
            // txtSFZ
            // 
            this.txtSFZ.Location = new System.Drawing.Point(237, 110);
            this.txtSFZ.Name = "txtSFZ";
            this.txtSFZ.Size = new System.Drawing.Size(104, 20);
            this.txtSFZ.TabIndex = 33;
            this.txtSFZ.Text = "0.0";
            this.txtSFZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(15, 110);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(224, 30);
            this.label3.TabIndex = 32;
            this.label3.Text = "Sacle Factor to Z Translational Mass";
            // 
            // txtSfY
            // 
            this.txtSfY.Location = new System.Drawing.Point(236, 78);
            this.txtSfY.Name = "txtSfY";
            this.txtSfY.Size = new System.Drawing.Size(104, 20);
            this.txtSfY.TabIndex = 31;
            this.txtSfY.Text = "0.0";
            this.txtSfY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(14, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(224, 29);
            this.label2.TabIndex = 30;
            this.label2.Text = "Sacle Factor to Y Translational Mass";
            // 
            // txtSfX
            // 
            this.txtSfX.Location = new System.Drawing.Point(236, 45);
            this.txtSfX.Name = "txtSfX";
            this.txtSfX.Size = new System.Drawing.Size(104, 20);
            this.txtSfX.TabIndex = 29;
            this.txtSfX.Text = "0.0";
            this.txtSfX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 338);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(356, 61);
            this.label5.TabIndex = 30;
            this.label5.Text = "Note: To use this option, make sure to turn on \'Save Nodal Wave and Inertia Loads" +
    "\' in the output control window of a dynamic analysis macro, such as DYN1 or DYN2" +
    " macro.";
            // 
            // radAbsolute
            // 
            this.radAbsolute.Location = new System.Drawing.Point(157, 13);
            this.radAbsolute.Name = "radAbsolute";
            this.radAbsolute.Size = new System.Drawing.Size(161, 32);
            this.radAbsolute.TabIndex = 1;
            this.radAbsolute.Text = "Absolute(including GM)";
            // 
            // radRelative
            // 
            this.radRelative.Checked = true;
            this.radRelative.Location = new System.Drawing.Point(27, 16);
            this.radRelative.Name = "radRelative";
            this.radRelative.Size = new System.Drawing.Size(117, 27);
            this.radRelative.TabIndex = 0;
            this.radRelative.TabStop = true;
            this.radRelative.Text = "Relative to GM";
            // 
            // grpAccType
            // 
            this.grpAccType.Controls.Add(this.radRelative);
            this.grpAccType.Controls.Add(this.radAbsolute);
            this.grpAccType.Location = new System.Drawing.Point(14, 124);
            this.grpAccType.Name = "grpAccType";
            this.grpAccType.Size = new System.Drawing.Size(354, 48);
            this.grpAccType.TabIndex = 31;
            this.grpAccType.TabStop = false;
            this.grpAccType.Text = "Acceleration Type";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(10, 6);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(127, 23);
            this.btnRefresh.TabIndex = 34;
            this.btnRefresh.Text = "Refresh LC Name:";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblLcName
            // 
            this.lblLcName.Location = new System.Drawing.Point(158, 6);
            this.lblLcName.Name = "lblLcName";
            this.lblLcName.Size = new System.Drawing.Size(210, 23);
            this.lblLcName.TabIndex = 33;
            this.lblLcName.Text = "LC Name";
            this.lblLcName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmCreateMassInertiaLoad
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(390, 443);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblLcName);
            this.Controls.Add(this.grpAccType);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.grpAccel);
            this.Controls.Add(this.txtMaximum);
            this.Controls.Add(this.txtLoadCaseName);
            this.Controls.Add(this.nudLoadStep);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblMagnification);
            this.Controls.Add(this.lblLoadStep);
            this.Name = "FrmCreateMassInertiaLoad";
            this.Text = "Mass Inertia Load Pattern Generation";
            this.Load += new System.EventHandler(this.FrmCreateMassInertiaLoad_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudLoadStep)).EndInit();
            this.grpAccel.ResumeLayout(false);
            this.grpAccel.PerformLayout();
            this.grpAccType.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		/// <summary>
		/// Forwards to the base handler; btnClose is also the CancelButton, so pressing Esc reaches
		/// the same code.
		/// </summary>
		private void btnClose_Click1(object sender, EventArgs e)
		{
			btnClose_Click(sender, e);
		}

        private void FrmCreateMassInertiaLoad_Load(object sender, EventArgs e)
        {
            // A full refresh on load fills the maximum step, the LC name and the ground-motion
            // state before the user can press Generate.
            RefreshData(true);
        }

        public override void RefreshData(bool always)
        {
			// A unit or load-case change forces a full refresh even when always is false.
			if(IsUnitChanged())
			{
				RenewUnit();
				always = true;
			}
			if(IsLoadCaseChanged())
			{
				RenewLoadCaseName();
				always = true;
			}
			
			if(always)
			{
                lblLcName.Text = CurrentLoadCaseName;
				NeedToReprocess();
				txtMaximum.Text = MaxLoadStep.ToString();
                // The spin box cannot go past the last available step, so GetTime is only asked
                // for steps in that range.
                nudLoadStep.Maximum = MaxLoadStep;
                this.setAccelerationGroupAttributes();

                editMacro = new DfEditMacro();
                editMacro.Read(LoadCaseUtil.GetLoadCaseFullName());
                gmSF = editMacro.GetGroundMotionSF();
                // Clearing gm makes the next absolute generation read the ground motion that
                // matches the macro just loaded.
                gm = null;
                // The absolute (ground-motion) option is only offered when the analysis macro
                // defines ground motion scale factors.
                if (gmSF != null)
                {
                    grpAccType.Enabled = true;
                }
                else
                {
                    grpAccType.Enabled = false;
                }
			}
        }

        private void btnApply_Click(object sender, EventArgs e)
        {

            // Nothing is generated unless the base class confirms the data is still good after it
            // reinitializes.
            if (!IsDataGoodAfterReinitialize())
            {
                return;
            }

            string newCaseName = txtLoadCaseName.Text;
            if (newCaseName == null || newCaseName.Trim().Length == 0)
            {
                MessageBox.Show("Need to provide a new load case name.", "Data Error");
                return;
            }

            // Ground motion data is read only on the first absolute-mode generation after a refresh
            // and then kept in gm for later clicks.
            if (this.radAbsolute.Checked && gmSF != null && gm == null)
            {
                // The ground-motion file is found under the project location, and gmSF.Name
                // selects the motion that the macro uses.
                string fullPath = FileUtil.GetFullName(GS.GetString(CapPropList.PROJECT_LOCATION), "capGMR");
                gm = new DfGroundMotion(".gmr", fullPath, gmSF.Name);
                gm.Read();
            }

            int loadStep = (int)nudLoadStep.Value;
            // GetTime maps the step number to its analysis time, which is the target for the
            // lockstep read below.
            double time = ToFeProgram.GetTime(loadStep);
            // Gravity falls back to 32.2 when the property is unset. For example, a factor of 0.5
            // gives 16.1.
            double gsConst = GS.GetDouble(CapPropList.GRAVITY, 32.2);
            double sfX, sfY, sfZ;
            // The factors are parsed at every step, so a non-numeric entry blocks generation even
            // when the step is above 0 and the factors are not used.
            if (!Double.TryParse(this.txtSfX.Text, out sfX)
                || !Double.TryParse(this.txtSfY.Text, out sfY)
                || !Double.TryParse(this.txtSFZ.Text, out sfZ))
            {
                MessageBox.Show("Scale factors must be numeric values.", "Data Error");
                return;
            }
            double xaccel = sfX * gsConst;
            double yaccel = sfY * gsConst;
            double zaccel = sfZ * gsConst;

            // A negative time means the step has no valid time, so nothing is generated.
            if (time < 0)
                return;

            string accelFile = LoadCaseUtil.GetValidFileFullName("SSModel.acc");
            string waveFile = LoadCaseUtil.GetValidFileFullName("SSModel.wav");
            // Both output files must exist; the acceleration file supplies the per-DOF values and
            // the wave file supplies the node map and the step times.
            if (!System.IO.File.Exists(accelFile) || !System.IO.File.Exists(waveFile))
            {
                MessageBox.Show("To use this option, make sure to turn on 'Save Nodal Wave and Inertia Loads' in the output control window of a dynamic analysis macro, such as DYN1 or DYN2 macro.");
                return;
            }

            int fUnit = 1;
            // The wave file stays open on unit fUnit; slots 1 to 3 of the header hold the node
            // count, the equation count and the DOFs per node.
            int[] fDescrList = ToSeaStar.ReadSSModelWaveBasic(ref fUnit);
            int nn = fDescrList[1];
            int equationCount = fDescrList[2];
            int ndof1 = fDescrList[3];
            // A header with no nodes, equations or DOFs per node has nothing to convert.
            if(nn <= 0 || equationCount <= 0 || ndof1 <= 0)
            {
                ToFortranFile.CloseFile(ref fUnit);
                return;
            }

            // The load case must exist before any nodal forces are added under its name.
            if (!DbStatic.CreateNewNodalForceCase(newCaseName))
            {
                ToFortranFile.CloseFile(ref fUnit);
                return;
            }

            int fUnit1 = 2;

            if (ToFortranFile.OpenReadFile(ref fUnit1, accelFile) < 0)
            {
                Console.WriteLine("Fail to open file " + accelFile + ".");
                return;
            }

            int nn1 = nn;
            // Each row gives one node's six 1-based equation numbers, indexed as [node, DOF 0 to
            // 5].
            int[,] nodeIdjDofList_1 = ToSeaStar.GetNDKODfromWav(nn1, ref fUnit);

            double[] work1 = new double[nn1];
            // These three length-nn reads only skip header vectors of the wave file. Keep them, or
            // the step loop would read the headers as step records.
            int iErr = ToFortranFile.ReadDoubleVec(ref fUnit, work1, ref nn1);
            iErr = ToFortranFile.ReadDoubleVec(ref fUnit, work1, ref nn1);
            iErr = ToFortranFile.ReadDoubleVec(ref fUnit, work1, ref nn1);

            // Each step record has one value per equation plus the step time in the last slot;
            // with 120 equations, a record has 121 values and the time sits at index 120.
            int nn1P1 = equationCount + 1;
            double[] force1 = new double[nn1P1];
            double sumT = 0d;
            int[] nodeUsed = new int[nn1P1];
            int jDof = 0;
            int nindex = 0;
            double[] accCoeff1 = new double[nn1P1];

            // The first record of the acceleration file is the per-DOF coefficient vector. It is
            // read before any step records so the file position lines up with the wave file.
            ToFortranFile.ReadDoubleVec(ref fUnit1, accCoeff1, ref nn1P1);

            double[] accelPart1 = new double[nn1P1];

            // Advance both files in lockstep until the time stored in the last slot of the wave
            // record (index equationCount) reaches the requested time. accelPart1 then holds the
            // acceleration record for that step. At step 0 the loop never runs, so accelPart1
            // stays all zeros.
            while (sumT < time
                && (iErr = ToFortranFile.ReadDoubleVec(ref fUnit, force1, ref nn1P1)) == 1)
            {
                // The acceleration record is read right after its wave record, so both files stay
                // on the same step.
                ToFortranFile.ReadDoubleVec(ref fUnit1, accelPart1, ref nn1P1);
                // With records at times 0.1, 0.2 and 0.3 and a target of 0.25, the loop stops
                // after reading 0.3, so a time between records takes the next later step.
                sumT = force1[equationCount];
            }

            ToFortranFile.CloseFile(ref fUnit1);
            ToFortranFile.CloseFile(ref fUnit);

            // A read failure may mean the loop stopped before the requested time, so the user
            // decides whether to keep the partial data.
            if (iErr != 1)
            {
                // Answering anything other than Yes leaves the new case created but with no forces
                // added.
                if (!MessageUtil.Confirmation("Fail to process wave kinematic force file. The results may be bad. Do you still want to create mass inertia load pattern?").Equals(DialogResult.Yes))
                {
                    return;
                }
            }

            // Mark every equation index as unused-yet. A DOF index shared by several node entries
            // then contributes its inertia only once, to the first node that references it.
            for (int jj = 0; jj < equationCount; jj++)
            {
                nodeUsed[jj] = 1;
            }

            DbNodalForce nodalForceDb = DbScreen.NodalForce;
            // The status box lists each force name as it is added and is closed by Exit after the
            // loop.
            FrmStatusBox frmStatusBox = new FrmStatusBox("Load Generation - " + newCaseName);

            for (int nj = 0; nj < nn1; nj++)
            {
                // accI holds three force components followed by three moment components, which are
                // split apart by GetFirst3 and GetLast3.
                Double6D accI = new Double6D();
                for (jDof = 0; jDof < 6; jDof++)
                {
                    // The DOF list holds 1-based equation numbers, so subtract 1 to index the
                    // arrays.
                    nindex = nodeIdjDofList_1[nj, jDof] - 1;
                    if (nodeUsed[nindex] == 0)
                    {
                        continue;
                    }
                    nodeUsed[nindex] = 0;
                    // Above step 0 the inertia comes from the recorded accelerations; at step 0
                    // the translations use the constant accelerations without a sign change, and
                    // the rotations get zero.
                    if (loadStep > 0)
                    {
                        double accelPart1Data = 0;
                        if(radAbsolute.Checked && gm != null && jDof < 3)
                        {
                            // The ground acceleration is sampled at sumT, the time of the last
                            // record read, not at the requested time.
                            accelPart1Data = gm.GetAccelerationData(sumT, gmSF, jDof + 1);
                        }
                        // Inertia force is the negative of total acceleration times the
                        // coefficient. In absolute mode, ground acceleration is added only for the
                        // three translations, using 1-based direction numbers (jDof + 1).
                        accI.Data[jDof] = -(accelPart1[nindex] + accelPart1Data) * accCoeff1[nindex];
                    }
                    else if (jDof > 2)
                    {
                        accI.Data[jDof] = 0;
                    }
                    else if (jDof == 0)
                    {
                        // With sfX 0.5, gravity 32.2 and a coefficient of 2, this gives 16.1 × 2 =
                        // 32.2.
                        accI.Data[jDof] = xaccel * accCoeff1[nindex];
                    }
                    else if (jDof == 1)
                    {
                        accI.Data[jDof] = yaccel * accCoeff1[nindex];
                    }
                    else if (jDof == 2)
                    {
                        accI.Data[jDof] = zaccel * accCoeff1[nindex];
                    }
                }
                // Nodes with no inertia in any DOF are skipped, so the pattern holds only loaded
                // nodes.
                if (accI.EqualZero())
                {
                    continue;
                }
                DrNodalForce nodalForce = new DrNodalForce();
                // Node names are looked up by 1-based node number.
                nodalForce.Node = DbScreen.Node.GetName(nj + 1);
                // Each force is named after the case and its node, for example "PushMi-" followed
                // by the node name.
                nodalForce.Name = newCaseName + "-" + nodalForce.Node;
                nodalForce.Force = accI.GetFirst3();
                nodalForce.Moment = accI.GetLast3();
                nodalForceDb.AddQuick(nodalForce);
                frmStatusBox.NextMessageAutoSkip(nodalForce.Name);
            }
            frmStatusBox.Exit();
        }

        /// <summary>
        /// Runs on every full refresh and on every change of the step value, so the enabled state
        /// of the group always follows the current step.
        /// </summary>
        private void setAccelerationGroupAttributes()
        {
            // The constant-acceleration inputs apply only at step 0, so they are enabled only
            // there.
            if ((int)nudLoadStep.Value == 0)
            {
                grpAccel.Enabled = true;
            }
            else
            {
                grpAccel.Enabled = false;
            }
        }

        private void nudLoadStep_ValueChanged(object sender, EventArgs e)
        {
            this.setAccelerationGroupAttributes();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // A forced refresh also drops the cached ground motion and reads the macro again.
            this.RefreshData(true);
        }
    }
}
