/*
 * Lets the user pick a solver program for one load case folder and then rebuild that folder's
 * PMBShell.inp from the database, launch the solver on it, or both, depending on a three-way
 * option. The constructor stores the folder. Load fills the program list from recently used
 * programs, restores the last option and "use existing" choice from static fields, and shows the
 * checkbox only when PMBShell.inp is present. Run Now checks the program path, its name and the
 * folder, and switches the database to this load case. It then rebuilds the input file unless the
 * existing one is kept or a Stop.txt blocks it, and for option 1 starts the solver without
 * waiting. Other buttons open the load case editor and view the input and output files.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.SeaStar;
using com.solvetix.CapView.Util;


namespace com.solvetix.CapView.Forms
{
    /// <summary>
    /// Summary description for FrmRunPmbShell.
    /// </summary>
    public class FrmRunPmbShell : FrmPerformAnalysis
    {
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label lblProjectFolder;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.FolderBrowserDialog fbdGetLocation;
        private System.Windows.Forms.OpenFileDialog ofdSeaStar;
        /// <summary>
        /// Hidden by default. UpdateUseExisting shows it only while PMBShell.inp exists, and when
        /// it is checked, option 1 runs on that file without rebuilding it.
        /// </summary>
        private System.Windows.Forms.CheckBox chkUseExisting;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Holds the solver executable path. Its Text, not the selected item, is what
        /// btnApply_Click checks and launches, so a typed or browsed path works too.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSeaStar;
        private System.Windows.Forms.GroupBox grpRunPmbShell;
        /// <summary>
        /// Index 0 skips the launch, 1 launches the solver and 2 only rebuilds PMBShell.inp.
        /// btnApply_Click and SetRunAttributes test these indexes directly, so the item order must
        /// not change.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbRunPmbShell;
        private Button btnEditLoadCase;
        private Button btnSSModel;
        private Button btnViewOut;
        /// <summary>
        /// Used in messages, in the browse filter and in the preselection match in Load. That match
        /// is case-sensitive, so this exact casing decides which recent path is found.
        /// </summary>
        string FeName = "PMBShell";
        public FrmRunPmbShell(string loadCaseFolder)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Every path in this form is built by adding a backslash and a file name to this
            // folder, for example C:\Cases\LC1 gives C:\Cases\LC1\PMBShell.inp.
            this.LoadCaseFolder = loadCaseFolder;
            if (File.Exists(loadCaseFolder + @"\PMBShell.inp")) {
                this.FeName = "PMBShell";
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblProjectFolder = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.fbdGetLocation = new System.Windows.Forms.FolderBrowserDialog();
            this.ofdSeaStar = new System.Windows.Forms.OpenFileDialog();
            this.chkUseExisting = new System.Windows.Forms.CheckBox();
            this.cmbSeaStar = new System.Windows.Forms.ComboBox();
            this.grpRunPmbShell = new System.Windows.Forms.GroupBox();
            this.cmbRunPmbShell = new System.Windows.Forms.ComboBox();
            this.btnEditLoadCase = new System.Windows.Forms.Button();
            this.btnSSModel = new System.Windows.Forms.Button();
            this.btnViewOut = new System.Windows.Forms.Button();
            this.grpRunPmbShell.SuspendLayout();
            this.SuspendLayout();
            // 
            //btnCancel
            //
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(242, 150);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(141, 22);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "&Done";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            //btnApply
            //
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.Location = new System.Drawing.Point(31, 150);
            this.btnApply.Margin = new System.Windows.Forms.Padding(2);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(125, 22);
            this.btnApply.TabIndex = 5;
            this.btnApply.Text = "&Run Now";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            //lblProjectFolder
            //
            this.lblProjectFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProjectFolder.Location = new System.Drawing.Point(12, 17);
            this.lblProjectFolder.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblProjectFolder.Name = "lblProjectFolder";
            this.lblProjectFolder.Size = new System.Drawing.Size(152, 22);
            this.lblProjectFolder.TabIndex = 10;
            this.lblProjectFolder.Text = "Finite Element Program";
            // 
            //btnBrowse
            //
            this.btnBrowse.Location = new System.Drawing.Point(188, 17);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(2);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(68, 22);
            this.btnBrowse.TabIndex = 9;
            this.btnBrowse.Text = "&Browse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // ofdSeaStar
            // 
            this.ofdSeaStar.DefaultExt = "exe";
            // 
            //chkUseExisting
            //
            this.chkUseExisting.Location = new System.Drawing.Point(10, 73);
            this.chkUseExisting.Margin = new System.Windows.Forms.Padding(2);
            this.chkUseExisting.Name = "chkUseExisting";
            this.chkUseExisting.Size = new System.Drawing.Size(245, 23);
            this.chkUseExisting.TabIndex = 12;
            this.chkUseExisting.Text = "Use Existing PMBShell Input File";
            this.chkUseExisting.Visible = false;
            // 
            //cmbSeaStar
            //
            this.cmbSeaStar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSeaStar.Location = new System.Drawing.Point(7, 49);
            this.cmbSeaStar.Margin = new System.Windows.Forms.Padding(2);
            this.cmbSeaStar.Name = "cmbSeaStar";
            this.cmbSeaStar.Size = new System.Drawing.Size(587, 21);
            this.cmbSeaStar.TabIndex = 13;
            this.cmbSeaStar.SelectedIndexChanged += new System.EventHandler(this.cmbSeaStar_SelectedIndexChanged);
            // 
            //grpRunPmbShell
            // 
            this.grpRunPmbShell.Controls.Add(this.chkUseExisting);
            this.grpRunPmbShell.Controls.Add(this.btnBrowse);
            this.grpRunPmbShell.Controls.Add(this.lblProjectFolder);
            this.grpRunPmbShell.Controls.Add(this.cmbSeaStar);
            this.grpRunPmbShell.Location = new System.Drawing.Point(2, 34);
            this.grpRunPmbShell.Margin = new System.Windows.Forms.Padding(2);
            this.grpRunPmbShell.Name = "grpRunPmbShell";
            this.grpRunPmbShell.Padding = new System.Windows.Forms.Padding(2);
            this.grpRunPmbShell.Size = new System.Drawing.Size(602, 106);
            this.grpRunPmbShell.TabIndex = 14;
            this.grpRunPmbShell.TabStop = false;
            // 
            //cmbRunPmbShell
            //
            this.cmbRunPmbShell.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRunPmbShell.FormattingEnabled = true;
            this.cmbRunPmbShell.Items.AddRange(new object[] {
            "No PMBShell Analysis",
            "Perform PMBShell Analysis Run",
            "Generate PMBShell.inp File Only"});
            this.cmbRunPmbShell.Location = new System.Drawing.Point(9, 13);
            this.cmbRunPmbShell.Margin = new System.Windows.Forms.Padding(2);
            this.cmbRunPmbShell.Name = "cmbRunPmbShell";
            this.cmbRunPmbShell.Size = new System.Drawing.Size(299, 21);
            this.cmbRunPmbShell.TabIndex = 29;
            this.cmbRunPmbShell.SelectedIndexChanged += new System.EventHandler(this.cmbRunPmbShell_SelectedIndexChanged);
            // 
            //btnEditLoadCase
            // 
            this.btnEditLoadCase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditLoadCase.Location = new System.Drawing.Point(335, 13);
            this.btnEditLoadCase.Margin = new System.Windows.Forms.Padding(2);
            this.btnEditLoadCase.Name = "btnEditLoadCase";
            this.btnEditLoadCase.Size = new System.Drawing.Size(110, 22);
            this.btnEditLoadCase.TabIndex = 36;
            this.btnEditLoadCase.Text = "Edit Load Case Data";
            this.btnEditLoadCase.Click += new System.EventHandler(this.btnEditLoadCase_Click);
            // 
            //btnSSModel
            // 
            this.btnSSModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSSModel.Location = new System.Drawing.Point(465, 13);
            this.btnSSModel.Margin = new System.Windows.Forms.Padding(2);
            this.btnSSModel.Name = "btnSSModel";
            this.btnSSModel.Size = new System.Drawing.Size(110, 22);
            this.btnSSModel.TabIndex = 37;
            this.btnSSModel.Text = "View PMBShell.inp";
            this.btnSSModel.Click += new System.EventHandler(this.btnSSModel_Click);
            // 
            //btnViewOut
            // 
            this.btnViewOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewOut.Location = new System.Drawing.Point(465, 149);
            this.btnViewOut.Margin = new System.Windows.Forms.Padding(2);
            this.btnViewOut.Name = "btnViewOut";
            this.btnViewOut.Size = new System.Drawing.Size(110, 22);
            this.btnViewOut.TabIndex = 38;
            this.btnViewOut.Text = "View PMBShell.out";
            this.btnViewOut.Click += new System.EventHandler(this.btnViewOut_Click);
            // 
            // FrmRunPmbShell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(604, 182);
            this.Controls.Add(this.btnViewOut);
            this.Controls.Add(this.btnSSModel);
            this.Controls.Add(this.btnEditLoadCase);
            this.Controls.Add(this.cmbRunPmbShell);
            this.Controls.Add(this.grpRunPmbShell);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Name = "FrmRunPmbShell";
            this.Text = "Perform PMBShell Analysis";
            this.Load += new System.EventHandler(this.FrmRunPmbShell_Load);
            this.grpRunPmbShell.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
            // The text can be a path that is not in the list. It seeds the dialog's file name only
            // when that file exists.
            string valFileName = this.cmbSeaStar.Text;
            if (File.Exists(valFileName)) {
                this.ofdSeaStar.FileName = valFileName;
            }
            // The folder of the current entry seeds the browse dialog even when the file itself no
            // longer exists.
            this.ofdSeaStar.InitialDirectory = FileUtil.GetValidFolder(valFileName);
            this.ofdSeaStar.Filter = this.FeName + " Executable File|*.exe";
            if (this.ofdSeaStar.ShowDialog() == DialogResult.OK)
            {
                // The picked path goes only into the combo text. It is saved to the property lists
                // only after a run actually launches.
                this.cmbSeaStar.Text = this.ofdSeaStar.FileName;
            }
        }

        private void btnApply_Click(object sender, System.EventArgs e)
        {
            // All three options pass these checks, so "No PMBShell Analysis" and "Generate
            // PMBShell.inp File Only" also need an existing program whose name starts with
            // pmbshell.
            string valPmbShellProgram = this.cmbSeaStar.Text;
            // File.Exists returns false for an empty path, so an empty program box stops here.
            if (!File.Exists(valPmbShellProgram)) {
                MessageBox.Show(this.FeName
                + " Program, " + cmbSeaStar.Text + ", doesn't exist.", "Error", MessageBoxButtons.OK);
                return;
            }
            // The file name must start with "pmbshell". The check ignores case, and only the name
            // is compared, not the folder.
            if (!FileUtil.GetFirstName(valPmbShellProgram).ToLower().StartsWith("pmbshell")) {
                MessageBox.Show("This is not a valid program. Please select a PMBShell program.", "Error", MessageBoxButtons.OK);
                return;
            }
            string outputFile = LoadCaseFolder + @"\PMBShell.inp";

            // The directory check uses the parent of the input file path, which is LoadCaseFolder.
            string loadCaseDir = FileUtil.GetParentDirectory(outputFile);
            if (!Directory.Exists(loadCaseDir))
            {
                MessageBox.Show("The load case folder, " + loadCaseDir + ", doesn't exist.", "Error", MessageBoxButtons.OK);
                return;
            }
            // The database is switched to this load case before any generation, so the input file
            // is written from this case's data.
            DbScreen.ChangeLoadCaseWhenDifferent(LoadCaseFolder);
            // Option 0 with the box unchecked still rebuilds the input file but launches nothing.
            // Option 2 always rebuilds, even when the box is checked. Option 1 rebuilds unless the
            // box is checked, and then launches.
            bool valIsReady = true;
            //Reconstruct a model based on User's input
            if (!this.chkUseExisting.Checked || this.cmbRunPmbShell.SelectedIndex == 2) {
                // A Stop.txt in the load case folder blocks rebuilding the input file. The user
                // may still run the solver on the input file already there.
                string stopIndicator = LoadCaseFolder + @"\Stop.txt";
                if (File.Exists(stopIndicator)) {
                    //Let users know what happen
                    StreamReader sr = new StreamReader(stopIndicator);
                    // The message includes the whole text of Stop.txt, read through the
                    // StreamReader opened just above.
                    string stopMessage = "Cannot recreate an input file unless you first remove file 'Stop.txt'"
                        + " in the given load case directory, " + LoadCaseFolder + "."
                        + "\r\nMessage in Stop.txt: " + FileUtil.GetFileContentInString(sr)
                        + "\r\n" + "Do you want to perform " + this.FeName + " analysis on existing " + this.FeName + ".inp?";
                    // Answering No cancels the run. Answering Yes leaves valIsReady true, so
                    // option 1 launches the solver on the existing PMBShell.inp.
                    if (DialogResult.No.Equals(MessageBox.Show(stopMessage, "Confirmation", MessageBoxButtons.YesNo))) {
                        valIsReady = false;
                    }
                }
                else {
                    //Reconstruct a model based on User's input
                    valIsReady = new DB2PMBShell(outputFile).Process();
                    DbScreen.ReDraw();
                }
            }
            //
            //Run _pmbshell.exe
            if (valIsReady && cmbRunPmbShell.SelectedIndex == 1) {
                // Previously generated load case files are deleted before launch, so results left
                // in the folder come from this run.
                LoadCaseUtil.DeleteLoadCaseGeneratedFiles(LoadCaseFolder, false);
                //
                Directory.SetCurrentDirectory(LoadCaseFolder);
                // Both the process-wide current directory and the start info's working directory
                // point at the load case folder. The process-wide one stays changed after this
                // handler returns.
                Process process = new Process();
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.WorkingDirectory = LoadCaseFolder;
                startInfo.FileName = valPmbShellProgram;
                // The input path is quoted so that folders with spaces reach the solver as one
                // argument.
                startInfo.Arguments = "\"" + outputFile + "\"";
                process.StartInfo = startInfo;
                // Start does not wait for the solver to finish. The steps below run while the
                // solver is still working.
                process.Start();
                //
                //Clear data after analysis
                DbScreen.ClearLoadCaseData();
                //Write configuration file
                GS.ProjProp.Append(CapPropList.SEASTAR, valPmbShellProgram);
                GS.UserProp.Append(CapPropList.SEASTAR, valPmbShellProgram);
            }
            // The choices are stored in statics so the next instance of this dialog opens with the
            // same option and checkbox state.
            RunPmbShellOption = cmbRunPmbShell.SelectedIndex;
            // The early returns skip these lines, so a failed check leaves the remembered option
            // and checkbox state as they were.
            RunUseExistingFile = chkUseExisting.Checked;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // This runs for the Done button and also for Esc, since btnCancel is the form's
            // CancelButton.
            this.Close();
        }

        private void FrmRunPmbShell_Load(object sender, System.EventArgs e)
        {
            string valLoadCaseName = LoadCaseUtil.GetLoadCaseNameOnly(LoadCaseFolder);
            // For a load case named LC1 the title becomes "Perform PMBShell Analysis (LC1)".
            this.Text = this.Text + " (" + valLoadCaseName + ")";
            //SeaStar Programs
            ArrayList valRUSeaStars = ProjectUtil.GetRecentUsedSeaStars();
            // With no recent programs the list stays empty and unselected, and Run Now fails until
            // a program is typed or browsed.
            if (valRUSeaStars.Count > 0) {
                cmbSeaStar.Items.AddRange(valRUSeaStars.ToArray());
                int selectedIndex = 0;
                // The first recent program whose path contains FeName is preselected, with a
                // case-sensitive match. When none matches, the first entry is used.
                for (int i = 0; i < cmbSeaStar.Items.Count; i++) {
                    // Each item is cast to string, so a non-string entry would throw. For items
                    // C:\A\SeaStar.exe and C:\B\PMBShell.exe the loop stops at index 1. For
                    // c:\b\pmbshell.exe alone nothing matches, so index 0 stays.
                    if(((string)cmbSeaStar.Items[i]).IndexOf(this.FeName) > -1) {
                        selectedIndex = i;
                        break;
                    }
                }
                // Setting the index raises cmbSeaStar_SelectedIndexChanged, which runs
                // UpdateUseExisting before the checkbox state is restored below.
                cmbSeaStar.SelectedIndex = selectedIndex;
            }

            // A positive consistency code forces the input file to be rebuilt, overriding the
            // remembered "use existing" choice.
            if (new LoadCaseVerification(LoadCaseUtil.GetLoadCaseFullName()).GetConsistentCode(0) > 0)
            {
                // Because this writes the static field, the forced rebuild also carries into later
                // openings of the dialog until Run Now stores a new value.
                RunUseExistingFile = false;
            }
            // UpdateUseExisting runs after the checkbox is set, so a missing PMBShell.inp still
            // clears the box.
            this.chkUseExisting.Checked = RunUseExistingFile;
            UpdateUseExisting();

            // Setting the index raises SelectedIndexChanged, which enables or disables the program
            // group.
            this.cmbRunPmbShell.SelectedIndex = RunPmbShellOption;
        }

        /// <summary>
        /// Called on Load and when the program list's selected index changes. It is not rerun after
        /// Run Now, so a newly generated input file shows the box only after that index changes or
        /// the dialog opens again.
        /// </summary>
        private void UpdateUseExisting()
        {
            // Without an input file the checkbox is hidden and unchecked, so "use existing" can
            // never be requested for a missing file.
            if (File.Exists(LoadCaseFolder + @"\PMBShell.inp"))
            {
                chkUseExisting.Visible = true;
            }
            else
            {
                chkUseExisting.Visible = false;
                chkUseExisting.Checked = false;
            }
        }

        private void cmbSeaStar_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateUseExisting();
        }

        /// <summary>
        /// Option 1 (run the analysis) is the default the first time the dialog opens.
        /// </summary>
        static int RunPmbShellOption = 1;
        /// <summary>
        /// Shared by all instances and public, so the value lasts between dialogs. Load may force
        /// it to false, and Run Now stores the checkbox state into it.
        /// </summary>
        public static bool RunUseExistingFile = false;
        string LoadCaseFolder;

        private void btnEditLoadCase_Click(object sender, System.EventArgs e)
        {
            // Opens FrmEditMacro for this same load case folder and passes this form to ShowAt.
            new FrmEditMacro(LoadCaseFolder).ShowAt((Form)this);
        }

        private void btnCodeCheck_Click(object sender, System.EventArgs e)
        {
            if (LoadCaseUtil.RsmIndicatorFileExist(LoadCaseFolder))
            {
                LoadCaseUtil.RunCapResp(LoadCaseFolder, true);
            }
            new FrmCodeCheckAnalysis(LoadCaseFolder, null).Show();
        }

        private void btnEditFatigue_Click(object sender, System.EventArgs e)
        {
            new FrmCapFatigue(LoadCaseFolder, (IRefresh)null).ShowDialog();
        }

        private void btnEditRainflow_Click(object sender, System.EventArgs e)
        {
            new FrmRainFlow(LoadCaseFolder, (IRefresh)null).ShowDialog();
        }

        private void cmbRunPmbShell_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetRunAttributes();
        }

        /// <summary>
        /// The program group is enabled only for option 1, which is the only option that launches
        /// the solver.
        /// </summary>
        private void SetRunAttributes()
        {
            // Enabled is reset first, so option 1 and the unselected index -1 both leave the group
            // usable.
            this.grpRunPmbShell.Enabled = true;
            if (this.cmbRunPmbShell.SelectedIndex == 2)
            {
                this.grpRunPmbShell.Enabled = false;
            }
            else if (this.cmbRunPmbShell.SelectedIndex == 0)
            {
                this.grpRunPmbShell.Enabled = false;
            }
        }

        private void btnSSModel_Click(object sender, System.EventArgs e)
        {
            // Both view buttons open fixed file names in the load case folder through
            // ProjectUtil.EditFile, whatever program or option is selected.
            ProjectUtil.EditFile(LoadCaseFolder + @"\PMBShell.inp");
        }

        private void btnViewOut_Click(object sender, System.EventArgs e)
        {
            ProjectUtil.EditFile(LoadCaseFolder + @"\PMBShell.out");
        }
    }
}
