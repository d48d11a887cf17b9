/*
 * Manages the lifecycle of a project in the main CapView form: opening a model folder, saving its
 * data and window layout, and closing it together with the dialogues tied to it. Opening first
 * checks the license, then the auto-backup state, then updates the schema and opens the model, and
 * only after that rebuilds the 3D view and enables or disables menus according to the license
 * result. Saving writes the form geometry and the 3D display flags into the user and project
 * property stores, then saves the database while auto-backup is turned off. Closing saves first,
 * and it tears down dialogues, project state and temp files only when the save does not return a
 * negative count. The remaining members are menu handlers that open or reshow dialogues, rotate or
 * pan the 3D view, and answer the IAddAction and IRefresh callbacks.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Rendering3D;
using com.solvetix.CapView.Select;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace com.solvetix.CapView.Forms
{
    public partial class FrmCapView : Form, IAddAction, IRefresh
    {

        #region License Check

        /// <summary>
        /// Reports whether the license holder is valid. When it is not, InitializeLicense(false) is
        /// called again for as long as it returns 0. The loop's exit value is not used; the result
        /// is read back from LicHolder.IsValid(), so a non-zero return still yields false if the
        /// holder stays invalid.
        /// </summary>
        private bool LicHolderIsValid()
        {
            if (!LicHolder.IsValid() )
            {
                while (InitializeLicense(false) == 0)
                {
                }
            }

            return LicHolder.IsValid();
        }

        #endregion License

        #region Project Operation

        /// <summary>
        /// Returns the count from DbStatic.SaveProject, or -1 when the license check fails. A
        /// negative value means the save failed, 0 means no structure records were updated, and a
        /// positive value is the number updated. CloseProject treats any negative result as a
        /// reason to keep the project open.
        /// </summary>
        private int SaveProject(bool forcetoSave)
        {
            if (!LicHolderIsValid())
            {
                MessageBox.Show(@"Project cannot be saved unless the program is registered or a security key is connected.");
                return -1;
            }

            // Auto-backup stays off from here until after the backup indicator file is removed at
            // the end. The unlicensed early return above happens before this line, so it leaves
            // the backup state untouched.
            DbHasName.TurnOffAutoBackup();
            // The same height, width and location are written to both the user and project
            // property stores. The user store is then persisted by SaveUserProperties below.
            GS.UserProp.Put(CapPropList.CAPVIEW_HEIGHT, Height);
            GS.UserProp.Put(CapPropList.CAPVIEW_WIDTH, Width);
            GS.UserProp.Put(CapPropList.CAPVIEW_LOCATION_X, Location.X);
            GS.UserProp.Put(CapPropList.CAPVIEW_LOCATION_Y, Location.Y);
            GS.ProjProp.Put(CapPropList.CAPVIEW_HEIGHT, Height);
            GS.ProjProp.Put(CapPropList.CAPVIEW_WIDTH, Width);
            GS.ProjProp.Put(CapPropList.CAPVIEW_LOCATION_X, Location.X);
            GS.ProjProp.Put(CapPropList.CAPVIEW_LOCATION_Y, Location.Y);

            // The 3D flags are written only when a 3D view exists. They are stored as 1 or 0
            // integers, which OpenProject reads back with GS.GetInt using a default of 0 and
            // compares against 1.
            if (DbScreen.DxDraw1 != null)
            {
                GS.ProjProp.Put(CapPropList.SHOW3D_LOAD, DbScreen.DxDraw1.IsDrawLoad ? 1 : 0);
                GS.ProjProp.Put(CapPropList.SHOW3D_NODE, DbScreen.DxDraw1.IsDrawNode ? 1 : 0);
            }

            // (-1,-1) is stored when the display-defaults dialogue is null or disposed, so no
            // earlier position is written for a dialogue that is not open.
            Point location = new Point(-1, -1);
            if (frmDisplayDefaults != null && !frmDisplayDefaults.IsDisposed )
            {
                location = frmDisplayDefaults.Location;
            }
            GS.ProjProp.Put(CapPropList.LOCATION_VIEW_DEFAULTS, location);
            GS.UserProp.Put(CapPropList.LOCATION_VIEW_DEFAULTS, location);

            // The else branch resets location because the variable may still hold the
            // display-defaults dialogue's position from the block above.
            if (frmLoadCaseSelection != null && !frmLoadCaseSelection.IsDisposed )
            {
                location = frmLoadCaseSelection.Location;
            }
            else
            {
                location = new Point(-1, -1);
            }
            GS.ProjProp.Put(CapPropList.LOCATION_SELECT_LOAD_CASE, location);
            GS.UserProp.Put(CapPropList.LOCATION_SELECT_LOAD_CASE, location);


            DbStatic.SaveUserProperties();
            int nno = DbStatic.SaveProject(null, forcetoSave);
            // Example: a result of -3 shows the error message with -3 in the text and is returned
            // as-is, so CloseProject stops. A result of 1 uses the singular wording, and 5 uses
            // the plural one. A result of 0 shows nothing.
            if (nno <0)
            {
                MessageBox.Show(@"Fail to save all the data. Some of " + nno + @" identified records of structure data may have been updated.", "Data Error");
            }
            else if (nno == 1)
            {
                MessageBox.Show(@"Please be noted 1 record of structure data have been updated.", "Information");
            }
            else if (nno > 0)
            {
                MessageBox.Show(@"Please be noted that " + nno + @" records of structure data have been updated.", "Information");
            }

            // These two calls run after every database save outcome, including a negative one, so
            // auto-backup is switched back on even when the save failed.
            DbHasName.RemoveBackupIndicatorFile();
            DbHasName.TurnOnAutoBackup();
            return nno;
        }

        /// <summary>
        /// save the project and close its dialogues
        /// </summary>
        /// <returns>true to close, false not to close</returns>
        private bool CloseProject(bool force2Save)
        {
            // A null folder name means no project is open. The method then returns true, so
            // callers such as the close menu go ahead without saving.
            if (ProjectUtil.GetFolderFullName() == null) // no project is open
                return true;

            //save all
            if (SaveProject(force2Save) <0)
            {
                // On a failed save the project, its dialogues and the 3D view stay as they are,
                // and the caller is told not to close.
                return false;
            }
            CloseProjectDialogues();

            return true;
        }

        /// <summary>
        /// Dialogues and main-frame forms are closed before DbStatic, ToSeaStar and ToCapStar close
        /// their projects. ToSeaStar is then initialized again, the process working directory is
        /// moved to the executable's folder, project temp files are removed, key parameters are
        /// released and the undo list is cleared.
        /// </summary>
        private void CloseProjectDialogues()
        {
            //close all windows;

            CloseAllDialogues();
            CloseMainFrameForms();

            DbStatic.CloseProject();
            ToSeaStar.CloseProject();
            ToCapStar.CloseProject();

            ToSeaStar.Initialize();
            // Resets the process current directory to the folder that holds the running
            // executable, so relative paths resolve from there after the close.
            System.IO.Directory.SetCurrentDirectory(FileUtil.GetParentDirectory(Application.ExecutablePath));
            SetCapViewAttributes(false);
            TempFile.RemoveAllTempFiles(ProjectUtil.GetProjectTempFolderName(),true);
            ReleaseParametersforAllDownKeys();
            DbScreen.UndoProj.ClearAll(0);
        }


        /// <summary>
        /// Skips null or disposed forms, so this can be called for dialogue fields that were never
        /// created or were already closed.
        /// </summary>
        private void CloseForm(Form frm)
        {
            if (frm != null && !frm.IsDisposed )
            {
                frm.Close();
            }
        }

        /// <summary>
        /// Public entry that closes a single main-frame form with no exception form.
        /// </summary>
        public void CloseMainFrameForm(Form frm)
        {
            CloseMainFrameForm(frm, null);
        }

        private void SelectedItemsInfoToRemove(Form frm)
        {
        }

        public void SelectedItemsInfoToAdd(Form frm)
        {
            frm.Show();
        }

        /// <summary>
        /// Closes frm unless it is the same reference as exceptfrm. When exceptfrm is null, every
        /// non-null form qualifies. A form that is already disposed is not closed a second time.
        /// </summary>
        private void CloseMainFrameForm(Form frm, Form exceptfrm)
        {
            if (frm != null && exceptfrm != frm)
            {
                if (!frm.IsDisposed)
                {
                    frm.Close();
                }
                SelectedItemsInfoToRemove(frm);
            }
        }

        /// <summary>
        /// Closes only the child dialogues of a data-grid form. The form itself stays open.
        /// </summary>
        private void CloseMainFrameFormChildren(FrmDataGridViewBase frm)
        {
            if (frm != null && !frm.IsDisposed)
            {
                frm.CloseChildrenDialogues();
            }
        }

        /// <summary>
        /// Closes each standalone dialogue field through CloseForm, so unopened or disposed ones
        /// are skipped. A new dialogue field is closed along with the project only if it is added
        /// to this list.
        /// </summary>
        private void CloseAllDialogues()
        {
            CloseForm(frmDisplayDefaults);
            CloseForm(frmLoadCaseSelection);
            CloseForm(frmParametersDamping);
            CloseForm(frmBeamColumnInteraction);
            CloseForm(frmBoundaryNodeReactions1);
            CloseForm(frmCableForces);
            CloseForm(frmCreateMassInertiaLoad);
            CloseForm(frmCreateMassInertiaSACS);
            CloseForm(frmCreatePushoverLoad);
            CloseForm(frmCreateWaveKinematicLoad);
            CloseForm(frmCreateWaveKinematicsSACS);
            CloseForm(frmCutPlaneForce);
            CloseForm(frmDbAiscUser1 );
            CloseForm(FrmDbCableElem1);
            CloseForm(FrmDbGapElement1);
            CloseForm(FrmDbGenericMember1);
            CloseForm(frmDbGroup1);
            CloseForm(frmDbIrregularSea1);
            CloseForm(FrmDbMemberLoad1);
            CloseForm(FrmDbNodalForce1);
            CloseForm(FrmDbNodalDisp1);
            CloseForm(FrmDbNodalTemp1);
            CloseForm(FrmDbNode1 );
            CloseForm(FrmDbPileElem1);
            CloseForm(FrmDbQuadElem1);
            CloseForm(FrmDbSolid3DElem1);
            CloseForm(FrmDbWaveInDeck1 );
            CloseForm(FrmDbWindLoadElem1);
            CloseForm(FrmDbSlipSlideElem1);
            CloseForm(FrmDbLumpedNode1);
            CloseForm(FrmDbDiffractionBasedWave1);
            CloseForm(FrmDbFroudeKrylovWave1);
            CloseForm(frmDeflectedShapePlot);
            CloseForm(frmElevationForce);
            CloseForm(frmForceProfile);
            CloseForm(frmGapForces);
            CloseForm(frmInelasticPlot);
            CloseForm(frmLoadCaseSelection);
            CloseForm(frmLumpedNodeForces);
            CloseForm(frmMaxIRPlot);
            CloseForm(frmMemberDisplacement);
            CloseForm(frmMemberFailureIndex1);
            CloseForm(frmMemberFailureIndex);
            CloseForm(frmMemberForce);
            CloseForm(frmMemberForceDeform);
            CloseForm(frmMemberForceProfile);
            CloseForm(frmNodesMaxDisplacement);
            CloseForm(frmNodalDisplacement);
            CloseForm(frmNodesMaxDisplacement);
            CloseForm(frmPileCapacity);
            CloseForm(frmPlateForce);
            CloseForm(frmPlateStress);
            CloseForm(frmPsasForce);
            CloseForm(frmPushoverLoadRatio);
            CloseForm(frmQuadForce);
            CloseForm(frmRptMemberForces);
            CloseForm(FrmRsMemberForces1);
            CloseForm(frmRsModeShapePlot);
            CloseForm(FrmRsNodeResponses1);
            CloseForm(frmSelectedResultingForces1 );
            CloseForm(frmResultingNodalForce);
            CloseForm(frmSelectCable);
            CloseForm(frmSelectGap);
            CloseForm(frmSelectGroup1 );
            CloseForm(frmSelectMaterial);
            CloseForm(frmSelectMemLoad);
            CloseForm(frmSelectMember1 );
            CloseForm(frmSelectNodalDisp1);
            CloseForm(frmSelectNodalForce1 );
            CloseForm(frmSelectNode1 );
            CloseForm(frmSelectPlate);
            CloseForm(frmSelectPsas1 );
            CloseForm(frmSelectPsasFD);
            CloseForm(frmSelectPsasMat);
            CloseForm(frmListSelectNodes);
            CloseForm(frmListSelectElements);
            CloseForm(frmSelectPsasMat);
            CloseForm(FrmSingleLoadStepReport1);
            CloseForm(frmSingleMemberLocalForces1);
            CloseForm(FrmSingleMemberReportForces1);
            CloseForm(FrmSingleGapReportForces1 );
            CloseForm(FrmSinglePlateReportStresses1);
            CloseForm(FrmSingleNodeReport1 );
            CloseForm(frmTwoNodesDistance);
            CloseForm(frmUnbalanceForce);
            CloseForm(frmSelectNodesByNames);
            CloseForm(frmSelectMembersByNames);
            CloseForm(frmGroundMotionSelection1);
            CloseForm(frmTimeRecords1);

            CloseForm(frmDxGenericMemberCC);
            CloseForm(frmDxGenericMemberASCE10);
            CloseForm(frmDxJointOverride);
            CloseForm(frmSelectJointOverride);
            CloseForm(frmSelectMemberOverride);
        }

        /// <summary>
        /// Closes the main-frame data forms except thisForm. The add dialogues held by FrmCatalogs2
        /// are handled differently: each one is closed only when ActiveDialogueID differs from that
        /// class's DialogueID.
        /// </summary>
        private void CloseMainFrameFormsExcept(Form thisForm)
        {
            //DxDraw
            CloseMainFrameForm(FrmDbGenericMember2, thisForm);
            CloseMainFrameForm(FrmDxASCE10, thisForm);
            CloseMainFrameForm(FrmDbNode2, thisForm);
            CloseMainFrameForm(FrmDbNodalForce2, thisForm);

            CloseMainFrameForm(FrmASCE10I2, thisForm);
            CloseMainFrameForm(frmASCE10I1, thisForm);

            // Each add dialogue but the active one is closed.
            if (ActiveDialogueID != DB.Forms.FrmNodesDistanceDGV.DialogueID)
            {
                CloseMainFrameForm(FrmNodesDistanceDGV1, thisForm);
            }
            if (ActiveDialogueID != FrmAddMemberDGV.DialogueID)
            {
                CloseMainFrameForm(FrmCatalogs2.FrmAddMemberDGV1, thisForm);
            }
            if (ActiveDialogueID != FrmAddCatenaryDGV.DialogueID)
            {
                CloseMainFrameForm(FrmCatalogs2.FrmAddCatenaryDGV1, thisForm);
            }
            if (ActiveDialogueID != FrmAddNodalForceDGV.DialogueID)
            {
                CloseMainFrameForm(FrmCatalogs2.FrmAddNodalForceDGV1, thisForm);
            }
            if (ActiveDialogueID != FrmAssignEndConnection.DialogueID)
            {
                CloseMainFrameForm(FrmCatalogs2.FrmAssignEndConnection1, thisForm);
            }
        }

        /// <summary>
        /// Passing null spares no form by reference. The active-dialogue checks inside still keep
        /// the active add dialogue open.
        /// </summary>
        private void CloseMainFrameForms()
        {
            CloseMainFrameFormsExcept(null);
        }

        /// <summary>
        /// Asks each listed data-grid form to close its children while the forms themselves stay
        /// open.
        /// </summary>
        private void CloseMainFrameFormsChildren()
        {
            CloseMainFrameFormChildren(FrmDbGenericMember2);
            CloseMainFrameFormChildren(FrmDxASCE10);
            CloseMainFrameFormChildren(FrmDbNode2);
            CloseMainFrameFormChildren(FrmDbNodalForce2);
            CloseMainFrameFormChildren(FrmASCE10I2);
        }

        /// <summary>
        /// Runs its steps only after a successful close. It rebuilds the recent-projects menu,
        /// stops the 3D view if one exists, and clears the drawing. A failed save leaves the screen
        /// unchanged.
        /// </summary>
        private void mniCloseProject_Click(object sender, EventArgs e)
        {
            if (CloseProject(false))
            {
                AddRecentProjectsMenu();
                if (DbScreen.DxDraw1 != null)
                {
                    DbScreen.DxDraw1.Stop();
                }
                DbScreen.DrawClear();
            }

        }

        /// <summary>
        /// The browser starts at the stored PROJECT_LOCATION. If that is absent, it starts at the
        /// first recent project. If both are absent, lastProject stays null and
        /// FileUtil.GetValidFolder receives null.
        /// </summary>
        private void mniOpenProject_Click(object sender, EventArgs e)
        {
            var lastProject = GS.GetString(CapPropList.PROJECT_LOCATION);
            if (lastProject == null)
            {
                var recent = ProjectUtil.GetRecentProjects();
                if (recent.Count > 0)
                {
                    lastProject = (string)recent[0];
                }
            }

            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "Select a CapView Model Folder";

            // Example: the user picks an invalid folder and answers Yes. The loop shows the
            // browser again, still starting at lastProject, because lastProject changes only when
            // a valid folder is chosen. Cancel or No ends the loop without opening anything.
            while (true)
            {
                dialog.SelectedPath = FileUtil.GetValidFolder(lastProject);
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    break;
                }
                var mdlFolder = dialog.SelectedPath;
                if (FrmOpenProjectModel.CanOpenProject(mdlFolder, false))
                {
                    lastProject = mdlFolder;
                    OpenProject(lastProject);
                    break;
                }
                else
                {
                    if (DialogResult.Yes.Equals(MessageUtil.Confirmation(mdlFolder + @" is not a valid CAP model folder. Do you want to select again?")))
                    {
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Enables or disables the model, load, analysis, result, tool, save and close menu entries
        /// as one switch, with true enabling them. The open-project entry is not in this list.
        /// </summary>
        void SetAttributesForNoLicense(bool isLicensed)
        {
            mniModel.Enabled = isLicensed;
            mniLoads.Enabled = isLicensed;
            mniAnalysis.Enabled = isLicensed;
            mniResults.Enabled = isLicensed;
            mniTools.Enabled = isLicensed;
            mniSaveProject.Enabled = isLicensed;
            mniSaveAs.Enabled = isLicensed;
            mniCloseProject.Enabled = isLicensed;
            mnitSaveExit.Enabled = isLicensed;

            mniImportFile.Enabled = isLicensed;
            mniImportFrom.Enabled = isLicensed;
            mniModelAdd.Enabled = isLicensed;
            mniDeleteSelected.Enabled = isLicensed;
            mniChangeSelected.Enabled = isLicensed;
            mniNodalLoadAdd.Enabled = isLicensed;
            mniLoadForceDelete.Enabled = isLicensed;
            mniLoadGeneration.Enabled = isLicensed;
            mniMemLoadAdd.Enabled = isLicensed;
            mniNodalDispAdd.Enabled = isLicensed;
            mniSeaStarRun.Enabled = isLicensed;
            mniAnalysisInGroup.Enabled = isLicensed;
            mniFatigueAnalysis.Enabled = isLicensed;
            mniResultingForces.Enabled = isLicensed;
            mniPostSeaStar.Enabled = isLicensed;
            mniMultipleRuns.Enabled = isLicensed;
        }

        /// <summary>
        /// Returns false when the user declines to open while unlicensed, when
        /// DbHasName.CheckAutoBackup rejects the folder, or when UpdateSchemaAndOpenModel fails. An
        /// unlicensed open is allowed after confirmation, and its menus are then disabled near the
        /// end.
        /// </summary>
        private bool OpenProject(string projectLocation)
        {
            bool isLicensed = LicHolderIsValid();
            if (!isLicensed)
            {
                DialogResult result = MessageUtil.Confirmation(@"Project cannot be saved unless the program is registered or a valid security key is used.
Do you still want to open this project?");
                if (!DialogResult.Yes.Equals(result))
                {
                    return false;
                }
            }
            if (!DbHasName.CheckAutoBackup(projectLocation))
            {
                return false;
            }

            DbScreen.ClearUndoLists(false);    //need to be before clear

            this.Text = LoadCaseUtil.GetProjectDisplayName(projectLocation);
            // The location is cached and CapViewProj.cfg in the project folder is loaded before
            // UpdateSchemaAndOpenModel runs. USER_LEVEL is then removed from the loaded project
            // properties.
            GS.Cache.Put(CapPropList.PROJECT_LOCATION, projectLocation);
            GS.ProjProp.Initialization(projectLocation + @"\CapViewProj.cfg");
            GS.ProjProp.Remove(CapPropList.USER_LEVEL);
            if (!UpdateSchemaAndOpenModel(false, true, isLicensed))
            {
                return false;
            }

            DbScreen.DisplayExcluded.ReadNextTime = true;

            // The 3D view is hosted in mainFrame when it exists, and otherwise in this form.
            Form whereToDisplay3D = this;
            if (mainFrame != null)
            {
                whereToDisplay3D = mainFrame;
            }
            DbScreen.NewDxDraw1Created(projectLocation, whereToDisplay3D);
            // Missing flags default to 0 and so read as off. This matches the 1/0 values
            // SaveProject writes.
            DbScreen.DxDraw1.IsDrawLoad = (GS.GetInt(CapPropList.SHOW3D_LOAD, 0) == 1);
            DbScreen.DxDraw1.IsDrawNode = (GS.GetInt(CapPropList.SHOW3D_NODE, 0) == 1);
            DrNode.ClearEndFigures();

            DbScreen.NewDraw();

            mniShowNodesNoOff.Checked = DbScreen.DxDraw1.IsDrawNode;
            mniShowLoadOnOff.Checked = DbScreen.DxDraw1.IsDrawLoad;

            // Adds the folder to the recent-projects list. It also writes a CapView.path file into
            // the project folder containing the quoted program path.
            GS.UserProp.Append0(CapPropList.RECENT_PROJECTS, projectLocation);
            FileUtil.WriteAlways(FileUtil.GetFullName(projectLocation, "CapView.path"), null, null, "\"" + ProgramUtil.ProgramPath + "\"");
            // The list viewer and plot dialogs start browsing in the project folder. The menu
            // parameters default to its capTemp subfolder.
            FrmListViewer.InitialDirectory = projectLocation;
            FrmShowPlots.InitialDirectory = projectLocation;
            FrmMenuParameters.SetDefaultInitLocation(projectLocation + @"\capTemp");
            LoadCaseUtil.SetFeProgramId();
            DisplayDefaults(false);
            SelectLoadCase(false);
            SetAttributesForNoLicense(isLicensed);
            DbScreen.DxDraw1.pVP.Set(DbScreen.DxDraw1.VP);

            // Each Project can have different Inputs changes default units
            CatalogsResetCmbType(FrmCatalogs2.Get_Display_Default_Values());

            return true;
        }

        /// <summary>
        /// Reuses the existing Catalogs2 unless the field is null or disposed, or restart is true.
        /// A restart closes the old instance before creating a new one. Either way the catalog is
        /// shown.
        /// </summary>
        private void OpenCatalogs2(bool restart)
        {
            if (FrmCatalogs2 == null || FrmCatalogs2.IsDisposed)
            {
                FrmCatalogs2 = new Catalogs2(this);
            }
            else if (restart)
            {
                FrmCatalogs2.Close();
                FrmCatalogs2 = new Catalogs2(this);
            }

            FrmCatalogs2.ShowAt(0, this );
        }

        /// <summary>
        /// Creates a new Catalogs2 on every call and replaces the FrmCatalogs2 reference with it.
        /// The new instance is given the additional-catalog title before it is shown.
        /// </summary>
        private void OpenAdditionalCatalogs(bool restart)
        {
            FrmCatalogs2 = new Catalogs2(this);
            FrmCatalogs2.Text = "Additional Catalog Menu";
            FrmCatalogs2.ShowAt(0,this );
        }

        /// <summary>
        /// Falls back to the screen name "Default" when none is stored. After the screen entity is
        /// populated, it sets the perspective view and the selection sensitivity.
        /// </summary>
        private void PopulateScreenEntity()
        {
            string scrName=GS.GetString(CapPropList.SCREEN_NAME);
            if (scrName == null)
            {
                scrName = "Default";
            }
            DbScreen.PopulateScreenEntity(scrName);
            SetPersepctiveView();
            DbScreen.SetSelectSensitivity();
        }

        /// <summary>
        /// Recent-project items use the folder path as their menu text. Senders that are not
        /// MenuItem are ignored.
        /// </summary>
        private void mniRecents_Click(object sender, EventArgs e)
        {
            if (sender is MenuItem)
            {
                OpenProjectAndCheck(((MenuItem)sender).Text);
            }
        }

        /// <summary>
        /// A folder that does not exist produces an error message and nothing is opened. Once
        /// CanOpenProject passes, the folder is appended to the recent list whatever OpenProject
        /// returns.
        /// </summary>
        private void OpenProjectAndCheck(string projectFolder)
        {
            if (!System.IO.Directory.Exists(projectFolder))
            {
                MessageBox.Show(@"Folder, " + projectFolder + @", does not exist.", "Data Error");
                return;
            }

            if (FrmOpenProjectModel.CanOpenProject(projectFolder, true))
            {
                OpenProject(projectFolder);
                GS.UserProp.Append0(CapPropList.RECENT_PROJECTS, projectFolder);
                return;
            }
        }

        private void mniRecent_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The load-case data is redrawn after the modal water dialog closes.
        /// </summary>
        private void mniDataWater_Click(object sender, EventArgs e)
        {
            new DB.Forms.FrmDataWater().ShowDialogAt(MainParent);
            UpdateFromLoadCaseDataDraw();
        }

        private void mniAboutCAP_Click(object sender, EventArgs e)
        {
            new FrmAboutCAP().ShowDialog(MainParent);
        }

        private void mniTechnical_Click(object sender, EventArgs e)
        {
            new FrmTechnicalSupport().ShowDialog(MainParent);
        }

        private void mniHelpSeaStarInput_Click(object sender, EventArgs e)
        {
            new FrmToBeImplemented(MainParent).ShowDialog(MainParent);
        }

        private void mniHelpCapView_Click(object sender, EventArgs e)
        {
            ProjectUtil.CapHelp(null);
        }

        private void mniTranslation_Click(object sender, EventArgs e)
        {

        }

        private void mniToolbox_Click(object sender, EventArgs e)
        {
        }

        private void mniDeleteProject_Click(object sender, EventArgs e)
        {
            new FrmDeleteProject().ShowDialog(MainParent);
        }

        private void mniGenerationPlatform_Click(object sender, EventArgs e)
        {
            new FrmGenerationPlatform().ShowDialog(MainParent);
        }

        /// <summary>
        /// Keeps a single add-node dialogue. A new one is created and shown when the field is null
        /// or disposed; otherwise the existing one is reshown.
        /// </summary>
        private void mniAddNode_Click(object sender, EventArgs e)
        {
            if (frmAddNode1 == null || frmAddNode1.IsDisposed)
            {
                frmAddNode1 = new FrmAddNode(MainParent);
                frmAddNode1.ShowAt(MainParent);
            }
            else
            {
                frmAddNode1.Reshow();
            }
        }

        /// <summary>
        /// AddActionStarts and AddActionFinishes come from IAddAction. Starting disables the add
        /// menus; finishing enables them again and clears frmAdd so a later add dialogue can
        /// replace it.
        /// </summary>
        public void AddActionFinishes()
        {
            SetAddActionAttributes(true);
            frmAdd = null;
        }

        public void AddActionStarts()
        {
            SetAddActionAttributes(false);
        }

        /// <summary>
        /// Type 0 refreshes the title and the load-case and post-analysis menus. Types 1, 2 and 3
        /// refresh the rainflow, spectrum and code-check menus respectively. Any other value does
        /// nothing, and a disposed form is ignored.
        /// </summary>
        public void RefreshAction(int type)
        {
            if (this.IsDisposed)
                return;

            if (type == 0)
            {
                this.Text = LoadCaseUtil.GetProjectDisplayName();
                SetLoadCaseAttributes();
                SetPostSeaStarAnalysisAttributes();
            }
            else if (type == 1)
            {
                SetFatigueRainflowAttributes();
            }
            else if (type == 2)
            {
                SetFatigueSpectrumAttributes();
            }
            else if (type == 3)
            {
                SetCodeCheckAttributes();
            }
        }

        /// <summary>
        /// Three of these items are also toggled by SetAttributesForNoLicense, so whichever of the
        /// two methods runs last decides their state.
        /// </summary>
        public void SetAddActionAttributes(bool bFlag)
        {
            mniModelAdd.Enabled = bFlag;
            mniNodalLoadAdd.Enabled = bFlag;
            mniNodalDispAdd.Enabled = bFlag;
            mniGenerationCatenary.Enabled = bFlag;
        }

        private void mniProjectNote_Click(object sender, EventArgs e)
        {
            // Notes.dat in the project folder is created empty if it is missing, then opened for
            // editing.
            string fileName = ProjectUtil.GetFullName("Notes.dat");
            FileUtil.CreateEmptyFileIfNotExist(fileName);
            ProjectUtil.EditFile(fileName);
        }

        private void mniRotationXp_Click(object sender, EventArgs e)
        {
            // Each rotation and translation handler passes the current GetSpecialKeyCode value and
            // the 3D view to the matching DbScreen draw call.
            DbScreen.DrawRotateXP(GetSpecialKeyCode(), DbScreen.DxDraw1);
        }

        private void mniRotationXn_Click(object sender, EventArgs e)
        {
            DbScreen.DrawRotateXN(GetSpecialKeyCode(), DbScreen.DxDraw1);
        }

        private void mniRotationYp_Click(object sender, EventArgs e)
        {
            DbScreen.DrawRotateYP(GetSpecialKeyCode(), DbScreen.DxDraw1);
        }

        private void mniRotationYn_Click(object sender, EventArgs e)
        {
            // When NewGraphicOption is true, the view's SE is rotated about Y by the negated
            // increment in radians for the key code and then redrawn. Otherwise the same
            // DrawRotateYN path as the other axes is used.
            if (DbScreen.NewGraphicOption())
            {
                DbScreen.DxDraw1.VP.SE.RotateIncrementRy(-DbScreen.DxDraw1.VP.SE.GetRotationIncrementInRad(GetSpecialKeyCode()));
                DbScreen.Draw(DbScreen.DxDraw1);
            }
            else
            {
                DbScreen.DrawRotateYN(GetSpecialKeyCode(), DbScreen.DxDraw1);
            }
        }

        /// <summary>
        /// Applies the DirectX matrix to the view's SE and then redraws the 3D view.
        /// </summary>
        private void RotateViewx(Microsoft.DirectX.Matrix matrix)
        {
            DbScreen.DxDraw1.VP.SE.TranslateDirectXMatrix(matrix, true);
            DbScreen.Draw(DbScreen.DxDraw1);
        }

        private void mniRotationZp_Click(object sender, EventArgs e)
        {
            DbScreen.DrawRotateZP(GetSpecialKeyCode(), DbScreen.DxDraw1);
        }

        private void mniRotationZn_Click(object sender, EventArgs e)
        {
            DbScreen.DrawRotateZN(GetSpecialKeyCode(), DbScreen.DxDraw1);
        }

        private void mniTranslationRight_Click(object sender, EventArgs e)
        {
            DbScreen.DrawRight(GetSpecialKeyCode(), DbScreen.DxDraw1);
        }

        private void mniTranslationLeft_Click(object sender, EventArgs e)
        {
            DbScreen.DrawLeft(GetSpecialKeyCode(), DbScreen.DxDraw1);
        }

        private void mniTranslationUp_Click(object sender, EventArgs e)
        {
            DbScreen.DrawUp(GetSpecialKeyCode(), DbScreen.DxDraw1);
        }

        private void mniTranslationDown_Click(object sender, EventArgs e)
        {
            DbScreen.DrawDown(GetSpecialKeyCode(), DbScreen.DxDraw1);
        }

        private void mniAddMember_Click(object sender, EventArgs e)
        {
            // FrmAdd.CanThisMenuOpen decides whether a new add dialogue may start. The new one is
            // stored in frmAdd, which AddActionFinishes later clears.
            if (FrmAdd.CanThisMenuOpen())
            {
                frmAdd = new FrmAddMember(this);
                frmAdd.ShowAt(MainParent);
            }
        }

        private void mniGenerationCatenary_Click(object sender, EventArgs e)
        {
            if (FrmAdd.CanThisMenuOpen())
            {
                frmAdd = new FrmAddCatenary(this);
                frmAdd.ShowAt(MainParent);
            }
        }

        private void mniImportFile_Click(object sender, EventArgs e)
        {
            // The import dialogue is shown modeless and without an owner form.
            new DB.Forms.FrmImportComponent().Show();
        }

        private void mniDamping_Click(object sender, EventArgs e)
        {
            // Keeps a single damping dialogue. A new one is created when the field is null or
            // disposed; otherwise the existing one is reshown.
            if (frmParametersDamping == null || frmParametersDamping.IsDisposed)
            {
                frmParametersDamping = new FrmParametersDamping();
                frmParametersDamping.Show(MainParent);
            }
            else
            {
                frmParametersDamping.Reshow();
            }
        }

        private void mniParamAnalysis_Click(object sender, EventArgs e)
        {
            new FrmParamAnalysisDefault().ShowDialogAt(MainParent);
        }

        private void mniDataSoil_Click(object sender, EventArgs e)
        {
            new DB.Forms.FrmSoilProfiles().ShowDialogAt(MainParent);
        }

        private void mniParamCodeCheck_Click(object sender, EventArgs e)
        {
            new FrmParamCodeCheck().ShowDialogAt(MainParent);
        }

        private void mniSelectNodes_Click(object sender, EventArgs e)
        {
            // Keeps a single node-selection dialogue. A new one is created and shown when the
            // field is null or disposed; otherwise the existing one is reshown.
            if (frmSelectNode1 == null || frmSelectNode1.IsDisposed)
            {
                frmSelectNode1 = new FrmSelectNode1(MainParent);
                frmSelectNode1.ShowAt(MainParent);
            }
            else
            {
                frmSelectNode1.Reshow();
            }
        }

        #endregion Project Operation
    }
}
