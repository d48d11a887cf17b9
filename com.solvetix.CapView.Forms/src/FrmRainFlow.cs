/*
 * Edits, runs and inspects rainflow fatigue input for one load case in a tabbed Windows Forms
 * dialog. Control data move through RainflowInput snapshots: ReadFromDataFile loads RfInput0 and
 * shows it, Save copies the screen into RfInput1, and UpdateRainflowData compares both with a
 * fresh file read before Perform runs CapFlowC or Done closes the form. File paths come from
 * LcFolder and are rebuilt in RefreshData when no folder was passed in. Safety factors, SCF
 * removal and the combined SCF view instead take the current load case from LoadCaseUtil. The QA
 * tab reads a text header of brace-node names, then seeks into a binary value file to show each
 * node's time-varying SCFs by load step as a table or plot.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.CapView.CodeCheck;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Summary description for frmRainFlow.
	/// </summary>
	public class FrmRainFlow : FrmFatigue
	{
        #region Fields
        /// <summary>
        /// RfInput0 is the snapshot last read from the input file and is the baseline for change
        /// checks. RfInput1 receives the screen values through Save and is the object written when
        /// the user agrees to save. Both are replaced on every ReadFromDataFile call.
        /// </summary>
        private RainflowInput RfInput0, RfInput1;
        /// <summary>
        /// The history path is set in Initialize and the folder in the constructors. RefreshData
        /// rebuilds both only when no folder was passed in.
        /// </summary>
        private string HisFileName;
        private string LcFolder;
        /// <summary>
        /// Notified with RefreshAction(1) after Done closes the form. When it is null, nothing is
        /// notified.
        /// </summary>
        IRefresh IParent;
        /// <summary>
        /// Read once in Initialize from the parent of the load-case folder, then handed to each SCF
        /// editor and viewer opened from this form.
        /// </summary>
        private FileFatigueSCFConfigRainflow SCFConfiguration;
        /// <summary>
        /// Replaced on each ReadSafetyFactors call. The max and min text boxes mirror it through
        /// SetSafetyFactors.
        /// </summary>
        private FatigueSafetyFactorFile FatSafetyFactors1;
        /// <summary>
        /// First load step and step count from the last header read that got past its second line.
        /// They label table and plot rows and bound the records read from the value file.
        /// </summary>
        private int LsBegin;
        private int NoOfLoadSteps;
        /// <summary>
        /// Maps each brace-node name to its position in the header file. The value is boxed as an
        /// int and unboxed in GetTvScfs, so it must stay an int.
        /// </summary>
        private SortedList TvScfMemberNames = new SortedList();
        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.TabControl tbcRainflow;
        private System.Windows.Forms.TabPage tabRainflow;
        private System.Windows.Forms.TabPage tabSN;
        private System.Windows.Forms.Button btnPerform;
        private System.Windows.Forms.Button btnHis;
        private System.Windows.Forms.TabPage tabScf;
        private System.Windows.Forms.CheckBox chkPrint;
        private System.Windows.Forms.Button btnEditScfData;
        private System.Windows.Forms.Button btnDataFile;
        private System.Windows.Forms.Button btnViewSnFile;
        private System.Windows.Forms.Button btnEditSnData;
        private System.Windows.Forms.Button btnViewDataFile;
        private System.Windows.Forms.Button btnPlotSnCurves;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnViewAllScf;
        private System.Windows.Forms.TextBox txtScaleFactor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCheckSCF;
        private System.Windows.Forms.TabPage tabSF;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSFData;
        private System.Windows.Forms.TextBox txtMinSF;
        private System.Windows.Forms.Button btnSF;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtMaxSF;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TabPage tabQA;
        private System.Windows.Forms.GroupBox grpTvScf;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbBrace;
        private System.Windows.Forms.Button btnRepTvScf;
        private System.Windows.Forms.Button btnPlotTvScf;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown nudLastStaticLS;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkLastStaticLS;
        private System.Windows.Forms.Button btnFat;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnViewSCFGlobal;
        private System.Windows.Forms.Button btnEditSCFGlobal;
        #endregion

        #region Constructors
        /// <param name="lcFolder">is the load case folder name in project.</param>
        /// <param name="parent">is the parent form which has a RefreshData() function defined.</param>
        public FrmRainFlow(string lcFolder, IRefresh parent)
		{
            // LcFolder is set here because Initialize does not assign it, and RefreshData and the
            // file reads depend on it.
            LcFolder = lcFolder;
            Initialize(lcFolder, parent);
		}
        /// <param name="parent">is the form that calls this form.</param>
        public FrmRainFlow(IRefresh parent)
        {
            // The current load case is looked up once. When it yields a folder, InpFolderName is
            // set from it, so RefreshData will not rebuild these paths later.
            LcFolder = LoadCaseUtil.GetLoadCaseFullName();
            Initialize(LcFolder, parent);
        }
        #endregion

        #region Initialize
        /// <summary>Initialize this form.</summary>
        /// <param name="lcFolder">is the load case folder name in project.</param>
        /// <param name="parent">is the form that calls this form.</param>
        public void Initialize(string lcFolder, IRefresh parent)
        {
            // Controls must exist before anything below or the Load handler touches them.
            InitializeComponent();

            // InpFolderName stays null when null is passed. RefreshData then takes the folder from
            // the current load case.
            InpFolderName = lcFolder;

			// All three paths depend on lcFolder. When it is null, RefreshData rebuilds them from
			// the current load case.
			FatFileName = lcFolder + "\\" + CapFlowBase.InputFileName;
			HisFileName = lcFolder + "\\Rainflow.his";
			InpFileName = lcFolder + "\\" + RainflowInput.InputFileNameStatic;
            IParent = parent;

            // Read() runs before the form is shown, so the SCF editors opened later receive
            // configuration data that is already loaded.
            string projFolder = FileUtil.GetParentDirectory(lcFolder);
            SCFConfiguration = new FileFatigueSCFConfigRainflow(projFolder);
            SCFConfiguration.Read();
        }
		#endregion

        #region FormLoadSaveUpdate

        /// <summary>
        /// RefreshData runs first because it fills LcFolder when no folder was given, and
        /// ReadFromDataFile and the header read both build paths from LcFolder.
        /// SetLastStaticLSAttributes runs last to match the spinner's enabled state to the check
        /// box.
        /// </summary>
        private void FrmRainFlow_Load(object sender, System.EventArgs e)
        {
            RefreshData();
            this.ReadFromDataFile();
            ProcessScfTvHeaderFile();
            SetLastStaticLSAttributes();

        }

        /// <summary>Reload data from file</summary>
        public override void RefreshData()
        {
            // When a folder was passed in, the paths built in Initialize stay as they are, and
            // only the title and safety factors are refreshed.
            if (InpFolderName == null)
            {
                LcFolder = LoadCaseUtil.GetLoadCaseFullName();
                FatFileName = LcFolder + "\\" + CapFlowBase.InputFileName;
                HisFileName = LcFolder + "\\Rainflow.his";
                InpFileName = LcFolder + "\\" + RainflowInput.InputFileNameStatic;
            }
            // The title shows only the last segment of the folder path.
            string lcName = FileUtil.GetLastPortionName(LcFolder);
            this.Text = "Rainflow Fatigue (" + lcName + ")";
            // The safety factors come from the load case reported by LoadCaseUtil, not from
            // LcFolder, so with an explicit folder the two sources can differ.
            ReadSafetyFactors();
        }

        private void btnRead_Click(object sender, System.EventArgs e)
        {
            ReadFromDataFile();
        }
        
        /// <summary>
        /// RfInput1 is built without a Read call. Save fills its control values from the screen
        /// before each comparison or write.
        /// </summary>
        private void ReadFromDataFile()
        {
            // A new baseline is read on every call, so after a run or reload the change checks in
            // UpdateRainflowData compare against the file as it now stands.
            RfInput0 = new RainflowInput(LcFolder);
			RfInput0.Read(0);
			// The previous RfInput1 is dropped, together with any screen values saved into it
			// earlier.
			this.RfInput1 = new RainflowInput(LcFolder);
            PopulateData2Screen(this.RfInput0);
        }
        
        private void PopulateData2Screen(RainflowInput rfi)
        {
            // Nelplot 1 sets the check box. Save writes back 1 or 0, so any other stored value
            // becomes 0 after a save.
            chkPrint.Checked = (rfi.Nelplot == 1);
            txtScaleFactor.Text = ObjectUtil.ToDisplayStringShort(rfi.Scalehis);
            // The spinner maximum follows the largest load step and is set before any Value
            // assignment below.
            int maxLs = LoadCaseUtil.GetMaxLoadStep();
            nudLastStaticLS.Maximum = maxLs;

            // Shown value when the last static step is used: the first dynamic step minus one,
            // clamped to -1. For example, a first dynamic step of 1 shows 0, and -4 shows -1. The
            // control minimum is -2, so -1 fits.
            int noStaticLS = ToFeProgram.GetFirstDynamicLoadStep() - 1;
            if (noStaticLS < -1)
            {
                noStaticLS = -1;
            }

            // A negative stored base load step means "use the last static load step"; the check
            // box stands for that code.
            if (rfi.BaseLoadStep < 0)
            {
                chkLastStaticLS.Checked = true;
                nudLastStaticLS.Value = noStaticLS;
                nudLastStaticLS.Enabled = false;
            }
            else
            {
                // Raise the maximum first, because assigning a Value above Maximum throws
                // ArgumentOutOfRangeException.
                if (rfi.BaseLoadStep > maxLs)
                {
                    nudLastStaticLS.Maximum = rfi.BaseLoadStep;
                }
                nudLastStaticLS.Value = rfi.BaseLoadStep;
                nudLastStaticLS.Enabled = true;
            }

            // Button states are refreshed whenever data are put on the screen.
            SetAttributes();
        }

        /// <summary>
        /// Each view button is enabled only when its file exists at the moment of the call.
        /// </summary>
        private void SetAttributes()
        {
            // File.Exists is checked on every call. A file produced by a later run enables its
            // button only after SetAttributes runs again, as it does after Perform.
            if (File.Exists(FatFileName))
            {
                btnFat.Enabled = true;
            }
            else
            {
                btnFat.Enabled = false;
            }
            if (File.Exists(HisFileName))
            {
                btnHis.Enabled = true;
            }
            else
            {
                btnHis.Enabled = false;
            }
            if (File.Exists(InpFileName))
            {
                btnDataFile.Enabled = true;
            }
            else
            {
                btnDataFile.Enabled = false;
            }
        }
        
        /// <summary>
        /// Copies screen values into rfi. Double.Parse uses the current culture and throws on text
        /// that is not a number.
        /// </summary>
        public void Save(RainflowInput rfi)
        {
            rfi.Nelplot = (chkPrint.Checked == true ? 1 : 0);
            // A FormatException raised here is not caught in this form, so Perform, Done and the
            // file-view buttons stop at this call when the scale text is not a number.
            rfi.Scalehis = Double.Parse(txtScaleFactor.Text);

            rfi.BaseLoadStep = GetBaseLoadStepCode();
        }

        /// <summary>
        /// Returns -1 when the check box is set, otherwise the spinner value. This matches the
        /// negative-code rule read in PopulateData2Screen.
        /// </summary>
        private int GetBaseLoadStepCode()
        {
            if (chkLastStaticLS.Checked)
            {
                // While the box is checked, whatever number the disabled spinner still shows is
                // ignored.
                return -1;
            }
            // The decimal spinner value is cast to int, which drops any fraction.
            return (int)nudLastStaticLS.Value;
        }
        
        private void btnPerform_Click(object sender, System.EventArgs e)
        {
            // A false result means the user cancelled or declined. On true, the analysis starts
            // with the file as the prompts left it.
            if (!UpdateRainflowData())
            {
                return;
            }

            // Runs the analysis on the saved input. The input and header files are then read
            // again, because the run can produce new ones. SetAttributes enables the view buttons
            // for any files that now exist.
            CapFlowC capFlow = new CapFlowC(LcFolder);
            capFlow.Run(true);

            this.ReadFromDataFile();
            ProcessScfTvHeaderFile();

            SetAttributes();
        }
        
        private void btnDone_Click(object sender, System.EventArgs e)
        {
            // Closes only when the data were saved or accepted. The parent is refreshed after
            // closing.
            if (UpdateRainflowData())
            {
                // Close comes before RefreshAction, so the parent refreshes after the data are
                // written and this form is closed.
                this.Close();
                if (IParent != null)
                {
                    IParent.RefreshAction(1);
                }
            }
        }
        
        /// <summary>
        /// Compares three states: RfInput0 (the file as read last), RfInput1 (the screen values)
        /// and rfi0 (the file as it is now). Returns false to stop the caller from running or
        /// closing. Returns true after writing, or after the user chooses to keep the file as it
        /// is.
        /// </summary>
        private bool UpdateRainflowData()
        {
            Save(RfInput1);

            // Any code other than 0 prompts, including -1 from the last-static-step check box.
            if (RfInput1.BaseLoadStep != 0)
            {
                DialogResult dialogResult1 = MessageUtil.Confirmation("For Rainflow analysis, the recommended Base Load Step is 0 " + 
                    "for no static load removal. \r\nDo you want to keep the data?");
                // Only Yes continues. No, or closing the prompt, returns false, so Done keeps the
                // form open and Perform does not run.
                if (DialogResult.Yes.Equals(dialogResult1))
                {
                    //ok
                }
                else
                {
                    return false;
                }
            }

            // rfi0 is a fresh read taken after the base-step prompt, so it reflects edits made in
            // the file editor while this form was open.
            RainflowInput rfi0 = new RainflowInput(LcFolder);
            rfi0.Read(0);
            // Worked case: the scale text goes from 1.0 to 2.0 and the file is untouched. RfInput1
            // then differs from RfInput0 while RfInput0 equals rfi0, so the plain save prompt
            // below decides. Yes writes 2.0 and ends with true; No returns false.
            if (!RfInput1.EqualDataOnly(RfInput0))
            {               
                // Both the screen and the file changed since the last read. Yes writes the screen
                // values, No keeps the file, Cancel aborts.
                if (!RfInput0.EqualDataOnly(rfi0))
                {
                    DialogResult dialogResult = MessageUtil.ConfirmationCancel("Rainflow data in the data file and memory have been both modified." +
                        "\r\nDo you want to save the data in memory to the file?\r\nClick Yes to update the data file and click No to discard any modification in memory.");
                    if (DialogResult.Yes.Equals(dialogResult))
					{
						// The screen values win, and the external edits to the file are
						// overwritten.
						this.RfInput1.WriteInput();
                        return true;
                    }
                    else if (DialogResult.No.Equals(dialogResult))
                    {
                        // Nothing is written, so the file keeps its external edits, and the next
                        // ReadFromDataFile shows them on screen.
                        return true;
                    }
                    else //Cancel
                    {
                        return false;
                    }
                }
                    
                else
                {
                    DialogResult dialogResult = MessageUtil.Confirmation("Do you want to save data?");
                    if (DialogResult.Yes.Equals(dialogResult))
					{
						// After writing, control falls through to the final return true.
						this.RfInput1.WriteInput();
                    }
                    else
                    {
                        return false;
                    }
				}
            }
            else
            {
                // Only the file changed. Either answer returns true, and only Yes overwrites the
                // file with the screen values.
                if (!RfInput0.EqualDataOnly(rfi0))
                {
                    DialogResult dialogResult = MessageUtil.Confirmation("Rainflow data in the data file have been both modified." +
                        "\r\nDo you want to save the data in memory to the file?\r\nClick Yes to update the data file and else to discard data in memory.");
                    if (DialogResult.Yes.Equals(dialogResult))
                    {
                        // In this branch the screen equals RfInput0, so Yes writes back the values
                        // last read and undoes the external edit.
                        this.RfInput1.WriteInput();
                        return true;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            // Also reached when neither the screen nor the file changed, in which case nothing is
            // written.
            return true;
        }
        #endregion

        #region File Viewing and Editing

        private void btnFat_Click(object sender, System.EventArgs e)
        {
            // Each view button opens its file in the project editor. SetAttributes keeps the
            // button disabled while the file is missing.
            ProjectUtil.EditFile(FatFileName);
        }
        
        private void btnHis_Click(object sender, System.EventArgs e)
        {
            ProjectUtil.EditFile(HisFileName);
        }
        
        private void btnDataFile_Click(object sender, System.EventArgs e)
        {
			ProjectUtil.EditFile(InpFileName);
        }
        
        private void btnEditScfData_Click(object sender, System.EventArgs e)
        {
            this.EditScfData(0);
        }

        /// <summary>
        /// locationType 0 is the load-case override file and 1 is the global file, as the two
        /// button groups show. The editor is modeless and gets the current base load step code.
        /// </summary>
        protected void EditScfData(int locationType)
        {
            // The SCF folder comes from GetScfFileLocation for the chosen location type, and the
            // editor receives its parent directory.
            string scfFolder = GetScfFileLocation(locationType);
            // The editor receives -1 when the last-static-step box is set, the same code that Save
            // stores.
            int baseLoadStep = GetBaseLoadStepCode();

            FrmEditScfFile frm = new FrmEditScfFile(FileUtil.GetParentDirectory(scfFolder), locationType, SCFConfiguration, baseLoadStep);
            // Show is modeless, so this method returns at once while the editor stays open.
            frm.Show();
        }
        
        private void btnViewDataFile_Click(object sender, System.EventArgs e)
        {
            ViewDataFile(0);
        }

        /// <summary>
        /// Save runs first so the screen values stay in RfInput1 while the user works in the file
        /// editor.
        /// </summary>
        private void ViewDataFile(int locationType)
        {
            // Save does not write the file; it only refreshes RfInput1.
            Save(RfInput1);
            // Location type 0 or 1 picks the load-case copy or the global copy of the SCF input
            // file.
            ProjectUtil.EditFile(FatigueFile.GetInputFileFullName(locationType, FatigueScfFile.InputFileNameStatic));
        }
        
        private void btnEditSnData_Click(object sender, System.EventArgs e)
        {
            // The screen values are kept in RfInput1 before the SN editor opens. Nothing is
            // written here.
            Save(RfInput1);
            DisplaySnFile();
        }
        
        private void btnViewSnFile_Click(object sender, System.EventArgs e)
        {
            Save(RfInput1);
            // SN data always use location type 1, the same code the global SCF buttons pass.
            ProjectUtil.EditFile(FatigueFile.GetInputFileFullName(1, FatigueSnFile.InputFileNameStatic));
        }

        private void btnPlotSnCurves_Click(object sender, System.EventArgs e)
        {
            Save(RfInput1);
            PlotSNCurves();
        }
        
        private void btnPlotSnCurves_Click_1(object sender, System.EventArgs e)
        {
            // InitializeComponent attaches this handler to the plot button.
            Save(RfInput1);
            PlotSNCurves();
        }
        private void btnViewAllScf_Click(object sender, System.EventArgs e)
        {
            string projPath = GS.GetString(CapPropList.PROJECT_LOCATION);
            // The combined view reads the load case reported by LoadCaseUtil, not LcFolder, and
            // passes the fatigue node names from the database to the read.
            FatigueScfFile scfFile = new FatigueScfFile(LoadCaseUtil.GetLoadCaseFullName());
            ArrayList nodeNames = DbNode.GetFatigueNodeNames();
            scfFile.ReadAndClose(nodeNames);
            int baseLoadStep = GetBaseLoadStepCode();
            // The viewer is modeless and, like the SCF editors, gets the base load step code.
            FrmEditScfMemData FrmScf = new FrmEditScfMemData(scfFile.ScfList, true, SCFConfiguration, baseLoadStep);
            FrmScf.Show();
        }

        #endregion

        #region SCF

        private void btnCheckSCF_Click(object sender, System.EventArgs e)
        {
            // Forwards the click to CheckSCFData.
            CheckSCFData();
        }

        #endregion

        #region SF

        private void btnSF_Click(object sender, System.EventArgs e)
        {
            // The safety-factor file is looked up in the load case reported by LoadCaseUtil.
            string sfPath = LoadCaseUtil.GetFullName("Fatigue.sf");
            if (File.Exists(sfPath))
            {
                ProjectUtil.EditFile(sfPath);
                // The file editor does not block this form, so reloading the factors is left to
                // the user's answer.
                DialogResult dialogResult = MessageUtil.Confirmation("Do you want to read the data from the Safety Factors file again?");
                if (DialogResult.Yes.Equals(dialogResult))
                {
                    ReadSafetyFactors();
                }
            }
            else
            {
                // With no file, the max and min boxes keep whatever was read last.
                MessageBox.Show("Safety factors are not applied because no data are defined in file " + sfPath);
            }
        }

        private void ReadSafetyFactors()
        {
            // Every call builds a new object, so the form shows what Read returns for the current
            // load case at that moment.
            this.FatSafetyFactors1 = new FatigueSafetyFactorFile(LoadCaseUtil.GetLoadCaseFullName());
			this.FatSafetyFactors1.Read();
			SetSafetyFactors();
		}
        
        private void SetSafetyFactors()
        {
            // Both boxes are read-only in the designer, so this text is for display only.
            txtMaxSF.Text = this.FatSafetyFactors1.GetMax().ToString();
            txtMinSF.Text = this.FatSafetyFactors1.GetMin().ToString();
        }
        
        /// <summary>
        /// Reads the factors on first use. The dialog is modal, so the max and min boxes are
        /// refreshed only after it closes.
        /// </summary>
        private void btnSFData_Click(object sender, System.EventArgs e)
        {
            // RefreshData already reads the factors during Load, so an object is normally in place
            // here.
            if (this.FatSafetyFactors1 == null)
            {
                ReadSafetyFactors();
            }
            FrmEditFatigueSfData FrmSf = new FrmEditFatigueSfData(this.FatSafetyFactors1);
            FrmSf.ShowDialog();
            SetSafetyFactors();
        }
        #endregion

        #region SCF Types

        private void cmbScfType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetScfTypeAttributes();
        }

        private void SetScfTypeAttributes()
        {
        }

        private void tabSF_Click(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region QA

        private void tbcRainflow_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads the brace-node list from Fatigue.ScfTvHeader. The layout read here is: one skipped
        /// line, a line whose first token is the first load step, a line whose first token is the
        /// step count, one skipped line, then one node name per line until the end.
        /// </summary>
        private void ProcessScfTvHeaderFile()
        {
            //determine the number of fatigue load steps in the headar file Fatigue.ScfTvHeader
            cmbBrace.Items.Clear();
            // Both lists are emptied first, so a failed read leaves no stale names from an earlier
            // header.
            TvScfMemberNames.Clear();
            ReadAsciiFlexibleFormat scfTvH = new ReadAsciiFlexibleFormat(LcFolder + "\\Fatigue.ScfTvHeader");
            // A missing or unreadable header leaves the combo box and the name list empty.
            // GetSectionName then returns null, so Plot and Table do nothing.
            if (!scfTvH.OpenFile())
            {
                return;
            }
            // The first line is skipped without parsing.
            scfTvH.ReadLine();
            string[] sa = scfTvH.GetNextLineDataInArray();
            if (sa == null)
            {
                scfTvH.CloseFile();
                return;
            }
            // Int32.Parse throws when the first token is not an integer.
            LsBegin = Int32.Parse(sa[0]);
            sa = scfTvH.GetNextLineDataInArray();
            NoOfLoadSteps = Int32.Parse(sa[0]);
            // The third line is read and discarded before the node names begin.
            sa = scfTvH.GetNextLineDataInArray();
            int k = 0;
            sa = scfTvH.GetNextLineDataInArray();//Begin read brace node names at this line
            // A new list replaces the one cleared above. GetSectionName and GetScfs reach it
            // through this field, so they see the replacement.
            this.TvScfMemberNames = new SortedList();
            while (sa != null)
            {
                cmbBrace.Items.Add(sa[0]);
                // The value is the node's position in the header, which GetTvScfs uses to find the
                // record. A repeated name makes SortedList.Add throw.
                TvScfMemberNames.Add(sa[0], k);
                // k counts the name lines, so the first node name gets 0, the second gets 1, and
                // so on.
                k = k + 1;
                sa = scfTvH.GetNextLineDataInArray();
            }
            scfTvH.CloseFile();
        }

        /// <summary>
        /// Reads the time-varying SCF records of one brace node for steps is1 to is2-1 from an
        /// already open value file. secName must be a key of tvScfMemberNames, otherwise the
        /// unboxing cast fails.
        /// </summary>
        public static ArrayList GetTvScfs(string secName, SortedList tvScfMemberNames, int is1, int is2, FileStream tvScfFS, BinaryReader tvScfBR)//is2 excslusive
        {
            // The node count per step is taken from the header list, so it must match the number
            // of records per step in the value file.
            int noBraceNodes = tvScfMemberNames.Count;
            ArrayList tvScfs = new ArrayList();
            // Each brace-node record is 4*8 = 32 bytes, and records are stored load-step-major:
            // all nodes for step 0, then all nodes for step 1, and so on. The record's place
            // within a step is the index from the header file, not the combo box position. The
            // combo box is sorted, so its order can differ from the file order.
            long offset = ((int)tvScfMemberNames[secName]) * 4*8;
            for (int k = is1; k < is2; k++)
            {
                // Seek position is step * nodeCount * 32 + nodeIndex * 32. For example, with 10
                // nodes, node index 3 and step k = 2, the position is 640 + 96 = 736. The range is
                // is1 inclusive to is2 exclusive, so is1 == is2 returns an empty list.
                long seekP = k * noBraceNodes * 4 * 8 + offset;
                tvScfFS.Seek(seekP, SeekOrigin.Begin);
                Scf scf = new Scf();
                // Scf.Read reads from the current stream position, which the Seek above sets for
                // each step.
                scf.Read(tvScfBR);
                tvScfs.Add(scf);
            }

            // The list holds one Scf per step, in ascending step order.
            return tvScfs;
            
        }

        /// <summary>
        /// Returns the selected brace-node name, or null when nothing is selected or the text is
        /// not in the list read from the header.
        /// </summary>
        private string GetSectionName()
        {
            if (cmbBrace.Text == null)
            {
                return null;
            }
            string secName = cmbBrace.Text;
            if (!TvScfMemberNames.Contains(secName))
            {
                return null;
            }
            return secName;
        }

        /// <summary>
        /// Reads every step from 0 to NoOfLoadSteps-1 for one node. NoOfLoadSteps comes from the
        /// last header read.
        /// </summary>
        private ArrayList GetScfs(string secName)
        {
            FileStream fs = new FileStream(LcFolder + "\\Fatigue.ScfTvValue", FileMode.Open);
            BinaryReader br = new BinaryReader(fs);
            ArrayList tvScfs = GetTvScfs(secName, TvScfMemberNames, 0, NoOfLoadSteps, fs, br);
            // The reader is closed before the stream it wraps.
            br.Close();
            fs.Close();
            return tvScfs;
        }

        private void btnRepTvScf_Click(object sender, EventArgs e)
        {
            string secName = GetSectionName();
            if (secName == null)
            {
                return;
            }
            ArrayList tvScfs = GetScfs(secName);
            // Table rows are numbered from LsBegin, taken from the last header read.
            TableTvScf(secName, tvScfs, this.LsBegin);
        }

        public static void TableTvScf(string secName, ArrayList tvScfs, int lsBegin)
        {
            // Caption of the row-label column.
            string CL_LS = "LS";
            string[] TITLE = new string[8];
            // Column order must match the field order written into OutputView below.
            TITLE[0] = "saib(1,3)";
            TITLE[1] = "saob(2,4)";
            TITLE[2] = "sbib(1,3)";
            TITLE[3] = "sbob(2,4)";
            TITLE[4] = "saic(1,3)";
            TITLE[5] = "saoc(2,4)";
            TITLE[6] = "sbic(1,3)";
            TITLE[7] = "sboc(2,4)";
            // One table row per record, so an empty list gives a table with no rows.
            int nLS = tvScfs.Count;
            string[] LSInView = new string[nLS];
            string[,] OutputView = new string[nLS, 8];
            int k = 0;
            foreach (Scf scf in tvScfs)
            {
                // Row labels are absolute load steps. With lsBegin 5, the third record is labeled
                // 7.
                LSInView[k] = (lsBegin + k).ToString();
                OutputView[k, 0] = scf.saib.ToString();
                OutputView[k, 1] = scf.saob.ToString();
                OutputView[k, 2] = scf.sbib.ToString();
                OutputView[k, 3] = scf.sbob.ToString();
                OutputView[k, 4] = scf.saic.ToString();
                OutputView[k, 5] = scf.saoc.ToString();
                OutputView[k, 6] = scf.sbic.ToString();
                OutputView[k, 7] = scf.sboc.ToString();
                k++;
            }
            string title = "SCFs for Section " + secName;
            FrmViewTable FrmTab = new FrmViewTable(LSInView, OutputView, CL_LS, TITLE, title);
            FrmTab.ShowTable();
        }

        private void btnPlotTvScf_Click(object sender, EventArgs e)
        {
            string secName = GetSectionName();
            if (secName == null)
            {
                return;
            }
            ArrayList tvScfs = GetScfs(secName);
            PlotTvScf(secName, tvScfs, this.LsBegin);
        }

        public static void PlotTvScf(string secName, ArrayList tvScfs, int lsBegin)
        {
            string[] TITLE = new string[8];
            TITLE[0] = "saib(1,3)";
            TITLE[1] = "saob(2,4)";
            TITLE[2] = "sbib(1,3)";
            TITLE[3] = "sbob(2,4)";
            TITLE[4] = "saic(1,3)";
            TITLE[5] = "saoc(2,4)";
            TITLE[6] = "sbic(1,3)";
            TITLE[7] = "sboc(2,4)";
            int nLS = tvScfs.Count;
            ArrayList LSInPlot = new ArrayList();
            float[] LSInView = new float[nLS];
            float[,] OutputView = new float[nLS, 8];
            int k = 0;
            foreach (Scf scf in tvScfs)
            {
                // LSInPlot holds the same step numbers as LSInView, as ints for the plot form.
                int ls = lsBegin + k;
                LSInPlot.Add(ls);
                LSInView[k] = (float)(ls);
                // Each SCF is narrowed to float for plotting, so the plotted values keep about
                // seven significant digits.
                OutputView[k, 0] = (float)(scf.saib);
                OutputView[k, 1] = (float)(scf.saob);
                OutputView[k, 2] = (float)(scf.sbib);
                OutputView[k, 3] = (float)(scf.sbob);
                OutputView[k, 4] = (float)(scf.saic);
                OutputView[k, 5] = (float)(scf.saoc);
                OutputView[k, 6] = (float)(scf.sbic);
                OutputView[k, 7] = (float)(scf.sboc);
                k++;
            }

            string title = "SCFs for Section " + secName;
            string form = "Time Varying SCFS for " + secName;
            // The plot form is held as its base type FrmShowPlots, and ShowFirst displays it.
            FrmShowPlots plots = new FrmShowCapViewLSPlots(LSInPlot, LSInView, OutputView, TITLE, form, "LS", "SCF", "", "", title);
            plots.ShowFirst();
        }

        #endregion QA

        private void chkLastStaticLS_CheckedChanged(object sender, EventArgs e)
        {
            // Only the spinner's enabled state follows the box; its value stays as it was.
            SetLastStaticLSAttributes();
        }

        private void SetLastStaticLSAttributes()
        {
            if (this.chkLastStaticLS.Checked)
            {
                this.nudLastStaticLS.Enabled = false;
            }
            else
            {
                this.nudLastStaticLS.Enabled = true;
            }
        }

        /// <summary>
        /// Deletes only the load-case SCF file; the global SCF data in the project folder are not
        /// touched.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // The path is built from the load case reported by LoadCaseUtil, not from LcFolder.
            string fileName = LoadCaseUtil.GetFullName(FatigueScfFile.InputFileNameStatic);
            if (File.Exists(fileName))
            {
                DialogResult dr = MessageUtil.Confirmation("Do you really want to the SCF data file in this load case?");
                if (DialogResult.Yes.Equals(dr))
                {
                    // Nothing is deleted unless the user answers Yes.
                    File.Delete(fileName);
                }
            }
            else
            {
                MessageBox.Show("Load Case fatigue SCF file does not exist.");
            }
        }

        private void btnEditSCFGlobal_Click(object sender, EventArgs e)
        {
            // Location type 1 selects the global SCF data, and 0 selects the load-case override.
            this.EditScfData(1);
        }

        private void btnViewSCFGlobal_Click(object sender, System.EventArgs e)
        {
            // Works like the override view, but for location type 1, the global file.
            ViewDataFile(1);
        }

        #region Dispose and Designer
        /// <summary>
        /// Designer components are disposed only on an explicit Dispose, not from a finalizer.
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
        /// Builds the five tabs and attaches every event handler. The spinner minimum set here is
        /// what lets PopulateData2Screen assign -1. btnDone is also the form's CancelButton, so
        /// pressing Esc runs the same save prompts as Done. cmbBrace is a sorted DropDownList, so
        /// its Text is either a listed name or empty.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRainFlow));
            this.btnDone = new System.Windows.Forms.Button();
            this.tbcRainflow = new System.Windows.Forms.TabControl();
            this.tabRainflow = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.nudLastStaticLS = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.chkLastStaticLS = new System.Windows.Forms.CheckBox();
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.btnDataFile = new System.Windows.Forms.Button();
            this.txtScaleFactor = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnFat = new System.Windows.Forms.Button();
            this.btnPerform = new System.Windows.Forms.Button();
            this.tabSN = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPlotSnCurves = new System.Windows.Forms.Button();
            this.btnViewSnFile = new System.Windows.Forms.Button();
            this.btnEditSnData = new System.Windows.Forms.Button();
            this.tabScf = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnViewSCFGlobal = new System.Windows.Forms.Button();
            this.btnEditSCFGlobal = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.btnCheckSCF = new System.Windows.Forms.Button();
            this.btnViewAllScf = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnViewDataFile = new System.Windows.Forms.Button();
            this.btnEditScfData = new System.Windows.Forms.Button();
            this.tabSF = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnSFData = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSF = new System.Windows.Forms.Button();
            this.txtMinSF = new System.Windows.Forms.TextBox();
            this.txtMaxSF = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tabQA = new System.Windows.Forms.TabPage();
            this.grpTvScf = new System.Windows.Forms.GroupBox();
            this.btnPlotTvScf = new System.Windows.Forms.Button();
            this.btnRepTvScf = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbBrace = new System.Windows.Forms.ComboBox();
            this.btnHis = new System.Windows.Forms.Button();
            this.tbcRainflow.SuspendLayout();
            this.tabRainflow.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLastStaticLS)).BeginInit();
            this.tabSN.SuspendLayout();
            this.tabScf.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabSF.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabQA.SuspendLayout();
            this.grpTvScf.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDone.Location = new System.Drawing.Point(93, 363);
            this.btnDone.Margin = new System.Windows.Forms.Padding(2);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(178, 22);
            this.btnDone.TabIndex = 1;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // tbcRainflow
            // 
            this.tbcRainflow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcRainflow.Controls.Add(this.tabRainflow);
            this.tbcRainflow.Controls.Add(this.tabSN);
            this.tbcRainflow.Controls.Add(this.tabScf);
            this.tbcRainflow.Controls.Add(this.tabSF);
            this.tbcRainflow.Controls.Add(this.tabQA);
            this.tbcRainflow.Location = new System.Drawing.Point(9, 11);
            this.tbcRainflow.Margin = new System.Windows.Forms.Padding(2);
            this.tbcRainflow.Name = "tbcRainflow";
            this.tbcRainflow.SelectedIndex = 0;
            this.tbcRainflow.Size = new System.Drawing.Size(362, 347);
            this.tbcRainflow.TabIndex = 2;
            this.tbcRainflow.Click += new System.EventHandler(this.tbcRainflow_Click);
            // 
            // tabRainflow
            // 
            this.tabRainflow.Controls.Add(this.groupBox4);
            this.tabRainflow.Controls.Add(this.btnFat);
            this.tabRainflow.Controls.Add(this.btnPerform);
            this.tabRainflow.Location = new System.Drawing.Point(4, 22);
            this.tabRainflow.Margin = new System.Windows.Forms.Padding(2);
            this.tabRainflow.Name = "tabRainflow";
            this.tabRainflow.Padding = new System.Windows.Forms.Padding(2);
            this.tabRainflow.Size = new System.Drawing.Size(354, 321);
            this.tabRainflow.TabIndex = 0;
            this.tabRainflow.Text = "Run Rainflow";
            this.tabRainflow.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.groupBox1);
            this.groupBox4.Controls.Add(this.chkPrint);
            this.groupBox4.Controls.Add(this.btnDataFile);
            this.groupBox4.Controls.Add(this.txtScaleFactor);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Location = new System.Drawing.Point(4, 6);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox4.Size = new System.Drawing.Size(346, 244);
            this.groupBox4.TabIndex = 114;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Control Data";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.Location = new System.Drawing.Point(10, 20);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(327, 32);
            this.label8.TabIndex = 116;
            this.label8.Text = "Note that only the member forces from the last DYN2 macro are used for damage calculations. ";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.nudLastStaticLS);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.chkLastStaticLS);
            this.groupBox1.Location = new System.Drawing.Point(4, 112);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(337, 94);
            this.groupBox1.TabIndex = 113;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Base Load Removal from SCF and Stress Calculation";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Location = new System.Drawing.Point(8, 75);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(324, 24);
            this.label6.TabIndex = 115;
            this.label6.Text = "Note: It is recommended to set Base Load Step to be 0.";
            // 
            // nudLastStaticLS
            // 
            this.nudLastStaticLS.Location = new System.Drawing.Point(186, 49);
            this.nudLastStaticLS.Margin = new System.Windows.Forms.Padding(2);
            this.nudLastStaticLS.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            -2147483648});
            this.nudLastStaticLS.Name = "nudLastStaticLS";
            this.nudLastStaticLS.Size = new System.Drawing.Size(94, 20);
            this.nudLastStaticLS.TabIndex = 114;
            this.nudLastStaticLS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 50);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(157, 13);
            this.label5.TabIndex = 113;
            this.label5.Text = "or Specify Base Load Step here";
            // 
            // chkLastStaticLS
            // 
            this.chkLastStaticLS.AutoSize = true;
            this.chkLastStaticLS.Location = new System.Drawing.Point(9, 24);
            this.chkLastStaticLS.Margin = new System.Windows.Forms.Padding(2);
            this.chkLastStaticLS.Name = "chkLastStaticLS";
            this.chkLastStaticLS.Size = new System.Drawing.Size(284, 17);
            this.chkLastStaticLS.TabIndex = 112;
            this.chkLastStaticLS.Text = "Use Last Static Analysis Load Step as Base Load Step";
            this.chkLastStaticLS.UseVisualStyleBackColor = true;
            this.chkLastStaticLS.CheckedChanged += new System.EventHandler(this.chkLastStaticLS_CheckedChanged);
            // 
            // chkPrint
            // 
            this.chkPrint.AutoSize = true;
            this.chkPrint.Location = new System.Drawing.Point(11, 56);
            this.chkPrint.Margin = new System.Windows.Forms.Padding(2);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Size = new System.Drawing.Size(153, 17);
            this.chkPrint.TabIndex = 6;
            this.chkPrint.Text = "Print Stress History (for QA)";
            this.chkPrint.UseVisualStyleBackColor = true;
            // 
            // btnDataFile
            // 
            this.btnDataFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDataFile.Location = new System.Drawing.Point(13, 213);
            this.btnDataFile.Margin = new System.Windows.Forms.Padding(2);
            this.btnDataFile.Name = "btnDataFile";
            this.btnDataFile.Size = new System.Drawing.Size(315, 23);
            this.btnDataFile.TabIndex = 101;
            this.btnDataFile.Text = "View Control File";
            this.btnDataFile.Click += new System.EventHandler(this.btnDataFile_Click);
            // 
            // txtScaleFactor
            // 
            this.txtScaleFactor.Location = new System.Drawing.Point(188, 80);
            this.txtScaleFactor.Margin = new System.Windows.Forms.Padding(2);
            this.txtScaleFactor.Name = "txtScaleFactor";
            this.txtScaleFactor.Size = new System.Drawing.Size(95, 20);
            this.txtScaleFactor.TabIndex = 111;
            this.txtScaleFactor.Text = "1.0";
            this.txtScaleFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 81);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 13);
            this.label2.TabIndex = 110;
            this.label2.Text = "History Force Scaling Factor";
            // 
            // btnFat
            // 
            this.btnFat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFat.Location = new System.Drawing.Point(6, 291);
            this.btnFat.Margin = new System.Windows.Forms.Padding(2);
            this.btnFat.Name = "btnFat";
            this.btnFat.Size = new System.Drawing.Size(344, 21);
            this.btnFat.TabIndex = 3;
            this.btnFat.Text = "View Damage Results in File";
            this.btnFat.Click += new System.EventHandler(this.btnFat_Click);
            // 
            // btnPerform
            // 
            this.btnPerform.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPerform.Location = new System.Drawing.Point(6, 259);
            this.btnPerform.Margin = new System.Windows.Forms.Padding(2);
            this.btnPerform.Name = "btnPerform";
            this.btnPerform.Size = new System.Drawing.Size(345, 21);
            this.btnPerform.TabIndex = 2;
            this.btnPerform.Text = "Perform Rainflow Calculations";
            this.btnPerform.Click += new System.EventHandler(this.btnPerform_Click);
            // 
            // tabSN
            // 
            this.tabSN.Controls.Add(this.label1);
            this.tabSN.Controls.Add(this.btnPlotSnCurves);
            this.tabSN.Controls.Add(this.btnViewSnFile);
            this.tabSN.Controls.Add(this.btnEditSnData);
            this.tabSN.Location = new System.Drawing.Point(4, 22);
            this.tabSN.Margin = new System.Windows.Forms.Padding(2);
            this.tabSN.Name = "tabSN";
            this.tabSN.Padding = new System.Windows.Forms.Padding(2);
            this.tabSN.Size = new System.Drawing.Size(354, 321);
            this.tabSN.TabIndex = 1;
            this.tabSN.Text = "SN Curves";
            this.tabSN.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(11, 166);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(332, 118);
            this.label1.TabIndex = 104;
            this.label1.Text = "Note: SN curve data are saved  in file Fatigue.sn located under the project folder.";
            // 
            // btnPlotSnCurves
            // 
            this.btnPlotSnCurves.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPlotSnCurves.Location = new System.Drawing.Point(14, 120);
            this.btnPlotSnCurves.Margin = new System.Windows.Forms.Padding(2);
            this.btnPlotSnCurves.Name = "btnPlotSnCurves";
            this.btnPlotSnCurves.Size = new System.Drawing.Size(330, 23);
            this.btnPlotSnCurves.TabIndex = 103;
            this.btnPlotSnCurves.Text = "Plot All SN Curves";
            this.btnPlotSnCurves.Click += new System.EventHandler(this.btnPlotSnCurves_Click_1);
            // 
            // btnViewSnFile
            // 
            this.btnViewSnFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewSnFile.Location = new System.Drawing.Point(14, 75);
            this.btnViewSnFile.Margin = new System.Windows.Forms.Padding(2);
            this.btnViewSnFile.Name = "btnViewSnFile";
            this.btnViewSnFile.Size = new System.Drawing.Size(330, 23);
            this.btnViewSnFile.TabIndex = 100;
            this.btnViewSnFile.Text = "View SN Data File";
            this.btnViewSnFile.Click += new System.EventHandler(this.btnViewSnFile_Click);
            // 
            // btnEditSnData
            // 
            this.btnEditSnData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditSnData.Location = new System.Drawing.Point(14, 28);
            this.btnEditSnData.Margin = new System.Windows.Forms.Padding(2);
            this.btnEditSnData.Name = "btnEditSnData";
            this.btnEditSnData.Size = new System.Drawing.Size(330, 23);
            this.btnEditSnData.TabIndex = 97;
            this.btnEditSnData.Text = "Edit SN Data";
            this.btnEditSnData.Click += new System.EventHandler(this.btnEditSnData_Click);
            // 
            // tabScf
            // 
            this.tabScf.Controls.Add(this.groupBox5);
            this.tabScf.Controls.Add(this.btnRemove);
            this.tabScf.Controls.Add(this.label7);
            this.tabScf.Controls.Add(this.btnCheckSCF);
            this.tabScf.Controls.Add(this.btnViewAllScf);
            this.tabScf.Controls.Add(this.groupBox2);
            this.tabScf.Location = new System.Drawing.Point(4, 22);
            this.tabScf.Margin = new System.Windows.Forms.Padding(2);
            this.tabScf.Name = "tabScf";
            this.tabScf.Size = new System.Drawing.Size(354, 321);
            this.tabScf.TabIndex = 2;
            this.tabScf.Text = "SCF";
            this.tabScf.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btnViewSCFGlobal);
            this.groupBox5.Controls.Add(this.btnEditSCFGlobal);
            this.groupBox5.Location = new System.Drawing.Point(3, 141);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox5.Size = new System.Drawing.Size(349, 53);
            this.groupBox5.TabIndex = 104;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Global SCF Data in Project Folder";
            // 
            // btnViewSCFGlobal
            // 
            this.btnViewSCFGlobal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewSCFGlobal.Location = new System.Drawing.Point(178, 20);
            this.btnViewSCFGlobal.Margin = new System.Windows.Forms.Padding(2);
            this.btnViewSCFGlobal.Name = "btnViewSCFGlobal";
            this.btnViewSCFGlobal.Size = new System.Drawing.Size(163, 23);
            this.btnViewSCFGlobal.TabIndex = 96;
            this.btnViewSCFGlobal.Text = "View Global SCF Data File";
            this.btnViewSCFGlobal.Click += new System.EventHandler(this.btnViewSCFGlobal_Click);
            // 
            // btnEditSCFGlobal
            // 
            this.btnEditSCFGlobal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditSCFGlobal.Location = new System.Drawing.Point(7, 20);
            this.btnEditSCFGlobal.Margin = new System.Windows.Forms.Padding(2);
            this.btnEditSCFGlobal.Name = "btnEditSCFGlobal";
            this.btnEditSCFGlobal.Size = new System.Drawing.Size(162, 23);
            this.btnEditSCFGlobal.TabIndex = 93;
            this.btnEditSCFGlobal.Text = "Edit Global SCF Data";
            this.btnEditSCFGlobal.Click += new System.EventHandler(this.btnEditSCFGlobal_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemove.Location = new System.Drawing.Point(12, 276);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(2);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(332, 23);
            this.btnRemove.TabIndex = 103;
            this.btnRemove.Text = "Remove the SCF file from the Load Case Folder";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 205);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(323, 60);
            this.label7.TabIndex = 102;
            this.label7.Text = resources.GetString("label7.Text");
            // 
            // btnCheckSCF
            // 
            this.btnCheckSCF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheckSCF.Location = new System.Drawing.Point(10, 43);
            this.btnCheckSCF.Margin = new System.Windows.Forms.Padding(2);
            this.btnCheckSCF.Name = "btnCheckSCF";
            this.btnCheckSCF.Size = new System.Drawing.Size(334, 23);
            this.btnCheckSCF.TabIndex = 101;
            this.btnCheckSCF.Text = "Check if All SCF Data are Created";
            this.btnCheckSCF.Click += new System.EventHandler(this.btnCheckSCF_Click);
            // 
            // btnViewAllScf
            // 
            this.btnViewAllScf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewAllScf.Location = new System.Drawing.Point(12, 13);
            this.btnViewAllScf.Margin = new System.Windows.Forms.Padding(2);
            this.btnViewAllScf.Name = "btnViewAllScf";
            this.btnViewAllScf.Size = new System.Drawing.Size(332, 23);
            this.btnViewAllScf.TabIndex = 98;
            this.btnViewAllScf.Text = "View Combined SCF Data";
            this.btnViewAllScf.Click += new System.EventHandler(this.btnViewAllScf_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnViewDataFile);
            this.groupBox2.Controls.Add(this.btnEditScfData);
            this.groupBox2.Location = new System.Drawing.Point(3, 76);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(349, 54);
            this.groupBox2.TabIndex = 97;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Override SCF Data in Selected Load Case";
            // 
            // btnViewDataFile
            // 
            this.btnViewDataFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewDataFile.Location = new System.Drawing.Point(178, 20);
            this.btnViewDataFile.Margin = new System.Windows.Forms.Padding(2);
            this.btnViewDataFile.Name = "btnViewDataFile";
            this.btnViewDataFile.Size = new System.Drawing.Size(163, 23);
            this.btnViewDataFile.TabIndex = 96;
            this.btnViewDataFile.Text = "View Override SCF Data File";
            this.btnViewDataFile.Click += new System.EventHandler(this.btnViewDataFile_Click);
            // 
            // btnEditScfData
            // 
            this.btnEditScfData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditScfData.Location = new System.Drawing.Point(7, 21);
            this.btnEditScfData.Margin = new System.Windows.Forms.Padding(2);
            this.btnEditScfData.Name = "btnEditScfData";
            this.btnEditScfData.Size = new System.Drawing.Size(162, 23);
            this.btnEditScfData.TabIndex = 93;
            this.btnEditScfData.Text = "Edit Override SCF Data";
            this.btnEditScfData.Click += new System.EventHandler(this.btnEditScfData_Click);
            // 
            // tabSF
            // 
            this.tabSF.Controls.Add(this.groupBox3);
            this.tabSF.Location = new System.Drawing.Point(4, 22);
            this.tabSF.Margin = new System.Windows.Forms.Padding(2);
            this.tabSF.Name = "tabSF";
            this.tabSF.Size = new System.Drawing.Size(354, 321);
            this.tabSF.TabIndex = 3;
            this.tabSF.Text = "Safety Factors";
            this.tabSF.UseVisualStyleBackColor = true;
            this.tabSF.Click += new System.EventHandler(this.tabSF_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.btnSFData);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.btnSF);
            this.groupBox3.Controls.Add(this.txtMinSF);
            this.groupBox3.Controls.Add(this.txtMaxSF);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Location = new System.Drawing.Point(10, 14);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(337, 268);
            this.groupBox3.TabIndex = 38;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Load Case Safety Factors (applied to stress.)";
            // 
            // btnSFData
            // 
            this.btnSFData.Location = new System.Drawing.Point(24, 24);
            this.btnSFData.Margin = new System.Windows.Forms.Padding(2);
            this.btnSFData.Name = "btnSFData";
            this.btnSFData.Size = new System.Drawing.Size(100, 22);
            this.btnSFData.TabIndex = 36;
            this.btnSFData.Text = "Edit Data";
            this.btnSFData.Click += new System.EventHandler(this.btnSFData_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(10, 98);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(322, 156);
            this.label3.TabIndex = 37;
            this.label3.Text = resources.GetString("label3.Text");
            // 
            // btnSF
            // 
            this.btnSF.Location = new System.Drawing.Point(154, 24);
            this.btnSF.Margin = new System.Windows.Forms.Padding(2);
            this.btnSF.Name = "btnSF";
            this.btnSF.Size = new System.Drawing.Size(106, 22);
            this.btnSF.TabIndex = 32;
            this.btnSF.Text = "Edit File";
            this.btnSF.Click += new System.EventHandler(this.btnSF_Click);
            // 
            // txtMinSF
            // 
            this.txtMinSF.Location = new System.Drawing.Point(218, 64);
            this.txtMinSF.Margin = new System.Windows.Forms.Padding(2);
            this.txtMinSF.Name = "txtMinSF";
            this.txtMinSF.ReadOnly = true;
            this.txtMinSF.Size = new System.Drawing.Size(54, 20);
            this.txtMinSF.TabIndex = 35;
            this.txtMinSF.Text = "1.0";
            this.txtMinSF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMaxSF
            // 
            this.txtMaxSF.Location = new System.Drawing.Point(86, 64);
            this.txtMaxSF.Margin = new System.Windows.Forms.Padding(2);
            this.txtMaxSF.Name = "txtMaxSF";
            this.txtMaxSF.ReadOnly = true;
            this.txtMaxSF.Size = new System.Drawing.Size(54, 20);
            this.txtMaxSF.TabIndex = 33;
            this.txtMaxSF.Text = "1.0";
            this.txtMaxSF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(148, 61);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(64, 21);
            this.label14.TabIndex = 34;
            this.label14.Text = "Min Value";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 61);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 21);
            this.label4.TabIndex = 29;
            this.label4.Text = "Max Value";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabQA
            // 
            this.tabQA.Controls.Add(this.grpTvScf);
            this.tabQA.Controls.Add(this.btnHis);
            this.tabQA.Location = new System.Drawing.Point(4, 22);
            this.tabQA.Margin = new System.Windows.Forms.Padding(2);
            this.tabQA.Name = "tabQA";
            this.tabQA.Size = new System.Drawing.Size(354, 321);
            this.tabQA.TabIndex = 4;
            this.tabQA.Text = "QA";
            this.tabQA.UseVisualStyleBackColor = true;
            // 
            // grpTvScf
            // 
            this.grpTvScf.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTvScf.Controls.Add(this.btnPlotTvScf);
            this.grpTvScf.Controls.Add(this.btnRepTvScf);
            this.grpTvScf.Controls.Add(this.label15);
            this.grpTvScf.Controls.Add(this.cmbBrace);
            this.grpTvScf.Location = new System.Drawing.Point(5, 42);
            this.grpTvScf.Margin = new System.Windows.Forms.Padding(2);
            this.grpTvScf.Name = "grpTvScf";
            this.grpTvScf.Padding = new System.Windows.Forms.Padding(2);
            this.grpTvScf.Size = new System.Drawing.Size(340, 107);
            this.grpTvScf.TabIndex = 6;
            this.grpTvScf.TabStop = false;
            this.grpTvScf.Text = "Time-Varying SCF Report";
            // 
            // btnPlotTvScf
            // 
            this.btnPlotTvScf.Location = new System.Drawing.Point(35, 67);
            this.btnPlotTvScf.Margin = new System.Windows.Forms.Padding(2);
            this.btnPlotTvScf.Name = "btnPlotTvScf";
            this.btnPlotTvScf.Size = new System.Drawing.Size(128, 22);
            this.btnPlotTvScf.TabIndex = 44;
            this.btnPlotTvScf.Text = "Plot";
            this.btnPlotTvScf.Click += new System.EventHandler(this.btnPlotTvScf_Click);
            // 
            // btnRepTvScf
            // 
            this.btnRepTvScf.Location = new System.Drawing.Point(179, 67);
            this.btnRepTvScf.Margin = new System.Windows.Forms.Padding(2);
            this.btnRepTvScf.Name = "btnRepTvScf";
            this.btnRepTvScf.Size = new System.Drawing.Size(130, 22);
            this.btnRepTvScf.TabIndex = 43;
            this.btnRepTvScf.Text = "Table";
            this.btnRepTvScf.Click += new System.EventHandler(this.btnRepTvScf_Click);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(16, 25);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(100, 24);
            this.label15.TabIndex = 31;
            this.label15.Text = "Brace-Node Name";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbBrace
            // 
            this.cmbBrace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBrace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBrace.FormattingEnabled = true;
            this.cmbBrace.Location = new System.Drawing.Point(131, 28);
            this.cmbBrace.Margin = new System.Windows.Forms.Padding(2);
            this.cmbBrace.Name = "cmbBrace";
            this.cmbBrace.Size = new System.Drawing.Size(198, 21);
            this.cmbBrace.Sorted = true;
            this.cmbBrace.TabIndex = 30;
            // 
            // btnHis
            // 
            this.btnHis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHis.Location = new System.Drawing.Point(23, 14);
            this.btnHis.Margin = new System.Windows.Forms.Padding(2);
            this.btnHis.Name = "btnHis";
            this.btnHis.Size = new System.Drawing.Size(307, 21);
            this.btnHis.TabIndex = 4;
            this.btnHis.Text = "View Stress History";
            this.btnHis.Click += new System.EventHandler(this.btnHis_Click);
            // 
            // FrmRainFlow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnDone;
            this.ClientSize = new System.Drawing.Size(378, 393);
            this.Controls.Add(this.tbcRainflow);
            this.Controls.Add(this.btnDone);
            this.Name = "FrmRainFlow";
            this.Text = "Rainflow Fatigue";
            this.Load += new System.EventHandler(this.FrmRainFlow_Load);
            this.tbcRainflow.ResumeLayout(false);
            this.tabRainflow.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLastStaticLS)).EndInit();
            this.tabSN.ResumeLayout(false);
            this.tabScf.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tabSF.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabQA.ResumeLayout(false);
            this.grpTvScf.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
