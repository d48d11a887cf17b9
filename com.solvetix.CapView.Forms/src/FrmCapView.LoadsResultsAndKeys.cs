/*
 * Handles the main window's menu commands for adding model items, opening load-case result
 * windows, editing wave and environment data, running the SeaStar and response analyses, and
 * showing reports, along with keyboard and resize input. Most result windows follow one pattern: a
 * validity check gates the command, then a form field is reused through Reshow while it is alive,
 * or replaced when it is null or disposed. Key events feed the shiftKeyDown and controlKeyDown
 * flags, which mniClearQuery_Click reads to decide how much of the selection to clear.
 * Response-analysis commands first validate mode shapes, then create and run the CapResp input,
 * and only then show results.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Results;
using com.solvetix.CapView.Results.Forms;
using com.solvetix.CapView.Select;
using com.solvetix.CapView.Util;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
    public partial class FrmCapView : Form, IAddAction, IRefresh
    {
        /// <summary>
        /// Opens the add form only when FrmAdd.CanThisMenuOpen allows it. The form is stored in the
        /// frmAdd field, which every add command in this file overwrites, so that field only ever
        /// refers to the most recently opened add form; the form receives this main window.
        /// </summary>
        private void mniAddPSAS_Click(object sender, EventArgs e)
        {
            if (FrmAdd.CanThisMenuOpen())
            {
                frmAdd = new FrmAddPSAS(this);
                ((FrmCapBase)frmAdd).ShowAt(MainParent);
            }
        }

        /// <summary>
        /// Same gate and shared frmAdd field as the PSAS command, here with the quad add form.
        /// </summary>
        private void mniAddQuad_Click(object sender, EventArgs e)
        {
            if (FrmAdd.CanThisMenuOpen())
            {
                frmAdd = new FrmAddQuad(this);
                ((FrmCapBase)frmAdd).ShowAt(MainParent);
            }
        }

        /// <summary>
        /// Same gate and shared frmAdd field, here with the gap add form.
        /// </summary>
        private void mniAddGap_Click(object sender, EventArgs e)
        {
            if (FrmAdd.CanThisMenuOpen())
            {
                frmAdd = new FrmAddGap(this);
                ((FrmCapBase)frmAdd).ShowAt(MainParent);
            }
        }

        /// <summary>
        /// Placeholder commands like this one open a modal FrmToBeImplemented owned by MainParent
        /// and change nothing else.
        /// </summary>
        private void mniPenAttributes_Click(object sender, EventArgs e)
        {
            new FrmToBeImplemented(MainParent).ShowDialog(MainParent);
        }

        private void mniPenSelectionObjects_Click(object sender, EventArgs e)
        {
            new FrmToBeImplemented(MainParent).ShowDialog(MainParent);
        }

        private void mniPenSelectionInelastic_Click(object sender, EventArgs e)
        {
            new FrmToBeImplemented(MainParent).ShowDialog(MainParent);
        }

        private void mniPenSelectionIR_Click(object sender, EventArgs e)
        {
            new FrmToBeImplemented(MainParent).ShowDialog(MainParent);
        }

        /// <summary>
        /// Runs only when HasValidLoadCaseData passes, and keeps at most one live unbalance-force
        /// window. If the field is null or the form was disposed by closing, a new form is built
        /// and shown at MainParent. Otherwise the existing instance is brought back with Reshow
        /// instead of opening a second copy.
        /// </summary>
        private void mniLSUnbalanceForce_Click(object sender, EventArgs e)
        {
            if (HasValidLoadCaseData())
            {
                if ((frmUnbalanceForce == null) || frmUnbalanceForce.IsDisposed)
                {
                    frmUnbalanceForce = new FrmUnbalanceForce(MainParent);
                    ((FrmCapBase)frmUnbalanceForce).ShowAt(MainParent);
                }
                else
                {
                    ((FrmCapBase)frmUnbalanceForce).Reshow();
                }
            }
        }

        /// <summary>
        /// Same gated single-window pattern as the unbalance-force command, for the pushover
        /// load-ratio form.
        /// </summary>
        private void mniLSPushoverLRatio_Click(object sender, EventArgs e)
        {
            if (HasValidLoadCaseData())
            {
                if ((frmPushoverLoadRatio == null) || frmPushoverLoadRatio.IsDisposed)
                {
                    frmPushoverLoadRatio = new FrmPushoverLoadRatio(MainParent);
                    ((FrmCapBase)frmPushoverLoadRatio).ShowAt(MainParent);
                }
                else
                {
                    ((FrmCapBase)frmPushoverLoadRatio).Reshow();
                }
            }
        }

        /// <summary>
        /// Same gated single-window pattern, for the force-profile form.
        /// </summary>
        private void mniLSForceProfile_Click(object sender, EventArgs e)
        {
            if (HasValidLoadCaseData())
            {
                if ((frmForceProfile == null) || frmForceProfile.IsDisposed)
                {
                    frmForceProfile = new FrmForceProfile(MainParent);
                    ((FrmCapBase)frmForceProfile).ShowAt(MainParent);
                }
                else
                {
                    ((FrmCapBase)frmForceProfile).Reshow();
                }
            }
        }

        /// <summary>
        /// Same gated single-window pattern, for the cut-plane force form.
        /// </summary>
        private void mniLSCutPlane_Click(object sender, EventArgs e)
        {
            if (HasValidLoadCaseData())
            {
                if ((frmCutPlaneForce == null) || frmCutPlaneForce.IsDisposed)
                {
                    frmCutPlaneForce = new FrmCutPlaneForce(MainParent);
                    ((FrmCapBase)frmCutPlaneForce).ShowAt(MainParent);
                }
                else
                {
                    ((FrmCapBase)frmCutPlaneForce).Reshow();
                }
            }
        }

        /// <summary>
        /// Same gated single-window pattern, for the pile-capacity form.
        /// </summary>
        private void mniLSPileCapacity_Click(object sender, EventArgs e)
        {
            if (HasValidLoadCaseData())
            {
                if ((frmPileCapacity == null) || frmPileCapacity.IsDisposed)
                {
                    frmPileCapacity = new FrmPileCapacity(MainParent);
                    ((FrmCapBase)frmPileCapacity).ShowAt(MainParent);
                }
                else
                {
                    ((FrmCapBase)frmPileCapacity).Reshow();
                }
            }
        }

        /// <summary>
        /// Same gated single-window pattern, for the beam-column interaction form.
        /// </summary>
        private void mniLSBeamCInteraction_Click(object sender, EventArgs e)
        {
            if (HasValidLoadCaseData())
            {
                if ((frmBeamColumnInteraction == null) || frmBeamColumnInteraction.IsDisposed)
                {
                    frmBeamColumnInteraction = new FrmBeamColumnInteraction(MainParent);
                    ((FrmCapBase)frmBeamColumnInteraction).ShowAt(MainParent);
                }
                else
                {
                    ((FrmCapBase)frmBeamColumnInteraction).Reshow();
                }
            }
        }

        /// <summary>
        /// Same gated single-window pattern, for the member force/deformation form.
        /// </summary>
        private void mniLSMemberDeformation_Click(object sender, EventArgs e)
        {
            if (HasValidLoadCaseData())
            {
                if ((frmMemberForceDeform == null) || frmMemberForceDeform.IsDisposed)
                {
                    frmMemberForceDeform = new FrmMemberForceDeform(MainParent);
                    ((FrmCapBase)frmMemberForceDeform).ShowAt(MainParent);
                }
                else
                {
                    ((FrmCapBase)frmMemberForceDeform).Reshow();
                }
            }
        }

        /// <summary>
        /// Same gated single-window pattern, for the member-force form.
        /// </summary>
        private void mniLSMemberForce_Click(object sender, EventArgs e)
        {
            if (HasValidLoadCaseData())
            {
                if ((frmMemberForce == null) || frmMemberForce.IsDisposed)
                {
                    frmMemberForce = new FrmMemberForce(MainParent);
                    ((FrmCapBase)frmMemberForce).ShowAt(MainParent);
                }
                else
                {
                    ((FrmCapBase)frmMemberForce).Reshow();
                }
            }
        }

        private void mniSaveAs_Click(object sender, EventArgs e)
        {
            // The false argument is passed to the save-as dialog's constructor as given.
            FrmProjectSaveAs frmProjectSaveAs = new FrmProjectSaveAs(false);
            DialogResult f = frmProjectSaveAs.ShowDialogAt(MainParent);
            // The project is reopened only if the user confirmed with OK and CloseProject(false)
            // then succeeds; && short-circuits, so a cancelled dialog never closes the current
            // project.
            if (DialogResult.OK.Equals(f) && CloseProject(false))
            {
                // Model-open attributes are reset before OpenProject runs. The location is read
                // from the GS settings store after the dialog has closed.
                SetModelOpenAttributes(false);
                OpenProject(GS.GetString(CapPropList.PROJECT_LOCATION));
            }
            // Runs on every path, including cancel, so the screen is always redrawn after the
            // dialog.
            DbScreen.NewDraw();
        }

        private void mniShowNode_Click(object sender, EventArgs e)
        {
            // The title shows the selected node count from CountSelectedList, and the body lists
            // the selected names.
            new MessageTextBox(((DbEntityListHasName)DbScreen.Node).GetSelectedListName(), "Selected Nodes (" + ((DbEntityListHasName)DbScreen.Node).CountSelectedList().ToString() + ")");
        }

        private void mniShowMember_Click(object sender, EventArgs e)
        {
            // Same name-list display as for nodes, but over the generic member list.
            new MessageTextBox(((DbEntityListHasName)DbScreen.GenericMember).GetSelectedListName(), "Selected Generic Members (" + ((DbEntityListHasName)DbScreen.GenericMember).CountSelectedList().ToString() + ")");
        }

        /// <summary>
        /// Empty handler; the menu item does nothing.
        /// </summary>
        private void mniDataAISC_Click(object sender, EventArgs e)
        {
        }

        private void mniDataTube_Click(object sender, EventArgs e)
        {
            new FrmToBeImplemented(MainParent).ShowDialog(MainParent);
        }

        /// <summary>
        /// Same FrmAdd gate and shared frmAdd field as the other add commands, for nodal forces.
        /// </summary>
        private void mniNodalLoadAdd_Click(object sender, EventArgs e)
        {
            if (FrmAdd.CanThisMenuOpen())
            {
                frmAdd = new FrmAddNodalForce(this);
                ((FrmCapBase)frmAdd).ShowAt(MainParent);
            }
        }

        /// <summary>
        /// ShowDialogAt is the modal call, so the load-case data is redrawn only after the
        /// wave-load dialog closes.
        /// </summary>
        private void mniWaveLoadControl_Click(object sender, EventArgs e)
        {
            ((FrmCapBase)new FrmDbWaveLoad()).ShowDialogAt(MainParent);
            UpdateFromLoadCaseDataDraw();
        }

        /// <summary>
        /// Uses ShowAt with the "Default" name, and the update below runs as soon as ShowAt
        /// returns.
        /// </summary>
        private void mniRegularWave_Click(object sender, EventArgs e)
        {
            ((FrmCapBase)new FrmDbWaveRegular("Default")).ShowAt(MainParent);
            UpdateFromLoadCaseDataDraw();
        }

        private void mniCurrentLoad_Click(object sender, EventArgs e)
        {
            ((FrmCapBase)new FrmCurrentData()).ShowDialogAt(MainParent);
        }

        private void mniWindLoad_Click(object sender, EventArgs e)
        {
            new FrmWindIrregular().ShowDialogAt(MainParent);
        }

        /// <summary>
        /// Single-window pattern without a load-case check: reuse the ground-motion form while it
        /// is alive, otherwise create it.
        /// </summary>
        private void mniGroundMotion_Click(object sender, EventArgs e)
        {
            if ((frmGroundMotionSelection1 == null) || frmGroundMotionSelection1.IsDisposed)
            {
                frmGroundMotionSelection1 = new FrmGroundMotionSelection();
                ((FrmCapBase)frmGroundMotionSelection1).ShowAt(MainParent);
            }
            else
            {
                ((FrmCapBase)frmGroundMotionSelection1).Reshow();
            }
        }

        /// <summary>
        /// Same FrmAdd gate and shared frmAdd field, for nodal displacements.
        /// </summary>
        private void mniNodalDispAdd_Click(object sender, EventArgs e)
        {
            if (FrmAdd.CanThisMenuOpen())
            {
                frmAdd = new FrmAddNodalDispl(this);
                ((FrmCapBase)frmAdd).ShowAt(MainParent);
            }
        }

        /// <summary>
        /// Single-window pattern for nodal-displacement selection, with no validity gate.
        /// </summary>
        private void mniNodalDispSelect_Click(object sender, EventArgs e)
        {
            if ((frmSelectNodalDisp1 == null) || frmSelectNodalDisp1.IsDisposed)
            {
                frmSelectNodalDisp1 = new FrmSelectNodalDisp1(MainParent);
                ((FrmCapBase)frmSelectNodalDisp1).ShowAt(MainParent);
            }
            else
            {
                ((FrmCapBase)frmSelectNodalDisp1).Reshow();
            }
        }

        private void mniNodalDispShow_Click(object sender, EventArgs e)
        {
            // Lists the selected nodal displacements, with their count in the title.
            new MessageTextBox(((DbEntityListHasName)DbScreen.NodalDisp).GetSelectedListName(), "Selected Nodal Displacements (" + ((DbEntityListHasName)DbScreen.NodalDisp).CountSelectedList().ToString() + ")");
        }

        /// <summary>
        /// Opens the nodal load/displacement report at MainParent without checking the selection
        /// first.
        /// </summary>
        private void mniNodalDispReports_Click(object sender, EventArgs e)
        {
            ((Rpt)new RptNodalLoadDisp()).ShowAt(MainParent);
        }

        /// <summary>
        /// Single-window pattern for nodal-force selection, with no validity gate.
        /// </summary>
        private void mniNodalLoadSelect_Click(object sender, EventArgs e)
        {
            if ((frmSelectNodalForce1 == null) || frmSelectNodalForce1.IsDisposed)
            {
                frmSelectNodalForce1 = new FrmSelectNodalForce1(MainParent);
                ((FrmCapBase)frmSelectNodalForce1).ShowAt(MainParent);
            }
            else
            {
                ((FrmCapBase)frmSelectNodalForce1).Reshow();
            }
        }

        private void mniNodalLoadShow_Click(object sender, EventArgs e)
        {
            new MessageTextBox(((DbEntityListHasName)DbScreen.NodalForce).GetSelectedListName(), "Selected Nodal Forces (" + ((DbEntityListHasName)DbScreen.NodalForce).CountSelectedList().ToString() + ")");
        }

        /// <summary>
        /// The report is constructed with the argument 0 as given.
        /// </summary>
        private void mniNodalLoadReports_Click(object sender, EventArgs e)
        {
            ((Rpt)new RptNodalForces(0)).ShowAt(MainParent);
        }

        /// <summary>
        /// Empty handler; the menu item does nothing.
        /// </summary>
        private void mniCodeCheckAnalysis_Click(object sender, EventArgs e)
        {
        }

        private void mniSeaStarCreate_Click(object sender, EventArgs e)
        {
            new FrmCreateSeaStar().ShowDialogAt(MainParent);
        }

        private void mniSeaStarRun_Click(object sender, EventArgs e)
        {
            // The menu run always targets the current load case and passes wait as false.
            PerformSeaStarRun(LoadCaseUtil.GetLoadCaseFullName(), false);
        }

        /// <summary>
        /// Public entry point for a SeaStar run on a named load case; the wait flag is only passed
        /// through to FrmRunSeaStar. Because the dialog is modal, SetPostSeaStarAnalysisAttributes
        /// runs only after it closes, whatever the run's outcome.
        /// </summary>
        public void PerformSeaStarRun(string lcFullName, bool wait)
        {
            ((FrmCapBase)new FrmRunSeaStar(lcFullName, wait)).ShowDialogAt(MainParent);
            SetPostSeaStarAnalysisAttributes();
        }

        private void mniEditAnalysisMacro_Click(object sender, EventArgs e)
        {
            // If the load-case folder is missing, the command silently does nothing.
            string loadCaseFullName = LoadCaseUtil.GetLoadCaseFullName();
            if (LoadCaseUtil.doesLoadCaseFolderExist(loadCaseFullName))
            {
                ((FrmCapBase)new FrmEditMacro(loadCaseFullName)).ShowDialogAt(MainParent);
            }
        }

        /// <summary>
        /// Gated single-window pattern. The plot receives the shared rendering object from
        /// GetRendering, so it draws through the same IRenderingX instance as the mode-shape plot.
        /// </summary>
        private void mniInelasticPlot_Click(object sender, EventArgs e)
        {
            if (HasValidLoadCaseData())
            {
                if ((frmInelasticPlot == null) || frmInelasticPlot.IsDisposed)
                {
                    frmInelasticPlot = new FrmInelasticPlot(MainParent, GetRendering());
                    ((FrmCapBase)frmInelasticPlot).ShowAt(MainParent);
                }
                else
                {
                    ((FrmCapBase)frmInelasticPlot).Reshow();
                }
            }
        }

        /// <summary>
        /// Gated on HasValidModeShapeData rather than on load-case data; otherwise the same
        /// single-window pattern, using the shared rendering object.
        /// </summary>
        private void mniModeShape_Click(object sender, EventArgs e)
        {
            if (HasValidModeShapeData())
            {
                if ((frmRsModeShapePlot == null) || frmRsModeShapePlot.IsDisposed)
                {
                    frmRsModeShapePlot = new FrmRsModeShapePlot(MainParent, GetRendering());
                    ((FrmCapBase)frmRsModeShapePlot).ShowAt(MainParent);
                }
                else
                {
                    ((FrmCapBase)frmRsModeShapePlot).Reshow();
                }
            }
        }

        private void mniFrequencies_Click(object sender, EventArgs e)
        {
            // Opens the current load case's frequency file through ProjectUtil.EditFile, with no
            // existence check here.
            ProjectUtil.EditFile(LoadCaseUtil.GetFreqFileName());
        }

        private void mniMPF_Click(object sender, EventArgs e)
        {
            // Passes false, so the missing-indicator warning is never shown from this command.
            if (HasValidResponseAnalysisData(false))
            {
                new GenerateMPF(LoadCaseUtil.GetLoadCaseFullName()).Show();
            }
        }

        /// <summary>
        /// Returns true only when mode-shape data is valid and the CapResp run reports success; if
        /// mode shapes are invalid, b stays false and nothing runs. With warning set and the
        /// response-spectrum indicator file missing, a message box appears, but it does not change
        /// the return value. Example: mode shapes valid, CapResp succeeds, indicator missing,
        /// warning true gives the message and then returns true.
        /// </summary>
        private bool HasValidResponseAnalysisData(bool warning)
        {
            bool b = false;
            if (HasValidModeShapeData())
            {
                string loadCaseFullName = LoadCaseUtil.GetLoadCaseFullName();
                // The warning argument here is always true; the method's own warning parameter is
                // what controls the message box below.
                b = RunCapResp(loadCaseFullName, true);
                if (warning && !LoadCaseUtil.RsmIndicatorFileExist(loadCaseFullName))
                {
                    MessageBox.Show("Some Response Spectrum Analysis results may not be available when the Analysis Mode in Edit Analysis Macro is not set to 'Response Spectrum Analysis'. If you reset it, you also need to regenerate SSModel.inp and perform the SeaStar analysis again.");
                }
            }
            return b;
        }

        /// <summary>
        /// Makes sure CapResp.inp exists before running CapResp. When the file is absent it is
        /// created through DbScreen.LoadCaseEditMacro, which takes no folder argument, so the file
        /// is generated from the current screen's macro data. The path is built by appending a
        /// backslash and the file name, so LoadCaseFolder must be a folder path without a trailing
        /// separator.
        /// </summary>
        private bool RunCapResp(string LoadCaseFolder, bool warning)
        {
            if (!File.Exists(LoadCaseFolder + "\\CapResp.inp"))
            {
                DbScreen.LoadCaseEditMacro.CreateCapRespInputFile();
            }
            return (LoadCaseUtil.RunCapResp(LoadCaseFolder, true));
        }

        /// <summary>
        /// Passes true, so the user is warned when response-spectrum results may be incomplete.
        /// </summary>
        private void mniModalFroces_Click(object sender, EventArgs e)
        {
            if (HasValidResponseAnalysisData(true))
            {
                string loadCaseFullName = LoadCaseUtil.GetLoadCaseFullName();
                // Starts as ready, and becomes false only when regeneration was needed and failed.
                bool cutFilesReady = true;
                // The modal cut is rerun only if LoadCaseUtil reports the cut output files need
                // regenerating; && skips Run otherwise. It uses the current node coordinates and
                // mode-shape periods. Example: regeneration needed and Run returns false gives no
                // display; no regeneration needed gives a direct display.
                if (LoadCaseUtil.NeedToRegerateCapCutOutputFiles(loadCaseFullName) && !new PerformRespModalCut(loadCaseFullName, DbScreen.Node.GetNodeXYZList(), LoadCaseUtil.GetModeShapePeriods()).Run())
                {
                    cutFilesReady = false;
                }
                if (cutFilesReady)
                {
                    new DisplayModalForces(LoadCaseUtil.GetLoadCaseFullName()).Show();
                }
            }
        }

        private void mniEnvelopeIRPlot_Click(object sender, EventArgs e)
        {
            new FrmToBeImplemented(MainParent).ShowDialog(MainParent);
        }

        private void mniEnvelopeIRReport_Click(object sender, EventArgs e)
        {
            new FrmToBeImplemented(MainParent).ShowDialog(MainParent);
        }

        private void mniNodalRSP_Click(object sender, EventArgs e)
        {
            // Runs a modal dialog only when load-case data is valid; no form field is kept.
            if (HasValidLoadCaseData())
            {
                ((Form)new FrmNodalAccRSP(MainParent)).ShowDialog(MainParent);
            }
        }

        private void mniSummaryPlot_Click(object sender, EventArgs e)
        {
            new FrmToBeImplemented(MainParent).ShowDialog(MainParent);
        }

        private void mniMemberIR_Click(object sender, EventArgs e)
        {
            new FrmToBeImplemented(MainParent).ShowDialog(MainParent);
        }

        private void mniJointIR_Click(object sender, EventArgs e)
        {
            new FrmToBeImplemented(MainParent).ShowDialog(MainParent);
        }

        /// <summary>
        /// Gated single-window pattern; the profile form receives picMain, the main picture
        /// control, along with MainParent.
        /// </summary>
        private void mniProfileMember_Click(object sender, EventArgs e)
        {
            if (HasValidLoadCaseData())
            {
                if ((frmMemberForceProfile == null) || frmMemberForceProfile.IsDisposed)
                {
                    frmMemberForceProfile = new FrmMemberForceProfile(MainParent, picMain);
                    ((FrmCapBase)frmMemberForceProfile).ShowAt(MainParent);
                }
                else
                {
                    ((FrmCapBase)frmMemberForceProfile).Reshow();
                }
            }
        }

        /// <summary>
        /// When the DirectX view exists and is visible, it renders once more with -1 and the
        /// current time. Otherwise the static main image is reset to fit the new size.
        /// </summary>
        private void FrmCapView_Resize(object sender, EventArgs e)
        {
            if (DbScreen.DxDraw1 != null && DbScreen.DxDraw1.Visible)
            {
                DbScreen.DxDraw1.RenderingOnce(-1, DbScreen.CurrentTime);
            }
            else
            {
                ResetMainImage();
            }
        }

        /// <summary>
        /// KeyPressActions is currently empty, so only KeyDownActions has any effect.
        /// </summary>
        private void FrmCapView_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownActions(e);
            KeyPressActions(e);
        }

        /// <summary>
        /// Runs before KeyDown for command keys. Returning true consumes the key, so
        /// FrmCapView_KeyDown never sees these combinations.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {
            // Moves the view to the mouse position for this key combination, but only when the
            // pointer lies strictly inside picMain. Example: with picMain at 800x600, a pointer at
            // (0, 300) or (800, 10) is ignored. The key is consumed either way.
            if (keyData == (Keys.MButton | Keys.Back | Keys.Shift))
            {
                if (MouseCurrentLocation.X > 0 && MouseCurrentLocation.Y > 0 && MouseCurrentLocation.X < picMain.Width && MouseCurrentLocation.Y < picMain.Height)
                {
                    DbScreen.MoveViewTo(MouseCurrentLocation.X, MouseCurrentLocation.Y, DbScreen.DxDraw1);
                }
                return true;
            }
            else
            {
                // Alt+E saves the screen entity and consumes the key.
                if (keyData == (Keys.E | Keys.Alt))
                {
                    SaveScreenEntity();
                    return true;
                }
                else
                {
                    if (keyData == Keys.Escape)
                    {
                        // An active dialog gets the first chance to handle Escape. Only if it
                        // declines or no dialog is active is the selection cleared and the tracked
                        // modifier and mouse flags reset.
                        bool handled = false;
                        if (ActiveDialogueID != DialogUnits.dialogueID.NONE)
                        {
                            handled = ActiveDialogueProcessEscape();
                        }
                        if (!handled)
                        {
                            DbScreen.ClearSelectedList();
                            ReleaseParametersforAllDownKeys();
                        }
                    }
                    else
                    {
                        // Delete is wrapped between InitializeCurrentList and AddToUndoList, so
                        // the removal of every selected item is recorded under the single undo
                        // name "Delete All Selected".
                        if (keyData == Keys.Delete)
                        {
                            DbScreen.UndoProj.InitializeCurrentList("Delete All Selected");
                            DbScreen.DeleteSelectedAll();
                            DbScreen.UndoProj.AddToUndoList();
                        }
                    }
                    // Escape and Delete are not consumed above, so they also pass through here.
                    // Only keys that HandleArrowKeys accepts switch to perspective view and are
                    // consumed; everything else goes to the base implementation.
                    if (DbScreen.HandleArrowKeys(keyData, DbScreen.DxDraw1))
                    {
                        SetPersepctiveView();
                        return true;
                    }
                    else
                    {
                        return base.ProcessCmdKey(ref m, keyData);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the shift or control flag for the exact KeyData combinations tested and returns
        /// whether one matched; KeyDownActions ignores that result.
        /// </summary>
        private bool KeyDownActionsOnSpecialKeys(Keys keyData)
        {
            if (keyData == (Keys.ShiftKey | Keys.Shift))
            {
                shiftKeyDown = true;
                return true;
            }
            else
            {
                if (keyData == (Keys.LButton | Keys.ShiftKey | Keys.Control))
                {
                    controlKeyDown = true;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        private void KeyDownActions(KeyEventArgs e)
        {
            KeyDownActionsOnSpecialKeys(e.KeyData);
        }

        private void KeyPressActions(KeyEventArgs e)
        {
        }

        /// <summary>
        /// Flags are cleared by KeyCode, not KeyData, so releasing Shift or Control resets its flag
        /// whatever other modifiers are still held.
        /// </summary>
        private void FrmCapView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ShiftKey && shiftKeyDown)
            {
                shiftKeyDown = false;
            }
            if (e.KeyCode == Keys.ControlKey && controlKeyDown)
            {
                controlKeyDown = false;
            }
        }

        private void mniClearNodes_Click(object sender, EventArgs e)
        {
            DbScreen.ClearSelectedNodeList();
        }

        private void mniClearMembers_Click(object sender, EventArgs e)
        {
            DbScreen.ClearSelectedMemberList();
        }

        private void mniClearPSAS_Click(object sender, EventArgs e)
        {
            DbScreen.ClearSelectedPSASList();
        }

        private void mniRefresh_Click(object sender, EventArgs e)
        {
            DbScreen.ReDraw();
        }

        /// <summary>
        /// A member display filter other than ALL or SELECTED is reset to ALL first.
        /// </summary>
        private void mniClearQuery_Click(object sender, EventArgs e)
        {
            if (DbScreen.ShowMember != DbScreen.memberObjectType.ALL && DbScreen.ShowMember != DbScreen.memberObjectType.SELECTED)
            {
                DbScreen.ShowMember = DbScreen.memberObjectType.ALL;
            }
            // Held Shift clears every selection except nodes; held Control clears only nodes. Both
            // redraw.
            if (shiftKeyDown)
            {
                DbScreen.ClearSelectedAllExceptNode();
                DbScreen.NewDraw();
            }
            else
            {
                if (controlKeyDown)
                {
                    ((DbEntityListHasName)DbScreen.Node).ClearSelectedList();
                    DbScreen.NewDraw();
                }
                else
                {
                    // With no modifier held, the undo lists, the whole selection and both
                    // latest-selection lists are cleared, and no NewDraw is called here.
                    DbScreen.ClearUndoLists(true);
                    DbScreen.ClearSelectedList();
                    DbScreen.LatestSelected.Clear();
                    DbScreen.LatestSelectedCtrl.Clear();
                }
            }
            // Runs on every path, so the next clear-query starts with no modifier treated as held.
            ReleaseParametersforAllDownKeys();
        }

        /// <summary>
        /// Resets all tracked key and middle-mouse state, so later input behaves as if nothing is
        /// pressed.
        /// </summary>
        private void ReleaseParametersforAllDownKeys()
        {
            shiftKeyDown = false;
            controlKeyDown = false;
            MiddleMouseDown = false;
        }

        private void mniViewDisplay_Click(object sender, EventArgs e)
        {
            DisplayDefaults(true);
        }

        /// <summary>
        /// Opens the display-defaults form at its saved location when that point's Y is not
        /// negative. With no such point, it opens at MainParent only if alwaysOpen is true.
        /// Example: a saved point (120, -1) with alwaysOpen false opens nothing. A live form is
        /// reshown regardless of alwaysOpen.
        /// </summary>
        private void DisplayDefaults(bool alwaysOpen)
        {
            if ((frmDisplayDefaults == null) || frmDisplayDefaults.IsDisposed)
            {
                Point point = GS.GetPoint(CapPropList.LOCATION_VIEW_DEFAULTS);
                // The non-short-circuit | evaluates both operands, which here only compares and
                // reads values.
                if (point.Y >= 0 | alwaysOpen)
                {
                    frmDisplayDefaults = new FrmDisplayDefaults();
                    if (point.Y >= 0)
                    {
                        frmDisplayDefaults.ShowAt(point);
                    }
                    else
                    {
                        frmDisplayDefaults.ShowAt(MainParent);
                    }
                }
            }
            else
            {
                frmDisplayDefaults.Reshow();
            }
        }

        /// <summary>
        /// Lazily creates one FrmCapViewX and stores it on DbScreen, so the inelastic and
        /// mode-shape plots share a single rendering instance.
        /// </summary>
        private IRendering GetRendering()
        {
            if (DbScreen.IRenderingX == null)
            {
                DbScreen.IRenderingX = new FrmCapViewX(MainParent);
            }
            return DbScreen.IRenderingX;
        }

        private void mniTest_Click(object sender, EventArgs e)
        {
            // Toggles the check state and makes mniTest1 visible exactly when the item is checked;
            // Refresh repaints the form.
            mniTest.Checked = !mniTest.Checked;
            if (mniTest.Checked)
            {
                mniTest1.Visible = true;
            }
            else
            {
                mniTest1.Visible = false;
            }
            Refresh();
        }

        private void mniShowPSAS_Click(object sender, EventArgs e)
        {
            // Lists the selected PSA elements from the pile element list, with their count in the
            // title.
            new MessageTextBox(((DbEntityListHasName)DbScreen.PileElem).GetSelectedListName(), "Selected PSA Elements (" + ((DbEntityListHasName)DbScreen.PileElem).CountSelectedList().ToString() + ")");
        }

        private void mniSSModelFreq_Click(object sender, EventArgs e)
        {
            // Processes the output file for the current load case; this command does not check
            // whether the folder exists first.
            new GenerateFreq().ProcessOutFile(LoadCaseUtil.GetLoadCaseFullName());
        }

        /// <summary>
        /// Empty handler; the menu item does nothing.
        /// </summary>
        private void mniRegister_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Single-window pattern for the irregular-sea form, with no validity gate.
        /// </summary>
        private void mniWaveIrregular_Click(object sender, EventArgs e)
        {
            if ((frmDbIrregularSea1 == null) || frmDbIrregularSea1.IsDisposed)
            {
                frmDbIrregularSea1 = new FrmDbIrregularSea();
                ((FrmCapBase)frmDbIrregularSea1).ShowAt(MainParent);
            }
            else
            {
                ((FrmCapBase)frmDbIrregularSea1).Reshow();
            }
        }

        /// <summary>
        /// Single-window pattern for the time-records form, with no validity gate.
        /// </summary>
        private void mniTimeRecords_Click(object sender, EventArgs e)
        {
            if ((frmTimeRecords1 == null) || frmTimeRecords1.IsDisposed)
            {
                frmTimeRecords1 = new FrmTimeRecords();
                ((FrmCapBase)frmTimeRecords1).ShowAt(MainParent);
            }
            else
            {
                ((FrmCapBase)frmTimeRecords1).Reshow();
            }
        }

        /// <summary>
        /// Modal coefficient dialog; nothing is redrawn after it closes.
        /// </summary>
        private void mniWaveLoadCoeff_Click(object sender, EventArgs e)
        {
            ((FrmCapBase)new FrmWaveLoadCoeff()).ShowDialogAt(MainParent);
        }

        private void mniMarinGrowth_Click(object sender, EventArgs e)
        {
            ((FrmCapBase)new FrmDpMarineGrowth()).ShowDialogAt(MainParent);
        }

        /// <summary>
        /// Node reports open only when HasSelectedNodes passes; the same gate applies to the
        /// inertia and code-check reports below.
        /// </summary>
        private void mniReportNodeCoordinates_Click(object sender, EventArgs e)
        {
            if (HasSelectedNodes())
            {
                ((Rpt)new RptNodesCoordinates()).ShowAt(MainParent);
            }
        }

        private void mniReportNodeInertia_Click(object sender, EventArgs e)
        {
            if (HasSelectedNodes())
            {
                ((Rpt)new RptNodesInertia()).ShowAt(MainParent);
            }
        }

        private void mniReportNodeCodeCheck_Click(object sender, EventArgs e)
        {
            if (HasSelectedNodes())
            {
                ((Rpt)new RptNodesCodeCheck()).ShowAt(MainParent);
            }
        }

        /// <summary>
        /// Member reports open only when HasSelectedMembers passes; the same gate applies to the
        /// member reports that follow.
        /// </summary>
        private void mniReportMemberConnectivity_Click(object sender, EventArgs e)
        {
            if (HasSelectedMembers())
            {
                ((Rpt)new RptMembersConnectivity()).ShowAt(MainParent);
            }
        }

        private void mniReportMemberStructural_Click(object sender, EventArgs e)
        {
            if (HasSelectedMembers())
            {
                ((Rpt)new RptMembersStructureProp()).ShowAt(MainParent);
            }
        }

        private void mniMemberHydrodynamic_Click(object sender, EventArgs e)
        {
            if (HasSelectedMembers())
            {
                ((Rpt)new RptMembersHydrodynamics()).ShowAt(MainParent);
            }
        }

        private void mniReportMemberCodeCheck_Click(object sender, EventArgs e)
        {
            if (HasSelectedMembers())
            {
                ((Rpt)new RptMembersCodeCheck()).ShowAt(MainParent);
            }
        }

        private void mniReportMemberCanStub_Click(object sender, EventArgs e)
        {
            if (HasSelectedMembers())
            {
                ((Rpt)new RptMembersCanStub()).ShowAt(MainParent);
            }
        }
    }
}
