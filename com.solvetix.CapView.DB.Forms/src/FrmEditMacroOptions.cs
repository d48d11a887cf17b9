/*
 * A modal dialog for editing a DfEditMacro's analysis options in place. On Load it fills the combo
 * boxes from the sub-model list and EditMacro.ANALYSIS_MODES_NAMES, then copies the object's
 * values onto the screen. The buttons open secondary dialogs that are handed the same editMacro
 * reference. Apply copies the screen back into the object and validates it with DataCheck. When
 * saving is enabled, Apply also runs a results-removal step, writes the object and refreshes the
 * screen data, and Cancel compares the object against a snapshot taken at Load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;


namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	///  Edit 'Other Options'
	/// </summary>
	public class FrmEditMacroOptions : FrmCapBase 
	{
		// Required designer variable.
 		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnEditMass;
		private System.Windows.Forms.TextBox txtRestartTitle;
		private System.Windows.Forms.ComboBox cmbAnalysisMode;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblRestartTitle;
		private System.Windows.Forms.ComboBox cmbRestartMode;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnEditAnalysisMode;
		private System.Windows.Forms.Button btnEditWave;
		private System.Windows.Forms.CheckBox chkApplyWave;
		private System.Windows.Forms.Button btnEditSReduction;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnCodeCheck;
		private System.Windows.Forms.Button btnEditWindLoiad;
		private System.Windows.Forms.Button btnEditBeam;
		private System.Windows.Forms.ComboBox cmbTowerID;
		private System.Windows.Forms.Label lblTowerID;
        private System.Windows.Forms.Button btnDone;

		/// <summary>
		/// The caller's own object, not a copy, so every change recovered from the screen or made
		/// by a sub-dialog lands directly in it.
		/// </summary>
		private DfEditMacro editMacro;    //  analysis options being edited
        /// <summary>
        /// Set in Load only when NoSave is false; btnCancel_Click compares against it to detect
        /// edits.
        /// </summary>
        private DfEditMacro originalEditMacro;  //  for determining need of updating from loadcase
        /// <summary>
        /// When true, Apply only updates editMacro in memory, and the Cancel button is hidden.
        /// </summary>
        private bool NoSave = true;   // only contains setting, no save

		/// <summary>
		///  Constructor
		/// </summary>
		public FrmEditMacroOptions()
		{
			InitializeComponent();
		}

		/// <summary>
		/// nSave is stored as NoSave; pass true when the caller only wants the settings and will
		/// not save them here.
		/// </summary>
		public FrmEditMacroOptions(DfEditMacro em, bool nSave)
		{
			InitializeComponent();
			this.editMacro = em;
			this.NoSave = nSave;
			// for wave data check at Load file
			DrWaveData.SetWarningForDrawingFlag (true);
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
            this.btnEditMass = new System.Windows.Forms.Button();
            this.txtRestartTitle = new System.Windows.Forms.TextBox();
            this.cmbAnalysisMode = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblRestartTitle = new System.Windows.Forms.Label();
            this.cmbRestartMode = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnEditAnalysisMode = new System.Windows.Forms.Button();
            this.btnEditWave = new System.Windows.Forms.Button();
            this.chkApplyWave = new System.Windows.Forms.CheckBox();
            this.btnEditSReduction = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCodeCheck = new System.Windows.Forms.Button();
            this.btnEditWindLoiad = new System.Windows.Forms.Button();
            this.btnEditBeam = new System.Windows.Forms.Button();
            this.cmbTowerID = new System.Windows.Forms.ComboBox();
            this.lblTowerID = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnEditMass
            // 
            this.btnEditMass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditMass.Location = new System.Drawing.Point(19, 177);
            this.btnEditMass.Name = "btnEditMass";
            this.btnEditMass.Size = new System.Drawing.Size(442, 23);
            this.btnEditMass.TabIndex = 26;
            this.btnEditMass.Text = "Edit Mass Data";
            this.btnEditMass.Click += new System.EventHandler(this.btnEditMass_Click);
            // 
            // txtRestartTitle
            // 
            this.txtRestartTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRestartTitle.Location = new System.Drawing.Point(150, 81);
            this.txtRestartTitle.Name = "txtRestartTitle";
            this.txtRestartTitle.Size = new System.Drawing.Size(324, 20);
            this.txtRestartTitle.TabIndex = 32;
            this.txtRestartTitle.Visible = false;
            // 
            // cmbAnalysisMode
            // 
            this.cmbAnalysisMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAnalysisMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnalysisMode.ItemHeight = 13;
            this.cmbAnalysisMode.Items.AddRange(new object[] {
            "Generate Pushover Load Pattern",
            "Dynamic Pushover Analysis",
            "Response Spectrum Analysis",
            "Other"});
            this.cmbAnalysisMode.Location = new System.Drawing.Point(150, 113);
            this.cmbAnalysisMode.Name = "cmbAnalysisMode";
            this.cmbAnalysisMode.Size = new System.Drawing.Size(327, 21);
            this.cmbAnalysisMode.TabIndex = 31;
            this.cmbAnalysisMode.SelectedIndexChanged += new System.EventHandler(this.cmbAnalysisMode_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 116);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 13);
            this.label5.TabIndex = 30;
            this.label5.Text = "Analysis Mode";
            // 
            // lblRestartTitle
            // 
            this.lblRestartTitle.AutoSize = true;
            this.lblRestartTitle.Location = new System.Drawing.Point(4, 83);
            this.lblRestartTitle.Name = "lblRestartTitle";
            this.lblRestartTitle.Size = new System.Drawing.Size(60, 13);
            this.lblRestartTitle.TabIndex = 29;
            this.lblRestartTitle.Text = "Restart title";
            this.lblRestartTitle.Visible = false;
            // 
            // cmbRestartMode
            // 
            this.cmbRestartMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRestartMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRestartMode.ItemHeight = 13;
            this.cmbRestartMode.Items.AddRange(new object[] {
            "New Run That Can\'t be Continued",
            "New Run That Can Be Continued"});
            this.cmbRestartMode.Location = new System.Drawing.Point(150, 49);
            this.cmbRestartMode.Name = "cmbRestartMode";
            this.cmbRestartMode.Size = new System.Drawing.Size(327, 21);
            this.cmbRestartMode.TabIndex = 28;
            this.cmbRestartMode.SelectedIndexChanged += new System.EventHandler(this.cmbRestartMode_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "Restart Mode";
            // 
            // btnEditAnalysisMode
            // 
            this.btnEditAnalysisMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditAnalysisMode.Location = new System.Drawing.Point(19, 145);
            this.btnEditAnalysisMode.Name = "btnEditAnalysisMode";
            this.btnEditAnalysisMode.Size = new System.Drawing.Size(442, 23);
            this.btnEditAnalysisMode.TabIndex = 33;
            this.btnEditAnalysisMode.Text = "Edit Response Spectrum Analysis Data";
            this.btnEditAnalysisMode.Click += new System.EventHandler(this.btnEditAnalysisMode_Click);
            // 
            // btnEditWave
            // 
            this.btnEditWave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditWave.Enabled = false;
            this.btnEditWave.Location = new System.Drawing.Point(263, 282);
            this.btnEditWave.Name = "btnEditWave";
            this.btnEditWave.Size = new System.Drawing.Size(198, 23);
            this.btnEditWave.TabIndex = 37;
            this.btnEditWave.Text = "Edit Data";
            this.btnEditWave.Click += new System.EventHandler(this.btnEditWave_Click);
            // 
            // chkApplyWave
            // 
            this.chkApplyWave.Location = new System.Drawing.Point(19, 282);
            this.chkApplyWave.Name = "chkApplyWave";
            this.chkApplyWave.Size = new System.Drawing.Size(240, 24);
            this.chkApplyWave.TabIndex = 36;
            this.chkApplyWave.Text = "Apply Wave/Current";
            this.chkApplyWave.CheckedChanged += new System.EventHandler(this.chkApplyWave_CheckedChanged);
            // 
            // btnEditSReduction
            // 
            this.btnEditSReduction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditSReduction.Location = new System.Drawing.Point(19, 211);
            this.btnEditSReduction.Name = "btnEditSReduction";
            this.btnEditSReduction.Size = new System.Drawing.Size(442, 23);
            this.btnEditSReduction.TabIndex = 35;
            this.btnEditSReduction.Text = "Edit Strut Strength Options";
            this.btnEditSReduction.Click += new System.EventHandler(this.btnEditSReduction_Click);
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDone.Location = new System.Drawing.Point(47, 378);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(136, 23);
            this.btnDone.TabIndex = 38;
            this.btnDone.Text = "Apply";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(313, 378);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 23);
            this.btnCancel.TabIndex = 44;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCodeCheck
            // 
            this.btnCodeCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCodeCheck.Location = new System.Drawing.Point(19, 245);
            this.btnCodeCheck.Name = "btnCodeCheck";
            this.btnCodeCheck.Size = new System.Drawing.Size(442, 24);
            this.btnCodeCheck.TabIndex = 45;
            this.btnCodeCheck.Text = "Edit Code Check Options";
            this.btnCodeCheck.Click += new System.EventHandler(this.btnCodeCheck_Click);
            // 
            // btnEditWindLoiad
            // 
            this.btnEditWindLoiad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditWindLoiad.Location = new System.Drawing.Point(19, 311);
            this.btnEditWindLoiad.Name = "btnEditWindLoiad";
            this.btnEditWindLoiad.Size = new System.Drawing.Size(442, 24);
            this.btnEditWindLoiad.TabIndex = 46;
            this.btnEditWindLoiad.Text = "Edit Special Wind Load Data (Not Common)";
            this.btnEditWindLoiad.Click += new System.EventHandler(this.btnEditWindLoiad_Click);
            // 
            // btnEditBeam
            // 
            this.btnEditBeam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditBeam.Location = new System.Drawing.Point(19, 344);
            this.btnEditBeam.Name = "btnEditBeam";
            this.btnEditBeam.Size = new System.Drawing.Size(442, 23);
            this.btnEditBeam.TabIndex = 47;
            this.btnEditBeam.Text = "Edit Miscellaneous Options";
            this.btnEditBeam.Click += new System.EventHandler(this.btnEditBeam_Click);
            // 
            // cmbTowerID
            // 
            this.cmbTowerID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTowerID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTowerID.ItemHeight = 13;
            this.cmbTowerID.Items.AddRange(new object[] {
            "All"});
            this.cmbTowerID.Location = new System.Drawing.Point(150, 12);
            this.cmbTowerID.Name = "cmbTowerID";
            this.cmbTowerID.Size = new System.Drawing.Size(324, 21);
            this.cmbTowerID.TabIndex = 49;
            // 
            // lblTowerID
            // 
            this.lblTowerID.AutoSize = true;
            this.lblTowerID.Location = new System.Drawing.Point(4, 17);
            this.lblTowerID.Name = "lblTowerID";
            this.lblTowerID.Size = new System.Drawing.Size(111, 13);
            this.lblTowerID.TabIndex = 48;
            this.lblTowerID.Text = "Sub-Model (Tower) ID";
            // 
            // FrmEditMacroOptions
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(489, 408);
            this.Controls.Add(this.cmbTowerID);
            this.Controls.Add(this.lblTowerID);
            this.Controls.Add(this.btnEditBeam);
            this.Controls.Add(this.btnEditWindLoiad);
            this.Controls.Add(this.btnCodeCheck);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtRestartTitle);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnEditWave);
            this.Controls.Add(this.chkApplyWave);
            this.Controls.Add(this.btnEditSReduction);
            this.Controls.Add(this.btnEditAnalysisMode);
            this.Controls.Add(this.cmbAnalysisMode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblRestartTitle);
            this.Controls.Add(this.cmbRestartMode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnEditMass);
            this.Name = "FrmEditMacroOptions";
            this.Text = "Analysis Options";
            this.Load += new System.EventHandler(this.FrmEditMacroOptions_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion


        /// <summary>
        /// Restore data to Screen
        /// </summary>
        private void RestoreDataToScreen(DfEditMacro em)
        {
            // AnalysisMode values 0 to 3 map straight to combo indexes, and anything from 4 up
            // shows as 3, "Other". For example, mode 5 displays as 3, and RecoverData then writes
            // 3 back.
            cmbAnalysisMode.SelectedIndex = (em.AnalysisMode>=4) ? 3 : em.AnalysisMode;  // 3 - Other
            chkApplyWave.Checked = (em.WaveLoad==1);  // 1 - Applied
            // A null or empty sub-model ID leaves the selection that Load already set at index 0.
            if (em.SubModelID!=null && em.SubModelID.Length > 0)
                cmbTowerID.Text = em.SubModelID;
            // If the text matched no entry, the index stays negative, so fall back to the first
            // entry.
            if (cmbTowerID.SelectedIndex<0)
                cmbTowerID.SelectedIndex = 0;  // default, All
		}

		/// <summary>
		/// Recover data from Screen
		/// </summary>
		private void RecoverData(DfEditMacro em)
		{
			// Each value is stored as a char code, so the check box becomes 1 or 0 and the combos
			// store their selected index.
			em.WaveLoad = (char) (chkApplyWave.Checked ? 1 : 0) ;  // 0 - Not Exist, 1 - Exist
			em.AnalysisMode = (char)cmbAnalysisMode.SelectedIndex;   // 0 - Generating Pushover Load Pattern
			em.RestartMode = (char) cmbRestartMode.SelectedIndex;  // 0--New Run That Can't be Continued
			// The title is stored even while hidden for restart mode 0.
			em.RestartTitle = txtRestartTitle.Text.ToCharArray();
            em.SubModelID = cmbTowerID.Text;
		}

		/// <summary>
		///  Set New Data
		/// </summary>
		protected bool SetDataFromScreen()
		{
			// The screen values are written into editMacro before validation, so they stay in the
			// object even when the check fails.
			try
			{           
				RecoverData (editMacro); 
				string error = DataCheck (editMacro); 
				if (error != null) 
				{ 
					MessageBox.Show ( error, "Bad Input Data"); 
					return false;
				}
			}
			catch (Exception ex)
			{ 
				MessageBox.Show ( "Bad Data: " + ex.ToString (), "Bad Input Data");
				return false; }

			return true;
		}

        /// <summary>
        /// Data Limit Check , return null for valid, error message for invalid.
        /// </summary>
        public string DataCheck(DfEditMacro em)
        {
            // Nothing is checked unless wave load is on. HydroLoadType 0 checks both current and
            // wave, 2 checks current only, 1 checks wave only, and any other value passes.
            string ret = null;
            if (em.WaveLoad == 1)
            {
                // first check water load data
                if (em.HydroLoadType == 0
                    || em.HydroLoadType == 2)
                {
                    // With profile flag 1 the object's own current history is checked; otherwise a
                    // freshly read DfCurrentHistory is validated instead.
                    if (em.CurrentProfileFlag == 1)
                        ret = em.CurrentHistory.IsDataValid();
                    else
                    {
                        DfCurrentHistory ch = new DfCurrentHistory();
                        ch.Read();
                        ret = ch.IsDataValid();
                    }
                }
                // The wave is checked only if the current passed, so the first error found is the
                // one returned.
                if (ret == null)
                {
                    // check wave  
                    if (em.HydroLoadType == 0
                        || em.HydroLoadType == 1)
                    {
                        ret = em.IsWaveDataValid();
                    }
                }
            }

            return ret;
        }

        #region  FrmEditMacroOptions_Load
        /// <summary>
        ///  Initial Window
        /// </summary>
        private void FrmEditMacroOptions_Load(object sender, System.EventArgs e)
        {
            // The snapshot is taken before any screen value is recovered, so it holds the object
            // exactly as passed in.
            if (NoSave)
                btnCancel.Visible = false;
            else
                originalEditMacro = new DfEditMacro(editMacro);

            // Load table ids & make selection box
            string[] names = DbScreen.DxSubModel0.GetNameArrayForComboBox();
            cmbTowerID.Items.Clear();
            cmbTowerID.Items.AddRange(names);
            cmbTowerID.SelectedIndex = 0;

            // Replaces the designer's fixed list with the names from EditMacro.
            cmbAnalysisMode.Items.Clear();
            cmbAnalysisMode.Items.AddRange(EditMacro.ANALYSIS_MODES_NAMES);
            int n = editMacro.RestartMode;
            // A RestartMode beyond the list falls back to index 1; for example, 2 becomes 1.
            cmbRestartMode.SelectedIndex = (n>=cmbRestartMode.Items.Count) ? 1 : n ;
            txtRestartTitle.Text = new String (editMacro.RestartTitle);
            // Sets the title's visibility explicitly instead of relying on the
            // SelectedIndexChanged event having fired.
            SetRestartTitle();  // restart title might not have been there
            SetAnalysisMode();

            // Setting the analysis index here fires SetAnalysisMode through the event, which may
            // override the restart mode just set to 1.
            RestoreDataToScreen (editMacro);
            SetWaveLoadButton();
            // Appends the first part of the load-case folder's last path segment to the caption.
            this.Text +=" (" + FileUtil.GetFirstName(FileUtil.GetLastPortionName(editMacro.LoadCaseFoldername)) + ")";
        }
        #endregion FrmEditMacroOptions_Load

        #region Analysis Mode
        /// <summary>
        /// Restart mode is fixed for Response Spectrum Analysis
        /// </summary>
        private void SetAnalysisMode()
        {
            // Index 2 forces restart mode 1 and locks it; that index change also fires
            // SetRestartTitle, which shows the title box.
            if (cmbAnalysisMode.SelectedIndex == 2)  //Response Spectrum Analysis
            {
                cmbRestartMode.SelectedIndex = 1;
                cmbRestartMode.Enabled = false; // set as  'New Run That Can Be Continued'
            }
            else
                cmbRestartMode.Enabled = true;
        }
        #endregion Analysis Mode

        #region  2nd Form Calls

        /// <summary>
        /// Each secondary dialog below is given the same editMacro and shown modally over this
        /// form.
        /// </summary>
        private void btnEditMass_Click(object sender, System.EventArgs e)
        {
            FrmMacroEditMass frmML = new FrmMacroEditMass(editMacro);
            frmML.ShowDialogAt (this);
        }

        private void btnEditAnalysisMode_Click(object sender, System.EventArgs e)
        {
            FrmMacroRSAData frm = new FrmMacroRSAData(editMacro);
            frm.ShowDialogAt (this);
        }

        private void cmbAnalysisMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetAnalysisMode();
        }

        private void cmbRestartMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetRestartTitle();
        }

        private void SetRestartTitle()
        {
            // Index 0 is the run that can't be continued, which needs no title.
            if (cmbRestartMode.SelectedIndex == 0)  // 'New Run That Can't be Continued'
            {
                txtRestartTitle.Visible = false;
                lblRestartTitle.Visible = false;
            }
            else
            {
                txtRestartTitle.Visible = true;
                lblRestartTitle.Visible = true;
            }
        }

        private void btnEditWave_Click(object sender, System.EventArgs e)
        {
            new FrmEditMacroWave(editMacro).ShowDialogAt (this);
        }

        private void btnEditSReduction_Click(object sender, System.EventArgs e)
        {
            new FrmEditMacroStrut(editMacro).ShowDialogAt (this);
        }
        #endregion 2nd Form Call
  
        private void chkApplyWave_CheckedChanged(object sender, System.EventArgs e)
        {
            SetWaveLoadButton() ;
        }

        private void SetWaveLoadButton()
        {
            if (chkApplyWave.Checked)
                btnEditWave.Enabled = true;
            else
                btnEditWave.Enabled = false;
        }

        private void btnDone_Click(object sender, System.EventArgs e)
        {
            // btnDone has DialogResult None, so the form stays open when validation fails or the
            // save step stops it.
            if (SetDataFromScreen())
            {
                bool bStop = false;
                if (!NoSave)
                    bStop = UpdateFromLoadCaseData( );

                if (!bStop)
                {
                    this.DialogResult = DialogResult.OK;
                    Close();
                }

            }
        }

        private bool UpdateFromLoadCaseData()
        {
            // Per the comment, -1 means cancelled and 1 means done; any non-negative value
            // continues.
            int error = DbScreen.RemoveResultsInquiryLc1.Process (this);

            if (error >= 0)    // return -1 when cancelled, 1 if done ok
            {
                // The object is written first, then the screen data is updated from it, RSM files
                // are handled and the view is redrawn.
                editMacro.Write();
                DbScreen.UpdateFromLoadCaseData (editMacro);
                editMacro.HandleRsmFiles();
                DbScreen.NewDraw ();
                // Returns true to tell btnDone_Click to keep the form open.
                return false;
            }
            else
                return true;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // The result is ignored, so the comparison uses whatever was recovered, even if it
            // failed validation.
            SetDataFromScreen();

            // Any difference from the Load snapshot counts as a change.
            bool changed = !editMacro.EqualD (originalEditMacro);
            if (changed)
            {
                //User changed values
                if (MessageUtil.SaveChangesBeforeExist().Equals(DialogResult.Yes))
                    UpdateFromLoadCaseData( );
            }
            // The form closes whatever the answer, and editMacro keeps the recovered values in
            // memory.
            Close();
        }

        private void btnCodeCheck_Click(object sender, System.EventArgs e)
        {
            new FrmEditMacroCodeCheck (editMacro).ShowDialogAt (this);
        }

        private void btnEditWindLoiad_Click(object sender, System.EventArgs e)
        {
            new FrmEditMacroWind(editMacro).ShowDialogAt (this);
        }


        private void btnEditBeam_Click(object sender, System.EventArgs e)
        {
            new FrmEditMacroBeam (editMacro).ShowDialogAt (this );
        }



	}
}
