/*
 * Menu click handlers of the main form cover reports, selection, code checks, SACS partial
 * imports, node alignment and the wave, wind, slip-slide and PSAS elements. Most handlers first
 * run a HasSelected or HasValid check, then build a report or form and show it with
 * ShowAt(MainParent), Show or ShowDialog. Modeless tool windows live in form fields and are
 * reused: a new one is built only when the field is null or disposed, otherwise Reshow is called.
 * Selection changes go through DbScreen and DbEntity.UpdateQuery and are usually followed by
 * DbScreen.NewDraw to repaint. Element deletes sit between UndoProj.InitializeCurrentList and
 * AddToUndoList, and load-case tools start from LoadCaseUtil.GetLoadCaseFullName.
 */
using com.solvetix.CapView.Select;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using System;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.IO.Compression;
using System.Windows.Forms;
using com.solvetix.CapView.CodeCheck;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Import;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Results.Forms;
using com.solvetix.SpecialFiles;
using com.solvetix.CapView.DB.Forms;
using System.Collections;
using com.solvetix.Objects;
using com.solvetix.CapView.Rendering3D;

namespace com.solvetix.CapView.Forms
{
    public partial class FrmCapView : Form, IAddAction, IRefresh
    {
        private void mni3Dirs_Click(object sender, EventArgs e)
        {
            // Nothing is shown when the check fails; the report is built without arguments, so it
            // takes the members from the current screen state itself.
            if (HasSelectedMembers())
            {
                RptMembers3Directions rpt = new RptMembers3Directions();
                rpt.ShowAt(MainParent);
            }
        }

        private void mniRptNodesInDist_Click(object sender, EventArgs e)
        {
            if (HasSelectedNodes())
            {
                // The unit system comes from the stored project property, so the prompt and the
                // value sent to the report use the same units.
                UnitSystem ut = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
                // The default of 0.01 is in database length units and is turned into the user's
                // units for display; the typed value goes back through ToDbLength, so the report
                // always gets a database length.
                double distI = ut.FromDbLength(0.01);
                UtilG.FrmGetDouble frmGetDoubleInput = new UtilG.FrmGetDouble("Input distance (" + ut.GetLengthUnit() + ")", distI);

                // Cancelling the dialog leaves no report; only OK reads frmGetDoubleInput.Data.
                if (frmGetDoubleInput.ShowDialog(MainParent) == DialogResult.OK)
                {
                    RptNodesWithinDistance rpt = new RptNodesWithinDistance(ut.ToDbLength(frmGetDoubleInput.Data));
                    rpt.ShowAt(MainParent);
                }
            }
        }

        private void mniSelectNodeWithMass_Click(object sender, EventArgs e)
        {
            // The old node selection is cleared first, so afterwards the selected nodes are
            // exactly those carrying mass.
            DbScreen.ClearSelectedNodeList();
            foreach (DrNode node in DbNode.List.GetValueList())
            {
                // A node is picked when either MassT or MassR is not zero; EqualsZero is used
                // rather than a direct comparison with 0.
                if (!node.MassT.EqualsZero() || !node.MassR.EqualsZero())
                {
                    node.QuerySelected = true;
                }
            }
            // QuerySelected only flags the nodes, and NewDraw repaints so the flags become
            // visible.
            DbScreen.NewDraw();
        }

        private void mniRstSummaryWeight_Click(object sender, EventArgs e)
        {
            if (HasSelectedMembers())
            {
                // Unlike the other member reports, this one is given the selected generic members
                // directly.
                RptMembersWeight rpt = new RptMembersWeight(DbScreen.GenericMember.GetSelectedList());
                rpt.ShowAt(MainParent);
            }
        }

        private void mniSplitToJoint_Click(object sender, EventArgs e)
        {
            // The form gets this main form as its owner object, which it can use to call back into
            // it.
            FrmAddMemberJoints frmAMJ = new FrmAddMemberJoints(this);
            frmAMJ.ShowAt(MainParent);
        }

        private void mniRptCentroldZ_Click(object sender, EventArgs e)
        {
            if (HasSelectedNodalForces())
            {
                // The centroid is taken about Xyz.KZ; the menu item below opens a form so another
                // axis can be chosen.
                RptNodalForcesCentroid rpt = new RptNodalForcesCentroid(Xyz.KZ, true);
                rpt.ShowAt(MainParent);
            }

        }

        private void mniRptCentroidOther_Click(object sender, EventArgs e)
        {
            FrmRptNodalForceCentroid frmNodalForceCentroid = new FrmRptNodalForceCentroid();
            frmNodalForceCentroid.Show();
        }

        private void mniMslJointStrength_Click(object sender, EventArgs e)
        {
            // The RSM indicator file marks results that must go through RunCapResp before the
            // joint strength form is built.
            string lcFullName = LoadCaseUtil.GetLoadCaseFullName();
            if (LoadCaseUtil.RsmIndicatorFileExist(lcFullName))
            {
                // RunCapResp is called before the form's constructor runs, so the form is created
                // only after this call returns.
                LoadCaseUtil.RunCapResp(lcFullName, true);
            }
            FrmMSLJointStrength frmMSL = new FrmMSLJointStrength(lcFullName, this);
            frmMSL.ShowAt(MainParent);
        }

        private void mniAisc1989_Click(object sender, EventArgs e)
        {
            // Same preparation as the MSL joint strength handler: fetch the load case name and run
            // RunCapResp when the RSM indicator file exists.
            string lcFullName = LoadCaseUtil.GetLoadCaseFullName();
            if (LoadCaseUtil.RsmIndicatorFileExist(lcFullName))
            {
                LoadCaseUtil.RunCapResp(lcFullName, true);
            }
            FileAisc9thEdConfiguration fileAisc = new FileAisc9thEdConfiguration(lcFullName);
            // Both the AISC configuration file and the macro file are read for this load case
            // before the non-modal form receives them.
            fileAisc.Read();
            DfEditMacro macroFile = new DfEditMacro();
            macroFile.Read(lcFullName);
            FrmMemberCodeCheckAisc1989G frmMCC = new FrmMemberCodeCheckAisc1989G(MainParent, fileAisc, macroFile);
            frmMCC.Show();
        }

        private void mniRptPlateVM_Click(object sender, EventArgs e)
        {
            if (HasValidLoadCaseData())
            {
                FrmRptPlateVonMises frmVM = new FrmRptPlateVonMises(MainParent);
                // ShowDialog blocks until the dialog closes, so SetCodeCheckAttributes runs only
                // afterwards and sees whatever the dialog changed.
                frmVM.ShowDialog(MainParent);
                SetCodeCheckAttributes();
            }
        }

        private void mniWaveScatterDiag_Click(object sender, EventArgs e)
        {
            FrmWaveScatterDiagram frmWSD = new FrmWaveScatterDiagram();
            frmWSD.Show();
        }

        private void mniEditAOG_Click(object sender, EventArgs e)
        {
        }

        private void mniDelMemMat_Click(object sender, EventArgs e)
        {
            // Deletion goes ahead only when ClearAll(2) returns true; unlike the element deletes
            // further down, it is not wrapped in InitializeCurrentList and AddToUndoList.
            if (DbScreen.UndoProj.ClearAll(2))
            {
                // Names of every material used by a generic member; DeleteNotInList removes each
                // generic material whose name is missing from this list.
                SortedList usedMats = DbGenericMember.GetAllUsedMaterialNames1();
                DbScreen.GenMat.DeleteNotInList(usedMats, true);
            }
        }

        private void mniRptBcProperties_Click(object sender, EventArgs e)
        {
            if (HasSelectedMembers())
            {
                RptMaterialBcStiffness rptmbc = new RptMaterialBcStiffness();
                rptmbc.ShowAt(MainParent);
            }
        }

        private void mniRptBcStrength_Click(object sender, EventArgs e)
        {
            if (HasSelectedMembers())
            {
                RptMaterialBcStrength rptbcs = new RptMaterialBcStrength();
                rptbcs.ShowAt(MainParent);
            }
        }

        /// <summary>
        /// Joins the selected lists of nine element kinds into one ArrayList in a fixed order,
        /// starting with generic members and ending with slip-slide elements. An empty result means
        /// nothing of those kinds is selected.
        /// </summary>
        public ArrayList GetSelectedElementsList()
        {
            ArrayList selectedElemList = new ArrayList();
            selectedElemList.AddRange(DbScreen.GenericMember.GetSelectedList());
            selectedElemList.AddRange(DbScreen.GapElem.GetSelectedList());
            selectedElemList.AddRange(DbScreen.PileElem.GetSelectedList());
            selectedElemList.AddRange(DbScreen.QuadElem.GetSelectedList());
            selectedElemList.AddRange(DbScreen.WaveInDeckE.GetSelectedList());
            selectedElemList.AddRange(DbScreen.CableElem.GetSelectedList());
            selectedElemList.AddRange(DbScreen.LumpedNodeE.GetSelectedList());
            selectedElemList.AddRange(DbScreen.WindLoadE.GetSelectedList());
            selectedElemList.AddRange(DbScreen.SlipSlideE.GetSelectedList());

            return selectedElemList;
        }

        private void mniSelectGroupFromMembers_Click(object sender, EventArgs e)
        {
            // Works in two passes: first the distinct group names of the selected elements are
            // collected, then every element on screen whose name has one of those group names is
            // selected.
            ArrayList selectedElemList = GetSelectedElementsList();
            ArrayList groupNameList = new ArrayList();
            foreach (Entity en in selectedElemList)
            {
                // GetGroupNameWithDash derives the group from the element name, so elements in one
                // group are found by name alone; the Contains check keeps each group name once.
                String groupName1 = CapView.Objects.GroupBase.GetGroupNameWithDash(en.Name);
                if (!groupNameList.Contains(groupName1))
                {
                    groupNameList.Add(groupName1);
                }
            }
            // Elements already selected stay selected, because this pass only sets the query flag
            // to true and never clears it.
            foreach (Entity en in DbScreen.ScreenElementsList())
            {
                String groupName1 = CapView.Objects.GroupBase.GetGroupNameWithDash(en.Name);
                if (groupNameList.Contains(groupName1))
                {
                    DbEntity.UpdateQuery(en, true);
                }
            }
            DbScreen.NewDraw();
        }

        private void mniSelectPsasBasic_Click(object sender, EventArgs e)
        {
            // A new window is built only when none exists or the old one was closed and disposed;
            // otherwise the same instance and its state are reshown. The other reusable tool
            // windows in this file follow the same pattern.
            if (frmSelectPsas1 == null || frmSelectPsas1.IsDisposed)
            {
                frmSelectPsas1 = new FrmSelectPsas1(MainParent);
                frmSelectPsas1.ShowAt(MainParent);
            }
            else
            {
                frmSelectPsas1.Reshow();
            }
        }

        private void mniSelectPsasFD_Click(object sender, EventArgs e)
        {
            if (frmSelectPsasFD == null || frmSelectPsasFD.IsDisposed)
            {
                frmSelectPsasFD = new FrmSelectPsasFD(MainParent);
                frmSelectPsasFD.ShowAt(MainParent);
            }
            else
            {
                frmSelectPsasFD.Reshow();
            }
        }

        private void mniSelectPsasMaterial_Click(object sender, EventArgs e)
        {
            if (frmSelectPsasMat == null || frmSelectPsasMat.IsDisposed)
            {
                frmSelectPsasMat = new FrmSelectPsasMat(MainParent);
                frmSelectPsasMat.ShowAt(MainParent);
            }
            else
            {
                frmSelectPsasMat.Reshow();
            }
        }

        private void mniRptSoilMatGen1_Click(object sender, EventArgs e)
        {
            // The soil reports here are all built with false.
            RptSoilGeneral rpt = new RptSoilGeneral(false);
            rpt.ShowAt(MainParent);
        }

        private void mniRepSoilMatPY1_Click(object sender, EventArgs e)
        {
            RptSoilPyCurves rpt = new RptSoilPyCurves(false);
            rpt.ShowAt(MainParent);
        }

        private void mniSoilMatTz1_Click(object sender, EventArgs e)
        {
            RptSoilTzCurves rpt = new RptSoilTzCurves(false);
            rpt.ShowAt(MainParent);
        }

        private void mniMLSumOfLoads_Click(object sender, EventArgs e)
        {
            if (HasSelectedMemberLoads())
            {
                RptMemLoadsSumInGroup rpt = new RptMemLoadsSumInGroup();
                rpt.ShowAt(MainParent);
            }
        }

        private void mniExplorerLCF_Click(object sender, EventArgs e)
        {
            string lcFullName = LoadCaseUtil.GetLoadCaseFullName();
            // Explorer is started with the load case full name as its argument, so it opens at
            // that location.
            System.Diagnostics.Process.Start("explorer.exe", lcFullName);
        }

        private void mniFroude_Click(object sender, EventArgs e)
        {
            // Passing null opens the Froude-Krylov wave form with no element preloaded; the Add
            // menu item below does the same thing.
            ShowFrmDbFroudeKrylovWave(null);
        }

        private void mniDiffraction_Click(object sender, EventArgs e)
        {
            ShowFrmDbDiffractionBasedWave(null);
        }

        private void mniDeleteFKW_Click(object sender, EventArgs e)
        {
            if (HasSelectedFroudeKrylovWaves())
            {
                // The label names this step in the undo list; the delete runs between
                // InitializeCurrentList and AddToUndoList, the same bracket the wind-load and
                // slip-slide deletes use.
                DbScreen.UndoProj.InitializeCurrentList("Delete Selected Froude Krylov Wave Elements");
                DbScreen.DeleteSelectedFroudeKrylovWaveElem();
                DbScreen.UndoProj.AddToUndoList();
            }
        }

        private void mniDeleteDBW_Click(object sender, EventArgs e)
        {
            if (HasSelectedDiffractionBasedWaves())
            {
                DbScreen.UndoProj.InitializeCurrentList("Delete Selected Diffraction Based Wave Elements");
                DbScreen.DeleteSelectedDiffractionBasedWaveElem();
                DbScreen.UndoProj.AddToUndoList();
            }
        }

        private void mniClearFKW_Click(object sender, EventArgs e)
        {
            // Only clears the selection; no elements are deleted and no undo step is recorded.
            DbScreen.ClearSelectedFroudeKrylovWaveList();
        }

        private void mniClearDBW_Click(object sender, EventArgs e)
        {
            DbScreen.ClearSelectedDiffractionBasedWaveList();
        }

        private void mniAddFKW_Click(object sender, EventArgs e)
        {
            ShowFrmDbFroudeKrylovWave(null);
        }

        private void mniAddDBW_Click(object sender, EventArgs e)
        {
            ShowFrmDbDiffractionBasedWave(null);
        }

        private void mniWaveKineCommon_Click(object sender, EventArgs e)
        {
            if (frmCreateWaveKinematicMultipleLoads == null || frmCreateWaveKinematicMultipleLoads.IsDisposed)
            {
                frmCreateWaveKinematicMultipleLoads = new FrmCreateWaveKinematicMultipleLoads(MainParent);
                frmCreateWaveKinematicMultipleLoads.ShowAt(MainParent);
            }
            else
            {
                frmCreateWaveKinematicMultipleLoads.Reshow();
            }
        }

        private void mniMassInertiaCommon_Click(object sender, EventArgs e)
        {
            if (HasValidLoadCaseData())
            {
                FrmCreateMassInertiaMultipleLoads frmMI = new FrmCreateMassInertiaMultipleLoads(MainParent);
                // The mass and inertia form is modal and opens only when HasValidLoadCaseData
                // passes.
                frmMI.ShowDialog(MainParent);
            }
        }

        private void mniModeShapeFile_Click(object sender, EventArgs e)
        {
            // The mode shape form needs valid mode shape data, not load case data.
            if (HasValidModeShapeData())
            {
                FrmCreateModeShapes frmModeShape = new FrmCreateModeShapes(MainParent);
                frmModeShape.ShowAt(MainParent);
            }
        }

        private void RptRptMassSeaStarDOF_Click(object sender, EventArgs e)
        {
            FrmCreateMassVectorSeaStar frmCMV = new FrmCreateMassVectorSeaStar(MainParent);
            // No validity check is made before this modal form opens.
            frmCMV.ShowDialog(MainParent);
        }

        private void mniMSxF_Click(object sender, EventArgs e)
        {
            if (frmToolModeShapesXForces == null || frmToolModeShapesXForces.IsDisposed)
            {
                frmToolModeShapesXForces = new FrmToolModeShapesXForces();
                frmToolModeShapesXForces.ShowAt(MainParent);
            }
            else
            {
                frmToolModeShapesXForces.Reshow();
            }
        }

        private void mniMSxMass_Click(object sender, EventArgs e)
        {
            if (frmToolModeShapesXMass == null || frmToolModeShapesXMass.IsDisposed)
            {
                frmToolModeShapesXMass = new FrmToolModeShapesXMass();
                frmToolModeShapesXMass.ShowAt(MainParent);
            }
            else
            {
                frmToolModeShapesXMass.Reshow();
            }
        }

        private void mniPsasTzVC_Click(object sender, EventArgs e)
        {
            // ProcessAllDataAndDisplay takes a curve index: 0 is PyVC, 1 PyDC, 2 TzVC, 3 TzDC, 4
            // EbVC and 5 EBDC, each with true as the second argument.
            new RptPsasForceDispCurves().ProcessAllDataAndDisplay(2, true);
        }

        private void mniPsasPyVC_Click(object sender, EventArgs e)
        {
            new RptPsasForceDispCurves().ProcessAllDataAndDisplay(0, true);
        }

        private void mniPsasPyDC_Click(object sender, EventArgs e)
        {
            new RptPsasForceDispCurves().ProcessAllDataAndDisplay(1, true);
        }

        private void mniPsasTzDC_Click(object sender, EventArgs e)
        {
            new RptPsasForceDispCurves().ProcessAllDataAndDisplay(3, true);
        }

        private void mniPsasEbVC_Click(object sender, EventArgs e)
        {
            new RptPsasForceDispCurves().ProcessAllDataAndDisplay(4, true);
        }

        private void mniPsasEBDC_Click(object sender, EventArgs e)
        {
            new RptPsasForceDispCurves().ProcessAllDataAndDisplay(5, true);
        }

        private void mniPsasCapacitySummary_Click(object sender, EventArgs e)
        {
            RptPsasPileCapacity rpt = new RptPsasPileCapacity();
            rpt.ShowAt(MainParent);
        }

        private void mniSelectPSASThrough_Click(object sender, EventArgs e)
        {
            // The PSAS elements are found from the selected pile heads; UpdateQueryInList selects
            // them and fills updateAlist with the entities it changed.
            ArrayList beSelectedAlist = DbGenericMember.SelectPSASThroughAllSelectedPileHeads();
            ArrayList updateAlist = new ArrayList();
            DbEntity.UpdateQueryInList(beSelectedAlist, true, updateAlist);
            // Only the entities that were changed go into the previous-entity list used for undo,
            // and the screen is repainted afterwards.
            DbScreen.AddToPreviousEntityListForUndo(updateAlist);
            DbScreen.NewDraw();
        }

        private void mniPsasForceDisp_Click(object sender, EventArgs e)
        {
            FrmRptPsasForceDeform fr = new FrmRptPsasForceDeform();
            fr.Show();
        }

        private void mniSelectAllShown1_Click(object sender, EventArgs e)
        {
            // Both flags are true here; the screen is redrawn afterwards so the new selection
            // shows.
            DbScreen.SelectAllShown(true, true);
            DbScreen.NewDraw();
        }

        private void mniSelectNodesLinked_Click(object sender, EventArgs e)
        {
            DbScreen.SelectNodesLinkedToSelected();
        }

        private void mniSelectMembersLinked_Click(object sender, EventArgs e)
        {
            // Unlike the node-linking handlers around it, this one calls NewDraw itself after
            // selecting.
            DbScreen.SelectGenericMembersLinkedToSelectedNodes();
            DbScreen.NewDraw();
        }

        private void mniSelectNodesLinked2Members_Click(object sender, EventArgs e)
        {
            DbScreen.SelectNodesLinkedToSelected();
        }

        private void mniSelectObectsLinkedToNodes_Click(object sender, EventArgs e)
        {
            DbScreen.SelectAllObjectsLinkedToSelectedNodes();
        }

        private void mniAlignNodes_Click(object sender, EventArgs e)
        {
            // Moves each selected node onto the straight line between its two neighbour nodes,
            // where the neighbours are found through the selected generic members that end at that
            // node.
            ArrayList selNodesAL = DbScreen.Node.GetSelectedList();
            ArrayList selMembersAL = DbScreen.GenericMember.GetSelectedList();
            // The handler stops only when both lists are empty; with members but no nodes the loop
            // below runs zero times and only the redraw happens.
            if (selMembersAL.Count == 0 && selNodesAL.Count == 0)
            {
                MessageBox.Show("Need to select nodes and associated members first.");
                return;
            }
            foreach (DrNode nd in selNodesAL)
            {
                // shouldArrange turns false when a third selected member reaches this node, so
                // nodes with more than two linked selected members are left where they are.
                bool shouldArrange = true;
                Double3D nearNodePoint1 = null;
                Double3D nearNodePoint2 = null;
                DrGenericMember nearNodeMemb1 = null;
                DrGenericMember nearNodeMemb2 = null;
                foreach (DrGenericMember membS in selMembersAL)
                {
                    DrNode ndS = null;
                    // The neighbour is the member's other end: NodeJ when this node is NodeI,
                    // NodeI when it is NodeJ; members not ending at this node are skipped.
                    if (nd.Name.Equals(membS.NodeI))
                    {
                        ndS = DbNode.GetNode(membS.NodeJ);
                    }
                    else if (nd.Name.Equals(membS.NodeJ))
                    {
                        ndS = DbNode.GetNode(membS.NodeI);
                    }
                    if (ndS != null)
                    {
                        if (nearNodePoint1 == null)
                        {
                            nearNodePoint1 = ndS.PointT;
                            nearNodeMemb1 = membS;
                        }
                        else if (nearNodePoint2 == null)
                        {
                            nearNodePoint2 = ndS.PointT;
                            nearNodeMemb2 = membS;
                        }
                        else
                        {
                            shouldArrange = false;
                            break;
                        }
                    }
                }
                // Both neighbours must have been found; a node with only one linked selected
                // member is not moved.
                if (shouldArrange && nearNodePoint1 != null && nearNodePoint2 != null)
                {
                    double dist1 = 1.0;
                    double dist2 = 1.0;
                    Double3D pt0 = new Double3D(nd.PointT);
                    // When both neighbours share the same Z, pt0 is moved to that Z and full 3D
                    // distances are used; otherwise only the vertical distances to each neighbour
                    // are used.
                    if (nearNodePoint1.Z.Equals(nearNodePoint2.Z))
                    {
                        pt0.Z = nearNodePoint1.Z;
                        dist1 = pt0.GetDistanceTo(nearNodePoint1);
                        dist2 = pt0.GetDistanceTo(nearNodePoint2);
                    }
                    else
                    {
                        dist1 = System.Math.Abs(pt0.Z - nearNodePoint1.Z);
                        dist2 = System.Math.Abs(pt0.Z - nearNodePoint2.Z);
                    }
                    // New point = P2 + (P1 - P2) * dist2 / (dist1 + dist2). Example: P1 at Z 10,
                    // P2 at Z 0, node at Z 3 gives dist1 7 and dist2 3, so the factor is 0.3 and
                    // the node lands at Z 3 on the line.
                    Double3D pt1 = nearNodePoint1 - nearNodePoint2;
                    pt1.MultipliedBy(dist2 / (dist1 + dist2));
                    pt1.Add(nearNodePoint2);
                    // The node's point is changed in place, and the node is then passed to Replace
                    // in the screen node list.
                    nd.PointT.Set(pt1);
                    DbScreen.Node.Replace(nd);
                    if (shouldArrange)
                    {
                        // The two members touching the moved node get UpdateQuery with false, the
                        // opposite of the true used by the selection handlers.
                        DbEntity.UpdateQuery(nearNodeMemb1, false);
                        DbEntity.UpdateQuery(nearNodeMemb2, false);
                    }
                }
            }
            DbScreen.NewDraw();
        }

        private void mniImportSACSLoad2NL_Click(object sender, EventArgs e)
        {
            // A null file name means no file was chosen, so nothing is imported; the SACS handlers
            // below check it the same way.
            string fileFullName = ProjectUtil.GetImportFileFullName();
            if (fileFullName == null) return;
            // Only the load cards are imported from the SACS input, not the full model.
            ImportSacsInput import = new ImportSacsInput(fileFullName);
            import.ImportLoadCardsOnly();
        }

        private void mniTRGeneration_Click(object sender, EventArgs e)
        {
            ShowFrmVesselMotionsGeneration();
        }

        private void ShowFrmVesselMotionsGeneration()
        {
            // Same reuse pattern as the other tool windows; the form is built with null.
            if (FrmVesselMotionsGeneration1 == null || FrmVesselMotionsGeneration1.IsDisposed)
            {
                FrmVesselMotionsGeneration1 = new FrmVesselMotionsGeneration(null);
                FrmVesselMotionsGeneration1.ShowAt(MainParent);
            }
            else
            {
                FrmVesselMotionsGeneration1.Reshow();
            }
        }

        private void mniWindLE_Click(object sender, EventArgs e)
        {
            ShowFrmDbWindLoadElem(null);
        }

        private void mniSacsArea_Click(object sender, EventArgs e)
        {
            string fileFullName = ProjectUtil.GetImportFileFullName();
            if (fileFullName == null) return;
            // Only the wind area cards of the SACS file are processed.
            ImportSacsInput import = new ImportSacsInput(fileFullName);
            import.ProcessWindAreaCardsOnly();
        }

        private void mniShowFK_Click(object sender, EventArgs e)
        {
            // Lists the names of the selected Froude-Krylov wave elements, with their count in the
            // window title.
            new MessageTextBox(DbScreen.FroudeKrylovWaveE.GetSelectedListName(),
              "Selected Froude-Krylov Wave Elements (" + DbScreen.FroudeKrylovWaveE.CountSelectedList() + ")");
        }

        private void mniShowDB_Click(object sender, EventArgs e)
        {
            // Same listing for the diffraction-based wave elements, with the count of selected
            // ones in the title.
            new MessageTextBox(DbScreen.DiffractionBasedWaveE.GetSelectedListName(), "Selected Diffraction-Based Wave Elements (" + DbScreen.DiffractionBasedWaveE.CountSelectedList() + ")");
        }

        private void mniShowWL_Click(object sender, EventArgs e)
        {
            new MessageTextBox(DbScreen.WindLoadE.GetSelectedListName(),
              "Selected Wind Load Elements (" + DbScreen.WindLoadE.CountSelectedList() + ")");
        }

        private void mniClearWL_Click(object sender, EventArgs e)
        {
            DbScreen.ClearSelectedWindLoadElemList();
        }

        private void mniDeleteWL_Click(object sender, EventArgs e)
        {
            if (HasSelectedWindLoadElems())
            {
                // Recorded as one undo step named after the action, like the other element
                // deletes.
                DbScreen.UndoProj.InitializeCurrentList("Delete Selected Wind Load Elements");
                DbScreen.DeleteSelectedWindLoadElem();
                DbScreen.UndoProj.AddToUndoList();
            }
        }

        private void mniRptWleLocation_Click(object sender, EventArgs e)
        {
            RptWindLeLocation rpt = new RptWindLeLocation();
            rpt.ShowAt(MainParent);
        }

        private void mniRptWleNodes_Click(object sender, EventArgs e)
        {
            RptWindLeNodes rpt = new RptWindLeNodes();
            rpt.ShowAt(MainParent);
        }

        private void mniRptWleAreas_Click(object sender, EventArgs e)
        {
            RptWindLeSurface rpt = new RptWindLeSurface();
            rpt.ShowAt(MainParent);
        }

        private void mniImportSacsLCOMB_Click(object sender, EventArgs e)
        {
            string fileFullName = ProjectUtil.GetImportFileFullName();
            if (fileFullName == null) return;
            // Only the load combinations of the SACS file are processed.
            ImportSacsInput import = new ImportSacsInput(fileFullName);
            import.ProcessLoadCombinationsOnly();
        }

        private void mniSlipSlideLE_Click(object sender, EventArgs e)
        {
            ShowFrmDbSlipSlideElem(null);
        }

        private void mniClearSS_Click(object sender, EventArgs e)
        {
            DbScreen.ClearSelectedSlipSlideElemList();
        }

        private void mniShowSS_Click(object sender, EventArgs e)
        {
            // Lists the selected slip-slide element names, with their count in the title.
            new MessageTextBox(DbScreen.SlipSlideE.GetSelectedListName(),
              "Selected Slip-Side Elements (" + DbScreen.SlipSlideE.CountSelectedList() + ")");
        }

        private void mniDeleteSS_Click(object sender, EventArgs e)
        {
            if (HasSelectedSlipSlideElems())
            {
                // The slip-slide delete uses the same undo bracket as the wave and wind-load
                // deletes.
                DbScreen.UndoProj.InitializeCurrentList("Delete Selected Slip Slide Elements");
                DbScreen.DeleteSelectedSlipSlideElem();
                DbScreen.UndoProj.AddToUndoList();
            }
        }

        private void mniRptSsBasic_Click(object sender, EventArgs e)
        {
            RptSlipSlideBasic rpt = new RptSlipSlideBasic();
            rpt.ShowAt(MainParent);
        }

        private void mniRptSsGroup_Click(object sender, EventArgs e)
        {
            RptGroupSlipSlides rpt = new RptGroupSlipSlides();
            rpt.ShowAt(MainParent);
        }

        private void mniSelectElemNameList_Click(object sender, EventArgs e)
        {
            if (frmListSelectElements == null || frmListSelectElements.IsDisposed)
            {
                // The element name-list picker is built from FrmListSelectBase directly, while the
                // node picker below uses FrmListSelectNodes.
                frmListSelectElements = new FrmListSelectBase();
                frmListSelectElements.ShowAt(MainParent);
            }
            else
            {
                frmListSelectElements.Reshow();
            }
        }

        private void mniNodeSelectNameList_Click(object sender, EventArgs e)
        {
            if (frmListSelectNodes == null || frmListSelectNodes.IsDisposed)
            {
                frmListSelectNodes = new FrmListSelectNodes();
                frmListSelectNodes.ShowAt(MainParent);
            }
            else
            {
                frmListSelectNodes.Reshow();
            }
        }

        private void mniRptMemberCAP_Click(object sender, EventArgs e)
        {
            if (HasSelectedMembers())
            {
                // Shown only when generic members are selected.
                RptMembersAnalysis rptMemCap = new RptMembersAnalysis();
                rptMemCap.ShowAt(MainParent);
            }
        }

        private void mniRptPsasFDTip_Click(object sender, EventArgs e)
        {
            // Like the other PSAS reports, this one opens with no selection check.
            RptPsasForceDispTip rpt = new RptPsasForceDispTip();
            rpt.ShowAt(MainParent);
        }

    }
}
