/*
 * Handles catalog drag-drop selection and hiding, a set of main-menu commands, and switching
 * between the 2D picture and the 3D drawer for the project view. Selection and hiding turn a
 * catalog type code and an action code into calls on DbScreen's node, generic member and ASCE 10
 * data sets. Menu handlers gate their work behind checks such as HasSelectedNodes or confirmation
 * dialogs, and several keep one child form per command, creating it when it is null or disposed
 * and reshowing it otherwise. Group commands read the group name and project folder from GS
 * settings and walk each load case with a FrmStatusReport progress window. Redraws go through
 * DbScreen.NewDraw or the DxDraw1 3D drawer.
 */
using com.solvetix.CapView.CodeCheck;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Import;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Rendering3D;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Results;
using com.solvetix.CapView.Select;
using com.solvetix.CapView.Util;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace com.solvetix.CapView.Forms
{
    public partial class FrmCapView : System.Windows.Forms.Form, IAddAction, IRefresh
    {
        #region Select Catalog events

        /// <summary>
        /// Routes a catalog drop to the matching DbScreen selection call. The type code picks the
        /// data set and the action code picks how to select: 4 and 5 select from the current
        /// selections, 6 restores dummy-material members, 8 skips ASCE 10 selection, and other
        /// codes do a plain select. Node, member and ASCE 10 branches read the group name from
        /// tn.Parent.Text and an int from tn.Tag, so tn.Tag must hold a boxed int. The AISC and
        /// dummy-material branches do not use tn.
        /// </summary>
        private void DragDropSelect(TreeNode tn, int cmbAction, int cmbType)
        {
            // Actions 1 and -1 first drop the existing selection so the drop replaces it. Only
            // joint-parameter drops clear nodes; every other type code clears generic members,
            // even one that matches no branch below, which leaves the members unselected.
            if(cmbAction == 1 || cmbAction == -1)
            {
                if (cmbType == FrmCatalogs2.Get_Node_Joint_Parameters())
                {
                    DbScreen.Node.ClearCurrentSelect();
                } else
                {
                    DbScreen.GenericMember.ClearCurrentSelect();
                }
            }

            bool selectOption = true;                       // select nodes or joints by default
            if (cmbAction == 3)                             // 3: not// set from 'cmbReselectOption.SelectedIndex' in the calling function
            {
                selectOption = true; // reselect and keep the previously selected items
            }
            else
            {
                // Every action except 3 passes false, so the Select calls below do not keep the
                // previous selection.
                selectOption = false;
            }

            if (cmbType == FrmCatalogs2.Get_ASCE_10_15_Properties())            // DbScreen.DxMemberASCE10
            {
                if (cmbAction == 4 || cmbAction == 5)
                {                                           // selection from current selections
                    // The action code is handed on, so the callee receives 4 or 5 and tells the
                    // two modes apart.
                    DbScreen.DxMemberASCE10.SelectFromSelections(tn.Parent.Text, (int)tn.Tag, cmbAction);
                } else if (cmbAction != 8 && tn.Parent != null)         // cmbAction == 8: Mark None
                {
                    // Unlike the node and member branches, ASCE 10 Select also receives the action
                    // code.
                    DbScreen.DxMemberASCE10.Select(tn.Parent.Text, (int)tn.Tag, selectOption, cmbAction);
                }
            } else if (cmbType == FrmCatalogs2.Get_Node_Joint_Parameters())     // joint valid
            {
                if (cmbAction == 4 || cmbAction == 5)                           // selection from current selections
                {
                    DbScreen.Node.SelectFromSelections(tn.Parent.Text, (int)tn.Tag, cmbAction);
                }
                else
                {
                    DbScreen.Node.Select(tn.Parent.Text, (int)tn.Tag, selectOption);
                }
            } else if (cmbType == FrmCatalogs2.Get_Beam_Member_Parameters())
            {
                if (cmbAction == 4 || cmbAction == 5)                           // selection from current selections
                {
                    DbScreen.GenericMember.SelectFromSelections(tn.Parent.Text, (int)tn.Tag, cmbAction);
                } else
                {
                    DbScreen.GenericMember.Select(tn.Parent.Text, (int)tn.Tag, selectOption);
                }
            }
            else if (cmbType == FrmCatalogs2.Get_Beam_Material_Names())         // dummy section valid
            {
                if(cmbAction == 6)                                              // restore from dummy section
                {
                    // Restores the members that are currently selected and records the change in
                    // DbScreen.UndoProj so it can be undone.
                    DbScreen.GenericMember.RestoreFromDummyMaterial(DbScreen.GenericMember.GetSelectedList(), DbScreen.UndoProj);
                } else if(cmbAction == 4 || cmbAction == 5)                     // selection from current selections
                {
                    DbScreen.GenericMember.SelectDummyMaterialFromSelections(cmbAction);
                } else
                {
                    DbScreen.GenericMember.SelectDummyMaterial(selectOption);
                }
            }
            else if (cmbType == FrmCatalogs2.Get_AISC_Sections_in_Library() || cmbType == FrmCatalogs2.Get_AISC_Sections_in_Project())
            {
                if (cmbAction == 4 || cmbAction == 5)
                {                                           // selection from current selections
                    DbScreen.GenericMember.SelectReducedAiscSectionsFromSelections(cmbAction);
                }
                else
                {                                                               // AISC section valid
                    DbScreen.GenericMember.SelectReducedAiscSections(selectOption);
                }
            } 
        }
        /// <summary>
        /// Apply 'Hide' or 'Show' on an item
        /// </summary>
        /// <param name="tn">item to hide or show</param>
        /// <param name="visible">true is 'Show'; false is 'Hide'</param>
        private void HideMatched(TreeNode tn, Boolean visible, int cmbType)
        {
            if (cmbType == FrmCatalogs2.Get_ASCE_10_15_Properties())              // DbScreen.DxMemberASCE10
            {
                DbScreen.DxMemberASCE10.Hide(tn.Parent.Text, (int)tn.Tag, visible);
            }
            else if (cmbType == FrmCatalogs2.Get_Node_Joint_Parameters())             // joint valid
            {
                DbScreen.Node.Hide(tn.Parent.Text, (int)tn.Tag, visible);
            }
            else if (cmbType == FrmCatalogs2.Get_Beam_Member_Parameters())        // member valid
            {
                DbScreen.GenericMember.Hide(tn.Parent.Text, (int)tn.Tag, visible);
            }
        }

        #endregion

        #region Main Menu events

        /// <summary>
        /// The &amp;&amp; short-circuits, so OpenProject runs only when the folder holds a capDB
        /// subfolder or a cap.mdb file. A true result means the project has already been opened,
        /// not just checked.
        /// </summary>
        private Boolean IsFolderValidProject(string path)           // check if it is a capView2 project folder
        {
            string mdbFullName = FileUtil.GetFullName(path, "cap.mdb");
            return (Directory.Exists(FileUtil.GetFullName(path, "capDB")) || File.Exists(mdbFullName)) && OpenProject(path);
        }
        /// <summary>
        /// Offers a copy effect only for dragged files, so other data such as text is refused at
        /// the form.
        /// </summary>
        private void FrmCapView_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            } else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void mniModalAcc_Click(object sender, System.EventArgs e)
        {
            // The false argument is passed to the data check; the modal acceleration window opens
            // only when that check passes.
            if (HasValidResponseAnalysisData(false))              
            {
                new ComputeModalAccelerations().Show();
            }
        }
        private void mniNonlinearWave_Click(object sender, EventArgs e)
        {
            // Reuses one wave form: a new one is built only when none exists or the last one was
            // closed and disposed, so repeat clicks bring back the open window.
            if (frmDbWaveNonlinear == null || frmDbWaveNonlinear.IsDisposed)
            {
                frmDbWaveNonlinear = new FrmDbWaveNonlinear();
                frmDbWaveNonlinear.ShowAt(MainParent);
            }
            else
            {
                frmDbWaveNonlinear.Reshow();
            }
        }
        private void mniSelectDummy_Click(object sender, System.EventArgs e)
        {
            // Takes the slaved-to-master node name list, selects the members linked to those
            // nodes, and records the names that were changed so the step can be undone.
            SortedList nodeNameList = DbEQSlave.GetEQSlavedNode2MasterNodeNameList();
            ArrayList names2 = new ArrayList();
            DbGenericMember.SelectMembersLinkedToSelectedNodes(nodeNameList, names2);
            DbScreen.AddToPreviousEntityListForUndo(names2);
            DbScreen.NewDraw();
        }
        private void mniSelectDummySameNode_Click(object sender, System.EventArgs e)
        {
            ArrayList dummyMembers = DbGenericMember.SelectDummyMembersSameNode();
            ArrayList names = new ArrayList();
            // The true flag and the names list are passed to UpdateQueryInList, and the names it
            // fills are what gets recorded for undo.
            DbEntity.UpdateQueryInList(dummyMembers, true, names);
            DbScreen.AddToPreviousEntityListForUndo(names);
            DbScreen.NewDraw();
        }
        private void mniSacsDelete_Click(object sender, System.EventArgs e)
        {
            string importFileFullName = ProjectUtil.GetImportFileFullName();
            // A null import file name means there is nothing to process, so the command quietly
            // stops.
            if (importFileFullName == null)
            {
                return;
            }
            ImportSacsInput input1 = new ImportSacsInput(importFileFullName);
            input1.ProcessDummyCards();
        }
        private void mniSS2CAP_Click(object sender, System.EventArgs e)
        {
            DialogResult result = MessageUtil.Confirmation("Make sure no SeaStar running in this load case before you do this command. Do you want to continue this command?");
            if (!DialogResult.Yes.Equals(result))
            {
                return;
            }
            string path = LoadCaseUtil.GetLoadCaseFullName();
            // Makes the load case folder the process working directory before the conversion. The
            // setting stays in place after this handler returns, so later relative paths resolve
            // against that folder.
            Directory.SetCurrentDirectory(path);
            ProjectUtil.SeaStar2Cap();
            string sourceFolder = FileUtil.GetValidFolder(Application.ExecutablePath);

            // PostSeaStar.exe is taken from the folder of the running executable and handed to
            // CopyAndProcess with the load case folder as the target.
            ProjectUtil.CopyAndProcess("PostSeaStar.exe", sourceFolder, path);
        }

        private void mniComputePlateArea_Click(object sender, System.EventArgs e)
        {
            if (HasSelectedQuads())
            {
                new RptQuadArea().ShowAt(MainParent);
            }
        }
        private void mniSelectNodeFatigue_Click(object sender, System.EventArgs e)
        {
            // Selects joints whose IsFatigueCheck flag is 0 even though they connect to a brace
            // that has fatigue analysis. For example, node N1 with flag 0 that appears in joints1
            // is selected, and N2 with flag 1 is not.
            ArrayList joints1 = DbGenericMember.GetJointNamesConnectedWithAnyBraceWithFatigueAnalysis();
            ArrayList names = new ArrayList();
            foreach (DrNode node1 in DbNode.List.GetValueList())
            {
                if ((node1.IsFatigueCheck == 0) && joints1.Contains(node1.Name))
                {
                    names.Add(node1.Name);
                }
            }
            // The old node selection is cleared first, so only the nodes found here stay selected.
            DbScreen.Node.ClearCurrentSelect();
            DbNode.UpdateQuery(names);
            DbScreen.NewDraw();
        }
        private void mniSelectNodeNoFatigue_Click(object sender, System.EventArgs e)
        {
            // The reverse check: joints flagged for fatigue (nonzero) that connect to no brace
            // with fatigue analysis.
            ArrayList joints1 = DbGenericMember.GetJointNamesConnectedWithAnyBraceWithFatigueAnalysis();
            ArrayList names = new ArrayList();
            foreach (DrNode node1 in DbNode.List.GetValueList())
            {
                if ((node1.IsFatigueCheck != 0) && !joints1.Contains(node1.Name))
                {
                    names.Add(node1.Name);
                }
            }
            DbScreen.Node.ClearCurrentSelect();
            DbNode.UpdateQuery(names);
            DbScreen.NewDraw();
        }

        private void mniClose_Click(object sender, EventArgs e)
        {
            CloseCapViewWithoutSaving();
        }

        /// <summary>
        /// Asks for confirmation, then stops the 3D drawer before closing the project, so it is not
        /// drawing while the data goes away. Menu and form attributes are reset to the no-project
        /// state, and the screen is cleared.
        /// </summary>
        private void CloseCapViewWithoutSaving()
        {
            DialogResult result = MessageUtil.Confirmation("Do you want to close this project without saving data?");
            if (!DialogResult.Yes.Equals(result))
            {
                return;
            }
            DbScreen.DxDraw1.Stop();
            DbScreen.CloseProject();    // close current project without saving data
            SetCapViewAttributes(false);
            DbScreen.DrawClear();
        }

        private void mnitSaveExit_Click(object sender, EventArgs e)
        {
            // A false result from CloseProject(false) leaves the program running with the project
            // still open.
            if (!CloseProject(false))
            {
                return;
            }
            CloseProgram();
        }

        private void mniComprsJPGs_Click(object sender, System.EventArgs e)
        {
        }

        private void mniConvertMemberForces_Click(object sender, System.EventArgs e)
        {
            if (!HasValidLoadCaseData())
            {
                return;
            }
            // Runs only when load case data is valid and converts the member force files of the
            // current load case.
            DbGenericMember.ConvertSeaPostFilesToText();
        }
        private void mniGrpConvertMF_Click(object sender, System.EventArgs e)
        {
            if (!HasValidGroupData())
            {
                MessageBox.Show("No group is selected. You need select or create a group first.");
                return;
            }
            // The SeaStar-to-CAP name map and the unit system are built once and shared by every
            // load case in the loop.
            SortedList seaStar2Cap1 = DbGenericMember.GetSeaStar2CapNames();
            string groupName = GS.GetString(CapPropList.ANALYSIS_GROUP_NAME);
            string projFolder = GS.GetString(CapPropList.PROJECT_LOCATION);
            // The group definition lives in the project's capGroup folder under the group name;
            // reading it refreshes SelectedAGroup's load case list before it is counted.
            string groupFolder1 = FileUtil.GetFullName(projFolder + "\\capGroup", groupName);
            DbScreen.SelectedAGroup.ReadAndCleanup(groupFolder1);
            int totalCount = DbScreen.SelectedAGroup.LoadCases.Count;
            // A one-case group runs without asking; for example, 5 load cases bring a prompt that
            // says "for 5 load cases".
            if (totalCount > 1)                                                 // has more than 1 load case
            { 
                DialogResult ynResult = MessageUtil.Confirmation("The action to convert member forces into text files for " + totalCount 
                    + " load cases will take time. Do you really want to proceed this action?");
                if (!DialogResult.Yes.Equals(ynResult))
                {
                    return;
                }
            }
            FrmStatusReport form = new FrmStatusReport("Converting member forces from binary into text files ...", totalCount);

            UnitSystem unitSystem = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

            foreach (string loadCase in DbScreen.SelectedAGroup.LoadCases)
            {
                form.Next();
                string lcFolder = projFolder + @"\" + loadCase;
                int seaStarMaxIteration = ToSeaStar.GetMaxLoadStep1(lcFolder);
                // A negative maximum load step is skipped for that load case, but the progress bar
                // has already moved one step, so it still reaches totalCount.
                if (seaStarMaxIteration >= 0)
                {
                    SeaPostFiles.ConvertSeaPostFilesToText(lcFolder, seaStarMaxIteration, seaStar2Cap1, unitSystem);
                }
            }
            form.Exit();
        }
        private void mniMemberOverride_Click(object sender, System.EventArgs e)
        {
            if (frmSelectMemberOverride == null || frmSelectMemberOverride.IsDisposed)
            {
                frmSelectMemberOverride = new FrmSelectMemberOverride(MainParent);
                frmSelectMemberOverride.ShowAt(MainParent);
            }
            else
            {
                frmSelectMemberOverride.Reshow();
            }
        }
        private void mniMemOverrideAll_Click(object sender, System.EventArgs e)
        {
            // Both member override reports run only when members are selected. This one opens a
            // report window, while the non-default report is produced by calling Report().
            if (HasSelectedMembers())
            {
                new RptMemberOverrideAll().ShowAt(MainParent);
            }
        }
        private void mniMemOverrideNonDef_Click(object sender, System.EventArgs e)
        {
            if (HasSelectedMembers())
            {
                new RptMemberOverrideNonDefault().Report();
            }
        }
        private void mniCompMemOvrChordLength_Click(object sender, System.EventArgs e)
        {
        }
        private void mniSelectNodeOverride_Click(object sender, System.EventArgs e)
        {
            if (frmSelectJointOverride == null || frmSelectJointOverride.IsDisposed)
            {
                frmSelectJointOverride = new FrmSelectJointOverride(MainParent);
                frmSelectJointOverride.ShowAt(MainParent);
            }
            else
            {
                frmSelectJointOverride.Reshow();
            }
        }
        private void mniRptNodeOv_Click(object sender, System.EventArgs e)
        {
            if (HasSelectedNodes())
            {
                new RptJointOverridesAll().ShowAt(MainParent);
            }
        }
        private void mniRptNodeOvNonDefault_Click(object sender, System.EventArgs e)
        {
            if (HasSelectedNodes())
            {
                new RptJointOverridesNonDefault().Report();
            }
        }

        private void mniNodeOverride_Click(object sender, System.EventArgs e)
        {
            ShowFrmDxJointOverride(null);
        }

        /// <summary>
        /// The name is used only when the form is created. An already open form is reshown without
        /// it, unlike the ASCE 10 and scorecard forms, which pass the name to ReShow.
        /// </summary>
        private void ShowFrmDxJointOverride(string name)
        {
            if (frmDxJointOverride == null || frmDxJointOverride.IsDisposed)
            {
                frmDxJointOverride = new FrmDxJointOverride(DbScreen.DxJointOv, name);
                frmDxJointOverride.ShowAt(MainParent);
            }
            else
            {
                frmDxJointOverride.Reshow();
            }
        }

        private void mniBeamOverride_Click(object sender, System.EventArgs e)
        {
            ShowFrmDxGenericMemberCC(null);
        }
        private void ShowFrmDxGenericMemberCC(string name)
        {
            if (frmDxGenericMemberCC == null || frmDxGenericMemberCC.IsDisposed)
            {
                frmDxGenericMemberCC = new FrmDxGenericMemberCC(DbScreen.DxMemberCC, name);
                frmDxGenericMemberCC.ShowAt(MainParent);
            }
            else
            {
                frmDxGenericMemberCC.Reshow();
            }
        }
        private void mniASCC10Data_Click(object sender, System.EventArgs e)
        {
            ShowFrmDxGenericMemberASCE10(null);
        }
        private void ShowFrmDxGenericMemberASCE10(string name)
        {
            if (frmDxGenericMemberASCE10 == null || frmDxGenericMemberASCE10.IsDisposed)
            {
                frmDxGenericMemberASCE10 = new FrmDxGenericMemberASCE10(DbScreen.DxMemberASCE10, name);
                // Unlike the joint and member override forms, this form and the scorecard form are
                // shown with no parent argument.
                frmDxGenericMemberASCE10.ShowAt();
            }
            else
            {
                frmDxGenericMemberASCE10.ReShow(name);
            }
        }
        private void ShowFrmDxScorecardMember(string name)
        {
            if (frmDxScorecardMember == null || frmDxScorecardMember.IsDisposed)
            {
                frmDxScorecardMember = new FrmDxScorecardMember(DbScreen.DxScorecardM, name);
                frmDxScorecardMember.ShowAt();
            }
            else
            {
                frmDxScorecardMember.ReShow(name);
            }
        }
        private void mniRptNodeChordLength_Click(object sender, System.EventArgs e)
        {
            if (HasSelectedNodes())
            {
                new RptJointOverridesChordLength().ShowAt(MainParent);
            }
        }

        private void mniAnalysisGroupSeaStar_Click(object sender, System.EventArgs e)
        {
            FrmPerformGroupRuns frmRuns = new FrmPerformGroupRuns(GS.GetString(CapPropList.PROJECT_LOCATION));
            // After the group run form closes, however it is closed, the post-SeaStar menu state
            // is refreshed so it matches whatever the runs produced.
            frmRuns.FormClosed += (s, ev) => SetPostSeaStarAnalysisAttributes();
            frmRuns.ShowAt(MainParent);
        }

        private void mniAnalysisGroupScf_Click(object sender, System.EventArgs e)
        {

        }

        private void mniSCFRainflow_Click(object sender, System.EventArgs e)
        {
            FileFatigueSCFConfigRainflow fatigueSCFRainflow = new FileFatigueSCFConfigRainflow(GS.GetString(CapPropList.PROJECT_LOCATION));
            SCFGeneration(fatigueSCFRainflow);
        }

        private void mniSCFSpecrtral_Click(object sender, System.EventArgs e)
        {
            FileFatigueSCFConfigSpectral fatigueSCFSpectral = new FileFatigueSCFConfigSpectral(GS.GetString(CapPropList.PROJECT_LOCATION));
            SCFGeneration(fatigueSCFSpectral);
        }
               
        /// <summary>
        /// Shared by the rainflow and spectral commands; only the configuration file type differs.
        /// Order matters: the configuration is read and edited in a dialog, the user confirms the
        /// overwrite, the group is read, and only then is the configuration saved. Next, every load
        /// case folder gets a regenerated SCF file, and finally the load case that was active at
        /// the start becomes active again.
        /// </summary>
        private void SCFGeneration(FileFatigueSCF confFile1)
        {
            string groupName = GS.GetString(CapPropList.ANALYSIS_GROUP_NAME);
            if (groupName == null)
            {
                MessageBox.Show("No group is selected.");
                return;
            }

            string projFolder = GS.GetString(CapPropList.PROJECT_LOCATION);

            confFile1.Read();
            FrmGenerateScfData form1 = new CapView.CodeCheck.FrmGenerateScfData(confFile1, null);
            form1.Text += " for " + groupName;
            // The dialog edits confFile1 in place; anything but OK ends the command with nothing
            // saved or written.
            form1.ShowDialog(MainParent);
            if (!DialogResult.OK.Equals(form1.DialogResult))
            {
                return;
            }
            DialogResult result = MessageUtil.Confirmation("Do you really want to override the SCF data for all the load cases in the selected group?");
            if (!DialogResult.Yes.Equals(result))
            {
                return;
            }

            string group1FullName = ProjectUtil.GetAnalysisGroupFullName(groupName);
            DfAnalysisGroup aGroup = new DfAnalysisGroup();
            // If the group definition cannot be read, the command stops before the edited
            // configuration is saved.
            if (!aGroup.ReadAndCleanup(group1FullName))
            {
                return;
            }
            confFile1.Save();

            // The active load case is remembered here because the loop switches the screen to each
            // load case in turn.
            string initLC = GS.GetString(CapPropList.LOAD_CASE_NAME);
            FrmStatusReport form3 = new FrmStatusReport("Generating SCF data in group ...", aGroup.LoadCases.Count);
            form3.Text = groupName;
            foreach (string loadCase in aGroup.ToSortedArray())
            {
                form3.Next();
                string lcPath = FileUtil.GetFullName(projFolder, loadCase);
                // Load cases whose folder is missing are skipped, although the progress window has
                // already counted them.
                if (Directory.Exists(lcPath))
                {
                    // The case is switched first so that regeneration works against that load
                    // case's loaded data and not the previously active one.
                    DbScreen.ChangeLoadCaseWhenDifferent(loadCase);
                    FatigueScfFile file1 = new FatigueScfFile(lcPath);
                    FrmEditScfFile.Regenerate1(file1, confFile1, lcPath);
                    file1.WriteToFile(confFile1);
                }
            }
            // Restored after the loop, so the user ends on the load case they started with.
            DbScreen.ChangeLoadCaseWhenDifferent(initLC);
            form3.Exit();
        }

        /// <summary>
        /// Copies one chosen file into every load case folder of the current group under the same
        /// file name. When the target exists, Yes overwrites it, No skips that load case, and
        /// Cancel stops the loop, leaving copies made so far in place.
        /// </summary>
        private void mniCopyFileForGroup_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.InitialDirectory = ProjectUtil.GetFolderFullName();
            string groupName = GS.GetString(CapPropList.ANALYSIS_GROUP_NAME);
            fd.Title = "Select a file to copy it into all the LCs in Group " + groupName;
            if (fd.ShowDialog(MainParent) != DialogResult.OK)
            { 
                return;
            }
            if (fd.FileName == null)
            {
                return;
            }
            string projFolder1 = ProjectUtil.GetFolderFullName();
            string groupFolder1 = FileUtil.GetFullName(projFolder1 + "\\capGroup", groupName);
            DfAnalysisGroup aGroup = new DfAnalysisGroup();
            if (!aGroup.ReadAndCleanup(groupFolder1))
            { 
                return;
            }
            string fileName1 = FileUtil.GetLastPortionName(fd.FileName);
            foreach (string loadCase in aGroup.ToSortedArray())
            {
                string lcFile1 = FileUtil.GetFullName(projFolder1, loadCase + @"\" + fileName1);
                // Skips the load case whose target path equals the source file, since a file
                // cannot be copied onto itself.
                if (!fd.FileName.Equals(lcFile1))
                {
                    if (File.Exists(lcFile1))
                    {
                        DialogResult result = MessageUtil.ConfirmationCancel("File '" + fileName1 
                            + "' already exists in Load Case " + loadCase 
                            + ". Do you want to overwrite the file? Click Cancel to abort the process.");
                        if (result.Equals(DialogResult.Cancel))
                        { 
                            break;
                        }
                        else if (result.Equals(DialogResult.Yes))
                        {
                            File.Copy(fd.FileName, lcFile1, true);
                        }
                    }
                    else
                    {
                        // No overwrite flag is needed here because the target was just found to be
                        // missing.
                        File.Copy(fd.FileName, lcFile1);
                    }
                }
            }
        }
        /// <summary>
        /// Moves a project stored in cap.mdb to CSV files in the capDB folder. It does nothing
        /// unless the MDB is active. The version data is written while DbOption is 2, the MDB is
        /// marked inactive, and the project is closed with saving. cap.mdb is backed up and deleted
        /// only if that close succeeds. DbOption and CapMdbActive are put back to their starting
        /// values whether or not it succeeds. dbType is not read.
        /// </summary>
        private void ToDB(int dbType)
        {
            if (!Db.CapMdbActive)
            {
                return;
            }
            Boolean oldMdbActive = Db.CapMdbActive;
            int oldOption = Db.DbOption;
            // Starting value for the version number that ReadCapMDBVersionData2CvsList can update
            // through ref.
            float versionJV = 1f;
            string projFolder1 = GS.GetString(CapPropList.PROJECT_LOCATION);
            string oldMdbFile = projFolder1 + "\\cap.mdb";
            string cvsFolder = projFolder1 + "\\capDB";
            if (!Directory.Exists(cvsFolder))
            {
                Directory.CreateDirectory(cvsFolder);
            }
            Db.DbOption = 2;
            UpdateDb.WriteVersionData2Csv(UpdateDb.ReadCapMDBVersionData2CvsList(ref versionJV, oldMdbFile), UpdateDb.CurrentVersionJS, cvsFolder, "Upgraded to cvs files");
            Db.CapMdbActive = false;
            if (CloseProject(true))
            {
                UpdateDb.BackupCapMDBFileAndDelete(UpdateDb.CurrentVersionJS, oldMdbFile);
                AddRecentProjectsMenu();
                this.CloseForced = true;
                DbScreen.NewDraw();
            }
            Db.DbOption = oldOption;
            Db.CapMdbActive = oldMdbActive;
        }
        /// <summary>
        /// Switches the view between the 3D drawer and the 2D picture box. The drawer is created
        /// first when it or its Direct3D device is missing, so the toggle always has something to
        /// switch on.
        /// </summary>
        private void DxDrawRenderToggleOnOff()
        {
            if (DbScreen.DxDraw1 == null || DbScreen.DxDraw1.d3dDevice == null)
            {
                DbScreen.NewDxDraw1(ProjectUtil.GetFolderFullName(), mainFrame);
            }
            DbScreen.DxDraw1.Visible = !DbScreen.DxDraw1.Visible;
            if (DbScreen.DxDraw1.Visible)
            {
                DbScreen.DxNewDraw(DbScreen.DxDraw1);
            }
            else
            {
                // A Bitmap cannot have zero width or height, so the blank image is made only when
                // the picture box has a positive size. It replaces the last picture before the 2D
                // redraw.
                if (picMain != null && picMain.Width > 0 && picMain.Height > 0)
                {
                    picMain.Image = new Bitmap(picMain.Width, picMain.Height);
                }
                DbScreen.NewDraw();                    // draw without overall
            }
        }
        #endregion

        #region Button short cuts
        protected override void OnResize(EventArgs e)
        {
            // While the window is minimized, base.OnResize is not called, so the Resize event and
            // layout do not run for the minimized size. Any exception thrown during a resize is
            // discarded.
            if (WindowState != FormWindowState.Minimized)
            {
                try
                {
                    base.OnResize(e);
                }
                catch
                {
                    // too many exceptions if just ignore
                }
            }
        }
        #endregion

        #region Rendering events
        private void mniRenderSeparate_Click(object sender, System.EventArgs e)
        {
            IRender();
        }

        private void mniRender_Click(object sender, System.EventArgs e)
        {
            IRender();
        }

        private void btnView_Click(object sender, System.EventArgs e)
        {
            // Shift is checked before Control, so holding both toggles the perspective view; with
            // neither key held the click switches between 2D and 3D.
            if (shiftKeyDown)
            {
                SetPerspectiveView(!DbScreen.IsPerspectiveView());
            } else if (controlKeyDown)
            {
                setModeAutomatically();
            } else
            {
                DxDrawRenderToggleOnOff();
            }
        }

        private void mni3DOnOff_Click(object sender, System.EventArgs e)
        {
            DxDrawRenderToggleOnOff();
        }
        private void mni3DControl_Click(object sender, System.EventArgs e)
        {
            // The 2D redraw happens only when the 3D view is visible and the rendering menu
            // returns true.
            if (DbScreen.DxDraw1.Visible && DbScreen.DxDraw1.Get3DRenderingMenu1(mainFrame))
            {
                DbScreen.NewDraw();
            }
        }

        private void mni3DHelp_Click(object sender, EventArgs e)
        {
            // Help opens only while the 3D view is visible; otherwise the click does nothing.
            if (DbScreen.DxDraw1.Visible)
            {
                FrmHelp helpForm = new FrmHelp();
                helpForm.ShowDialog(MainParent);
            }
        }
        #endregion
        #region Other events
        private void mniRemoveBLines_Click(object sender, System.EventArgs e)
        {
            FrmFileDataConversion form1 = new FrmFileDataConversion();
            DialogResult result = form1.ShowDialogAt(MainParent);
            DialogResult.OK.Equals(result);
        }

        private void mniCompressJPG_Click(object sender, System.EventArgs e)
        {
            FrmCompressJPGFiles form1 = new FrmCompressJPGFiles();
            form1.ShowDialog(MainParent);
        }

        private void mniPerformRSA_Click(object sender, System.EventArgs e)       // calculating mode acceleration
        {
            // Response analysis runs only when mode shape data is valid; it runs on the current
            // load case folder with the flag set to true.
            if (!HasValidModeShapeData())
            {
                return;
            }
            LoadCaseUtil.RunCapResp(LoadCaseUtil.GetLoadCaseFullName(), true);
        }

        #endregion

        private void mniWPF3D_Click(object sender, EventArgs e)
        {
        }

        private void mniShowNodesNoOff_Click(object sender, EventArgs e)
        {
            // The menu check mark holds the setting: flipping it sets whether the 3D drawer draws
            // nodes, and the 3D view is redrawn.
            mniShowNodesNoOff.Checked = !mniShowNodesNoOff.Checked;
            DbScreen.DxDraw1.IsDrawNode = mniShowNodesNoOff.Checked;
            DbScreen.Draw(DbScreen.DxDraw1);
        }

        private void mniClearUndo_Click(object sender, EventArgs e)
        {
            // Clears the undo lists and passes false.
            DbScreen.ClearUndoLists(false);
        }
    }
}
