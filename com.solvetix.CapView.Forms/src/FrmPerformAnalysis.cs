/*
 * Runs the analysis chain for a load case: it regenerates the SeaStar input SSModel.inp and runs
 * SeaStar if asked, then runs code check and fatigue post-processing. Integer selectors from the
 * caller choose each step. A second path, for lattice towers, runs SeaStar repeatedly and drops
 * the axial force of tension-only members found under compression, until no new ones appear. Run
 * switches the current load case, decides on regeneration, runs SeaStar, and then hands off to
 * Run0 when SSModel.pst exists. The steps share static state in DbScreen: the current load case,
 * ForOffshoreStructure and SpecialSeaStarMemberActionList. warningInquery sets interaction: 0 asks
 * questions, 1 skips questions but shows message boxes, and 2 shows no message boxes while still
 * writing messages to output.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using com.solvetix.CapView.CodeCheck;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.SeaStar;
using com.solvetix.UtilG;
using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// A form that holds only designer content; the analysis work is done in its static methods,
	/// which need no form instance.
	/// </summary>
	public class FrmPerformAnalysis : FrmAnalysisGroup
	{
		private System.ComponentModel.IContainer components;

		public FrmPerformAnalysis()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Returns false when the load case folder is missing, when the user declines at the
		/// Stop.txt prompt, or when a post-converted SeaStar run leaves no SSModel.ok.
		/// cmbRunSeaStar 0 skips SeaStar, 3 only regenerates the input and returns true, 1 and 4
		/// run SeaStar with post conversion, 4 skips the run when the output is current, and 2 runs
		/// without post conversion and skips post-processing.
		/// </summary>
		protected static bool Run(string projectLocation, string loadCaseName, int cmbRunSeaStar, int cmbInput, int cmbFatigue, int cmbCodeCheck, string program, string seastar, int warningInquery, StreamWriter output)
		{
            string loadCaseFullName = FileUtil.GetFullName(projectLocation, loadCaseName);
            if (!Directory.Exists(loadCaseFullName))
            {
                string msg0 = "Load case " + loadCaseFullName + " does not exist. No analysis is performed for this load case.";
                if (output != null)
                {
                    output.WriteLine(msg0);
                }
                if (warningInquery != 2)
                {
                    MessageBox.Show(msg0);
                }
                return false;
            }
            // The drawing-warning flag follows the silent mode only while the load case is
            // switched, then its previous value is restored.
            bool oldFlag = DrWaveData.SetNewAndGetOldWarningForDrawingFlag(warningInquery != 2);
            DbScreen.ChangeLoadCaseWhenDifferent(loadCaseFullName);
            DrWaveData.SetWarningForDrawingFlag(oldFlag);

            bool propertyIll = true;
            bool requireSeaStarRerun = true;

            // Whether this SeaStar output file exists decides below whether post-processing runs
            // at all.
            string outFile0 = loadCaseFullName + "\\" + "SSModel.pst";
        
			if(cmbRunSeaStar != 0)
			{
             
                string inpFile = FileUtil.GetFullName(loadCaseFullName, "SSModel.inp");
				bool mustRegenerateSeaInput = false;
                // Example: the file exists, cmbInput is 1 and warningInquery is 1, so the input is
                // regenerated without asking. With cmbInput 0 an existing file is kept unless
                // cmbRunSeaStar is 3.
                if (!File.Exists(inpFile))
                {
                    mustRegenerateSeaInput = true;
                }
                else if (cmbInput == 2 || cmbRunSeaStar == 3)
                {
                    mustRegenerateSeaInput = true;
                }
                else if (cmbInput == 1)
                {
                    if (warningInquery == 0)
                    {
                        DialogResult dlgResult = MessageBox.Show("Do you want to regenerate " + inpFile + "?", "Confirmation", MessageBoxButtons.YesNo);
                        if (DialogResult.Yes.Equals(dlgResult))
                        {
                            mustRegenerateSeaInput = true;
                        }
                    }
                    else
                    {
                        mustRegenerateSeaInput = true;
                    }
                }

                propertyIll = true;

                // Earlier generated files are removed whenever SeaStar is selected, including when
                // the existing input is kept.
                LoadCaseUtil.DeleteLoadCaseGeneratedFiles(loadCaseFullName, false);
                if (mustRegenerateSeaInput)
                {
                    // If Stop.txt exists the existing input is used unchanged and propertyIll
                    // stays true; only in ask mode can the user stop the whole load case here.
                    string stopFile = LoadCaseUtil.GetFullName("Stop.txt");
                    if (File.Exists(stopFile))
                    {
                        string msg0 = "Cannot recreate SSModel.inp for Load Case " + loadCaseFullName + " because 'Stop.txt' is found. The existing SSModel.inp file without update is used.";
                        if (output != null)
                        {
                            output.WriteLine(msg0);
                        }
                        if (warningInquery == 0)
                        {
                            StreamReader sr = new StreamReader(stopFile);
                            string msg1 = "Cannot recreate SSModel.inp unless file 'Stop.txt' is removed from the given load case folder, " + loadCaseFullName + ".\r\nMessage in Stop.txt: " + FileUtil.GetFileContentInString(sr) + "\r\nDo you want to perform SeaStar analysis on existing SSModel.inp?";
                            DialogResult dlgResult = MessageBox.Show(msg1, "Confirmation", MessageBoxButtons.YesNo);
                            if (DialogResult.No.Equals(dlgResult))
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        DB2SeaStar sms = new DB2SeaStar(inpFile);
                        // A false result here only skips the SeaStar run below; post-processing
                        // still runs if an SSModel.pst is present.
                        propertyIll = sms.Process(false, true);
                    }
                }
				if(cmbRunSeaStar == 3)
				{
					return true;
				}
                else if (cmbRunSeaStar == 4)
                {
                    // requireSeaStarRerun is also passed to Run0, where it forces fatigue results
                    // to be recomputed after a fresh run.
                    requireSeaStarRerun = FileUtil.NeedToRegenerateOutfile(inpFile, outFile0);
                }

				if(propertyIll && requireSeaStarRerun)
				{
					// Only with post conversion does SSModel.ok decide success; for mode 2
					// propertyIll keeps its earlier value.
					bool runPstConv = (cmbRunSeaStar == 1 || cmbRunSeaStar == 4);
					ProjectUtil.RunSeaStar(program, seastar, loadCaseFullName, runPstConv);
					if (runPstConv)
					{
						propertyIll = File.Exists(loadCaseFullName + "\\" + "SSModel.ok");
					}
					// Cached results of the load case are dropped so later steps read the new
					// SeaStar output.
					DbScreen.ClearLoadCaseData();
					if(!propertyIll)
					{
						return propertyIll;
					}
				}
			}
            if ((cmbRunSeaStar != 2) && File.Exists(outFile0))
            {
                return Run0(projectLocation, loadCaseFullName, cmbRunSeaStar, cmbCodeCheck, cmbFatigue, warningInquery, requireSeaStarRerun, output);
            }
            return true;
        }

        /// <summary>
        /// Returns the rainflow result when that step runs, otherwise true; code check and spectral
        /// fatigue never change the value. cmbCodeCheck 0 does no check, 1 uses the standard
        /// configuration, and any other value uses the ISO one. cmbFatigue 1 runs spectral fatigue,
        /// 2 and 4 run rainflow, and 3 runs both.
        /// </summary>
        public static bool Run0(string projectLocation, string loadCaseFullName, int cmbRunSeaStar, int cmbCodeCheck, int cmbFatigue, int warningInquery, bool requireSeaStarRerun, StreamWriter output)
        {
            bool propertyIll = true;

            if (cmbCodeCheck != 0)
            {
                // When the RSM indicator file is present, RunCapResp runs before the code check
                // reads its results.
                if (LoadCaseUtil.RsmIndicatorFileExist(loadCaseFullName))
                {
                    LoadCaseUtil.RunCapResp(loadCaseFullName, false);
                }

                FileCodeCheckConfigBase fileChkCfg = null;
                if(cmbCodeCheck == 1) 
                {
                    fileChkCfg = new FileCodeCheckConfiguration(loadCaseFullName);
                }
                else
                {
                    fileChkCfg = new FileCodeCheckIsoConfiguration(loadCaseFullName);
                }
                if(fileChkCfg.Read())
                {
                    // Step range normalisation. Example: first -3 and last 0 become first 0 and
                    // last the maximum code-check step; first 5 and last 2 keep first 5 and set
                    // last to the maximum.
                    if(fileChkCfg.GetFirstLoadStep() <= 0)
                    {
                        fileChkCfg.SetFirstLoadStep(0);
                    }
                    if(fileChkCfg.GetFirstLoadStep() > fileChkCfg.GetLastLoadStep() || fileChkCfg.GetLastLoadStep() == 0)
                    {
                        fileChkCfg.SetLastLoadStep(LoadCaseUtil.GetMaxLoadStepForCodeCheck(loadCaseFullName));
                    }
					if(cmbCodeCheck == 1) 
					{
						// The code check may ask questions only when warningInquery is 0.
						new PerformCodeCheck(loadCaseFullName, (FileCodeCheckConfiguration)fileChkCfg).Process(false, warningInquery == 0);
					}
					else
					{
						new PerformCodeCheck(loadCaseFullName, (FileCodeCheckIsoConfiguration)fileChkCfg).Process(false, warningInquery == 0);
					}
                }
                else
                {
                    string msg0 = "Code check is not performed because its parameters have not been set for the load case: " + loadCaseFullName + ". To set the parameters, go to analysis menu: Analysis>Post SeaStar Analysis>Code Check.";
                    if(output != null)
                    {
                        output.WriteLine(msg0);
                    }
                    if(warningInquery != 2)
                    {
                        MessageBox.Show(msg0);
                    }
                }
            }

			if(cmbFatigue == 1 || cmbFatigue == 3)
			{
                // The SN curve file is looked up in the project folder, not in the load case
                // folder; both fatigue branches require it.
                if (File.Exists(projectLocation + "\\Fatigue.sn"))
                {
                    // Existing spectral results are reused unless SeaStar was just rerun or
                    // CapFatigue.fat is missing.
                    if (requireSeaStarRerun || !File.Exists(loadCaseFullName + "\\CapFatigue.fat"))
                    {
                        // The global setting defaults to 0, which selects CapSpectralFatigue; any
                        // other value selects CapFatigue.
                        if (UtilG.GS.GetInt(CapPropList.SPECTRAL_FATIGUE_FORCE_TYPE, 0) == 0)
                        {
                            new CapSpectralFatigue(loadCaseFullName).Run(warningInquery != 2, output);
                        }
                        else
                        {
							new CapFatigue(loadCaseFullName).Run(warningInquery != 2, output);
                        }
                    }
                }
                else
                {
                    string msg0 = "Fatigue analysis is not performed because SN curve data have not been set for the load case: " + loadCaseFullName + ". To set the parameters, go to analysis menu: Analysis>Post SeaStar Analysis>Fatigue (Spectrum)";
                    if (output != null)
                    {
                        output.WriteLine(msg0);
                    }
                    if (warningInquery != 2)
                    {
                        MessageBox.Show(msg0);
                    }
                }
			}
			if(cmbFatigue == 2 || cmbFatigue == 3 || cmbFatigue == 4)
			{
				if (File.Exists(projectLocation + "\\Fatigue.sn"))
				{
					// Same reuse rule as above, keyed on Rainflow.fat.
					if (requireSeaStarRerun || !File.Exists(loadCaseFullName + "\\Rainflow.fat"))
					{
						propertyIll = new CapFlowC(loadCaseFullName).Run(false);
					}
				}
				else
				{
					string msg0 = "Fatigue analysis is not performed because SN curve data have not been set for the load case: " + loadCaseFullName + ". To set the parameters, go to analysis menu: Analysis>Post SeaStar Analysis>Fatigue (Rainflow)";
					if(output != null)
					{
						output.WriteLine(msg0);
					}
					if(warningInquery != 2)
					{
						MessageBox.Show(msg0);
					}
				}
			}
			return propertyIll;
		}

		/// <summary>
		/// Returns 1 when a run settles, -1 when a SeaStar run leaves no SSModel.ok, and 0 when
		/// input generation fails or nine runs pass without settling. At most nine runs are made,
		/// because iRun starts at 1 and the loop stops once it reaches 10.
		/// </summary>
		public static int RunSeaStarForLatticeTower(DfEditMacro em, xNESC250BCD nesc250, string analysisFolderName0, DfWindDirectionsForAnalysis dfWindDir)
		{
			// Offshore mode is switched off for the tower analysis and restored before returning.
			bool oldFlag = DbScreen.ForOffshoreStructure;
			DbScreen.ForOffshoreStructure = false;

			int rv = 0;

            string program = ProjectUtil.GetSeaStarExecutableFileName();

			string dirP = em.LoadCaseFoldername;
			string loadCaseName = FileUtil.GetLastPortionName(dirP);

			string analysisFolderName = dirP;
			// A non-empty subfolder name places the analysis files under the load case folder
			// instead of directly in it.
			if(analysisFolderName0 != null && analysisFolderName0.Length > 0)
			{
				analysisFolderName = analysisFolderName + "\\" + analysisFolderName0;
			}
			if(!Directory.Exists(analysisFolderName))
			{
				Directory.CreateDirectory(analysisFolderName);
			}
			DbScreen.ChangeLoadCaseWhenDifferent(dirP);

			// For these models the first successful run ends the loop, and the tension-only
			// iteration is skipped.
			bool forSpecialASCE10Code = em.ASC10ESpecialSeaStarCode != 0 || em.ContainsDynamicMacro();

            string inpFile = FileUtil.GetFullName(analysisFolderName, "SSModel.inp");
            
			string analysisLogFileName = analysisFolderName + "\\" + "SeaStarAnalysisMessages.txt";
			StreamWriter sw = FileUtil.GetStreamWriter(analysisLogFileName);

			int status = 0;
			int iRun = 1;
            // Each pass deletes generated files and rebuilds the input from the current member
            // action list, so marks added in the previous pass take effect. It then runs SeaStar
            // with post conversion.
            while (status == 0 && iRun < 10)
            {
                LoadCaseUtil.DeleteLoadCaseGeneratedFiles(analysisFolderName, false);
                bool propertyIll = new DB2SeaStar(inpFile, em, nesc250, dfWindDir).Process(false, true);
                if(!propertyIll)
                {
                    rv = -1;
                    break;
                }
                ProjectUtil.RunSeaStar(null, program, analysisFolderName, true);
				iRun++;
				if(File.Exists(analysisFolderName + "\\" + "SSModel.ok"))
				{
					if(forSpecialASCE10Code)
					{
						status = 1;
					}
					else if (rv == 0)
					{
						// Members newly found under compression are marked and the loop repeats;
						// when none are found, the run is final.
						ArrayList names = GetQualifiedMemberNamesForTensionMembersUnderCompression(DbScreen.SpecialSeaStarMemberActionList);
						if(names.Count > 0)
						{
							sw.WriteLine("Preparing for SeStar analysis run " + iRun + " for Load Case " + loadCaseName + " by removing the participations of the axial forces from the following Tension Only members because they are under compression in the previus run:");
							foreach(string memberName in names)
							{
								// A value of 0 marks the member so that the next input
								// regeneration leaves out its axial force.
								// The indexer sets the value whether or not the member is
								// already in the list.
								DbScreen.SpecialSeaStarMemberActionList[memberName] = 0;
								sw.WriteLine(memberName);
							}
						}
						else
						{
							rv = 1;
							status = 1;
						}
					}
					else
					{
						status = 1;
					}
				}
				else
				{
					// A run without SSModel.ok stops the loop; after the log is closed it is
					// opened for the user.
					status = -1;
					if(sw != null)
					{
						sw.WriteLine("SeStar analysis run fails for load case " + loadCaseName + ".");
					}
				}
			}
			// The marks are cleared so they do not carry over into later analyses.
			DbScreen.SpecialSeaStarMemberActionList.Clear();
			if(sw != null)
			{
				sw.Close();
				if(status < 0)
				{
					ProjectUtil.EditFile(analysisLogFileName);
				}
			}

			DbScreen.ForOffshoreStructure = oldFlag;
			return status;
		}

		/// <summary>
		/// Picks tension-only members (SpecialCheckType 1) that are not yet marked 0, then keeps
		/// those whose axial load at the maximum load step is below 0.001. Example: -5.2 and 0.0005
		/// are kept, while 2.0 is not. Members without a load entry are skipped, and a null load
		/// list yields an empty result.
		/// </summary>
		private static ArrayList GetQualifiedMemberNamesForTensionMembersUnderCompression(SortedList specialSeaStarMemberActionList)
		{
            IList allNames = ((Dx)DbScreen.DxMemberASCE10).GetList().GetValueList();
            ArrayList qNames = new ArrayList();
            ArrayList tNames = new ArrayList();
            foreach (xGenericMemberASCE10 oMember in allNames)
            {
                if (oMember.SpecialCheckType == 1)
                {
                    string memberName = oMember.GetName();
                    if (specialSeaStarMemberActionList.ContainsKey(memberName))
                    {
                        // A member already in the list is a candidate only while its value is not
                        // 0; a 0 means its axial force is already removed.
                        if ((int)specialSeaStarMemberActionList[memberName] != 0)
                        {
                            tNames.Add(memberName);
                        }
                    }
                    else
                    {
                        tNames.Add(memberName);
                    }
                }
            }

            if (tNames.Count > 0)
            {
                SortedList slForce = DbGenericMember.GetMemberAxialLoads(LoadCaseUtil.GetMaxLoadStep());
                if (slForce != null)
                {
                    foreach (string memberName in tNames)
                    {
                        if (slForce.Contains(memberName))
                        {
                            if ((float)slForce[memberName] < 0.001)
                            {
                                qNames.Add(memberName);
                            }
                        }
                    }
                }
            }
            return qNames;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is created in InitializeComponent, so it is disposed only on the
			// explicit disposing path.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is called by the Form Designer generated code constructor. It is not intended to be modified.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmPerformAnalysis";
        }
        #endregion
    }
}
