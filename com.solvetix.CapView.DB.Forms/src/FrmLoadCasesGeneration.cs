/*
 * Edits one load case generation settings object and turns it into new load case folders and
 * analysis groups. On Load the settings are read from InputFileName into the working copy DfLcG,
 * snapshotted into DfLcG0 and pushed to the controls. Save, Exit and Create first copy the
 * controls back through TrySetDataFromScreen. The wave direction, height, period and probability
 * lists are filled by the override editor, by import from a file or an FTCASE file, or from a
 * project scatter diagram, which must first be loaded into WSD by choosing that source. Create
 * checks the template and the names, checks that no target folder exists, reads the template
 * macro, then builds the folders and optional .grp and .grFat groups for the chosen creation type.
 * Exit compares DfLcG with DfLcG0 and offers to save unsaved changes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Dialog that edits one load case generation file, named by InputFileName, and creates load
    /// case folders and analysis groups from a template case and a list of waves.
    /// </summary>
    public class FrmLoadCasesGeneration : FrmCapBase
    {
        /// <summary>
        /// Built once per form from the project's unit system setting and passed to name generation
        /// and to the override editor.
        /// </summary>
        public UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
        /// <summary>
        /// Path of the settings file. The constructor stores it and the Load handler reads it.
        /// </summary>
        public string InputFileName;

        /// <summary>
        /// Project scatter diagrams, looked up by diagram name through Records by both scatter
        /// generators.
        /// </summary>
        private DfWaveScatterDiagrams WSD;
        /// <summary>
        /// Working copy: screen settings are copied into it, importers fill its lists, the override
        /// editor receives it, and Save and Create write it.
        /// </summary>
        private DfLoadCaseGeneration DfLcG = new DfLoadCaseGeneration();
        /// <summary>
        /// Snapshot taken after each read, save or successful generation, while DfLcG is the
        /// working copy.
        /// </summary>
        private DfLoadCaseGeneration DfLcG0 = new DfLoadCaseGeneration();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbTypicalLc;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnEditWave;
        /// <summary>
        /// The item order fixes the source index the handlers test: 0 manual, 1 file, 2 scatter
        /// diagrams, 3 FTCASE data.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbImport;
        /// <summary>
        /// Shows the case count, and its value is the count passed to the override editor.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudWaveDirs;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Button btnWaveDirs;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cmbCreation;
        private System.Windows.Forms.GroupBox grpImportParam;
        private System.Windows.Forms.ComboBox cmbScatterD;
        /// <summary>
        /// The text is parsed as a double when the screen is read and again by both scatter
        /// generators.
        /// </summary>
        private System.Windows.Forms.TextBox txtCutoff;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTotalProbability;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnScatterDiag;

        /// <summary>
        /// Only stores the path. The file is read later in the Load handler, after the controls
        /// exist.
        /// </summary>
        public FrmLoadCasesGeneration(string inputFileName)
        {            
            InitializeComponent();
            InputFileName = inputFileName;            
        }

        /// <summary>
        /// Runs when the form first shows: fills the template list, reads the settings, takes the
        /// snapshot and displays the data.
        /// </summary>
        private void FrmLoadCasesGeneration_Load(object sender, EventArgs e)
        {
            foreach (string name in ProjectUtil.GetLoadCaseFullNames())
            {
                // Only the last portion of each full name is listed. This short name is later
                // joined to the project location to find the template.
                cmbTypicalLc.Items.Add(FileUtil.GetLastPortionName(name));
            }

            // Must come before the snapshot and the screen update, because both copy what was
            // read.
            DfLcG.Read(InputFileName);
            // Snapshot of the data as read. Cancel compares against it to detect unsaved edits.
            DfLcG0 = new DfLoadCaseGeneration(DfLcG);
            SetDataToScreen(DfLcG);
        }

        /// <summary>
        /// Pushes the settings object into the controls. Setting the SelectedIndex of cmbCreation
        /// and cmbImport raises their change handlers when the index changes. For source 2 this
        /// enables the import controls and reads and lists the diagrams before the diagram name is
        /// set.
        /// </summary>
        private void SetDataToScreen(DfLoadCaseGeneration dflcg)
        {
            // SelectedIndex must be -1 or a valid item index (0 to 2 here, 0 to 3 for cmbImport),
            // otherwise ArgumentOutOfRangeException is thrown.
            cmbCreation.SelectedIndex = dflcg.AnalysisType;
            cmbTypicalLc.Text = dflcg.TypicalLoadCase;            
            cmbImport.SelectedIndex = dflcg.DataSourceType;
            txtCutoff.Text = dflcg.CutOffProbability.ToString();
            // Runs after cmbImport's handler may have filled the list and selected its first
            // diagram, so the saved diagram name is applied after that default.
            cmbScatterD.Text = dflcg.ScatterDataDiagram;
            // A count above the 2000 Maximum throws ArgumentOutOfRangeException.
            nudWaveDirs.Value = dflcg.WaveDirections.Count;
            // Runs after cmbCreation's change handler, so after loading the box shows the numeric
            // total for every creation type.
            txtTotalProbability.Text = ObjectUtil.ToDisplayStringShort(DfLcG.GetTotalProbability());
        }

        /// <summary>
        /// Copies only the five scalar settings and leaves the wave lists alone. A failed cutoff
        /// parse leaves TypicalLoadCase, AnalysisType and DataSourceType already updated, while
        /// ScatterDataDiagram keeps its old value.
        /// </summary>
        private void SetDataFromScreen(LoadCaseGeneration dflcg)
        {
            dflcg.TypicalLoadCase = cmbTypicalLc.Text;
            dflcg.AnalysisType = cmbCreation.SelectedIndex;  
            dflcg.DataSourceType = cmbImport.SelectedIndex;
            // double.Parse uses the current culture and throws FormatException on a blank or
            // non-numeric cutoff.
            dflcg.CutOffProbability = double.Parse(txtCutoff.Text);
            dflcg.ScatterDataDiagram = cmbScatterD.Text;                        
        }

        /// <summary>
        /// Callers stop when this returns false, so nothing is written, closed or created while the
        /// cutoff does not parse.
        /// </summary>
        private bool TrySetDataFromScreen(LoadCaseGeneration dflcg)
        {
            try
            {
                SetDataFromScreen(dflcg);
                return true;
            }
            catch (FormatException)
            {
                MessageBox.Show("The cutoff probability must be a number.", "Error");
                return false;
            }
        }

        /// <summary>
        /// Copies the controls in and writes. A non-numeric cutoff stops the handler before
        /// anything is written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!TrySetDataFromScreen(DfLcG)) return;
            DfLcG.Write();
            // Refreshing the snapshot keeps Exit from asking again about data just saved.
            DfLcG0 = new DfLoadCaseGeneration(DfLcG);
        }

        /// <summary>
        /// Wired to the Exit button, which is also the form's CancelButton, so pressing Escape runs
        /// the same check.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Cancel();           
        }

        /// <summary>
        /// A non-numeric cutoff leaves the form open, because the comparison needs the screen
        /// values copied into DfLcG first.
        /// </summary>
        private void Cancel()
        {
            // EqualD compares the working copy with the last snapshot. With no difference the form
            // closes without a prompt.
            if (!TrySetDataFromScreen(DfLcG)) return;
            if (!DfLcG0.EqualD(DfLcG))
            {
                // Any answer other than Yes closes the form without writing.
                if (MessageUtil.Confirmation(
                    "Data has been changed. Save the changes before exit")
                    .Equals(DialogResult.Yes))
                {
                    DfLcG.Write();
                }
            }

            this.Close();
        }

        /// <summary>
        /// Asks for final confirmation, then creates the folders for lcg from the template macro
        /// em0. The prompt shows lcg's count with the caller's name list, which ends in ", ", so
        /// the text reads "A.lcd, B.lcd, will be generated".
        /// </summary>
        private void CreateEveryLoadCases(string projectLocation,
            DfLoadCaseGeneration lcg, string nameList, DfEditMacro em0)
        {
            // dr is fixed at Yes, so the test means the user answered Yes. Any other answer
            // returns before anything is created.
            DialogResult dr = DialogResult.Yes;
            if (!dr.Equals(MessageUtil.Confirmation(lcg.LoadCaseNames.Count +
                 " load cases, "+nameList+"will be generated. Do you really want to generate them?")))
            {
                return;
            }

            // The settings file and its snapshot are updated only when the folders were created.
            // DfLcG is written even when lcg is the spectral copy.
            if (lcg.CreateLoadCaseFolders(projectLocation, em0))
            {
                DfLcG.Write();
                DfLcG0 = new DfLoadCaseGeneration(DfLcG);
            }            
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Screen values are copied in before validation so the checks and the created folders
            // use what is on screen.
            if (!TrySetDataFromScreen(DfLcG)) return;
            // Fails on an empty template selection or on blank or repeated new case names, and
            // each case shows its own message.
            if (!IsTypicalLoadCaseGood(DfLcG))
            {
                return;
            }

            // The same project folder is used for the existence check, the template path and the
            // group file path.
            string projectLocation = GS.GetString(CapPropList.PROJECT_LOCATION);

            // Stops if any target folder exists, with the message already shown. Otherwise
            // nameList feeds the confirmation text.
            string nameList = GetGoodTargetLoadCaseName(projectLocation, DfLcG);
            if (nameList == null)
            {
                return;
            }

            DfEditMacro em0 = new DfEditMacro();
            // The template macro is read from projectLocation\TypicalLoadCase. Its wave settings
            // decide the warning below, and it is passed on to folder creation.
            em0.Read(projectLocation + "\\" + DfLcG.TypicalLoadCase);            

            // Creation index 0 is regular wave, 1 is rainflow fatigue and 2 is spectral fatigue,
            // matching the cmbCreation item order.
            if (cmbCreation.SelectedIndex == 0)
            {
                // regular wave analysis
                if (em0.WaveLoad != 1 || em0.HydroLoadType == 2 ||
                    em0.WaveSelection != 0)
                {
                    // The template is accepted without a prompt only when WaveLoad is 1,
                    // HydroLoadType is not 2 and WaveSelection is 0. Any other combination asks,
                    // and a refusal returns before any folder is made.
                    DialogResult dr = DialogResult.Yes;
                    if (!dr.Equals(MessageUtil.Confirmation(
                        "Warning! The selected typical load case, " +
                        DfLcG.TypicalLoadCase +
                        ", is not set up for a regular wave analysis. Do you still want to generate load cases for the Regular Wave Analysis?")))
                    {
                        return;
                    }
                }

                // CreateEveryLoadCases returns no result, so the group prompt follows whether or
                // not folders were created.
                CreateEveryLoadCases(projectLocation, DfLcG, nameList, em0);

                //--- create regular wave analysis analysis group
                string fileName = GetAnalysisGroupFileName(DfLcG.GetFirstName());
                // Null means the user declined, cancelled or gave a blank name, so no group file
                // is written.
                if (fileName != null)
                {
                    // Regular runs get only the .grp group, which lists every DfLcG name.
                    CreateAnalysisGroup(DfLcG, fileName);
                }
            }
            else if (cmbCreation.SelectedIndex == 1)
            {
                //-----  rainflow anlaysis          
                if (em0.WaveLoad != 1 || em0.HydroLoadType == 2 ||
                    em0.WaveSelection != 1)
                {
                    // Same test as the regular branch, except that WaveSelection must be 1.
                    DialogResult dr = DialogResult.Yes;
                    if (!dr.Equals(MessageUtil.Confirmation(
                        "Warning! The selected typical load case, " +
                        DfLcG.TypicalLoadCase +
                        ", is not set up for an irregular wave analysis. Do you still want to generate load cases for the Rainflow Fatigue Analysis?")))
                    {
                        return;
                    }
                }

                CreateEveryLoadCases(projectLocation, DfLcG, nameList, em0);

                //--- create a rainflow fatigue analysis group
                string fileName = GetAnalysisGroupFileName(DfLcG.GetFirstName());
                if (fileName != null)
                {
                    // The .grp group is written before the fatigue group is offered.
                    CreateAnalysisGroup(DfLcG, fileName);

                    // Offered only after a .grp name was chosen, because the fatigue file path is
                    // derived from it.
                    this.CreateRainflowFatigueGroup(DfLcG, fileName);
                }
            }
            else if (cmbCreation.SelectedIndex == 2)
            {
                //-----  spectral fatigue anlaysis       
                if (em0.WaveLoad != 1 || em0.HydroLoadType == 2 ||
                    em0.WaveSelection != 0)
                {
                    // Spectral runs use the regular-wave test, with WaveSelection 0.
                    DialogResult dr = DialogResult.Yes;
                    if (!dr.Equals(MessageUtil.Confirmation(
                        "Warning! The selected typical load case, " +
                        DfLcG.TypicalLoadCase +
                        ", is not set up for a regular wave analysis. Do you still want to generate load cases for the Spectral Fatigue Analysis?")))
                    {
                        return;
                    }
                }

                // Spectral runs generate from the copy returned by CreateNoRepeatedLoadCases, and
                // the group lists lcg2's names. The existence check and the name list in the
                // prompt were built from DfLcG's full list.
                DfLoadCaseGeneration lcg2 = DfLcG.CreateNoRepeatedLoadCases();
                CreateEveryLoadCases(projectLocation, lcg2, nameList, em0);

                //--- create a spectral fatigue analysis group
                string fileName = GetAnalysisGroupFileName(lcg2.GetFirstName());
                if (fileName != null)
                {
                    CreateAnalysisGroup(lcg2, fileName);
                }                
            }            
        }

        /// <summary>
        /// Returns the names joined as "A.lcd, B.lcd, ", trailing separator included. Returns null
        /// at the first name whose folder already exists, so nothing is created. An empty name list
        /// gives "".
        /// </summary>
        private string GetGoodTargetLoadCaseName(string projectLocation,
            DfLoadCaseGeneration lcg)
        {
            string nameList = "";
            foreach (string name0 in lcg.LoadCaseNames)
            {
                // Each target is a folder named name.lcd directly under the project location.
                string name = name0 + ".lcd";

                // Only a directory counts. A plain file with that name does not stop generation.
                if (System.IO.Directory.Exists(projectLocation + "\\" + name))
                {
                    MessageBox.Show("Load Case " + name +
                        " already exists. Remove this load case before you generate all the load cases?");
                    return null;
                }
                nameList += name + ", ";
            }

            return nameList;
        }

        /// <summary>
        /// Returns the full path projectLocation\capGroup\&lt;name&gt;.grp, or null when the user
        /// declines, cancels or enters a blank name. Declining an overwrite shows the name dialog
        /// again.
        /// </summary>
        private string GetAnalysisGroupFileName(string firstName)
        {
            // Asks first. Any answer but Yes returns null without showing the name dialog.
            if (!DialogResult.Yes.Equals(MessageUtil.Confirmation(
                    "Do you want to create a load case analysis group to contain all generated load cases?")))
            {
                return null;
            }

            string projectLocation = GS.GetString(CapPropList.PROJECT_LOCATION);

            // The name box starts with the first generated case name as a suggestion.
            FrmGetString  dialog = new FrmGetString(
                "Input a new load case group name without any extension:", firstName);

            string target = null;
            string fileName = null;
            DialogResult dr = dialog.ShowDialog();
            // Loops while the dialog returns OK. Any other result ends the loop and returns null.
            while (DialogResult.OK.Equals(dr))
            {
                // Surrounding spaces are dropped, so " Set1 " becomes Set1.
                target = dialog.TextBox.Text.Trim();
                // A blank name ends the prompt with no group rather than asking again.
                if (target == null || target.Trim().Length == 0)
                {
                    return null;
                }

                fileName = target;
                // "Set1" and "Set1.grp" both give Set1.grp.
                if (!fileName.EndsWith(".grp")) fileName += ".grp";

                // The path is built under the capGroup folder. Whether that folder exists is not
                // checked here.
                fileName = projectLocation + "\\capGroup\\" + fileName;
                // An existing group file needs an explicit Yes before it is overwritten, and the
                // returned path is then that existing file.
                if (System.IO.File.Exists(fileName))
                {
                    if (DialogResult.Yes.Equals(MessageUtil.Confirmation(
                        "The load case group name, " + target +
                        ", has been used already. Overwrite it?", "Confirmation")))
                    {
                        return fileName;
                    }
                    else
                    {
                        // The same dialog object is shown again. A form closed after ShowDialog is
                        // hidden rather than disposed, so its text box still holds the rejected
                        // name.
                        dr = dialog.ShowDialog();
                    }
                }
                else
                {
                    return fileName;
                }
            }

            return null;
        }

        /// <summary>
        /// Lists every case name with the .lcd suffix, in list order, and hands the chosen path to
        /// WriteAfterComfirmation.
        /// </summary>
        private void CreateAnalysisGroup(LoadCaseGeneration lcg, string fileName)
        {
            DfAnalysisGroup dfg = new DfAnalysisGroup();
            foreach (string name in lcg.LoadCaseNames)
            {
                dfg.LoadCases.Add(name + ".lcd");
            }

            dfg.WriteAfterComfirmation(fileName);              
        }

        /// <summary>
        /// Asks separately, then writes a fatigue group that pairs each case with its probability.
        /// </summary>
        private void CreateRainflowFatigueGroup(LoadCaseGeneration lcg, string fileName)
        {
            if (!DialogResult.Yes.Equals(MessageUtil.Confirmation(
                    "Do you want to create a Rainflow Fatigue analysis group for all generated load cases?")))
            {
                return;
            }
          
            DfAnalysisGroupFat afgGroup = new DfAnalysisGroupFat();
            // The fatigue group sits beside the .grp file with the extension swapped, e.g.
            // capGroup\Set1.grp becomes capGroup\Set1.grFat.
            afgGroup.InputFileName = fileName.Replace(".grp", ".grFat");
            for (int i = 0; i < lcg.LoadCaseNames.Count; i++)
            {
                // Index i pairs LoadCaseNames[i] with WaveProbabilities[i], and both entries are
                // cast from object.
                string name = (string)lcg.LoadCaseNames[i] + ".lcd";
                // WaveProbabilities is index-aligned with LoadCaseNames, so every name needs a
                // probability at the same position.
                Double2D lcInfo = new Double2D((double)lcg.WaveProbabilities[i], 1.0);
                // The second component is always 1.0 here. Names were checked for duplicates
                // before creation, so each name is added once.
                afgGroup.LoadCasesData.Add(name, lcInfo);
            }
            
            afgGroup.Write();            
        }
     
        /// <summary>
        /// Reads the combo box text. An empty selection shows a message and returns null, which
        /// callers treat as failure.
        /// </summary>
        private string GetTypicalLoadCaseName()
        {
            string oldName = cmbTypicalLc.Text;

            // Null and empty text are treated alike.
            if (oldName == null || oldName.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show(
                    "A typical load case needs to be selected first.",
                    "Information");
                return null;
            }

            return oldName;
        }

        /// <summary>
        /// Checks the combo box selection rather than lcg.TypicalLoadCase, then checks the new case
        /// names through NewLoadCaseNamesValidCode. The first failure shows its message and returns
        /// false.
        /// </summary>
        private bool IsTypicalLoadCaseGood(LoadCaseGeneration lcg)
        {
            string oldName = GetTypicalLoadCaseName();
            if (oldName == null) return false;

            // null means every name is usable. An empty string means some name is blank. Any other
            // string is a name used more than once.
            string badName = lcg.NewLoadCaseNamesValidCode();
            if (badName != null)
            {
                if (badName.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show(
                        "Some load case names are blank. Please fill in all the load case names first."
                        , "Error");
                    return false;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(
                        "Load case name " + badName +
                        " is used multiple times. Please input a unqiue name for each load case."
                        , "Error");
                    return false;
                }
            }

            return true;
        }
        
        /// <summary>
        /// Opens the override editor on the working copy with the count shown in nudWaveDirs.
        /// Regular and spectral runs pass the flags false, true and show N.A., while rainflow
        /// passes true, false.
        /// </summary>
        private void btnWaveDirs_Click(object sender, EventArgs e)
        {
            FrmReadLoadCaseOverrideProperties frm = null;
            // The total is computed before the editor opens, so edits made there are not shown
            // until the next refresh. Only rainflow shows a total.
            if (cmbCreation.SelectedIndex == 0)
            {
                frm = new FrmReadLoadCaseOverrideProperties((int)nudWaveDirs.Value,
                    DfLcG, Unit, false, true);
                // Regular runs carry no total.
                txtTotalProbability.Text = "N.A.";
            }
            else if (cmbCreation.SelectedIndex == 1)
            {
                frm = new FrmReadLoadCaseOverrideProperties((int)nudWaveDirs.Value,
                    DfLcG, Unit, true, false);
                txtTotalProbability.Text = ObjectUtil.ToDisplayStringShort(DfLcG.GetTotalProbability());
            }
            else
            {
                frm = new FrmReadLoadCaseOverrideProperties((int)nudWaveDirs.Value,
                    DfLcG, Unit, false, true);
                txtTotalProbability.Text = "N.A.";
            }

            if (frm != null) frm.ShowDialog();
        }        

        /// <summary>
        /// Opens the template's macro editor. It goes through IsTypicalLoadCaseGood, so blank or
        /// repeated new case names also keep the editor from opening.
        /// </summary>
        private void btnEditWave_Click(object sender, EventArgs e)
        {
            if (IsTypicalLoadCaseGood(DfLcG))
            {
                // The short name from the combo box is turned back into a full path before the
                // folder check.
                string fileName = ProjectUtil.GetFullName(cmbTypicalLc.Text);                
                // The editor opens only when the template folder exists.
                if (LoadCaseUtil.doesLoadCaseFolderExist(fileName))
                {
                    new FrmEditMacro(fileName).ShowAt(this);
                }
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired to cmbImport's SelectedIndexChanged, so changing the source updates the import
        /// controls.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetTypeAttributes();
        }

        /// <summary>
        /// Diagrams are read once per form and cached in WSD. WSD stays null until the scatter
        /// source (index 2) is chosen, and both scatter generators read WSD.Records directly, so
        /// they depend on this having run first.
        /// </summary>
        private DfWaveScatterDiagrams GetWaveScatterDiagrams()
        {
            if (WSD == null)
            {
                WSD = new DfWaveScatterDiagrams();
                WSD.Read();
                // The list is refilled from the diagrams read, and the first one is selected when
                // any exist.
                cmbScatterD.Items.Clear();
                cmbScatterD.Items.AddRange(WSD.GetNames());
                if (cmbScatterD.Items.Count > 0) cmbScatterD.SelectedIndex = 0;                
            }

            return WSD;
        }

        /// <summary>
        /// An empty case list is replaced without asking.
        /// </summary>
        private bool QueryToRecreateOverrideProperties()
        {
            if (DfLcG.LoadCaseNames.Count > 0)
            {
                // dr is fixed at Yes. Any other answer keeps the current cases and stops the
                // import.
                DialogResult dr = DialogResult.Yes;
                if (!dr.Equals(MessageUtil.Confirmation(
                    "Do you really want to recreate the load case generation properties?")))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Fills the working copy's wave lists from the chosen source, then refreshes the total and
        /// the case count.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            string fileName = null;
            // Sources 1 (file) and 3 (FTCASE) need a file. A null name means none was chosen, and
            // nothing changes.
            if (cmbImport.SelectedIndex == 1 || cmbImport.SelectedIndex == 3)
            {                
                fileName = ProjectUtil.GetImportFileFullName();
                if (fileName == null) return;                
            }

            // The FTCASE probabilities replace the current cases, and new names are generated for
            // them.
            if (cmbImport.SelectedIndex == 3)
            {
                // SACS FTCASE file
                if (!QueryToRecreateOverrideProperties()) return;

                ArrayList ww = DfWaveOccurrences.ReadWaveProbabilitiesFromSacsFTCASE(fileName);

                DfLcG.Set(ww);
                DfLcG.GenerateNewLoadCaseNames(Unit);
            }
            else if (cmbImport.SelectedIndex == 1)
            {
                // Takes the file's lines from FileUtil.Read and hands them to SetFromStrings. This
                // path does not call GenerateNewLoadCaseNames.
                ArrayList ar = FileUtil.Read(fileName, 5);
                DfLcG.SetFromStrings(ar);
            }
            else if (cmbImport.SelectedIndex == 2)
            {
                // from project wave scatter data                       
                if (cmbCreation.SelectedIndex == 0)
                {
                    // regular wave analysis
                    System.Windows.Forms.MessageBox.Show("This option is not for the regular wave analysis.");
                }
                else if (cmbCreation.SelectedIndex == 1)
                {
                    // Rainflow Fatigue Analysis
                    if (!QueryToRecreateOverrideProperties()) return;

                    // Needs WSD, which SetTypeAttributes loads when source 2 is chosen.
                    GenerateLcPropertiesForRfsAnalysisFromWsd();
                }
                else if (cmbCreation.SelectedIndex == 2)
                {
                    // Spectral Fatigue Analysis
                    if (!QueryToRecreateOverrideProperties()) return;

                    GenerateLcPropertiesForSfsAnalysisFromWsd();
                }
            }

            // Runs after every branch, including the regular-wave refusal, which changes no data.
            if (cmbCreation.SelectedIndex == 1)
            {
                txtTotalProbability.Text = ObjectUtil.ToDisplayStringShort(DfLcG.GetTotalProbability());
            }
            else
            {
                txtTotalProbability.Text = "N.A.";
            }
            // Maximum is 2000, and NumericUpDown throws ArgumentOutOfRangeException when Value
            // exceeds it.
            nudWaveDirs.Value = DfLcG.WavePeriods.Count;
        }

        /// <summary>
        /// Builds spectral cases from the diagram. There is one case per angle and Tp pair returned
        /// by GetTpsInAngles for the cutoff, with a height taken from the wave length and zero
        /// probability.
        /// </summary>
        private void GenerateLcPropertiesForSfsAnalysisFromWsd()
        {
            string wsdName = cmbScatterD.Text;
            // A blank diagram name shows a message and returns before the lists are cleared.
            if (wsdName == null || wsdName.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Please provide scatter wave diagram data first");
                return;
            }

            // The cutoff is parsed after this clear, so a non-numeric cutoff leaves the lists
            // already empty.
            DfLcG.ClearAllArrays();
            // Keys of both SortedLists come out ascending, so spectral cases are ordered by angle
            // and then by Tp. The selected name must exist in WSD.Records, and the cutoff text
            // must parse as a double.
            SortedList wavesInDir = ((WaveScatterDiagrams)WSD.Records[wsdName])
                .GetTpsInAngles(double.Parse(txtCutoff.Text));
            int num = 0;
            // Gravity from the project water data feeds the wave length calculation for each
            // period.
            double gravity = DbScreen.LoadCaseWaterData.GetGravity();

            foreach (double angle in wavesInDir.GetKeyList())
            {
                // Each angle maps to another SortedList whose keys are the periods. Its values are
                // not read here.
                SortedList tpsInAngle = (SortedList)wavesInDir[angle];

                foreach (double tp in tpsInAngle.GetKeyList() )
                {
                    num++;
                    // Each pass appends one entry to every list, which keeps the four lists
                    // index-aligned.
                    DfLcG.WaveDirections.Add(angle);

                    // Height is one twentieth of the wavelength, a fixed steepness of 1/20. If
                    // GetWaveLength returns 156.0 m for a period, the case gets a 7.8 m height.
                    double wh = WaveUtil.GetWaveLength(tp, gravity) / 20.0;
                    DfLcG.WaveHeights.Add(wh);
                    DfLcG.WavePeriods.Add(tp);
                    // Spectral cases carry no occurrence probability here. Every entry is 0.0, and
                    // the total is shown only for rainflow runs.
                    DfLcG.WaveProbabilities.Add(0.0);
                }
            }

            // Names are generated only after all four lists are filled, using the form's unit
            // system.
            DfLcG.GenerateNewLoadCaseNames(Unit);
        }

        /// <summary>
        /// Builds rainflow cases from the diagram's occurrence table, one case per height and
        /// period cell whose weighted probability reaches the cutoff.
        /// </summary>
        private void GenerateLcPropertiesForRfsAnalysisFromWsd()
        {
            string wsdName = cmbScatterD.Text;
            if (wsdName == null || wsdName.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Please provide scatter wave diagram data first");
                return;
            }

            // Arrays are cleared only after the name check passes, so a blank diagram name leaves
            // the current cases untouched.
            DfLcG.ClearAllArrays();
            // The selected name is looked up in the cached diagrams, so WSD must already be
            // loaded.
            WaveScatterDiagrams wave = (WaveScatterDiagrams)WSD.Records[wsdName];

            // Parsed once rather than for every cell. A non-numeric cutoff throws here, after the
            // lists were cleared.
            double cutOff = double.Parse(txtCutoff.Text);

            int num = 0;

            foreach (double angle in wave.WaveOccurrenceList.GetKeyList())
            {
                WaveOccurrences wsicas = (WaveOccurrences)wave.WaveOccurrenceList[angle];

                // One value per direction, applied to every cell of that direction.
                double dirPro = wsicas.GetDirectionProbability();

                // The table has heightCount rows and periodCount columns, taken from the lengths
                // of the two lists.
                int periodCount = wsicas.WavePeriods.Count;
                int heightCount = wsicas.WaveHeights.Count;
                // Cases are appended by direction, then height, then period, and Probabilities is
                // indexed [height, period]. The four lists stay index-aligned because each passing
                // cell adds one entry to every list.
                for (int k = 0; k < heightCount; k++)
                {
                    // Row k of Probabilities belongs to this height, and column i belongs to the
                    // period returned by GetTpInSec(i).
                    double wh = (double)wsicas.WaveHeights[k];
                    for (int i = 0; i < periodCount; i++)
                    {
                        // A cell's weight is the direction probability times the cell probability.
                        // With 0.25 and 0.004 the product 0.001 is kept at the default cutoff of
                        // 0.001, since the test is >=, while 0.25 × 0.003 = 0.00075 is dropped.
                        double newProb = dirPro * wsicas.Probabilities[k, i];

                        if (newProb >= cutOff)
                        {
                            num++;
                            DfLcG.WaveDirections.Add(angle);
                            DfLcG.WaveHeights.Add(wh);

                            DfLcG.WavePeriods.Add(wsicas.GetTpInSec(i));
                            DfLcG.WaveProbabilities.Add(newProb);
                        }
                    }
                }
            }

            // If no cell reaches the cutoff, the lists stay empty when names are generated.
            DfLcG.GenerateNewLoadCaseNames(Unit);
        }

        /// <summary>
        /// Enables the import button and the scatter parameter group according to the import
        /// source. Both the source and the template change handlers call it.
        /// </summary>
        private void SetTypeAttributes()
        {
            // Manual editing has nothing to import.
            if (cmbImport.SelectedIndex == 0)
            {
                btnImport.Enabled = false;
            }
            else
            {
                btnImport.Enabled = true;
            }

            // Only the scatter source enables the diagram and cutoff controls and triggers the
            // one-time diagram read.
            if (cmbImport.SelectedIndex == 2)
            {
                grpImportParam.Enabled = true;
                // The first time source 2 is chosen, this reads and lists the diagrams. Later
                // calls reuse the cached WSD.
                GetWaveScatterDiagrams();
            }
            else
            {
                grpImportParam.Enabled = false;
            }
        }

        /// <summary>
        /// Changing the template re-applies the import source settings and does not touch the wave
        /// lists.
        /// </summary>
        private void cmbTypicalLc_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetTypeAttributes();
        }       

        private void cmbCreation_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetCreationTypeAttributes();
        }

        /// <summary>
        /// Shows the numeric total only for rainflow (index 1), and N.A. otherwise.
        /// </summary>
        private void SetCreationTypeAttributes()
        {
            if (cmbCreation.SelectedIndex == 1)
            {
                txtTotalProbability.Text = ObjectUtil.ToDisplayStringShort(DfLcG.GetTotalProbability());
            }
            else
            {
                txtTotalProbability.Text = "N.A.";
            }
        }

        /// <summary>
        /// WSD is read only once per form, so this form does not add to cmbScatterD any diagrams
        /// created in that window.
        /// </summary>
        private void btnScatterDiag_Click(object sender, EventArgs e)
        {
            FrmWaveScatterDiagram frm = new FrmWaveScatterDiagram();
            // Opened modeless, so this form stays usable while diagrams are edited.
            frm.Show();
        }        
       
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer container only on an explicit Dispose, not from a finalizer.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCreate = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTypicalLc = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtTotalProbability = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.grpImportParam = new System.Windows.Forms.GroupBox();
            this.btnScatterDiag = new System.Windows.Forms.Button();
            this.txtCutoff = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbScatterD = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnImport = new System.Windows.Forms.Button();
            this.nudWaveDirs = new System.Windows.Forms.NumericUpDown();
            this.lblNumber = new System.Windows.Forms.Label();
            this.btnWaveDirs = new System.Windows.Forms.Button();
            this.cmbImport = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnEditWave = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbCreation = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.grpImportParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaveDirs)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(9, 362);
            this.btnSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(165, 20);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(196, 362);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(154, 20);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Exit";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(9, 335);
            this.btnCreate.Margin = new System.Windows.Forms.Padding(2);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(344, 20);
            this.btnCreate.TabIndex = 8;
            this.btnCreate.Text = "Create Load Cases Now";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 28);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 13);
            this.label3.TabIndex = 9;
            // 
            // cmbTypicalLc
            // 
            this.cmbTypicalLc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypicalLc.FormattingEnabled = true;
            this.cmbTypicalLc.Location = new System.Drawing.Point(4, 24);
            this.cmbTypicalLc.Margin = new System.Windows.Forms.Padding(2);
            this.cmbTypicalLc.Name = "cmbTypicalLc";
            this.cmbTypicalLc.Size = new System.Drawing.Size(246, 21);
            this.cmbTypicalLc.TabIndex = 10;
            this.cmbTypicalLc.SelectedIndexChanged += new System.EventHandler(this.cmbTypicalLc_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtTotalProbability);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.grpImportParam);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnImport);
            this.groupBox1.Controls.Add(this.nudWaveDirs);
            this.groupBox1.Controls.Add(this.lblNumber);
            this.groupBox1.Controls.Add(this.btnWaveDirs);
            this.groupBox1.Controls.Add(this.cmbImport);
            this.groupBox1.Location = new System.Drawing.Point(8, 115);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(344, 214);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "New Load Case Generation Override Properties";
            // 
            // txtTotalProbability
            // 
            this.txtTotalProbability.Location = new System.Drawing.Point(242, 187);
            this.txtTotalProbability.Margin = new System.Windows.Forms.Padding(2);
            this.txtTotalProbability.Name = "txtTotalProbability";
            this.txtTotalProbability.ReadOnly = true;
            this.txtTotalProbability.Size = new System.Drawing.Size(91, 20);
            this.txtTotalProbability.TabIndex = 15;
            this.txtTotalProbability.Text = "0.0";
            this.txtTotalProbability.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 187);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(198, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Total Probability from Override Properties";
            // 
            // grpImportParam
            // 
            this.grpImportParam.Controls.Add(this.btnScatterDiag);
            this.grpImportParam.Controls.Add(this.txtCutoff);
            this.grpImportParam.Controls.Add(this.label1);
            this.grpImportParam.Controls.Add(this.cmbScatterD);
            this.grpImportParam.Location = new System.Drawing.Point(6, 44);
            this.grpImportParam.Margin = new System.Windows.Forms.Padding(2);
            this.grpImportParam.Name = "grpImportParam";
            this.grpImportParam.Padding = new System.Windows.Forms.Padding(2);
            this.grpImportParam.Size = new System.Drawing.Size(333, 82);
            this.grpImportParam.TabIndex = 13;
            this.grpImportParam.TabStop = false;
            this.grpImportParam.Text = "Additional Control Parameters for Import Source";
            // 
            // btnScatterDiag
            // 
            this.btnScatterDiag.Location = new System.Drawing.Point(4, 24);
            this.btnScatterDiag.Margin = new System.Windows.Forms.Padding(2);
            this.btnScatterDiag.Name = "btnScatterDiag";
            this.btnScatterDiag.Size = new System.Drawing.Size(134, 20);
            this.btnScatterDiag.TabIndex = 11;
            this.btnScatterDiag.Text = "Scatter Diagram Name";
            this.btnScatterDiag.UseVisualStyleBackColor = true;
            this.btnScatterDiag.Click += new System.EventHandler(this.btnScatterDiag_Click);
            // 
            // txtCutoff
            // 
            this.txtCutoff.Location = new System.Drawing.Point(151, 55);
            this.txtCutoff.Margin = new System.Windows.Forms.Padding(2);
            this.txtCutoff.Name = "txtCutoff";
            this.txtCutoff.Size = new System.Drawing.Size(176, 20);
            this.txtCutoff.TabIndex = 3;
            this.txtCutoff.Text = "0.001";
            this.txtCutoff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 55);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Cutoff Probability";
            // 
            // cmbScatterD
            // 
            this.cmbScatterD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScatterD.FormattingEnabled = true;
            this.cmbScatterD.Location = new System.Drawing.Point(151, 24);
            this.cmbScatterD.Margin = new System.Windows.Forms.Padding(2);
            this.cmbScatterD.Name = "cmbScatterD";
            this.cmbScatterD.Size = new System.Drawing.Size(176, 21);
            this.cmbScatterD.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 22);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Source";
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(34, 133);
            this.btnImport.Margin = new System.Windows.Forms.Padding(2);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(272, 20);
            this.btnImport.TabIndex = 10;
            this.btnImport.Text = "Import Now";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // nudWaveDirs
            // 
            this.nudWaveDirs.Location = new System.Drawing.Point(163, 162);
            this.nudWaveDirs.Margin = new System.Windows.Forms.Padding(2);
            this.nudWaveDirs.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nudWaveDirs.Name = "nudWaveDirs";
            this.nudWaveDirs.Size = new System.Drawing.Size(62, 20);
            this.nudWaveDirs.TabIndex = 5;
            this.nudWaveDirs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Location = new System.Drawing.Point(12, 164);
            this.lblNumber.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(140, 13);
            this.lblNumber.TabIndex = 6;
            this.lblNumber.Text = "Number of New Load Cases";
            // 
            // btnWaveDirs
            // 
            this.btnWaveDirs.Location = new System.Drawing.Point(242, 160);
            this.btnWaveDirs.Margin = new System.Windows.Forms.Padding(2);
            this.btnWaveDirs.Name = "btnWaveDirs";
            this.btnWaveDirs.Size = new System.Drawing.Size(90, 20);
            this.btnWaveDirs.TabIndex = 7;
            this.btnWaveDirs.Text = "View/Edit";
            this.btnWaveDirs.UseVisualStyleBackColor = true;
            this.btnWaveDirs.Click += new System.EventHandler(this.btnWaveDirs_Click);
            // 
            // cmbImport
            // 
            this.cmbImport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbImport.FormattingEnabled = true;
            this.cmbImport.Items.AddRange(new object[] {
            "Edit Manually",
            "Import from File",
            "Project Scatter Diagrams (below)",
            "SACS FTCASE data"});
            this.cmbImport.Location = new System.Drawing.Point(56, 20);
            this.cmbImport.Margin = new System.Windows.Forms.Padding(2);
            this.cmbImport.Name = "cmbImport";
            this.cmbImport.Size = new System.Drawing.Size(277, 21);
            this.cmbImport.TabIndex = 9;
            this.cmbImport.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnEditWave);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.cmbTypicalLc);
            this.groupBox2.Location = new System.Drawing.Point(9, 58);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(344, 52);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Typical Load Case (Template) to use for new load cases";
            // 
            // btnEditWave
            // 
            this.btnEditWave.Location = new System.Drawing.Point(263, 23);
            this.btnEditWave.Margin = new System.Windows.Forms.Padding(2);
            this.btnEditWave.Name = "btnEditWave";
            this.btnEditWave.Size = new System.Drawing.Size(76, 20);
            this.btnEditWave.TabIndex = 12;
            this.btnEditWave.Text = "View/Edit";
            this.btnEditWave.UseVisualStyleBackColor = true;
            this.btnEditWave.Click += new System.EventHandler(this.btnEditWave_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "ofd";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmbCreation);
            this.groupBox3.Location = new System.Drawing.Point(9, 6);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(344, 46);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Load Cases Creation Type";
            // 
            // cmbCreation
            // 
            this.cmbCreation.FormattingEnabled = true;
            this.cmbCreation.Items.AddRange(new object[] {
            "Regular Wave Analysis",
            "Rainflow Fatigue Analysis",
            "Spectral Fatigue Analysis"});
            this.cmbCreation.Location = new System.Drawing.Point(4, 21);
            this.cmbCreation.Margin = new System.Windows.Forms.Padding(2);
            this.cmbCreation.Name = "cmbCreation";
            this.cmbCreation.Size = new System.Drawing.Size(336, 21);
            this.cmbCreation.TabIndex = 10;
            this.cmbCreation.SelectedIndexChanged += new System.EventHandler(this.cmbCreation_SelectedIndexChanged);
            // 
            // FrmLoadCasesGeneration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 388);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmLoadCasesGeneration";
            this.Text = "Generation of Load Cases";
            this.Load += new System.EventHandler(this.FrmLoadCasesGeneration_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpImportParam.ResumeLayout(false);
            this.grpImportParam.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaveDirs)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
