/*
 * Builds and drives the catalog side panel of the main form: a combo box picks one of nine
 * catalogs, and a tree view below it shows that catalog's entries with context menus. Changing the
 * combo rebuilds the tree through RePopulateComboBoxes, which either builds the loads and analysis
 * tree here or calls a populate method of the base class. Left clicks pass action -1 (or -2 with
 * Shift), and each context-menu item passes its position 0–11 through the SelectN_Click handlers
 * into ProcessSelectAction. The node's integer Tag then picks the work: editing load patterns and
 * load cases, running analyses, opening reports, or selecting, hiding and adding model objects.
 * Most actions that change data end by calling Populate_Loads_Analysis_Labels to rebuild the loads
 * tree from project data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Processing;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Results.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
    public class Catalogs2 : CatalogsBase
    {
        private const bool ForOffshore = true;

        private IContainer components = null;

        /// <summary>
        /// Catalog indices compared against CmbType.SelectedIndex throughout this class; each value
        /// is the position of the matching title in CatalogNames, for example Loads_Analysis = 1
        /// lines up with "Loads/Analysis/Results".
        /// </summary>
        public static int Display_Default_Values = 0,
            Loads_Analysis = 1,
            Create_Modify = 2,
            Beam_Material_Names = 3,
            Beam_Member_Parameters = 4,
            AISC_Sections_in_Project = 5,
            AISC_Sections_in_Library = 6,
            Nodal_Force_Pattern_Names = 7,
            Member_Group_Names = 8;

        /// <summary>
        /// Titles in the same order as the index fields above, so moving or inserting an entry
        /// means renumbering those fields to match.
        /// </summary>
        private static String[] CatalogNames = new string[]
        {
            "View/Display Parameters",
            "Loads/Analysis/Results",
            "Create/Modify",
            "Beam Material Names",
            "Beam Member Parameters",
            "AISC Sections used in Model",
            "AISC Sections available from Library",
            "Nodal Force Pattern Names",
            "Member Group Names"
        };

        /// <summary>
        /// Hands the titles above to the base class in place of its own list.
        /// </summary>
        protected override string[] GetCatalogNames()
        {
            return CatalogNames;
        }

        /// <summary>
        /// Returns -1, a value outside this class's catalog range of 0–8, so no catalog entry here
        /// is linked to node joint parameters.
        /// </summary>
        public override int Get_Node_Joint_Parameters()
        {
            return -1;
        }

        /// <summary>
        /// Returns -1, outside the 0–8 catalog range, so no catalog entry here is linked to these
        /// properties.
        /// </summary>
        public override int Get_ASCE_10_15_Properties()
        {
            return -1;
        }

        /// <summary>
        /// Each Get_ override below hands the base class the index of the matching catalog in this
        /// class's numbering.
        /// </summary>
        public override int Get_Beam_Member_Parameters()
        {
            return Beam_Member_Parameters;
        }

        public override int Get_Beam_Material_Names()
        {
            return Beam_Material_Names;
        }

        public override int Get_AISC_Sections_in_Library()
        {
            return AISC_Sections_in_Library;
        }

        public override int Get_AISC_Sections_in_Project()
        {
            return AISC_Sections_in_Project;
        }

        public override int Get_Display_Default_Values()
        {
            return Display_Default_Values;
        }

        /// <summary>
        /// Root of the load combination cases folder from the last rebuild; its expanded state is
        /// read before the next rebuild, and SetLoadCaseColors recolors its direct children.
        /// </summary>
        public TreeNode TnLoadCase;
        /// <summary>
        /// Root of the nodal load pattern folder from the last rebuild; only its expanded state is
        /// carried over into the next rebuild.
        /// </summary>
        public TreeNode TnNodalLoadPatterns;
        /// <summary>
        /// Root of the analysis results folder, recolored by SetLoadCaseColors alongside the load
        /// case folder.
        /// </summary>
        public TreeNode TnAnalysisCases;

        public Catalogs2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the main form to the base class; handlers that call cFrmCapView need this
        /// constructor, and RePopulateComboBoxes returns early when that field is null.
        /// </summary>
        public Catalogs2(FrmCapView fcp) : base(fcp)
        {
            InitializeComponent();
        }

        private void Catalogs2_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Drag feedback is left to the base class only while the loads catalog is shown; in other
        /// catalogs this override sets no effect.
        /// </summary>
        protected override void tvType_DragOver(object sender, DragEventArgs e)
        {
            if (CmbType.SelectedIndex == Loads_Analysis)
            {
                base.tvType_DragOver(sender, e);
            }

        }

        /// <summary>
        /// Drops go to the base class only in the loads catalog; elsewhere the effect is set to
        /// None so the drop is refused.
        /// </summary>
        protected override void tvType_DragDrop(object sender, DragEventArgs e)
        {
            if (CmbType.SelectedIndex == Loads_Analysis)
            {
                base.tvType_DragDrop(sender, e);
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }


        }

        /// <summary>
        /// Every catalog change rebuilds the tree through RePopulateComboBoxes.
        /// </summary>
        protected override void CmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            RePopulateComboBoxes();
        }

        /// <summary>
        /// Covers the catalogs that RePopulateComboBoxes does not handle itself (indices 3, 5, 6, 7
        /// and 8); any other index leaves the tree as it is.
        /// </summary>
        protected void PopulateComboBoxes()
        {
            if (CmbType.SelectedIndex == AISC_Sections_in_Project)
            {
                Populate_AISC_Sections_in_Project(true);
            }
            else if (CmbType.SelectedIndex == AISC_Sections_in_Library)
            {
                Populate_AISC_Sections_in_Library(true);
            }
            else if (CmbType.SelectedIndex == Beam_Material_Names)
            {
                Populate_Beam_Material_Names();
            }
            else if (CmbType.SelectedIndex == Nodal_Force_Pattern_Names)
            {
                Populate_Nodal_Force_Pattern_Names();
            }
            else if (CmbType.SelectedIndex == Member_Group_Names)
            {
                Populate_Member_Group_Names();
            }
        }

        /// <summary>
        /// ProjectLocation is reloaded before the null check, so it is current even when no main
        /// form is attached; the load case clean and delete helpers read it later.
        /// </summary>
        private void RePopulateComboBoxes()
        {
            ProjectLocation = GS.GetString(CapPropList.PROJECT_LOCATION);

            if (cFrmCapView == null)
            {
                return;
            }

            // Picks the populate routine for the selected catalog; for example index 6 falls
            // through to PopulateComboBoxes, which calls Populate_AISC_Sections_in_Library(true).
            if (CmbType.SelectedIndex == Display_Default_Values)
            {
                Populate_DisplayDefaultMenuLabels(true);
            }
            else if (CmbType.SelectedIndex == Loads_Analysis)
            {
                Populate_Loads_Analysis_Labels();
            }
            else if (CmbType.SelectedIndex == Beam_Member_Parameters)
            {
                Populate_Beam_Member_Parameters_Labels();
            }
            else if (CmbType.SelectedIndex == Create_Modify)
            {
                Populate_Create_Modify_Labels(true);
            }
            else
            {
                PopulateComboBoxes();
            }


        }

        /// <summary>
        /// Marks the named case in green and every other child in black in both the load case and
        /// analysis folders; only direct children are checked, and a null name turns them all
        /// black.
        /// </summary>
        private void SetLoadCaseColors(string lcName)
        {
            if (this.TnLoadCase != null)
            {
                foreach (TreeNode tn in this.TnLoadCase.Nodes)
                {
                    if (lcName != null && lcName.Equals(tn.Text))
                    {
                        tn.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        tn.ForeColor = System.Drawing.Color.Black;
                    }

                }
            }

            if (this.TnAnalysisCases != null)
            {
                foreach (TreeNode tn in this.TnAnalysisCases.Nodes)
                {
                    if (lcName != null && lcName.Equals(tn.Text))
                    {
                        tn.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        tn.ForeColor = System.Drawing.Color.Black;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole loads tree from project data in five root folders: nodal load
        /// patterns, load combination cases, analysis results, active case result and active case
        /// report; the folder fields are replaced along the way.
        /// </summary>
        private void Populate_Loads_Analysis_Labels()
        {

            // The tree is emptied first, so every caller ends with a fresh tree and any node
            // reference held from before the call is detached.
            tvType.Nodes.Clear();

            // Nodal Force Patterns
            Boolean blExpandedPrior = false;

            // The old folder's expanded state is read before the field is replaced; on the first
            // build the pattern folder stays collapsed.
            if (this.TnNodalLoadPatterns != null)
            {
                blExpandedPrior = TnNodalLoadPatterns.IsExpanded;
            }

            // Tag 1060 routes the folder to Process_Loads_Action, where action 0 adds a pattern, 1
            // and 2 set ShowLoad to 1 and 0, and 3 opens the load dialog, matching the order of
            // these four menu entries.
            TnNodalLoadPatterns = GetNewTreeNode("User's Specify Nodal Load Patterns", 1060,
                new String[] { "Add New Nodal Load Pattern",
                    "Unhide All Loads",
                    "Hide All Loads", "Generate Wind Load Pattern" });

            // One child per key in the nodal pattern list, each tagged 1061 so
            // ProcessNodalLoadPatterns gets actions 0–3 in the order Add, Edit, Delete, Report.
            foreach (string key in DbStatic.NFC.GetList().GetKeyList())
            {
                TreeNode tn = GetNewTreeNode(key, 1061,
                    new String[] { "Add", "Edit", "Delete Entire Load Pattern", "Report" });
                TnNodalLoadPatterns.Nodes.Add(tn);
            }

            if (blExpandedPrior)
            {
                TnNodalLoadPatterns.Expand();
            }

            tvType.Nodes.Add(TnNodalLoadPatterns);


            // Load Cases
            Boolean blLcFolderExpandedPrior = true;

            if (this.TnLoadCase != null)
            {
                blLcFolderExpandedPrior = TnLoadCase.IsExpanded;
            }

            // Only the first entry of this array is used for coloring here; the whole array is
            // handed to AddAnalysisFoldersLabels below.
            String[] cn_an = LoadCaseUtil.GetSeparateLoadCaseAndAnalysisNames();

            TnLoadCase = GetNewTreeNode("Load Combination Cases", 1035, new String[] { "Add a New Load Case" });

            String[] loads = (String[])ProjectUtil.GetLoadCaseShortNames().ToArray(typeof(String));

            foreach (String A in loads)
            {
                TreeNode tnNode = new TreeNode(A);
                // A case whose name equals that first entry is drawn green, the same color
                // SetLoadCaseColors gives the chosen case after a click.
                if (A.Equals(cn_an[0]))
                {
                    tnNode.ForeColor = System.Drawing.Color.Green;
                }

                Set_Load_Case_Labels(tnNode);
                TnLoadCase.Nodes.Add(tnNode);
            }

            if (blLcFolderExpandedPrior)
            {
                TnLoadCase.Expand();
            }

            tvType.Nodes.Add(TnLoadCase);


            // Tag 1081 is stored on the root, and this folder is always expanded after a rebuild,
            // whatever its earlier state.
            TnAnalysisCases = new TreeNode("Load Case Analysis Results");
            TnAnalysisCases.Tag = 1081;
            AddAnalysisFoldersLabels(TnAnalysisCases, cn_an, true);
            TnAnalysisCases.Expand();
            tvType.Nodes.Add(TnAnalysisCases);

            // Results
            TreeNode tnResultResultIdeal = new TreeNode("Active Case Analysis Result");
            // Tag 1088 sends Plot as action 0 and Animate as action 1 to the main form's deflected
            // plot and animation handlers.
            tnResultResultIdeal.Tag = 1088;
            tnResultResultIdeal.ContextMenu =
                NewContextMenu(tnResultResultIdeal, new String[] { "Plot", "Animate" });
            tvType.Nodes.Add(tnResultResultIdeal);

            // Reports
            TreeNode tnResultReport = new TreeNode("Active Case Report for Selected Objects");
            // Tag 1087 maps the three entries to actions 0–2, each opening a different result grid
            // in Process_Loads_Action.
            tnResultReport.Tag = 1087;
            tnResultReport.ContextMenu =
                NewContextMenu(tnResultReport, new String[] { "Nodal Displacements",
                "Member Forces", "Member Maximum Forces" });
            tvType.Nodes.Add(tnResultReport);
        }

        /// <summary>
        /// Prepares a load case node: tag 1036 sends its actions to ProcessLoadCase, where actions
        /// 0–5 follow the six menu entries in order (static edit, text edit, analysis, clean up,
        /// delete, copy).
        /// </summary>
        private void Set_Load_Case_Labels(TreeNode tnlc)
        {
            String tn = tnlc.Text;
            tnlc.Tag = 1036;
            tnlc.ContextMenu = NewContextMenu(tnlc,
                new String[] { "Edit Static Loads", "Edit (Advanced)", "Perform Analysis",
                    "Clean up", "Delete", "Copy" });
        }

        /// <summary>
        /// Only left clicks are handled; action -1 means a plain selection, and in catalogs other
        /// than the first three, holding Shift sends -2 instead.
        /// </summary>
        protected override void tvType_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Left))
            {
                if (CmbType.SelectedIndex == Display_Default_Values)
                {
                    PerformCatalogAction(e.Node, -1, CmbType.SelectedIndex);
                }
                else if (CmbType.SelectedIndex == Loads_Analysis)
                {
                    Process_Loads_Action(e.Node, -1);
                }
                else if (CmbType.SelectedIndex == Create_Modify)
                {
                    Process_Create_Modify_Action(e.Node, -1);
                }
                else
                {
                    if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                    {
                        PerformCatalogAction(e.Node, -2, CmbType.SelectedIndex);
                    }
                    else
                    {
                        PerformCatalogAction(e.Node, -1, CmbType.SelectedIndex);
                    }
                }
            }
        }

        /// <summary>
        /// The menu item's parent menu must carry the clicked TreeNode in its Tag; if the sender is
        /// not a MenuItem or the Tag is not a TreeNode, the click does nothing.
        /// </summary>
        private void ProcessSelectAction(Object sender, EventArgs ea, int actionType)
        {
            MenuItem mi = sender as MenuItem;

            if (mi != null)
            {
                TreeNode tn = mi.Parent.Tag as TreeNode;

                if (tn != null)
                {
                    // Dispatch follows the same catalog split as a left click, but with the menu
                    // position as the action number.
                    if (CmbType.SelectedIndex == Display_Default_Values)
                    {
                        PerformCatalogAction(tn, actionType, CmbType.SelectedIndex);
                    }
                    else if (CmbType.SelectedIndex == Loads_Analysis)
                    {
                        Process_Loads_Action(tn, actionType);
                    }
                    else if (CmbType.SelectedIndex == Create_Modify)
                    {
                        Process_Create_Modify_Action(tn, actionType);
                    }
                    else
                    {
                        PerformCatalogAction(tn, actionType, CmbType.SelectedIndex);
                    }

                }

            }
        }

        /// <summary>
        /// Lets the main form perform the action, passing the current combo index rather than the
        /// cmbType argument; a non-negative item type from the main form triggers a label refresh.
        /// </summary>
        private void PerformCatalogAction(TreeNode tn, int cmbAction, int cmbType)
        {
            int itemType = cFrmCapView.PerformCatalogAction(tn, cmbAction, CmbType.SelectedIndex);
            if (itemType >= 0)
            {
                UpdateCatalogsLabel(tn, CmbType.SelectedIndex);
            }

        }

        /// <summary>
        /// Finds the node by its text in the tree, and only for the display defaults catalog
        /// updates its label: first as a display default, then as a view entry.
        /// </summary>
        public void UpdateCatalogsLabel(TreeNode tn, int cmbType)
        {
            Boolean refreshLabel = false;

            TreeNode tnClone = GetTreeNode(tn.Text);

            if (cmbType == Display_Default_Values)
            {
                if (tnClone != null)
                {
                    refreshLabel = UpdateTreeNodeLabel_Display_Defaults(tnClone);

                    if (!refreshLabel)
                    {
                        refreshLabel = UpdateTreeNodeLabel_View(tnClone);
                    }
                }
                else
                {
                    // When no node with that text is found, the view labels are refreshed as a
                    // whole instead.
                    if (UpdateTreeNodeLabel_View())
                    {
                        refreshLabel = true;
                    }
                }

            }

            // The tree is redrawn only when one of the updates reported a change.
            if (refreshLabel)
            {
                tvType.Refresh();
            }

        }

        /// <summary>
        /// Each SelectN_Click override passes its fixed number N, so the Nth item of a node's
        /// context menu arrives as actionType N; twelve handlers cover positions 0–11.
        /// </summary>
        protected override void Select0_Click(Object sender, EventArgs ea)
        {
            ProcessSelectAction(sender, ea, 0);
        }

        protected override void Select1_Click(Object sender, EventArgs ea)
        {
            ProcessSelectAction(sender, ea, 1);
        }

        protected override void Select2_Click(Object sender, EventArgs ea)
        {
            ProcessSelectAction(sender, ea, 2);
        }

        protected override void Select3_Click(Object sender, EventArgs ea)
        {
            ProcessSelectAction(sender, ea, 3);
        }

        protected override void Select4_Click(Object sender, EventArgs ea)
        {
            ProcessSelectAction(sender, ea, 4);
        }

        protected override void Select5_Click(Object sender, EventArgs ea)
        {
            ProcessSelectAction(sender, ea, 5);
        }

        protected override void Select6_Click(Object sender, EventArgs ea)
        {
            ProcessSelectAction(sender, ea, 6);
        }

        protected override void Select7_Click(Object sender, EventArgs ea)
        {
            ProcessSelectAction(sender, ea, 7);
        }

        protected override void Select8_Click(Object sender, EventArgs ea)
        {
            ProcessSelectAction(sender, ea, 8);
        }

        protected override void Select9_Click(Object sender, EventArgs ea)
        {
            ProcessSelectAction(sender, ea, 9);
        }

        protected override void Select10_Click(Object sender, EventArgs ea)
        {
            ProcessSelectAction(sender, ea, 10);
        }

        protected override void Select11_Click(Object sender, EventArgs ea)
        {
            ProcessSelectAction(sender, ea, 11);
        }

        /// <summary>
        /// Runs a loads catalog action for a node, chosen by the node's integer Tag; a node without
        /// an int Tag keeps -1 and falls to the final branch. Returns false only where a branch
        /// below does, otherwise true.
        /// </summary>
        private Boolean Process_Loads_Action(TreeNode tn, int actionType)
        {
            int tagIdx = -1;

            if (tn.Tag is int)
                tagIdx = (int)tn.Tag;

            if (tagIdx == 1060)  // User's Specified Nodal Load Pattern
            {
                if (actionType == 0)
                {
                    // The new pattern only appears after the rebuild that follows.
                    DbStatic.NFC.AddNewNodalLoadPattern();

                    Populate_Loads_Analysis_Labels();
                }
                else if (actionType == 3)
                {
                    // The dialog is modal, so the rebuild runs after it closes and picks up any
                    // pattern it created.
                    FrmMemberCurrentLoad ls = new FrmMemberCurrentLoad(DbScreen.LoadCaseWaterData, 1);
                    ls.ShowDialog();

                    Populate_Loads_Analysis_Labels();
                }
                else
                {
                    // Actions other than 0 and 3 only redraw; 1 and 2 switch loads on or off
                    // first, and a plain click (-1) just redraws.
                    if (actionType == 1)
                    {
                        DbScreen.ShowLoad = 1;
                    }
                    else if (actionType == 2)
                    {
                        DbScreen.ShowLoad = 0;
                    }
                    DbScreen.NewDraw();
                }
            }
            else if (tagIdx == 1061)
            {
                ProcessNodalLoadPatterns(actionType, tn);
            }
            else if (tagIdx == 1030)  // Current Loads/Analysis Parameters
            {
                if (actionType == 0)
                {
                    MessageBox.Show("To be implmented for opening a dialogue that shows all the important parameters that users want to see.");
                }
                else if (actionType == 1)
                {
                    MessageBox.Show("To be implmented for the display of all important parameters that will be used for the analysis.");
                }
                else if (actionType == 2)
                {
                    MessageBox.Show("To be implmented for perform analysis and code check for the added children load conditions below.");
                }
                else if (actionType >= 3 && actionType <= 5)
                {
                    // Actions 3–5 map to types 0–2, for example action 4 asks for type 1; the new
                    // node goes into LoadsList and shows after the rebuild.
                    TreeNode tnClone = GetNewTreeNodeOfLoads(actionType - 3);
                    LoadsList.Add(tnClone);
                    Populate_Loads_Analysis_Labels();
                }
            }
            else if (tagIdx == 1029) // Current load/analysis parameters
            {
                if (actionType == 0)
                {
                    MessageBox.Show("To be implmented");
                }
                else
                {
                    MessageBox.Show("To be implmented");
                }

            }
            else if (tagIdx == 1035) // Load Combination Cases
            {
                if (actionType == 0)
                {
                    // A null name ends the action with false and no change, as when no name was
                    // given.
                    String cmbN = LoadCaseUtil.GetNewLoadCaseName(tn.Text);
                    if (cmbN == null)
                    {
                        return false;
                    }

                    // The case is stored as a folder under its full name; creation fails when the
                    // folder cannot be made, for example when it already exists.
                    String caseFolderName = ProjectUtil.GetFullName(cmbN);

                    Boolean blOK = LoadCaseUtil.CreateNewLoadCase(caseFolderName);
                    if (!blOK)
                    {
                        MessageBox.Show("Fail to create Load Case " + cmbN + ". It may already exist.");
                    }
                    else
                    {
                        // A new case gets a macro file written into its folder before the tree is
                        // rebuilt to show it.
                        DfEditMacro dfe = new DfEditMacro(0);
                        dfe.Write(caseFolderName);
                        Populate_Loads_Analysis_Labels();
                    }

                }
            }
            else if (tagIdx == 1036)
            {
                // ProcessLoadCase switches the current case for every action; after a successful
                // plain click (-1) the clicked case is painted green. For example, clicking a case
                // sets it current, the -1 action matches nothing there and returns true, and
                // SetLoadCaseColors colors it.
                Boolean brst = ProcessLoadCase(actionType, tn);

                if (brst && actionType == -1)
                {
                    SetLoadCaseColors(tn.Text);
                }

                return brst;

            }
            else if (tagIdx == 1087)   // Report
            {
                // Each report grid is opened modelessly with true, so several can stay open while
                // the user keeps working.
                if (actionType == 0)
                {
                    GrdRptNodalDisplacement g = new GrdRptNodalDisplacement(true);
                    g.Show();
                }
                else if (actionType == 1)
                {
                    GrdRptMemberForce f = new GrdRptMemberForce(true);
                    f.Show();
                }
                else if (actionType == 2)
                {
                    GrdRptMemberMaxForces mmf = new GrdRptMemberMaxForces(true);
                    mmf.Show();
                }

            }
            else if (tagIdx == 1088)   // Ideal Plot Plot/Animate
            {
                if (actionType == 0)
                {
                    cFrmCapView.mniDeflectedPlot_Click(null, null);
                }
                else if (actionType == 1)
                {
                    cFrmCapView.mniAnimate_Click(null, null);
                }

                return true;

            }
            else if (tagIdx == 1068)
            {
                // A step of zero or less is replaced by the largest load step; if that is still
                // not positive, no results exist and only the message is shown.
                if (DbScreen.CurrentLoadStep <= 0)
                {
                    DbScreen.CurrentLoadStep = LoadCaseUtil.GetMaxLoadStep();
                }

                if (DbScreen.CurrentLoadStep > 0)
                {
                    if (actionType == 0)
                    {
                        DbScreen.PlotMode = Plot.PlotModes.AxialForce;
                    }
                    else if (actionType == 1)
                    {
                        // Action 1 resets the plot only when axial force colors are on, so other
                        // plot modes stay as they are.
                        if (DbScreen.PlotMode == Plot.PlotModes.AxialForce)
                        {
                            DbScreen.PlotMode = Plot.PlotModes.Initial;
                        }
                    }

                    // Redraws for every action once a step is available, including a plain click.
                    DbScreen.NewDraw();
                }
                else
                {
                    MessageBox.Show("No analysis results are available for the display of member axial force colors. Perform analysis first.");
                }


            }
            else if (tagIdx == 1069)   // Maximum IR
            {
                if (actionType == 0)
                {

                    // The plot mode is set before the main form draws, so the maximum IR plot is
                    // what appears.
                    DbScreen.PlotMode = Plot.PlotModes.MaxIR;

                    cFrmCapView.DisplayMaxIRPlot();
                }

            }
            else if (tagIdx == TV_Tags.ANALYSIS_STATUS_FOLDER || tagIdx == TV_Tags.ANALYZE_BUT_NOT_REVIEWED_YET)                   // Analysis
            {
                // The result of the analysis handler is not passed back; this branch always
                // returns true.
                Process_Analysis_LoadCase(tagIdx, tn, actionType);
            }
            else
            {
                if (actionType == 0)
                {
                    MessageBox.Show("To be implmented for opening a dialogue that shows all the important parameters that users want to see.");
                }
                else if (actionType == 1)
                {
                    MessageBox.Show("To be implmented.");
                }
                else if (actionType == 2)
                {
                    MessageBox.Show("To be implmented for perform analysis and code check for this load condition.");
                }
                else if (actionType == 3)
                {
                    TreeNode tnClone = Duplicate_Loads(tn);
                    LoadsList.Add(tnClone);
                    Populate_Loads_Analysis_Labels();
                }
                else if (actionType == 4)
                {
                    // The node named "Unit Test" cannot be removed; every other node is removed
                    // from the loads list and the tree is rebuilt.
                    if (tn.Name.Equals("Unit Test"))
                    {
                        MessageBox.Show("Canot remove the seed of the " + tn.Name + " load. You can, instead, inactivate this load to remove its participation.");
                        return false;
                    }
                    else
                    {
                        Remove_Loads(tn);
                        Populate_Loads_Analysis_Labels();
                    }
                }
                else if (actionType == 5)
                {
                    MessageBox.Show("To be implemented.");
                    return false;
                }
                else if (actionType == 6)     // Report
                {
                    MessageBox.Show("To be implemented.");
                }
            }

            return true;
        }

        /// <summary>
        /// Handles the two analysis result node kinds; a plain click (-1) does nothing and returns
        /// true, and the action numbers differ between the two kinds.
        /// </summary>
        private Boolean Process_Analysis_LoadCase(int tnTagIdx,
            TreeNode tnLC, int actionType)
        {
            if (actionType == -1)
            {
                return true;
            }

            if (tnTagIdx == TV_Tags.ANALYSIS_STATUS_FOLDER)
            {
                if (actionType == 0)
                {
                    // Picks this case among its siblings and rebuilds the tree so the choice
                    // shows.
                    SelectLoadCase(tnLC, tnLC.Parent.Nodes);

                    Populate_Loads_Analysis_Labels();
                }
                else if (actionType == 1)
                {
                    // The clean result is passed straight back to the caller.
                    return FrmLoadCaseSelectTN.CleanAction(tnLC, ProjectLocation);
                }
                else if (actionType == 2)   // STS
                {
                    // Actions 2–4 open the sts, out and inp files of this case folder in that
                    // order.
                    ViewLoadCaseFile(tnLC, "SSModel.sts");
                }
                else if (actionType == 3)   // OUT
                {
                    ViewLoadCaseFile(tnLC, "SSModel.out");
                }
                else if (actionType == 4)   // DAT
                {
                    ViewLoadCaseFile(tnLC, "SSModel.inp");
                }
                else
                {
                    MessageBox.Show("To be implemented.");
                    return false;
                }

                return true;
            }
            else if (tnTagIdx == TV_Tags.ANALYZE_BUT_NOT_REVIEWED_YET)
            {
                if (actionType == 0)
                {
                    // These nodes sit two levels below the list of cases chosen from, so the node
                    // must have a grandparent; no rebuild follows here.
                    SelectLoadCase(tnLC, tnLC.Parent.Parent.Nodes);
                }
                else if (actionType == 1)
                {
                    return FrmLoadCaseSelectTN.CleanAction(tnLC, ProjectLocation);
                }
                else if (actionType == 2)
                {
                    // The tree is rebuilt only when deletion succeeded.
                    Boolean rst = FrmLoadCaseSelectTN.DeleteAction(tnLC, ProjectLocation);
                    if (rst)
                    {
                        Populate_Loads_Analysis_Labels();
                    }
                }

                else if (actionType == 3)
                {
                    // Runs the analysis with the parent folder's text and this node's text,
                    // returning the run's result.
                    return cFrmCapView.RunSeaStarForLatticeTower(tnLC.Parent.Text, tnLC.Text);
                }
                else if (actionType == 4)   // STS
                {
                    // For this node kind the file views are actions 4 and 5 and there is no inp
                    // view.
                    ViewLoadCaseFile(tnLC, "SSModel.sts");
                }
                else if (actionType == 5)   // OUT
                {
                    ViewLoadCaseFile(tnLC, "SSModel.out");
                }
                else
                {
                    MessageBox.Show("To be implemented.");
                    return false;
                }

                return true;
            }
            else
            {
                MessageBox.Show("To be implemented.");
                return false;
            }
        }

        /// <summary>
        /// Runs a Create/Modify catalog action for a node. Children of the node fixity and end
        /// release folders are matched by their parent's tag first, and their own tag is the value
        /// they stand for; other nodes match on their own tag. Returns false for unmatched nodes.
        /// </summary>
        private Boolean Process_Create_Modify_Action(TreeNode tn, int actionType)
        {
            int tagIdx = -1;

            if (tn.Tag is int)
                tagIdx = (int)tn.Tag;

            int parIdx = -1;
            if (tn.Parent != null && tn.Parent.Tag is int)
            {
                parIdx = (int)tn.Parent.Tag;
            }

            // Children of the fixity folder act on nodes with the fixity value tagIdx: 0 assigns
            // it to the selected nodes, 1 or a click replaces the selection, 2 and 3 add to it
            // with the flag false or true, 4 and 5 filter the current selection, 6 and 7 hide.
            if (parIdx == TV_Tags.INPUT_NODE_FIXITY)
            {
                if (actionType == 0)
                {
                    DbScreen.Node.Update(DbScreen.Node.GetSelectedList(), "Node Fixity", tagIdx);
                    DbScreen.NewDraw_Default();
                }
                else if (actionType == 1 || actionType == -1)
                {
                    DbScreen.Node.ClearSelectedList();
                    DbScreen.Node.Select("Node Fixity", tagIdx, false);
                }
                else if (actionType == 2)
                {
                    DbScreen.Node.Select("Node Fixity", tagIdx, false);
                }
                else if (actionType == 3)
                {
                    DbScreen.Node.Select("Node Fixity", tagIdx, true);
                }
                else if (actionType == 4)
                {
                    DbScreen.Node.SelectFromSelections("Node Fixity", tagIdx, 4);
                }
                else if (actionType == 5)
                {
                    DbScreen.Node.SelectFromSelections("Node Fixity", tagIdx, 5);
                }
                else if (actionType == 6)
                {
                    DbScreen.Node.Hide("Node Fixity", tagIdx, false);
                }
                else if (actionType == 7)
                {
                    DbScreen.Node.Hide("Node Fixity", tagIdx, true);
                }
                else
                {
                    // Other actions on a fixity child do nothing but still return true.
                    return true;
                }
            }
            else if (parIdx == TV_Tags.INPUT_END_RELEASES)
            {
                // Same action scheme as the fixity folder, applied to members with the end release
                // value tagIdx.
                if (actionType == 0)
                {
                    DbScreen.GenericMember.Update(DbScreen.GenericMember.GetSelectedList(), "End Release", tagIdx);
                    DbScreen.NewDraw_Default();
                }
                else if (actionType == 1 || actionType == -1)
                {
                    DbScreen.GenericMember.ClearSelectedList();
                    DbScreen.GenericMember.Select("End Release", tagIdx, false);
                }
                else if (actionType == 2)
                {
                    DbScreen.GenericMember.Select("End Release", tagIdx, false);
                }
                else if (actionType == 3)
                {
                    DbScreen.GenericMember.Select("End Release", tagIdx, true);
                }
                else if (actionType == 4)
                {
                    DbScreen.GenericMember.SelectFromSelections("End Release", tagIdx, 4);
                }
                else if (actionType == 5)
                {
                    DbScreen.GenericMember.SelectFromSelections("End Release", tagIdx, 5);
                }
                else if (actionType == 6)
                {
                    DbScreen.GenericMember.Hide("End Release", tagIdx, false);
                }
                else if (actionType == 7)
                {
                    DbScreen.GenericMember.Hide("End Release", tagIdx, true);
                }
                else
                {
                    return true;
                }
            }
            else if (tagIdx == TV_Tags.CREATE_NODE)      // Nodes
            {
                // Action 0 opens the import form; action 1 creates a new node form each time and
                // passes it to the main form.
                if (actionType == 0)
                {
                    FrmImportComponent ic = new FrmImportComponent();
                    ic.Show(1, 0);
                }
                else if (actionType == 1)
                {

                    FrmAddNode1 = new FrmAddNode(cFrmCapView);

                    cFrmCapView.SelectedItemsInfoToAdd(FrmAddNode1);
                }

            }
            else if (tagIdx == TV_Tags.APPLY_SECTION_LOSS)   // Members
            {
                if (actionType == 0)
                {
                    cFrmCapView.ProcessEdgeAndThicknessLoss();
                }
                else if (actionType == 1)
                {
                    // Clears the member selection, then selects the members that use reduced
                    // sections.
                    DbScreen.GenericMember.ClearSelectedList();
                    DbScreen.GenericMember.SelectReducedAiscSections(false);
                }


            }
            else if (tagIdx == TV_Tags.APPLY_MECHANICAL_DAMAGE)       // Node-based Member
            {
                // Only action 0 creates a new member form; for any other action the form already
                // held in FrmAddMemberOs1 is passed on.
                if (actionType == 0)
                {
                    FrmAddMemberOs1 = new FrmAddMemberOs(cFrmCapView, 0, 0);
                }

                cFrmCapView.SelectedItemsInfoToAdd(FrmAddMemberOs1);
            }
            else if (tagIdx == TV_Tags.COPY_SELECTED)       // Node-based Member
            {
                if (actionType == 0)
                {
                    // Modes 2 and 3 of the move/copy grid are used for copying, while
                    // MOVE_SELECTED below uses modes 0 and 1.
                    FrmMoveObjectsDGV fNode = new FrmMoveObjectsDGV(2);

                    cFrmCapView.SelectedItemsInfoToAdd(fNode);
                }
                else if (actionType == 1)
                {
                    FrmMoveObjectsDGV fElement = new FrmMoveObjectsDGV(3);

                    cFrmCapView.SelectedItemsInfoToAdd(fElement);
                }
                else if (actionType == 2)
                {
                    FrmAddSelected frmOtherToAdd = new FrmAddSelected(cFrmCapView);

                    frmOtherToAdd.ShowAt(cFrmCapView);
                }
            }
            else if (tagIdx == TV_Tags.MOVE_SELECTED)       // CS
            {
                if (actionType == 0)
                {
                    FrmMoveObjectsDGV fNode = new FrmMoveObjectsDGV(0);

                    cFrmCapView.SelectedItemsInfoToAdd(fNode);
                }
                else if (actionType == 1)
                {
                    FrmMoveObjectsDGV fElement = new FrmMoveObjectsDGV(1);

                    cFrmCapView.SelectedItemsInfoToAdd(fElement);
                }
            }
            else if (tagIdx == TV_Tags.SPLIT_MEMBER)       // Axial Member
            {
                if (actionType == 0)
                {
                    // Both actions use the same form with first argument 2; only the last argument
                    // differs, 3 for action 0 and 4 for action 1.
                    FrmAddMemberOs1 = new FrmAddMemberOs(cFrmCapView, 2, 3);

                    cFrmCapView.SelectedItemsInfoToAdd(FrmAddMemberOs1);
                }
                else if (actionType == 1)
                {
                    FrmAddMemberOs1 = new FrmAddMemberOs(cFrmCapView, 2, 4);

                    cFrmCapView.SelectedItemsInfoToAdd(FrmAddMemberOs1);
                }
            }
            else if (tagIdx == TV_Tags.DRAW_MEMBER_START)
            {
                if (actionType == 1)    // Close the dialog
                {
                    cFrmCapView.CloseMainFrameForm(FrmAddMemberDGV1);
                }
                else if (actionType == 0)
                {
                    // One member drawing form is kept: a new one is made only when none exists or
                    // the old one was disposed, otherwise the open form gets SetAfter.
                    if (this.FrmAddMemberDGV1 == null || this.FrmAddMemberDGV1.IsDisposed)
                    {
                        FrmAddMemberDGV1 = new FrmAddMemberDGV(cFrmCapView);

                        cFrmCapView.SelectedItemsInfoToAdd(FrmAddMemberDGV1);

                    }
                    else /// Load the last element in the tree view. 
                    {
                        FrmAddMemberDGV1.SetAfter();
                    }
                }

            }
            else if (tagIdx == TV_Tags.SUB_MODEL_LIST)
            {
                // Plain clicks are ignored; only context menu actions reach this part.
                if (actionType > -1)
                {
                    if (actionType == 0)
                    {
                        // The sub-model folder is expanded only when a name was added, but the
                        // tree is rebuilt either way.
                        if (DbScreen.DxSubModel0.AddNewNTowerIdName())
                        {
                            TrTowerIDs.Expand();
                        }

                        Populate_Create_Modify_Labels(true);
                    }
                    else
                    {
                        MessageBox.Show("To be implmented.");
                    }

                }
            }
            else if (tagIdx == TV_Tags.SELECT_SUB_MODEL_ID)
            {
                ProcessSubModelActions(actionType, tn);

            }
            else if (tagIdx == TV_Tags.SHOW_END_CONNECTION_VNODE)
            {
                if (actionType == 1)    // Close the dialog
                {
                    cFrmCapView.CloseMainFrameForm(FrmAssignEndConnection1);
                }
                else if (actionType == 0)
                {
                    // Same single-instance pattern as the member drawing form, for the end
                    // connection form.
                    if (this.FrmAssignEndConnection1 == null || this.FrmAssignEndConnection1.IsDisposed)
                    {
                        FrmAssignEndConnection1 = new FrmAssignEndConnection(cFrmCapView);

                        cFrmCapView.SelectedItemsInfoToAdd(FrmAssignEndConnection1);

                    }
                    else /// Load the last element in the tree view. 
                    {
                        FrmAssignEndConnection1.SetAfter();
                    }
                }

            }
            else if (tagIdx == TV_Tags.REMOVE_CHECK_NODES)     // Remove duplicate objects
            {
                if (actionType == 0)
                {
                    // Both duplicate removal forms are modal, so the action finishes only when the
                    // form is closed.
                    FrmRemoveAllDuplicateNodes f = new FrmRemoveAllDuplicateNodes();
                    f.ShowDialog();
                }
                else if (actionType == 1)
                {
                    FrmRemoveAllDuplicateMembers f = new FrmRemoveAllDuplicateMembers();
                    f.ShowDialog();
                }


            }
            else if (tagIdx == TV_Tags.CHECK_DATA)     // Data Check for Error for a CapTower model
            {
                if (actionType == 0)
                {
                    // Action 0 runs the general data check, action 1 the lattice tower data check.
                    DataCheck da = new DataCheck();
                    da.CheckAll();
                }
                else if (actionType == 1)
                {
                    DataCheckForLatticedTower da = new DataCheckForLatticedTower();
                    da.CheckAll();
                }


            }
            else
            {
                // Clicks on nodes with no handler return false without a message; menu actions
                // show a message first.
                if (actionType == -1)
                {
                    return false;
                }
                else
                {
                    MessageBox.Show("To be implmented.");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Handles a nodal load pattern node; the node text is turned into a name prefix, and the
        /// nodal forces whose names start with it make up the pattern.
        /// </summary>
        private void ProcessNodalLoadPatterns(int actionType, TreeNode tn)
        {
            if (actionType == -1)  // Selection
            {
                String strShortLoadPatternName = GroupBase.GetGroupNameWithDash(tn.Text);
                DbScreen.NodalForce.SelectEntitiesWithNameStartingWith(strShortLoadPatternName);
                // Loads are switched on when hidden so the new selection is visible in the redraw.
                if (DbScreen.ShowLoad == 0)
                {
                    DbScreen.ShowLoad = 1;
                }
                DbScreen.NewDraw();
            }
            else if (actionType == 0)
            {
                // Keeps one nodal force form: creates it for this pattern when none is open,
                // otherwise points the open form at this pattern with SetAfter.
                if (this.FrmAddNodalForceDGV1 == null || this.FrmAddNodalForceDGV1.IsDisposed)
                {
                    FrmAddNodalForceDGV1 = new FrmAddNodalForceDGV(cFrmCapView, tn.Text);

                    cFrmCapView.SelectedItemsInfoToAdd(FrmAddNodalForceDGV1);

                }
                else /// Load the last element in the tree view. 
                {
                    FrmAddNodalForceDGV1.SetAfter(tn.Text);
                }


            }
            else if (actionType == 1)  // View
            {
                // Shows the first force of the pattern; when the pattern has no forces nothing
                // opens.
                HasName NodalLoadPattern = DbScreen.NodalForce.GetTheFirstOneWithNameStartWith(GroupBase.GetGroupNameWithDash(tn.Text));

                if (NodalLoadPattern != null)
                {
                    cFrmCapView.ShowFrmDbNodalForce(NodalLoadPattern.Name, true);
                }
            }
            else if (actionType == 2) //Delete Entire Load Pattern
            {
                DialogResult dialog = MessageUtil.Confirmation("Do you really want to delete all the nodal loads under Load Pattern " + tn.Text + "?");

                if (DialogResult.Yes.Equals(dialog))
                {
                    // Do the deletion
                    String strShortLoadPatternName = GroupBase.GetGroupNameWithDash(tn.Text);

                    // The undo record is started before the deletion and closed after it, so the
                    // whole deletion undoes as one step.
                    DbScreen.UndoProj.InitializeCurrentList("Delete Nodal Loads under load pattern " + tn.Text);

                    // The pattern name is dropped from the pattern list only when the force
                    // deletion returns zero or more.
                    if (DbScreen.NodalForce.DeleteObjectsWithNameStartingWith(strShortLoadPatternName) >= 0)
                    {
                        DbStatic.NFC.Delete(tn.Text);
                    }


                    DbScreen.UndoProj.AddToUndoList();

                    Populate_Loads_Analysis_Labels();
                }

            }
            else if (actionType == 3)  // Report
            {
                // Do Report
                String strShortLoadPatternName = GroupBase.GetGroupNameWithDash(tn.Text);

                // The report lists every nodal force whose name starts with the pattern prefix.
                new RptNodalForces(DbScreen.NodalForce.GetEntitiesWithNameStartingWith(strShortLoadPatternName)).ShowAt(cFrmCapView);
            }

        }

        /// <summary>
        /// Runs a load case node action. The clicked case is made current and named cases refreshed
        /// before anything else, so even a plain click or a cancelled delete switches the current
        /// case. Returns false only on a refused delete or an empty copy name.
        /// </summary>
        private Boolean ProcessLoadCase(int actionType, TreeNode tn)
        {

            DbScreen.ChangeLoadCaseWhenDifferent(tn.Text);
            cFrmCapView.RefreshAction(UpdateFlag.FLAG_UPDATE_NAMEDCASES);

            if (actionType == 0)  // Edit Static Loads
            {
                String caseFolderName = ProjectUtil.GetFullName(tn.Text);
                // Both edit dialogs open only when the case folder exists; otherwise the action
                // does nothing and returns true.
                if (LoadCaseUtil.doesLoadCaseFolderExist(caseFolderName))
                {
                    new FrmEditLcStaticLoads(caseFolderName).ShowDialog();
                }

            }
            else if (actionType == 1)  // Edit ALL as Text
            {
                String caseFolderName = ProjectUtil.GetFullName(tn.Text);
                if (LoadCaseUtil.doesLoadCaseFolderExist(caseFolderName))
                {
                    new FrmEditMacro(caseFolderName).ShowAt(cFrmCapView);
                }

            }
            else if (actionType == 2)  // Perform Analysis
            {
                String caseFolderName = ProjectUtil.GetFullName(tn.Text);

                // The tree is rebuilt after the run so the new results show.
                cFrmCapView.PerformSeaStarRun(caseFolderName, true);
                Populate_Loads_Analysis_Labels();

                return true;
            }
            else if (actionType == 3)  // Clean up
            {
                FrmLoadCaseSelectTN.CleanupLoadCaseFolder(tn, ProjectLocation);

                Populate_Loads_Analysis_Labels();
            }
            else if (actionType == 4)  // Delete a specific load Case
            {
                DialogResult dialog = MessageBox.Show(this, "Delete the load case, " + tn.Text + ", entirely?", "Confirmation", MessageBoxButtons.YesNo);
                // Only an explicit No cancels and returns false.
                if (dialog.Equals(DialogResult.No))
                {
                    return false;
                }

                try
                {
                    // The analysis link is reset before the case folder is removed with everything
                    // in it; the tree is then rebuilt.
                    ToSeaStar.Initialize();

                    Directory.Delete(ProjectUtil.GetFullName(tn.Text), true);
                    tn.Parent.Nodes.Remove(tn);

                    Populate_Loads_Analysis_Labels();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Cannot Delete File");
                }


            }
            else if (actionType == 5) // Copy to a new Load Case
            {
                // The copy needs a new name; a null name stops with false and nothing copied.
                String tn1 = LoadCaseUtil.GetNewLoadCaseName(tn.Text);
                if (tn1 == null)
                {
                    return false;
                }

                LoadCaseUtil.CopyLoadCase(tn.Text, tn1);

                TreeNode tnNew = new TreeNode(tn1);
                Set_Load_Case_Labels(tnNew);

                // The node is added to the old tree just before the rebuild replaces it with fresh
                // nodes.
                tn.Parent.Nodes.Add(tnNew);

                Populate_Loads_Analysis_Labels();

            }

            return true;
        }

        /// <summary>
        /// Disposes the designer's component container when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: sizes the inherited combo box and tree view, sets the form size and
        /// title, and hooks the Load event.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CmbType
            // 
            this.CmbType.Size = new System.Drawing.Size(270, 21);
            // 
            // tvType
            // 
            this.tvType.LineColor = System.Drawing.Color.Black;
            this.tvType.Size = new System.Drawing.Size(270, 519);
            // 
            // Catalogs2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(277, 556);
            this.Name = "Catalogs2";
            this.Text = "Catalog Menu";
            this.Load += new System.EventHandler(this.Catalogs2_Load);
            this.ResumeLayout(false);
        }

    }
}
