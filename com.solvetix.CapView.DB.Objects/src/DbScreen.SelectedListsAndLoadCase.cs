/*
 * Holds the selection, deletion, load-case switching, ghost-member lookup, ground-motion and
 * redraw helpers that the screen commands call. The selection methods walk each entity list and
 * test node names against the current selection; every change is gathered in one undo list, passed
 * to AddToPreviousEntityListForUndo, and most then redraw. A load-case change stores the new name
 * and then resets per-case caches before reading them again. The ghost-member and ground-motion
 * data are cached and built again on demand. Drawing goes through DirectX when DxDraw1 is visible,
 * and otherwise into a bitmap held in mainImage for MainPic.
 */
#region Namespaces

using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Rendering3D;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;
using Microsoft.DirectX;

#endregion

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// DbScreen is a single-instance class to store all the macro and data used for dispaly
    /// </summary>
    public sealed partial class DbScreen : DbHasName
    {
        /// <summary>
        /// Selects every load and element that touches at least one selected node, and records all
        /// the changes as one undo step.
        /// </summary>
        public static void SelectAllObjectsLinkedToSelectedNodes()
        {
            // Selected nodes keyed by name, so each later test is a single ContainsKey lookup.
            var nList = new SortedList();
            foreach (DrNode nD in DbNode.List.GetValueList())
            {
                if (nD.QuerySelected)
                    nList.Add(nD.Name, nD);
            }

            // Filled by every UpdateQuery call below and handed over once at the end, so a single
            // undo brings back the whole selection.
            var undoList = new ArrayList();
            DbGenericMember.SelectMembersLinkedToSelectedNodes(nList, undoList);
            foreach (DrNodalForce nF in DbNodalForce.List.GetValueList()) UpdateQuery(nF, nList, nF.Node, undoList);
            foreach (DrNodalDisp nD in DbNodalDisp.List.GetValueList()) UpdateQuery(nD, nList, nD.Node, undoList);
            foreach (DrNodalTemperature nT in DbNodalTemperature.List.GetValueList())
                UpdateQuery(nT, nList, nT.Node, undoList);
            foreach (DrPileElem pE in DbPileElem.List.GetValueList()) UpdateQuery(pE, nList, pE.NodeJPile, undoList);
            foreach (DrGapElement gE in DbGapElement.List.GetValueList()) UpdateQuery(gE, nList, gE.Node1N, undoList);
            // Multi-node elements stop at their first node found in the set, so each one is
            // selected once. A null name is skipped before the lookup, because
            // SortedList.ContainsKey throws on a null key.
            foreach (DrQuadElem qE in DbQuadElem.List.GetValueList())
                foreach (string eN in qE.Nodes)
                    if (eN != null && UpdateQuery(qE, nList, eN, undoList))
                        break;
            foreach (DrSolid3DElem s3DE in DbSolid3DElem.List.GetValueList())
                foreach (string s3DEn in s3DE.Nodes)
                    if (s3DEn != null && UpdateQuery(s3DE, nList, s3DEn, undoList))
                        break;
            foreach (DrWaveInDeck wIdE in DbWaveInDeck.List.GetValueList())
                foreach (string wIdEn in wIdE.Nodes)
                    if (wIdEn != null && UpdateQuery(wIdE, nList, wIdEn, undoList))
                        break;
            foreach (DrWindLoadElem wE in DbWindLoadElem.List.GetValueList())
                foreach (string wEn in wE.StructuralNodes)
                    if (wEn != null && UpdateQuery(wE, nList, wEn, undoList))
                        break;
            foreach (DrLumpedNode lN in DbLumpedNode.List.GetValueList()) UpdateQuery(lN, nList, lN.NodeN, undoList);
            foreach (DrFroudeKrylovWave fK in DbFroudeKrylovWave.List.GetValueList())
                UpdateQuery(fK, nList, fK.NodeN, undoList);
            foreach (DrDiffractionBasedWave dB in DbDiffractionBasedWave.List.GetValueList())
                UpdateQuery(dB, nList, dB.NodeN, undoList);
            foreach (DrSlipSlideElem sSE in DbSlipSlideElem.List.GetValueList())
                UpdateQuery(sSE, nList, sSE.SlipNode, undoList);

            // The undo entry is registered before the redraw, and only after every list has been
            // visited.
            AddToPreviousEntityListForUndo(undoList);
            NewDraw();
        }

        /// <summary>
        /// Selects the entity through DbEntity.UpdateQuery when nodeName is among the selected
        /// nodes, and returns true so the callers looping over several nodes can stop early;
        /// otherwise it changes nothing and returns false.
        /// </summary>
        private static bool UpdateQuery(Entity entity, SortedList nList, string nodeName, ArrayList undoList)
        {
            if (nList.ContainsKey(nodeName))
            {
                DbEntity.UpdateQuery(entity, true, undoList);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Selects the I, J and K nodes of every generic member, whether or not that member is
        /// selected. Unlike the other selection commands, it does not call NewDraw.
        /// </summary>
        public static void SelectNodesLinkedToGenericMembers()
        {
            var undoList = new ArrayList();
            foreach (DrGenericMember gmD in DbGenericMember.List.GetValueList())
            {
                SetNodeToSelected(gmD.NodeI, undoList);
                SetNodeToSelected(gmD.NodeJ, undoList);
                SetNodeToSelected(gmD.NodeK, undoList);
            }

            AddToPreviousEntityListForUndo(undoList);
        }

        /// <summary>
        /// Gathers the node names from GetNodesLinkedToSelected, selects each of those nodes,
        /// records the changes as one undo step and redraws.
        /// </summary>
        public static void SelectNodesLinkedToSelected()
        {
            ArrayList nList = GetNodesLinkedToSelected();
            var undoList = new ArrayList();
            foreach (string nStr in nList) SetNodeToSelected(nStr, undoList);

            AddToPreviousEntityListForUndo(undoList);
            NewDraw();
        }

        /// <summary>
        /// Returns the node names used by each selected drawable entity, with each name kept once
        /// and in first-seen order. A selected node gives its own name; elements and loads give the
        /// nodes they reference. Entity types not listed below add nothing.
        /// </summary>
        public static ArrayList GetNodesLinkedToSelected()
        {
            var list = new ArrayList();
            foreach (Entity entity in ScreenList())
                if (entity is IDraw && entity.QuerySelected)
                    if (entity is DrNode)
                    {
                        VectorUtil.AddStringToArrayIfNotExist(((DrNode)entity).Name, list);
                    }
                    else if (entity is DrGenericMember)
                    {
                        var gmD = (DrGenericMember)entity;
                        VectorUtil.AddStringToArrayIfNotExist(gmD.NodeI, list);
                        VectorUtil.AddStringToArrayIfNotExist(gmD.NodeJ, list);
                        VectorUtil.AddStringToArrayIfNotExist(gmD.GetNodeK(), list);
                    }
                    else if (entity is DrPileElem)
                    {
                        var pE = (DrPileElem)entity;
                        VectorUtil.AddStringToArrayIfNotExist(pE.NodeIFreeField, list);
                        VectorUtil.AddStringToArrayIfNotExist(pE.NodeJPile, list);
                        VectorUtil.AddStringToArrayIfNotExist(pE.NodeKAxialDir, list);
                    }
                    else if (entity is DrGapElement)
                    {
                        var gE = (DrGapElement)entity;
                        VectorUtil.AddStringToArrayIfNotExist(gE.Node1N, list);
                        VectorUtil.AddStringToArrayIfNotExist(gE.Node2I, list);
                        VectorUtil.AddStringToArrayIfNotExist(gE.Node3J, list);
                        VectorUtil.AddStringToArrayIfNotExist(gE.Node4M, list);
                    }
                    else if (entity is DrQuadElem)
                    {
                        foreach (string eN in ((DrQuadElem)entity).Nodes)
                            VectorUtil.AddStringToArrayIfNotExist(eN, list);
                    }
                    else if (entity is DrSolid3DElem)
                    {
                        foreach (string eN in ((DrSolid3DElem)entity).Nodes)
                            VectorUtil.AddStringToArrayIfNotExist(eN, list);
                    }
                    else if (entity is DrWaveInDeck)
                    {
                        foreach (string eN in ((DrWaveInDeck)entity).Nodes) VectorUtil.AddStringToArrayIfNotExist(eN, list);
                    }
                    else if (entity is DrWindLoadElem)
                    {
                        foreach (string eN in ((DrWindLoadElem)entity).StructuralNodes)
                            VectorUtil.AddStringToArrayIfNotExist(eN, list);
                    }
                    else if (entity is DrLumpedNode)
                    {
                        VectorUtil.AddStringToArrayIfNotExist(((DrLumpedNode)entity).NodeN, list);
                    }
                    else if (entity is DrFroudeKrylovWave)
                    {
                        VectorUtil.AddStringToArrayIfNotExist(((DrFroudeKrylovWave)entity).NodeN, list);
                    }
                    else if (entity is DrDiffractionBasedWave)
                    {
                        VectorUtil.AddStringToArrayIfNotExist(((DrDiffractionBasedWave)entity).NodeN, list);
                    }
                    else if (entity is DrCableElem)
                    {
                        var cE = (DrCableElem)entity;
                        VectorUtil.AddStringToArrayIfNotExist(cE.NodeIConnect, list);
                        VectorUtil.AddStringToArrayIfNotExist(cE.NodeJAnchor, list);
                        VectorUtil.AddStringToArrayIfNotExist(cE.NodeKDirection, list);
                    }
                    else if (entity is DrNodalForce)
                    {
                        VectorUtil.AddStringToArrayIfNotExist(((DrNodalForce)entity).Node, list);
                    }
                    else if (entity is DrNodalDisp)
                    {
                        VectorUtil.AddStringToArrayIfNotExist(((DrNodalDisp)entity).Node, list);
                    }
                    else if (entity is DrNodalTemperature)
                    {
                        VectorUtil.AddStringToArrayIfNotExist(((DrNodalTemperature)entity).Node, list);
                    }
                    else if (entity is DrSlipSlideElem)
                    {
                        VectorUtil.AddStringToArrayIfNotExist(((DrSlipSlideElem)entity).SlipNode, list);
                    }

            return list;
        }

        /// <summary>
        /// Visible drawables are deselected, and hidden ones are made visible and selected, so
        /// afterwards the selection holds exactly the entities that were hidden.
        /// </summary>
        public static void UnhideAllWithInvisibleSelected()
        {
            var undoList = new ArrayList();
            foreach (Entity entity in ScreenList())
                if (entity is IDraw)
                    if (entity.Visible)
                    {
                        DbEntity.UpdateQuery(entity, false, undoList);
                    }
                    else
                    {
                        // When UpdateVisible returns true, the selection change is applied with a
                        // null undo list, so it is not recorded separately. Otherwise it goes into
                        // the same undo list.
                        if (DbEntity.UpdateVisible(entity, true, undoList))
                            DbEntity.UpdateQuery(entity, true, null);
                        else DbEntity.UpdateQuery(entity, true, undoList);
                    }

            AddToPreviousEntityListForUndo(undoList);
            NewDraw();
        }

        /// <summary>
        /// Makes every hidden screen entity visible, with one undo entry for the whole set.
        /// </summary>
        public static void ShowAllHidden()
        {
            var entityList = new ArrayList();
            foreach (Entity dispEnt in ScreenList())
                if (dispEnt.Visible == false)
                {
                    // A new Entity built from the hidden one goes into the undo list before its
                    // visibility changes.
                    entityList.Add(new Entity(dispEnt));
                    DbEntity.UpdateVisible(dispEnt, true, entityList);
                }

            AddToPreviousEntityListForUndo(entityList);
            NewDraw();
        }

        /// <summary>
        /// The ClearSelected...List methods below each pass one entity list to
        /// ClearSelectedEntities, which clears that list and then redraws.
        /// </summary>
        public static void ClearSelectedNodeList()
        {
            ClearSelectedEntities(DbScreen.Node);
        }

        /// <summary>
        /// Clears the four load lists and then redraws once, not once per list.
        /// </summary>
        public static void ClearSelectedLoadList()
        {
            DbScreen.NodalForce.ClearSelectedList();
            DbScreen.MemLoad.ClearSelectedList();
            DbScreen.NodalDisp.ClearSelectedList();
            DbScreen.NodalTemperat.ClearSelectedList();
            NewDraw();
        }

        public static void ClearSelectedMemberList()
        {
            ClearSelectedEntities(DbScreen.GenericMember);
        }

        public static void ClearSelectedGapList()
        {
            ClearSelectedEntities(DbScreen.GapElem);
        }

        public static void ClearSelectedPSASList()
        {
            ClearSelectedEntities(DbScreen.PileElem);
        }

        public static void ClearSelectedQuadList()
        {
            ClearSelectedEntities(DbScreen.QuadElem);
        }

        public static void ClearSelectedSolid3DElemList()
        {
            ClearSelectedEntities(DbScreen.Solid3DElem);
        }

        public static void ClearSelectedWaveInDeckList()
        {
            ClearSelectedEntities(DbScreen.WaveInDeckE);
        }

        public static void ClearSelectedWindLoadElemList()
        {
            ClearSelectedEntities(DbScreen.WindLoadE);
        }

        public static void ClearSelectedSlipSlideElemList()
        {
            ClearSelectedEntities(DbScreen.SlipSlideE);
        }

        public static void ClearSelectedLumpedNodeList()
        {
            ClearSelectedEntities(DbScreen.LumpedNodeE);
        }

        public static void ClearSelectedFroudeKrylovWaveList()
        {
            ClearSelectedEntities(DbScreen.FroudeKrylovWaveE);
        }

        public static void ClearSelectedDiffractionBasedWaveList()
        {
            ClearSelectedEntities(DbScreen.DiffractionBasedWaveE);
        }

        public static void ClearSelectedCableList()
        {
            ClearSelectedEntities(DbScreen.CableElem);
        }

        /// <summary>
        /// Clears the selection of the given list and redraws straight away.
        /// </summary>
        public static void ClearSelectedEntities(DbEntityListHasName dbEnt)
        {
            dbEnt.ClearSelectedList();
            NewDraw();
        }

        /// <summary>
        /// The DeleteSelected... wrappers below pass one list and a plural name, which is shown in
        /// the confirmation prompt.
        /// </summary>
        public static void DeleteSelectedNodes()
        {
            DeleteSelectedEntities(DbScreen.Node, "nodes");
        }

        public static void DeleteSelectedMembers()
        {
            DeleteSelectedEntities(DbScreen.GenericMember, "Beam elements");
        }

        public static void DeleteSelectedGaps()
        {
            DeleteSelectedEntities(DbScreen.GapElem, "Gap Friction elements");
        }

        public static void DeleteSelectedPSAS()
        {
            DeleteSelectedEntities(DbScreen.PileElem, "PSAS elements");
        }

        public static void DeleteSelectedQuadElem()
        {
            DeleteSelectedEntities(DbScreen.QuadElem, "Plate elements");
        }

        public static void DeleteSelectedSolid3D()
        {
            DeleteSelectedEntities(DbScreen.Solid3DElem, "3D Solid elements");
        }

        public static void DeleteSelectedWaveInDeckElem()
        {
            DeleteSelectedEntities(DbScreen.WaveInDeckE, "Wave-In-Deck elements");
        }

        public static void DeleteSelectedWindLoadElem()
        {
            DeleteSelectedEntities(DbScreen.WindLoadE, "Wind Load elements");
        }

        public static void DeleteSelectedSlipSlideElem()
        {
            DeleteSelectedEntities(DbScreen.SlipSlideE, "Slip-Slide elements");
        }

        public static void DeleteSelectedLumpedNodeElem()
        {
            DeleteSelectedEntities(DbScreen.LumpedNodeE, "Lumped Node elements");
        }

        public static void DeleteSelectedFroudeKrylovWaveElem()
        {
            DeleteSelectedEntities(DbScreen.FroudeKrylovWaveE, "Froude-Krylov Wave elements");
        }

        public static void DeleteSelectedDiffractionBasedWaveElem()
        {
            DeleteSelectedEntities(DbScreen.DiffractionBasedWaveE, "Diffraction-Based Wave elements");
        }

        public static void DeleteSelectedCableElem()
        {
            DeleteSelectedEntities(DbScreen.CableElem, "Cable-Spring elements");
        }

        public static void DeleteSelectedNodalForces()
        {
            DeleteSelectedEntities(DbScreen.NodalForce, "nodal forces");
        }

        public static void DeleteSelectedMemberLoads()
        {
            DeleteSelectedEntities(DbScreen.MemLoad, "member loads");
        }

        public static void DeleteSelectedNodalDisplacements()
        {
            DeleteSelectedEntities(DbScreen.NodalDisp, "nodal displacements");
        }

        public static void DeleteSelectedNodalTemperatures()
        {
            DeleteSelectedEntities(DbScreen.NodalTemperat, "nodal temperature loads");
        }

        /// <summary>
        /// Does nothing, and shows no prompt, when the list has no selected items. Deletion and the
        /// redraw happen only when the user answers Yes.
        /// </summary>
        public static void DeleteSelectedEntities(DbEntityListHasName dbEnt, string entityTypeName)
        {
            if (dbEnt.CountSelectedList() == 0) return;

            if (MessageBox.Show(
                    "Do you really want to delete all the selected " + entityTypeName + "?",
                    "Confirmation",
                    MessageBoxButtons.YesNo).Equals(DialogResult.Yes))
            {
                dbEnt.DeleteSelected();
                NewDraw();
            }
        }

        /// <summary>
        /// Collects the EQ slaving conditions that slave any selected node, and deletes them after
        /// one confirmation that lists their names. specialMessage only decides whether a message
        /// box reports that none were found.
        /// </summary>
        public static void DeleteSelectedNodesSlaving(bool specialMessage)
        {
            var eqNamesToBeDeleted = new ArrayList();
            foreach (string nSelName in Node.GetSelectedNameList())
            {
                DrEQSlave eq = DbEQSlave.GetEQWithThisSlavedNode(nSelName);
                if (eq != null)
                    eqNamesToBeDeleted.Add(eq.Name);
            }

            if (eqNamesToBeDeleted.Count == 0)
            {
                if (specialMessage)
                    MessageBox.Show("No slaving condtions are found.");

                return;
            }

            if (eqNamesToBeDeleted.Count > 0)
            {
                if (DialogResult.Yes.Equals(
                        MessageUtil.Confirmation(
                            "Do you want to delete the following slaving (EQ) conditions: " +
                            StringUtil.ToStringNoReturn(eqNamesToBeDeleted, ",")))) EQSlave.Delete(eqNamesToBeDeleted);
            }
        }

        /// <summary>
        /// Runs each delete in turn: loads first, then each element type, then beam members, and
        /// nodes last. Each step asks for its own confirmation and is skipped when nothing of that
        /// kind is selected.
        /// </summary>
        public static void DeleteSelectedAll()
        {
            DbScreen.DeleteSelectedNodalForces();
            DbScreen.DeleteSelectedMemberLoads();
            DbScreen.DeleteSelectedNodalDisplacements();
            DbScreen.DeleteSelectedNodalTemperatures();
            DbScreen.DeleteSelectedGaps();
            DbScreen.DeleteSelectedPSAS();
            DbScreen.DeleteSelectedQuadElem();
            DbScreen.DeleteSelectedSolid3D();

            DbScreen.DeleteSelectedWaveInDeckElem();
            DbScreen.DeleteSelectedWindLoadElem();
            DbScreen.DeleteSelectedSlipSlideElem();
            DbScreen.DeleteSelectedLumpedNodeElem();
            DbScreen.DeleteSelectedFroudeKrylovWaveElem();
            DbScreen.DeleteSelectedDiffractionBasedWaveElem();
            DbScreen.DeleteSelectedCableElem();

            DbScreen.DeleteSelectedMembers();
            DbScreen.DeleteSelectedNodes();
        }

        /// <summary>
        /// Reduces the name to its load-case-and-analysis short form and acts only when that
        /// differs from the current default. It then stores the new name in the project properties
        /// before AfterLoadCaseChanged reads data for it.
        /// </summary>
        public static void ChangeLoadCaseWhenDifferent(string newLoadCaseName)
        {
            string newLc = LoadCaseUtil.GetLoadCaseAndAnalysisShortName(newLoadCaseName);
            if (!LoadCaseUtil.IsDefaultLoadCaseTheSameAs(newLc))
            {
                GS.ProjProp.Put(CapPropList.LOAD_CASE_NAME, newLc);
                AfterLoadCaseChanged();
                NewDraw();
            }
        }

        /// <summary>
        /// The order matters. Clearing comes first and drops the cached per-case data. The edit
        /// macro is then read again before RegetGmDisplacements, because that method takes its
        /// scale factors and integration parameters from LoadCaseEditMacro.
        /// </summary>
        public static void AfterLoadCaseChanged()
        {
            ClearLoadCaseData();
            UpdateLoadCaseEditMacroData();
            new DfNodeObjectNumber().ReadFromCurrentLoadCaseAndSetObjectNumbers();
            new DfMemberObjectNumber().ReadFromCurrentLoadCaseAndSetObjectNumbers();
            GmDisplacements = RegetGmDisplacements();
            AnalysisResultCodes = LoadCaseUtil.GetAnalysisResultCodes();
        }

        /// <summary>
        /// Reads the current load case's edit macro into LoadCaseEditMacro and then applies it
        /// through UpdateFromLoadCaseData.
        /// </summary>
        public static void UpdateLoadCaseEditMacroData()
        {
            LoadCaseEditMacro.Read(LoadCaseUtil.GetLoadCaseFullName());
            UpdateFromLoadCaseData(LoadCaseEditMacro);
        }

        /// <summary>
        /// Resets every per-load-case value: time and step go back to 0, the result files are
        /// closed, and the caches are emptied. The ghost entries for the name GetLoadCaseFullName
        /// returns are removed, so the next ghost lookup reads the file again.
        /// </summary>
        public static void ClearLoadCaseData()
        {
            IrregularWaveName = "";
            DisplayGroup = "";
            AllInelasticEvents = null;
            CurrentTime = 0;
            CurrentLoadStep = 0;
            InitializeMemberIR();
            InitializeJointIR();
            ToSeaStar.Initialize();
            ToCapStar.Initialize();
            LoadCaseUtil.SetFeProgramId();
            FileRespForce.CloseData();
            FileSSModelGravity.CloseData();
            GmDisplacements = null;
            BrCurrentNode2ForceList = null;
            ClearGhostData(LoadCaseUtil.GetLoadCaseFullName());
            AnalysisResultCodes = null;
        }

        /// <summary>
        /// Gets the Ghost Member Names, key are original names and content is ghost names
        /// </summary>
        public static SortedList GetGhostMemberNames(string lcCase)
        {
            // The lists are cached per load case. A miss reads the ghost file once, and later
            // calls reuse the cached list until ClearGhostData removes it.
            var list = (SortedList)LcGhostMemberNames[lcCase];
            if (list != null)
                return list;

            RegetGhostMembers(lcCase);
            return (SortedList)LcGhostMemberNames[lcCase];
        }

        /// <summary>
        /// Looks the name up in the current load case's ghost name list and returns the stored
        /// string, or null when it is not present.
        /// </summary>
        public static string GetGhostMemberName(string originalName)
        {
            SortedList gm = GetGhostMemberNames(LoadCaseUtil.GetLoadCaseFullName());
            if (gm.Contains(originalName))
                return (string)gm[originalName];
            return null;
        }

        /// <summary>
        /// Same cache-or-read pattern as GetGhostMemberNames, but it returns the name-to-number
        /// list for the current load case.
        /// </summary>
        public static SortedList GetGhostMembers()
        {
            string lcCase = LoadCaseUtil.GetLoadCaseFullName();
            var list = (SortedList)LcGhostMemberNumbers[lcCase];

            if (list != null)
                return list;

            RegetGhostMembers(lcCase);
            return (SortedList)LcGhostMemberNumbers[lcCase];
        }

        /// <summary>
        /// Returns the ghost number stored for the name, or -1 when the current load case has none
        /// for it.
        /// </summary>
        public static int GetGhostMemberNumber(string name)
        {
            SortedList gL = GetGhostMembers();
            if (gL.Contains(name))
                return (int)gL[name];

            return -1;
        }

        /// <summary>
        /// Reads &lt;lcName&gt;\SSModel.ghost. For each line of at least three fields, field 0 maps
        /// to the integer in field 1, and field 2 maps to field 0. Reading stops at end of file or
        /// at the first shorter line.
        /// </summary>
        public static void RegetGhostMembers(string lcName)
        {
            var lcGhostMemberNames = new SortedList();
            var lcGhostMemberNumbers = new SortedList();
            string gFileName = lcName + "\\SSModel.ghost";
            // When the file is missing, both lists stay empty but are still cached, so later
            // lookups do not look for the file again.
            if (File.Exists(gFileName))
            {
                var reader = new StreamReader(gFileName);
                try
                {
                    string[] strs = FileUtil.ReadNextLineInStrings(reader);
                    while (strs != null && strs.Length > 2)
                    {
                        // int.Parse throws when field 1 is not an integer, and SortedList.Add
                        // throws on a repeated key. The finally block still closes the reader in
                        // both cases.
                        lcGhostMemberNumbers.Add(strs[0], int.Parse(strs[1]));
                        lcGhostMemberNames.Add(strs[2], strs[0]);
                        strs = FileUtil.ReadNextLineInStrings(reader);
                    }
                }
                finally
                {
                    reader.Close();
                }
            }

            // Old entries for this load case are removed first, so the Add calls below never meet
            // an existing key.
            ClearGhostData(lcName);
            LcGhostMemberNames.Add(lcName, lcGhostMemberNames);
            LcGhostMemberNumbers.Add(lcName, lcGhostMemberNumbers);
        }

        private static void ClearGhostData(string lcName)
        {
            if (LcGhostMemberNames.Contains(lcName)) LcGhostMemberNames.Remove(lcName);

            if (LcGhostMemberNumbers.Contains(lcName)) LcGhostMemberNumbers.Remove(lcName);
        }

        public static double[,] GetGmDisplacements()
        {
            string lc = LoadCaseUtil.GetLoadCaseFullName();
            // Rebuilds the array whenever any part of this condition holds, and records which load
            // case it was built for.
            if (lc != null || GmDisplacements == null || GmDisplacementLcName == null ||
                !GmDisplacementLcName.Equals(lc))
            {
                GmDisplacements = RegetGmDisplacements();
                GmDisplacementLcName = lc;
            }

            return GmDisplacements;
        }

        /// <summary>
        /// Builds a table of ground displacements with one row per load step and one column per
        /// direction, interpolated at the times given by ToFeProgram. It returns null when the
        /// macro has no ground-motion scale factors, when there are no load steps, or when no time
        /// vector is available.
        /// </summary>
        public static double[,] RegetGmDisplacements()
        {
            GroundMotionScaleFactors gmSf = LoadCaseEditMacro.GetGroundMotionSF();
            if (gmSf == null) return null;

            int maxLoadStep = LoadCaseUtil.GetMaxLoadStep();
            if (maxLoadStep <= 0) return null;

            string gmLibLocation = ProjectUtil.GetGroundMotionLibraryLocation();
            var gmFile = new DfGroundMotion(".gmr", gmLibLocation, gmSf.Name);
            gmFile.Read();

            Double2D hht = LoadCaseEditMacro.GetHilberHughesTaylorIntegrationParameters1stMacro();
            // Defaults to the pair (0.25, 0.5). When the first Hilber-Hughes-Taylor macro gives
            // parameters, they are converted to Newmark values instead.
            var gamaBeta = new Double2D(0.25, 0.5);
            if (hht != null) gamaBeta = TimeHistoryIntegration.ToNewmarkParameters(hht.First, hht.Second);

            // Steps run from 0 to maxLoadStep inclusive. With maxLoadStep = 100 the table has 101
            // rows, and row k holds the values at timeCapStarVector[k].
            int n = maxLoadStep + 1;
            var timeCapStarVector = ToFeProgram.GetTimeVector(0, maxLoadStep);
            if (timeCapStarVector == null) return null;

            var gmDisplacements = new double [n, 3] ;
            // Directions are numbered 1 to 3 for the ground-motion file, and column j = i - 1
            // holds each direction in the table.
            for (int i = 1; i <= 3; i++)
            {
                int j = i - 1;
                object[] recordNextTimePkdClt = gmFile.GetShiftedTimeAndDisplacementArraysByNewmark(i, gmSf,
                    gamaBeta.First, gamaBeta.Second, false);
                if (recordNextTimePkdClt != null)
                {
                    var time = (double[])recordNextTimePkdClt[0];
                    var dis = (double[])recordNextTimePkdClt[1];
                    for (int k = 0; k <= maxLoadStep; k++)
                    {
                        // Linear lookup of the record's displacement at this step time. The value
                        // is narrowed to float before it is stored in the double table.
                        double cDis = MathUtil.GetInterpolatedValue(timeCapStarVector[k], time, dis);
                        gmDisplacements[k, j] = (float)cDis;
                    }
                }
                else
                {
                    // A direction with no record gets a column of zeros.
                    for (int k = 0; k <= maxLoadStep; k++)
                        gmDisplacements[k, j] = 0;
                }
            }

            return gmDisplacements;
        }

        /// <summary>
        /// Sets the member status step to -1, which differs from any step index of 0 or more, and
        /// drops each cached member binary so it has to be loaded again.
        /// </summary>
        public static void InitializeMemberIR()
        {
            IRDataStatusMember.CurrentLoadStep = -1;
            MemberIrBinary = null;
            AiscIrBinary = null;
            ASCE10IrBinary = null;
            Aisc9IrBinary = null;
        }

        /// <summary>
        /// Does the same for joints: the step goes to -1 and the cached joint binary is dropped.
        /// </summary>
        public static void InitializeJointIR()
        {
            IRDataStatusJoint.CurrentLoadStep = -1;
            JointIrBinary = null;
        }

        /// <summary>
        /// In perspective view, returns false when the vector from the eye to the point has a
        /// positive dot product with the look vector. In any other view it returns true.
        /// </summary>
        public static bool IsPositionBeforeEye(Double3D position)
        {
            if (IsPerspectiveView())
            {
                Double3D eyePosition = DxDraw1.VP.GetEyePostion();
                Double3D lookVector = DxDraw1.VP.GetLookVector();
                if (lookVector.DotProduct(position - eyePosition) > 0)
                    return false; // point is beyond eye
            }

            return true;
        }

        /// <summary>
        /// In perspective view, returns false only when both end points give a positive dot
        /// product. A segment with one end on each side counts as before the eye.
        /// </summary>
        public static bool IsPositionsBeforeEye(Double3D position1, Double3D position2)
        {
            if (IsPerspectiveView())
            {
                Double3D eyePosition = DxDraw1.VP.GetEyePostion();
                Double3D lookVector = DxDraw1.VP.GetLookVector();
                double d1 = lookVector.DotProduct(position1 - eyePosition);
                double d2 = lookVector.DotProduct(position2 - eyePosition);
                if (d1 > 0 && d2 > 0)
                    return false; // line is beyond eye
            }

            return true;
        }

        /// <summary>
        /// Point is a value type, so the changes to pj and to the limits below stay local to this
        /// call.
        /// </summary>
        public static bool IsInsideLimits(Point pi, Point pj, int x0, int x1, int y0, int y1)
        {
            // true when any part of the node line can be seen in the curScreen
            if (pi.X <= x0 && pj.X <= x0) return false;
            // Each of these tests rejects a segment whose two ends both lie on or beyond the same
            // edge of the window.
            if (pi.Y <= y0 && pj.Y <= y0) return false;
            if (pi.X >= x1 && pj.X >= x1) return false;
            if (pi.Y >= y1 && pj.Y >= y1) return false;
            // A segment with either end strictly inside the window is visible.
            if (pi.X > x0 && pi.Y > y0 && pi.X < x1 && pi.Y < y1) return true;
            if (pj.X > x0 && pj.Y > y0 && pj.X < x1 && pj.Y < y1) return true;
            // Moves pi to the origin, so that pj becomes the direction vector of the segment and
            // the window corners are relative to pi.
            pj.X -= pi.X;
            pj.Y -= pi.Y;
            x0 -= pi.X;
            y0 -= pi.Y;
            x1 -= pi.X;
            y1 -= pi.Y;
            // The four checks test the left, top, right and bottom window edges in turn.
            if (IsInterseted(pj.X, pj.Y, x0, y0, x0, y1)) return true;
            if (IsInterseted(pj.X, pj.Y, x0, y1, x1, y1)) return true;
            if (IsInterseted(pj.X, pj.Y, x1, y1, x1, y0)) return true;
            if (IsInterseted(pj.X, pj.Y, x1, y0, x0, y0)) return true;
            return false;
        }

        /// <summary>
        /// Returns true when the line through the origin along (px, py) crosses the segment from
        /// (xi, yi) to (xj, yj), including its ends. Only the edge parameter is tested, not the
        /// position along p.
        /// </summary>
        private static bool IsInterseted(int px, int py, int xi, int yi, int xj, int yj)
        {
            // kd = [(xj-xi)i+ (yj-yi)j]*[p_xi+p_yj]
            // px  = (xj-xi)*p  py  = (yj-yi)*p
            // kd = px*i + py*j associated with k
            // xi*k = yi*k = 0 to define line segment
            int kd = (xj - xi) * py - (yj - yi) * px; // k product of direction ij and vector p, |k| = length
            // kd is the cross product of the edge direction with p, and xk is the cross product of
            // p with the edge start. Their ratio is the edge parameter t at the crossing.
            int xk = yi * px - xi * py;

            // A zero kd means the line and the edge are parallel, and they meet only when they are
            // collinear, that is when xk is also 0.
            if (kd == 0)
                return xk == 0;

            // Example: p = (10, 0) and an edge from (5, -5) to (5, 5) give kd = -100 and xk = -50,
            // so kn = 0.5 and the edge is crossed at its middle.
            double kn = (double)xk / kd;

            return kn >= 0 && kn <= 1;
        }

        /// <summary>
        /// Draws straight onto MainPic.Image and skips a zero-length line. The label is placed at
        /// the midpoint, so (0,0) to (100,50) puts it at (50,25).
        /// </summary>
        public static void DrawRubberBandLine(Point p1, Point p2, string label)
        {
            if (p1.X == p2.X && p1.Y == p2.Y) return;

            Graphics graph = Graphics.FromImage(MainPic.Image);
            var rubberPen = new Pen(Color.Blue, 2);
            graph.DrawLine(rubberPen, p1, p2);
            if (label != null)
            {
                var solidBrush = new SolidBrush(Color.Blue);
                graph.DrawString(label, GetDefaultTextFont(), solidBrush, (p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2);
            }
        }

        /// <summary>
        /// Draws the drag rectangle after sorting the corners into top-left and size. A start point
        /// with X equal to 0, or a zero width or height, draws nothing.
        /// </summary>
        public static void DrawRubberBand(Point p1, Point p2)
        {
            if (p1.X == 0) return;

            int x = p1.X, y = p1.Y, width = p2.X - p1.X;
            if (width < 0)
            {
                width = -width;
                x = p2.X;
            }

            int height = p2.Y - p1.Y;
            if (height < 0)
            {
                height = -height;
                y = p2.Y;
            }

            if (width <= 0 || height <= 0) return;

            Graphics graph = Graphics.FromImage(MainPic.Image);
            var rect = new Rectangle(x, y, width, height);
            var rubberPen = new Pen(Color.Blue, 1);
            graph.DrawRectangle(rubberPen, rect);

            var solidBrush = new SolidBrush(Color.Blue);
            // Screen Y grows downward, so the label follows the drag direction. Right and up shows
            // Overlap Select, left and down shows Inclusive Select, and right-down or left-up
            // shows Zoom In.
            if (p1.X != p2.X && p1.Y != p2.Y)
            {
                if (p1.X < p2.X && p1.Y > p2.Y)
                {
                    graph.DrawString("Overlap Select", GetDefaultTextFont(), solidBrush, x, y);
                }
                else if (p1.X > p2.X && p1.Y < p2.Y)
                {
                    graph.DrawString("Inclusive Select", GetDefaultTextFont(), solidBrush, x, y);
                }
                else
                {
                    graph.DrawString("Zoom In", GetDefaultTextFont(), solidBrush, x, y);
                }
            }
        }

        public static void DrawClone()
        {
            // Puts a fresh copy of the last rendered bitmap back on MainPic. This discards
            // rubber-band drawings left on the previous image while keeping mainImage itself
            // unchanged.
            if (mainImage != null) MainPic.Image = (Image)mainImage.Clone();
        }

        public static void DrawRefresh()
        {
            // Only the bitmap path needs this. When DirectX is visible, it presents its own
            // frames.
            if (!DxDraw1.Visible)
            {
                DrawClone();
                MainPic.Refresh();
            }
        }

        public static void Draw(Entity e)
        {
            // Only drawable entities become the highlight, but the redraw runs in every case.
            if (e is IDraw) Highlighted = e;

            Draw(DxDraw1);
            DrawDynamicOnly(DxDraw1);
            DrawRefresh();
        }

        /// <summary>
        /// Draws once with the previous view parameters, then stores the view that was current into
        /// pVP. After the call, VP and pVP have swapped values.
        /// </summary>
        public static void Rerestore(DXDraw dx)
        {
            if (dx.d3dDevice == null) return;

            var newVp = new ViewParameters(dx.VP); // save current VP
            dx.VP.Set(dx.pVP);
            dx.d3dDevice.Transform.View = dx.VP.GetDirectXMatrix();

            Draw(dx, true);
            dx.pVP.Set(newVp);
        }

        /// <summary>
        /// Draws a new scene on the main DirectX view. ReDraw below passes false and updates the
        /// existing scene instead.
        /// </summary>
        public static bool NewDraw()
        {
            return Draw(DxDraw1, true);
        }

        /// <summary>
        /// Selects single-colour plotting and hides the DirectX view, so that Draw takes the bitmap
        /// path.
        /// </summary>
        public static void SetDefaultWireframeView()
        {
            DbScreen.PlotMode = DrawMode.SingleColor;
            DbScreen.DxDraw1.Visible = false;
        }

        public static bool NewDraw_Default()
        {
            // Any member display mode other than Default or CompleteModel is reset to Default.
            if (ShowMember != DisplayMembers.Default && ShowMember != DisplayMembers.CompleteModel)
                ShowMember = DisplayMembers.Default;

            SetDefaultWireframeView();

            return Draw(DxDraw1, true);
        }

        /// <summary>
        /// cmbAction 0 switches to the ASCE10 member-type display, and 1 goes back to CompleteModel
        /// only while that display is active. Any other value leaves ShowMember unchanged. The
        /// wireframe view is applied in every case.
        /// </summary>
        public static bool NewDraw_ASCE10MemberType(int cmbAction)
        {
            if (cmbAction == 0)
            {
                ShowMember = ShowMember_ASCE10MemberType;
            }
            else if (cmbAction == 1)
            {
                if (ShowMember == ShowMember_ASCE10MemberType) ShowMember = DisplayMembers.CompleteModel;
            }

            SetDefaultWireframeView();

            return NewDraw();
        }

        /// <summary>
        /// Same rules as NewDraw_ASCE10MemberType, applied to the special-code display.
        /// </summary>
        public static bool NewDraw_ASCE10SpecialCodeType(int cmbAction)
        {
            if (cmbAction == 0)
            {
                ShowMember = ShowMember_ASCE10SpecialCodeType;
            }
            else if (cmbAction == 1)
            {
                if (ShowMember == ShowMember_ASCE10SpecialCodeType)
                    ShowMember = DisplayMembers.CompleteModel;
            }

            SetDefaultWireframeView();

            return NewDraw();
        }

        public static bool ReDraw()
        {
            return Draw(DxDraw1, false);
        }

        /// <summary>
        /// Builds a new scene. The -1 passed before CurrentTime is taken as it stands.
        /// </summary>
        public static void DxNewDraw(DXDraw dx)
        {
            dx.RenderingOnce(-1, CurrentTime);
        }

        public static void DxReDraw(DXDraw dx)
        {
            dx.RenderOnce();
        }

        public static bool Draw(DXDraw dx)
        {
            return Draw(dx, false);
        }

        /// <param name="dx">The one used currently to determine if we should try fill the graphic buffer</param>
        /// <param name="newDraw">whether to create new scene or update existing scene [will affect its performance]</param>
        public static bool Draw(DXDraw dx, bool newDraw)
        {
            // Returns false without a device. Otherwise the visible DirectX view renders directly,
            // and if it is hidden the scene is drawn into a new bitmap.
            if (dx.d3dDevice == null) return false;

            bool ret = true;
            if (dx.Visible)
            {
                DrawPreparation();

                if (newDraw)
                    DxNewDraw(dx);
                else
                    DxReDraw(dx);
            }
            else
            {
                // The bitmap path runs only while DxDraw1 is hidden and has a device; otherwise it
                // returns false.
                if (DbScreen.DxDraw1.Visible || DbScreen.DxDraw1.d3dDevice == null)
                    return false;

                dx.d3dDevice.Transform.View = dx.VP.GetDirectXMatrix();

                // A new bitmap the size of the current image becomes mainImage, which is the
                // source DrawClone copies from later. The Graphics object is disposed once it has
                // been drawn.
                mainImage = new Bitmap(MainPic.Image.Width, MainPic.Image.Height);
                Graphics gfx = Graphics.FromImage(mainImage);

                ret = Draw(mainImage, gfx, DxDraw1.VP.SE);
                MainPic.Image = mainImage;
                MainPic.Refresh();
                gfx.Dispose();
            }

            return ret;
        }
    }
}
