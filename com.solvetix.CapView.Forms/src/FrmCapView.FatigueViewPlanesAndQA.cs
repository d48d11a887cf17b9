/*
 * Handles one form's menu commands, each acting on the current project and load case. Fatigue
 * plots open only when their result file exists in the load case folder, view and selection planes
 * are delegated to DbScreen, and plate connectivity, member loads, MS material data and load case
 * folders are edited from here. The QA copy commands share QADestinationFolder, which remembers
 * the last chosen folder and becomes the left-hand side of the compare command. The member load
 * and load selection windows are each kept in a field and reused until disposed, and the license
 * menus read and replace LicHolder.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Select;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Results.Forms;
using com.solvetix.CapView.DB.Processing;
using com.solvetix.CapView.Util;
using com.solvetix.LicenseControl;

namespace com.solvetix.CapView.Forms
{
    public partial class FrmCapView : System.Windows.Forms.Form, IAddAction, IRefresh
	{ 
		private void mniGroupMaxIR_Click(object sender, System.EventArgs e)
		{
			// Only one max IR plot window may be open at a time, so a second click only shows a
			// message.
			if(FrmMaxIRPlot.IsOpened)
			{
				MessageBox.Show("This menu has been opened.");
				return;
			}

			// HasValidGroupData overwrites the caption with the group's project name when it
			// succeeds, so the caption is saved first and restored once the plot window has been
			// shown.
			string ttext = this.Text;
		
			if(HasValidGroupData())
			{

				new FrmMaxIRPlot(MainParent, true, GetRendering()).ShowAt(MainParent);
				this.Text = ttext;

			}
			else
			{
				MessageBox.Show("No group is selected. You need select or create a group first.");

			}
		}

		/// <summary>
		/// To check for the existance of the selected group
		/// </summary>
		private bool HasValidGroupData() 
		{
			//to check for the existance of the selected group
			string groupFileName = GS.GetString(CapPropList.ANALYSIS_GROUP_NAME);
			// The suffix test is case-sensitive, so a name ending in ".GRP" counts as no group,
			// and so does an empty string.
			bool HasData = groupFileName != null && groupFileName.EndsWith(".grp"); // Field has data when not empty and when it ends with .grp.
			if(HasData)
			{
				//set new name to the form's text
				this.Text = LoadCaseUtil.GetProjectDisplayName(LoadCaseUtil.GetAnalysisGroupFullFileName());
			}

			return HasData;
		}

		/// <summary>
		/// Unlike the Rainflow and Spectrum handlers below, this opens FrmFatiguePlot without first
		/// checking for a result file.
		/// </summary>
		private void mniResultFat_Click(object sender, System.EventArgs e)
		{
			new FrmFatiguePlot(MainParent, true, true, GetRendering()).ShowAt(MainParent);
		}

		private void mniFatiguePlot_Click(object sender, System.EventArgs e)
		{
			if(HasFatigueRainflowDone())
			{
				new FrmFatiguePlot(MainParent, false, true, GetRendering()).ShowAt(MainParent);
			}
		}

		/// <summary>
		/// The checks ending in 0 are silent and drive menu enabling. The versions without 0 show a
		/// message on failure and guard the click handlers.
		/// </summary>
		private bool HasFatigueRainflowDone0() 
		{
			string lcpath = LoadCaseUtil.GetLoadCaseFullName();
			return HasFatigueRainflowDone0(lcpath);
		}

		/// <summary>
		/// Rainflow results count as done when a file named Rainflow.fat exists in the given load
		/// case folder.
		/// </summary>
		private bool HasFatigueRainflowDone0(string lcpath) 
		{
			return FileUtil.FileExists(lcpath, "Rainflow.fat");
		}
		/// <summary>
		/// Spectrum results count as done when CapFatigue.fat exists in the given load case folder.
		/// </summary>
		private bool HasFatigueSpectrumDone0(string lcpath) 
		{
			return FileUtil.FileExists(lcpath, "CapFatigue.fat");
		}

		private bool HasFatigueRainflowDone() 
		{
			if(HasFatigueRainflowDone0()) 
			{
				return true;
			}
			MessageBox.Show("No fatigue (Rainflow) data are available for processing. Perform a Rainflow fatigue analysis before executing this option", "Information");
			return false;
		}

		/// <summary>
		/// The menu item's Enabled state follows the file's presence each time this runs, and
		/// Refresh repaints the form so the change shows at once.
		/// </summary>
		private void SetFatigueRainflowAttributes()
		{
			if(HasFatigueRainflowDone0())
			{
				mniFatiguePlot.Enabled = true;
			}
			else
			{
				mniFatiguePlot.Enabled = false;
			}

			this.Refresh();
		}
		private bool HasFatigueSpectrumDone0() 
		{
			string lcpath = LoadCaseUtil.GetLoadCaseFullName();
			return HasFatigueSpectrumDone0(lcpath);
		}
		private bool HasFatigueSpectrumDone() 
		{
			if(HasFatigueSpectrumDone0()) 
			{
				return true;
			}
			MessageBox.Show("No fatigue (Spectrum) data are available for processing. Perform a fatigue analysis before executing this option", "Information");
			return false;
		}

		private void mniResultSpectrum_Click(object sender, System.EventArgs e)
		{
			if(HasFatigueSpectrumDone())
			{
				new FrmFatiguePlot(MainParent, false, false, GetRendering()).ShowAt(MainParent);
			}
		}

		/// <summary>
		/// Works the same way as the Rainflow version, but for the spectrum menu item and
		/// CapFatigue.fat.
		/// </summary>
		private void SetFatigueSpectrumAttributes()
		{
			if(HasFatigueSpectrumDone0())
			{
				mniResultSpectrum.Enabled = true;
			}
			else
			{
				mniResultSpectrum.Enabled = false;
			}

			this.Refresh();
		}

		private void mniResultSpectrumGroup_Click(object sender, System.EventArgs e)
		{
			new FrmFatigueSpectral(MainParent, GetRendering()).ShowAt(MainParent);
		}

		private void mniGenerationLC_Click(object sender, System.EventArgs e)
		{
			new FrmMulitpleLoadCaseGeneration().ShowAt(MainParent);
		}

		private void mniDeleteSlaving_Click(object sender, System.EventArgs e)
		{
			// Only the slaved side of each slave pair is matched against the selected nodes.
			// Selecting just the master node finds nothing, and the handler then returns without a
			// message.
			ArrayList slNodeNames = DbScreen.Node.GetSelectedNameList();
			ArrayList ary = new ArrayList();
			foreach(DrEQSlave drSlave in DbEQSlave.List.GetValueList())
			{
				if(slNodeNames.Contains(drSlave.SlavedNodeName))
				{
					ary.Add(drSlave.Name);
				}
			}

			if(ary.Count == 0)
			{
				return;
			}
			//delete slaving
			DialogResult dr = MessageBox.Show("Do you really want to delete slaving for the following slavedNode-masterNode pair cases: " + StringUtil.GetNameListString(ary, ",") + "?", "Confirmation", MessageBoxButtons.YesNo);
			if(dr.Equals(DialogResult.Yes)) 
			{
				DbScreen.EQSlave.Delete(ary);
			}
		}

		private void mniSelectYZdx_Click(object sender, System.EventArgs e)
		{
			// The first argument follows the handler names: 0 for YZ, 1 for XZ and 2 for XY. The
			// second is true for the Select handlers and false for the View handlers, and only
			// these dX variants pass a popup position.
			DbScreen.SelectXYZ(0, true, GetPopupPosition());
		}

		private void mniXZdY_Click(object sender, System.EventArgs e)
		{
			DbScreen.SelectXYZ(1, true, GetPopupPosition());
		}

		private void mniSelectXYdZ_Click(object sender, System.EventArgs e)
		{		
			DbScreen.SelectXYZ(2, true, GetPopupPosition());
		}

		private void mniSelectYZ_Click(object sender, System.EventArgs e)
		{
			DbScreen.SelectXYZDefault(0, true);
		}

		private void mniSelectXZ_Click(object sender, System.EventArgs e)
		{
			DbScreen.SelectXYZDefault(1, true);
		}

		private void mniSelectXY_Click(object sender, System.EventArgs e)
		{
			DbScreen.SelectXYZDefault(2, true);
		}

		private void mniViewYZdx_Click(object sender, System.EventArgs e)
		{
			DbScreen.SelectXYZ(0, false, GetPopupPosition());
		}

		private void mniViewXZdY_Click(object sender, System.EventArgs e)
		{
			DbScreen.SelectXYZ(1, false, GetPopupPosition());
		}

		private void mniViewXYdZ_Click(object sender, System.EventArgs e)
		{
			DbScreen.SelectXYZ(2, false, GetPopupPosition());
		}

		private void mniViewYZ_Click(object sender, System.EventArgs e)
		{
			DbScreen.SelectXYZDefault(0, false);
		}

		private void mniViewXZ_Click(object sender, System.EventArgs e)
		{
			DbScreen.SelectXYZDefault(1, false);
		}

		private void mniViewXY_Click(object sender, System.EventArgs e)
		{
			DbScreen.SelectXYZDefault(2, false);
		}

		private void mniView2Mem_Click(object sender, System.EventArgs e)
		{
			// The plane handlers without Dt pass 1.0 as the last argument, where the Dt handlers
			// pass twice a thickness the user enters.
			DbScreen.SelectInclinePlaneFrom2Elements(false, 1.0);
		}

	    private void mniView3Nodes_Click(object sender, System.EventArgs e)
		{
            DbScreen.SelectInclinePlaneFrom3Nodes(false, 1.0);
		}

		private void mniSelect2Mems_Click(object sender, System.EventArgs e)
		{
            DbScreen.SelectInclinePlaneFrom2Elements(true, 1.0);
		}

        private void mniSelect3Nodes_Click(object sender, System.EventArgs e)
        {
            DbScreen.SelectInclinePlaneFrom3Nodes(true, 1.0);
        }

		private void mniSelect3NodesDt_Click(object sender, System.EventArgs e)
		{
            // A negative thickness ends the handler without touching the plane. Otherwise the
            // value is doubled, so 0.5 becomes 1.0, the same as the handlers without Dt.
            double thickness = DbScreen.GetThickness(GetPopupPosition());
                
            if(thickness < 0)
			{
				return;
			}

            DbScreen.SelectInclinePlaneFrom3Nodes(true, 2 * thickness);
        }

		private void mniSelect2MemsDt_Click(object sender, System.EventArgs e)
		{
            double thickness = DbScreen.GetThickness(GetPopupPosition());
            if (thickness < 0)
			{
				return;
			}

            DbScreen.SelectInclinePlaneFrom2Elements(true, 2 * thickness);
            
		}

		private void mniview2MemsDt_Click(object sender, System.EventArgs e)
		{
            double thickness = DbScreen.GetThickness(GetPopupPosition());
            if (thickness < 0)
			{
				return;
			}

            DbScreen.SelectInclinePlaneFrom2Elements(false, 2 * thickness);
        }

		private void mniView3NodesDt_Click(object sender, System.EventArgs e)
		{
            double thickness = DbScreen.GetThickness(GetPopupPosition());
            if (thickness < 0)
            {
                return;
            }

            DbScreen.SelectInclinePlaneFrom3Nodes(false, 2 * thickness);
        }

		private System.Drawing.Point GetPopupPosition() 
		{
            // The popup sits a third of the way into the form from its top-left corner. Location
            // (100,50) with size 900x600 gives (400,250), using integer division.
            return new System.Drawing.Point(Location.X + Size.Width / 3, Location.Y + Size.Height / 3);
		}

		private void mniReversePlates_Click(object sender, System.EventArgs e)
		{
			ArrayList prevNames = DbScreen.QuadElem.GetSelectedNameList();
			if(prevNames.Count == 0)
			{
				MessageBox.Show("No plate elements are selected.");
				return;
			}

			DialogResult result = MessageBox.Show("Do you really want to reverse the arrangement of connectivity for the following plate elements: " + StringUtil.GetNameListString(prevNames, ",") + "?", "Confirmation", MessageBoxButtons.YesNo);
			if(!result.Equals(DialogResult.Yes)) 
			{
				return;
			}

			string swapper = null;
			foreach (DrQuadElem dr in DbScreen.QuadElem.GetSelectedList())
			{
				int noOfNodes = dr.NoOfValidNodes();

				// With node 0 kept in place, swapping index 1 with the last node reverses the
				// winding. A quad A,B,C,D becomes A,D,C,B and a triangle A,B,C becomes A,C,B. Any
				// other node count is left unchanged but still goes through Replace.
				swapper = dr.Nodes[1];
				if(noOfNodes == 3) 
				{
					dr.Nodes[1] = dr.Nodes[2];
					dr.Nodes[2] = swapper; 
				}
				else if(noOfNodes == 4)
				{
					dr.Nodes[1] = dr.Nodes[3];
					dr.Nodes[3] = swapper; 
				}

				DbScreen.QuadElem.Replace(dr);
			}

			// The screen is redrawn once, after every selected plate has been replaced.
			DbScreen.ReDraw();
		}

		private void mnitFatigueMode_Click(object sender, System.EventArgs e)
		{
			setPlotMode(3);
		}

		private void mniQABackup_Click(object sender, EventArgs e)
		{
			// The folder dialog starts from the load case folder, and the chosen folder is not
			// stored in QADestinationFolder, unlike the other QA copy commands.
			string path = LoadCaseUtil.GetLoadCaseFullName();
			string DestinationFolder = GetValidFolderName(path);
			if(DestinationFolder != null)
			{
				int outFlag = 0;
				LoadCaseUtil.CopyQABasicTextFiles(path, DestinationFolder, ref outFlag);
			}
		}

		private void mniQACompare_Click(object sender, EventArgs e)
		{
			string programName = GS.GetString(CapPropList.FILE_COMPARISON_TOOL);
			if(programName == null || programName.Trim().Length == 0
				|| !(System.IO.File.Exists(programName)))
			{
				MessageBox.Show("Set the program name for your chosen file comporison tool in the menu 'Options>Preferences'.");
				return;
			}

			// The last QA copy destination is compared first, and the current load case folder is
			// used when no copy has been made yet.
			string path = QADestinationFolder;
			if(path == null)
			{
				path = LoadCaseUtil.GetLoadCaseFullName();
			}

			string otherPath = path;
			if(path != null)
			{
				// The other side is a sibling folder from Directory.GetDirectories of the parent.
				// It is the entry just before path, or the one just after it when path comes
				// first. Among [A,B,C], B pairs with A and A pairs with B; with a single folder,
				// path is compared with itself.
				string[] paths = System.IO.Directory.GetDirectories(FileUtil.GetParentDirectory(path));
				if(paths != null && paths.Length > 1)
				{
					otherPath = null;
					bool foundIt = false;
					foreach(string cPath in paths)
					{
						// This is an exact string match. If path matches no entry, the loop ends
						// with otherPath set to the last folder listed.
						if(path.Equals(cPath))
						{
							foundIt = true;
							if(otherPath == null) {continue;}
							else
							{
								break;
							}
						}

						otherPath = cPath;
						if(foundIt)
						{
							break;
						}
					}
				}
			}
			
			// Both paths are quoted so that folders with spaces reach the tool as two arguments.
			System.Diagnostics.Process.Start(programName, "\"" + path + "\" " + "\"" + otherPath + "\"");
		}

		private void mniQACopyProjectFiles_Click(object sender, EventArgs e)
		{
			string projectFolder = ProjectUtil.GetFolderFullName();
			// The dialog opens at the last QA destination, or at the project folder when none has
			// been chosen yet.
			string DestinationFolder = GetValidFolderName(QADestinationFolder);
			if(DestinationFolder != null)
			{
				// The false flag here and the true flag in mniQABasicProject_Click are the only
				// difference between the two project copies, apart from the capSave copy below.
				LoadCaseUtil.CopyProjectQATextFiles(projectFolder, DestinationFolder, false);
				QADestinationFolder = DestinationFolder;
				// The capSave subfolder is copied only when a destination folder was chosen.
				FileUtil.CopySubdirectory(projectFolder, DestinationFolder, "/capSave" );
			}
		}

		private void mniQACopyAllLoadCase_Click(object sender, EventArgs e)
		{
			string lcPath = LoadCaseUtil.GetLoadCaseFullName();
			string DestinationFolder = GetValidFolderName(QADestinationFolder);
			if(DestinationFolder != null)
			{
				int outFlag = 0;
				// This copies all text files of the current load case, whereas mniQABackup_Click
				// copies the basic set and does not store the destination.
				LoadCaseUtil.CopyQAAllTextFiles(lcPath, DestinationFolder, ref outFlag);
				QADestinationFolder = DestinationFolder;
			}
		}

		private void mniQABasicProject_Click(object sender, EventArgs e)
		{
			string projectFolder = ProjectUtil.GetFolderFullName();
			string DestinationFolder = GetValidFolderName(QADestinationFolder);
			if(DestinationFolder != null)
			{
				LoadCaseUtil.CopyProjectQATextFiles(projectFolder, DestinationFolder, true);
				QADestinationFolder = DestinationFolder;
			}
		}

		/// <summary>
		/// The dialog is shown again until the user picks an existing folder other than the project
		/// folder, or cancels, which returns null. A null start folder falls back to the project
		/// folder.
		/// </summary>
		private string GetValidFolderName(string pjFolder)
		{
			string projectFolder = ProjectUtil.GetFolderFullName();
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			if(pjFolder == null)
			{
				pjFolder = projectFolder;
			}
			dlg.SelectedPath = pjFolder;

			bool need = true;
			while(need)
			{
				// Before each showing, the start path is passed through FileUtil.GetValidFolder,
				// so a rejected choice becomes the next starting point.
				dlg.SelectedPath = FileUtil.GetValidFolder(dlg.SelectedPath);
				if(dlg.ShowDialog(MainParent) == DialogResult.OK)
				{
					// The active project folder is rejected by an exact string comparison with
					// ProjectUtil.GetFolderFullName().
					if(projectFolder.Equals(dlg.SelectedPath))
					{
						MessageBox.Show("Select a folder other than this active folder.");
					}
					else if(!System.IO.Directory.Exists(dlg.SelectedPath))
					{
						MessageBox.Show("Selected folder " + dlg.SelectedPath + " does not exist.");
					}
					else
					{
						return dlg.SelectedPath;
					}
				}
				else//cancel
				{
					need = false;
				}
			}

			return null;
		}

		private void mniPlateWeight_Click(object sender, System.EventArgs e)
		{
			if(HasSelectedQuads())
			{
				new FrmPlateWeightLoad().ShowDialog(MainParent);
			}
		}

		private void mniMemberLoad_Click(object sender, System.EventArgs e)
		{
			ShowFrmDbMemberLoad(null);
		}

		private void ShowFrmDbMemberLoad(string name)
		{
			// One member load window is kept in FrmDbMemberLoad1. A new one is built only when
			// none exists or the old one was closed and disposed; otherwise the open one is
			// reshown with the given name, which is null from the menu.
			if(FrmDbMemberLoad1 == null || FrmDbMemberLoad1.IsDisposed)
			{
				FrmDbMemberLoad1 = new FrmDbMemberLoad(name);
				FrmDbMemberLoad1.ShowAt(MainParent);
			}
			else
			{
				FrmDbMemberLoad1.ReShow(name);
			}
		}

		private void mniMemLoadDelete_Click(object sender, EventArgs e)
		{
			if(HasSelectedMemberLoads()) 
			{
				// The undo entry is opened before the deletion and added afterwards, so the whole
				// deletion forms one undo step under this label.
				DbScreen.UndoProj.InitializeCurrentList("Delete Selected Member Forces");
				DbScreen.DeleteSelectedMemberLoads();
				DbScreen.UndoProj.AddToUndoList();
			}
		}

		private void mniMemLoadShow_Click(object sender, System.EventArgs e)
		{	
			new MessageTextBox(DbScreen.MemLoad.GetSelectedListName(), "Selected Member Loads Forces (" + DbScreen.MemLoad.CountSelectedList() + ")");
		}

		private void mniMemLoadAdd_Click(object sender, EventArgs e)
		{	
			// The static CanThisMenuOpen check gates the add window. This form is passed in and
			// implements IAddAction.
			if(FrmAdd.CanThisMenuOpen()) 
			{
				frmAdd = new FrmAddMemberLoad(this);
				frmAdd.ShowAt(MainParent);
			}
		}

		private void mniMemLoadSelect_Click(object sender, System.EventArgs e)
		{
			// This reuses the window in the same way as ShowFrmDbMemberLoad: it is rebuilt only
			// when missing or disposed, and otherwise reshown.
			if(frmSelectMemLoad == null || frmSelectMemLoad.IsDisposed)
			{
				frmSelectMemLoad = new FrmSelectMemLoad(MainParent);
				frmSelectMemLoad.ShowAt(MainParent);
			}
			else
			{
				frmSelectMemLoad.Reshow();
			}
		}

		private void mniReportMLBP_Click(object sender, EventArgs e)
		{
			if(HasSelectedMemberLoads())
			{
				new RptMemLoadsBasic().ShowAt(MainParent);
			}
		}

		private void mniReportMLNF_Click(object sender, System.EventArgs e)
		{		
			if(HasSelectedMemberLoads())
			{
				new RptMemLoadsAsNodalLoads().ShowAt(MainParent);
			}
		}

		private void mniDataCheckDynamic_Click(object sender, EventArgs e)
		{
			new DataCheckDynamic().CheckAll();
		}

		private void mniDataCheckGeneral_Click(object sender, System.EventArgs e)
		{
			new DataCheck().CheckAll();
		}

		private void mniDeleteLCs_Click(object sender, EventArgs e)
		{
			string projectFolder = ProjectUtil.GetFolderFullName();
			// The choices are the project's subfolders ending in .lcd.
			FrmSelectCases frmSelectCases = new FrmSelectCases(System.IO.Directory.GetDirectories(projectFolder, "*.lcd"), false);
			frmSelectCases.ShowDialog(MainParent);
			// A single selected case goes through Delete, which asks its own question and reports
			// a folder that fails to delete.
			if(frmSelectCases.SelectedCases.Count == 1)
			{
				Delete(projectFolder, frmSelectCases.SelectedCases[0].ToString());
			}
			else if(frmSelectCases.SelectedCases.Count > 1)
			{
				DialogResult result = MessageUtil.Confirmation("Delete Load Cases: " + StringUtil.GetNameListString(frmSelectCases.SelectedCases, ", ") + "?");
				if(DialogResult.Yes.Equals(result))
				{
					// result is reset to No so that the first case is asked about separately. Yes
					// deletes it and all remaining cases without further questions, No deletes
					// only this case and asks again for the next, and Cancel stops before deleting
					// the current case.
					result = DialogResult.No;
					string currentToDeletePath = null;
					FrmStatusBox statusF = new FrmStatusBox("Deleting Load Case Folders");
					foreach(string loadCasName in frmSelectCases.SelectedCases)
					{
						if(DialogResult.No.Equals(result))
						{
							result = MessageUtil.ConfirmationCancel("Delete load case, " + loadCasName + " and also all remaining load cases together? Click 'No' to delete this load case only. Click 'Cancel' to abortp this deleting process.");
							if(DialogResult.Cancel.Equals(result))
							{
								break;
							}
						}

						currentToDeletePath = projectFolder + "//" + loadCasName;
						statusF.NextMessage("Deleting " + currentToDeletePath);
						try
						{
							// Deletion is recursive. A failure is reported and the loop goes on
							// with the next case, and the status box is closed after the loop,
							// including after Cancel.
							System.IO.Directory.Delete(currentToDeletePath, true);
						}
						catch
						{
							MessageBox.Show("Fail to delete folder " + currentToDeletePath + ". Continue ...");
						}
					}
					statusF.Exit();
				}
			}
		}

		private void Delete(string projectFolder, string name)
		{
			// The folder and all its contents are removed after a single confirmation, and any
			// exception is reported as a failure message.
			if(DialogResult.Yes.Equals(MessageUtil.Confirmation("Delete the load case, " + name + "?")))
			{
				try
				{
					System.IO.Directory.Delete(projectFolder + "//" + name, true);
				}
				catch
				{
					MessageBox.Show("Fail to delete folder " + projectFolder + "//" + name + ".");
				}
			}
			
		}

		private void mniTest2_Click(object sender, EventArgs e)
		{
			this.mniAisc1989.Visible = true;
		}

		private void mniSet2MSAisc_Click(object sender, System.EventArgs e)
		{
			ArrayList ary = DbScreen.GenericMember.GetSelectedList();

			if(ary.Count == 0)
			{
				MessageBox.Show("No members are selected.");
				return;
			}

			string msg = null;
			int count = 0;
			foreach(DrGenericMember drGMem in ary)
			{
				count ++;
				// Only the first 199 names go into the prompt. With 250 members selected, 199
				// names are listed, followed by " ... 250 records".
				if(count < 200)
				{
					if(msg == null)
					{
						msg = drGMem.Name;
					}
					else
					{
						msg += ", " + drGMem.Name;
					}
				}
			}

			if(count > 200)
			{
				msg += " ... " + count + " records";
			}

			DialogResult dr = MessageUtil.Confirmation("Do you want to reset the MS data in the following members: " + msg + "?");
			if(!dr.Equals(DialogResult.Yes)) 
			{
				return;
			}

			// This counts how many generic members use each material name across the whole model.
			// An existing count is incremented by removing the entry and adding it back with the
			// new value.
			SortedList matUsage = new SortedList();
			foreach(DrGenericMember drMem in DbGenericMember.List.GetValueList())
			{
				if(matUsage.Contains(drMem.MaterialName))
				{
					int compCount = (int)matUsage[drMem.MaterialName];
					matUsage.Remove(drMem.MaterialName);
					matUsage.Add(drMem.MaterialName, ++compCount);
				}
				else
				{
					matUsage.Add(drMem.MaterialName, 1);
				}
			}

			foreach(DrGenericMember drGMem in ary)
			{
				DrGenericMaterial drGMat = DbScreen.GenMat.GetMaterial(drGMem.MaterialName);
				if(drGMat == null) {continue;}

				MatMarshallStrut mStrut = new MatMarshallStrut();
				mStrut.SetAISC16E3(drGMat.YieldStress, drGMat.YoungsModulus, drGMem.GetKLrLargest());
				// The counts are taken before any member is reassigned. Two selected members that
				// share material M each get their own copy, M1 and M2.
				int usageCount = (int)matUsage[drGMem.MaterialName];
				bool somethingIsDone = false;

				// A material is edited in place only when exactly one member uses it and it is not
				// one of the listed names. Otherwise a copy named with the first free number is
				// made, so A36 becomes A361, or A362 when A361 already exists.
				if(usageCount == 1 && !drGMat.Name.Equals("A36") && !drGMat.Name.Equals("A50")
					&& !drGMat.Name.Equals("ShimMat") && !drGMat.Name.Equals("A36Frac")
					&& !drGMat.Name.Equals("A36NoW"))
				{
					drGMat.MStrut.Set(mStrut, drGMat.YieldStress);
					DbScreen.GenMat.Replace(drGMat);
				}
				else // share with others or any of the listed materials, then create new material name
				{
					int nextCountOfName = 1;
					string newName = drGMat.Name + nextCountOfName;
					while(DbScreen.GenMat.GetList().Contains(newName))
					{
						nextCountOfName ++;
						newName = drGMat.Name + nextCountOfName;
					}

					DrGenericMaterial newDrGMat = new DrGenericMaterial(drGMat);
					newDrGMat.MStrut.Set(mStrut, drGMat.YieldStress);
					newDrGMat.Name = newName;
					DbScreen.GenMat.Add(newDrGMat);

					drGMem.MaterialName = newName;
					somethingIsDone = true;
				}

				// StrengthType is forced to 1 for every processed member. A member is written back
				// only if its material or strength type changed.
				if(drGMem.StrengthType != 1)
				{
					drGMem.StrengthType = 1;
					somethingIsDone = true;
				}

				if(somethingIsDone)
				{
					DbScreen.GenericMember.Replace(drGMem);
				}
			}
		}

		private void mniSelectRequireMS_Click(object sender, System.EventArgs e)
		{
			DbScreen.GenericMember.ClearSelectedList();
			ArrayList prevAry = new ArrayList();
			foreach(DrGenericMember drGMem in DbGenericMember.List.GetValueList())
			{
				// A member is marked when its SecType is nonzero, its group's ElementType is 5,
				// and either its StrengthType is 0 or its material's MStrut data is not valid.
				// Members whose material cannot be found are skipped.
				if(drGMem.SecType != 0)
				{
					if(DbGroup.GetGroup(drGMem.Name).ElementType == 5)
					{
						if(drGMem.StrengthType == 0)
						{
							// Members already query-selected are left out of prevAry, so the undo
							// list holds only those newly marked by this command.
							if(!drGMem.QuerySelected)
							{
								prevAry.Add(new Entity(drGMem));
								drGMem.QuerySelected = true;
							}
						}
						else
						{
							DrGenericMaterial drGMat = DbScreen.GenMat.GetMaterial(drGMem.MaterialName);
							if(drGMat == null) {continue;}

							if(!drGMat.MStrut.AreDataValid())
							{
								if(!drGMem.QuerySelected)
								{
									prevAry.Add(new Entity(drGMem));
									drGMem.QuerySelected = true;
								}
							}
						}
					}
				}
			}

			DbScreen.AddToPreviousEntityListForUndo(prevAry);
			DbScreen.NewDraw();
		}

		private void mniLicense_Click(object sender, System.EventArgs e)
		{
			// The stored license ID and type (default 0) are used to fetch license data. Only a
			// valid result writes its type and company ID back and replaces LicHolder; otherwise
			// nothing changes.
			string company = GS.UserProp.GetString(CapPropList.ASSIGNED_LICENSE_ID);
			com.solvetix.LicenseControl.CapViewLicenseAccess.SetLicense(company);

            int type = GS.UserProp.GetInt(CapPropList.LICENSE_TYPE, 0);
			BaseLicenseControl lc = com.solvetix.LicenseControl.CapViewLicenseAccess.GetMyLicenseData(company, type);
			if(lc != null && lc.IsLicenseValid())
			{
				GS.UserProp.Put(CapPropList.LICENSE_TYPE, lc.LicenseType);
				GS.UserProp.Put(CapPropList.ASSIGNED_LICENSE_ID, lc.CompanyID);
				
				LicHolder = new LicenseHolders(lc);
			}
		}

		private void mniCompanyID_Click(object sender, System.EventArgs e)
		{
			// A return of 0 from LicenseRegister reinitializes the license. The menus are updated
			// from LicHolder afterwards in either case.
			if(LicenseRegister(LicHolder) == 0)
			{
				InitializeLicense(false);
			}

			SetAttributesForNoLicense(LicHolder.IsValid());
		}

		private void mniOffline_Click(object sender, System.EventArgs e)
		{
			// Offline handling applies only when the license control exists and its LicenseType is
			// 1.
			if(LicHolder.LicControl == null || LicHolder.LicControl.LicenseType != 1)
			{
				return;
			}

			// The menu text decides the direction. Text starting with "Remove" deletes the user
			// security file after confirmation, and any other text creates it.
			// SetOfflineAttributes then refreshes the menu either way.
			if(mniOffline.Text.StartsWith("Remove"))
			{
				if(DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you really want to remove offline license?")))
				{
					LicHolder.RemoveUserSecurityFileOnly();
				}
			}
			else
			{
				LicHolder.CreateUserSecurityFile();
			}

			SetOfflineAttributes();

		}
	}
}
