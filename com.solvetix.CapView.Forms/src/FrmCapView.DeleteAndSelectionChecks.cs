/*
 * Handles a group of main-window menu commands: reports, deletions, plot-mode switching, library
 * and selection windows, imports, multiple runs, load-generation forms and hide/unhide. Most
 * commands first call a HasSelected check and do nothing when it returns false. The element-list
 * checks show their own information box when nothing is selected, while the node, member,
 * nodal-load and temperature checks hand the test to DbScreen collections. Deletions run between
 * UndoProj.InitializeCurrentList and AddToUndoList so each one becomes a single undo step. Tool
 * windows are kept in fields and reused, and DbScreen.PlotMode is the shared integer that both the
 * status label and the mode-menu check marks follow.
 */
namespace com.solvetix.CapView.Forms {
    using System;
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using com.solvetix.CapView.DB.Forms;
    using com.solvetix.CapView.DB.Objects;
    using com.solvetix.CapView.DB.Processing;
    using com.solvetix.CapView.Import.Forms;
    using com.solvetix.CapView.Objects;
    using com.solvetix.CapView.Report;
    using com.solvetix.CapView.Results.Forms;
    using com.solvetix.CapView.Select;
    using com.solvetix.CapView.Util;
    using com.solvetix.UtilG;

    public partial class FrmCapView : System.Windows.Forms.Form, com.solvetix.UtilG.IAddAction, com.solvetix.UtilG.IRefresh {

        /// <summary>
        /// The report is built only when at least one member is selected; when HasSelectedMembers
        /// returns false no report object is created at all.
        /// </summary>
        private void mnReportMemberEccentricity_Click(System.Object sender, System.EventArgs e) {
            if (HasSelectedMembers()) {
                new RptMembersEccentricity().ShowAt(MainParent);
            }
        }

    
		/// <summary>
		/// Uses the same member-selection gate as the eccentricity report, so an empty selection
		/// silently skips the report.
		/// </summary>
		private void mniReportMemberOther_Click(System.Object sender, System.EventArgs e) {
		    if (HasSelectedMembers()) {
			new RptMembersOtherAnalysis().ShowAt(MainParent);
		    }
		}

		/// <summary>
		/// Gated on node selection instead of member selection, because this report works on nodes.
		/// </summary>
		private void mniReportNodesForce_Click(System.Object sender, System.EventArgs e) {
		    if (HasSelectedNodes()) {
			new RptNodesForce().ShowAt(MainParent);
		    }
		}

        /// <summary>
        /// The delete call sits between InitializeCurrentList and AddToUndoList, so whatever the
        /// delete records into the current undo list is committed as one undoable step; moving the
        /// delete outside that bracket would leave it out of the undo entry.
        /// </summary>
        private void mniDeleteNodes_Click(System.Object sender, System.EventArgs e) {
            if (HasSelectedNodes()) {
                DbScreen.UndoProj.InitializeCurrentList();
                DbScreen.DeleteSelectedNodes();

                DbScreen.UndoProj.AddToUndoList();
            }
        }

        /// <summary>
        /// Same undo bracket as node deletion, with a label naming the action for the undo list.
        /// </summary>
        private void mniDeleteMembers_Click(System.Object sender, System.EventArgs e) {
            if (HasSelectedMembers()) {
                DbScreen.UndoProj.InitializeCurrentList("Delete Selected Members");
                DbScreen.DeleteSelectedMembers();

                DbScreen.UndoProj.AddToUndoList();
            }
        }

        /// <summary>
        /// Nodal forces are checked through their own collection, and the undo bracket is only
        /// opened when that check passes.
        /// </summary>
        private void mniLoadForceDelete_Click(System.Object sender, System.EventArgs e) {
            if (HasSelectedNodalForces()) {
                DbScreen.UndoProj.InitializeCurrentList("Delete Selected Nodal Forces");
                DbScreen.DeleteSelectedNodalForces();
                DbScreen.UndoProj.AddToUndoList();
            }
        }

        /// <summary>
        /// Displacement loads follow the same check-then-bracket pattern, so an empty selection
        /// creates no undo entry.
        /// </summary>
        private void mniLoadDispDelete_Click(System.Object sender, System.EventArgs e) {
            if (HasSelectedNodalDisp()) {
                DbScreen.UndoProj.InitializeCurrentList("Delete Selected Nodal Displacement Loads");
                DbScreen.DeleteSelectedNodalDisplacements();

                DbScreen.UndoProj.AddToUndoList();
            }
        }

        /// <summary>
        /// HasSelectedPSAS shows its own message when the pile-element selection is empty, so this
        /// handler only needs to skip the work.
        /// </summary>
        private void mniDeletePSAS_Click(System.Object sender, System.EventArgs e) {
            if (HasSelectedPSAS()) {
                DbScreen.UndoProj.InitializeCurrentList("Delete Selected PASS Elements");
                DbScreen.DeleteSelectedPSAS();

                DbScreen.UndoProj.AddToUndoList();
            }
        }

        /// <summary>
        /// No selection check here: DeleteSelectedAll and the undo bracket run even when nothing is
        /// selected.
        /// </summary>
        private void mniDeleteAll_Click(System.Object sender, System.EventArgs e) {
            DbScreen.UndoProj.InitializeCurrentList("Delete All Selected Objects");
            DbScreen.DeleteSelectedAll();

            DbScreen.UndoProj.AddToUndoList();
        }

        /// <summary>
        /// Only one group-selection window is kept; a new one is built when the field is null or
        /// the old one was closed and disposed, otherwise the existing window is brought back with
        /// Reshow.
        /// </summary>
        private void mniSelectGroups_Click(System.Object sender, System.EventArgs e) {
            if ((frmSelectGroup1 == null) || frmSelectGroup1.IsDisposed) {
                frmSelectGroup1 = new FrmSelectGroup1(MainParent);
                frmSelectGroup1.ShowAt(MainParent);
            } else {
                frmSelectGroup1.Reshow();
            }
        }
        
        /// <summary>
        /// Passes true to DisplayDefaults each time the menu item is clicked.
        /// </summary>
        private void mniDisplayDefaults_Click(System.Object sender, System.EventArgs e) {
            DisplayDefaults(true);
        }

        /// <summary>
        /// Runs Initialize on ToSeaStar with no selection check or confirmation.
        /// </summary>
        private void mniUnlink_Click(System.Object sender, System.EventArgs e) {
            ToSeaStar.Initialize();
        }

        /// <summary>
        /// The status label is rewritten only when the mode actually changes, but NewDraw runs
        /// every time. Mode 1 shows "Inelastic View", 2 "Max UR View", 3 "Fatigue View", and any
        /// other value, including 0, falls to "Default View". Calling setPlotMode(2) twice updates
        /// the label once and redraws twice.
        /// </summary>
        private void setPlotMode(int newPlotMode) {
            if (DbScreen.PlotMode != newPlotMode) {
                DbScreen.PlotMode = newPlotMode;
                if (DbScreen.PlotMode == 1) {
                    lblStatus.Text = "Inelastic View";
                } else if (DbScreen.PlotMode == 2) {
                    lblStatus.Text = "Max UR View";
                } else if (DbScreen.PlotMode == 3) {
                    lblStatus.Text = "Fatigue View";
                } else {
                    lblStatus.Text = "Default View";
                }
            }
            DbScreen.NewDraw();
        }

        /// <summary>
        /// All four items are cleared first so at most one stays checked; a PlotMode outside 0 to 3
        /// leaves every item unchecked.
        /// </summary>
        private void setPlotModeMenu() {
            mniModeEvent.Checked = false;
            mniModeMaxIR.Checked = false;
            mniModeDefault.Checked = false;
            mniFatigueMode.Checked = false;
            if (DbScreen.PlotMode == 1) {
                mniModeEvent.Checked = true;
            } else if (DbScreen.PlotMode == 2) {
                mniModeMaxIR.Checked = true;
            } else if (DbScreen.PlotMode == 0) {
                mniModeDefault.Checked = true;
            } else if (DbScreen.PlotMode == 3) {
                mniFatigueMode.Checked = true;
            }
        }

        /// <summary>
        /// Mode 1 is the inelastic view in setPlotMode's label mapping.
        /// </summary>
        private void mniModeEvent_Click(System.Object sender, System.EventArgs e) {
            setPlotMode(1);
        }

        /// <summary>
        /// Mode 2 maps to the Max UR label.
        /// </summary>
        private void mniModeMaxIR_Click(System.Object sender, System.EventArgs e) {
            setPlotMode(2);
        }

        /// <summary>
        /// Mode 0 is not matched by any explicit branch in setPlotMode and so gets the default
        /// label.
        /// </summary>
        private void mniModeDefault_Click(System.Object sender, System.EventArgs e) {
            setPlotMode(0);
        }

        /// <summary>
        /// Runs when the mode menu is selected, so the check marks are rebuilt from
        /// DbScreen.PlotMode each time rather than tracked on every click.
        /// </summary>
        private void mniMode_Select(System.Object sender, System.EventArgs e) {
            setPlotModeMenu();
        }

        /// <summary>
        /// The load-profile form is shown with ShowDialogAt on a new instance each time.
        /// </summary>
        private void mniLoadProfile_Click_1(System.Object sender, System.EventArgs e) {
            new FrmLoadProfile(MainParent).ShowDialogAt();
        }

        /// <summary>
        /// The library window picks its database from Db.DbOption: a non-zero option uses a folder
        /// under the application data folder, zero uses the user database name. The choice is made
        /// only when a new window is built, so a change of DbOption while the window stays open
        /// takes effect only after it is closed and reopened.
        /// </summary>
        private void miAiscLib_Click(System.Object sender, System.EventArgs e) {

            if ((frmDbAiscUser1 == null) || frmDbAiscUser1.IsDisposed) {
                if (Db.DbOption != 0) {
                    // The folder path is joined with a literal backslash onto
                    // ProgramUtil.ApplicationDataFolder.
                    String crossDbFolder = ProgramUtil.ApplicationDataFolder + "\\capDB";
                    frmDbAiscUser1 = new FrmDbAiscUser(null, crossDbFolder);
                } else {
                    frmDbAiscUser1 = new FrmDbAiscUser(null, ProgramUtil.UserDbName);
                }
                frmDbAiscUser1.ShowAt(MainParent);
            } else {
                frmDbAiscUser1.Reshow();
            }
        }

        /// <summary>
        /// Clears the gap selection list held by DbScreen.
        /// </summary>
        private void mniClearGap_Click(System.Object sender, System.EventArgs e) {
            DbScreen.ClearSelectedGapList();
        }

        private void mniShowGap_Click(System.Object sender, System.EventArgs e) {
            // The title embeds the selected count, so three selected gaps give "Selected Gap
            // Friction Elements (3)", and the body lists their names.
            new MessageTextBox(DbScreen.GapElem.GetSelectedListName(), "Selected Gap Friction Elements (" + DbScreen.GapElem.CountSelectedList().ToString() + ")");
        }

        /// <summary>
        /// HasSelectedGaps reports an empty selection itself; the undo bracket opens only when gaps
        /// are selected.
        /// </summary>
        private void mniDeleteGap_Click(System.Object sender, System.EventArgs e) {
            if (HasSelectedGaps()) {
                DbScreen.UndoProj.InitializeCurrentList("Delete Selected Gap Elements");
                DbScreen.DeleteSelectedGaps();

                DbScreen.UndoProj.AddToUndoList();
            }
        }

        /// <summary>
        /// The flag is flipped first so that both the check mark and the two property stores
        /// receive the new value; writing to both UserProp and ProgProp keeps the user and program
        /// settings in step.
        /// </summary>
        private void mniSecureDBMode_Click(System.Object sender, System.EventArgs e) {
            CapPropList.DirectUpdateDB = ! CapPropList.DirectUpdateDB;
            SetSecureModeText();
            GS.UserProp.Put(CapPropList.DIRECT_DB_UPDATE, CapPropList.DirectUpdateDB);
            GS.ProgProp.Put(CapPropList.DIRECT_DB_UPDATE, CapPropList.DirectUpdateDB);
        }

        /// <summary>
        /// The check mark simply mirrors CapPropList.DirectUpdateDB, so it must be called after
        /// every change of that flag.
        /// </summary>
        private void SetSecureModeText() {
            if (CapPropList.DirectUpdateDB) {
                mniSecureDBMode.Checked = true;
            } else {
                mniSecureDBMode.Checked = false;
            }
        }

        private void mniProject_Click(System.Object sender, System.EventArgs e) {

        }

        /// <summary>
        /// The model is reopened and drawn only when the import dialog closes with OK; if
        /// UpdateSchemaAndOpenModel returns false the handler returns before DrawOriginal, so
        /// nothing is redrawn.
        /// </summary>
        private void mniSACSImport_Click(System.Object sender, System.EventArgs e) {
            FrmImportSacs f = new FrmImportSacs(MainParent);
            DialogResult dr = f.ShowDialogAt(MainParent);
            if ((DialogResult.OK).Equals(dr)) {
                if (!UpdateSchemaAndOpenModel(true, false, true)) {
                    return;
                }
                DbScreen.DrawOriginal(DbScreen.DxDraw1);
            }
        }

        /// <summary>
        /// Same flow as the other import: OK result, then schema update and open, then a draw of
        /// the original model only when opening succeeds.
        /// </summary>
        private void mniImportSeaStar_Click(System.Object sender, System.EventArgs e) {
            FrmImportSeaStar f = new FrmImportSeaStar();
            DialogResult dr = f.ShowDialogAt(MainParent);
            if ((DialogResult.OK).Equals(dr)) {
                if (!UpdateSchemaAndOpenModel(true, false, true)) {
                    return;
                }

                DbScreen.DrawOriginal(DbScreen.DxDraw1);
            }
        }

        /// <summary>
        /// NewDraw follows the selection so the newly selected items appear on screen.
        /// </summary>
        private void mniSelectAllShown_Click(System.Object sender, System.EventArgs e) {
            DbScreen.SelectAllShown(true, true);
            DbScreen.NewDraw();
        }

        /// <summary>
        /// The duplicate window opens only when FrmAdd.CanThisMenuOpen allows it; the frmAdd field
        /// is then replaced with a new window that receives this form, which implements IAddAction
        /// and IRefresh.
        /// </summary>
        private void mniDuplicateSelected_Click(System.Object sender, System.EventArgs e) {
            if (FrmAdd.CanThisMenuOpen()) {
                frmAdd = new FrmAddSelected(this);
                frmAdd.ShowAt(MainParent);
            }
        }

        private void mniExample_Click(System.Object sender, System.EventArgs e) {

        }

        private void mniBuildDemoProject_Click(System.Object sender, System.EventArgs e) {

        }

        private void mniSpecialOptions_Click(System.Object sender, System.EventArgs e) {

        }

        /// <summary>
        /// Runs multiple analyses from the stored project location. The code-check and fatigue
        /// attributes and the open result windows are refreshed when the run window closes so
        /// they reflect the new results.
        /// </summary>
        private void mniMultipleRuns_Click(System.Object sender, System.EventArgs e) {
            FrmPerformMultipleRuns frmRuns = new FrmPerformMultipleRuns(GS.GetString(CapPropList.PROJECT_LOCATION));
            // The handler is attached before the window is shown so the close is caught however
            // ShowAt displays it.
            frmRuns.FormClosed += (s, ev) => SetPostSeaStarAnalysisAttributes();
            frmRuns.ShowAt(MainParent);
        }

        /// <summary>
        /// The code-check and two fatigue attribute updates run before the windows refresh, so any
        /// window reading those attributes during RefreshData sees the new values.
        /// </summary>
        private void SetPostSeaStarAnalysisAttributes() {
            SetCodeCheckAttributes();
            SetFatigueSpectrumAttributes();
            SetFatigueRainflowAttributes();

            ReinitializeResultDialogues();
        }

        /// <summary>
        /// Each window is refreshed only if its field holds an instance that is not disposed;
        /// windows never opened or already closed are skipped. Every refresh passes true.
        /// </summary>
        private void ReinitializeResultDialogues() {
            if (frmBeamColumnInteraction != null && !frmBeamColumnInteraction.IsDisposed) {
                frmBeamColumnInteraction.RefreshData(true);
            }
            if (frmBoundaryNodeReactions1 != null && !frmBoundaryNodeReactions1.IsDisposed) {
                frmBoundaryNodeReactions1.RefreshData(true);
            }
            if (frmCableForces != null && !frmCableForces.IsDisposed) {
                frmCableForces.RefreshData(true);
            }
            if (frmCreateMassInertiaLoad != null && !frmCreateMassInertiaLoad.IsDisposed) {
                frmCreateMassInertiaLoad.RefreshData(true);
            }
            if (frmCreateMassInertiaSACS != null && !frmCreateMassInertiaSACS.IsDisposed) {
                frmCreateMassInertiaSACS.RefreshData(true);
            }
            if (frmCreateWaveKinematicLoad != null && !frmCreateWaveKinematicLoad.IsDisposed) {
                frmCreateWaveKinematicLoad.RefreshData(true);
            }
            if (frmCreateWaveKinematicsSACS != null && !frmCreateWaveKinematicsSACS.IsDisposed) {
                frmCreateWaveKinematicsSACS.RefreshData(true);
            }
            if (frmCutPlaneForce != null && !frmCutPlaneForce.IsDisposed) {
                frmCutPlaneForce.RefreshData(true);
            }
            if (frmElevationForce != null && !frmElevationForce.IsDisposed) {
                frmElevationForce.RefreshData(true);
            }
            if (frmForceProfile != null && !frmForceProfile.IsDisposed) {
                frmForceProfile.RefreshData(true);
            }
            if (frmGapForces != null && !frmGapForces.IsDisposed) {
                frmGapForces.RefreshData(true);
            }
            if (frmLumpedNodeForces != null && !frmLumpedNodeForces.IsDisposed) {
                frmLumpedNodeForces.RefreshData(true);
            }
            if (frmMemberDisplacement != null && !frmMemberDisplacement.IsDisposed) {
                frmMemberDisplacement.RefreshData(true);
            }
            if (frmMemberFailureIndex1 != null && !frmMemberFailureIndex1.IsDisposed) {
                frmMemberFailureIndex1.RefreshData(true);
            }
            if (frmMemberFailureIndex != null && !frmMemberFailureIndex.IsDisposed) {
                frmMemberFailureIndex.RefreshData(true);
            }
            if (frmMemberForce != null && !frmMemberForce.IsDisposed) {
                frmMemberForce.RefreshData(true);
            }
            if (frmMemberForceDeform != null && !frmMemberForceDeform.IsDisposed) {
                frmMemberForceDeform.RefreshData(true);
            }
            if (frmNodesMaxDisplacement != null && !frmNodesMaxDisplacement.IsDisposed) {
                frmNodesMaxDisplacement.RefreshData(true);
            }
            if (frmNodalDisplacement != null && !frmNodalDisplacement.IsDisposed) {
                frmNodalDisplacement.RefreshData(true);
            }
            if (frmNodesMaxDisplacement != null && !frmNodesMaxDisplacement.IsDisposed) {
                frmNodesMaxDisplacement.RefreshData(true);
            }
            if (frmPileCapacity != null && !frmPileCapacity.IsDisposed) {
                frmPileCapacity.RefreshData(true);
            }
            if (frmPlateForce != null && !frmPlateForce.IsDisposed) {
                frmPlateForce.RefreshData(true);
            }
            if (frmPlateStress != null && !frmPlateStress.IsDisposed) {
                frmPlateStress.RefreshData(true);
            }
            if (frmPsasForce != null && !frmPsasForce.IsDisposed) {
                frmPsasForce.RefreshData(true);
            }
            if (frmPushoverLoadRatio != null && !frmPushoverLoadRatio.IsDisposed) {
                frmPushoverLoadRatio.RefreshData(true);
            }
            if (frmQuadForce != null && !frmQuadForce.IsDisposed) {
                frmQuadForce.RefreshData(true);
            }
            if (frmRptMemberForces != null && !frmRptMemberForces.IsDisposed) {
                frmRptMemberForces.RefreshData(true);
            }
            if (frmSelectedResultingForces1 != null && !frmSelectedResultingForces1.IsDisposed) {
                frmSelectedResultingForces1.RefreshData(true);
            }
            // The single-item report windows below follow the same null and disposed guard.
            if ((frmResultingNodalForce != null) && !frmResultingNodalForce.IsDisposed) {
                frmResultingNodalForce.RefreshData(true);
            }
            if ((frmSingleMemberLocalForces1 != null) && !frmSingleMemberLocalForces1.IsDisposed) {
                frmSingleMemberLocalForces1.RefreshData(true);
            }
            if (FrmSingleMemberReportForces1 != null && !FrmSingleMemberReportForces1.IsDisposed) {
                FrmSingleMemberReportForces1.RefreshData(true);
            }
            if (FrmSingleGapReportForces1 != null && !FrmSingleGapReportForces1.IsDisposed) {
                FrmSingleGapReportForces1.RefreshData(true);
            }
            if (FrmSinglePlateReportStresses1 != null && !FrmSinglePlateReportStresses1.IsDisposed) {
                FrmSinglePlateReportStresses1.RefreshData(true);
            }
            if (FrmSingleNodeReport1 != null && !FrmSingleNodeReport1.IsDisposed) {
                FrmSingleNodeReport1.RefreshData(true);
            }
            if (frmTwoNodesDistance != null && !frmTwoNodesDistance.IsDisposed) {
                frmTwoNodesDistance.RefreshData(true);
            }
            if (frmUnbalanceForce != null && !frmUnbalanceForce.IsDisposed) {
                frmUnbalanceForce.RefreshData(true);
            }
            // Besides result windows, the damping parameter and select-by-name windows are
            // refreshed here too.
            if (frmParametersDamping != null && !frmParametersDamping.IsDisposed) {
                frmParametersDamping.RefreshData(true);
            }
            if (frmSelectNodesByNames != null && !frmSelectNodesByNames.IsDisposed) {
                frmSelectNodesByNames.RefreshData(true);
            }
            if (frmSelectMembersByNames != null && !frmSelectMembersByNames.IsDisposed) {
                frmSelectMembersByNames.RefreshData(true);
            }
        }

        /// <summary>
        /// The window opens only when HasValidLoadCaseData succeeds, and an open window is reused
        /// rather than rebuilt.
        /// </summary>
        private void mniNodalAccel_Click(System.Object sender, System.EventArgs e) {
            if (HasValidLoadCaseData()) {
                if (frmNodalAcceleration == null || frmNodalAcceleration.IsDisposed) {
                    frmNodalAcceleration = new FrmNodalAcceleration(MainParent, false);
                    frmNodalAcceleration.ShowAt(MainParent);
                } else {
                    frmNodalAcceleration.Reshow();
                }
            }
        }

        /// <summary>
        /// Gated on nodal-force selection; the report is constructed with 0.
        /// </summary>
        private void mniRptNodalForces_Click(System.Object sender, System.EventArgs e) {
            if (HasSelectedNodalForces()) {
                new RptNodalForces(0).ShowAt(MainParent);
            }
        }

        /// <summary>
        /// Can load generation needs selected members; nothing opens otherwise.
        /// </summary>
        private void mniNodalLoadCan_Click(System.Object sender, System.EventArgs e) {
            if (HasSelectedMembers()) {
                new FrmCanLoadGeneration().ShowAt(MainParent);
            }
        }

        private void mniMarineGrowth_Click(System.Object sender, System.EventArgs e) {
            if (HasSelectedMembers()) {
                new FrmMarineGrowthLoad().ShowAt(MainParent);
            }
        }

        /// <summary>
        /// Unlike the neighbouring load forms, no selection check is made before this form opens.
        /// </summary>
        private void mniMembersWeight_Click(System.Object sender, System.EventArgs e) { 
            new FrmMemberWeightLoad().ShowAt(MainParent);
        }

        /// <summary>
        /// Conversion works on selected nodal forces, so that selection gates the form.
        /// </summary>
        private void mniLoadConversion_Click(System.Object sender, System.EventArgs e) {
            if (HasSelectedNodalForces()) {
                new FrmNodalLoadConversion().ShowAt(MainParent);
            }
        }

        /// <summary>
        /// The test is handed entirely to DbScreen.GenericMember; this method adds no message of
        /// its own.
        /// </summary>
        public bool HasSelectedMembers() {
            return DbScreen.GenericMember.HasSelectedMembers();
        }

        /// <summary>
        /// Returns true for any positive selected count; otherwise the user is told and false is
        /// returned, so callers only need to skip their work.
        /// </summary>
        public bool HasSelectedPSAS() {
            if (DbScreen.PileElem.CountSelectedList() > 0) {
                return true;
            }
            MessageBox.Show("No PSAS elements are selected for processing.", "Information");
            return false;
        }

        /// <summary>
        /// Same count-then-message pattern for gap elements.
        /// </summary>
        public bool HasSelectedGaps() {
            if (DbScreen.GapElem.CountSelectedList() > 0) {
                return true;
            }
            MessageBox.Show("No Gap elements are selected for processing.", "Information");
            return false;
        }

        /// <summary>
        /// The generic plate check reads QuadElem's selected count.
        /// </summary>
        public bool HasSelectedQuads() {
            if (DbScreen.QuadElem.CountSelectedList() > 0) {
                return true;
            }
            MessageBox.Show("No Generic Plate elements are selected for processing.", "Information");
            return false;
        }

        /// <summary>
        /// Solid elements use the same pattern with Solid3DElem.
        /// </summary>
        public bool HasSelectedSolid3Ds() {
            if (DbScreen.Solid3DElem.CountSelectedList() > 0) {
                return true;
            }
            MessageBox.Show("No generic 3D Solid elements are selected for processing.", "Information");
            return false;
        }

        /// <summary>
        /// Each remaining element check reads CountSelectedList on its own DbScreen collection and
        /// shows a matching message when it is not positive.
        /// </summary>
        public bool HasSelectedWaveInDecks() {
            if (DbScreen.WaveInDeckE.CountSelectedList() > 0) {
                return true;
            }
            MessageBox.Show("No Wave-In-Deck elements are selected for processing.", "Information");
            return false;
        }


        public bool HasSelectedWindLoadElems() {
            if (DbScreen.WindLoadE.CountSelectedList() > 0) {
                return true;
            }
            MessageBox.Show("No Wind Load elements are selected for processing.", "Information");
            return false;
        }

        /// <summary>
        /// Slip-slide elements follow the same count-then-message rule.
        /// </summary>
        public bool HasSelectedSlipSlideElems() {
            if (DbScreen.SlipSlideE.CountSelectedList() > 0) {
                return true;
            }
            MessageBox.Show("No Slip Slide elements are selected for processing.", "Information");
            return false;
        }

        public bool HasSelectedLumpedNodes() {
            if (DbScreen.LumpedNodeE.CountSelectedList() > 0) {
                return true;
            }
            MessageBox.Show("No Lumped Node elements are selected for processing.", "Information");
            return false;
        }

        /// <summary>
        /// The two wave-element checks differ only in the collection and message text.
        /// </summary>
        public bool HasSelectedFroudeKrylovWaves() {
            if (DbScreen.FroudeKrylovWaveE.CountSelectedList() > 0) {
                return true;
            }
            MessageBox.Show("No Froude-Krylov Wave elements are selected for processing.", "Information");
            return false;
        }
        public bool HasSelectedDiffractionBasedWaves() {
            if (DbScreen.DiffractionBasedWaveE.CountSelectedList() > 0) {
                return true;
            }
            MessageBox.Show("No Diffraction-Based Wave elements are selected for processing.", "Information");
            return false;
        }        

        /// <summary>
        /// Cable elements use the same pattern.
        /// </summary>
        public bool HasSelectedCables() {
            if (DbScreen.CableElem.CountSelectedList() > 0) {
                return true;
            }
            MessageBox.Show("No Cable elements are selected for processing.", "Information");
            return false;
        }


        /// <summary>
        /// These checks delegate to DbScreen collections, which decide both the answer and any
        /// feedback to the user.
        /// </summary>
        public bool HasSelectedNodes() {
            return DbScreen.Node.HasSelectedNodes();
        }

        public bool HasSelectedNodalForces() {
            return DbScreen.NodalForce.HasSelectedNodalForces();
        }

        public bool HasSelectedMemberLoads() {
            return DbScreen.MemLoad.HasSelectedMemberLoads();
        }

        public bool HasSelectedNodalDisp() {
            return DbScreen.NodalDisp.HasSelectedNodalDisp();
        }

        public bool HasSelectedNodalTemperatures() {
            return DbScreen.NodalTemperat.HasSelectedNodalTemperatures();
        }

        /// <summary>
        /// Buoyancy load generation needs selected members.
        /// </summary>
        private void mniMemberBuoyancy_Click(object sender, System.EventArgs e) {
            if (HasSelectedMembers()) {
                new FrmMemberBuoyancyLoad().ShowAt(MainParent);
            }

        }

        /// <summary>
        /// Buoyant weight uses the same member-selection gate.
        /// </summary>
        private void mniBuoyWeight_Click(object sender, EventArgs e) {
            if (HasSelectedMembers()) {
                new FrmMemberBuoyantWeight().ShowAt(MainParent);
            }
        }

        private void mniMaxIR_Click(System.Object sender, System.EventArgs e) {
            DisplayMaxIRPlot();
        }

        /// <summary>
        /// Takes the current load case name from LoadCaseUtil and hands it to the overload that
        /// validates it.
        /// </summary>
        public void DisplayMaxIRPlot() {   
            String lcFullName = LoadCaseUtil.GetLoadCaseFullName();

            DisplayMaxIRPlot(lcFullName);
        }

        /// <summary>
        /// The name is used only for validation: a new window is not given it and an open window is
        /// reshown as it is. With invalid data nothing opens.
        /// </summary>
        public void DisplayMaxIRPlot(String lcFullName) {
            if (LoadCaseUtil.HasValidLoadCaseData(lcFullName)) {
                if (frmMaxIRPlot == null || frmMaxIRPlot.IsDisposed) {
                    frmMaxIRPlot = new FrmMaxIRPlot(MainParent, false, GetRendering());
                    frmMaxIRPlot.ShowAt(MainParent);
                } else {
                    frmMaxIRPlot.Reshow();
                }
            }
        }

        private void mniMemberCC_Click(object sender, System.EventArgs e) {
        }

        private void mniLoadStep_Click(object sender, System.EventArgs e) {

        }

        /// <summary>
        /// The gap-selection window is kept in a field and reused until it is disposed.
        /// </summary>
        private void mniSelectGap_Click(object sender, System.EventArgs e) {
            if ((frmSelectGap == null) || frmSelectGap.IsDisposed) {
                frmSelectGap = new FrmSelectGap(MainParent);
                frmSelectGap.ShowAt(MainParent);
            } else {
                frmSelectGap.Reshow();
            }
        }

        /// <summary>
        /// Hide and unhide act on the current selection through DbScreen and trigger no extra
        /// redraw here.
        /// </summary>
        private void mniUnhideSelected_Click(object sender, System.EventArgs e) {
            DbScreen.UnhideAllSelected();
        }

        private void mniHideSelected_Click(object sender, System.EventArgs e) {
            DbScreen.HideAllSelected();
        }

        private void mniHideUnselected_Click(object sender, System.EventArgs e) {
            DbScreen.HideAllUnselected();
        }


    }

}
