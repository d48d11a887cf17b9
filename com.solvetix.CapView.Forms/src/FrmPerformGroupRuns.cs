/*
 * Shows each analysis group file (*.grp) in the capGroup folder as a radio button and lets the
 * user set the SeaStar program, input generation, run mode, code check, fatigue and warning
 * options, then runs every load case of the chosen group. Initialization sets up the controls and
 * folder paths, and the Load handler builds the buttons and restores the last options from static
 * fields. SetRunAttributes enables or disables controls whenever the run mode changes.
 * btnApply_Click checks the program, reads the group file through DfAnalysisGroup and hands its
 * load cases to RunSeaStarInLoadCases, which logs failures to ErrorMessages.txt. It then switches
 * back to the load case that was current before and stores the options for the next dialog.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.CapView;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;

namespace com.solvetix.CapView.Forms
{

    /// <summary>
    /// this class is used to let user to select a group name and perform the selected analysis in the group
    /// it should be noted the name groupName has been used in a upper level class to denote the name of this
    /// group run description file.
	/// </summary>
	public class FrmPerformGroupRuns :  FrmPerformAnalysis
    {
        /// <summary>
        /// Filled by createGroupRadioButtons with one button per group file, and read by
        /// getSelectedName. Each rebuild replaces the array, so it never holds buttons from an
        /// earlier listing.
        /// </summary>
        private RadioButton[] GroupChks;
        private GroupBox grpLoadCases;
        private Panel pnlLoadCases;
        private Label label2;
        private System.Windows.Forms.Label lblProjectFolder;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.OpenFileDialog ofdSeaStar;
        private FolderBrowserDialog fbdGetLocation;
        private ComboBox cmbInput;
        private Label label1;
        private ComboBox cmbSeaStar;
        private GroupBox grpRunSeaStar;
        private ComboBox cmbRunSeaStar;
        private ComboBox cmbCodeCheck;
        private ComboBox cmbFatigue;
        private System.ComponentModel.Container components = null;
        private Button btnEditGroup;
        /// <summary>
        /// GroupFolder is its capGroup subfolder. btnApply_Click builds its group path from
        /// PROJECT_LOCATION in GS rather than from this field.
        /// </summary>
        private string ProjectLocation;
        private Label label3;
        private ComboBox cmbWarning;
        private CheckBox chkPostTextFiles;
		/// <summary>
		/// File name without folder, matched against each button text with a case-sensitive Equals.
		/// </summary>
		private String SelectedGroup;
        /// <summary>
        /// These four are static, so every instance shares them for the life of the process.
        /// btnApply_Click writes them and the Load handler reads them. The starting values pick the
        /// first input option, one-by-one runs, no code check and no fatigue.
        /// </summary>
        private static int SSInputOption = 0;
        private static int RunSeaStarOption = 1;
        private static int RunCodeCheckOption = 0;
        private static int RunFatigueOption = 0;

        /// <summary>
        /// Preselects the group stored under ANALYSIS_GROUP_NAME, which btnApply_Click writes after
        /// each batch, so the last group run comes up checked.
        /// </summary>
        public FrmPerformGroupRuns(string projectFolder)
        {
            Initialization(projectFolder, GS.GetString(CapPropList.ANALYSIS_GROUP_NAME));

            return;
		}
        public FrmPerformGroupRuns(string projectFolder, string selectedGroup)
        {
            Initialization(projectFolder, selectedGroup);

            return;
        }
        /// <summary>
        /// Must run before the form loads, because the Load handler uses GroupFolder and
        /// SelectedGroup. For example, "C:\proj" gives GroupFolder "C:\proj\capGroup".
        /// </summary>
        public void Initialization(string projectFolder, string selectedGroup)
        {
            InitializeComponent();
            ProjectLocation = projectFolder;
            GroupFolder = ProjectLocation + "\\capGroup";
            SelectedGroup = selectedGroup;
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is never assigned in InitializeComponent, so the null check keeps this
			// from throwing.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        /// <summary>
        /// Code elsewhere in the class reads these combo boxes only by SelectedIndex. Reordering an
        /// Items list changes what each index means in SetRunAttributes, btnApply_Click and
        /// RunSeaStarInLoadCases.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlLoadCases = new System.Windows.Forms.Panel();
            this.grpLoadCases = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblProjectFolder = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.ofdSeaStar = new System.Windows.Forms.OpenFileDialog();
            this.fbdGetLocation = new System.Windows.Forms.FolderBrowserDialog();
            this.cmbInput = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSeaStar = new System.Windows.Forms.ComboBox();
            this.grpRunSeaStar = new System.Windows.Forms.GroupBox();
            this.cmbRunSeaStar = new System.Windows.Forms.ComboBox();
            this.cmbCodeCheck = new System.Windows.Forms.ComboBox();
            this.cmbFatigue = new System.Windows.Forms.ComboBox();
            this.btnEditGroup = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbWarning = new System.Windows.Forms.ComboBox();
            this.chkPostTextFiles = new System.Windows.Forms.CheckBox();
            this.pnlLoadCases.SuspendLayout();
            this.grpRunSeaStar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLoadCases
            // 
            this.pnlLoadCases.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLoadCases.AutoScroll = true;
            this.pnlLoadCases.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlLoadCases.Controls.Add(this.grpLoadCases);
            this.pnlLoadCases.Location = new System.Drawing.Point(0, 30);
            this.pnlLoadCases.Margin = new System.Windows.Forms.Padding(2);
            this.pnlLoadCases.Name = "pnlLoadCases";
            this.pnlLoadCases.Size = new System.Drawing.Size(610, 147);
            this.pnlLoadCases.TabIndex = 12;
            // 
            // grpLoadCases
            // 
            this.grpLoadCases.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpLoadCases.Location = new System.Drawing.Point(2, 2);
            this.grpLoadCases.Margin = new System.Windows.Forms.Padding(2);
            this.grpLoadCases.Name = "grpLoadCases";
            this.grpLoadCases.Padding = new System.Windows.Forms.Padding(2);
            this.grpLoadCases.Size = new System.Drawing.Size(459, 195);
            this.grpLoadCases.TabIndex = 12;
            this.grpLoadCases.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 7);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(122, 15);
            this.label2.TabIndex = 13;
            this.label2.Text = "Select Group Case:";
            // 
            // lblProjectFolder
            // 
            this.lblProjectFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProjectFolder.Location = new System.Drawing.Point(11, 12);
            this.lblProjectFolder.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblProjectFolder.Name = "lblProjectFolder";
            this.lblProjectFolder.Size = new System.Drawing.Size(166, 21);
            this.lblProjectFolder.TabIndex = 18;
            this.lblProjectFolder.Text = "SeaStar Program to Use";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(181, 11);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(2);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(74, 21);
            this.btnBrowse.TabIndex = 17;
            this.btnBrowse.Text = "&Browse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(377, 405);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(112, 21);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.Location = new System.Drawing.Point(136, 405);
            this.btnApply.Margin = new System.Windows.Forms.Padding(2);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(118, 21);
            this.btnApply.TabIndex = 14;
            this.btnApply.Text = "&Run Now";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // cmbInput
            // 
            this.cmbInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInput.Items.AddRange(new object[] {
            "Generate SSModel.inp only if they do not exist",
            "Allow to regenerate SSModel.inp with warning",
            "Always regenerate SSModel.inp without warning"});
            this.cmbInput.Location = new System.Drawing.Point(260, 73);
            this.cmbInput.Margin = new System.Windows.Forms.Padding(2);
            this.cmbInput.Name = "cmbInput";
            this.cmbInput.Size = new System.Drawing.Size(342, 21);
            this.cmbInput.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(7, 73);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(223, 21);
            this.label1.TabIndex = 21;
            this.label1.Text = "SSModel.inp Generation Option:";
            // 
            // cmbSeaStar
            // 
            this.cmbSeaStar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSeaStar.Location = new System.Drawing.Point(4, 38);
            this.cmbSeaStar.Margin = new System.Windows.Forms.Padding(2);
            this.cmbSeaStar.Name = "cmbSeaStar";
            this.cmbSeaStar.Size = new System.Drawing.Size(596, 21);
            this.cmbSeaStar.TabIndex = 22;
            this.cmbSeaStar.SelectedIndexChanged += new System.EventHandler(this.cmbSeaStar_SelectedIndexChanged);
            // 
            // grpRunSeaStar
            // 
            this.grpRunSeaStar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpRunSeaStar.Controls.Add(this.btnBrowse);
            this.grpRunSeaStar.Controls.Add(this.lblProjectFolder);
            this.grpRunSeaStar.Controls.Add(this.cmbSeaStar);
            this.grpRunSeaStar.Controls.Add(this.label1);
            this.grpRunSeaStar.Controls.Add(this.cmbInput);
            this.grpRunSeaStar.Location = new System.Drawing.Point(4, 224);
            this.grpRunSeaStar.Margin = new System.Windows.Forms.Padding(2);
            this.grpRunSeaStar.Name = "grpRunSeaStar";
            this.grpRunSeaStar.Padding = new System.Windows.Forms.Padding(2);
            this.grpRunSeaStar.Size = new System.Drawing.Size(606, 106);
            this.grpRunSeaStar.TabIndex = 26;
            this.grpRunSeaStar.TabStop = false;
            // 
            // cmbRunSeaStar
            // 
            this.cmbRunSeaStar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbRunSeaStar.FormattingEnabled = true;
            this.cmbRunSeaStar.Items.AddRange(new object[] {
            "No SeaStar Analysis",
            "Perform SeaStar Runs One by One",
            "Perform SeaStar Runs Simultaneously",
            "Generate SSModel.inp Files Only",
            "Perform SeaStar Runs with Out-of-Date SSModel.pst only"});
            this.cmbRunSeaStar.Location = new System.Drawing.Point(14, 193);
            this.cmbRunSeaStar.Margin = new System.Windows.Forms.Padding(2);
            this.cmbRunSeaStar.Name = "cmbRunSeaStar";
            this.cmbRunSeaStar.Size = new System.Drawing.Size(356, 21);
            this.cmbRunSeaStar.TabIndex = 28;
            this.cmbRunSeaStar.Text = "Perform selected SeaStar Runs One by One";
            this.cmbRunSeaStar.SelectedIndexChanged += new System.EventHandler(this.cmbRunSeaStar_SelectedIndexChanged);
            // 
            // cmbCodeCheck
            // 
            this.cmbCodeCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbCodeCheck.FormattingEnabled = true;
            this.cmbCodeCheck.Items.AddRange(new object[] {
            "No Code Check Analysis",
            "Perform API Code Check Analysis",
            "Perform ISO 19902 Code Check Analysis"});
            this.cmbCodeCheck.Location = new System.Drawing.Point(8, 342);
            this.cmbCodeCheck.Margin = new System.Windows.Forms.Padding(2);
            this.cmbCodeCheck.Name = "cmbCodeCheck";
            this.cmbCodeCheck.Size = new System.Drawing.Size(280, 21);
            this.cmbCodeCheck.TabIndex = 29;
            this.cmbCodeCheck.Text = "No Code Check Analysis";
            // 
            // cmbFatigue
            // 
            this.cmbFatigue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbFatigue.FormattingEnabled = true;
            this.cmbFatigue.Items.AddRange(new object[] {
            "No Fatigue Analysis",
            "Perform Spectral Fatigue Analysis",
            "Perform Rainflow Fatigue Analysis",
            "Perform Both Spectral and Rainflow"});
            this.cmbFatigue.Location = new System.Drawing.Point(308, 342);
            this.cmbFatigue.Margin = new System.Windows.Forms.Padding(2);
            this.cmbFatigue.Name = "cmbFatigue";
            this.cmbFatigue.Size = new System.Drawing.Size(278, 21);
            this.cmbFatigue.TabIndex = 30;
            this.cmbFatigue.Text = "No Fatigue Analysis";
            // 
            // btnEditGroup
            // 
            this.btnEditGroup.Location = new System.Drawing.Point(134, 3);
            this.btnEditGroup.Margin = new System.Windows.Forms.Padding(2);
            this.btnEditGroup.Name = "btnEditGroup";
            this.btnEditGroup.Size = new System.Drawing.Size(200, 21);
            this.btnEditGroup.TabIndex = 31;
            this.btnEditGroup.Text = "&Edit Selected Group Case";
            this.btnEditGroup.Click += new System.EventHandler(this.btnEditGroup_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(10, 375);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(223, 21);
            this.label3.TabIndex = 32;
            this.label3.Text = "Warning Option:";
            // 
            // cmbWarning
            // 
            this.cmbWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbWarning.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWarning.Items.AddRange(new object[] {
            "Error Warning, Inquiry to Continue?",
            "Error Warning, No Inquiry to Continue",
            "No Error Warning, No Inquiry to Continue"});
            this.cmbWarning.Location = new System.Drawing.Point(264, 373);
            this.cmbWarning.Margin = new System.Windows.Forms.Padding(2);
            this.cmbWarning.Name = "cmbWarning";
            this.cmbWarning.Size = new System.Drawing.Size(342, 21);
            this.cmbWarning.TabIndex = 33;
            // 
            // chkPostTextFiles
            // 
            this.chkPostTextFiles.Location = new System.Drawing.Point(402, 192);
            this.chkPostTextFiles.Margin = new System.Windows.Forms.Padding(2);
            this.chkPostTextFiles.Name = "chkPostTextFiles";
            this.chkPostTextFiles.Size = new System.Drawing.Size(192, 23);
            this.chkPostTextFiles.TabIndex = 37;
            this.chkPostTextFiles.Text = "Member Forces in Text Files";
            // 
            // FrmPerformGroupRuns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(616, 433);
            this.Controls.Add(this.chkPostTextFiles);
            this.Controls.Add(this.cmbWarning);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnEditGroup);
            this.Controls.Add(this.cmbFatigue);
            this.Controls.Add(this.cmbCodeCheck);
            this.Controls.Add(this.cmbRunSeaStar);
            this.Controls.Add(this.grpRunSeaStar);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pnlLoadCases);
            this.Margin = new System.Windows.Forms.Padding(3);
            this.Name = "FrmPerformGroupRuns";
            this.Text = "Analysis Group Run";
            this.Load += new System.EventHandler(this.FrmPerformGroupRuns_Load);
            this.pnlLoadCases.ResumeLayout(false);
            this.grpRunSeaStar.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Rebuilds one radio button per "*.grp" file in GroupFolder and checks the one whose file
        /// name equals selectedGroup. Past 8 files the buttons go into two columns: odd indexes sit
        /// at halfWidth on the same row as the even one before them.
        /// </summary>
        private void createGroupRadioButtons(string selectedGroup)
        {
            string runFolder = GroupFolder;
            // Substring(len) below assumes that each returned path starts with runFolder followed
            // by "\".
            string[] namesWithFullPath = FileUtil.GetFileNamesFromDirectoryCreatedIfNotExist(runFolder, "*.grp");
            // A null listing is treated like an empty folder, so GroupChks becomes a zero-length
            // array rather than null.
            int noChks = namesWithFullPath == null ? 0 :  namesWithFullPath.Length;
            // Clearing first stops a rebuild from stacking new buttons on top of old ones.
            grpLoadCases.Controls.Clear();
            GroupChks = new RadioButton[noChks];
            if( noChks > 0 )
            {
                // The extra 1 drops the "\" after the folder, so Substring(len) leaves only the
                // file name, such as "a.grp".
                int len = runFolder.Length + 1; /// remove the folder path plus "\";
                // loc is the y of the next row. Rows are 20 pixels apart, starting at 15, and
                // taboff is the left margin of the first column.
                int loc = 15;
                int taboff = 5;

                int noColumn = 1;
                if( noChks > 8)
                {
                    noColumn = 2;
                }

                int xloc = taboff;
                // With the designer width of 459, halfWidth is 229, so the right column starts at
                // x=229 and every button is 224 wide.
                int halfWidth = grpLoadCases.Size.Width / 2;

                System.Drawing.Size chkSz = new System.Drawing.Size( halfWidth - taboff, 20 );
                for (int i = 0; i < noChks; i++)
                {
                    GroupChks[i] = new RadioButton();
                    if( noColumn == 2 && (i % 2 ) == 1)
                    {
                        // This moves the odd button back up to the row of its left neighbour. With
                        // 10 files, index 0 sits at y=15, index 1 also at 15, and index 2 at 35.
                        loc = loc - 20;
                        GroupChks[i].Location = new System.Drawing.Point(halfWidth, loc);
                    }
                    else
                    {
                        GroupChks[i].Location = new System.Drawing.Point(xloc, loc);
                    }
                    loc += 20;
                    GroupChks[i].Size = chkSz;
                    GroupChks[i].Name = "checkBox" + i.ToString();
                    GroupChks[i].TabIndex = i;
                    string chkName = namesWithFullPath[i].Substring(len);
                    GroupChks[i].Text = chkName;
                    // If no file name matches, all buttons stay unchecked. Buttons in the same
                    // group box are mutually exclusive, so at most one can be checked later.
                    if(selectedGroup != null && selectedGroup.Equals(chkName))
                    {
                        GroupChks[i].Checked = true;
                    }
                    else
                    {
                        GroupChks[i].Checked = false;
                    }
                    grpLoadCases.Controls.Add(GroupChks[i]);
                }
                // The group box grows to fit the last row. The panel scrolls (AutoScroll), so long
                // lists stay reachable.
                grpLoadCases.Size = new System.Drawing.Size(grpLoadCases.Size.Width, loc + 10);
            }

        }
        private string getLastDirectoryName(string directoryPath)
        {
            // Returns the text after the last "\". It returns the whole input when there is no
            // "\", and an empty string when the path ends with "\".
            int index = directoryPath.LastIndexOf("\\");
            if (index < 0)
            {
                return directoryPath;
            }
            return directoryPath.Substring(index + 1);
        }
        private void FrmPerformGroupRuns_Load(object sender, System.EventArgs e)
        {
            // The radio buttons have to exist before any option is read. The static options below
            // carry the last applied choices across dialog instances.
            createGroupRadioButtons(SelectedGroup);
            // The first entry becomes the selection. With an empty list the editable combo stays
            // blank until the user types a path or browses.
            ArrayList seaStars = ProjectUtil.GetRecentUsedSeaStars();
            if (seaStars.Count > 0)
            {
                cmbSeaStar.Items.AddRange(seaStars.ToArray());
                cmbSeaStar.SelectedIndex = 0;
            }
            // cmbRunSeaStar, cmbCodeCheck and cmbFatigue are editable, so typed text can leave
            // SelectedIndex at -1. That value is saved and restored here as no selection.
            cmbInput.SelectedIndex = SSInputOption;
            cmbRunSeaStar.SelectedIndex = RunSeaStarOption;
            cmbCodeCheck.SelectedIndex = RunCodeCheckOption;
            cmbFatigue.SelectedIndex = RunFatigueOption;
            // The warning option always starts at index 2, "No Error Warning, No Inquiry to
            // Continue". It is not remembered.
            cmbWarning.SelectedIndex = 2;
            // Called explicitly because it sets the enabled state even if setting SelectedIndex
            // raises no change event.
            SetRunAttributes();
        }
        /// <summary>
        /// Runs each load case in order. For each failure it writes one line to ErrorMessages.txt
        /// in the project folder. With cmbWarning 0 it asks whether to go on, and a No stops the
        /// remaining cases. Text post files are converted only after a run that succeeds.
        /// </summary>
        public static void RunSeaStarInLoadCases(ArrayList loadCases, int cmbRunSeaStar, int cmbInput, int cmbFatigue, 
            int cmbCodeCheck, string program, string seastar, int cmbWarning, bool chkPostTextFiles)
        {
            // The method is static, so it takes the folder from GS and not from any dialog
            // instance.
            string projectFolder = GS.GetString(CapPropList.PROJECT_LOCATION);
            string errorMessageFile = projectFolder + "\\ErrorMessages.txt";
            // sw can be null. Every later use checks for it, and the runs go ahead without
            // logging.
            StreamWriter sw = FileUtil.GetStreamWriter(errorMessageFile);
            bool errorMessage = false;

            // The count is given up front. Next is called before each run, so the n-th load case
            // shows as step n.
            FrmStatusReport frmStatusReport = new FrmStatusReport("Running Analysis Group ...", loadCases.Count);
            foreach (string lcName in loadCases)
            {
                frmStatusReport.Next();
                // The same writer goes to FrmPerformAnalysis.Run, and the failure line below is
                // added after whatever that call writes.
                if (FrmPerformAnalysis.Run(projectFolder, lcName, cmbRunSeaStar, cmbInput, cmbFatigue,
                    cmbCodeCheck, program, seastar, cmbWarning, sw))
                {
                    if (chkPostTextFiles)
                    {
                        // The conversion runs right after its own successful run, before the next
                        // load case starts.
                        DbGenericMember.ConvertSeaPostFilesToText();
                    }
                }
                else
                {
                    errorMessage = true;
                    if (sw != null)
                    {
                        // The log is written only when the writer could be opened. The loop goes
                        // on either way.
                        sw.WriteLine("SeStar analysis run fails for load case " + lcName + ".");
                    }
                    // Only index 0 asks the user. With 1 or 2, failures are logged and the loop
                    // moves straight on.
                    if (cmbWarning == 0)
                    {
                        // Any answer other than Yes stops the remaining load cases.
                        if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Analysis run fails for load case " + lcName + "! Do you want to continue the rest of the runs?")))
                        {
                            break;
                        }
                    }
                }
            }
            // This is reached after a break too, so the status window always closes.
            frmStatusReport.Exit();
            // The writer must be closed before HasFileContainedContent and EditFile open the same
            // file.
            if (sw != null)
            {
                sw.Close();

                // The log opens for review after any failure in this batch, and also if the file
                // already holds content.
                if (errorMessage || FileUtil.HasFileContainedContent(errorMessageFile))
                {
                    ProjectUtil.EditFile(errorMessageFile);
                }

            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Done();
        }
        /// <summary>
        /// Pressing Escape also ends here, because btnCancel is the form's CancelButton.
        /// </summary>
        private void Done()
        {
            Close();
            Dispose();
        }

        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
            // The text may be a typed path that does not exist. In that case only the initial
            // folder is set and no file is preselected.
            string program = cmbSeaStar.Text;
            ofdSeaStar.InitialDirectory = FileUtil.GetValidFolder(program);
            if (File.Exists(program))
            {
                ofdSeaStar.FileName = program; ;
            }
            // The pick replaces the combo text only on OK. It goes into the recent list only when
            // btnApply_Click appends it.
            if (ofdSeaStar.ShowDialog() == DialogResult.OK)
            {
                cmbSeaStar.Text = ofdSeaStar.FileName;
            }

        }

        private void btnApply_Click(object sender, System.EventArgs e)
        {
            string seaStarArgs = null;
            string program = null;

            // Index 0 means no SeaStar run, so the program path is not checked and program and
            // seaStarArgs stay null.
            if (cmbRunSeaStar.SelectedIndex != 0)
            {
                string seastar = cmbSeaStar.Text;
                if (!File.Exists(seastar))
                {
                    MessageBox.Show("SeaStar Program, " + cmbSeaStar.Text + ", doesn't exist.", "Error", MessageBoxButtons.OK);
                    return;
                }

                // The folder of the running executable. It serves both as the fallback location of
                // CapStar.cmd and in building the arguments.
                string capViewFolder = FileUtil.GetValidFolder(System.Windows.Forms.Application.ExecutablePath);
                // The CapStar.cmd found through ProjectUtil is used first. The copy next to the
                // executable is the fallback.
                program = ProjectUtil.GetFullName("CapStar.cmd");
                if (!File.Exists(program))
                {
                    program = FileUtil.GetFullName(capViewFolder, "CapStar.cmd");
                }
                // seaStarArgs, not the raw path, is what reaches RunSeaStarInLoadCases as its
                // seastar parameter, with program holding the command file.
                seaStarArgs = ProjectUtil.GetCapStarArguments(seastar, capViewFolder);

                // Saved in both the project and the user properties before the runs start, so the
                // choice is kept even if the runs fail.
                GS.ProjProp.Append(CapPropList.SEASTAR, seastar);
                GS.UserProp.Append(CapPropList.SEASTAR, seastar);
            }

            string projectFolder = GS.GetString(CapPropList.PROJECT_LOCATION);
            string currentLoadCase = GS.GetString(CapPropList.LOAD_CASE_NAME);
            string groupName = getSelectedName(GroupChks); // name without the location
            string fullName = FileUtil.GetFullName(projectFolder + "\\capGroup", groupName);
            DfAnalysisGroup dag = new DfAnalysisGroup();
            // If the group file cannot be read, nothing runs and the dialog stays open.
            if( !dag.ReadAndCleanup(fullName) )
            {
                return;
            }

            // Control comes back here only after the loop over the load cases ends. The dialog
            // stays open during the whole batch.
            RunSeaStarInLoadCases(dag.LoadCases, cmbRunSeaStar.SelectedIndex, cmbInput.SelectedIndex, cmbFatigue.SelectedIndex,
                cmbCodeCheck.SelectedIndex, program, seaStarArgs, cmbWarning.SelectedIndex, chkPostTextFiles.Checked);
            // While the load case is restored after the batch, the drawing warnings follow the
            // dialog's warning choice (off only for index 2). The previous flag is put back
            // afterwards.
            bool oldWarningForDrawing = DrWaveData.SetNewAndGetOldWarningForDrawingFlag(cmbWarning.SelectedIndex != 2);
            DbScreen.ChangeLoadCaseWhenDifferent(currentLoadCase);
            DrWaveData.SetWarningForDrawingFlag(oldWarningForDrawing);
            
            // Saved so that the one-argument constructor preselects this group next time.
            GS.ProjProp.Put(CapPropList.ANALYSIS_GROUP_NAME, groupName);

            // These are saved only after a run starts, so Cancel keeps the previous defaults.
            SSInputOption = cmbInput.SelectedIndex;
            RunSeaStarOption = cmbRunSeaStar.SelectedIndex;
            RunCodeCheckOption = cmbCodeCheck.SelectedIndex;
            RunFatigueOption = cmbFatigue.SelectedIndex;

            // This closes the form without the Dispose call that Done makes.
            Close();

        }
        private void cmbSeaStar_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void chkSimult_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        private void cmbRunSeaStar_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetRunAttributes();
        }

        /// <summary>
        /// Index 1 (one by one) enables everything, including text post files. For every other
        /// index the text-file option is unchecked and disabled. Index 2 disables code check and
        /// fatigue. Index 3 also disables the program and input group. Index 0 disables only the
        /// program and input group.
        /// </summary>
        private void SetRunAttributes()
        {
            // Everything is re-enabled first, so a control disabled under an earlier mode comes
            // back when the mode changes.
            cmbCodeCheck.Enabled = true;
            cmbFatigue.Enabled = true;
            grpRunSeaStar.Enabled = true;
            if (cmbRunSeaStar.SelectedIndex == 1)
            {
                chkPostTextFiles.Enabled = true;
                return;
            }
            // Unchecking matters because btnApply_Click passes chkPostTextFiles.Checked even when
            // the box is disabled. Any index not listed below, such as -1, leaves the other
            // controls enabled.
            chkPostTextFiles.Checked = false;
            chkPostTextFiles.Enabled = false;
            if (cmbRunSeaStar.SelectedIndex == 2)
            {
                cmbCodeCheck.Enabled = false;
                cmbFatigue.Enabled = false;
            }
            else if (cmbRunSeaStar.SelectedIndex == 3)
            {
                grpRunSeaStar.Enabled = false;
                cmbCodeCheck.Enabled = false;
                cmbFatigue.Enabled = false;
            }
            else if (cmbRunSeaStar.SelectedIndex == 0)
            {
                grpRunSeaStar.Enabled = false;
            }

        }


        private void btnEditGroup_Click(object sender, EventArgs e)
        {
            // If no group is checked or the file is gone, the click does nothing.
            string fullName = GetSelectedFullName();
            if (File.Exists(fullName))
            {
                // The radio list is not rebuilt after the editor opens, so its names stay as they
                // were listed at load.
                FrmCapBase frmElementCentroid = new FrmAnalysisGroupEdit(fullName);
                frmElementCentroid.ShowAt(this);
            }
        }
        /// <summary>
        /// Gives the path of the checked group file inside GroupFolder.
        /// </summary>
        private string GetSelectedFullName()
        {
            string groupName = getSelectedName(GroupChks); // name without the location
            return FileUtil.GetFullName(GroupFolder, groupName);
        }
    }
}
