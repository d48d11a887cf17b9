/*
 * Handles the main window's menu items that open database editors, reports, result views and the
 * SeaStar import. Most editors are kept in one field per kind and reused: a handler creates the
 * form only when the field is null or the form was disposed, and otherwise calls ReShow or Reshow
 * on the open one, so repeated clicks bring back the same form. Some editors can appear either as
 * standalone windows or inside mainFrame's selected-items panel. Reports are built anew on each
 * click, and result views first call HasValidLoadCaseData or a selection check and return when it
 * fails.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Import;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Results;
using com.solvetix.CapView.Results.Forms;
using com.solvetix.CapView.Select;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
    public partial class FrmCapView : Form,  IAddAction, IRefresh
    {
        private void mniUnhideAll_Click(object sender, EventArgs e) {
            
            DbScreen.UnhideAllWithInvisibleSelected();
        }

        /// <summary>
        /// A new report object is built on each click and shown at MainParent.
        /// </summary>
        private void mniReportMaterials_Click(object sender, EventArgs e) {
            Rpt r = new RptMaterial();
            r.ShowAt(MainParent);
        }

        private void mniRptPsasGeneral_Click(object sender, EventArgs e) {
            Rpt r = new RptPsasGeneral();
            r.ShowAt(MainParent);
        }
        private void mniRptPsasFD_Click(object sender, EventArgs e) {
            Rpt r = new RptPsasForceDisp();
            r.ShowAt(MainParent);
        }

        private void mniRptSoilMat_Click(object sender, EventArgs e) {
            // The constructor flag is true here but false when the same report is written into the
            // combined file in mniReportAll_Click.
            Rpt r = new RptSoilGeneral(true);
            r.ShowAt(MainParent);
        }

        /// <summary>
        /// Prepares the shared open-file dialog ofd with the last SeaStar file when that file still
        /// exists, or else with a folder derived from its path. Returns true only when the user
        /// confirms a file; the caller then reads the chosen path from ofd.FileName.
        /// </summary>
        private bool ImportAdditionalComponents() {
            String rfv = (String)GS.UserProp.Get(CapPropList.IMPORT_SEASTAR_FILE);
            if (File.Exists(rfv)) ofd.FileName = rfv;
            else ofd.FileName = FileUtil.GetValidFolder(rfv);
            

            // Any result other than OK, Cancel included, ends the import before the confirmation
            // is asked.
            if (ofd.ShowDialog(MainParent) != DialogResult.OK)
                return false;
            return true;
        }
        private void mniModelImportSeaStar_Click(object sender, EventArgs e) {
            if (!ImportAdditionalComponents()) return;

            // The import runs only after an explicit Yes; any other answer leaves the project and
            // the stored path unchanged.
            DialogResult dr= MessageUtil.Confirmation(
                "We suggest you to backup this project model before you perform this import.\r\n" +
                "This import will clear your previous selections and all new created objects will then be selected instead.\r\n" + 
                "Do you really want to import into the project now the data from this SeaStar file, " 
                + ofd.FileName + "?");
            if (DialogResult.Yes.Equals(dr)) {
                // The path is remembered only when the import is confirmed, so the next import
                // dialog opens on this file.
                GS.UserProp.Put(CapPropList.IMPORT_SEASTAR_FILE, ofd.FileName);
                var i = new ImportSeaStarInput(ofd.FileName);
                // Cleared first so that only what the import selects is still selected afterwards.
                DbScreen.ClearSelectedAll();   
                // ProcessWithoutSave runs the import, and the redraw after it shows the changed
                // model.
                i.ProcessWithoutSave();
                DbScreen.NewDraw();
            }
        }

        private void mniRptSoilMatPy_Click(object sender, EventArgs e) {
            Rpt r = new RptSoilPyCurves(true);
            r.ShowAt(MainParent);
        }

        private void mniRptSoilMatTz_Click(object sender, EventArgs e) {
            Rpt r = new RptSoilTzCurves(true);
            r.ShowAt(MainParent);
        }

        /// <summary>
        /// The member, brace joint and joint plots share CodeCheckPlot and differ only in the type
        /// passed: 0, 1 and -1.
        /// </summary>
        private void mniMemerIR_Click(object sender, EventArgs e) {
            CodeCheckPlot(0);
        }

        private void mniBraceJointIR_Click(object sender, EventArgs e) {
            CodeCheckPlot(1);
        }

        /// <summary>
        /// The plot form is built only when load case data exist and a code check result file is
        /// found; the type is passed to FrmMemberCodeCheckPlot unchanged.
        /// </summary>
        private void CodeCheckPlot(int type) {
            if (!HasValidLoadCaseData()) return;
            if (!HasCodeCheckDone()) return;
            FrmLoadStepBase f=new FrmMemberCodeCheckPlot(this.MainParent,type);                   
            f.CheckAndShow();
        }

        private bool HasCodeCheckDone() {
            String lcpath = LoadCaseUtil.GetLoadCaseFullName();
            return HasCodeCheckDone(lcpath);
        }

        /// <summary>
        /// Looks in the load case folder for any of five code check result files, and the first
        /// match ends the search. When none exists, this method shows the message itself, so
        /// callers just return on false.
        /// </summary>
        private bool HasCodeCheckDone(string lcpath) {
            if (FileUtil.FileExists(lcpath, "CodeCheck.mem.irc")) return true;
            if (FileUtil.FileExists(lcpath, "JointMaxIRSummary.txt")) return true;
            if (FileUtil.FileExists(lcpath, "ASCE10CodeCheck.mem.irc")) return true;
            if (FileUtil.FileExists(lcpath, "AiscCodeCheck.mem.irc")) return true;
            if (FileUtil.FileExists(lcpath, "Aisc9CodeCheck.mem.irc")) return true;
            MessageBox.Show("No UR data are available for processing. " +
                "Perform Code Check analysis before executing this option", 
                "Information");
            return false;
        }

        private void mniJointIR_Click_1(object sender, EventArgs e) {
            CodeCheckPlot(-1);
        }        

        private void mniModeP_Click(object sender, EventArgs e) {
            setModeAutomatically();
        }

        /// <summary>
        /// Cycles the plot mode 0, 1, 2, 3 and back to 0, skipping 2 while mniMaxIR is disabled.
        /// For example, from mode 1 with mniMaxIR disabled, (1 + 1) % 4 = 2 becomes 3, and from 3
        /// the next mode is 0.
        /// </summary>
        private void setModeAutomatically() {
            int type = (DbScreen.PlotMode + 1) % 4;
            if (!this.mniMaxIR.Enabled && type==2) {
                type = (type + 1) % 4;
            }
            setPlotMode(type);
        }

        private void mniMemberBasic_Click(object sender, EventArgs e) =>
            ShowFrmDbGenericMember(null, true);

        private bool SelectedItemsInfoCanFocus() => false;

        /// <summary>
        /// Shows the generic member editor either standalone or inside mainFrame's selected-items
        /// panel. The standalone path runs when isDialogue is true, when there is no mainFrame, or
        /// when SelectedItemsInfoCanFocus returns false. On that path the ASCE 10 info type opens
        /// its own form; otherwise one FrmDbGenericMember is reused with ReShow(name). On the panel
        /// path the member is looked up by name and passed to a data grid form.
        /// </summary>
        private void ShowFrmDbGenericMember(string name, bool isDialogue) {
            if (isDialogue || mainFrame == null|| !SelectedItemsInfoCanFocus()) {
                if (GetSelectedMemberInfoType() == 1) {    // DataInfo: ANSI ASCE 10
                    ShowFrmDxGenericMemberASCE10(name);
                    return;
                }
                if (FrmDbGenericMember1 == null || FrmDbGenericMember1.IsDisposed) {
                    FrmDbGenericMember1 = new FrmDbGenericMember(name);
                    FrmDbGenericMember1.ShowAt(MainParent);
                } else FrmDbGenericMember1.ReShow(name);
                return;
            }
            DrGenericMember m=DbGenericMember.GetGenericMember(name);

            if (GetSelectedMemberInfoType() == 1) {
                // Only one of the two panel forms is kept open: the general grid is closed before
                // the ASCE 10 grid is shown, and the reverse happens in the other branch.
                this.CloseMainFrameForm(FrmDbGenericMember2);
                if (FrmDxASCE10 == null || FrmDxASCE10.IsDisposed) {
                    FrmDxASCE10 = new FrmDbGenericMemberASCE10DGV(mainFrame, m);
                    // A new form is added to the panel once; later calls only move it to the new
                    // member with SetAfter.
                    SelectedItemsInfoToAdd(FrmDxASCE10);
                } else FrmDxASCE10.SetAfter(m);
                return;
            }

            CloseMainFrameForm(FrmDxASCE10);
            if (FrmDbGenericMember2 == null || FrmDbGenericMember2.IsDisposed) {
                FrmDbGenericMember2 = new FrmDbGenericMemberDGV(mainFrame, m);
                SelectedItemsInfoToAdd(FrmDbGenericMember2);
            }
            else FrmDbGenericMember2.SetAfter(m);
        }

        /// <summary>
        /// Returns 1 only when the ASCE 10 item is checked and the general item is not; every other
        /// state, including neither checked, gives 0.
        /// </summary>
        private int GetSelectedMemberInfoType() {
            if (mniSelItemlMemGeneral.Checked)
                return 0;
            else if (mniSelItemMemASCE10.Checked)
                return 1;
            return 0;
        }

        private void mniNode_Click(object sender, EventArgs e) => ShowFrmDbNode(null, true);

        /// <summary>
        /// Follows the same two-path scheme as the member editor, without the ASCE 10 variant; the
        /// panel path passes the node found by name.
        /// </summary>
        private void ShowFrmDbNode(string name, bool isDialogue) {
            if (isDialogue || mainFrame == null || !SelectedItemsInfoCanFocus()) {
                if (FrmDbNode1 == null || FrmDbNode1.IsDisposed) {
                    FrmDbNode1 = new FrmDbNode(name);
                    (FrmDbNode1).Show(MainParent);
                }
                else FrmDbNode1.ReShow(name);
            }
            else {
                DrNode node=DbNode.GetNode(name);  
                if (FrmDbNode2 == null || FrmDbNode2.IsDisposed) {
                    FrmDbNode2 = new FrmDbNodeDGV(mainFrame, node);
                    SelectedItemsInfoToAdd(FrmDbNode2);
                }
                else FrmDbNode2.SetAfter(node);
            }
        }

        /// <summary>
        /// The group and material editors reopen with Reshow, which takes no name, unlike the
        /// element editors, which pass one to ReShow.
        /// </summary>
        private void mniGroup_Click(object sender, EventArgs e) {
            if (this.frmDbGroup1 == null || this.frmDbGroup1.IsDisposed) {
                this.frmDbGroup1 = new FrmDbGroup();
                this.frmDbGroup1.ShowAt(MainParent);
            } else this.frmDbGroup1.Reshow();
        }

        private void mniPsas_Click(object sender, EventArgs e) {
            ShowFrmDbPileElem(null);
        }

        /// <summary>
        /// The pile, gap and quad element editors open only standalone and take the name to show
        /// through ReShow.
        /// </summary>
        private void ShowFrmDbPileElem(string name) {
            if (FrmDbPileElem1 == null || FrmDbPileElem1.IsDisposed) {
                FrmDbPileElem1 = new FrmDbPileElem(name);
                FrmDbPileElem1.ShowAt(MainParent);
            } else FrmDbPileElem1.ReShow(name);
        }

        private void mniGap_Click(object sender, EventArgs e) {
            ShowFrmDbGapElement(null);
        }

        private void ShowFrmDbGapElement(string name) {
            if (FrmDbGapElement1 == null || FrmDbGapElement1.IsDisposed) {
                FrmDbGapElement1 = new FrmDbGapElement(name);
                (FrmDbGapElement1).Show(MainParent);
            } else FrmDbGapElement1.ReShow(name);
        }

        private void mniMaterial_Click(object sender, EventArgs e) {
            if (this.frmDbGenericMaterial1 == null || this.frmDbGenericMaterial1.IsDisposed) {
                this.frmDbGenericMaterial1 = new FrmDbGenericMaterial();
                this.frmDbGenericMaterial1.ShowAt(MainParent);
            }
            else this.frmDbGenericMaterial1.Reshow();
        }

        private void mniNodalForce_Click(object sender, EventArgs e) {
            ShowFrmDbNodalForce(null, true);
        }

        /// <summary>
        /// Public, unlike the other Show methods here. On the panel path the form is given
        /// DbScreen.NodalForce.NodalForce, read right after a successful Get(name); a failed Get
        /// shows nothing.
        /// </summary>
        public void ShowFrmDbNodalForce(string name, bool isDialogue) {
            if (isDialogue || mainFrame == null || !SelectedItemsInfoCanFocus()) {
                if (FrmDbNodalForce1 == null || FrmDbNodalForce1.IsDisposed) {
                    FrmDbNodalForce1 = new FrmDbNodalForce(name);
                    FrmDbNodalForce1.Show(MainParent);
                }
                else FrmDbNodalForce1.ReShow(name);
            }
            else {
                if (!DbScreen.NodalForce.Get(name))
                    return;
                DrNodalForce nf=DbScreen.NodalForce.NodalForce;
                if (FrmDbNodalForce2 == null || FrmDbNodalForce2.IsDisposed) {
                    FrmDbNodalForce2 = new FrmDbNodalForceDGV(mainFrame, nf);
                    SelectedItemsInfoToAdd(FrmDbNodalForce2);
                }
                else FrmDbNodalForce2.SetAfter(nf);
            }   
        }

        private void mniNodalDisp_Click(object sender, EventArgs e) {
            ShowFrmDbNodalDisp(null);
        }

        private void ShowFrmDbNodalDisp(string name) {
            if (FrmDbNodalDisp1 == null || FrmDbNodalDisp1.IsDisposed) {
                FrmDbNodalDisp1 = new FrmDbNodalDisp(name);
                FrmDbNodalDisp1.Show(MainParent);
            }
            else 
                FrmDbNodalDisp1.ReShow(name);
        }

        private void ShowFrmDbNodalTemperature(string name) {
            if (FrmDbNodalTemp1 == null || FrmDbNodalTemp1.IsDisposed) {
                FrmDbNodalTemp1 = new FrmDbNodalTemperature(name);
                FrmDbNodalTemp1.Show(MainParent);
            } else
                FrmDbNodalTemp1.ReShow(name);
        }

        /// <summary>
        /// The catenary tool is modal and is built anew on each click, unlike the reused editors.
        /// </summary>
        private void mniCatenary_Click(object sender, EventArgs e) {
            FrmDbCatenary f=new FrmDbCatenary();
            f.ShowDialogAt(this.MainParent);
        }

        private void mniReportNodeSlaving_Click(object sender, EventArgs e) {
            // HasSelectedNodes guards this report and the other node reports below, so nothing
            // opens without a node selection.
            if (!HasSelectedNodes()) return;
            Rpt r=new RptNodesSlave();
            r.ShowAt(MainParent);
        }

        private void mniNodeOffset_Click(object sender, EventArgs e) {
            // The max displacement view needs load case data and is reused like the editors,
            // reopening with Reshow.
            if (!HasValidLoadCaseData()) return;
            if (frmNodesMaxDisplacement == null || frmNodesMaxDisplacement.IsDisposed) {
                frmNodesMaxDisplacement = new FrmNodesMaxDisplacement(MainParent);
                frmNodesMaxDisplacement.ShowAt(MainParent);
            }
            else
                frmNodesMaxDisplacement.Reshow();
        }

        private void mniQuadElem_Click(object sender, EventArgs e) {
            ShowFrmDbQuadElem(null);
        }

        private void ShowFrmDbQuadElem(string name) {
            if (FrmDbQuadElem1 == null || FrmDbQuadElem1.IsDisposed) {
                FrmDbQuadElem1 = new FrmDbQuadElem(name);
                (FrmDbQuadElem1).Show(MainParent);
            } else
                FrmDbQuadElem1.ReShow(name);
        }

        private void mniShowQuad_Click(object sender, EventArgs e) {
            new MessageTextBox(DbScreen.QuadElem.GetSelectedListName(),
                "Selected Plate Elements (" + DbScreen.QuadElem.CountSelectedList() + ")");
        }

        private void mniClearQuad_Click(object sender, EventArgs e) {
            DbScreen.ClearSelectedQuadList();
        }

        /// <summary>
        /// The deletion sits between InitializeCurrentList and AddToUndoList, so all the selected
        /// quads come back with one undo; these three calls must stay in this order.
        /// </summary>
        private void mniDeleteQuad_Click(object sender, EventArgs e) {
            if (!HasSelectedQuads()) return;
            DbScreen.UndoProj.InitializeCurrentList("Delete Selected Quad Elements");
            DbScreen.DeleteSelectedQuadElem();
            DbScreen.UndoProj.AddToUndoList();
        }

        private void mniReportQuadConnect_Click(object sender, EventArgs e) {
            if (!HasSelectedQuads()) return;
            Rpt r = new RptQuadConnectivity();
            r.ShowAt(MainParent);
        }

        /// <summary>
        /// The quad force view uses the same guard and reuse as the max displacement view.
        /// </summary>
        private void mniLSQuadForce_Click(object sender, EventArgs e) {
            if (!HasValidLoadCaseData()) return;
            if (frmQuadForce == null || frmQuadForce.IsDisposed) {
                frmQuadForce = new FrmQuadForce(MainParent);
                frmQuadForce.ShowAt(MainParent);
            }
            else
                frmQuadForce.Reshow();
        }

        /// <summary>
        /// Shows the node coordinates report for the selected nodes; the fixity handler below does
        /// the same with the fixity report.
        /// </summary>
        private void mniImportCoordindates_Click(object sender, EventArgs e) {
            if (!HasSelectedNodes()) return;
            Rpt r = new RptNodesCoordinatesOnly();
            r.ShowAt(MainParent);
        }

        private void mniImportFixity_Click(object sender, EventArgs e) {
            if (!HasSelectedNodes()) return;
            Rpt r = new RptNodesFixityOnly();
            r.ShowAt(MainParent);
        }

        private void mniRptConnectivity_Click(object sender, EventArgs e) {
            if (!HasSelectedMembers()) return;
            Rpt r = new RptMembersConnectivityOnly();
            r.ShowAt(MainParent);
        }

        private void mniPsasForce_Click(object sender, EventArgs e) {
            if (!HasValidLoadCaseData()) return;
            if (frmPsasForce == null || frmPsasForce.IsDisposed) {
                frmPsasForce = new FrmPsasForce(MainParent);
                frmPsasForce.ShowAt(MainParent);
            }
            else
                frmPsasForce.Reshow();
        }

        private void mniMemberDispl_Click(object sender, EventArgs e) {
            // The member displacement view is guarded only by the member selection check, not by
            // HasValidLoadCaseData as the other result views are.
            if (!HasSelectedMembers()) return;
            if (frmMemberDisplacement == null || frmMemberDisplacement.IsDisposed) {
                frmMemberDisplacement = new FrmMemberDisplacement(MainParent);
                frmMemberDisplacement.ShowAt(MainParent);
            }
            else
                frmMemberDisplacement.Reshow();
        }

        private void mniRunSeaStar_Click(object sender, EventArgs e) {
            FrmRunSeaStarOny f=new FrmRunSeaStarOny();
            f.ShowDialogAt(MainParent);
        }

        /// <summary>
        /// Writes nearly all reports into one text file chosen by the user, then opens that file
        /// for editing. The folder of the chosen file becomes the default output folder for the
        /// next run.
        /// </summary>
        private void mniReportAll_Click(object sender, EventArgs e) {
            saveFileDialog.InitialDirectory=
                ProjectUtil.GetDefaultFolderNameForOutput();
            if (saveFileDialog.ShowDialog(MainParent) == DialogResult.OK) {
                ProjectUtil.SaveDefaultFolderNameForOutput(
                    FileUtil.GetValidFolder(saveFileDialog.FileName));
                // The status window is advanced with Next before each step, so progress shows
                // while the reports are written; it is closed with Exit before the file is opened.
                FrmStatusReport sr = new FrmStatusReport("Processing data ...", 50);
                sr.Next();
                // Only this first call passes false as the second argument; every later report
                // passes true and writes to the same file name, in the order of these calls.
                new RptNodesCoordinatesOnly().SaveTo(saveFileDialog.FileName, false);
                sr.Next();
                new RptNodesInertia(true).SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptNodesFixityOnly(true).SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptNodesCodeCheck(true).SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptNodesSlave().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptMaterialSelectedOnly().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptMaterialBcStiffness().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptMaterialBcStrength().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptSecGeneral().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptSecAiscAll().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptSecAiscBasic(true).SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptGroup().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptGroupDPBC().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptGroupSlipSlides().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptMembersConnectivityOnly().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptMembersStructureProp().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptMembersAnalysis().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptMembersEccentricity(true).SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptMembersRelease(true).SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptMembersCcUnbracedLength(true).SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptMembersCcKValues(true).SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptMembersCcCm(true).SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptMembersCcOtherProperties(true).SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptMembersCcCanLc(true).SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptMembersLocalParameters().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptMembersCanStub().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptSoilGeneral(false).SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptSoilPyCurves(false).SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptSoilTzCurves(false).SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptPsasGeneral().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptPsasForceDisp().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptPsasForceDispTip().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptNodalForces(1).SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptMemLoadsBasic().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptNodalLoadDisp().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptGapMaterial().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptGapContactPlane().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptGapGeneral().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptWindLeNodes().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptWindLeSurface().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptWindLeLocation().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptSlipSlideBasic().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptQuadMaterial().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptQuadGeneral().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptQuadArea().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                new RptQuadEccentricities().SaveTo(saveFileDialog.FileName, true, true);
                sr.Next();
                // The initial-forces report is processed once with ProcessAll and then saves its
                // axial force section before its moment section.
                var initial = new RptMembersInitialForces(true);
                sr.Next();
                var initial1 = new RptMembersInitialDeformations(true);

                initial.ProcessAll();
                sr.Next();
                initial.SaveAxialForceTo(saveFileDialog.FileName, true, true);
                sr.Next();
                initial.SaveMomentsTo(saveFileDialog.FileName, true, true);
                sr.Next();
                // The two override reports are added with AppendToAllBasic instead of SaveTo,
                // after all the other sections.
                new RptMemberOverrideNonDefault().AppendToAllBasic(saveFileDialog.FileName);
                sr.Next();
                new RptJointOverridesNonDefault().AppendToAllBasic(saveFileDialog.FileName);

                sr.Exit();
                // The file is opened only after the status window has been closed.
                ProjectUtil.EditFile(saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// The gap element, material and contact plane reports show what mniReportAll_Click also
        /// writes to file; the two handlers after them show the All variants of the material and
        /// contact plane reports.
        /// </summary>
        private void mniRptGapElem_Click(object sender, EventArgs e) {
            Rpt r=new RptGapGeneral();
            r.ShowAt(MainParent);
        }

        private void mniRptGapMat_Click(object sender, EventArgs e) {
            Rpt r=new RptGapMaterial();
            r.ShowAt(MainParent);
        }

        private void mniRptGapContact_Click(object sender, EventArgs e) {
            Rpt r=new RptGapContactPlane();
            r.ShowAt(MainParent);
        }

        private void mniRptAllGapMat_Click(object sender, EventArgs e) {
            Rpt r=new RptGapMaterialAll();
            r.ShowAt(MainParent);
        }

        private void mniAllGapContact_Click(object sender, EventArgs e) {
            Rpt r=new RptGapContactPlaneAll();
            r.ShowAt(MainParent);
        }
    }
}
