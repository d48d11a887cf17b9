/*
 * Provides a dialog for editing the fatigue SCF (stress concentration factor) data stored in a
 * load case folder or project folder. On load, the first SCF file in the data folder is read into
 * ScfFile0, and ScfFile1 is built from it; all edits go into ScfFile1, so ScfFile0 serves as the
 * baseline for the EqualD checks in Save and Cancel. The edit, regenerate and minimum-value
 * buttons each store the typed minimum SCF in the project properties before working on ScfFile1's
 * list. The static Regenerate1 walks the fatigue-checked nodes and their braces, computes SCFs,
 * and merges them by "brace-node" name through UpdateScfListWithMax, which keeps the larger
 * values.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.SpecialFiles;
using com.solvetix.LicenseControl;

namespace com.solvetix.CapView.CodeCheck
{
	public class FrmEditScfFile : FrmCapBase
	{

		/// <summary>
		/// Folder the SCF file is read from; Save tests whether it ends with ".lcd" to decide
		/// whether to ask before writing.
		/// </summary>
		string DataFolder;
		protected UnitSystem Unit = new UnitSystem( GS.GetString(CapPropList.UNIT_SYSTEM) );
		/// <summary>
		/// ScfFile0 holds the data as loaded; ScfFile1 receives the screen values and any
		/// regenerated or edited list.
		/// </summary>
		FatigueScfFile ScfFile0, ScfFile1;
		FileFatigueSCF SCFConfiguration;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnDone;
		private System.Windows.Forms.Button btnRegenerate;
		private System.Windows.Forms.ComboBox cmbExtend;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtMinSCF;
		private System.Windows.Forms.Button btnMinSCF;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Passed on to the member editor and the generator; Regenerate1 treats -1 and -2 as
		/// special values.
		/// </summary>
		private int BaseLoadStep = -1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// location:  0: current load case directory; 
		///            1: project directory; 
		///            other values not currently in use (2: fe directory)
		/// </summary>
		public FrmEditScfFile( string dataFolder, int location, FileFatigueSCF scfConfiguration, int baseLoadStep )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			BaseLoadStep = baseLoadStep;
			SCFConfiguration = scfConfiguration;

			// An explicit folder wins over location; location 0 uses the current load case, and
			// any other location uses the project directory.
			if ( dataFolder != null )
			{
				DataFolder = dataFolder;
			}
			else if ( location == 0 )
			{
				DataFolder = LoadCaseUtil.GetLoadCaseFullName();
			}
			else
			{
				DataFolder = GS.GetString( CapPropList.PROJECT_LOCATION );
			}

			// In the project directory, the extension option is fixed to its first entry, "No Data
			// Extension".
			if ( location == 1 )
			{
				cmbExtend.SelectedIndex = 0;
				cmbExtend.Enabled = false;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnDone = new System.Windows.Forms.Button();
			this.btnRegenerate = new System.Windows.Forms.Button();
			this.cmbExtend = new System.Windows.Forms.ComboBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.txtMinSCF = new System.Windows.Forms.TextBox();
			this.btnMinSCF = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnEdit
			// 
			this.btnEdit.Location = new System.Drawing.Point(16, 46);
			this.btnEdit.Margin = new System.Windows.Forms.Padding(2);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(284, 23);
			this.btnEdit.TabIndex = 100;
			this.btnEdit.Text = "Edit Individual SCF data in the list";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnDone
			// 
			this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDone.Location = new System.Drawing.Point(16, 205);
			this.btnDone.Margin = new System.Windows.Forms.Padding(2);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(131, 22);
			this.btnDone.TabIndex = 103;
			this.btnDone.Text = "Save";
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// btnRegenerate
			// 
			this.btnRegenerate.Location = new System.Drawing.Point(16, 83);
			this.btnRegenerate.Margin = new System.Windows.Forms.Padding(2);
			this.btnRegenerate.Name = "btnRegenerate";
			this.btnRegenerate.Size = new System.Drawing.Size(284, 23);
			this.btnRegenerate.TabIndex = 104;
			this.btnRegenerate.Text = "Regenerate entire SCF data";
			this.btnRegenerate.Click += new System.EventHandler(this.btnRegenerate_Click);
			// 
			// cmbExtend
			// 
			this.cmbExtend.FormattingEnabled = true;
			this.cmbExtend.Items.AddRange(new object[] {
            "No Data Extension to the parent folder",
            "Extend the data to those in the parent folder if exist"});
			this.cmbExtend.Location = new System.Drawing.Point(16, 14);
			this.cmbExtend.Margin = new System.Windows.Forms.Padding(2);
			this.cmbExtend.Name = "cmbExtend";
			this.cmbExtend.Size = new System.Drawing.Size(284, 21);
			this.cmbExtend.TabIndex = 105;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(168, 205);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(131, 22);
			this.btnCancel.TabIndex = 106;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(18, 17);
			this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(161, 13);
			this.label9.TabIndex = 110;
			this.label9.Text = "Minimum Allowable Value of SCF";
			// 
			// txtMinSCF
			// 
			this.txtMinSCF.Location = new System.Drawing.Point(195, 15);
			this.txtMinSCF.Margin = new System.Windows.Forms.Padding(2);
			this.txtMinSCF.Name = "txtMinSCF";
			this.txtMinSCF.Size = new System.Drawing.Size(76, 20);
			this.txtMinSCF.TabIndex = 111;
			this.txtMinSCF.Text = "1.5";
			this.txtMinSCF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnMinSCF
			// 
			this.btnMinSCF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnMinSCF.Location = new System.Drawing.Point(10, 43);
			this.btnMinSCF.Margin = new System.Windows.Forms.Padding(2);
			this.btnMinSCF.Name = "btnMinSCF";
			this.btnMinSCF.Size = new System.Drawing.Size(269, 22);
			this.btnMinSCF.TabIndex = 112;
			this.btnMinSCF.Text = "Reset Minimum Values for All SCF Data Here";
			this.btnMinSCF.Click += new System.EventHandler(this.btnMinSCF_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtMinSCF);
			this.groupBox1.Controls.Add(this.btnMinSCF);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Location = new System.Drawing.Point(12, 119);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(288, 74);
			this.groupBox1.TabIndex = 113;
			this.groupBox1.TabStop = false;
			// 
			// FrmEditScfFile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(314, 237);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.cmbExtend);
			this.Controls.Add(this.btnRegenerate);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.btnEdit);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "FrmEditScfFile";
			this.Text = "SCF Data";
			this.Load += new System.EventHandler(this.FrmEditScfFile_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void FrmEditScfFile_Load(object sender, System.EventArgs e)
		{
			ScfFile0 = new FatigueScfFile( DataFolder );
			// Must run before ScfFile1 is built from ScfFile0, so that both start from the file
			// contents.
			ScfFile0.ReadFirstFile( null );
			ScfFile1 = new FatigueScfFile( ScfFile0 );
			// Uses 1.5 when the project has no stored minimum.
			txtMinSCF.Text = ObjectUtil.ToDisplayStringShort( GS.GetDouble(CapPropList.FATIGUE_MIN_SCF, 1.5) );
			PopulateData2Screen( ScfFile0 );
		}

		private void btnDone_Click(object sender, System.EventArgs e)
		{
			this.GetDataFromScreen( ScfFile1 );
			// Writes only when the extension flag or the SCF data differ from what was loaded;
			// otherwise the user is told nothing was saved.
			if ( !ScfFile0.EqualD( ScfFile1 ) )
			{
				// Load case files are saved without asking, and in this branch the minimum SCF is
				// not stored in the project properties.
				if ( DataFolder.EndsWith(".lcd") )
				{
					SCFConfiguration.Save();
					ScfFile1.WriteToFile( SCFConfiguration );
				}
				else
				{
					// Project-level data may be shared by other load cases, so saving there needs
					// a Yes first.
					if ( System.Windows.Forms.DialogResult.Yes.Equals( 
						MessageUtil.Confirmation("Do you really want to override the SCF data in the project folder that may be used by other load cases?") ) )
					{
						SCFConfiguration.Save();
						ScfFile1.WriteToFile( SCFConfiguration );
						//save minSC to project properties:
						GS.ProjProp.Put( CapPropList.FATIGUE_MIN_SCF, double.Parse(txtMinSCF.Text) );
					}
				}
			}
			else
			{
				MessageBox.Show("Generated data are the same as those in the file. No data saving is performed.", "No Data Changes");
			}
			// The dialog closes whether or not anything was written.
			this.Close();
		}

		private void PopulateData2Screen( FatigueScfFile scfFile)
		{
			cmbExtend.SelectedIndex = scfFile.ExtendFlag;
		}
		private void GetDataFromScreen( FatigueScfFile scfFile )
		{
			scfFile.ExtendFlag = cmbExtend.SelectedIndex;
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			//save minSC to project properties:
			GS.ProjProp.Put( CapPropList.FATIGUE_MIN_SCF, double.Parse(txtMinSCF.Text) );
			// The child dialog gets ScfFile1's list itself, so its edits count as changes at Save
			// time.
			Form f = new FrmEditScfMemData( ScfFile1.ScfList, false, SCFConfiguration, BaseLoadStep );
			f.ShowDialog(this);
		}

		private void btnRegenerate_Click(object sender, System.EventArgs e)
		{
			//save minSC to project properties:
			GS.ProjProp.Put( CapPropList.FATIGUE_MIN_SCF, double.Parse(txtMinSCF.Text) );

			string lcFName = LoadCaseUtil.GetLoadCaseFullName();
			SCFConfiguration.SetBaseLoadStep( BaseLoadStep );
			Form f = new FrmGenerateScfData( SCFConfiguration, lcFName );
			f.ShowDialog(this);
			// Ends with nothing changed unless the generator dialog returned OK.
			if ( !f.DialogResult.Equals( DialogResult.OK ) )
			{
				return;
			}
			// Asks before replacing a list that is not empty; an empty list is regenerated without
			// asking.
			if ( ScfFile1.ScfList.Count > 0 )
			{
				DialogResult dr = MessageUtil.Confirmation("Do you really want to wipe out the existing data and recreate new one?");
				if ( !DialogResult.Yes.Equals(dr) )
				{
					return;
				}
			}
			Regenerate1( ScfFile1, SCFConfiguration, lcFName );
			DbScreen.DxJointOv.WriteDataOnlyNeeded( true );
		}

		/// <summary>
		/// Rebuilds the SCF list of scfFile1 from the current model's nodes and the joint forces in
		/// the configured load step range.
		/// </summary>
		public static void Regenerate1( FatigueScfFile scfFile1, FileFatigueSCF confFile, string lcFolderName )
		{
			int baseLoadStep = confFile.GetBaseLoadStep();
			// A base load step of -2 selects the private colour code; like any other negative
			// value, it then becomes step 0.
			bool usePrivateColorCodeForSCF = (baseLoadStep == -2);
			// A value of -1 means the step before the first dynamic step; if that is negative too,
			// step 0 is used.
			if ( baseLoadStep == -1 )
				baseLoadStep = ToFeProgram.GetLoadStepBeforeFirstDynamicLoadStep();
			if ( baseLoadStep < 0 ) baseLoadStep = 0;

			scfFile1.ScfList.Clear();
			// Appends to the existing header rather than replacing it.
			scfFile1.Header = scfFile1.Header + "Created by CapView V" + LicenseInfo.VersionNumber.ToString("##.00#") + 
				" at " + DateTime.Now.ToLocalTime().ToString();
			SortedList scfList = scfFile1.ScfList;
			ProcessJointForces pjf = new ProcessJointForces();
			pjf.InitializeData();
			int firstLoadStep = confFile.GetFirstLoadStep(), lastLoadStep;
			// A negative first step is replaced by the initial step of the load case's dynamic
			// macro.
			if ( firstLoadStep < 0 )
			{
				double extValue = 0;
				firstLoadStep = LoadCaseUtil.GetInitialStepAndTotalNumberForDynMacro(ref extValue, lcFolderName).X;
			}
			scfFile1.FirstLoadStep = firstLoadStep;
			lastLoadStep = confFile.GetLastLoadStep();
			// A last step that is negative or beyond the stored forces is clamped to
			// pjf.MaxLoadStep; for example, with a MaxLoadStep of 40, a configured value of 99
			// becomes 40.
			if ( (lastLoadStep > pjf.MaxLoadStep)
				|| (lastLoadStep < 0) )
				lastLoadStep = pjf.MaxLoadStep;
			scfFile1.LastLoadStep = lastLoadStep;
			int jointClassificationOverride = confFile.GetJointClassificationOverride();
			int calculationOption = confFile.GetCalculationOption();
			ScfMem scfmem = null;
			IList nodelist = DbNode.List.GetValueList();
			FrmStatusReport sr = new FrmStatusReport("Generating SCF data ...", nodelist.Count);
			sr.Text = FileUtil.GetLastPortionName(lcFolderName);
			HydroParameters hp = HydroParameters.GetLoadCaseHydroParameters();	
			DfEditMacro macro = DbScreen.LoadCaseEditMacro;
			CodeCheckJoint joint = null;
			string errorMessages = "";
			ArrayList forcesBrace;
			foreach(DrNode node in nodelist)
			{
				sr.Next();
				if ( node.IsFatigueCheck != 0 )
				{
					joint = JointCodeCheckUtil.GetJoint(node, null, node.ChordName);
					// A joint without a chord gets the default chord name derived from the node
					// name.
					if ( !joint.ChordNotNull() )//generate a default chord member for the fatigue checking
					{
						string chordMemberName = DbGenericMember.GetDefaultChordName( node.Name );
						joint.SetChord( chordMemberName );
					}
					joint.SetChordJointOverride();
					forcesBrace = joint.GetBraceImems();
					foreach(CodeCheckBrace brace in joint.Braces)
					{
						if ( brace.FatigueCheck != 0 )
						{
							// When NotABrace returns true, one SCF is computed without joint
							// classification, merged, and the brace's processing ends there.
							if ( brace.NotABrace() )
							{
								StringBuilder sb = new StringBuilder();
								scfmem = joint.GetScf(brace, node.Name, sb);
								if ( sb.Length > 0 )
								{
									errorMessages += brace.Name + '-' + node.Name + ": " + sb.ToString() + System.Environment.NewLine;
								}
								UpdateScfListWithMax( scfList, brace.Name + '-' + node.Name, scfmem );
								continue;
							}
							int jointClassification = brace.GetJointClassificationType( jointClassificationOverride );
							//The joint classification type may change with the joint classification force
							//calculation configuration
							joint.SetJointClassificationByConfigurationForFatigue(brace, true);
							StringBuilder sbDefault = new StringBuilder();
							scfmem = joint.GetScf(brace, node.Name, sbDefault);
							if ( sbDefault.Length > 0 )
							{
								errorMessages += brace.Name + '-' + node.Name + ": " + sbDefault.ToString() + System.Environment.NewLine;
							}
							// Classifications 1, 3 and 4 merge the default SCF. Only 0, 2 and 4 go
							// on to the per-load-step path, so 4 does both and 1 or 3 stop after
							// merging.
							if ( jointClassification == 1
								|| jointClassification == 3
								|| jointClassification == 4 )
							{
								UpdateScfListWithMax( scfList, brace.Name + '-' + node.Name, scfmem );
							}
							if ( jointClassification != 0
								&& jointClassification != 2
								&& jointClassification != 4 )
							{
								continue;
							}
							// A brace that is 100 percent T-type keeps the default SCF without any
							// force scan.
							if ( brace.JTP1.PercentTBrace == 100 )
							{
								UpdateScfListWithMax( scfList, brace.Name + '-' + node.Name, scfmem );
							}
							else if ( calculationOption == 1 )
							{
								//only add the scf with the state of max along the way of calculation.
								scfmem.Scf.SetAllTo( -1 );
								UpdateScfListWithMax( scfList, brace.Name + '-' + node.Name, scfmem );
							}
							else
							{
								SortedList baseForces = null;
								// When the base step is above 0, its forces are subtracted from
								// each step's forces, so classification works on the change from
								// that base.
								if ( baseLoadStep > 0 )
								{
									baseForces = pjf.GetForces( baseLoadStep, forcesBrace );
								}
								// Classifies the brace again at every step from firstLoadStep to
								// lastLoadStep; with option 0, the entry keeps the largest SCF
								// found over all steps.
								for( int lc = firstLoadStep;  lc <= lastLoadStep;  lc++ )
								{
									SortedList forcesAll = pjf.GetForces( lc, forcesBrace );
									if (baseForces != null) ProcessJointForces.SubstratFrom(forcesAll, baseForces);
									joint.SetJointClassification(brace, jointClassification, forcesAll, lc, 
										hp, macro, usePrivateColorCodeForSCF, true );
									StringBuilder sbPerLc = new StringBuilder();
									scfmem = joint.GetScf(brace, node.Name, sbPerLc);
									if ( sbPerLc.Length > 0 )
									{
										errorMessages += brace.Name + '-' + node.Name + ": " + sbPerLc.ToString() + System.Environment.NewLine;
									}
									if ( calculationOption == 0 )
									{
										UpdateScfListWithMax( scfList, brace.Name + '-' + node.Name, scfmem );
									}
									else 
									{
										// Any option besides 0 that reaches this loop ends the
										// whole generation early after closing the status report,
										// so the list keeps only what was merged so far and no
										// error report is shown.
										if (calculationOption == 1)
										{
											MessageBox.Show("Programming error 124!! Should not get to this place.");
											sr.Exit();
											return;
										}
										if (calculationOption == 2)
										{
											MessageBox.Show("Programming error 125!! This feature is yet to implement.");
											sr.Exit();
											return;
										}
									}
								}
							}
						}
					}
				}
			}
			// Messages gathered from every GetScf call are shown together in one temporary file.
			if ( errorMessages.Length > 0 )
			{
				String title = ScfEfthymiou.GetReportTitle("//");
				TempFile.WriteAndView( errorMessages, title );
			}
			sr.Exit();
		}

		/// <summary>
		/// Stores the first ScfMem for a name as it is; later ones are folded into the stored
		/// object with SetWithMax, so the entry only ever grows.
		/// </summary>
		private static void UpdateScfListWithMax( SortedList scfList, string name, ScfMem scfmem )
		{
			ScfMem prev = (ScfMem)scfList[name];
			if ( prev == null )
			{
				scfList.Add(name, scfmem);
			}
			else
			{
				prev.Scf.SetWithMax(scfmem.Scf);
			}
		}

		/// <summary>
		/// Yes saves and closes, No closes without saving, and any other answer leaves the dialog
		/// open with the changes kept.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.GetDataFromScreen( ScfFile1 );
			if ( !ScfFile0.EqualD( ScfFile1 ) )
			{
				DialogResult dr = MessageUtil.ConfirmationCancel("Do you want to save the changes?");
				if ( DialogResult.Yes.Equals(dr) )
				{
					SCFConfiguration.Save();
					ScfFile1.WriteToFile( SCFConfiguration );
				}
				else if ( !DialogResult.No.Equals(dr) )
				{
					return;
				}
			}
			this.Close();
		}

		/// <summary>
		/// Stores the typed minimum in the project properties, then applies it through SetMinTo to
		/// every entry in ScfFile1. The change is written only when the user later saves.
		/// double.Parse throws if the text is not a number.
		/// </summary>
		private void btnMinSCF_Click(object sender, System.EventArgs e)
		{
			double minSC = double.Parse(txtMinSCF.Text);
			GS.ProjProp.Put( CapPropList.FATIGUE_MIN_SCF, minSC );
			float minSC0 = (float) minSC;

			IList scfL = ScfFile1.ScfList.GetValueList();
			foreach( ScfMem scfmem in scfL )
			{
				scfmem.Scf.SetMinTo(minSC0);
			}
		}

	}
}
