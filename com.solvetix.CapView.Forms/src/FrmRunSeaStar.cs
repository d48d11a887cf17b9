/*
 * Lets the user choose a finite element program for one load case folder, optionally regenerate
 * its input file from the database, launch the program, and then run code check, fatigue and text
 * conversion on the results. The constructor guesses the program kind (FeName) from files already
 * in the folder. Load fills and restores the controls from static fields, and the combo handlers
 * keep the check box and enabled state in step. Apply validates the choices, generates the input,
 * starts the program, calls Run0 when SSModel.pst exists, and then writes the combo choices back
 * to the statics for the next instance.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.CapStar;
using com.solvetix.CapView.ToMyStran;
using com.solvetix.CapView.SeaStar;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// This form handles the steps of run SeaStar
	/// </summary>
	public class FrmRunSeaStar : FrmPerformAnalysis
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply; 
		private System.Windows.Forms.Label lblProjectFolder;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.FolderBrowserDialog fbdGetLocation;
		private System.Windows.Forms.OpenFileDialog ofdSeaStar;
		private System.Windows.Forms.CheckBox chkUseExisting;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ComboBox cmbSeaStar;
		private System.Windows.Forms.GroupBox grpRunSeaStar;
		private System.Windows.Forms.ComboBox cmbRunSeaStar;
		private System.Windows.Forms.ComboBox cmbFatigue;
		private System.Windows.Forms.ComboBox cmbCodeCheck;
		private System.Windows.Forms.Button btnCodeCheck;
		private System.Windows.Forms.Button btnEditFatigue;
		private System.Windows.Forms.Button btnEditRainflow;
		private System.Windows.Forms.Button btnEditLoadCase;
		private System.Windows.Forms.Button btnSSModel;
		private System.Windows.Forms.CheckBox chkPostTextFiles;
		private System.Windows.Forms.Button btnDefault;
		/// <summary>
		/// These statics hold combo indexes shared by every instance of the form in the process;
		/// Load restores them into the combos and a completed Apply saves them back.
		/// </summary>
		private static int RunSeaStarOption = 1; // default run SeaStar
		private static int RunCodeCheckOption = 0; // default no code check
		private static int RunFatigueOption = 0; // default no fatigue
		/// <summary>
		/// Public and static; Load forces it to false when the load case verification reports an
		/// inconsistency, and Apply stores the check box state back into it.
		/// </summary>
		public static bool RunUseExistingFile = true; // default enabled
		/// <summary>
		/// Every input and output path is built by appending a backslash and a file name to this
		/// folder, so it is expected without a trailing separator.
		/// </summary>
		private string LoadCaseFolder = null;
		/// <summary>
		/// Used in the browse filter, in error text and to pick the matching recent program in
		/// Load; it stays SEASTAR when no known file is found.
		/// </summary>
		private string FeName = CapPropList.SEASTAR;

		/// <summary>
		/// When true, the SeaStar launch waits for the run even if no code check, fatigue or text
		/// output is selected.
		/// </summary>
		public bool Wait = false;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="loadCaseFolder"></param>
		/// <param name="wait"></param>
		public FrmRunSeaStar( string loadCaseFolder, bool wait )
		{
			this.Wait = wait;

			// can be SeaStar, CapStar or MyStran
			InitializeComponent();

			LoadCaseFolder = loadCaseFolder;

			// Output files are tested before input files and the first match wins, so a folder
			// holding both CapStar.out and SSModel.inp is treated as CapStar.
			if ( File.Exists(loadCaseFolder + "\\SSModel.out" ) )
			{
				FeName = CapPropList.SEASTAR;
			}
			else if ( File.Exists(loadCaseFolder + "\\CapStar.out" ) )
			{
				FeName = CapPropList.CAPSTAR;
			}
			else if ( File.Exists(loadCaseFolder + "\\MyStran.F06" ) )
			{
				FeName = CapPropList.MYSTRAN_PROGRAM_NAME;
			}
			else if ( File.Exists(loadCaseFolder + "\\SSModel.inp" ) )
			{
				FeName = CapPropList.SEASTAR;
			}
			else if ( File.Exists(loadCaseFolder + "\\CapStar.inp" ) )
			{
				FeName = CapPropList.CAPSTAR;
			}
			else if ( File.Exists(loadCaseFolder + "\\MyStran.bdf" ) )
			{
				FeName = CapPropList.MYSTRAN_PROGRAM_NAME;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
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
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.lblProjectFolder = new System.Windows.Forms.Label();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.fbdGetLocation = new System.Windows.Forms.FolderBrowserDialog();
			this.ofdSeaStar = new System.Windows.Forms.OpenFileDialog();
			this.chkUseExisting = new System.Windows.Forms.CheckBox();
			this.cmbSeaStar = new System.Windows.Forms.ComboBox();
			this.grpRunSeaStar = new System.Windows.Forms.GroupBox();
			this.chkPostTextFiles = new System.Windows.Forms.CheckBox();
			this.cmbRunSeaStar = new System.Windows.Forms.ComboBox();
			this.cmbFatigue = new System.Windows.Forms.ComboBox();
			this.cmbCodeCheck = new System.Windows.Forms.ComboBox();
			this.btnCodeCheck = new System.Windows.Forms.Button();
			this.btnEditFatigue = new System.Windows.Forms.Button();
			this.btnEditRainflow = new System.Windows.Forms.Button();
			this.btnEditLoadCase = new System.Windows.Forms.Button();
			this.btnSSModel = new System.Windows.Forms.Button();
			this.btnDefault = new System.Windows.Forms.Button();
			this.grpRunSeaStar.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(376, 211);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(141, 22);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnApply.Location = new System.Drawing.Point(86, 211);
			this.btnApply.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(125, 22);
			this.btnApply.TabIndex = 5;
			this.btnApply.Text = "&Run Now";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// lblProjectFolder
			// 
			this.lblProjectFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblProjectFolder.Location = new System.Drawing.Point(12, 17);
			this.lblProjectFolder.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblProjectFolder.Name = "lblProjectFolder";
			this.lblProjectFolder.Size = new System.Drawing.Size(152, 22);
			this.lblProjectFolder.TabIndex = 10;
			this.lblProjectFolder.Text = "Finite Element Program";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(188, 17);
			this.btnBrowse.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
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
			// chkUseExisting
			// 
			this.chkUseExisting.Location = new System.Drawing.Point(10, 73);
			this.chkUseExisting.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.chkUseExisting.Name = "chkUseExisting";
			this.chkUseExisting.Size = new System.Drawing.Size(245, 23);
			this.chkUseExisting.TabIndex = 12;
			this.chkUseExisting.Text = "Use Existing SeaStar File";
			this.chkUseExisting.Visible = false;
			// 
			// cmbSeaStar
			// 
			this.cmbSeaStar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbSeaStar.Location = new System.Drawing.Point(7, 49);
			this.cmbSeaStar.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.cmbSeaStar.Name = "cmbSeaStar";
			this.cmbSeaStar.Size = new System.Drawing.Size(587, 21);
			this.cmbSeaStar.TabIndex = 13;
			this.cmbSeaStar.SelectedIndexChanged += new System.EventHandler(this.cmbSeaStar_SelectedIndexChanged);
			// 
			// grpRunSeaStar
			// 
			this.grpRunSeaStar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grpRunSeaStar.Controls.Add(this.btnDefault);
			this.grpRunSeaStar.Controls.Add(this.chkPostTextFiles);
			this.grpRunSeaStar.Controls.Add(this.chkUseExisting);
			this.grpRunSeaStar.Controls.Add(this.btnBrowse);
			this.grpRunSeaStar.Controls.Add(this.lblProjectFolder);
			this.grpRunSeaStar.Controls.Add(this.cmbSeaStar);
			this.grpRunSeaStar.Location = new System.Drawing.Point(2, 34);
			this.grpRunSeaStar.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.grpRunSeaStar.Name = "grpRunSeaStar";
			this.grpRunSeaStar.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.grpRunSeaStar.Size = new System.Drawing.Size(602, 106);
			this.grpRunSeaStar.TabIndex = 14;
			this.grpRunSeaStar.TabStop = false;
			// 
			// chkPostTextFiles
			// 
			this.chkPostTextFiles.Location = new System.Drawing.Point(333, 73);
			this.chkPostTextFiles.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.chkPostTextFiles.Name = "chkPostTextFiles";
			this.chkPostTextFiles.Size = new System.Drawing.Size(188, 23);
			this.chkPostTextFiles.TabIndex = 14;
			this.chkPostTextFiles.Text = "Member Forces in Text Files";
			// 
			// cmbRunSeaStar
			// 
			this.cmbRunSeaStar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbRunSeaStar.FormattingEnabled = true;
			this.cmbRunSeaStar.Items.AddRange(new object[] {
            "No SeaStar Analysis",
            "Perform SeaStar Analysis Run",
            "Generate SSModel.inp File Only"});
			this.cmbRunSeaStar.Location = new System.Drawing.Point(9, 13);
			this.cmbRunSeaStar.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.cmbRunSeaStar.Name = "cmbRunSeaStar";
			this.cmbRunSeaStar.Size = new System.Drawing.Size(299, 21);
			this.cmbRunSeaStar.TabIndex = 29;
			this.cmbRunSeaStar.SelectedIndexChanged += new System.EventHandler(this.cmbRunSeaStar_SelectedIndexChanged);
			// 
			// cmbFatigue
			// 
			this.cmbFatigue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbFatigue.FormattingEnabled = true;
			this.cmbFatigue.Items.AddRange(new object[] {
            "No Fatigue Analysis",
            "Perform Spectral Fatigue Analysis",
            "Perform Rainflow Fatigue Analysis",
            "Perform Both Spectral and Rainflow"});
			this.cmbFatigue.Location = new System.Drawing.Point(10, 180);
			this.cmbFatigue.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.cmbFatigue.Name = "cmbFatigue";
			this.cmbFatigue.Size = new System.Drawing.Size(297, 21);
			this.cmbFatigue.TabIndex = 32;
			this.cmbFatigue.Text = "No Fatigue Analysis";
			// 
			// cmbCodeCheck
			// 
			this.cmbCodeCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbCodeCheck.FormattingEnabled = true;
			this.cmbCodeCheck.Items.AddRange(new object[] {
            "No Code Check Analysis",
            "Perform API Code Check Analysis",
            "Perform ISO 19902 Code Check Analysis"});
			this.cmbCodeCheck.Location = new System.Drawing.Point(9, 148);
			this.cmbCodeCheck.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.cmbCodeCheck.Name = "cmbCodeCheck";
			this.cmbCodeCheck.Size = new System.Drawing.Size(299, 21);
			this.cmbCodeCheck.TabIndex = 31;
			this.cmbCodeCheck.Text = "No Code Check Analysis";
			// 
			// btnCodeCheck
			// 
			this.btnCodeCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCodeCheck.Location = new System.Drawing.Point(335, 146);
			this.btnCodeCheck.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.btnCodeCheck.Name = "btnCodeCheck";
			this.btnCodeCheck.Size = new System.Drawing.Size(238, 22);
			this.btnCodeCheck.TabIndex = 33;
			this.btnCodeCheck.Text = "Edit Code Check Data";
			this.btnCodeCheck.Click += new System.EventHandler(this.btnCodeCheck_Click);
			// 
			// btnEditFatigue
			// 
			this.btnEditFatigue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEditFatigue.Location = new System.Drawing.Point(328, 178);
			this.btnEditFatigue.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.btnEditFatigue.Name = "btnEditFatigue";
			this.btnEditFatigue.Size = new System.Drawing.Size(117, 22);
			this.btnEditFatigue.TabIndex = 34;
			this.btnEditFatigue.Text = "Edit Fatigue Data";
			this.btnEditFatigue.Click += new System.EventHandler(this.btnEditFatigue_Click);
			// 
			// btnEditRainflow
			// 
			this.btnEditRainflow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEditRainflow.Location = new System.Drawing.Point(465, 177);
			this.btnEditRainflow.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.btnEditRainflow.Name = "btnEditRainflow";
			this.btnEditRainflow.Size = new System.Drawing.Size(117, 22);
			this.btnEditRainflow.TabIndex = 35;
			this.btnEditRainflow.Text = "Edit Rainflow Data";
			this.btnEditRainflow.Click += new System.EventHandler(this.btnEditRainflow_Click);
			// 
			// btnEditLoadCase
			// 
			this.btnEditLoadCase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEditLoadCase.Location = new System.Drawing.Point(335, 13);
			this.btnEditLoadCase.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.btnEditLoadCase.Name = "btnEditLoadCase";
			this.btnEditLoadCase.Size = new System.Drawing.Size(110, 22);
			this.btnEditLoadCase.TabIndex = 36;
			this.btnEditLoadCase.Text = "Edit Load Case Data";
			this.btnEditLoadCase.Click += new System.EventHandler(this.btnEditLoadCase_Click);
			// 
			// btnSSModel
			// 
			this.btnSSModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSSModel.Location = new System.Drawing.Point(465, 13);
			this.btnSSModel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.btnSSModel.Name = "btnSSModel";
			this.btnSSModel.Size = new System.Drawing.Size(110, 22);
			this.btnSSModel.TabIndex = 37;
			this.btnSSModel.Text = "View SSModel.inp";
			this.btnSSModel.Click += new System.EventHandler(this.btnSSModel_Click);
			// 
			// btnDefault
			// 
			this.btnDefault.Location = new System.Drawing.Point(270, 17);
			this.btnDefault.Margin = new System.Windows.Forms.Padding(2);
			this.btnDefault.Name = "btnDefault";
			this.btnDefault.Size = new System.Drawing.Size(116, 22);
			this.btnDefault.TabIndex = 15;
			this.btnDefault.Text = "Set to Default";
			this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
			// 
			// FrmRunSeaStar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(604, 243);
			this.Controls.Add(this.btnSSModel);
			this.Controls.Add(this.btnEditLoadCase);
			this.Controls.Add(this.btnEditRainflow);
			this.Controls.Add(this.btnEditFatigue);
			this.Controls.Add(this.btnCodeCheck);
			this.Controls.Add(this.cmbFatigue);
			this.Controls.Add(this.cmbCodeCheck);
			this.Controls.Add(this.cmbRunSeaStar);
			this.Controls.Add(this.grpRunSeaStar);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.Name = "FrmRunSeaStar";
			this.Text = "Perform Analysis";
			this.Load += new System.EventHandler(this.FrmRunSeaStar_Load);
			this.grpRunSeaStar.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Browse for SeaStar file
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			// The dialog's file name is preset only when the typed path exists; the start folder
			// comes from GetValidFolder even when it does not.
			string seaStarFile = cmbSeaStar.Text;
			if ( System.IO.File.Exists( seaStarFile ) )
			{
				ofdSeaStar.FileName = FileUtil.GetLastPortionName( seaStarFile );
			}
			ofdSeaStar.InitialDirectory = FileUtil.GetValidFolder( seaStarFile );

			ofdSeaStar.Filter = FeName + " Executable File|*.exe";
			if(ofdSeaStar.ShowDialog() == DialogResult.OK)
			{
				cmbSeaStar.Text = ofdSeaStar.FileName;
			}
		}

		/// <summary>
		/// Validate the settings and run SeaStar
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			string exeFile = cmbSeaStar.Text;

			// Check valid SeaStar folder
			if ( !File.Exists(exeFile) )
			{
				MessageBox.Show( FeName + " Program, " + cmbSeaStar.Text + ", doesn't exist.",
					"Error", MessageBoxButtons.OK);
				return;
			}

			// Check that the file being selecting is indeed the SeaStar program (as opposed to something like a loadcase out file).
			// This is a very basic check that is used for a number of other checks on the program.
			string programName = FileUtil.GetFirstName( exeFile );

			// Program kinds are 0 for SeaStar, 1 for CapStar and 2 for MyStran. Only the MyStran
			// test lowercases the name first, and a name matching none of the three prefixes is
			// rejected.
			int feMethod = 0;
			if ( programName.StartsWith( CapPropList.CAPSTAR ) )
			{
				feMethod = 1; // CapStar
			}
			else if ( programName.ToLower().StartsWith( CapPropList.MYSTRAN_PROGRAM_NAME ) )
			{
				feMethod = 2; // MyStran
			}
			else if ( !programName.StartsWith( CapPropList.SEASTAR ) )
			{
				MessageBox.Show( "This is not a valid program. Please select a SeaStar (or FE) program.", "Error", MessageBoxButtons.OK);
				return;
			}

			// MyStran input uses the MYSTRAN constant, not MYSTRAN_PROGRAM_NAME, and SeaStar input
			// always has the fixed name SSModel.inp.
			string seastarInpFile = null;
			if ( feMethod == 1 )
			{
				seastarInpFile = LoadCaseFolder + "\\" + CapPropList.CAPSTAR + ".inp";
			}
			else if ( feMethod == 2 )
			{
				seastarInpFile = LoadCaseFolder + "\\" + CapPropList.MYSTRAN + ".bdf";                
			}
            else
            {
				seastarInpFile = LoadCaseFolder + "\\SSModel.inp";
			}
				
			// This parent is the load case folder itself, so the check confirms that the folder
			// passed to the constructor still exists.
			string folder = FileUtil.GetParentDirectory( seastarInpFile );

            // Check valid load case
            if (!Directory.Exists(folder))
            {
                MessageBox.Show("The load case folder, " + folder + ", doesn't exist.",
                "Error", MessageBoxButtons.OK);
                return;
            }

            
            // Any nonzero code check or fatigue choice needs explicit confirmation; any answer
            // other than Yes leaves the form open with nothing changed.
            if ( cmbCodeCheck.SelectedIndex != 0 || cmbFatigue.SelectedIndex != 0 )
			{
				DialogResult dlgRlt = MessageUtil.Confirmation( 
					"When the code check or fatigue analysis option is selected, CapView will be disabled until all the analyses are completed. Do you want to continue?" );
                
				if ( dlgRlt != DialogResult.Yes )
				{
					return;
				}
			}

			// change to new folder as needed
			DbScreen.ChangeLoadCaseWhenDifferent( LoadCaseFolder );

            // Generated files are deleted for both the run and the generate-only choices, before
            // any input is regenerated.
            if ( cmbRunSeaStar.SelectedIndex > 0 )
            {
                LoadCaseUtil.DeleteLoadCaseGeneratedFiles( LoadCaseFolder, false );
            }

			// Just run SeaStar
			bool needToGenerate = true;

			// Generate-only always regenerates the input, whatever the check box says.
			if ( !chkUseExisting.Checked || cmbRunSeaStar.SelectedIndex == 2 )
			{
                
                // A Stop.txt file blocks regeneration. Its text is shown, and Yes keeps
                // needToGenerate true so the existing input is run, while No clears it so nothing
                // is launched.
                string inputFile = LoadCaseFolder + "\\Stop.txt";
                if (File.Exists( inputFile ))
                {
                    StreamReader reader = new StreamReader(inputFile);
										
                    string msg = "Cannot recreate an input file unless you first remove file 'Stop.txt' in the given load case directory, " +
                        LoadCaseFolder + ".\r\nMessage in Stop.txt: " + FileUtil.GetFileContentInString(reader) + 
							"\r\nDo you want to perform FE analysis on the existing input file?";
					if ( DialogResult.No.Equals( MessageBox.Show(msg,"Confirmation", MessageBoxButtons.YesNo ) ) ) 
					{
						needToGenerate = false;
					}
                }
                else
                {
                    // The converter's Process result becomes needToGenerate, so a false result
                    // skips the launch below but not the post-processing.
                    if ( feMethod == 1 )
                    {
                        needToGenerate = new DBToCapStar(seastarInpFile).Process();
                    }
                    else if ( feMethod == 2 )
                    {
                        needToGenerate = new DB2MyStran( seastarInpFile ).Process();
                    }
                    else
                    {
                        needToGenerate = new DB2SeaStar(seastarInpFile).Process();
                    }
                    DbScreen.ReDraw(); // to clear the model space
                }
			}

			{
                // This warning is asked even for the no-run and generate-only choices, and any
                // answer other than Yes only cancels the launch.
                if (!DialogResult.Yes.Equals(ProjectUtil.RunSeaStarWarningDialogResult(exeFile)))
                {
                    needToGenerate = false;
                }

                // The SeaStar result file name is checked for all three program kinds.
                string outputFile = LoadCaseFolder + "\\SSModel.pst";

					// A program is launched only for the run choice (index 1) when generation and
					// the warning both allowed it.
					if ( needToGenerate && cmbRunSeaStar.SelectedIndex == 1 )
					{
						if ( feMethod == 1 )
						{
							// This changes the process-wide current directory, which stays changed
							// after the form closes.
							Directory.SetCurrentDirectory( LoadCaseFolder );

							// to account for fpu_preserve
							if ( GS.GetInt( CapPropList.FPU_PRESERVE, 0 ) > 0 && exeFile.Contains( "Program Files" ) )
							{
								com.solvetix.CapStar.Input.CapStarInput.RunCapStar( seastarInpFile );
							}
							else
							{
								System.Diagnostics.Process process = new System.Diagnostics.Process();
								System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
								startInfo.WorkingDirectory = LoadCaseFolder;
								startInfo.FileName = exeFile;
								startInfo.Arguments = "\"" + seastarInpFile + "\"";

								process.StartInfo = startInfo;
								process.Start();
							}

							DbScreen.RemoveResultsInquiry1.SetResultsExistFlagAfterLcRun();
						}
						else if ( feMethod == 2 )
						{
							// MyStran is started without waiting, so its results may not exist yet
							// when the post-processing check below runs.
							System.Diagnostics.Process process = new System.Diagnostics.Process();
							System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
							startInfo.WorkingDirectory = LoadCaseFolder;
							startInfo.FileName = exeFile;
							startInfo.Arguments = "\"" + seastarInpFile + "\"";

							process.StartInfo = startInfo;
							process.Start();
						}
						else
						{
							string capView = FileUtil.GetValidFolder( System.Windows.Forms.Application.ExecutablePath );

							// The project copy of CapStar.cmd is preferred, with the copy beside
							// the running executable as the fallback.
							string capStarCmdPath = ProjectUtil.GetFullName( "CapStar.cmd" );
							if (! File.Exists( capStarCmdPath ) )
							{
								capStarCmdPath = FileUtil.GetFullName( capView, "CapStar.cmd" );
							}

							string capStarArguments = ProjectUtil.GetCapStarArguments( exeFile, capView );
							// Waiting is forced whenever a later step reads the results, such as
							// code check, fatigue or text conversion, so those steps find finished
							// output.
							bool wait = Wait || cmbCodeCheck.SelectedIndex != 0 || cmbFatigue.SelectedIndex != 0  || chkPostTextFiles.Checked;
							ProjectUtil.RunSeaStar( capStarCmdPath, capStarArguments, LoadCaseFolder, wait );
							
						}

						DbScreen.ClearLoadCaseData();
                        // The chosen executable is remembered in both project and user properties,
                        // which feeds the recent list read in Load.
                        GS.ProjProp.Append(CapPropList.SEASTAR, exeFile);
                        GS.UserProp.Append(CapPropList.SEASTAR, exeFile); 
					}

				// This runs whenever the choice is not generate-only and SSModel.pst exists, so
				// with the no-run choice (index 0) code check and fatigue run against results
				// already there.
				if ( cmbRunSeaStar.SelectedIndex != 2 && File.Exists( outputFile ) )
				{
					FrmPerformAnalysis.Run0( FileUtil.GetParentDirectory( this.LoadCaseFolder ), this.LoadCaseFolder, this.cmbRunSeaStar.SelectedIndex, this.cmbCodeCheck.SelectedIndex, this.cmbFatigue.SelectedIndex, 0, true, null );
					DbScreen.RemoveResultsInquiry1.SetResultsExistFlagAfterLcRun();
				}

                if (chkPostTextFiles.Checked)
                {
                    DbGenericMember.ConvertSeaPostFilesToText();
                }

				// Only reached when Apply gets past every validation return; the choices are saved
				// even if the launch was cancelled.
				RunSeaStarOption = cmbRunSeaStar.SelectedIndex;
				RunCodeCheckOption = cmbCodeCheck.SelectedIndex;
				RunFatigueOption = cmbFatigue.SelectedIndex;
				RunUseExistingFile = chkUseExisting.Checked;
			}

			// Every early return above leaves the form open so the user can correct the settings.
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void FrmRunSeaStar_Load(object sender, System.EventArgs e)
		{
			// The load case short name is appended to the title, giving for example "Perform
			// Analysis (name)".
			string loadCaseName = LoadCaseUtil.GetLoadCaseAndAnalysisShortName( LoadCaseFolder );
			this.Text += " (" + loadCaseName + ")";

			// The first recent entry containing FeName is selected, or index 0 when none does;
			// with entries SeaStar.exe and CapStar.exe and FeName CapStar, index 1 is chosen.
			// Setting SelectedIndex also fires the handler that calls UpdateUseExisting.
			ArrayList list = ProjectUtil.GetRecentUsedSeaStars();
			if ( list.Count > 0 )
			{
				cmbSeaStar.Items.AddRange( list.ToArray() );
				int selIndex = 0;
				for ( int i= 0 ; i<cmbSeaStar.Items.Count; i++ )
				{
					if ( ((string)cmbSeaStar.Items[i]).IndexOf( FeName ) > -1 )
					{
						selIndex = i;
						break;						
					}
				}

				cmbSeaStar.SelectedIndex = selIndex;
			}
            LoadCaseVerification lcv = new LoadCaseVerification( LoadCaseUtil.GetLoadCaseFullName()); 
            // An inconsistent load case forces regeneration, and the value persists in the static
            // for later instances.
            if (lcv.GetConsistentCode(0) > 0)
                RunUseExistingFile = false;
                
            // The check box is set before UpdateUseExisting, which may hide and clear it again
            // when the input file is missing.
            chkUseExisting.Checked = RunUseExistingFile;
			
			// Called directly as well, because with an empty recent list no selection event fires.
			UpdateUseExisting();

            // Setting these indexes fires cmbRunSeaStar_SelectedIndexChanged, which applies the
            // enabled rules from SetRunAttributes.
            cmbRunSeaStar.SelectedIndex = RunSeaStarOption;
            cmbCodeCheck.SelectedIndex = RunCodeCheckOption;
            cmbFatigue.SelectedIndex = RunFatigueOption;
        }

		private void UpdateUseExisting()
		{
			// The kind comes from a substring search of the full path; a match at position 0 is
			// ignored, and text that matches nothing falls back to SeaStar.
			int feMethod = 0;

			string programName = cmbSeaStar.Text;
			if ( programName.IndexOf( CapPropList.CAPSTAR ) > 0 )
			{
				feMethod = 1; // CapStar
			}
			else if ( programName.IndexOf( CapPropList.MYSTRAN_PROGRAM_NAME ) > 0 )
			{
				feMethod = 2; // MyStran
			}
			else if ( programName.IndexOf( CapPropList.SEASTAR ) > 0 )
			{
				feMethod = 0; // SeaStar
			}

			string seastarInpFile = null;
			if ( feMethod == 1 )
			{
				seastarInpFile = LoadCaseFolder + "\\" + CapPropList.CAPSTAR + ".inp";
				chkUseExisting.Text = "Use Existing CapStar Input File";
			}
			else if ( feMethod == 2 )
			{
				seastarInpFile = LoadCaseFolder + "\\" + CapPropList.MYSTRAN + ".bdf";     
				chkUseExisting.Text = "Use Existing MyStran Input File";
			}
            else
            {
				seastarInpFile = LoadCaseFolder + "\\SSModel.inp";
				chkUseExisting.Text = "Use Existing SeaStar Input File";
			}

			// A missing input file hides and clears the check box, so Apply will regenerate the
			// input.
			if( File.Exists(  seastarInpFile ) )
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

		private void btnEditLoadCase_Click(object sender, System.EventArgs e)
		{
			new FrmEditMacro( LoadCaseFolder ).ShowAt( this );
		}

		private void btnCodeCheck_Click(object sender, System.EventArgs e)
		{
			// When the indicator file exists, CapResp is run first and the code check form then
			// opens without blocking this one.
			if ( LoadCaseUtil.RsmIndicatorFileExist( LoadCaseFolder ) )
			{
				LoadCaseUtil.RunCapResp( LoadCaseFolder, true );
			}

			new FrmCodeCheckAnalysis( LoadCaseFolder, null ).Show();
		}

		private void btnEditFatigue_Click(object sender, System.EventArgs e)
		{
			new FrmCapFatigue( LoadCaseFolder, (IRefresh)null ).ShowDialog();
		}

		private void btnEditRainflow_Click(object sender, System.EventArgs e)
		{
			new FrmRainFlow( LoadCaseFolder, (IRefresh)null ).ShowDialog();
		}

		private void cmbRunSeaStar_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetRunAttributes();
		}

		private void SetRunAttributes()
		{
            // Everything is re-enabled first so that moving back from a restrictive choice
            // restores the controls.
            cmbCodeCheck.Enabled = true;
            cmbFatigue.Enabled = true;
            grpRunSeaStar.Enabled = true;

            // Generate-only (2) disables the program group, code check and fatigue; no-run (0)
            // disables only the program group, leaving code check and fatigue usable on existing
            // results.
            if (cmbRunSeaStar.SelectedIndex == 2)
			{
				cmbCodeCheck.Enabled = false;
				cmbFatigue.Enabled = false;
				grpRunSeaStar.Enabled = false;
			}
			else
			{
                if (cmbRunSeaStar.SelectedIndex == 0)
				{
					grpRunSeaStar.Enabled = false;
				}
			}
			
		}

		private void btnSSModel_Click(object sender, EventArgs e)
		{
			// The file opened comes from LoadCaseUtil's available input file name, not from
			// LoadCaseFolder.
			ProjectUtil.EditFile( LoadCaseUtil.GetInputFileNameAvailable() );
		}

		private void btnDefault_Click(object sender, EventArgs e)
		{
			// Set the SeaStar.exe to the latest one in the "..\\SeaStar" folder.
			string capViewFolder = FileUtil.GetParentDirectory( System.Windows.Forms.Application.ExecutablePath );
			// The first search is the SeaStar folder under the application's parent folder; the
			// fallback goes two further levels up.
			string seastarFolder = capViewFolder + "\\SeaStar";

			string exeFile = FindNewestExeFile( seastarFolder );

			if ( exeFile == null ) // SeaStar folder not found, so look in ..\.. in case we're running the Debug version
			{
				seastarFolder = FileUtil.GetParentDirectory( capViewFolder ) + "\\..\\SeaStar";
				exeFile = FindNewestExeFile( seastarFolder );
			}

			if ( exeFile != null ) // was found, so use it
			{
				cmbSeaStar.Text = exeFile;
				return;
			}

            // Reached only when neither folder holds any executable; the combo text is left
            // unchanged.
            MessageBox.Show( "No default SeaStar.exe can be found." );
        }

		/// <summary>
		/// Find the name of the newest SeaStar.exe in the folder indicated.
		/// </summary>
		/// <param name="folder">Folder to search.</param>
		/// <returns>Filename of newest SeaStar.exe if it's found in the folder or null if not found.</returns>
		private string FindNewestExeFile( string folder )
		{
			if ( !Directory.Exists( folder ) )
			{
				return null;
			}

			// Only the top level is searched, and any .exe qualifies, not just SeaStar.exe.
			string[] seastarFolderFiles = Directory.GetFiles( folder, "*.exe", SearchOption.TopDirectoryOnly );

			string exeFileOut = null;
			// Files created on or before 1 January 1999 are never chosen, and on a tie the first
			// file found is kept, so null comes back for a missing folder or when no file
			// qualifies.
			DateTime exeTimestamp = new DateTime( 1999, 1, 1 );
			foreach ( string file in seastarFolderFiles )
			{
				DateTime creationTime = File.GetCreationTime( file );
				if ( creationTime.CompareTo( exeTimestamp )  > 0 )
				{
					exeTimestamp = creationTime;
					exeFileOut = file;
				}
			}

			return exeFileOut;
		}
    }
}
