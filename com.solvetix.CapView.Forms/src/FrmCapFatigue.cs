/*
 * A Windows Forms dialog that edits and runs spectral fatigue for one load case folder.
 * Construction builds the file paths and reads the SCF configuration. The Load event then sets the
 * title, reads the input file into two copies, fills the screen and loads the time-varying SCF
 * names. Done and Perform both go through UpdateCapFatigueData, which decides whether the screen
 * values are written. Other tabs open editors or viewers for SN, SCF and safety factor data, and
 * the QA tab reads one member's series through the index map built from the header file.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.CodeCheck;
using com.solvetix.CapView.Util;
using com.solvetix.SpecialFiles;
using com.solvetix.CapView.Results;

namespace com.solvetix.CapView.Forms
{

	public class FrmCapFatigue : FrmFatigue
	{
		/// <summary>
		/// Both copies are replaced together in ReadFromDataFile, on Load and again after each run.
		/// </summary>
		private CapFatigueInput CfInput0, CfInput1;
		/// <summary>
		/// May be null, so btnDone_Click checks it before the refresh call.
		/// </summary>
		private IRefresh IParent;
		string LcFolder; // LcFolder can be either load case name or load case full name
		/// <summary>
		/// Replaced on every header read, and GetScfs needs it to turn a name into a record
		/// position.
		/// </summary>
		SortedList TvScfMemberNames = new SortedList(); // to hold names of SCF members with time varying SCF
		/// <summary>
		/// Created in Initialize before the form is shown, so it is ready before any editor can be
		/// opened.
		/// </summary>
		FileFatigueSCFConfigSpectral SCFConfiguration;
		/// <summary>
		/// Stays null until ReadSafetyFactors runs, either from the Yes answer in btnSF_Click or
		/// lazily in btnSFData_Click.
		/// </summary>
		FatigueSafetyFactorFile FatSafetyFactors1;

		/// <summary>
		/// First load step from the header, used only to label plotted and tabulated steps.
		/// </summary>
		int LsBegin;
		/// <summary>
		/// Record length in steps for GetScfs. Neither this nor LsBegin is reset when a later
		/// header read fails, so they keep the values from the last header that had them.
		/// </summary>
		int NoOfLoadSteps;

		private System.ComponentModel.Container components = null;
		private TabControl tabControl1;
		private TabPage tabSpectral;
		private TextBox txtPeriod;
		private Label label1;
		private GroupBox groupBox2;
		private Button btnSpectrralDamage;
		private Button btnViewSpectrl;
		private TabPage tabSN;
        private Button btnViewSnFile;
        private Button btnEditSnData;
		private TabPage tabScf;
		private Button btnViewDataFile;
        private Button btnEditScfData;
        private Button btnDone;
        private Button btnPlotSnCurves;
		private Label label3;
		private GroupBox groupBox1;
        private Button btnViewAllScf;
        private TextBox txtScaleFactor;
        private Label label2;
		private Button btnStress;
		private Button btnCheckSCF;
        private TabPage tabSF;
        private GroupBox groupBox3;
        private Button btnSFData;
        private Label label4;
        private Button btnSF;
        private TextBox txtMinSF;
        private TextBox txtMaxSF;
        private Label label14;
        private Label label5;
        private GroupBox groupBox5;
        private Button btnPerformFatigue;
		private GroupBox groupBox4;
		private Label label6;
		private NumericUpDown nudLastStaticLS;
		private Label label7;
		private CheckBox chkLastStaticLS;
		private TabPage tabQA;
        private GroupBox grpTvScf;
		private Button btnPlotTvScf;
		private Button btnRepTvScf;
		private Label label15;
		private ComboBox cmbBrace;
		private Label label8;
		private Button btnRemove;
        private GroupBox groupBox6;
        private Button btnViewScfGlobal;
        private Button btnEditScfGlobal;

        public FrmCapFatigue(IRefresh parent)
		{
			// Without a folder argument, the current load case full name is used.
			LcFolder = LoadCaseUtil.GetLoadCaseFullName();
            Initialize(LcFolder, parent);
        }
		/// <summary>
		/// lcFolder becomes both LcFolder and the base of every path built in Initialize.
		/// </summary>
		public FrmCapFatigue(string lcFolder, IRefresh parent)
		{
			LcFolder = lcFolder;
            Initialize(lcFolder, parent);
        }

		/// <summary>
		/// Each path joins the folder and a file name with a backslash, so folder "LC1" gives
		/// "LC1\CapFatigueStress.fat" for StressFileName.
		/// </summary>
		void Initialize(string lcFolder, IRefresh parent)
		{
            // Controls must exist before Load handlers and RefreshData use them.
            InitializeComponent();
            // Once this is set to a non-null folder, the fallback branch in RefreshData never
            // runs, so that branch applies only when the folder passed in is null.
            InpFolderName = lcFolder;
            FatFileName = InpFolderName + "\\" + CapFatigue.InputFileName;
            InpFileName = InpFolderName + "\\" + CapFatigueInput.InputFileNameStatic;
            StressFileName = InpFolderName + "\\CapFatigueStress.fat";
            IParent = parent;

			// SCF configuration is read once here and shared with every SCF editor opened from
			// this dialog.
			this.SCFConfiguration = new FileFatigueSCFConfigSpectral(lcFolder);
			this.SCFConfiguration.Read();
        }

		/// <summary>
		/// btnDone is also the form's CancelButton, so Escape runs this same handler.
		/// </summary>
		private void btnDone_Click(object sender, System.EventArgs e)
		{
			// Close happens only after the data is settled, and the parent refresh follows the
			// close.
			if( UpdateCapFatigueData() )
			{
				this.Close();

				if( this.IParent != null )
				{
					this.IParent.RefreshAction( 2 );
				}
			}
		}

		/// <summary>
		/// Compares three copies: CfInput0 is the file as read when the dialog loaded, CfInput1 is
		/// the screen data, and CfInput2 is the file as it is now. Returns false only when the user
		/// declines or cancels, and callers then keep the dialog open or skip the run.
		/// </summary>
		bool UpdateCapFatigueData()
		{
			// Throws if the period or scale factor text does not parse as a number, so nothing
			// below runs.
			Save( this.CfInput1 );
			
			// Zero is an explicit step number, while -1 is the code for the last static step, so
			// only an explicit zero gets this warning.
			if( this.CfInput1.BaseLoadStep == 0 )
			{
				DialogResult dialogResult = UtilG.MessageUtil.Confirmation("For Spectral Fatigue analysis, the recommended Base Load Step is the last static analysis step for static load removal. You can simply check 'use Last Static Analysis Step' for this purpose. \r\nDo you want to keep the data?");
				if( DialogResult.Yes.Equals(dialogResult) )
				{
					// continue
				}
				else
				{
					return false;
				}
			}


			// checking if data in file are modified outside the program
			CapFatigueInput CfInput2 = new CapFatigueInput( LcFolder );
			// The result is used only for comparison here and is never written.
			CfInput2.ReadAndClose();

			// Screen data differs from the loaded snapshot.
			if( !this.CfInput1.EqualDataOnly( this.CfInput0 ) )
			{
				
				// The file also changed since load, so either side could be lost. Cancel keeps the
				// dialog open.
				if( !this.CfInput0.EqualDataOnly( CfInput2 ) )
				{
					DialogResult result4 = UtilG.MessageUtil.ConfirmationCancel("CapFatigue data in the data file and memory have been both modified.\r\nDo you want to save the data in memory to the file?\r\nClick Yes to update the data file and click No to discard any modification in memory.");
					if( result4.Equals( DialogResult.Yes ) )
					{
						// Writes the screen values over the outside change, so the outside edit is
						// lost.
						this.CfInput1.WriteInput();
						return true;
					}
					else if( result4.Equals( DialogResult.No ) )
					{
						// Nothing is written and the dialog may close, so the screen edits are
						// dropped while the file keeps the outside change.
						return true;
					}
					else
					{
						return false;
					}
				}
				else
				{
					// Only the screen changed. For example, period 0.0 edited to 10.0 with the
					// file untouched reaches this point, and No returns false.
					DialogResult result3 =  UtilG.MessageUtil.Confirmation("Do you want to save data?");

					if (DialogResult.Yes.Equals (result3))
						this.CfInput1.WriteInput();
					else
						return false;
				}

			}
			else
			{
				// Screen data is unchanged but the file changed outside the dialog. Both answers
				// return true, and only Yes overwrites the file.
				if( !this.CfInput0.EqualDataOnly( CfInput2 ) )
				{
					DialogResult result4 = UtilG.MessageUtil.Confirmation("CapFatigue data in the data file have been both modified.\r\nDo you want to save the data in memory to the file?\r\nClick Yes to update the data file and else to discard data in memory.");
					if( result4.Equals( DialogResult.Yes ) )
					{
						this.CfInput1.WriteInput();
						return true;
					}
					else
					{
						return true;
					}
				}
			}
			// Reached when nothing changed, or after a screen-only change was saved.
			return true;
		}


        /// <summary>
        /// Order matters here: RefreshData may fill LcFolder and the paths, ReadFromDataFile needs
        /// LcFolder, and PopulateData2Screen inside it calls SetAttributes on those paths.
        /// </summary>
        private void FrmCapFatigue_Load(object sender, System.EventArgs e)
        {
            RefreshData();
            ReadFromDataFile();
			ProcessScfTvHeaderFile();
			// Syncs the spinner's enabled state with the checkbox after PopulateData2Screen has
			// set both.
			SetLastStaticLSAttributes();
        }
		public override void RefreshData()
		{
            // Falls back to the current load case when no folder was set.
            if (InpFolderName == null)
            {
                LcFolder = LoadCaseUtil.GetLoadCaseFullName();
                FatFileName = LcFolder + "\\" + CapFatigue.InputFileName;
                InpFileName = LcFolder + "\\" + CapFatigueInput.InputFileNameStatic;
                StressFileName = LcFolder + "\\CapFatigueStress.fat";

            }

            // The title shows only the last portion of LcFolder, whether it holds a short name or
            // a full path.
            String loadCaseName = FileUtil.GetLastPortionName(LcFolder);
            this.Text = "Spectral Fatigue Analysis (" + loadCaseName + ")";
        }


		void ReadFromDataFile() 
		{
			this.CfInput0 = new CapFatigueInput( LcFolder );
			this.CfInput0.ReadAndClose();

			// Not read from file. Save fills it from the screen before any comparison.
			this.CfInput1 = new CapFatigueInput( LcFolder );

			// The screen is filled from the file snapshot, so unsaved screen values are
			// overwritten here.
			PopulateData2Screen( this.CfInput0 );
		}



		void PopulateData2Screen( CapFatigueInput cfi ) 
		{
			// Values are shown with ObjectUtil's short display format and read back with
			// double.Parse in Save.
			txtPeriod.Text = ObjectUtil.ToDisplayStringShort( cfi.Period );
			txtScaleFactor.Text = ObjectUtil.ToDisplayStringShort( cfi.Scalehis );

			SetAttributes();



			// The spinner's upper bound comes from the model's maximum load step and may be raised
			// below.
			int MaximumLs = LoadCaseUtil.GetMaxLoadStep();
			this.nudLastStaticLS.Maximum = (decimal)MaximumLs;

			// Stays at least -1 even when the first dynamic step is 0 or negative.
			int LastStaticLs = ToFeProgram.GetFirstDynamicLoadStep() - 1;
			if( LastStaticLs < -1 )	LastStaticLs = -1;

			// A negative base step is stored as -1 by GetBaseLoadStepCode and means "use last
			// static step". The checkbox and disabled spinner show that.
			if( cfi.BaseLoadStep < 0 )
			{
				this.chkLastStaticLS.Checked = true;
				// The spinner shows the computed last static step for reference only, because
				// GetBaseLoadStepCode returns -1 whenever the box is checked.
				this.nudLastStaticLS.Value = LastStaticLs;
				this.nudLastStaticLS.Enabled = false;
			}
			else
			{
				// Raise Maximum before setting Value, because NumericUpDown throws when Value is
				// above Maximum.
				if( cfi.BaseLoadStep > MaximumLs )
				{
					this.nudLastStaticLS.Maximum = (decimal)cfi.BaseLoadStep;
				}

				// Example: with a maximum of 20 and a stored step of 25, Maximum is first raised
				// to 25 and Value is then set to 25.
				this.nudLastStaticLS.Value = cfi.BaseLoadStep;
				this.nudLastStaticLS.Enabled = true;
			}


		}
		/// <summary>
		/// Each view button is enabled only when its file exists. This runs on Load and again after
		/// each run.
		/// </summary>
		void SetAttributes()
		{
            if (File.Exists(StressFileName))
            {
                this.btnStress.Enabled = true;
            }
            else
            {
                this.btnStress.Enabled = false;
            }

            if (File.Exists(FatFileName))
            {
                this.btnSpectrralDamage.Enabled = true;
            }
            else
            {
                this.btnSpectrralDamage.Enabled = false;
            }


            if (File.Exists(InpFileName))
            {
                this.btnViewSpectrl.Enabled = true;
            }
            else
            {
                this.btnViewSpectrl.Enabled = false;
            }

		}




		/// <summary>
		/// Only the three control values are copied into cfi. The period and scale factor text are
		/// parsed with the current culture.
		/// </summary>
		public void Save( CapFatigueInput cfi ) 
		{
            cfi.Period = double.Parse( txtPeriod.Text );
			cfi.Scalehis = double.Parse(txtScaleFactor.Text);

			cfi.BaseLoadStep = GetBaseLoadStepCode();

		}

		/// <summary>
		/// Returns -1 when the last static step is chosen, otherwise the spinner value. Example:
		/// spinner at 5 and box unchecked gives 5.
		/// </summary>
		int GetBaseLoadStepCode()
		{
			if( chkLastStaticLS.Checked )
			{
				return -1;
			}

			return (int)this.nudLastStaticLS.Value;

		}

		private void btnViewSpectrl_Click(object sender, System.EventArgs e)
		{
			// Opens the control input file in the external editor, and nothing is re-read
			// afterward.
			ProjectUtil.EditFile(InpFileName);
		}

        private void btnPerformFatigue_Click(object sender, System.EventArgs e)
        {
            // A declined or cancelled save stops the run before anything is launched.
            if (!UpdateCapFatigueData())
                return;

            // The default setting of 0 selects the spectral runner.
            if (GS.GetInt(CapPropList.SPECTRAL_FATIGUE_FORCE_TYPE, 0) == 0)
                new CapSpectralFatigue(LoadCaseUtil.GetLoadCaseFullName()).Run(true, null);
            else
                new CapFatigue(LoadCaseUtil.GetLoadCaseFullName()).Run(true, null);

            // Reload so the snapshot matches what the run may have written. Otherwise the next
            // Done would report a change made outside the program.
            this.ReadFromDataFile();

            // Re-reads the header so the QA names match whatever header file exists after the run.
            ProcessScfTvHeaderFile();

            // Result files may now exist, so the view buttons need re-enabling.
            this.SetAttributes();
        }

        private void btnSpectrralDamage_Click(object sender, System.EventArgs e)
        {
			ProjectUtil.EditFile(FatFileName);
        }
		private void btnEditSnData_Click(object sender, System.EventArgs e)
		{
			// Screen values go to CfInput1 before any other form opens.
			Save( this.CfInput1 );
			// Screen values are saved into CfInput1 but not written to disk.
			DisplaySnFile();
		}

		private void btnViewSnFile_Click(object sender, System.EventArgs e)
		{
			Save( this.CfInput1 );

			// Location 1 is the project-level file, which the SN tab note names as Fatigue.sn.
			string fileName = FatigueFile.GetInputFileFullName( 1, FatigueSnFile.InputFileNameStatic );
			ProjectUtil.EditFile(fileName);
		}

		private void btnEditScfData_Click(object sender, System.EventArgs e)
		{
			EditScfData( 0 );
		}

		/// <summary>
		/// Per the button groups, 0 is the load case override file and 1 is the global project
		/// file.
		/// </summary>
		void EditScfData( int locationType )
		{
			// The editor receives the directory that holds the SCF file for this location, along
			// with the shared configuration. Show is modeless, so this dialog stays usable while
			// it is open.
			FrmEditScfFile form1 = new FrmEditScfFile( FileUtil.GetParentDirectory(GetScfFileLocation(locationType)), locationType, this.SCFConfiguration, -1 );
			form1.Show();
		}



		private void btnViewDataFile_Click(object sender, System.EventArgs e)
		{
			ViewDataFile( 0 );
		}

		/// <summary>
		/// Location 0 is the load case override file and 1 is the global file. Screen values are
		/// first saved into CfInput1 only.
		/// </summary>
		void ViewDataFile( int locationType )
		{
			Save( this.CfInput1 );

			string fileName = FatigueFile.GetInputFileFullName( locationType, FatigueScfFile.InputFileNameStatic );
			ProjectUtil.EditFile(fileName);
		}

		private void btnPlotSnCurves_Click(object sender, System.EventArgs e)
		{
			Save( this.CfInput1 );
			PlotSNCurves();
        }

        private void btnViewAllScf_Click(object sender, System.EventArgs e)
        {
            // Reads the SCF file for the current load case, restricted to the fatigue node names
            // from the database, and opens the member editor on its list.
            FatigueScfFile scfFile = new FatigueScfFile( LoadCaseUtil.GetLoadCaseFullName() );

			ArrayList arrayNames = DbNode.GetFatigueNodeNames();
            scfFile.ReadAndClose(arrayNames);

			FrmEditScfMemData form1 = new FrmEditScfMemData( scfFile.ScfList, true, SCFConfiguration, -1 );
			form1.Show();
        }

		private void btnStress_Click(object sender, System.EventArgs e)
		{
			ProjectUtil.EditFile(StressFileName);
		}

		private void btnCheckSCF_Click(object sender, System.EventArgs e)
		{
			CheckSCFData();
		}

		private void btnSF_Click(object sender, System.EventArgs e)
		{
			// The path is resolved against the current load case through LoadCaseUtil, not against
			// LcFolder.
			string sffile = LoadCaseUtil.GetFullName("Fatigue.sf");
			
			if( File.Exists(sffile) )
			{
				ProjectUtil.EditFile( sffile );
				// The external edit is not picked up until the user confirms a re-read.
				DialogResult result3 = UtilG.MessageUtil.Confirmation("Do you want to read the data from the Safety Factors file again?");

				if (DialogResult.Yes.Equals (result3))
					this.ReadSafetyFactors();
			}
			else
			{
				// Without the file nothing is read, so the Max and Min boxes keep their current
				// text.
				MessageBox.Show("Safety factors are not applied because no data are defined in file " + sffile);
			}
		}

		/// <summary>
		/// Replaces any earlier safety factor object with a fresh read and then refreshes the
		/// read-only Max and Min boxes.
		/// </summary>
		void ReadSafetyFactors()
		{
			FatSafetyFactors1 = new FatigueSafetyFactorFile( LoadCaseUtil.GetLoadCaseFullName() );
			FatSafetyFactors1.Read();
			SetSafetyFactors();
		}
		/// <summary>
		/// Requires FatSafetyFactors1 to be non-null, which both of its callers ensure.
		/// </summary>
		void SetSafetyFactors() 
		{
			this.txtMaxSF.Text = this.FatSafetyFactors1.GetMax().ToString();
			this.txtMinSF.Text = this.FatSafetyFactors1.GetMin().ToString();
		}

		private void btnSFData_Click(object sender, System.EventArgs e)
		{
			// Read lazily, so the editor never receives a null object.
			if( this.FatSafetyFactors1 == null ) ReadSafetyFactors();
			// ShowDialog blocks, so the SetSafetyFactors call below shows the values as left by
			// the editor.
			FrmEditFatigueSfData form1 = new FrmEditFatigueSfData(FatSafetyFactors1);
			form1.ShowDialog(this);

			SetSafetyFactors();
		}

		/// <summary>
		/// Reads this header layout: version line, first load step, number of load steps, a names
		/// header, then one name per line. A name's position in the file is its record index in
		/// Fatigue.ScfTvValue.
		/// </summary>
		void ProcessScfTvHeaderFile()
		{
			// Cleared first so a missing header file leaves no stale names to plot.
			this.cmbBrace.Items.Clear();
			this.TvScfMemberNames.Clear();

			ReadAsciiFlexibleFormat rf = new ReadAsciiFlexibleFormat( LcFolder + "\\Fatigue.ScfTvHeader" );
			// If the header file cannot be opened, the cleared list and map remain empty and
			// plotting finds no names.
			if( !rf.OpenFile() ) return;

			rf.ReadLine(); // fatigue file version

			string[] pdata = rf.GetNextLineDataInArray();
			// A header with only the version line also leaves the list empty.
			if( pdata == null ) 
			{
				rf.CloseFile();
				return;
			}

			// Int32.Parse throws if the first field is not an integer.
			LsBegin = Int32.Parse( pdata[ 0 ] );

			pdata = rf.GetNextLineDataInArray(); // line with number of load steps in MemTrR2.Tvscf
			this.NoOfLoadSteps = Int32.Parse( pdata[ 0 ] );

			// The names header line is read and discarded.
			pdata = rf.GetNextLineDataInArray(); // line with node names header

			int iVal = 0;
			pdata = rf.GetNextLineDataInArray();
			
			// The index map keeps file order even though cmbBrace sorts its items. SortedList.Add
			// throws on a duplicate name.
			this.TvScfMemberNames = new SortedList();

			while( pdata != null )
			{
				this.cmbBrace.Items.Add(pdata[0]);

				// Example: file names B1 then A2 give B1→0 and A2→1, while the combo box lists A2
				// first.
				this.TvScfMemberNames.Add( pdata[ 0 ], iVal );
                iVal++;
				pdata = rf.GetNextLineDataInArray();
			}
		
			rf.CloseFile();
		}

		string GetSectionName()
		{
			// cmbBrace is a drop-down list, so Text is either a loaded name or empty. An empty
			// selection fails the lookup below and returns null.
			if( this.cmbBrace.Text == null ) return null;

			string secName = this.cmbBrace.Text;

			// Callers treat null as nothing to plot and return silently.
			if( !this.TvScfMemberNames.Contains( secName ) )
			{
				return null;
			}

						
			return secName;
		}

		ArrayList GetScfs( string secName )
		{
			// FileMode.Open throws if the value file is missing, even when the header listed
			// names.
			FileStream fs = new FileStream(LcFolder + "\\Fatigue.ScfTvValue" , FileMode.Open);
			BinaryReader br = new BinaryReader( fs );
			// Reads all NoOfLoadSteps steps from index 0 for the record mapped to secName. LsBegin
			// is used only to label steps when plotting.
			ArrayList PlotSeries = FrmRainFlow.GetTvScfs( secName, TvScfMemberNames, 0, NoOfLoadSteps, fs, br );
			// The reader is closed before its stream, and both close on the normal path only.
			br.Close();
			fs.Close();
			return PlotSeries;
		}
		

		private void btnPlotTvScf_Click(object sender, System.EventArgs e)
		{
			// Plot and Table share the same lookup and read, and differ only in how FrmRainFlow
			// presents the series.
			string secName = GetSectionName();
			if( secName == null ) return;

			ArrayList PlotSeries = GetScfs(secName);

			FrmRainFlow.PlotTvScf( secName, PlotSeries, this.LsBegin );
		}

		private void btnRepTvScf_Click(object sender, System.EventArgs e)
		{
			string secName = GetSectionName();

			if( secName == null ) return;

			ArrayList PlotSeries = GetScfs(secName);

			FrmRainFlow.TableTvScf( secName, PlotSeries, this.LsBegin );
		}

		private void chkLastStaticLS_CheckedChanged(object sender, System.EventArgs e)
		{
			SetLastStaticLSAttributes();
		}

		/// <summary>
		/// Keeps the spinner editable only when the user specifies an explicit base step.
		/// </summary>
		void SetLastStaticLSAttributes()
		{
			if( this.chkLastStaticLS.Checked )
			{
				this.nudLastStaticLS.Enabled = false;
			}
			else
			{
				this.nudLastStaticLS.Enabled = true;
			}
		}

		private void btnRemove_Click_1(object sender, System.EventArgs e)
		{
			// The path comes from the current load case through LoadCaseUtil, not from LcFolder.
			string file = LoadCaseUtil.GetFullName( FatigueScfFile.InputFileNameStatic );

			if( File.Exists( file ) )
			{
                DialogResult dialogResult = UtilG.MessageUtil.Confirmation("Do you really want to the SCF data file in this load case?");
                if (DialogResult.Yes.Equals(dialogResult))
                {
                    // Only the load case override file is deleted. Global SCF data in the project
                    // folder is not touched.
                    File.Delete(file);
                }
			}
			else
			{
				MessageBox.Show("Load Case fatigue SCF file does not exist.");
			}
		}

		private void btnEditScfGlobal_Click(object sender, System.EventArgs e)
		{
			// Location 1 opens the editor on the global project SCF file.
			EditScfData( 1 );
		}

		private void btnViewScfGlobal_Click(object sender, System.EventArgs e)
		{
			// Same viewer as the override button, pointed at the global file.
			ViewDataFile( 1 );
		}



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, and the base form then
            // releases its own resources.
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCapFatigue));
			this.btnDone = new Button();
			this.tabControl1 = new TabControl();
			this.tabSpectral = new TabPage();
			this.btnPerformFatigue = new Button();
			this.groupBox5 = new GroupBox();
			this.groupBox4 = new GroupBox();
			this.label6 = new Label();
			this.nudLastStaticLS = new NumericUpDown();
			this.label7 = new Label();
			this.chkLastStaticLS = new CheckBox();
			this.btnViewSpectrl = new Button();
			this.txtScaleFactor = new TextBox();
			this.label2 = new Label();
			this.label1 = new Label();
			this.txtPeriod = new TextBox();
			this.groupBox2 = new GroupBox();
			this.btnStress = new Button();
			this.btnSpectrralDamage = new Button();
			this.tabSN = new TabPage();
			this.label3 = new Label();
			this.btnPlotSnCurves = new Button();
			this.btnViewSnFile = new Button();
			this.btnEditSnData = new Button();
			this.tabScf = new TabPage();
			this.groupBox6 = new GroupBox();
			this.btnViewScfGlobal = new Button();
			this.btnEditScfGlobal = new Button();
			this.btnRemove = new Button();
			this.label8 = new Label();
			this.btnCheckSCF = new Button();
			this.btnViewAllScf = new Button();
			this.groupBox1 = new GroupBox();
			this.btnViewDataFile = new Button();
			this.btnEditScfData = new Button();
			this.tabSF = new TabPage();
			this.groupBox3 = new GroupBox();
			this.btnSFData = new Button();
			this.label4 = new Label();
			this.btnSF = new Button();
			this.txtMinSF = new TextBox();
			this.txtMaxSF = new TextBox();
			this.label14 = new Label();
			this.label5 = new Label();
			this.tabQA = new TabPage();
			this.grpTvScf = new GroupBox();
			this.btnPlotTvScf = new Button();
			this.btnRepTvScf = new Button();
			this.label15 = new Label();
			this.cmbBrace = new ComboBox();
			this.tabControl1.SuspendLayout();
			this.tabSpectral.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nudLastStaticLS).BeginInit();
			this.groupBox2.SuspendLayout();
			this.tabSN.SuspendLayout();
			this.tabScf.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabSF.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tabQA.SuspendLayout();
			this.grpTvScf.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnDone
			// 
			this.btnDone.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.btnDone.DialogResult = DialogResult.Cancel;
			this.btnDone.Location = new Point(148, 416);
			this.btnDone.Margin = new Padding(2);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new Size(131, 22);
			this.btnDone.TabIndex = 4;
			this.btnDone.Text = "Done";
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
			this.tabControl1.Controls.Add(this.tabSpectral);
			this.tabControl1.Controls.Add(this.tabSN);
			this.tabControl1.Controls.Add(this.tabScf);
			this.tabControl1.Controls.Add(this.tabSF);
			this.tabControl1.Controls.Add(this.tabQA);
			this.tabControl1.Location = new Point(9, 10);
			this.tabControl1.Margin = new Padding(2);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(436, 401);
			this.tabControl1.TabIndex = 3;
			// 
			// tabSpectral
			// 
			this.tabSpectral.Controls.Add(this.btnPerformFatigue);
			this.tabSpectral.Controls.Add(this.groupBox5);
			this.tabSpectral.Controls.Add(this.groupBox2);
			this.tabSpectral.Location = new Point(4, 22);
			this.tabSpectral.Margin = new Padding(2);
			this.tabSpectral.Name = "tabSpectral";
			this.tabSpectral.Size = new Size(428, 375);
			this.tabSpectral.TabIndex = 3;
			this.tabSpectral.Text = "Run Spectral";
			this.tabSpectral.UseVisualStyleBackColor = true;
			// 
			// btnPerformFatigue
			// 
			this.btnPerformFatigue.Anchor = (AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right));
			this.btnPerformFatigue.Location = new Point(8, 251);
			this.btnPerformFatigue.Margin = new Padding(2);
			this.btnPerformFatigue.Name = "btnPerformFatigue";
			this.btnPerformFatigue.Size = new Size(418, 21);
			this.btnPerformFatigue.TabIndex = 103;
			this.btnPerformFatigue.Text = "Perform Spectral Fatigue Analysis";
			this.btnPerformFatigue.Click += new System.EventHandler(this.btnPerformFatigue_Click);
			// 
			// groupBox5
			// 
			this.groupBox5.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.groupBox5.Controls.Add(this.groupBox4);
			this.groupBox5.Controls.Add(this.btnViewSpectrl);
			this.groupBox5.Controls.Add(this.txtScaleFactor);
			this.groupBox5.Controls.Add(this.label2);
			this.groupBox5.Controls.Add(this.label1);
			this.groupBox5.Controls.Add(this.txtPeriod);
			this.groupBox5.Location = new Point(8, 11);
			this.groupBox5.Margin = new Padding(2);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Padding = new Padding(2);
			this.groupBox5.Size = new Size(418, 229);
			this.groupBox5.TabIndex = 115;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Control Data";
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Controls.Add(this.nudLastStaticLS);
			this.groupBox4.Controls.Add(this.label7);
			this.groupBox4.Controls.Add(this.chkLastStaticLS);
			this.groupBox4.Location = new Point(7, 76);
			this.groupBox4.Margin = new Padding(2);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Padding = new Padding(2);
			this.groupBox4.Size = new Size(402, 109);
			this.groupBox4.TabIndex = 114;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Static Load Removal from SCF and Stress Calculation";
			// 
			// label6
			// 
			this.label6.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
			this.label6.Location = new Point(8, 75);
			this.label6.Margin = new Padding(2, 0, 2, 0);
			this.label6.Name = "label6";
			this.label6.Size = new Size(389, 28);
			this.label6.TabIndex = 115;
			this.label6.Text = "*Note: Only dynamic part of load should be considered and thus use Last Static Analysi Step for static load removal unless you know the exact BLS.";
			// 
			// nudLastStaticLS
			// 
			this.nudLastStaticLS.Location = new Point(186, 49);
			this.nudLastStaticLS.Margin = new Padding(2);
			this.nudLastStaticLS.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            -2147483648});
			this.nudLastStaticLS.Name = "nudLastStaticLS";
			this.nudLastStaticLS.Size = new Size(94, 20);
			this.nudLastStaticLS.TabIndex = 114;
			this.nudLastStaticLS.TextAlign = HorizontalAlignment.Center;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new Point(8, 50);
			this.label7.Margin = new Padding(2, 0, 2, 0);
			this.label7.Name = "label7";
			this.label7.Size = new Size(157, 13);
			this.label7.TabIndex = 113;
			this.label7.Text = "or Specify Base Load Step here";
			// 
			// chkLastStaticLS
			// 
			this.chkLastStaticLS.AutoSize = true;
			this.chkLastStaticLS.Location = new Point(9, 24);
			this.chkLastStaticLS.Margin = new Padding(2);
			this.chkLastStaticLS.Name = "chkLastStaticLS";
			this.chkLastStaticLS.Size = new Size(337, 17);
			this.chkLastStaticLS.TabIndex = 112;
			this.chkLastStaticLS.Text = "Use Last Static Analysis Step as Base Load Step (recommended*)";
			this.chkLastStaticLS.UseVisualStyleBackColor = true;
			this.chkLastStaticLS.CheckedChanged += new System.EventHandler(this.chkLastStaticLS_CheckedChanged);
			// 
			// btnViewSpectrl
			// 
			this.btnViewSpectrl.Anchor = (AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right));
			this.btnViewSpectrl.Location = new Point(7, 194);
			this.btnViewSpectrl.Margin = new Padding(2);
			this.btnViewSpectrl.Name = "btnViewSpectrl";
			this.btnViewSpectrl.Size = new Size(402, 21);
			this.btnViewSpectrl.TabIndex = 104;
			this.btnViewSpectrl.Text = "View Control File";
			this.btnViewSpectrl.Click += new System.EventHandler(this.btnViewSpectrl_Click);
			// 
			// txtScaleFactor
			// 
			this.txtScaleFactor.Location = new Point(196, 50);
			this.txtScaleFactor.Margin = new Padding(2);
			this.txtScaleFactor.Name = "txtScaleFactor";
			this.txtScaleFactor.Size = new Size(86, 20);
			this.txtScaleFactor.TabIndex = 109;
			this.txtScaleFactor.Text = "1.0";
			this.txtScaleFactor.TextAlign = HorizontalAlignment.Center;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(12, 50);
			this.label2.Margin = new Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new Size(140, 13);
			this.label2.TabIndex = 108;
			this.label2.Text = "History Force Scaling Factor";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 24);
			this.label1.Margin = new Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(153, 13);
			this.label1.TabIndex = 106;
			this.label1.Text = "Expected Period of Force (sec)";
			// 
			// txtPeriod
			// 
			this.txtPeriod.Location = new Point(196, 24);
			this.txtPeriod.Margin = new Padding(2);
			this.txtPeriod.Name = "txtPeriod";
			this.txtPeriod.Size = new Size(86, 20);
			this.txtPeriod.TabIndex = 107;
			this.txtPeriod.Text = "0.0";
			this.txtPeriod.TextAlign = HorizontalAlignment.Center;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = (AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right));
			this.groupBox2.Controls.Add(this.btnStress);
			this.groupBox2.Controls.Add(this.btnSpectrralDamage);
			this.groupBox2.Location = new Point(5, 286);
			this.groupBox2.Margin = new Padding(2);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new Padding(2);
			this.groupBox2.Size = new Size(421, 82);
			this.groupBox2.TabIndex = 105;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "View Analysis Results";
			// 
			// btnStress
			// 
			this.btnStress.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.btnStress.Location = new Point(10, 23);
			this.btnStress.Margin = new Padding(2);
			this.btnStress.Name = "btnStress";
			this.btnStress.Size = new Size(402, 21);
			this.btnStress.TabIndex = 4;
			this.btnStress.Text = "Stress Summary";
			this.btnStress.Click += new System.EventHandler(this.btnStress_Click);
			// 
			// btnSpectrralDamage
			// 
			this.btnSpectrralDamage.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.btnSpectrralDamage.Location = new Point(9, 53);
			this.btnSpectrralDamage.Margin = new Padding(2);
			this.btnSpectrralDamage.Name = "btnSpectrralDamage";
			this.btnSpectrralDamage.Size = new Size(403, 21);
			this.btnSpectrralDamage.TabIndex = 3;
			this.btnSpectrralDamage.Text = "Damage Summary";
			this.btnSpectrralDamage.Click += new System.EventHandler(this.btnSpectrralDamage_Click);
			// 
			// tabSN
			// 
			this.tabSN.Controls.Add(this.label3);
			this.tabSN.Controls.Add(this.btnPlotSnCurves);
			this.tabSN.Controls.Add(this.btnViewSnFile);
			this.tabSN.Controls.Add(this.btnEditSnData);
			this.tabSN.Location = new Point(4, 22);
			this.tabSN.Margin = new Padding(2);
			this.tabSN.Name = "tabSN";
			this.tabSN.Padding = new Padding(2);
			this.tabSN.Size = new Size(428, 375);
			this.tabSN.TabIndex = 1;
			this.tabSN.Text = "SN Curve";
			this.tabSN.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.label3.Location = new Point(14, 150);
			this.label3.Margin = new Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new Size(405, 37);
			this.label3.TabIndex = 105;
			this.label3.Text = "Note: SN curve data are saved  in file Fatigue.sn located under the project folder.";
			// 
			// btnPlotSnCurves
			// 
			this.btnPlotSnCurves.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.btnPlotSnCurves.Location = new Point(14, 106);
			this.btnPlotSnCurves.Margin = new Padding(2);
			this.btnPlotSnCurves.Name = "btnPlotSnCurves";
			this.btnPlotSnCurves.Size = new Size(405, 23);
			this.btnPlotSnCurves.TabIndex = 102;
			this.btnPlotSnCurves.Text = "Plot All SN Curves";
			this.btnPlotSnCurves.Click += new System.EventHandler(this.btnPlotSnCurves_Click);
			// 
			// btnViewSnFile
			// 
			this.btnViewSnFile.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.btnViewSnFile.Location = new Point(14, 67);
			this.btnViewSnFile.Margin = new Padding(2);
			this.btnViewSnFile.Name = "btnViewSnFile";
			this.btnViewSnFile.Size = new Size(405, 23);
			this.btnViewSnFile.TabIndex = 100;
			this.btnViewSnFile.Text = "View SN Data File";
			this.btnViewSnFile.Click += new System.EventHandler(this.btnViewSnFile_Click);
			// 
			// btnEditSnData
			// 
			this.btnEditSnData.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.btnEditSnData.Location = new Point(14, 25);
			this.btnEditSnData.Margin = new Padding(2);
			this.btnEditSnData.Name = "btnEditSnData";
			this.btnEditSnData.Size = new Size(405, 23);
			this.btnEditSnData.TabIndex = 97;
			this.btnEditSnData.Text = "Edit SN Data";
			this.btnEditSnData.Click += new System.EventHandler(this.btnEditSnData_Click);
			// 
			// tabScf
			// 
			this.tabScf.Controls.Add(this.groupBox6);
			this.tabScf.Controls.Add(this.btnRemove);
			this.tabScf.Controls.Add(this.label8);
			this.tabScf.Controls.Add(this.btnCheckSCF);
			this.tabScf.Controls.Add(this.btnViewAllScf);
			this.tabScf.Controls.Add(this.groupBox1);
			this.tabScf.Location = new Point(4, 22);
			this.tabScf.Margin = new Padding(2);
			this.tabScf.Name = "tabScf";
			this.tabScf.Size = new Size(428, 375);
			this.tabScf.TabIndex = 2;
			this.tabScf.Text = "SCF";
			this.tabScf.UseVisualStyleBackColor = true;
			// 
			// groupBox6
			// 
			this.groupBox6.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.groupBox6.Controls.Add(this.btnViewScfGlobal);
			this.groupBox6.Controls.Add(this.btnEditScfGlobal);
			this.groupBox6.Location = new Point(14, 172);
			this.groupBox6.Margin = new Padding(2);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Padding = new Padding(2);
			this.groupBox6.Size = new Size(401, 59);
			this.groupBox6.TabIndex = 105;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Global SCF Data in Project Folder";
			// 
			// btnViewScfGlobal
			// 
			this.btnViewScfGlobal.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.btnViewScfGlobal.Location = new Point(218, 22);
			this.btnViewScfGlobal.Margin = new Padding(2);
			this.btnViewScfGlobal.Name = "btnViewScfGlobal";
			this.btnViewScfGlobal.Size = new Size(171, 23);
			this.btnViewScfGlobal.TabIndex = 96;
			this.btnViewScfGlobal.Text = "View Global SCF Data File";
			this.btnViewScfGlobal.Click += new System.EventHandler(this.btnViewScfGlobal_Click);
			// 
			// btnEditScfGlobal
			// 
			this.btnEditScfGlobal.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.btnEditScfGlobal.Location = new Point(10, 22);
			this.btnEditScfGlobal.Margin = new Padding(2);
			this.btnEditScfGlobal.Name = "btnEditScfGlobal";
			this.btnEditScfGlobal.Size = new Size(193, 23);
			this.btnEditScfGlobal.TabIndex = 93;
			this.btnEditScfGlobal.Text = "Edit Global SCF Data";
			this.btnEditScfGlobal.Click += new System.EventHandler(this.btnEditScfGlobal_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.btnRemove.Location = new Point(12, 327);
			this.btnRemove.Margin = new Padding(2);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new Size(401, 23);
			this.btnRemove.TabIndex = 104;
			this.btnRemove.Text = "Remove the SCF file from the Load Case Folder";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click_1);
			// 
			// label8
			// 
			this.label8.Location = new Point(22, 259);
			this.label8.Margin = new Padding(2, 0, 2, 0);
			this.label8.Name = "label8";
			this.label8.Size = new Size(379, 58);
			this.label8.TabIndex = 103;
			this.label8.Text = resources.GetString("label8.Text");
			// 
			// btnCheckSCF
			// 
			this.btnCheckSCF.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.btnCheckSCF.Location = new Point(12, 55);
			this.btnCheckSCF.Margin = new Padding(2);
			this.btnCheckSCF.Name = "btnCheckSCF";
			this.btnCheckSCF.Size = new Size(401, 23);
			this.btnCheckSCF.TabIndex = 100;
			this.btnCheckSCF.Text = "Check if All SCF Data are Created";
			this.btnCheckSCF.Click += new System.EventHandler(this.btnCheckSCF_Click);
			// 
			// btnViewAllScf
			// 
			this.btnViewAllScf.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.btnViewAllScf.Location = new Point(12, 20);
			this.btnViewAllScf.Margin = new Padding(2);
			this.btnViewAllScf.Name = "btnViewAllScf";
			this.btnViewAllScf.Size = new Size(401, 23);
			this.btnViewAllScf.TabIndex = 99;
			this.btnViewAllScf.Text = "View Combined SCF Data";
			this.btnViewAllScf.Click += new System.EventHandler(this.btnViewAllScf_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.groupBox1.Controls.Add(this.btnViewDataFile);
			this.groupBox1.Controls.Add(this.btnEditScfData);
			this.groupBox1.Location = new Point(12, 98);
			this.groupBox1.Margin = new Padding(2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new Padding(2);
			this.groupBox1.Size = new Size(401, 59);
			this.groupBox1.TabIndex = 97;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Override SCF Data in Selected Load Case Folder";
			// 
			// btnViewDataFile
			// 
			this.btnViewDataFile.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.btnViewDataFile.Location = new Point(218, 22);
			this.btnViewDataFile.Margin = new Padding(2);
			this.btnViewDataFile.Name = "btnViewDataFile";
			this.btnViewDataFile.Size = new Size(171, 23);
			this.btnViewDataFile.TabIndex = 96;
			this.btnViewDataFile.Text = "View Override SCF Data File";
			this.btnViewDataFile.Click += new System.EventHandler(this.btnViewDataFile_Click);
			// 
			// btnEditScfData
			// 
			this.btnEditScfData.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.btnEditScfData.Location = new Point(10, 22);
			this.btnEditScfData.Margin = new Padding(2);
			this.btnEditScfData.Name = "btnEditScfData";
			this.btnEditScfData.Size = new Size(193, 23);
			this.btnEditScfData.TabIndex = 93;
			this.btnEditScfData.Text = "Edit Override SCF Data";
			this.btnEditScfData.Click += new System.EventHandler(this.btnEditScfData_Click);
			// 
			// tabSF
			// 
			this.tabSF.Controls.Add(this.groupBox3);
			this.tabSF.Location = new Point(4, 22);
			this.tabSF.Margin = new Padding(2);
			this.tabSF.Name = "tabSF";
			this.tabSF.Size = new Size(428, 375);
			this.tabSF.TabIndex = 4;
			this.tabSF.Text = "Safety Factors";
			this.tabSF.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.groupBox3.Controls.Add(this.btnSFData);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.btnSF);
			this.groupBox3.Controls.Add(this.txtMinSF);
			this.groupBox3.Controls.Add(this.txtMaxSF);
			this.groupBox3.Controls.Add(this.label14);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Location = new Point(11, 17);
			this.groupBox3.Margin = new Padding(2);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Padding = new Padding(2);
			this.groupBox3.Size = new Size(407, 200);
			this.groupBox3.TabIndex = 39;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Load Case Safety Factors (applied to stress)";
			// 
			// btnSFData
			// 
			this.btnSFData.Location = new Point(19, 24);
			this.btnSFData.Margin = new Padding(2);
			this.btnSFData.Name = "btnSFData";
			this.btnSFData.Size = new Size(144, 22);
			this.btnSFData.TabIndex = 36;
			this.btnSFData.Text = "Edit Data";
			this.btnSFData.Click += new System.EventHandler(this.btnSFData_Click);
			// 
			// label4
			// 
			this.label4.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
			this.label4.Location = new Point(10, 98);
			this.label4.Margin = new Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new Size(393, 88);
			this.label4.TabIndex = 37;
			this.label4.Text = resources.GetString("label4.Text");
			// 
			// btnSF
			// 
			this.btnSF.Location = new Point(193, 24);
			this.btnSF.Margin = new Padding(2);
			this.btnSF.Name = "btnSF";
			this.btnSF.Size = new Size(150, 22);
			this.btnSF.TabIndex = 32;
			this.btnSF.Text = "Edit File";
			this.btnSF.Click += new System.EventHandler(this.btnSF_Click);
			// 
			// txtMinSF
			// 
			this.txtMinSF.Location = new Point(260, 64);
			this.txtMinSF.Margin = new Padding(2);
			this.txtMinSF.Name = "txtMinSF";
			this.txtMinSF.ReadOnly = true;
			this.txtMinSF.Size = new Size(84, 20);
			this.txtMinSF.TabIndex = 35;
			this.txtMinSF.Text = "1.0";
			this.txtMinSF.TextAlign = HorizontalAlignment.Center;
			// 
			// txtMaxSF
			// 
			this.txtMaxSF.Location = new Point(86, 64);
			this.txtMaxSF.Margin = new Padding(2);
			this.txtMaxSF.Name = "txtMaxSF";
			this.txtMaxSF.ReadOnly = true;
			this.txtMaxSF.Size = new Size(78, 20);
			this.txtMaxSF.TabIndex = 33;
			this.txtMaxSF.Text = "1.0";
			this.txtMaxSF.TextAlign = HorizontalAlignment.Center;
			// 
			// label14
			// 
			this.label14.Location = new Point(190, 61);
			this.label14.Margin = new Padding(2, 0, 2, 0);
			this.label14.Name = "label14";
			this.label14.Size = new Size(64, 21);
			this.label14.TabIndex = 34;
			this.label14.Text = "Min Value";
			this.label14.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new Point(16, 61);
			this.label5.Margin = new Padding(2, 0, 2, 0);
			this.label5.Name = "label5";
			this.label5.Size = new Size(64, 21);
			this.label5.TabIndex = 29;
			this.label5.Text = "Max Value";
			this.label5.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// tabQA
			// 
			this.tabQA.Controls.Add(this.grpTvScf);
			this.tabQA.Location = new Point(4, 22);
			this.tabQA.Margin = new Padding(2);
			this.tabQA.Name = "tabQA";
			this.tabQA.Size = new Size(428, 375);
			this.tabQA.TabIndex = 5;
			this.tabQA.Text = "QA";
			this.tabQA.UseVisualStyleBackColor = true;
			// 
			// grpTvScf
			// 
			this.grpTvScf.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
			this.grpTvScf.Controls.Add(this.btnPlotTvScf);
			this.grpTvScf.Controls.Add(this.btnRepTvScf);
			this.grpTvScf.Controls.Add(this.label15);
			this.grpTvScf.Controls.Add(this.cmbBrace);
			this.grpTvScf.Location = new Point(13, 15);
			this.grpTvScf.Margin = new Padding(2);
			this.grpTvScf.Name = "grpTvScf";
			this.grpTvScf.Padding = new Padding(2);
			this.grpTvScf.Size = new Size(400, 107);
			this.grpTvScf.TabIndex = 8;
			this.grpTvScf.TabStop = false;
			this.grpTvScf.Text = "Time-Varying SCF Report";
			// 
			// btnPlotTvScf
			// 
			this.btnPlotTvScf.Location = new Point(37, 67);
			this.btnPlotTvScf.Margin = new Padding(2);
			this.btnPlotTvScf.Name = "btnPlotTvScf";
			this.btnPlotTvScf.Size = new Size(128, 22);
			this.btnPlotTvScf.TabIndex = 44;
			this.btnPlotTvScf.Text = "Plot";
			this.btnPlotTvScf.Click += new System.EventHandler(this.btnPlotTvScf_Click);
			// 
			// btnRepTvScf
			// 
			this.btnRepTvScf.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right));
			this.btnRepTvScf.Location = new Point(241, 67);
			this.btnRepTvScf.Margin = new Padding(2);
			this.btnRepTvScf.Name = "btnRepTvScf";
			this.btnRepTvScf.Size = new Size(130, 22);
			this.btnRepTvScf.TabIndex = 43;
			this.btnRepTvScf.Text = "Table";
			this.btnRepTvScf.Click += new System.EventHandler(this.btnRepTvScf_Click);
			// 
			// label15
			// 
			this.label15.Location = new Point(16, 25);
			this.label15.Margin = new Padding(2, 0, 2, 0);
			this.label15.Name = "label15";
			this.label15.Size = new Size(100, 24);
			this.label15.TabIndex = 31;
			this.label15.Text = "Brace-Node Name";
			this.label15.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// cmbBrace
			// 
			this.cmbBrace.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.cmbBrace.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbBrace.FormattingEnabled = true;
			this.cmbBrace.Location = new Point(131, 28);
			this.cmbBrace.Margin = new Padding(2);
			this.cmbBrace.Name = "cmbBrace";
			this.cmbBrace.Size = new Size(258, 21);
			this.cmbBrace.Sorted = true;
			this.cmbBrace.TabIndex = 30;
			// 
			// FrmCapFatigue
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnDone;
			this.ClientSize = new Size(454, 445);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.tabControl1);
			this.Name = "FrmCapFatigue";
			this.Text = "Spectral Fatigue Analysis";
			this.Load += new System.EventHandler(this.FrmCapFatigue_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabSpectral.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nudLastStaticLS).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.tabSN.ResumeLayout(false);
			this.tabScf.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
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
