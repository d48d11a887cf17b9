/*
 * Exports saved SeaStar wave and inertia nodal loads to a SACS load text file for the load steps
 * the user lists. RefreshData fills the load case label and the maximum step from the wave force
 * data, and process later checks each listed step against that maximum. process opens the wave
 * file on a Fortran unit, reads its header counts and node DOF table, and maps node indices to
 * names. It then reads time records forward only, and writes one LOADCN block with LOAD lines for
 * each listed step. The input unit and the output file are closed on the normal path, and the
 * result is then opened for editing.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;

#endregion

namespace com.solvetix.CapView.Results.Forms {
    /// <summary>
    /// Dialog that writes saved wave and inertia nodal loads, for the load steps the user lists,
    /// into a text file in SACS load format and then opens that file for editing.
    /// </summary>
    public class FrmCreateWaveKinematicsSACS : FrmLoadStepBase {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private TextBox txtMaximum;
        private TextBox txtLoadCaseName;
        private Button btnApply;
        private Button btnClose;
        private Label label4;
        private Label lblMagnification;
        private Label lblLoadStep;
        private TextBox txtLoadSteps;
        private TextBox txtRemark;
        private Label label1;
        private Button btnRefresh;
        private Label lblLcName;

        #region Constructor and Dispose

        /// <summary>
        /// Only builds the controls; the Load handler wired in InitializeComponent fills the data
        /// fields when the form first shows.
        /// </summary>
        public FrmCreateWaveKinematicsSACS(Form parent) : base(parent) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion

        #region Load and Unload

        /// <summary>
        /// Forces a full refresh, so the load case label and the maximum step box are set before
        /// the user can press Write To File.
        /// </summary>
        private void FrmCreateWaveKinematicsSACS_Load(object sender, System.EventArgs e) {
            RefreshData(true);
        }

        protected override bool IsDataGood() {
            // Rejects the export when no step count is known or the analysis saved no wave force
            // steps.
            if (MaxLoadStep < 0 || ToSeaStar.GetWaveForceTotalNS() <= 0) {
                MessageBox.Show("No wave force data are saved. Perform SeaStar analysis by saving wave forces.",
                                "Information");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rewrites the label and the maximum box only when toRefresh ends up true; it is called
        /// with true from form load and from the Refresh button.
        /// </summary>
        public override void RefreshData(bool always) {
            bool toRefresh = always;
            if (IsUnitChanged()) {
                RenewUnit();
                toRefresh = true;
            }
            toRefresh = always;
            if (IsLoadCaseChanged()) {
                RenewLoadCaseName();
                toRefresh = true;
            }

            if (toRefresh) {
                lblLcName.Text = CurrentLoadCaseName;
                NeedToReprocess();

                // The step count is read from the wave force data only while it is still unset, so
                // a later refresh keeps an existing value.
                if (MaxLoadStep <= 0) {
                    MaxLoadStep = ToSeaStar.GetWaveForceTotalNS();
                }

                // The read-only box shows the same MaxLoadStep that process uses as the upper
                // bound for the listed steps.
                txtMaximum.Text = MaxLoadStep.ToString();
            }
        }

        #endregion

        #region GUI Controls

        /// <summary>
        /// Runs the whole export on the UI thread; the form stays busy until the file has been
        /// written and opened.
        /// </summary>
        protected void btnApply_Click(object sender, System.EventArgs e) {
            process();
        }

        #endregion

        #region Operation

        /// <summary>
        /// Checks the input, reads the wave records forward through one file unit, writes one
        /// LOADCN block per listed step, then closes both files.
        /// </summary>
        private void process() {
            if (!IsDataGoodAfterReinitialize()) {
                return;
            }
            // Every LOADCN header is built from this name, so a blank or whitespace-only name
            // stops the export before any file is touched.
            string leadingName = txtLoadCaseName.Text;
            if (leadingName == null || leadingName.Trim().Length == 0) {
                MessageBox.Show("Need to provide a SACS load leading name.", "Data Error");
                return;
            }
            string remark = txtRemark.Text;
            // A blank remark becomes null, so the remark column is left empty instead of holding
            // only a step number.
            if (remark != null && remark.Trim().Length == 0) {
                remark = null;
            }
            ArrayList loadSteps = null;
            // Any exception thrown while parsing is reported as a format message and ends the
            // export.
            try {
                loadSteps = StringUtil.Split2Ints(txtLoadSteps.Text, ',');
            } catch {
                MessageBox.Show("Please use load step numbers separated by comma only.", "Data Error");
                return;
            }
            foreach (object val in loadSteps.ToArray()) {
                // A step equal to the maximum is accepted; only larger numbers are rejected.
                if ((int) val > MaxLoadStep) {
                    MessageBox.Show("Load step numbers must be smaller than " + MaxLoadStep.ToString() + ".",
                                    "Data Error");
                    return;
                }
            }

            double timeOut = ToFeProgram.GetTime(0);

            int unitNo = 1;
            // unitNo comes back as the open file unit, and every later read and the final close
            // use that same unit.
            int[] basic = ToSeaStar.ReadSSModelWaveBasic(ref unitNo);
            if (basic == null) {
                MessageBox.Show(
                    "No mass inertia data is found. Need to perform a SeaStar dynamic analysis (DYN2) with the option of Save Nodal Wave and Inertia Loads.",
                    "Data Error");
                return;
            }
            // The header is read by position: index 1 is the node count, index 2 is the number of
            // load values in each time record, and index 3 is the stored step count.
            int wordLength = basic[0];
            var totalNodes = basic[1];
            int ntime = basic[2];
            int totalLoadSteps = basic[3];
            // A zero or negative count closes the unit and returns without a message, and no
            // output file is created.
            if (totalNodes <= 0 || ntime <= 0 || totalLoadSteps <= 0) {
                ToFortranFile.CloseFile(ref unitNo);
                return;
            }

            // The save dialog appears only after the wave file header has passed its checks;
            // cancelling it still closes the input unit.
            var dlg = new SaveFileDialog();
            dlg.InitialDirectory = ProjectUtil.GetDefaultFolderNameForOutput();
            if (dlg.ShowDialog(this) != DialogResult.OK) {
                ToFortranFile.CloseFile(ref unitNo);
                return;
            }
            // The folder of the chosen file becomes the default output folder for later exports.
            ProjectUtil.SaveDefaultFolderNameForOutput(FileUtil.GetValidFolder(dlg.FileName));

            int words = totalNodes;
            // ndofs is read from the same unit, which moves the file position forward; the loop
            // below indexes it as [node, dof] with six DOFs per node.
            int[,] ndofs = ToSeaStar.GetNDKODfromWav(words, ref unitNo);
            var kinemf = new double[words];
            // These three records are read only to move the file position forward; the buffer is
            // overwritten each time.
            int istat = ToFortranFile.ReadDoubleVec(ref unitNo, kinemf, ref words); //dflow
            istat = ToFortranFile.ReadDoubleVec(ref unitNo, kinemf, ref words); // dfhigh
            istat = ToFortranFile.ReadDoubleVec(ref unitNo, kinemf, ref words); //times
            // Each time record holds ntime load values plus one trailing value, which is read
            // below as the record's time.
            words = ntime + 1;
            var time = new double[words];
            var ndone = new int[words];
            int loadStepNo = 0;
            var writeData = new WriteData(dlg.FileName, false);
            writeData.OpenFileToWriteAlways();
            // Keys are zero-based node indices, so nodeNames[j] lines up with row j of ndofs.
            var nodeNames = new SortedList();
            for (int i = 0; i < totalNodes; i++) {
                string val = DbScreen.Node.GetName(i + 1);
                // Answering No keeps going; the null name is still stored so that index j keeps
                // matching node j + 1, and that node is left out of the file.
                if (val == null) {
                    if (MessageUtil.Confirmation(
                            "The node with SeaStar ID " +
                            (i + 1).ToString() +
                            " is missing. You need to at least recreate a SeaStar input file (if not to run the analysis) to establish a new link between CapView and SeaStar. Do you want to abort the process?").
                        Equals(DialogResult.Yes)) {
                        return;
                    }
                }
                nodeNames.Add(i, val);
            }
            // lastTime carries over between listed steps, so each step continues reading where the
            // previous one stopped; for example, the list "3, 1" gives loads for step 3 and an
            // empty LOADCN block for step 1.
            double lastTime = 0;
            // The progress window is sized to the number of listed steps, but it advances only for
            // steps that actually get loads.
            FrmStatusReport frmStatus = new FrmStatusReport("Generate Load in SACS Format ", loadSteps.Count);
            int loadCount = 0;
            string loadName = null;
            foreach (int loadStepIndex in loadSteps.ToArray()) {
                loadCount++;
                // Case names are numbered by position in the list, not by step, e.g. "WK" gives
                // WK1, WK2.
                string loadName2 = leadingName + loadCount.ToString();
                // The header is written before the time check, so a step that gets skipped still
                // leaves an empty load case in the file.
                writeData.WriteLine("LOADCN" + loadName2);
                timeOut = ToFeProgram.GetTime(loadStepIndex);
                // The file is only read forward, so a step whose time is not later than the last
                // record read gets no loads; steps should be listed in increasing time order.
                if (timeOut > lastTime) {
                    if (remark == null) {
                        loadName = "";
                    } else {
                        // For example, remark "LS" and step 5 give "LS5".
                        loadName = remark + loadStepIndex.ToString();
                    }
                    // Stops at the first record whose trailing time is at or after the step's
                    // time; for example, with records at 0.5, 1.0 and 1.5 and a target of 1.2, the
                    // 1.5 record is the one used.
                    do {
                        istat = ToFortranFile.ReadDoubleVec(ref unitNo, time, ref words);
                        if (istat != 1) {
                            break;
                        }
                        lastTime = time[ntime+1-1];
                    } while (lastTime < timeOut);
                    // A failed read ends all remaining steps; the warning is shown after both
                    // files are closed, and the partial file is still opened.
                    if (istat != 1) {
                        break;
                    }
                    // Clearing the usage marks for every step lets each value position be claimed
                    // again in the new record.
                    for (int i = 0; i < ntime; i++) {
                        ndone[i] = 1;
                    }

                    for (int j = 0; j < totalNodes; j++) {
                        // The six slots hold three force components followed by three moment
                        // components, split below by GetFirst3 and GetLast3.
                        var oneLoad = new Double6D();
                        for (int m = 0; m < 6; m++) {
                            // ndofs holds 1-based positions into the time record; ndone lets each
                            // position be used once per step, so a position shared by several
                            // nodes goes only to the first of them.
                            loadStepNo = ndofs[j, m] - 1;
                            if (ndone[loadStepNo] != 0) {
                                ndone[loadStepNo] = 0;
                                oneLoad.Data[m] = time[loadStepNo];
                            }
                        }
                        // A node whose six values are all zero gets no LOAD line.
                        if (!oneLoad.EqualZero()) {
                            var nodeName = (string) nodeNames[j];
                            if (nodeName != null) {
                                Double3D force = oneLoad.GetFirst3();
                                Double3D moment = oneLoad.GetLast3();
                                // The node name is right-aligned in the 7 columns after "LOAD",
                                // e.g. "101" is preceded by 4 spaces.
                                int l = nodeName.Length;
                                writeData.Write("LOAD");
                                writeData.WriteSpaces(7 - l);
                                writeData.Write(nodeName);
                                writeData.WriteSpaces(5);
                                // Every force and moment passes through Unit before it is written,
                                // so the file uses the units that Unit converts to rather than the
                                // stored database values.
                                writeData.Write7Chars(Unit.FromDbForce(force.X));
                                writeData.Write7Chars(Unit.FromDbForce(force.Y));
                                writeData.Write7Chars(Unit.FromDbForce(force.Z));
                                writeData.Write7Chars(Unit.FromDbMoment(moment.X));
                                writeData.WriteSpaces(1);
                                writeData.Write7Chars(Unit.FromDbMoment(moment.Y));
                                writeData.Write7Chars(Unit.FromDbMoment(moment.Z));
                                writeData.WriteSpaces(1);
                                writeData.Write("GLOB JOIN   ");
                                // Ends the line with the remark text, or with nothing when no
                                // remark was given.
                                writeData.WriteLine(loadName);
                            }
                        }
                    }
                    frmStatus.Next();
                }
            }
            // These closing steps run both when the loop finishes and when it breaks on a failed
            // read.
            frmStatus.Exit();
            ToFortranFile.CloseFile(ref unitNo);
            writeData.CloseFileToWrite();
            // istat holds the status of the last read, so only a failure that ended the loop
            // triggers this warning.
            if (istat != 1) {
                MessageBox.Show("Fail to process wave kinematic force file. The results may be bad.");
            }
            // The file is opened for editing even when the warning above was shown, so the user
            // can inspect a partial result.
            ProjectUtil.EditFile(dlg.FileName);
        }

        #endregion

        /// <summary>
        /// Forwards to the base close handler; btnClose is also the form's CancelButton, so
        /// pressing Esc reaches this handler too.
        /// </summary>
        private void btnClose_Click_1(object sender, EventArgs e) {
            btnClose_Click(sender, e);
        }

        /// <summary>
        /// Re-reads the load case name and the maximum step on demand, for example after the active
        /// load case changes elsewhere.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e) {
            RefreshData(true);
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Designer components are released only when disposing is true; the base class handles
            // the rest.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Sets the default entries "WK" for the case name, "LS" for the remark and "1, 2" for the
        /// steps, makes the maximum box read-only, and wires the Load and Click handlers.
        /// </summary>
        private void InitializeComponent() {
            this.txtMaximum = new System.Windows.Forms.TextBox();
            this.txtLoadCaseName = new System.Windows.Forms.TextBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lblMagnification = new System.Windows.Forms.Label();
            this.lblLoadStep = new System.Windows.Forms.Label();
            this.txtLoadSteps = new System.Windows.Forms.TextBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblLcName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtMaximum
            // 
            this.txtMaximum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaximum.Location = new System.Drawing.Point(225, 256);
            this.txtMaximum.Margin = new System.Windows.Forms.Padding(2);
            this.txtMaximum.Name = "txtMaximum";
            this.txtMaximum.ReadOnly = true;
            this.txtMaximum.Size = new System.Drawing.Size(159, 20);
            this.txtMaximum.TabIndex = 27;
            this.txtMaximum.Text = "0";
            this.txtMaximum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLoadCaseName
            // 
            this.txtLoadCaseName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLoadCaseName.Location = new System.Drawing.Point(225, 51);
            this.txtLoadCaseName.Margin = new System.Windows.Forms.Padding(2);
            this.txtLoadCaseName.Name = "txtLoadCaseName";
            this.txtLoadCaseName.Size = new System.Drawing.Size(159, 20);
            this.txtLoadCaseName.TabIndex = 25;
            this.txtLoadCaseName.Text = "WK";
            this.txtLoadCaseName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.Location = new System.Drawing.Point(56, 288);
            this.btnApply.Margin = new System.Windows.Forms.Padding(2);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(99, 23);
            this.btnApply.TabIndex = 24;
            this.btnApply.Text = "&Write To File";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(242, 288);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(94, 23);
            this.btnClose.TabIndex = 23;
            this.btnClose.Text = "&Done";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.Location = new System.Drawing.Point(14, 256);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 22);
            this.label4.TabIndex = 22;
            this.label4.Text = "Maximum Load Step =";
            // 
            // lblMagnification
            // 
            this.lblMagnification.Location = new System.Drawing.Point(9, 46);
            this.lblMagnification.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMagnification.Name = "lblMagnification";
            this.lblMagnification.Size = new System.Drawing.Size(202, 32);
            this.lblMagnification.TabIndex = 21;
            this.lblMagnification.Text = "SACS Load Case Name (automatically appended by a sequent number)";
            // 
            // lblLoadStep
            // 
            this.lblLoadStep.Location = new System.Drawing.Point(11, 115);
            this.lblLoadStep.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLoadStep.Name = "lblLoadStep";
            this.lblLoadStep.Size = new System.Drawing.Size(200, 49);
            this.lblLoadStep.TabIndex = 20;
            this.lblLoadStep.Text = "A series of Load Step numbers of interest to output (use comma to separate number" +
                "s)";
            // 
            // txtLoadSteps
            // 
            this.txtLoadSteps.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLoadSteps.Location = new System.Drawing.Point(225, 112);
            this.txtLoadSteps.Margin = new System.Windows.Forms.Padding(2);
            this.txtLoadSteps.Multiline = true;
            this.txtLoadSteps.Name = "txtLoadSteps";
            this.txtLoadSteps.Size = new System.Drawing.Size(159, 132);
            this.txtLoadSteps.TabIndex = 28;
            this.txtLoadSteps.Text = "1, 2";
            this.txtLoadSteps.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtRemark
            // 
            this.txtRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRemark.Location = new System.Drawing.Point(225, 81);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(2);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(159, 20);
            this.txtRemark.TabIndex = 45;
            this.txtRemark.Text = "LS";
            this.txtRemark.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(9, 81);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(204, 32);
            this.label1.TabIndex = 44;
            this.label1.Text = "SACS Load Remark (automatically appended by a load step number)";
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
            // FrmCreateWaveKinematicsSACS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(392, 321);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblLcName);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtLoadSteps);
            this.Controls.Add(this.txtMaximum);
            this.Controls.Add(this.txtLoadCaseName);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblMagnification);
            this.Controls.Add(this.lblLoadStep);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmCreateWaveKinematicsSACS";
            this.Text = "Wave Kinematics to File in SACS Format";
            this.Load += new System.EventHandler(this.FrmCreateWaveKinematicsSACS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
