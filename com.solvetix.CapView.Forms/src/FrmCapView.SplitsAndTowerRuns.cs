/*
 * Menu, drag and resize handlers for the main model window, most of which act on the current model
 * through DbScreen and the static data stores, and many of which first check the selection or load
 * case and return early. Model edits such as splitting members are recorded for undo: an undo list
 * is opened, the edit writes into it, and the list is then committed before the view is redrawn.
 * The lattice-tower methods read the edit macro, water and code-check settings for a load case,
 * and run the analysis once or for every scenario and wind direction. After each run that succeeds
 * they run the member code check and write the run code, check code and wind angle to a text file
 * in the result folder. When the last run and its check both succeed, they switch to that folder's
 * load case and show the plot. Further helpers delete a named file from every load case of a
 * group, launch a file-comparison tool on two sibling load cases, and pick one ground-line member
 * per pile group.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using System.Text;

using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Processing;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Import;
using com.solvetix.CapView.Select;
using com.solvetix.CapView.CodeCheck;
using com.solvetix.CapView.Results;
using com.solvetix.CapView.Results.Forms;
using com.solvetix.CapView.ToMyStran;
using com.solvetix.CapView.Report;

using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.Forms
{
	public partial class FrmCapView : Form, IAddAction, IRefresh 
	{
		/**********************************
		 * Menu Item Methods 
		 *********************************/  
		private void mniDelNDC_Click(object sender, System.EventArgs e) {
			// The deletion runs only if the undo store accepts clearing; otherwise nothing is
			// deleted.
			if (!DbScreen.UndoProj.ClearAll(2)) return;
			// Group names still in use on the nodal displacement screen are kept, and every stored
			// record whose name is not in this list is removed.
			SortedList nameList = DbScreen.NodalDisp.GetAllGroupNames();
			DbStatic.NDC.DeleteNotInList(nameList, true);
		}

		private void mniRptCentroldZ0_Click(object sender, System.EventArgs e) {
			if (!HasSelectedNodalForces()) return;
			new RptNodalForcesCentroid(Xyz.KZ, false).ShowAt(MainParent);
		}

		private void mniGroupNodalAcc_Click(object sender, System.EventArgs e) {
			// The caption is saved here and written back after the acceleration form returns, so
			// any caption change made while that form runs does not persist.
			string curText = this.Text;
			if (!HasValidGroupData()) {
				System.Windows.Forms.MessageBox.Show("No group is selected. You need select or create a group first.");
				return;
			}
			new FrmNodalAcceleration(MainParent, true).CheckAndShow();
			this.Text = curText;
		}

		private void mniSOMemberStrain_Click(object sender, System.EventArgs e) {
			if(!HasValidLoadCaseData()) return;
			// Keeps a single report window: a new one is built only when none exists or the old
			// one was closed, otherwise the existing window is shown again.
			if(FrmSingleMemberReportStrains1 == null || FrmSingleMemberReportStrains1.IsDisposed) {
				FrmSingleMemberReportStrains1 = new FrmSingleMemberReportDeformation();
				FrmSingleMemberReportStrains1.ShowAt(MainParent);
			} else FrmSingleMemberReportStrains1.Reshow();
		}

		private void mniRemovePlateBeyond4_Click(object sender, System.EventArgs e) {
			ArrayList selectedNameList = DbScreen.QuadElem.GetSelectedNameList();
			if(selectedNameList.Count == 0)
            {
				System.Windows.Forms.MessageBox.Show("No plate elements are selected.");
				return;
			}
			ArrayList editedNameList = new ArrayList();
			// Any answer other than Yes leaves every element untouched.
			System.Windows.Forms.DialogResult hascals = 
				System.Windows.Forms.MessageBox.Show("Do you really want to keep only up to 4 connected nodes for the following plate elements if they have more than 4 connected nodes: "  +
				StringUtil.GetNameListString(selectedNameList, ",") + "?", "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo);
			if(!hascals.Equals(System.Windows.Forms.DialogResult.Yes)) return;
			// Node slots from index 4 upward are cleared. For example, an element with 6 valid
			// nodes gets slots 4 and 5 set to null. Every selected element is written back, but
			// only the truncated ones are listed in the message.
			foreach(DrQuadElem elem in DbScreen.QuadElem.GetSelectedList()) {
				int noOfNodes = elem.NoOfValidNodes();
				if(noOfNodes > 4) {
					editedNameList.Add(elem.Name);
					for(int i = 4; i < noOfNodes; i++) elem.Nodes[i] = null;
				}
				DbScreen.QuadElem.Replace(elem);
			}
			System.Windows.Forms.MessageBox.Show("Updated are the fllowing plate elements: "  +
				StringUtil.GetNameListString(editedNameList, ",")+",");
			DbScreen.NewDraw();
		}


		private void mnSetInitialF_Click(object sender, System.EventArgs e) {
			if(!HasSelectedMembers()) return;
			new FrmMemberInitialForcesCleanup().ShowDialog(MainParent);
		}

		private void mnSetInitialD_Click(object sender, System.EventArgs e) {
			if(!HasSelectedMembers()) return;
			new FrmMemberInitialDeformationsCleanup().ShowDialog(MainParent);
		}

		private void mniDisplayLicenseID_Click(object sender, System.EventArgs e) {
			string liD = GS.GetString(CapPropList.ASSIGNED_LICENSE_ID);
			System.Windows.Forms.MessageBox.Show("License ID: " +liD);
		}

		private void mniDataMGS_Click(object sender, System.EventArgs e) {
			ShowFrmDfMembersGapSizes();
		}

		private void ShowFrmDfMembersGapSizes() {
			// Same single-instance rule as the strain report: the gap-size form is rebuilt only
			// when missing or disposed.
			if (this.FrmDfMembersGapSizes1 == null || FrmDfMembersGapSizes1.IsDisposed) {
				this.FrmDfMembersGapSizes1 = new FrmDfMembersGapSizes(DbScreen.MembersGapSizes);
				this.FrmDfMembersGapSizes1.Show(MainParent);
			} else {
				FrmDfMembersGapSizes1.ReShow(null);
			}
		}

		private void mniRptGapSizes_Click(object sender, System.EventArgs e) {
			if(!HasSelectedMembers()) return;
			new RptMembersFatigueGapSizes(false).ShowAt(MainParent);
		}

		private void mniRemoveFatigueScf_Click(object sender, System.EventArgs e) {
			string selectedGroupName = (string)GS.GetString(CapPropList.ANALYSIS_GROUP_NAME);
			RemoveFilesInGroup(selectedGroupName, "Fatigue.scf");
		}

		/// <summary>
		/// Reads the group file from the project's capGroup folder and, for each load case in it,
		/// deletes the named file from that load case's folder. The user is asked once, at the
		/// first file that exists; No stops before anything is deleted, and if no load case has the
		/// file, no question appears. An unreadable group file makes the method do nothing.
		/// </summary>
		private void RemoveFilesInGroup(string selectedGroupName, string fileName) {
			string project = ProjectUtil.GetFolderFullName();		
			string groupFile = FileUtil.GetFullName(project+"\\capGroup", selectedGroupName);
			DfAnalysisGroup analGrp = new DfAnalysisGroup();
			if(!analGrp.ReadAndCleanup(groupFile)) return;
			bool query = true;
			foreach(string loadCaseName in analGrp.ToSortedArray()) {
				string fileFullName = FileUtil.GetFullName(project, loadCaseName+"\\"+fileName);
				if(File.Exists(fileFullName)) {
					if(query == true) {
						DialogResult hascals = MessageUtil.Confirmation("Do you want to delete '"+ fileName + "' from all the Load Cases in group "+ selectedGroupName+ "?");
						if(!hascals.Equals(DialogResult.Yes)) return; else query = false;
					}
					File.Delete(fileFullName);
				}
			}
		}

		private void mniDelEqualDSlaving_Click(object sender, System.EventArgs e) {
		}

		private void mniSelectNodesFile_Click(object sender, System.EventArgs e) {
			// A null result means no file was chosen, so the selection and drawing stay unchanged.
			string text = ReadStringToEndFromPreviousFileDialog();
			if(text != null) {
				DbScreen.Node.SelectInList(text);
				DbScreen.ReDraw();
			}
		}

		public static string ReadStringToEndFromPreviousFileDialog() {
			string fileFullName = ProgramUtil.GetFileNameFromPreviousFileDialog();
			// Returns null when the earlier file dialog produced no file name, which callers treat
			// as cancel.
			if(fileFullName == null) return null;
			return FileUtil.ReadStringToTheEnd(fileFullName);
		}

		private void mniSelectMembersFile_Click(object sender, System.EventArgs e) {
			string text = ReadStringToEndFromPreviousFileDialog();
			if(text != null) {
				DbScreen.UpdateQueryForMemberNames(text, true);
				DbScreen.ReDraw();
			}
		}

		private void mniRISA3D_Click(object sender, System.EventArgs e) {
			OpenRisa3dImportDialogue(null);
		}

		/// <summary>
		/// The model is reopened and drawn only when the import dialog returns OK. If updating the
		/// schema or opening the model fails, the method returns without drawing.
		/// </summary>
		private void OpenRisa3dImportDialogue(string importFileName) {
			FrmImportRISA3D diag = new FrmImportRISA3D(importFileName);
			DialogResult hascals = diag.ShowDialogAt(MainParent);
			if(System.Windows.Forms.DialogResult.OK.Equals(hascals)) {
				if(!UpdateSchemaAndOpenModel(true, false, true)) return;	
				DbScreen.DrawOriginal(DbScreen.DxDraw1);
			}
		}

		private void mniSplitMNodes_Click(object sender, System.EventArgs e) {
		}

		private void mniSplitXBraces_Click(object sender, System.EventArgs e) {
		}

		private void mniChangeDOFsFixed_Click(object sender, System.EventArgs e) {
			// Only the nodes whose DOFs were changed come back, so the message appears only when
			// at least one node was fixed.
			ArrayList fixedNodes = DbNode.FixedDOFs(DbScreen.Node.GetSelectedList(), DbScreen.UndoProj);
			if(fixedNodes.Count > 0) System.Windows.Forms.MessageBox.Show(
				"Fix all 6 DOFs for the following nodes: " + VectorUtil.ToDisplayString(fixedNodes));
		}

		private void mniRunPMBSheel_Click(object sender, System.EventArgs e) {
			new FrmRunPmbShell(LoadCaseUtil.GetLoadCaseFullName()).ShowDialogAt(MainParent);
		}

		private void mniDelTLC_Click(object sender, System.EventArgs e) {
			// Same rule as the displacement cleanup, applied to the temperature groups and stored
			// temperature records.
			if(!DbScreen.UndoProj.ClearAll(2)) return;
			SortedList nameList = DbScreen.NodalTemperat.GetAllGroupNames();
			DbStatic.LPTemperature.DeleteNotInList(nameList, true);
		}

		private void mniGetWebContent_Click(object sender, System.EventArgs e) {
			new LicenseControl.FrmGetWebContent().Show();
		}

		private void mni0Pin_Click(object sender, System.EventArgs e) {
			ArrayList memberList = DbScreen.GenericMember.GetSelectedList();
			RemoveZeroLengthMembers(memberList, true);
		}

		private void mni0Fix_Click(object sender, System.EventArgs e) {
			ArrayList memberList = DbScreen.GenericMember.GetSelectedList();
			RemoveZeroLengthMembers(memberList, false);
		}

		/// <summary>
		/// An empty selection returns without asking. The count in the question is the whole
		/// selection, not only zero-length members. The returned pair holds the number of members
		/// deleted in X and the number of equal-displacement pairs created in Y. The pin flag is
		/// passed through unchanged: the pin menu item sends true and the fix item sends false.
		/// </summary>
		private void RemoveZeroLengthMembers(ArrayList members, bool pin) {
			int memberCount = members.Count;
			if(memberCount == 0) return;
			if(!DialogResult.Yes.Equals(
				MessageUtil.Confirmation("Do you want to remove "+ memberCount.ToString()+" selected members that have a zero length by slaving their end nodes instead?"
				))) return;
			Int2D removed = DbScreen.EQSlave.RemoveZeroLengthMembers(members, pin);

			System.Windows.Forms.MessageBox.Show(removed.X.ToString() + " members are deleteded and " + removed.Y.ToString()+" pairs of Equal Displacement Contraints are set.");
		}

		private void mniSelLengthToRemove_Click(object sender, System.EventArgs e) {
			// The dialog starts at 0.001.
			FrmGetDouble frm = new FrmGetDouble("Input maximum value of member length to be selected", 0.001);
			if(frm.ShowDialog(MainParent) != DialogResult.OK) return;
			double maxLength = frm.Data;
			// Members at or below the limit are added to the current selection, which is not
			// cleared first. With a limit of 0.001, a member 0.0005 long is selected and one 0.002
			// long is not.
			foreach(DrGenericMember aMember in DbGenericMember.List.GetValueList())
				if(aMember.GetMemberTrueLength() <= maxLength) aMember.QuerySelected = true;
			DbScreen.NewDraw();
			new MessageTextBox(DbScreen.GenericMember.GetSelectedListName(), "Selected Generic Members (" + DbScreen.GenericMember.CountSelectedList().ToString() + ")");
		}

		private void miniRISAAll_Click(object sender, System.EventArgs e) {
			// Unlike the other import path, this dialog's result is not checked and the model is
			// not reopened afterwards.
			FrmImportRISA3D diag = new FrmImportRISA3D();
			diag.ShowDialogAt(MainParent);
		}

		private void mniSplitMidNodesWithExtra_Click(object sender, System.EventArgs e) {
			SplitMidNodesWithExtra(true);
		}

		private void SplitMidNodesWithExtra(bool wExtraNodes) {
			// The split writes its changes into the undo list opened here, so opening must come
			// before the split and committing must come after it, or the edit cannot be undone as
			// one step.
			DbScreen.UndoProj.InitializeCurrentList("Multiple Split through Middle Points");
			DbScreen.GenericMember.SplitSelectedMembersIntoSegmentsByMiddleNodes(
				DbScreen.UndoProj, wExtraNodes);
			DbScreen.UndoProj.AddToUndoList();
			DbScreen.ReDraw();
		}
		private void mniSpiltMidNodesWOExtra_Click(object sender, System.EventArgs e) {
			SplitMidNodesWithExtra(false);
		}

		private void mniSplitXWExtra_Click(object sender, System.EventArgs e) {
			SplitXBraces(true);
		}

		private void SplitXBraces(bool wExtraNodes) {
			// Same undo order as the middle-node split: open the list, split the selected members,
			// then commit and redraw.
			DbScreen.UndoProj.InitializeCurrentList("Multiple Split into X Braces");
			ArrayList selectedMembers = DbScreen.GenericMember.GetSelectedList();
			DbScreen.GenericMember.SplitSelectedMembersIntoXBraces(selectedMembers,
				DbScreen.UndoProj, false, wExtraNodes);
			DbScreen.UndoProj.AddToUndoList();
			DbScreen.ReDraw();
		}

		private void mniSplitXWOExtra_Click(object sender, System.EventArgs e) {
			SplitXBraces(false);
		}

		#region Drag and Drop

		private void FrmCapView_DragOver(object sender, System.Windows.Forms.DragEventArgs e) {
			// Dragging over the form is handled exactly like entering it, so the drop effect is
			// recomputed on every move.
			FrmCapView_DragEnter(sender, e);
		}

		#endregion

		private void mniOsmose_Click(object sender, System.EventArgs e) {
			this.mniOsmose.Checked = ! this.mniOsmose.Checked;
			// The stored setting follows the check mark: 1 when checked, 0 when not.
			CapPropList.OsmoseVersion = (this.mniOsmose.Checked) ? 1 : 0;
		}

		private void FrmCapView_ResizeEnd(object sender, EventArgs e) {
			DbScreen.ReDraw();
		}
		private void mniImpOcalc_Click(object sender, System.EventArgs e) {
		}

		private void mniRemoveControls_Click(object sender, System.EventArgs e) {
			CloseMainFrameForms();
		}

		private void mniCloseAllkDiaglogues_Click(object sender, System.EventArgs e) {
			CloseMainFrameFormsChildren();
			CloseAllDialogues();
		}

		private void mniCloseChildren_Click(object sender, System.EventArgs e) {
			CloseMainFrameFormsChildren();
		}

		private void mniCompareQAModels_Click(object sender, System.EventArgs e) {
			string resultTextFile = GS.GetString(CapPropList.FILE_COMPARISON_TOOL);
			// A missing, blank or non-existent tool path stops here with a hint, before any folder
			// is looked up.
			if(resultTextFile == null || resultTextFile.Trim().Length == 0 || !File.Exists(resultTextFile)) {
				System.Windows.Forms.MessageBox.Show(
					"Set the program name for your chosen file comporison tool in the menu 'Options>Preferences'.");
				return;
			}
			// The source is the stored QA destination if there is one, otherwise the current load
			// case. Its parent folder and that folder's parent are used to find the sibling
			// folders.
			string loadCaseFullName = QADestinationFolder;
			if(loadCaseFullName == null) {loadCaseFullName = LoadCaseUtil.GetLoadCaseFullName();}
			string loadCaseName = FileUtil.GetParentDirectory(loadCaseFullName);
			string projectFullname = FileUtil.GetParentDirectory(loadCaseName);
			string fileSrouce = loadCaseFullName;
			string fileDestination = loadCaseName;
			if(loadCaseName != null) {
				string[] loadCaseNames =Directory.GetDirectories(projectFullname);
				if(loadCaseNames != null && loadCaseNames.Length > 1) {
					fileDestination = null;
					bool cneck = false;
					// Picks the sibling listed just before the current folder, or, if the current
					// folder comes first, the one just after it. For folders A, B, C, current B
					// gives A and current A gives B. With one folder or none, the destination
					// stays the current parent folder.
					foreach(string preCaseFull in loadCaseNames) {
						if(loadCaseName.Equals(preCaseFull)) {
							cneck = true;
							if(fileDestination != null) break;
						} else {
							fileDestination = preCaseFull;
							if(cneck) break;
						}
					}
				}
				// The destination entry has the same last path part as the source, but sits inside
				// the chosen sibling folder.
				fileDestination = fileDestination+"\\"+FileUtil.GetLastPortionName(loadCaseFullName);
			} else fileDestination = fileSrouce;
			// Both paths are quoted so that folders with spaces reach the tool as two separate
			// arguments.
			Process.Start(resultTextFile, "\""+fileSrouce + "\" \""+ fileDestination+"\"");
		}

		/// <summary>
		/// An empty group setting falls back to the default group file. If that group cannot be
		/// read, a single default load case is used instead.
		/// </summary>
		private ArrayList GetOCPLoadCases() {
			string selectedGroupName = (string)GS.GetString(CapPropList.ANALYSIS_GROUP_NAME);
			if(selectedGroupName == null || selectedGroupName.Length == 0) selectedGroupName = "OCP.grp";
			ArrayList loadCases = new ArrayList();
			DfAnalysisGroup analGrp = new DfAnalysisGroup();
			string groupFile = ProjectUtil.GetAnalysisGroupFullName(selectedGroupName);
			if(analGrp.ReadAndCleanup(groupFile)) {
				loadCases = analGrp.LoadCases;
			} else {
				loadCases.Add("ResilienceAnalysis.lcd");
			}
			return loadCases;
		}
		private void mniPoleGLA_Click(object sender, System.EventArgs e) {
			ArrayList loadCases = GetOCPLoadCases();
			// The single-case and list overloads always return true, so cutplane processing always
			// follows the run.
			if(RunSeaStarForOCPCases(loadCases)) {
				ProcessCutplanesForOCPCases(loadCases);
			}
		}
		public bool RunSeaStarForOCPCases(string lcShortName) {
			ArrayList loadCases = new ArrayList();
			loadCases.Add(lcShortName);
			return RunSeaStarForOCPCases(loadCases);
		}
		public bool RunSeaStarForOCPCases(ArrayList loadCases) {
			string exeFullname = ProjectUtil.GetSeaStarExecutableFileName();
			// The run result is not examined here; the method reports true whatever the executable
			// did.
			FrmPerformGroupRuns.RunSeaStarInLoadCases(
				loadCases, 1, 
				DispType.Member, 0, 0, null, exeFullname, 0, false);
			return true;
		}
		/// <summary>
		/// Runs one case. A null scenario from the folder name means a plain run in the load case
		/// folder; otherwise the wind angle is taken from the folder name and results go to that
		/// subfolder. Both codes start at -1 and the check runs only after a run code above zero.
		/// Returns false at once if the edit macro cannot be read.
		/// </summary>
		public bool RunSeaStarForLatticeTower(string loadCaseName, string acName) {
			string loadCaseFullName = ProjectUtil.GetFullName(loadCaseName);
			xNESC250BCD nesc250 = (new DxNESC250BCD(loadCaseName)).GetFromAnalysisFolderName(acName);
			DfEditMacro em = new DfEditMacro();
			if(!em.Read(loadCaseFullName)) return false;
			FileASCE10ConfigurationFile codeasceCf = new FileASCE10ConfigurationFile(loadCaseFullName);
			codeasceCf.Read();
			xSubModel subModel = em.GetSubModel();
			IList memberList = ASCE10Util.GetMemberListForCodeCheck(0, subModel.GetParticipatedGenericMemberList().GetValueList());
			HydroParameters hp = new HydroParameters();
			DfWaterData waterData = new DfWaterData();
			waterData.Read();
			// With wave loading, the macro's storm surge overrides the water depth data and the
			// load-case wave data is added; without it only the water data is used.
			if(em.IsWaveLoadApplied()) {
				waterData.StormSurgeDepth = em.StormSurge;
				hp.Set1(waterData, DbScreen.LoadCaseWaveData);
			} else {
				hp.Set(waterData);
			}
			string codeCheckFolderName = loadCaseFullName;
			DfWindDirectionsForAnalysis dfWindDir = new DfWindDirectionsForAnalysis(loadCaseFullName);
			// The control dialog is modal and can change the wind-direction settings before the
			// run, but its result is not checked.
			new FrmAnalysisControlData(dfWindDir).ShowDialog();
			int analysisRunCode = -1;
			int codeCheckCode = -1;
			if (nesc250 == null) {
				analysisRunCode = FrmPerformAnalysis.RunSeaStarForLatticeTower(em, null, null, dfWindDir);
				codeCheckCode = -1;
				if(analysisRunCode > 0) {
					if(PerformASCE10Check(em, codeasceCf, codeCheckFolderName, memberList, hp)) {
						codeCheckCode = 1;
					}
				}
			} else {
				nesc250.WindAgnleInDeg = LoadCaseUtil.GetAngleInDegFromAcName(acName);
				analysisRunCode = FrmPerformAnalysis.RunSeaStarForLatticeTower(em, nesc250, acName, dfWindDir);
				codeCheckFolderName = loadCaseFullName+"\\"+acName;
				codeCheckCode = -1;
				if(analysisRunCode > 0) {
					if(PerformASCE10Check(em, codeasceCf, codeCheckFolderName, memberList, hp)) {
						codeCheckCode = 1;
					}
				}
				// Written as run code, check code and angle, for example "1 1 45" when both
				// succeed, or "0 -1 45" when the run fails and the check is skipped.
				string contents = analysisRunCode.ToString() + " "
					+ codeCheckCode.ToString() + " "
					+ nesc250.WindAgnleInDeg.ToString();
				new WriteData(codeCheckFolderName + "\\AnalysisResultCodes.txt", contents);
			}
			// Switching load case and showing the plot happen only when both the run and the check
			// succeeded.
			if(analysisRunCode >0 && codeCheckCode>0) {
				DbScreen.ChangeLoadCaseWhenDifferent(codeCheckFolderName);
				SetPostSeaStarAnalysisAttributes();
				HasCodeCheckDone();
				DisplayMaxIRPlot(codeCheckFolderName);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Batch form of the per-case run: every scenario in the list is run once for every wind
		/// direction, each in its own result folder with its own result-code file. With no
		/// scenarios, a single plain run is made and no result-code file is written.
		/// </summary>
		public bool RunSeaStarForLatticeTower(string loadCaseFullName,
			DfEditMacro em, DxNESC250BCD dxNesc, DfWindDirectionsForAnalysis dfWindDir) {
			FileASCE10ConfigurationFile codeasceCf = new FileASCE10ConfigurationFile(loadCaseFullName);
			codeasceCf.Read();
			xSubModel subModel = em.GetSubModel();
			IList memberList = ASCE10Util.GetMemberListForCodeCheck(0, subModel.GetParticipatedGenericMemberList().GetValueList());
			HydroParameters hp = new HydroParameters();
			DfWaterData waterData = new DfWaterData();
			waterData.Read();
			if(em.IsWaveLoadApplied()) {
				waterData.StormSurgeDepth = em.StormSurge;
				hp.Set1(waterData, DbScreen.LoadCaseWaveData);
			} else {
				hp.Set(waterData);
			}
			string codeCheckFolderName = loadCaseFullName;
			int analysisRunCode = -1;
			int codeCheckCode = -1;
			if (dxNesc.List.Count == 0) {
				analysisRunCode = FrmPerformAnalysis.RunSeaStarForLatticeTower(em, null, null, dfWindDir);
				codeCheckCode = -1;
				if(analysisRunCode > 0) {
					if(PerformASCE10Check(em, codeasceCf, codeCheckFolderName, memberList, hp)) {
						codeCheckCode = 1;
					}
				}
			} else {
				int windDirectionNum = dfWindDir.NumberOfDirections;
				// For example, 3 scenarios and 8 directions give 24 status steps.
				int totalScenarios = dxNesc.List.Count*windDirectionNum;
				double aninterval = dfWindDir.AngleIntervalInDeg;
				FrmStatusReport frmStatus = new FrmStatusReport("Perform Analysis", totalScenarios);
				foreach(xNESC250BCD nesc250 in dxNesc.List.GetValueList()) {
					// The angle restarts for each scenario; with start 0 and interval 45, eight
					// directions run at 0, 45, …, 315 degrees.
					double windangle = dfWindDir.StartingAngleInDeg;
					for(int i =0; i < windDirectionNum; i++) {			// Direction
						frmStatus.Next();
						nesc250.WindAgnleInDeg = windangle;
						string acName = nesc250.GetAnalysisFolderName();
						analysisRunCode = FrmPerformAnalysis.RunSeaStarForLatticeTower(em, nesc250, acName, dfWindDir);
						codeCheckFolderName = loadCaseFullName;
						// An empty folder name leaves the results in the load case folder itself.
						if(acName != null && acName.Length > 0) codeCheckFolderName += "\\"+ acName;
						codeCheckCode = -1;
						if(analysisRunCode > 0) {
							if(PerformASCE10Check(em, codeasceCf, codeCheckFolderName, memberList, hp)) {
								codeCheckCode = 1;
							}
						}
						string contents = analysisRunCode.ToString() + " "
							+ codeCheckCode.ToString() + " "
							+ nesc250.WindAgnleInDeg.ToString();
						new WriteData(codeCheckFolderName + "\\AnalysisResultCodes.txt", contents);
						windangle += aninterval;
					}
				}
				frmStatus.Exit();
			}
			// Only the last combination's codes and folder decide the result and which load case
			// is shown; earlier failures are recorded only in their own files.
			if(analysisRunCode >0 && codeCheckCode>0) {
				DbScreen.ChangeLoadCaseWhenDifferent(codeCheckFolderName);
				SetPostSeaStarAnalysisAttributes();
				HasCodeCheckDone();
				DisplayMaxIRPlot(codeCheckFolderName);
				return true;
			}
			return false;
		}
		public bool RunSeaStarForLatticeTower(DfEditMacro em, xNESC250BCD nesc250, DfWindDirectionsForAnalysis dfWindDir) {
			// Runs with no result folder name and no code check, and returns true whatever the run
			// did.
			FrmPerformAnalysis.RunSeaStarForLatticeTower(em, nesc250, null, dfWindDir);
			return true;
		}
		/// <summary>
		/// Members whose names start with WP are grouped by group name. For each group, the mud
		/// elevation comes from the soil profile named Soil plus the group name after its first two
		/// characters, or from the load-case water data when that profile is missing. One member
		/// per group is returned.
		/// </summary>
		private ArrayList GetGroundLineBeamList() {
			IDictionary soilMemberGroups = new SortedList();
			foreach(DrGenericMember aMember in DbGenericMember.List.GetValueList()) {
				if(aMember.Name.StartsWith("WP")) {
					string groupName = GroupBase.GetGroupName(aMember.Name);
					IList memberList = (ArrayList)soilMemberGroups[groupName];
					if(memberList == null) {
						memberList = new ArrayList();
						soilMemberGroups.Add(groupName, memberList);
					}
					memberList.Add(aMember);
				}
			}
			double mudLine = (double)DbScreen.LoadCaseWaterData.MudLineZElev;
			ArrayList groundLineMembers = new ArrayList();
			foreach(string groupName in soilMemberGroups.Keys) {
				IList members = (ArrayList)soilMemberGroups[groupName];
				DfSoilData soilData = (DfSoilData)DbScreen.SoilProfiles.GetSoilData("Soil"+groupName.Substring(2)); 
				double mudElev = mudLine;
				if(soilData != null)  mudElev = soilData.MudLine;
				DrGenericMember closestMember = null;
				double smallestZDiff = 10000f;
				foreach(DrGenericMember aMember in members) {
					// The first member seeds the choice. A later member replaces it when its
					// I-node lies at or above the mud elevation and the current choice lies below
					// it or higher up. With mud at -10 and I-node elevations -12, -8 and -9, the
					// picks go -12, then -8, then -9. If every I-node lies below the mud line, the
					// first member stays chosen.
					if(closestMember == null) {
						closestMember = aMember;
						smallestZDiff = ((DrNode)DbNode.GetNode(aMember.NodeI)).PointT.Z-mudElev;
						continue;
					}
					double ddZDiff = ((DrNode)DbNode.GetNode(aMember.NodeI)).PointT.Z-mudElev;
					if(ddZDiff >=0 && (smallestZDiff < 0 || ddZDiff < smallestZDiff)) {
						smallestZDiff = ddZDiff;
						closestMember = aMember;
					}
				}
				if(closestMember != null) {
					groundLineMembers.Add(closestMember);
				}
			}
			return groundLineMembers;
		}
	}
}
