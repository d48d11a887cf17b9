/*
 * Builds a Windows form that turns saved dynamic analysis results into nodal inertia loads,
 * written as a text file in SACS load format. A refresh reads the current load case's macro for
 * ground motion scale factors, and that decides whether the mass inertia type can be chosen. On
 * Save, Process checks the inputs and opens the wave file and the acceleration file. It then steps
 * through both files in time, once per requested load step. For each step it writes a LOADCN
 * header and one LOAD line per node whose six values are not all zero.
 */
namespace com.solvetix.CapView.Results.Forms
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.IO;
	using System.Windows.Forms;
	using com.solvetix.UtilG;
	using com.solvetix.SpecialFiles;
	using com.solvetix.Objects;
	using com.solvetix.CapView.Util;
	using com.solvetix.CapView.DB.Objects;

	/// <summary>
	/// Form that collects a leading load case name, a remark, a comma-separated list of load step
	/// numbers and an inertia type, then exports the loads; load case state and unit checks come
	/// from FrmLoadStepBase.
	/// </summary>
	public class FrmCreateMassInertiaSACS : FrmLoadStepBase
	{
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Macro of the current load case, replaced on each refresh and kept only to get the ground
        /// motion scale factors.
        /// </summary>
        private DfEditMacro editMacro = null;
        /// <summary>
        /// Null when the macro has no ground motion scale factors; that disables the inertia type
        /// choice and the ground acceleration term.
        /// </summary>
        private com.solvetix.CapView.Objects.GroundMotionScaleFactors gmSF = null;
        /// <summary>
        /// Ground motion record, loaded lazily in Process and cleared on refresh so the next run
        /// reloads it for the current scale factors.
        /// </summary>
        private com.solvetix.CapView.DB.Objects.DfGroundMotion gm = null;

		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtMaximum;
		private System.Windows.Forms.TextBox txtLoadCaseName;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblMagnification;
		private System.Windows.Forms.Label lblLoadStep;
		private System.Windows.Forms.TextBox txtLoadSteps;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblMassInType;
		private System.Windows.Forms.ComboBox cmbMassInType;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.Label lblLcName;

		public FrmCreateMassInertiaSACS(Form parent) : base(parent)
		{
			InitializeComponent();
		}

		/// <summary>
		/// The default step list "1, 2" set here replaces the designer's "0, " each time the form
		/// loads.
		/// </summary>
		private void FrmCreateMassInertiaSACS_Load(object sender, System.EventArgs e)
		{
			RefreshData(true);
            this.txtLoadSteps.Text = "1, 2";
		}

        /// <summary>
        /// The body below is skipped unless a refresh is forced or the load case changed. When it
        /// runs, it updates the load case label and the maximum load step, then rereads the macro.
        /// </summary>
        public override void RefreshData(bool always)
		{
			bool toRefresh = always;
			if (IsUnitChanged())
			{
				RenewUnit();
				toRefresh = true;
			}
			toRefresh = always;
			if (IsLoadCaseChanged())
			{
				RenewLoadCaseName();
				toRefresh = true;
			}
			if (toRefresh)
			{
                this.lblLcName.Text = this.CurrentLoadCaseName; 

                NeedToReprocess();
				this.txtMaximum.Text = MaxLoadStep.ToString();

                this.editMacro = new DfEditMacro();
                this.editMacro.Read(LoadCaseUtil.GetLoadCaseFullName());
                this.gmSF = editMacro.GetGroundMotionSF();
                // Cleared so that a later run in absolute mode reads the record that matches the
                // new scale factors.
                this.gm = null;
                SetMassInertiaAtrributes();
			}
		}

        private void SetMassInertiaAtrributes()
        {
            // Without ground motion scale factors in the macro there is nothing to add, so the
            // mass inertia type cannot be chosen.
            if (this.gmSF == null)
            {
                this.cmbMassInType.Enabled = false;
                return;
            }
            else
                this.cmbMassInType.Enabled = true;
        }

		/// <summary>
		/// Save to File only runs Process; all checks and messages are inside it.
		/// </summary>
		protected void btnApply_Click(object sender, System.EventArgs e)
		{
			Process();
		}

		/// <summary>
		/// Checks run in this order: base data, name, remark, step list, files, then the output
		/// file. A failure shows a message and stops before the output file is created, except for
		/// the missing-node prompt, which can stop after it is opened.
		/// </summary>
		private void Process()
		{
			if (!IsDataGoodAfterReinitialize()) return;

			string leadingLoadCaseName = this.txtLoadCaseName.Text;
			if (leadingLoadCaseName == null || leadingLoadCaseName.Trim().Length == 0)
			{
				MessageBox.Show("Need to provide a SACS load case leading name.", "Data Error");
				return;
			}

			string remark = this.txtRemark.Text;
			// A blank remark is treated as none, so no step number is appended.
			if (remark != null && remark.Trim().Length == 0)
				remark = null;

			ArrayList listLsNo = null;
			try
			{
				// A parse failure from the split is caught here and reported as a format error;
				// the list keeps the order typed.
				listLsNo = StringUtil.Split2Ints(this.txtLoadSteps.Text, ',');
			}
			catch
			{
				MessageBox.Show("Please use load step numbers separated by comma only.", "Data Error");
				return;
			}
			int mxLs = LoadCaseUtil.GetMaxLoadStep();
			// Only an upper bound is checked here; step numbers are not sorted or checked for
			// duplicates.
			foreach (object obj in listLsNo.ToArray())
			{
				int lsNo = (int)obj;
				if (lsNo > mxLs)
				{
					MessageBox.Show("Load step numbers must be smaller than " + mxLs + ".", "Data Error");
					return;
				}
			}

			
            // Both names are resolved for the current load case; the existence test below is the
            // only check made before reading.
            string fileFor = LoadCaseUtil.GetValidFileFullName("SSModel.acc");
            string fileFre = LoadCaseUtil.GetValidFileFullName("SSModel.wav");
            // Both saved result files are needed, the acceleration file for the inertia data and
            // the wave file for node mapping and times.
            if (!File.Exists(fileFor) || !File.Exists(fileFre))
            {
                MessageBox.Show("To use this option, make sure to turn on 'Save Nodal Wave and Inertia Loads' in the output control window of a dynamic analysis macro, such as DYN1 or DYN2 macro.");
                return;
            }

            // The ground motion record is read once after each refresh and reused on later runs.
            if (this.cmbMassInType.SelectedIndex == 1 &&
                this.gmSF != null && this.gm == null)
            {
                string recorderFileFullName = FileUtil.GetFullName(
                    GS.GetString(CapPropList.PROJECT_LOCATION),
                    "capGMR");
                this.gm = new DfGroundMotion(".gmr", recorderFileFullName, gmSF.Name);
                this.gm.Read();
            }
            
            double gravaccfe = GS.GetDouble(CapPropList.GRAVITY, 32.2); 

            // Time of step 0; it is replaced for each step in the loop below.
            double tload = ToFeProgram.GetTime(0);
            
            int kunitfo = 1;
            
            // The wave file is read on unit kunitfo, which is closed at the end or on the early
            // exits below. A null result means no wave data was found.
            int[] dimVals = ToSeaStar.ReadSSModelWaveBasic(ref kunitfo);
            if (dimVals == null)
            {
                MessageBox.Show("No mass inertia data is found. Need to perform a SeaStar dynamic analysis (DYN2) with the option of Save Nodal Wave and Inertia Loads.", "Data Error");
                return;
            }

            int numnah = dimVals[0];
            // The node count drives the node loop, and the third value gives the values per
            // record, excluding the time slot.
            int numnd = dimVals[1];
            int numnk = dimVals[2];
            int numnr = dimVals[3];

            if (numnd <= 0 || numnk <= 0 || numnr <= 0)
            {
                ToFortranFile.CloseFile(ref kunitfo);
                return;
            }

            // Separate unit for the acceleration file, read in step with the wave file.
            int kunitfi = 2;

            if (ToFortranFile.OpenReadFile(ref kunitfi, fileFor) < 0)
            {
                Console.WriteLine("Fail to open file " + fileFor + ".");
                return;
            }

            SaveFileDialog sd = new SaveFileDialog();
            sd.InitialDirectory = ProjectUtil.GetDefaultFolderNameForOutput();
            // Cancelling the dialog closes both units before returning, so no output file is
            // created.
            if (sd.ShowDialog(this) != DialogResult.OK)
            {
                ToFortranFile.CloseFile(ref kunitfi);
                ToFortranFile.CloseFile(ref kunitfo);
                return;
            }
            ProjectUtil.SaveDefaultFolderNameForOutput(FileUtil.GetValidFolder(sd.FileName));

            // Passed by ref to the file calls, so a separate copy keeps numnd unchanged.
            int numnd6 = numnd;
            // Map of numnd rows by six columns; each entry is a 1-based position in the record
            // arrays for one direction of that node.
            int[,] nodmap = ToSeaStar.GetNDKODfromWav(numnd6, ref kunitfo);

            //	   Read Water Particle Kinematic Data Information from 
            //	   SeaStar Wave File.
            double[] jrbuf = new double[numnd6];
            // The wave file has three header records of node data that are read and discarded
            // before the time records.
            int ier = ToFortranFile.ReadDoubleVec(ref kunitfo, jrbuf, ref numnd6);
            ier = ToFortranFile.ReadDoubleVec(ref kunitfo, jrbuf, ref numnd6);
            ier = ToFortranFile.ReadDoubleVec(ref kunitfo, jrbuf, ref numnd6);
            // One value per degree of freedom plus one slot for the time.
            int numlv = numnk + 1;
            double[] vpbuf = new double[numlv];
            int[] ivflag = new int[numlv];

            int itimeh = 0;
            double[] rmass = new double[numlv];
            // The first record of the acceleration file holds the mass for each degree of freedom.
            ToFortranFile.ReadDoubleVec(ref kunitfi, rmass, ref numlv);
            // Holds the acceleration record matching the last wave record read; its values are
            // paired by index with rmass.
            double[] accinit = new double[numlv];

            WriteData wd = new WriteData(sd.FileName, false);
            wd.OpenFileToWriteAlways();

            // Keyed by 0-based node index, while GetName takes the 1-based SeaStar id, so i = 0
            // looks up node 1.
            SortedList slNodeName = new SortedList();
            for (int i = 0; i < numnd; i++)
            {
                string name = DbScreen.Node.GetName(i + 1);
                if (name == null)
                {
                    if (MessageUtil.Confirmation(
                        "The node with SeaStar ID " + (i+1) + " is missing. You need to at least recreate a SeaStar input file (if not to run the analysis) to establish a new link between CapView and SeaStar. Do you want to abort the process?")
                        .Equals(DialogResult.Yes))
                        return;
                }
            
                slNodeName.Add(i, name);
            }

            // Time of the last record read from the wave file; it only grows, and it carries over
            // from one step to the next.
            double tloadcase = 0.0;
            // Progress window with one tick per listed step.
            FrmStatusReport frm = new FrmStatusReport("Generate Load in SACS Format ", listLsNo.Count);
            int ils = 0;
            string ldname = null;
            foreach (object obj in listLsNo.ToArray())
            {
                ils++;
                // Get new load case name
                string newLcName = leadingLoadCaseName + ils;
                // Load cases are named from the leading name plus the step's 1-based position in
                // the list, e.g. "MI" with steps 0, 5 gives LOADCNMI1 and LOADCNMI2; the header is
                // written before the skip test below.
                wd.WriteLine("LOADCN" + newLcName);

                int lstep = (int)obj;
                // lstep is allowed to start with 0
                tload = ToFeProgram.GetTime(lstep);

                // Records are never reread, so load steps should be listed in increasing time
                // order; a step other than 0 whose time is not past the last record read is skipped.
                if (lstep > 0 && tload <= tloadcase)
                    continue;
                
                ldname = "LS" + lstep;

                // Both files advance together one record per pass until the record time reaches
                // this step's time, so each step's data is read from where the previous step
                // stopped.
                while (tloadcase < tload)
                {
                    // A result other than 1 is treated as end of data or a read error.
                    ier = ToFortranFile.ReadDoubleVec(ref kunitfo, vpbuf, ref numlv);
                    if (ier != 1)
                        break;

                    ier = ToFortranFile.ReadDoubleVec(ref kunitfi, accinit, ref numlv);
                    // The extra last slot of each wave record holds its time.
                    tloadcase = vpbuf[numnk];
                }
                // A read failure stops all remaining steps; the status is reported after the files
                // are closed.
                if (ier != 1)
                    break;

                // Make ivflag array all values to be = 1 
                for (int i0 = 0; i0 < numnk; i0++)
                    ivflag[i0] = 1;
                
                // The remark is suffixed with the step number, e.g. "LS" at step 5 gives "LS5";
                // with no remark the line ends after the fixed text.
                string rmk;
                if (remark == null)
                    rmk = "";
                else rmk = remark + lstep;

                // Each node gathers six values, three forces then three moments, in the order used
                // by GetFirst3 and GetLast3.
                for (int ind = 0; ind < numnd; ind++)
                {
                    Double6D factors = new Double6D();
                    for (int iheadi = 0; iheadi < 6; iheadi++)
                    {
                        // Node map entries are 1-based degree-of-freedom numbers; shift to 0-based
                        // for the arrays.
                        itimeh = nodmap[ind, iheadi] - 1;

                        // The flags are reset to 1 for every load step, so a degree of freedom
                        // shared by several nodes is loaded only at the first node that reaches
                        // it.
                        if (ivflag[itimeh] != 0)
                        {
                            ivflag[itimeh] = 0;
                            // At step 0 the raw mass is written for the translations and zero for
                            // the rotations instead of an inertia force.
                            if (lstep > 0)
                            {
                                double factor = 0;
                                // Ground acceleration applies only in the second combo entry and
                                // only to the three translational directions.
                                if (cmbMassInType.SelectedIndex == 1 &&
                                    this.gm != null && iheadi < 3)
                                    factor = gm.GetAccelerationData(tloadcase, gmSF, iheadi + 1);//the first three factors
                                // Inertia load is minus mass times acceleration, with ground
                                // acceleration added first in absolute mode, e.g. mass 2,
                                // acceleration 0.5, ground 0.1 gives -(0.5 + 0.1) * 2 = -1.2.
                                factors.Data[iheadi] = -(accinit[itimeh] + factor)
                                    * rmass[itimeh];
                            }
                            else
                            {
                                // The three translation slots take the raw mass, and the moment
                                // slots are zero.
                                if (iheadi > 2)
                                {
                                    factors.Data[iheadi] = 0.0;
                                }
                                else if (iheadi == 0)
                                {
                                    factors.Data[iheadi] = rmass[itimeh];
                                }
                                else if (iheadi == 1)
                                {
                                    factors.Data[iheadi] = rmass[itimeh];
                                }
                                else
                                {
                                    factors.Data[iheadi] = rmass[itimeh];
                                }
                            }
                        }
                    }

                    // Nodes whose six values are all zero produce no load line.
                    if (!factors.EqualZero())
                    {
                        // Nodes not found by name are skipped even when they carry load.
                        string node = (string)slNodeName[ind];
                        if (node == null) 
                            continue;

                        // write that loading
                        //       Write node load based on CHORD-3D 
                        //       SACS5 input arrangement.

                        Double3D f3 = factors.GetFirst3();
                        Double3D m3 = factors.GetLast3();
                        // For example, node name "101" has length 3, so four spaces come before it
                        // and the name fills columns 8 to 11.
                        int lnode = node.Length;
                        wd.Write("LOAD");
                        // Right-justifies the node name in a 7-character field after "LOAD"; the
                        // column layout below is fixed by the output format.
                        wd.WriteSpaces(7 - lnode);
                        wd.Write(node);
                        wd.WriteSpaces(5);
                        // Values are converted from database units to display units before being
                        // written in fixed 7-character fields; an extra space separates the first
                        // moment from the forces and follows the last moment.
                        wd.Write7Chars(Unit.FromDbForce(f3.X));
                        wd.Write7Chars(Unit.FromDbForce(f3.Y));
                        wd.Write7Chars(Unit.FromDbForce(f3.Z));
                        wd.Write7Chars(Unit.FromDbMoment(m3.X));
                        wd.WriteSpaces(1);
                        wd.Write7Chars(Unit.FromDbMoment(m3.Y));
                        wd.Write7Chars(Unit.FromDbMoment(m3.Z));
                        wd.WriteSpaces(1);
                        // Fixed tail meaning global coordinates at a joint, followed by the
                        // remark.
                        wd.Write("GLOB JOIN   ");
                        wd.WriteLine(rmk);
                    }
                }
                frm.Next();
            }

            // The progress window closes before the files, whether the loop finished or broke on a
            // read failure.
            frm.Exit();

            ToFortranFile.CloseFile(ref kunitfi);
            ToFortranFile.CloseFile(ref kunitfo);
            wd.CloseFileToWrite();

            // ier still holds the last read status, so a break inside the loop produces this
            // warning after all files are closed.
            if (ier != 1)
                MessageBox.Show("Fail to process wave kinematic force file. The results may be bad.");

            // The finished file is opened for the user; it holds every step written before any
            // failure.
            ProjectUtil.EditFile(sd.FileName);
		}

		private void btnClose_Click_1(object sender, System.EventArgs e)
		{
			// Done forwards to the base class close handler.
			btnClose_Click(sender, e);
		}

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			// Forces a full refresh, which rereads the macro and clears the cached ground motion.
			RefreshData(true);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on explicit disposal; the base class then
			// cleans up the form.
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
            this.label5 = new System.Windows.Forms.Label();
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
            this.lblMassInType = new System.Windows.Forms.Label();
            this.cmbMassInType = new System.Windows.Forms.ComboBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblLcName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.label5.Location = new System.Drawing.Point(14, 277);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(361, 52);
            this.label5.TabIndex = 40;
            this.label5.Text = "Note: To use this option, make sure to turn on \'Save Nodal Wave and Inertia Loads" +
                "\' in the output control window of a dynamic analysis macro, such as DYN1 or DYN2" +
                " macro.";
            // 
            // txtMaximum
            // 
            this.txtMaximum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txtMaximum.Location = new System.Drawing.Point(222, 214);
            this.txtMaximum.Margin = new System.Windows.Forms.Padding(2);
            this.txtMaximum.Name = "txtMaximum";
            this.txtMaximum.ReadOnly = true;
            this.txtMaximum.Size = new System.Drawing.Size(152, 20);
            this.txtMaximum.TabIndex = 38;
            this.txtMaximum.Text = "0";
            this.txtMaximum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLoadCaseName
            // 
            this.txtLoadCaseName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLoadCaseName.Location = new System.Drawing.Point(224, 36);
            this.txtLoadCaseName.Margin = new System.Windows.Forms.Padding(2);
            this.txtLoadCaseName.Name = "txtLoadCaseName";
            this.txtLoadCaseName.Size = new System.Drawing.Size(152, 20);
            this.txtLoadCaseName.TabIndex = 36;
            this.txtLoadCaseName.Text = "MI";
            this.txtLoadCaseName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.Location = new System.Drawing.Point(16, 336);
            this.btnApply.Margin = new System.Windows.Forms.Padding(2);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(158, 24);
            this.btnApply.TabIndex = 35;
            this.btnApply.Text = "&Save to File";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(221, 336);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(142, 24);
            this.btnClose.TabIndex = 34;
            this.btnClose.Text = "&Done";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.Location = new System.Drawing.Point(11, 214);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 22);
            this.label4.TabIndex = 33;
            this.label4.Text = "Maximum Load Step =";
            // 
            // lblMagnification
            // 
            this.lblMagnification.Location = new System.Drawing.Point(9, 36);
            this.lblMagnification.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMagnification.Name = "lblMagnification";
            this.lblMagnification.Size = new System.Drawing.Size(204, 32);
            this.lblMagnification.TabIndex = 32;
            this.lblMagnification.Text = "SACS Load Case Name (automatically appended by a sequent number)";
            // 
            // lblLoadStep
            // 
            this.lblLoadStep.Location = new System.Drawing.Point(11, 111);
            this.lblLoadStep.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLoadStep.Name = "lblLoadStep";
            this.lblLoadStep.Size = new System.Drawing.Size(172, 46);
            this.lblLoadStep.TabIndex = 31;
            this.lblLoadStep.Text = "A series of Load Step Numbers of interest to output";
            // 
            // txtLoadSteps
            // 
            this.txtLoadSteps.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLoadSteps.Location = new System.Drawing.Point(221, 105);
            this.txtLoadSteps.Margin = new System.Windows.Forms.Padding(2);
            this.txtLoadSteps.Multiline = true;
            this.txtLoadSteps.Name = "txtLoadSteps";
            this.txtLoadSteps.Size = new System.Drawing.Size(154, 101);
            this.txtLoadSteps.TabIndex = 41;
            this.txtLoadSteps.Text = "0, ";
            this.txtLoadSteps.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtRemark
            // 
            this.txtRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRemark.Location = new System.Drawing.Point(224, 70);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(2);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(152, 20);
            this.txtRemark.TabIndex = 43;
            this.txtRemark.Text = "LS";
            this.txtRemark.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 70);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(204, 32);
            this.label1.TabIndex = 42;
            this.label1.Text = "SACS Load Remark (automatically appended by a load step number)";
            // 
            // lblMassInType
            // 
            this.lblMassInType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMassInType.Location = new System.Drawing.Point(12, 241);
            this.lblMassInType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMassInType.Name = "lblMassInType";
            this.lblMassInType.Size = new System.Drawing.Size(149, 22);
            this.lblMassInType.TabIndex = 44;
            this.lblMassInType.Text = "Mass Inertia Calculated from";
            this.lblMassInType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbMassInType
            // 
            this.cmbMassInType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMassInType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMassInType.Items.AddRange(new object[] {
            "Acceleration Relative to GM",
            "Absolute Acceleration"});
            this.cmbMassInType.Location = new System.Drawing.Point(222, 243);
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
            // FrmCreateMassInertiaSACS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(384, 375);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblLcName);
            this.Controls.Add(this.cmbMassInType);
            this.Controls.Add(this.lblMassInType);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtLoadSteps);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtMaximum);
            this.Controls.Add(this.txtLoadCaseName);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblMagnification);
            this.Controls.Add(this.lblLoadStep);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmCreateMassInertiaSACS";
            this.Text = "Mass Inertia Load to File in SACS Format";
            this.Load += new System.EventHandler(this.FrmCreateMassInertiaSACS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
