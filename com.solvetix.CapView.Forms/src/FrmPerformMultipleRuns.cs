/*
 * Lists every folder ending in ".lcd" under the project location as a check box, lets the user
 * pick a SeaStar program and run options, then runs the analysis once for each checked load case.
 * On load the check boxes are built and the combos take their last-used indexes from static fields
 * that every instance of the form shares. SetRunAttributes then enables or disables controls to
 * match the chosen run mode. Clicking Run resolves the CapStar.cmd wrapper and its arguments and
 * calls FrmPerformAnalysis.Run for each checked case, with one shared error-message writer. It
 * then hands that file to ProjectUtil.EditFile if needed, passes back the load case that was
 * current before the runs, and stores the options. Resizing rebuilds the check boxes and restores
 * their checked states by label text.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
    /// <summary>
    /// Form to perform analyses for multiple load cases.
    /// </summary>
    public class FrmPerformMultipleRuns : FrmPerformAnalysis
    {
        /// <summary>
        /// Starts as an empty array so the Check All, Uncheck All, resize and Run loops do nothing
        /// before createLoadCases finds a folder.
        /// </summary>
        private CheckBox[] loadCaseChks = new CheckBox[0];
        private GroupBox grpLoadCases;
        private Panel pnlLoadCases;
        private Label label2;
        private Label lblProjectFolder;
        private Button btnBrowse;
        private Button btnCancel;
        private Button btnApply;
        private OpenFileDialog ofdSeaStar;
        private FolderBrowserDialog fbdGetLocation;
        private ComboBox cmbInput;
        private Label label1;
        private ComboBox cmbSeaStar;
        private Button btnUncheckAll;
        private Button btnCheckAll;
        private GroupBox grpRunSeaStar;
        private ComboBox cmbRunSeaStar;
        private ComboBox cmbCodeCheck;
        private ComboBox cmbFatigue;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private ComboBox cmbWarning;
        private Label label3;
        private CheckBox chkPostTextFiles;
        /// <summary>
        /// Text matched against each full folder path to preselect boxes; null means preselect
        /// every folder whose path has no ".grp".
        /// </summary>
        private string LoadCaseGroup;

        /// <summary>
        /// Read once when the form is created and used as the root of the folder search;
        /// btnApply_Click reads the setting again into a local of the same name.
        /// </summary>
        private string projectLocation = GS.GetString(CapPropList.PROJECT_LOCATION);   // project folder location

        /// <summary>
        /// -- Constructor
        /// </summary>
        /// <param name="loadCaseGroup">load case group whose load cases are preselected, or null</param>
        public FrmPerformMultipleRuns(string loadCaseGroup)
        {
            //
            // Required for Win Form Designer support
            //
            InitializeComponent();
            LoadCaseGroup = loadCaseGroup;
        }

        /// <summary>
        /// -- Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>InitializeComponent
        /// -- Required method for Designer support -- do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            pnlLoadCases = new Panel();
            grpLoadCases = new GroupBox();
            label2 = new Label();
            lblProjectFolder = new Label();
            btnBrowse = new Button();
            btnCancel = new Button();
            btnApply = new Button();
            ofdSeaStar = new OpenFileDialog();
            fbdGetLocation = new FolderBrowserDialog();
            cmbInput = new ComboBox();
            label1 = new Label();
            cmbSeaStar = new ComboBox();
            btnUncheckAll = new Button();
            btnCheckAll = new Button();
            grpRunSeaStar = new GroupBox();
            cmbRunSeaStar = new ComboBox();
            cmbCodeCheck = new ComboBox();
            cmbFatigue = new ComboBox();
            cmbWarning = new ComboBox();
            label3 = new Label();
            chkPostTextFiles = new CheckBox();
            pnlLoadCases.SuspendLayout();
            grpRunSeaStar.SuspendLayout();
            SuspendLayout();
            // 
            // pnlLoadCases
            // 
            pnlLoadCases.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right))));
            pnlLoadCases.AutoScroll = true;
            pnlLoadCases.BorderStyle = BorderStyle.Fixed3D;
            pnlLoadCases.Controls.Add(grpLoadCases);
            pnlLoadCases.Location = new System.Drawing.Point(0, 30);
            pnlLoadCases.Margin = new Padding(2);
            pnlLoadCases.Name = "pnlLoadCases";
            pnlLoadCases.Size = new System.Drawing.Size(599, 188);
            pnlLoadCases.TabIndex = 12;
            // 
            // grpLoadCases
            // 
            grpLoadCases.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            grpLoadCases.Location = new System.Drawing.Point(2, 2);
            grpLoadCases.Margin = new Padding(2);
            grpLoadCases.Name = "grpLoadCases";
            grpLoadCases.Padding = new Padding(2);
            grpLoadCases.Size = new System.Drawing.Size(583, 183);
            grpLoadCases.TabIndex = 12;
            grpLoadCases.TabStop = false;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(8, 7);
            label2.Margin = new Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(122, 15);
            label2.TabIndex = 13;
            label2.Text = "Select Load Cases:";
            // 
            // lblProjectFolder
            // 
            lblProjectFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblProjectFolder.Location = new System.Drawing.Point(11, 12);
            lblProjectFolder.Margin = new Padding(2, 0, 2, 0);
            lblProjectFolder.Name = "lblProjectFolder";
            lblProjectFolder.Size = new System.Drawing.Size(237, 21);
            lblProjectFolder.TabIndex = 18;
            lblProjectFolder.Text = "SeaStar Program to Use";
            // 
            // btnBrowse
            // 
            btnBrowse.Location = new System.Drawing.Point(260, 11);
            btnBrowse.Margin = new Padding(2);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new System.Drawing.Size(68, 21);
            btnBrowse.TabIndex = 17;
            btnBrowse.Text = "&Browse";
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(366, 446);
            btnCancel.Margin = new Padding(2);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(112, 21);
            btnCancel.TabIndex = 15;
            btnCancel.Text = "&Cancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnApply
            // 
            btnApply.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            btnApply.Location = new System.Drawing.Point(116, 446);
            btnApply.Margin = new Padding(2);
            btnApply.Name = "btnApply";
            btnApply.Size = new System.Drawing.Size(118, 21);
            btnApply.TabIndex = 14;
            btnApply.Text = "&Run Now";
            btnApply.Click += new EventHandler(btnApply_Click);
            // 
            // cmbInput
            // 
            cmbInput.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            cmbInput.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbInput.Items.AddRange(new object[] {
            "Generate SSModel.inp only if they do not exist",
            "Allow to regenerate SSModel.inp with warning",
            "Always regenerate SSModel.inp without warning"});
            cmbInput.Location = new System.Drawing.Point(260, 73);
            cmbInput.Margin = new Padding(2);
            cmbInput.Name = "cmbInput";
            cmbInput.Size = new System.Drawing.Size(325, 21);
            cmbInput.TabIndex = 20;
            // 
            // label1
            // 
            label1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(7, 73);
            label1.Margin = new Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(242, 21);
            label1.TabIndex = 21;
            label1.Text = "SSModel.inp Generation Option:";
            // 
            // cmbSeaStar
            // 
            cmbSeaStar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            cmbSeaStar.Location = new System.Drawing.Point(4, 38);
            cmbSeaStar.Margin = new Padding(2);
            cmbSeaStar.Name = "cmbSeaStar";
            cmbSeaStar.Size = new System.Drawing.Size(579, 21);
            cmbSeaStar.TabIndex = 22;
            cmbSeaStar.SelectedIndexChanged += new EventHandler(cmbSeaStar_SelectedIndexChanged);
            // 
            // btnUncheckAll
            // 
            btnUncheckAll.Location = new System.Drawing.Point(234, 3);
            btnUncheckAll.Margin = new Padding(2);
            btnUncheckAll.Name = "btnUncheckAll";
            btnUncheckAll.Size = new System.Drawing.Size(107, 21);
            btnUncheckAll.TabIndex = 24;
            btnUncheckAll.Text = "&Uncheck All";
            btnUncheckAll.Click += new EventHandler(btnUncheckAll_Click);
            // 
            // btnCheckAll
            // 
            btnCheckAll.Location = new System.Drawing.Point(116, 3);
            btnCheckAll.Margin = new Padding(2);
            btnCheckAll.Name = "btnCheckAll";
            btnCheckAll.Size = new System.Drawing.Size(107, 21);
            btnCheckAll.TabIndex = 25;
            btnCheckAll.Text = "&Check All";
            btnCheckAll.Click += new EventHandler(btnCheckAll_Click);
            // 
            // grpRunSeaStar
            // 
            grpRunSeaStar.Anchor = ((AnchorStyles)((((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right))));
            grpRunSeaStar.Controls.Add(btnBrowse);
            grpRunSeaStar.Controls.Add(lblProjectFolder);
            grpRunSeaStar.Controls.Add(cmbSeaStar);
            grpRunSeaStar.Controls.Add(label1);
            grpRunSeaStar.Controls.Add(cmbInput);
            grpRunSeaStar.Location = new System.Drawing.Point(4, 265);
            grpRunSeaStar.Margin = new Padding(2);
            grpRunSeaStar.Name = "grpRunSeaStar";
            grpRunSeaStar.Padding = new Padding(2);
            grpRunSeaStar.Size = new System.Drawing.Size(589, 106);
            grpRunSeaStar.TabIndex = 26;
            grpRunSeaStar.TabStop = false;
            // 
            // cmbRunSeaStar
            // 
            cmbRunSeaStar.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            cmbRunSeaStar.FormattingEnabled = true;
            cmbRunSeaStar.Items.AddRange(new object[] {
            "No SeaStar Analysis",
            "Perform selected SeaStar Runs One by One",
            "Perform selected SeaStar Runs Simultaneously",
            "Generate SSModel.inp Files Only",
            "Perform selected SeaStar Runs with Out-of-Date SSModel.pst"});
            cmbRunSeaStar.Location = new System.Drawing.Point(14, 234);
            cmbRunSeaStar.Margin = new Padding(2);
            cmbRunSeaStar.Name = "cmbRunSeaStar";
            cmbRunSeaStar.Size = new System.Drawing.Size(375, 21);
            cmbRunSeaStar.TabIndex = 28;
            cmbRunSeaStar.Text = "Perform selected SeaStar Runs One by One";
            cmbRunSeaStar.SelectedIndexChanged += new EventHandler(cmbRunSeaStar_SelectedIndexChanged);
            // 
            // cmbCodeCheck
            // 
            cmbCodeCheck.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            cmbCodeCheck.FormattingEnabled = true;
            cmbCodeCheck.Items.AddRange(new object[] {
            "No Code Check Analysis",
            "Perform API Code Check Analysis",
            "Perform ISO 19902 Code Check Analysis"});
            cmbCodeCheck.Location = new System.Drawing.Point(8, 383);
            cmbCodeCheck.Margin = new Padding(2);
            cmbCodeCheck.Name = "cmbCodeCheck";
            cmbCodeCheck.Size = new System.Drawing.Size(245, 21);
            cmbCodeCheck.TabIndex = 29;
            cmbCodeCheck.Text = "No Code Check Analysis";
            // 
            // cmbFatigue
            // 
            cmbFatigue.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            cmbFatigue.FormattingEnabled = true;
            cmbFatigue.Items.AddRange(new object[] {
            "No Fatigue Analysis",
            "Perform Spectral Fatigue Analysis",
            "Perform Rainflow Fatigue Analysis",
            "Perform Both Spectral and Rainflow"});
            cmbFatigue.Location = new System.Drawing.Point(264, 383);
            cmbFatigue.Margin = new Padding(2);
            cmbFatigue.Name = "cmbFatigue";
            cmbFatigue.Size = new System.Drawing.Size(325, 21);
            cmbFatigue.TabIndex = 30;
            cmbFatigue.Text = "No Fatigue Analysis";
            // 
            // cmbWarning
            // 
            cmbWarning.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            cmbWarning.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbWarning.Items.AddRange(new object[] {
            "Error Warning, Inquiry to Continue?",
            "Error Warning, No Inquiry to Continue",
            "No Error Warning, No Inquiry to Continue"});
            cmbWarning.Location = new System.Drawing.Point(264, 414);
            cmbWarning.Margin = new Padding(2);
            cmbWarning.Name = "cmbWarning";
            cmbWarning.Size = new System.Drawing.Size(324, 21);
            cmbWarning.TabIndex = 35;
            // 
            // label3
            // 
            label3.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new System.Drawing.Point(10, 415);
            label3.Margin = new Padding(2, 0, 2, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(223, 21);
            label3.TabIndex = 34;
            label3.Text = "Warning Option:";
            // 
            // chkPostTextFiles
            // 
            chkPostTextFiles.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            chkPostTextFiles.Location = new System.Drawing.Point(404, 232);
            chkPostTextFiles.Margin = new Padding(2);
            chkPostTextFiles.Name = "chkPostTextFiles";
            chkPostTextFiles.Size = new System.Drawing.Size(192, 23);
            chkPostTextFiles.TabIndex = 36;
            chkPostTextFiles.Text = "Member Forces in Text Files";
            // 
            // FrmPerformMultipleRuns
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(605, 474);
            Controls.Add(chkPostTextFiles);
            Controls.Add(cmbWarning);
            Controls.Add(label3);
            Controls.Add(cmbFatigue);
            Controls.Add(cmbCodeCheck);
            Controls.Add(cmbRunSeaStar);
            Controls.Add(grpRunSeaStar);
            Controls.Add(btnCheckAll);
            Controls.Add(btnUncheckAll);
            Controls.Add(btnCancel);
            Controls.Add(btnApply);
            Controls.Add(label2);
            Controls.Add(pnlLoadCases);
            Name = "FrmPerformMultipleRuns";
            Text = "Multiple Load Cases Analysis";
            Load += new EventHandler(FrmPerformMultipleRuns_Load);
            Resize += new EventHandler(FrmPerformMultipleRuns_Resize);
            pnlLoadCases.ResumeLayout(false);
            grpRunSeaStar.ResumeLayout(false);
            ResumeLayout(false);

        }

        /// <summary>createLoadCases
        /// -- Create load cases based on the file structure
        /// </summary>
        private void createLoadCases()
        {
            // Called on every resize as well as on load, so the check boxes are rebuilt each time;
            // on resize the caller restores the checked state afterwards.
            pnlLoadCases.Size = new System.Drawing.Size(Size.Width - 20, Size.Height - 330);
            // The panel is 20 narrower and 330 shorter than the form, and the group is 25 narrower
            // than the panel; the group's height is set again at the end from the number of rows.
            grpLoadCases.Controls.Clear();
            grpLoadCases.Size = new System.Drawing.Size(pnlLoadCases.Width - 25, pnlLoadCases.Height - 2);

            // Searches all depths, so ".lcd" folders nested inside other folders are listed too.
            // Directory.GetDirectories throws DirectoryNotFoundException when projectLocation does
            // not exist.
            string[] dirList = Directory.GetDirectories(projectLocation, "*.lcd", SearchOption.AllDirectories);

            int arraySize = (dirList == null) ? 0 : dirList.Length;

            grpLoadCases.Controls.Clear();

            if (arraySize > 0)
            {
                // Skips the project path and its separator so each label is the relative path,
                // e.g. "C:\Proj\Storm.lcd" gives "Storm.lcd" and "C:\Proj\A.grp\B.lcd" gives
                // "A.grp\B.lcd".
                int start = projectLocation.Length + 1;
                // allocate the check boxes
                loadCaseChks = new CheckBox[arraySize];

                // Determine how many column there are
                int numCol = 1;
                // Nine or more folders switch to two columns; eight or fewer stay in one.
                if (arraySize > 8)
                {
                    numCol = 2;
                }

                int vertPos = 15;  // vertical height position of the box
                int horizPos = 5;  // horizontal position of the box
                int firstColWidth = grpLoadCases.Size.Width / 2;   // width of the first column

                // Every box is half the group width less 5, even in single-column layout.
                System.Drawing.Size boxSize = new System.Drawing.Size(firstColWidth - 5, 24);

                for (int i = 0; i < arraySize; i++)
                {
                    loadCaseChks[i] = new CheckBox();

                    // In two columns odd indexes go to the right column, 20 pixels back up: i=0 at
                    // y 15, i=1 at y 19, i=2 at y 43, i=3 at y 47, so each pair of boxes advances
                    // 28 pixels and the right box sits 4 lower.
                    if ((numCol == 2) && (i % 2 == 1))
                    {
                        vertPos -= 20;
                        loadCaseChks[i].Location = new System.Drawing.Point(firstColWidth, vertPos);
                    }
                    else
                    {
                        loadCaseChks[i].Location = new System.Drawing.Point(horizPos, vertPos);
                    }

                    vertPos += 24;
                    loadCaseChks[i].Size = boxSize;
                    loadCaseChks[i].Name = "checkBox" + i.ToString();
                    loadCaseChks[i].TabIndex = i;
                    loadCaseChks[i].Text = dirList[i].Substring(start);
                    loadCaseChks[i].Checked = false;

                    // This is a substring match on the whole path, so load cases nested below a
                    // folder whose name contains the group text are checked as well.
                    if (LoadCaseGroup != null)
                    {
                        if (dirList[i].Contains(LoadCaseGroup))
                        {
                            loadCaseChks[i].Checked = true;
                        }
                    }
                    else
                    {
                        // With no group given, any path containing ".grp", including cases nested
                        // in a ".grp" folder, starts unchecked.
                        if (!dirList[i].Contains(".grp"))
                            loadCaseChks[i].Checked = true;
                    }

                    grpLoadCases.Controls.Add(loadCaseChks[i]);
                }  // create all the check boxes

                // Stretching the group to the last row plus 10 lets the AutoScroll panel scroll
                // over all boxes, e.g. five boxes in one column end at vertPos 135, giving a
                // height of 145.
                grpLoadCases.Size = new System.Drawing.Size(grpLoadCases.Size.Width, vertPos + 10);
            }  // check if we create the load case check boxes
        }  // createLoadCases

        /// <summary>getLastDirectoryName
        /// -- Get the last directory indicated in the full path
        /// </summary>
        /// <param name="directoryPath">a full directory path</param>
        /// <returns>the last directory name, or the whole path if it has no separator</returns>
        private string getLastDirectoryName(string directoryPath)
        {
            // Only a backslash counts as a separator, e.g. "a\b\c" gives "c".
            int last = directoryPath.LastIndexOf("\\");
            if (last < 0)
                return directoryPath;
            return directoryPath.Substring(last + 1);
        } // getLastDirectoryName


        #region EventHandler

        /// <summary> FrmPerformMultipleRuns_Load
        /// -- event when the dialog is about to load 
        /// </summary>
        private void FrmPerformMultipleRuns_Load(object sender, System.EventArgs e)
        {
            // Builds the boxes before the combos are filled.
            createLoadCases();
            ArrayList seaStars = ProjectUtil.GetRecentUsedSeaStars();
            // With no recent programs the combo stays empty, and a SeaStar run is stopped by the
            // existence check in btnApply_Click.
            if (seaStars.Count > 0)
            {
                cmbSeaStar.Items.AddRange(seaStars.ToArray());
                cmbSeaStar.SelectedIndex = 0;
            }

            // Restores the choices from the last Run in this process. The explicit
            // SetRunAttributes call below sets the controls even when assigning the index raises
            // no SelectedIndexChanged event.
            cmbInput.SelectedIndex = SSInputOption;
            cmbRunSeaStar.SelectedIndex = RunSeaStarOption;
            cmbCodeCheck.SelectedIndex = RunCodeCheckOption;
            cmbFatigue.SelectedIndex = RunFatigueOption;
            // The warning option is not remembered and always starts at the last entry.
            cmbWarning.SelectedIndex = 2;  // no warning

            SetRunAttributes();
        }

        /// <summary>btnCancel_Click
        /// -- Event handler for cancel
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Done();
        }

        /// <summary>Done
        /// -- close the dialog
        /// </summary>
        private void Done()
        {
            // Cancel disposes the form explicitly after closing; btnApply_Click only closes it.
            Close();
            Dispose();
        }


        /// <summary>btnBrowse_Click
        /// -- Select SeaStar program to use 
        /// </summary>
        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
            string seaStar = cmbSeaStar.Text;
            { // select the assigned load generator
                // Opens the file dialog in the folder that FileUtil.GetValidFolder derives from
                // the current text, and preselects the file when it exists.
                ofdSeaStar.InitialDirectory = FileUtil.GetValidFolder(seaStar);
                if (File.Exists(seaStar))
                    ofdSeaStar.FileName = seaStar;

                if (ofdSeaStar.ShowDialog() == DialogResult.OK)
                {
                    // The chosen path replaces the combo text but is not added to its items;
                    // btnApply_Click records it in the properties.
                    cmbSeaStar.Text = ofdSeaStar.FileName;
                }
            } // select the assigned load generator
        }
        #endregion

        /// <summary>btnApply_Click
        /// -- Perform Analysis
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            string args = null;
            string capStarWrapper = null;
            // Index 0 skips SeaStar, so capStarWrapper and args stay null when passed to Run.
            if (cmbRunSeaStar.SelectedIndex != 0) // perform analysis
            {
                string exeName = cmbSeaStar.Text;
                if (!File.Exists(exeName))
                {
                    MessageBox.Show("SeaStar Program, " + cmbSeaStar.Text + ", doesn't exist.", "Error", MessageBoxButtons.OK);
                    return;
                }

                string executionPath = FileUtil.GetValidFolder(Application.ExecutablePath);

                // A CapStar.cmd found through ProjectUtil.GetFullName wins; otherwise the copy in
                // the application's folder is used.
                capStarWrapper = ProjectUtil.GetFullName("CapStar.cmd");
                if (!File.Exists(capStarWrapper))
                    capStarWrapper = FileUtil.GetFullName(executionPath, "CapStar.cmd");

                args = ProjectUtil.GetCapStarArguments(exeName, executionPath);

                // The program is appended to both project and user properties only when a SeaStar
                // run is chosen.
                GS.ProjProp.Append(CapPropList.SEASTAR, exeName);
                GS.UserProp.Append(CapPropList.SEASTAR, exeName);  // add the user property
            }

            string projectLocation = GS.GetString(CapPropList.PROJECT_LOCATION);
            string currentLoadCase = GS.GetString(CapPropList.LOAD_CASE_NAME);
            string errorMessageFile = projectLocation + @"\ErrorMessages.txt";
            // One writer collects messages for all runs; it may be null, so each use is checked.
            StreamWriter wrt = FileUtil.GetStreamWriter(errorMessageFile);
            bool failure = false;
            // Cases run in folder-search order, and unchecked boxes are skipped.
            foreach (CheckBox box in loadCaseChks)
            {
                if (box.Checked)
                {
                    if (FrmPerformAnalysis.Run(projectLocation, box.Text, cmbRunSeaStar.SelectedIndex,
                        cmbInput.SelectedIndex, cmbFatigue.SelectedIndex, cmbCodeCheck.SelectedIndex, capStarWrapper, args, cmbWarning.SelectedIndex, wrt))
                    {
                        // Text output is produced after each successful run, and only when the box
                        // is checked, which SetRunAttributes allows for run mode 1 alone.
                        if (this.chkPostTextFiles.Checked)   // convert the member forces output to text files
                        {
                            DbGenericMember.ConvertSeaPostFilesToText();
                        }
                    }
                    else
                    {
                        // The failure is logged. With warning option 0 the user chooses: Yes goes
                        // on to the next case and any other answer stops the remaining runs.
                        // Options 1 and 2 go on without asking.
                        failure = true;
                        if (wrt != null)
                            wrt.WriteLine("SeStar analysis run fails for load case " + box.Text + ".");
                        if (cmbWarning.SelectedIndex == 0)
                        {
                            if (DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you want to continue the rest of the runs?")))
                            {
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }

            if (wrt != null)
            {
                wrt.Close();

                // The file is shown if any run failed or if anything was written to it, including
                // messages written by Run itself.
                if (failure || FileUtil.HasFileContainedContent(errorMessageFile))
                {
                    ProjectUtil.EditFile(errorMessageFile);
                }
            }

            // Runs may switch the current load case; the one active before the runs is handed back
            // here.
            DbScreen.ChangeLoadCaseWhenDifferent(currentLoadCase);

            // Saved in static fields so the next opening starts with these choices; Cancel leaves
            // them unchanged.
            SSInputOption = cmbInput.SelectedIndex;
            RunSeaStarOption = cmbRunSeaStar.SelectedIndex;
            RunCodeCheckOption = cmbCodeCheck.SelectedIndex;
            RunFatigueOption = cmbFatigue.SelectedIndex;

            Close();
        }

        private void cmbSeaStar_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            foreach (CheckBox box in this.loadCaseChks)
            {
                box.Checked = true;
            }
        }

        private void btnUncheckAll_Click(object sender, EventArgs e)
        {
            foreach (CheckBox box in this.loadCaseChks)
            {
                box.Checked = false;
            }
        }

        private void chkSimult_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void cmbRunSeaStar_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetRunAttributes();
        }
        /// <summary>
        /// Defaults for the first opening: input option 0, SeaStar runs one by one, and no code
        /// check or fatigue.
        /// </summary>
        private static int SSInputOption = 0;
        private static int RunSeaStarOption = 1;
        private static int RunCodeCheckOption = 0;
        private static int RunFatigueOption = 0;
        /// <summary>
        /// Enables everything and then disables controls by run mode. Mode 0 disables the program
        /// group. Mode 2 disables code check and fatigue. Mode 3 disables all three. Modes 1 and 4
        /// leave them enabled. The text-file box is usable only in mode 1 and is unchecked
        /// otherwise.
        /// </summary>
        private void SetRunAttributes()
        {
            this.cmbCodeCheck.Enabled = true;
            this.cmbFatigue.Enabled = true;
            this.grpRunSeaStar.Enabled = true;
            if (cmbRunSeaStar.SelectedIndex == 1)
            {
                this.chkPostTextFiles.Enabled = true;
            }
            else
            {
                this.chkPostTextFiles.Checked = false;
                this.chkPostTextFiles.Enabled = false;
                if (cmbRunSeaStar.SelectedIndex == 2)
                {
                    this.cmbCodeCheck.Enabled = false;
                    this.cmbFatigue.Enabled = false;
                }
                else if (cmbRunSeaStar.SelectedIndex == 3)
                {
                    this.grpRunSeaStar.Enabled = false;
                    this.cmbCodeCheck.Enabled = false;
                    this.cmbFatigue.Enabled = false;
                }
                else if (cmbRunSeaStar.SelectedIndex == 0) // no SeaStar run
                {
                    this.grpRunSeaStar.Enabled = false;
                }
            }
        }

        private void FrmPerformMultipleRuns_Resize(object sender, EventArgs e)
        {
            // Rebuilding creates new boxes with the preselection rules, so states are saved by
            // label and restored; a label with no saved state keeps its preselected value.
            Hashtable checkedStates = new Hashtable();
            foreach (CheckBox box in loadCaseChks)
                checkedStates[box.Text] = box.Checked;
            createLoadCases();
            foreach (CheckBox box in loadCaseChks)
                if (checkedStates.ContainsKey(box.Text))
                    box.Checked = (bool)checkedStates[box.Text];
        }
    }
}
