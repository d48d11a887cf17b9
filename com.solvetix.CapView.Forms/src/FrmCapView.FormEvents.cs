/*
 * Menu click handlers for the main form that send each command to a report, a tool window, a
 * selection call, a database edit or the registration flow. Many tool windows are kept in fields
 * of this form and reused. A handler builds a new window only when its field is null or disposed,
 * and otherwise calls Reshow, so a command brings back the open window instead of opening a second
 * one. Reports and one-off dialogs are built fresh on each click, often behind a guard such as
 * HasSelectedMembers or HasValidLoadCaseData. Deletions are recorded through DbScreen.UndoProj,
 * and registration runs through Register, whose 1, 0 or -1 result the callers check.
 */
using System;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

using com.solvetix.CapView.Import;

using com.solvetix.CapView.Report;

using com.solvetix.CapView.Results;
using com.solvetix.CapView.Results.Forms;

using com.solvetix.CapView.Select;
using com.solvetix.CapView.Util;

using com.solvetix.UtilG;
using com.solvetix.LicenseControl;

namespace com.solvetix.CapView.Forms
{
    public partial class FrmCapView : Form, IAddAction, IRefresh
    {
        /// <summary>
        /// Each click builds a new report object. Axial forces and moments come from the same
        /// report class and differ only in the method called.
        /// </summary>
        void mniRptMemberInitilAxial_Click(object sender, EventArgs e) { new RptMembersInitialForces().ShowAxialForces(MainParent); }
        void mniRptMemberInitialMoments_Click(object sender, EventArgs e) { new RptMembersInitialForces().ShowMoments(MainParent); }
        /// <summary>
        /// Both handlers pass straight to DbScreen selection calls with no guard, so they run even
        /// when nothing is selected.
        /// </summary>
        void mniUnhideNodes_Click(object sender, EventArgs e) { DbScreen.SelectNodesLinkedToSelected(); }
        void mniUnhideMembers_Click(object sender, EventArgs e) { DbScreen.SelectAllObjectsLinkedToSelectedNodes(); }

        void mniResultMass_Click(object sender, EventArgs e) 
        {
            new Results.Forms.FrmSummaryMass().Show();
        }

        void mniSESASFiles_Click(object sender, EventArgs e)
        {
            new FrmImportSESAS().Show();
        }

        /// <summary>
        /// This single-instance pattern is used throughout the file. Closing a modeless WinForms
        /// form disposes it while the field still holds the reference, so IsDisposed is checked as
        /// well as null. A live form is brought back with Reshow instead of being opened a second
        /// time.
        /// </summary>
        void mniSelectNameNodes_Click(object sender, EventArgs e) 
        {
            if (frmSelectNodesByNames == null || frmSelectNodesByNames.IsDisposed)
            {
                frmSelectNodesByNames = new DB.Forms.FrmSelectNodesByNames();
                frmSelectNodesByNames.ShowAt(MainParent);
            }
            else
                frmSelectNodesByNames.Reshow();
        }


        void mniLSElevationUp_Click(object sender, EventArgs e) 
        { 
            // Opens only when results exist: at least one load step, or a positive total from
            // GetWaveForceTotalNS. For example, a max step of 0 and a total of 0 show the
            // information message and leave any cached window untouched.
            if(LoadCaseUtil.GetMaxLoadStep() > 0 || ToSeaStar.GetWaveForceTotalNS() > 0)
            {
                if(frmElevationForce == null || frmElevationForce.IsDisposed)
                {
                    frmElevationForce = new FrmElevationForce(MainParent);
                    frmElevationForce.ShowAt(MainParent);
                }
                else
                    frmElevationForce.Reshow();
            }
            else
                MessageBox.Show("No analysis data are available for processing. Perform SeaStar analysis before executing this option", "Information");
        }

        void mniCreateMaxWaveLoad_Click(object sender, EventArgs e) 
        { 
            if (frmCreatePushoverLoad == null || frmCreatePushoverLoad.IsDisposed)
            {
                frmCreatePushoverLoad = new Results.Forms.FrmCreatePushoverLoad();
                frmCreatePushoverLoad.ShowAt(MainParent);
            }
            else
                frmCreatePushoverLoad.Reshow();
        }
        void mniCreateWaveKinematics_Click(object sender, EventArgs e) 
        { 
            if (frmCreateWaveKinematicLoad == null || frmCreateWaveKinematicLoad.IsDisposed)
            {
                frmCreateWaveKinematicLoad = new Results.Forms.FrmCreateWaveKinematicLoad(MainParent);
                frmCreateWaveKinematicLoad.ShowAt(MainParent);
            }
            else
                frmCreateWaveKinematicLoad.Reshow();
        }
        void mniCreateMassInertiaLoad_Click(object sender, EventArgs e) 
        { 
            // The load-case check runs before the cache test, so an already open window is not
            // reshown when the check fails.
            if (HasValidLoadCaseData())
            {
                if (frmCreateMassInertiaLoad == null || frmCreateMassInertiaLoad.IsDisposed)
                {
                    frmCreateMassInertiaLoad = new Results.Forms.FrmCreateMassInertiaLoad(MainParent);
                    frmCreateMassInertiaLoad.ShowAt(MainParent);
                }
                else
                    frmCreateMassInertiaLoad.Reshow();
            }
        }

        void mniModel_Click(object sender, EventArgs e)
        {}

        /// <summary>
        /// Report handlers build a new report on every click and open it only when
        /// HasSelectedMembers returns true. The report object is not kept in a field.
        /// </summary>
        void mniRptCcUnbraced_Click(object sender, EventArgs e) 
        {
            if (HasSelectedMembers())
            {
                new RptMembersCcUnbracedLength().ShowAt(MainParent);
            }
        }
        void mniRptCcK_Click(object sender, EventArgs e) 
        {
            if (HasSelectedMembers())
            {
                new RptMembersCcKValues().ShowAt(MainParent);
            }
        }
        void mniRptCcCm_Click(object sender, EventArgs e) 
        {
            if (HasSelectedMembers())
            {
                new RptMembersCcCm().ShowAt(MainParent);
            }
        }
        void mniDelMemGroup_Click(object sender, EventArgs e) 
        { 
            // Passes true to DeleteEmptyGroups. No selection or undo guard is applied before the
            // call.
            DbStatic.Group.DeleteEmptyGroups(true);
        }
        void mniDelAisc_Click(object sender, EventArgs e) 
        {
            // Unused sections are collected and deleted only when UndoProj.ClearAll(2) returns
            // true. When it returns false, nothing is touched.
            if (DbScreen.UndoProj.ClearAll(2))
            {
                // Every section used by generic members is gathered first, so that DeleteNotInList
                // removes only the entries absent from this list.
                System.Collections.SortedList aiscsused = DbGenericMember.GetAllAiscCSectionsUsed();
                DbScreen.AiscProject.DeleteNotInList(aiscsused, true);
            }
        }
        void mniRptGroup_Click(object sender, EventArgs e) 
        {
            if (HasSelectedMembers())
            {
                new RptGroup().ShowAt(MainParent);
            }
        }
        void mniUnbracedRatio_Click(object sender, EventArgs e) 
        {
            if (HasSelectedMembers())
            {
                new RptMembersUnbracedLengthRatio().ShowAt(MainParent);
            }
        }
        void mniUpdateUnbraced_Click(object sender, EventArgs e) 
        {
            if (HasSelectedMembers())
            {
                // Shown with Show() and no owner, unlike the windows opened through
                // ShowAt(MainParent).
                new FrmComputeMemberUnbracedLength().Show();
            }
        }
        void mniSelectNameMembers_Click(object sender, EventArgs e) 
        {
            if (frmSelectMembersByNames == null || frmSelectMembersByNames.IsDisposed)
            {
                frmSelectMembersByNames = new DB.Forms.FrmSelectMembersByNames();
                frmSelectMembersByNames.ShowAt(MainParent);
            }
            else
                frmSelectMembersByNames.Reshow();
        }
        void mniCableElement_Click(object sender, EventArgs e) { ShowFrmDbCableElem(null); }

        /// <summary>
        /// The menu handler passes a null name. A new form receives the name in its constructor and
        /// an open one receives it through ReShow, so the same window is retargeted rather than
        /// duplicated.
        /// </summary>
        void ShowFrmDbCableElem(string name)
        {
            if (FrmDbCableElem1 == null || FrmDbCableElem1.IsDisposed)
            {
                FrmDbCableElem1 = new DB.Forms.FrmDbCableElem(name);
                FrmDbCableElem1.Show(MainParent);
            }
            else
                FrmDbCableElem1.ReShow(name);
        }

        void mniShowCable_Click(object sender, EventArgs e) 
        { 
            // The title carries the count. For example, three selected cables give "Selected Cable
            // Elements (3)".
            new MessageTextBox(DbScreen.CableElem.GetSelectedListName(),
                "Selected Cable Elements (" + DbScreen.CableElem.CountSelectedList() + ")");
        }
        void mniClearCable_Click(object sender, EventArgs e) { DbScreen.ClearSelectedCableList(); }
        void mniDeleteCable_Click(object sender, EventArgs e) 
        { 
            if (HasSelectedCables())
            {
                // Keep these three calls in this order. The labelled undo entry is started before
                // DeleteSelectedCableElem runs and committed with AddToUndoList afterwards, so the
                // deletion falls between the start and the commit of that entry.
                DbScreen.UndoProj.InitializeCurrentList("Delete Selected Cable Elements");
                DbScreen.DeleteSelectedCableElem();
                DbScreen.UndoProj.AddToUndoList();
            }
        }
        void mniCableDouble_Click(object sender, EventArgs e) { new DB.Forms.FrmDbCableFDTable().ShowAt(MainParent); }
        void mniSelectCable_Click(object sender, EventArgs e) 
        {
            if (frmSelectCable == null || frmSelectCable.IsDisposed)
            {
                frmSelectCable = new Select.FrmSelectCable(MainParent);
                frmSelectCable.ShowAt(MainParent);
            }
            else
                frmSelectCable.Reshow();
        }
        void mniRptCableElem_Click(object sender, EventArgs e) { new RptCableGeneral().ShowAt(MainParent); }
        void mniAddCable_Click(object sender, EventArgs e) 
        { 
            // frmAdd is one field shared by every add form. It is overwritten only when
            // FrmAdd.CanThisMenuOpen allows, and this form is passed in as the IAddAction host.
            if (FrmAdd.CanThisMenuOpen())
            {
                frmAdd = new FrmAddCable(this);
                frmAdd.ShowAt(MainParent); 
            }
        }

        void mniRstGapForce_Click(object sender, EventArgs e) 
        { 
            // The gap and cable force windows follow the cached pattern, but only after
            // HasValidLoadCaseData returns true.
            if(HasValidLoadCaseData())
            {
                if(frmGapForces == null || frmGapForces.IsDisposed)
                {
                    frmGapForces = new FrmGapForces(MainParent);
                    frmGapForces.ShowAt(MainParent);
                }
                else
                    frmGapForces.Reshow();
            }
        }
        void mniRstCableAxialForce_Click(object sender, EventArgs e) 
        { 
            if(HasValidLoadCaseData())
            {
                if(frmCableForces == null || frmCableForces.IsDisposed)
                {
                    frmCableForces = new FrmCableForces(MainParent);
                    frmCableForces.ShowAt(MainParent);
                }
                else
                    frmCableForces.Reshow();
            }
        }
        void mniSelectQuad_Click(object sender, EventArgs e) 
        {
            if (frmSelectPlate == null || frmSelectPlate.IsDisposed)
            {
                frmSelectPlate = new Select.FrmSelectPlate(MainParent);
                frmSelectPlate.ShowAt(MainParent);
            }
            else
                frmSelectPlate.Reshow();
        }
        void mniRptQuadGeneral_Click(object sender, EventArgs e) 
        { 
            if (HasSelectedQuads())
            {
                new Report.RptQuadGeneral().ShowAt(MainParent);
            }
        }
        void mniLSPlateForce_Click(object sender, EventArgs e) 
        { 
            // Plate force and plate stress windows are cached the same way behind the load-case
            // check. A failed check leaves an open window as it is.
            if(HasValidLoadCaseData())
            {
                if (frmPlateForce == null || frmPlateForce.IsDisposed)
                {
                    frmPlateForce = new FrmPlateForce(MainParent);
                    frmPlateForce.ShowAt(MainParent);
                }
                else
                    frmPlateForce.Reshow();
            }
        }
        void mniLSPlateStress_Click(object sender, EventArgs e) 
        { 
            if(HasValidLoadCaseData())
            {
                if (frmPlateStress == null || frmPlateStress.IsDisposed)
                {
                    frmPlateStress = new FrmPlateStress(MainParent);
                    frmPlateStress.ShowAt(MainParent);
                }
                else
                    frmPlateStress.Reshow();
            }
        }
        void mniSLLinkedtoSN_Click(object sender, EventArgs e) { DbScreen.SelectLoadsLinkedToSelected(); }
        void mniRptMemberLocal_Click(object sender, EventArgs e) 
        {
            if(HasSelectedMembers())
            {
                new RptMembersLocalParameters().ShowAt(MainParent);
            }
        }
        void mniRstRptMemberForce_Click(object sender, EventArgs e) 
        { 
            if(HasValidLoadCaseData())
            {
                if (frmRptMemberForces == null || frmRptMemberForces.IsDisposed)
                {
                    frmRptMemberForces = new FrmRptMemberForces(MainParent);
                    frmRptMemberForces.ShowAt(MainParent);
                }
                else
                    frmRptMemberForces.Reshow();
            }
        }

        void mniRemoveBlankLines_Click(object sender, EventArgs e) 
        {
        }

        void mniShowGroups_Click(object sender, EventArgs e) 
        { 
            // The group names are joined with ", " and the title shows the count. For example,
            // groups A and B give "A, B" under "Selected Groups (2)".
            System.Collections.ArrayList list = DbScreen.GenericMember.GetNameListOfGroupsWithSelectedMembers();
            new MessageTextBox(StringUtil.GetNameListString(list, ", "), "Selected Groups (" + list.Count + ")");
        }

        void mniEditAnalysisOptions_Click(object sender, EventArgs e) 
        {
            // Returns silently when the load-case folder check fails, before any macro object is
            // built.
            string listFileFullName = LoadCaseUtil.GetLoadCaseFullName();
            if(!LoadCaseUtil.doesLoadCaseFolderExist(listFileFullName))
                return;

            DfEditMacro macro = new DfEditMacro();
            // Both the read and the modal dialog sit inside the try. An exception from either is
            // caught and reported with its message instead of escaping the click handler.
            try
            {
                macro.Read(listFileFullName);
                // The edit dialog receives the macro read just above, with false as its second
                // argument.
                FrmEditMacroOptions frmEditTable = new FrmEditMacroOptions(macro, false);
                frmEditTable.ShowDialog(MainParent);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Continue even after it failed to read Macro data:" + ex.Message, "Error");
            }
        }

        /// <summary>
        /// Draws a single frame at DbScreen.CurrentTime only when the rendering window is not
        /// visible. Nothing is drawn while it is visible.
        /// </summary>
        void IRender()
        {
            IRendering rendering = GetRendering();
            if (!rendering.IsVisible())
                rendering.RenderingOnce(-1, DbScreen.CurrentTime);
        }

        void mniSelectMembersBasic_Click(object sender, EventArgs e) 
        {
            if (frmSelectMember1 == null || frmSelectMember1.IsDisposed)
            {
                frmSelectMember1 = new Select.FrmSelectMember1(MainParent);
                frmSelectMember1.ShowAt(MainParent);
            }
            else
                frmSelectMember1.Reshow();
        }
        void mniSelectMembersCodeCheck_Click(object sender, EventArgs e) 
        {
            if (frmSelectMemberCodeCheck == null || frmSelectMemberCodeCheck.IsDisposed)
            {
                frmSelectMemberCodeCheck = new Select.FrmSelectMemberCodeCheck(MainParent);
                frmSelectMemberCodeCheck.ShowAt(MainParent);
            }
            else
                frmSelectMemberCodeCheck.Reshow();
        }        
        void mniSelectMembersMaterial_Click(object sender, EventArgs e) 
        {
            if (frmSelectMaterial == null || frmSelectMaterial.IsDisposed)
            {
                frmSelectMaterial = new Select.FrmSelectMaterial(MainParent);
                frmSelectMaterial.ShowAt(MainParent);
            }
            else
                frmSelectMaterial.Reshow();
        }

        void mniRegClient_Click(object sender, EventArgs e) 
        {
            RegisterUser();
        }

        /// <summary>
        /// Maps the registration dialog result to 0 when it is DialogResult.Yes, and to -1 for any
        /// other result.
        /// </summary>
        int LicenseRegister(LicenseHolders licHolder)
        {
            if(DialogResult.Yes.Equals(new FrmLicenseRegistration(licHolder).ShowDialog(MainParent)))
                return 0;

            return -1;
        }

        void RegisterUser()
        {
            // Any result other than 1 shows this message. That includes -1 from the early refusals
            // in Register, which have already shown their own message, so the user then sees two
            // message boxes.
            if(Register(ProgramUtil.UserSecurityDataFile, "User Registration") != 1)
                MessageBox.Show("Registration data are not valid.");
        }

        /// <summary>
        /// returns 1 if an attempt of registration attempted and done successfully.
        /// Returns 0 if an attempt of registration attempted and failed.
        /// Return -1 if an attempt of registration not even attempted.
        /// </summary>
        int Register(string securityDataFile, string title)
        {
            // First refusal: when IsFileLaterThanNow reports true for CapViewUser.cfg in the
            // application data folder, registration stops with -1 before any dialog appears.
            if(FileUtil.IsFileLaterThanNow(ProgramUtil.ApplicationDataFolder + "\\CapViewUser.cfg"))
            {
                MessageBox.Show("Cannot register this program. Please contact SOLVETIX, Inc. for more information.");
                return -1;
            }

            // Second refusal: a valid license control blocks local registration, again returning
            // -1 with no dialog shown.
            if(LicHolder.IsLicControlValid())
            {
                MessageBox.Show("Cannot register this program unless you restart the program after you wipe out your License ID from menu Options>License Management>Company License>Remove Company ID.");
                return -1;
            }

            if (DialogResult.Yes.Equals(new FrmTimeAlarmRegistration(securityDataFile, title).ShowDialog(MainParent)))
            {
                // SecurityDataFile is set before validation. It therefore keeps the new path even
                // when IsValidForLocalLicense fails and 0 is returned.
                LicHolder.SecurityDataFile = securityDataFile;
                if (LicHolder.IsValidForLocalLicense(securityDataFile, false))
                {
                    // Only on success is the assigned license id property cleared to null and the
                    // user properties saved, so the cleared value persists.
                    GS.UserProp.Put(CapPropList.ASSIGNED_LICENSE_ID, null);
                    DbStatic.SaveUserProperties();
                    return 1;
                }
            }
            // Reached when the dialog result is not Yes or when the local license check fails.
            return 0;
        }


        void mniRegServer_Click(object sender, EventArgs e) 
        {
            // Same flow as RegisterUser, but with the program security data file and its own
            // title.
            if(Register(ProgramUtil.ProgramSecurityDataFile, "Program Registration") != 1)
                MessageBox.Show("Registration data are not valid.");
        }


        void mniSacsStructure_Click(object sender, EventArgs e) 
        { 
            FrmImportSacsData frmImport = new FrmImportSacsData();
            DialogResult result = frmImport.ShowDialogAt(MainParent);
            DialogResult.OK.Equals(result);
        }
        void mniSacsPsi_Click(object sender, EventArgs e) 
        {
            FrmImportSacsPsi frmImport = new FrmImportSacsPsi();
            DialogResult result = frmImport.ShowDialogAt(MainParent);
            DialogResult.OK.Equals(result);
        }

        void mniSacsSpecial_Click(object sender, EventArgs e) 
        {
            // A null file name ends the command before anything is imported.
            string fileFullName = ProjectUtil.GetImportFileFullName();
            if(fileFullName == null)
                return;

            // The import runs through ProcessWithoutSave, and NewDraw then redraws the screen
            // after it.
            ImportSacsSpecial iu = new ImportSacsSpecial(fileFullName);
            iu.ProcessWithoutSave();
            DbScreen.NewDraw();
        }

        void mniLoadOnNodes_Click(object sender, EventArgs e) 
        { 
            // Both nodal-force commands run only when HasSelectedNodalForces returns true.
            if (HasSelectedNodalForces())
            {
                new RptNodalForcesToSelectedNodes().ShowAt(MainParent);
            }
        }
        void mniLoadinSacs_Click(object sender, EventArgs e) 
        { 
            if (HasSelectedNodalForces())
            {
                new RptNodalForces(0).WriteInSACSFormat();
            }
        }
        void mniViewAssign_Click(object sender, EventArgs e) { SaveScreenEntity(); }

        void SaveScreenEntity()
        {
            // When the screen-entity form is already open and the field holds a live form, that
            // form is reshown and no new entity is made. Otherwise the code falls through and
            // builds a fresh one.
            if(FrmDbScreenEntity.IsOpened)
            {
                if(FrmDbScreenEntity1 != null && !FrmDbScreenEntity1.IsDisposed)
                {
                    FrmDbScreenEntity1.Reshow();
                    return;
                }
            }

            // A new entity is built from the current viewport's SE and always named "temporary".
            // It is handed to DeleteAndAdd, and the form then opens it by that same name.
            DrScreenEntity d1 = new DrScreenEntity(DbScreen.DxDraw1.VP.SE);
            d1.Name = "temporary";
            DbScreen.DbScrnEntnty1.DeleteAndAdd(d1);
            FrmDbScreenEntity1 = new FrmDbScreenEntity(d1.Name);
            FrmDbScreenEntity1.ShowAt(MainParent);
        }

        void mniCreateViewCurrent_Click(object sender, EventArgs e) 
        { 
            DbScreenEntity.SaveCurrentScreenView();
        }
        void mniCreateViewMembers_Click(object sender, EventArgs e) 
        { 
            // These two view windows are cached like the others but shown with Show() and no
            // owner. The three-node window also receives picMain.
            if (FrmDisplayViewFrom2Members1 == null || FrmDisplayViewFrom2Members1.IsDisposed)
            {
                FrmDisplayViewFrom2Members1 = new FrmDisplayViewFrom2Members();
                FrmDisplayViewFrom2Members1.Show();
            }
            else
                FrmDisplayViewFrom2Members1.Reshow();
        }
        void mniCreateViewNodes_Click(object sender, EventArgs e) 
        { 
            if (FrmCreateViewFrom3Nodes1 == null || FrmCreateViewFrom3Nodes1.IsDisposed)
            {
                FrmCreateViewFrom3Nodes1 = new FrmDisplayViewFrom3Nodes(picMain);
                FrmCreateViewFrom3Nodes1.Show();
            }
            else
                FrmCreateViewFrom3Nodes1.Reshow();
        }

        void mniTest1_Click(object sender, EventArgs e)
        {}

        void mniSecAisc_Click(object sender, EventArgs e) { new FrmDbAiscProj().ShowAt(MainParent); }
        void mniSecGen_Click(object sender, EventArgs e) { new FrmDbSecGeneral().ShowAt(MainParent); }

        void mniRptSecGen_Click(object sender, EventArgs e) 
        { 
            if (HasSelectedMembers())
            {
                new RptSecGeneral().ShowAt(MainParent);
            }
        }
        void mniRptSecAisc_Click(object sender, EventArgs e) 
        { 
            if (HasSelectedMembers())
            {
                new RptSecAiscAll().ShowAt(MainParent);
            }
        }
        void mniRptSecAiscBasic_Click(object sender, EventArgs e) 
        { 
            if (HasSelectedMembers())
            {
                new RptSecAiscBasic(false).ShowAt(MainParent);
            }
        }
        void mniRptEndRelase_Click(object sender, EventArgs e) 
        { 
            if (HasSelectedMembers())
            {
                new RptMembersRelease().ShowAt(MainParent);
            }
        }
        void mnitPlateMaterial_Click(object sender, EventArgs e) 
        { 
            if (HasSelectedQuads())
            {
                new RptQuadMaterial().ShowAt(MainParent);
            }
        }

        void mniCheckSave_Click(object sender, EventArgs e) { SaveProject(true); }
        void mniWaveKineSACS_Click(object sender, EventArgs e) 
        {
            if(frmCreateWaveKinematicsSACS == null || frmCreateWaveKinematicsSACS.IsDisposed)
            {
                frmCreateWaveKinematicsSACS = new FrmCreateWaveKinematicsSACS(MainParent);
                frmCreateWaveKinematicsSACS.ShowAt(MainParent);
            }
            else
                frmCreateWaveKinematicsSACS.Reshow();
        }
        void mniMassInertiaSACS_Click(object sender, EventArgs e) 
        { 
            if(HasValidLoadCaseData())
            {
                if (frmCreateMassInertiaSACS == null || frmCreateMassInertiaSACS.IsDisposed)
                {
                    frmCreateMassInertiaSACS = new Results.Forms.FrmCreateMassInertiaSACS(MainParent);
                    frmCreateMassInertiaSACS.ShowAt(MainParent);
                }
                else
                    frmCreateMassInertiaSACS.Reshow();
            }
        }
        void mniCodeCheckA_Click(object sender, EventArgs e) 
        {
            string loadCaseFullName = LoadCaseUtil.GetLoadCaseFullName();
            // When the indicator file exists for the current load case, RunCapResp runs first with
            // true. The code-check form opens either way.
            if(LoadCaseUtil.RsmIndicatorFileExist(loadCaseFullName))
                LoadCaseUtil.RunCapResp(loadCaseFullName, true);

            new FrmCodeCheckAnalysis(loadCaseFullName, this).ShowAt(MainParent);
        }
        void mniRainflow_Click(object sender, EventArgs e) { new FrmRainFlow(this).Show(); }

        void mniDelGeneralSec_Click(object sender, EventArgs e) 
        {
            // Same gate as the earlier section delete, with GetAllSectionsUsed(2) supplying the
            // list of sections to keep.
            if (DbScreen.UndoProj.ClearAll(2))
            {
                System.Collections.SortedList used = DbGenericMember.GetAllSectionsUsed(2);
                DbScreen.SecGen.DeleteNotInList(used, true);
            }
        }

        void mniFatigueSpect_Click(object sender, EventArgs e) 
        {
            // The rainflow and fatigue windows both receive this form and are created fresh on
            // every click.
            new FrmCapFatigue(this).Show();
        }
        void mniWaveInDeck_Click(object sender, EventArgs e) { ShowFrmDbWaveInDeck(null); }
        void mniShowWID_Click(object sender, EventArgs e) 
        { 
            new MessageTextBox(DbScreen.WaveInDeckE.GetSelectedListName(),
                "Selected Wave-In-Deck Elements (" + DbScreen.WaveInDeckE.CountSelectedList() + ")");
        }
        void mniDeleteWID_Click(object sender, EventArgs e) 
        { 
            // Same undo bracket as the cable deletion: start the labelled entry, delete, then
            // commit.
            if (HasSelectedWaveInDecks())
            {
                DbScreen.UndoProj.InitializeCurrentList("Delete Selected WID Elements");
                DbScreen.DeleteSelectedWaveInDeckElem();
                DbScreen.UndoProj.AddToUndoList();
            }
        }
        void mniClearWID_Click(object sender, EventArgs e) { DbScreen.ClearSelectedWaveInDeckList(); }
        void mniAddWID_Click(object sender, EventArgs e) 
        { 
            if (FrmAdd.CanThisMenuOpen())
            {
                frmAdd = new FrmAddWaveInDeck(this);
                frmAdd.ShowAt(MainParent); 
            }
        }

        void SetGroupAttributes()
        {
            // Appends the analysis group name in parentheses to three menu captions. For group
            // "G1", the first caption becomes "Process Group (G1)".
            string addOn = " (" + GS.GetString(CapPropList.ANALYSIS_GROUP_NAME) + ")";
            mniGrprResults.Text = "Process Group" + addOn;
            mniResultFat.Text = "Rainflow Fatigue" + addOn;
            mniCreateAnalysisGroup.Text = "Select Analysis LC Group" + addOn;
        }

        void mniCreateAnalysisGroup_Click(object sender, EventArgs e) 
        {
            // Captions and post-analysis attributes are refreshed only after the modal selection
            // dialog closes, so they reflect whatever group it left set.
            new FrmAnalysisGroupSelection().ShowDialogAt(MainParent);
            SetGroupAttributes();
            SetPostSeaStarAnalysisAttributes();
        }
        void mniAnalysisInGroup_Click(object sender, EventArgs e) 
        {}

        void mniGroupNodalDisp_Click(object sender, EventArgs e) 
        { 
            // The caption is captured before CheckAndShow and written back after it, so any change
            // to Text during that call is undone. When group data are invalid, no window opens and
            // the message asks for a group.
            string str = Text;
            if (HasValidGroupData())
            {
                new Results.Forms.FrmNodalDisplacement(MainParent, true).CheckAndShow();
                Text = str;
            }
            else
                MessageBox.Show("No group is selected. You need select or create a group first.");
        }
    }
}
