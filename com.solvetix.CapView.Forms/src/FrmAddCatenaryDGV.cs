/*
 * Adds a catenary span between two picked nodes as a chain of new intermediate nodes and generic
 * members, driven by a grid dialog. SetBefore builds nine fixed rows: group, first member name,
 * material, section, node 1, node 2, generation type, a force parameter labelled by the generation
 * type, and node count. Every later method reads and writes those rows by index. Node picks come
 * from the base class's GetNode1/GetNode2, and SetAfter mirrors them into rows 4 and 5. Add
 * validates the rows and opens an undo entry, then calls AddCatenary, which gets the curve and
 * tensions from FrmAddCatenaryExplicit.GenerateCatenary and inserts the nodes and members.
 */
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System;
using System.Windows.Forms;

namespace com.solvetix.CapView.Forms
{
    /// <summary>
    /// Implements IDrawNodeToNode explicitly, with each interface member forwarding to the matching
    /// base-form implementation.
    /// </summary>
    public class FrmAddCatenaryDGV : FrmDrawNodeToNodeDGV, IDrawNodeToNode
    {
        /// <summary>
        /// Static identifier returned by GetDialogueID, shared by every instance.
        /// </summary>
        public static int DialogueID = 6;

        /// <summary>
        /// Cached combo-box lists; each is filled on first use by its Get...Names method and
        /// reloaded only when that method is called with reget set.
        /// </summary>
        private object[] GrpNames;
        private object[] NodeNames;
        private object[] MatNames;
        private object[] SecNames;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnUndo;
        private System.Windows.Forms.Button btnInstruction;
        /// <summary>
        /// Prefix for undo entries made by Add; btnUndo_Click uses the same text to recognize
        /// entries it may undo, so both uses depend on this one value.
        /// </summary>
        private string UndoTitle = "Add a new Span ";
        public override int GetDialogueID()
        {
            return FrmAddCatenaryDGV.DialogueID;
        }
        void IDrawNodeToNode.ActiveDialogActivated()
        {
            base.ActiveDialogActivated();
        }
        void IDrawNodeToNode.ActiveDialogInactivated()
        {
            base.ActiveDialogInactivated();
        }
        void IDrawNodeToNode.ActiveDialogOnResize()
        {
            base.ActiveDialogOnResize();
        }
        void IDrawNodeToNode.ClearRubberBandData()
        {
            base.ClearRubberBandData();
        }
        /// <summary>
        /// Only lays out the controls and leaves the grid without rows; the rows that Add and the
        /// cell handlers index into are built by SetBefore, which the other constructor runs.
        /// </summary>
        public FrmAddCatenaryDGV()
        {
            InitializeComponent();
        }
        public FrmAddCatenaryDGV(Form refresh):base(refresh)
        {
            InitializeComponent();
            SetBefore();
        }
        /// <summary>
        /// Fills the node rows from any nodes already picked once the form has loaded.
        /// </summary>
        private void FrmAddCatenaryDGV_Load(object sender, EventArgs e)
        {
            SetAfter();
        }
        private void btnDone_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Syncs the node rows with the current selection before the base class shows the form.
        /// </summary>
        public override void ShowAt(Form frmParent)
        {
            RefreshForm();
            base.ShowAt(-1, frmParent);
        }

        /// <summary>
        /// Drops any half-made node selection before showing again, so a reshown dialog starts with
        /// empty node rows.
        /// </summary>
        public override void Reshow()
        {
            ClearRubberBandData();
            RefreshForm();
            base.Reshow();
        }

        /// <summary>
        /// Lets the base dialog react to the new size before the standard resize handling runs.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.ActiveDialogOnResize();
            base.OnResize(e);
        }

        private void FrmNodesDistanceReport_Activated(object sender, EventArgs e)
        {
            base.ActiveDialogActivated();
        }

        /// <summary>
        /// Esc first clears a started selection and keeps the form open by returning false; only
        /// when no first node is set does it return true to close. Pressing Esc repeatedly
        /// therefore clears the pick, then closes.
        /// </summary>
        public override bool HandleEscKeyPressedToCloseFormNow()
        {
            if (IsFirstNodeSet())
            {
                ClearRubberBandData();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Called by the base class when the picked nodes change; updates rows 4 and 5 and the
        /// rubber band.
        /// </summary>
        protected override void SetTwoNodesLabels()
        {
            DrNode n1 = GetNode1();
            DrNode n2 = GetNode2();
            SetAfter(n1, n2);
        }
        public override void DrawRubberBandLine()
        {
            DrNode n1 = GetNode1();
            DrNode n2 = GetNode2();
            DrawRubberBandLine(n1, n2);
        }
        /// <summary>
        /// Non-node items are rejected with false. For a node, the rows and rubber band preview a
        /// span from the first picked node to it, so the hovered node already shows in the Node 2
        /// row before it is picked.
        /// </summary>
        public override bool ProcessHighlighted(HasName n2)
        {
            if (!(n2 is DrNode))
            { 
                return false;
            }
            DrNode n1 = GetNode1();
            DrawRubberBandLine(n1, (DrNode)n2);
            return true;
        }
        /// <summary>
        /// Drawing is done entirely through SetAfter, which also updates the node rows.
        /// </summary>
        protected override void DrawRubberBandLine(DrNode n1, DrNode n2)
        {
            SetAfter(n1, n2);
        }

        /// <summary>
        /// Group names of type 1, the same type code passed to FrmDbGroup and
        /// CreateNewGroupIfNotExist.
        /// </summary>
        private object[] GetGroupNames(bool reget)
        {
            if (GrpNames == null || reget)
            {
                GrpNames = DbStatic.Group.GetNameList(1).ToArray();
            }
            return GrpNames;
        }
        /// <summary>
        /// Puts a blank entry first so the Node 1 and Node 2 combo boxes can hold an empty value
        /// after a span is added or cleared.
        /// </summary>
        private object[] GetNodeNames(bool reget)
        {
            if (NodeNames == null || reget)
            {
                NodeNames = StringUtil.ToObjectArrayInListAddBlankFirst( DbScreen.Node.GetNameList());

            }
            return NodeNames;
        }
        private object[] GetMatNames(bool reget)
        {
            if (MatNames == null || reget)
            {
                MatNames = StringUtil.ToObjectArrayInList(DbScreen.GenMat.GetNameList());
            }
            return MatNames;
        }
        /// <summary>
        /// Section names are the keys of the SortedList returned for type 20, so they come back in
        /// key order; GetRatedStrength checks for the same type code 20.
        /// </summary>
        private object[] GetSecNames(bool reget)
        {
            if (SecNames == null || reget)
            {
                System.Collections.SortedList list = DbScreen.AiscProject.GetAllSectionsIn3Libs(20);
                SecNames = StringUtil.ToObjectArrayInList(list.GetKeyList());
            }
            return SecNames;
        }
        /// <summary>
        /// Builds rows in the fixed order all other methods index: 0 group, 1 first member name, 2
        /// material, 3 section, 4 node 1, 5 node 2, 6 generation type, 7 force parameter, 8 number
        /// of nodes. Every list is reloaded, and each combo box defaults to its first entry, or to
        /// blank when the list is empty.
        /// </summary>
        public void SetBefore()
        {
            UnitSystem unit0 = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
            Text = "Add Span";
            Dgv1.Columns.Clear();
            Dgv1.ColumnCount = 2;
            this.SetColumn(Dgv1.Columns[0], "Add Span");
            this.SetColumn(Dgv1.Columns[1], "Data");
            Dgv1.Columns[1].Width = 170;
            Dgv1.ColumnHeadersVisible = false;

            object[] grpNames = GetGroupNames(true);
            string sTemp = "";
            if (grpNames.Length > 0)
            {
                sTemp = grpNames[0].ToString();
            }
            this.AddButtonComboBoxRow("Group Name", sTemp, grpNames, Dgv1);

            // The first member name is proposed from "101" within the default group and passed
            // through GroupBase.GetFirstName before it is shown.
            string nextMemName = DbScreen.GenericMember.GetNewMemberName(sTemp, "101");
            this.AddNewStringRow("First Member Name", GroupBase.GetFirstName(nextMemName), Dgv1);

            object[] matNames = GetMatNames(true);
            sTemp = "";
            if (matNames.Length > 0)
            {
                sTemp = matNames[0].ToString();
            }
            this.AddButtonComboBoxRow("Material Name", sTemp, matNames, Dgv1);

            object[] secNames = GetSecNames(true);
            string firstSecName = "";
            if (secNames.Length > 0)
            {
                firstSecName = secNames[0].ToString();
            }
            this.AddButtonComboBoxRow("Section Name", firstSecName, secNames, Dgv1);

            object[] nodeNamesForList = GetNodeNames(true);
            this.AddButtonComboBoxRow("Node 1", "", nodeNamesForList, Dgv1);            
            this.AddButtonComboBoxRow("Node 2", "", nodeNamesForList, Dgv1);

            // The default generation type is entry 7 of the short-name list.
            this.AddButtonComboBoxRow("Generation Type", Catenary.OPTION_SHORT_NAMES[7], Catenary.OPTION_SHORT_NAMES, Dgv1);

            UnitSystem unitSystem = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
            // Row 7's label comes from a generation type, and its default value is the suggested
            // tension for the first section.
            string direction = DrCatenary.GetGenerationTypeShortLabel(0, unitSystem);

            // Example: a section with rated strength 20000 in database units gives 0.15 × 20000 =
            // 3000, then converted to a display string in the current unit system.
            string normalForce = GetSpanNormalForceStr(firstSecName, unit0);
            this.AddNewStringRow(direction, normalForce, Dgv1);

            // Default of 50 interior nodes, which makes AddCatenary add 51 members per span.
            this.AddNewStringRow("No. of Nodes", "50", Dgv1);

            AutoSize = false;
            Size = new System.Drawing.Size(GetWidth(), GetHeight());

            // The cell-click handler routes label clicks to library dialogs and row 7 clicks to
            // relabelling and the tension hint.
            Dgv1.CellClick += new DataGridViewCellEventHandler(gdv1_CellClick);

            // Handling DataError, even with an empty body, stops the DataGridView from showing its
            // default error dialog when a cell value is not in its combo-box list.
            Dgv1.DataError += new DataGridViewDataErrorEventHandler(gdv1_DataError);
        }

        private string GetSpanNormalForceStr(string spanName, UnitSystem unit0)
        {
            double normalForce = GetSpanNormalForce(spanName);
            return unit0.FromDbForceToDisplayString(normalForce);
        }
        /// <summary>
        /// The suggested tension is 15% of the section's rated strength, so it is 0 when the
        /// section has no rated strength.
        /// </summary>
        private double GetSpanNormalForce(string spanName)
        {
            double ratedStrength = GetRatedStrength(spanName);
            return 0.15 * ratedStrength;
        }
       /// <summary>
       /// Returns the section's Fy only when GetIfNotCopy reports it found in the project and the
       /// section read from SecAISC1 has type 20; every other case returns 0.
       /// </summary>
       private double GetRatedStrength(string spanName)
        {
            DrSecAISC secAISC = null;
            if (DbScreen.AiscProject.GetIfNotCopy(spanName) > 0)
            {
                secAISC = DbScreen.AiscProject.SecAISC1;
            }
            if (secAISC == null)
            {
                return 0;
            }
            else if (secAISC.SecType == 20)
            {
                return secAISC.Fy;
            }
            return 0;
        }
        /// <summary>
        /// Writes the node names into rows 4 and 5, using blanks for null nodes. Only when both
        /// nodes are set does it redraw the screen and draw a rubber band between their 2D screen
        /// points. Returns early when the grid does not exist.
        /// </summary>
        public void SetAfter(DrNode node1, DrNode node2)
        {
            if (Dgv1 == null)
            {
                return;
            }
            string n1 = "";
            if (node1 != null)
            {
                n1 = node1.Name;
            }
            Dgv1.Rows[4].Cells[1].Value = n1;
            string n2 = "";
            if (node2 != null)
            {
                n2 = node2.Name;
            }
            Dgv1.Rows[5].Cells[1].Value = n2;
           
            if (node1 != null && node2 != null)
            {
                System.Drawing.Point pt1 = DbScreen.Get2DPoint(node1.PointT);
                System.Drawing.Point pt2 = DbScreen.Get2DPoint(node2.PointT);
                DbScreen.ReDraw();
                DbScreen.DrawRubberBandLine(pt1, pt2, null);
            }            
        }

        /// <summary>
        /// Reloads the group list while keeping the currently selected group name.
        /// </summary>
        public void ResetGroupNameRow()
        {
            string oName = (string)Dgv1.Rows[0].Cells[1].Value;
            GetGroupNames(true);
            this.ReplaceComboBox("Group Name", oName, GrpNames, Dgv1);
        }
        /// <summary>
        /// Reloads every combo-box list while keeping each row's current value, and relabels row 7
        /// for the chosen generation type. Runs after a library dialog closes and on row 7 clicks,
        /// so new groups, materials, sections or nodes appear in the lists.
        /// </summary>
        public void ResetAfter()
        {
            if (Dgv1 == null )
            {
                return;
            }
            ResetGroupNameRow();
            string memName = (string)Dgv1.Rows[1].Cells[1].Value;
            this.ReplaceRow("First Member Name", memName, Dgv1);

            string matName = (string)Dgv1.Rows[2].Cells[1].Value;
            GetMatNames(true);
            this.ReplaceComboBox("Material Name", matName, MatNames, Dgv1);

            string secName = (string)Dgv1.Rows[3].Cells[1].Value;
            GetSecNames(true);
            this.ReplaceComboBox("Section Name", secName, SecNames, Dgv1);

            string n1 = (string)Dgv1.Rows[4].Cells[1].Value;
            GetNodeNames(true);
            this.ReplaceComboBox("Node 1", n1, NodeNames, Dgv1);

            string n2 = (string)Dgv1.Rows[5].Cells[1].Value;
            this.ReplaceComboBox("Node 2", n2, NodeNames, Dgv1);


            int generationType = DrCatenary.GetGenerationTypeFromShortName((string)Dgv1.Rows[6].Cells[1].Value);

            UnitSystem unitSystem = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
            string direction = DrCatenary.GetGenerationTypeShortLabel(generationType, unitSystem);

            string normalForce = (string)Dgv1.Rows[7].Cells[1].Value;
            Dgv1.Rows[7].Cells[0].Value = direction;
        }

        /// <summary>
        /// Runs the base activation hook first, then syncs the node rows.
        /// </summary>
        private void RefreshForm()
        {
            base.ActiveDialogActivated();
            this.SetAfter();
        }
        public void SetAfter()
        {
            DrNode n1 = GetNode1();
            DrNode n2 = GetNode2();
            SetAfter(n1, n2);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearRubberBandData();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Add();
        }
        /// <summary>
        /// Add runs only if the base class accepts the applied node first.
        /// </summary>
        public override bool ProcessApply(HasName node)
        {
            if (!base.ProcessApply(node))
            {
                return false;
            }
            return Add();
        }
        /// <summary>
        /// Returns false with no changes when the section is missing, a node is missing, both nodes
        /// are the same, or Catenary.CheckCatenaryData rejects the data. Otherwise it returns true
        /// once the undo entry is recorded.
        /// </summary>
        private bool Add()
        {
            string groupName = (string)Dgv1.Rows[0].Cells[1].Value;
            // An empty group name triggers a confirmation to use an available name derived from
            // "Cond1", and declining cancels the add. On yes, the group is created if absent and
            // the group combo box is reloaded.
            if (groupName == null || groupName.Trim().Length == 0)
            {
                groupName = DbStatic.Group.GetAvailableGroupName("Cond1");

                if (!System.Windows.Forms.DialogResult.Yes.Equals(MessageUtil.Confirmation(
                    "No group name is set. Do you want to create a new group name, '" + groupName + "', to use?")))
                {
                    return false;
                }
                DbStatic.Group.CreateNewGroupIfNotExist(groupName, 1, false);
                ResetGroupNameRow();
            }
            string memName = (string)Dgv1.Rows[1].Cells[1].Value;
            DrGenericMember gMember = new DrGenericMember();
            // Replaces the grid's member name with the next free name in the group, starting from
            // that value.
            memName = DbScreen.GenericMember.GetNewMemberName(groupName, memName);

            string matName = (string)Dgv1.Rows[2].Cells[1].Value;
            string secName = (string)Dgv1.Rows[3].Cells[1].Value;
            if (secName == null || secName.Length == 0)
            {
                return false;
            }
            gMember.MaterialName = matName;
            // Every segment shares these fixed settings through the template member copied in
            // AddNewNameMember.
            gMember.SecType = 1;
            gMember.SecName = secName;
            gMember.GeomStiffness = 1;
            string n1 = (string)Dgv1.Rows[4].Cells[1].Value;
            string n2 = (string)Dgv1.Rows[5].Cells[1].Value;
            // Null node names are rejected silently and equal names show a message. These checks
            // use the grid's names, while AddCatenary builds the span from GetNode1/GetNode2.
            if (n1 == null || n2 == null)
            {
                return false;
            }
            else if(n1.Equals(n2))
            {
                MessageBox.Show("Please select two different nodes to add a catenary.");
                return false;
            }

            int generationType = DrCatenary.GetGenerationTypeFromShortName((string)Dgv1.Rows[6].Cells[1].Value);
            string tensionStr = (string)Dgv1.Rows[7].Cells[1].Value;
            int noOfNodes = int.Parse((string)Dgv1.Rows[8].Cells[1].Value);
            UnitSystem unitSystem = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

            // Row 7 text is converted to database units according to the generation type and then
            // checked; a non-null message means the value is rejected.
            double tension = DrCatenary.GetScreenParameterToDB(generationType, tensionStr, unitSystem);
            string msg = Catenary.CheckCatenaryData(generationType, tension);
            if (msg != null)
            {
                MessageBox.Show(msg);
                return false;
            }
            string name = GroupBase.GetGroupNameWithDash(groupName) + memName;
            // Opens an undo entry titled with UndoTitle plus the group-dashed member name, then
            // records the member, node 1 and node 2 in that order; btnUndo_Click reads them back
            // in reverse.
            DbScreen.UndoProj.InitializeCurrentList(UndoTitle + name);

            DbScreen.UndoProj.AddOriginalName(memName);
            DbScreen.UndoProj.AddOriginalName(n1);
            DbScreen.UndoProj.AddOriginalName(n2);

            // The section's weight per length feeds the catenary generation; the expanded section
            // is cast to SecSpan.
            double weight = ((SecSpan)DbScreen.AiscProject.GetFrom3Libs(secName).GetExpandedSection()).WeightPerFt;
            int isag = 1;

            // On success, the pick is cleared, row 1 advances to the next free member name, the
            // node rows are blanked, and the two end nodes are refreshed with UpdateQuery.
            if (AddCatenary(gMember, groupName, memName, noOfNodes, generationType,weight,  tension, isag))
            {
                ClearRubberBandData();
                Dgv1.Rows[1].Cells[1].Value = DbScreen.GenericMember.GetNewMemberName(groupName, memName);
                Dgv1.Rows[4].Cells[1].Value = "";
                Dgv1.Rows[5].Cells[1].Value = "";
                DbScreen.Node.UpdateQuery(new String[] { n1, n2}, false);
            }
            // Runs whether or not AddCatenary succeeded, so any nodes and members added before a
            // failure still belong to this undo entry.
            DbScreen.UndoProj.AddToUndoList();
            DbScreen.NewDraw_Default();
            return true;
        }
        /// <summary>
        /// Builds the span between the base class's picked nodes. The arrays hold noOfNodes + 2
        /// points: index 0 is the lower end and index noOfNodes + 1 the upper end, with
        /// GenerateCatenary filling the interior points and T. Example, noOfNodes = 2: new nodes
        /// come from indices 1 and 2, and three members are added, carrying (T[0]+T[1])/2,
        /// (T[1]+T[2])/2 and T[3].
        /// </summary>
        public bool AddCatenary(DrGenericMember gMember, String groupName, String memName, int noOfNodes, int generationType, double weight, double param1, int isag)
        {
            DrNode n1 = GetNode1();
            DrNode n2 = GetNode2();
            if (n1 == null || n2 == null)
            {
                return false;
            }
            // Swaps so that n1 is never higher than n2; equal Z keeps the original order.
            if (n1.PointT.Z > n2.PointT.Z)
            {
                DrNode t = n1;
                n1 = n2;
                n2 = t;      
            }
            int noOfNodesPlus1 = noOfNodes + 1;
            int noOfNodesPlus2 = noOfNodes + 2;

            double[] X = new double[noOfNodesPlus2];
            double[] Y = new double[noOfNodesPlus2];
            double[] Z = new double[noOfNodesPlus2];
            double[] T = new double[noOfNodesPlus2];


            X[0] = n1.PointT.X;
            Y[0] = n1.PointT.Y;
            Z[0] = n1.PointT.Z;

            X[noOfNodesPlus1] = n2.PointT.X;
            Y[noOfNodesPlus1] = n2.PointT.Y;
            Z[noOfNodesPlus1] = n2.PointT.Z;


            try
            {
                // A nonzero return code or an exception is reported as bad data and returns false
                // before any node is added.
                int error = FrmAddCatenaryExplicit.GenerateCatenary(X, Y, Z, T, noOfNodes, generationType, weight, param1, isag);
                if (error != 0)
                {
                    MessageBox.Show("Bad catenary data are specified: error " + error + ".", "Data Error");
                    return false;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Bad catenary data are specified: " + exc.ToString(), "Data Error");
                return false;
            }

            DrNode n1Last = n1;
            DrNode n2Last = null;
            DbNode dbNode = DbScreen.Node;
            // New node names start from the next free name after "1001" and advance by GetNextName
            // on each pass.
            string newNodeName = dbNode.GetNextName("1001");

            double tension = 0;
            // Each pass adds one interior node and the member from the previous node to it. A
            // failure in either step stops with false and leaves earlier additions in place.
            for (int i = 0; i < noOfNodes; ++i)
            {
                int iPlusi = i + 1;
                n2Last = new DrNode();
                n2Last.PointT = new Double3D(X[iPlusi], Y[iPlusi], Z[iPlusi]);
                n2Last.Name = newNodeName;
                newNodeName = dbNode.GetNextName(newNodeName);
                tension = (T[i] + T[iPlusi]) / 2.0;

                bool success = dbNode.Add(n2Last);
                if (!success) { return false; }

                if (!AddNewNameMember(gMember, groupName, memName, n1Last.Name, n2Last.Name, tension))
                {
                    return false;
                }

                n1Last = n2Last;
            }

            // The closing member to the upper end takes the end tension T[noOfNodes + 1] rather
            // than an average.
            n2Last = n2;
            tension = T[noOfNodesPlus1];
            if (!AddNewNameMember(gMember, groupName, memName, n1Last.Name, n2Last.Name, tension))
            {
                return false;
            }


            return true;
        }
        /// <summary>
        /// Copies the template member so material, section and flags carry over. It names the copy
        /// with the group dash prefix plus the next free name from memName, stores the tension as
        /// InitialForce, and returns the result of the add.
        /// </summary>
        private bool AddNewNameMember(DrGenericMember gMember0, String groupName, String memName, String nodei, String nodej, double tension)
        {
            DrGenericMember genericMem = new DrGenericMember(gMember0);

            String nextMemName = DbScreen.GenericMember.GetNewMemberName(groupName, memName);
            String sName = GroupBase.GetGroupNameWithDash(groupName) + nextMemName;
            genericMem.Name = sName;
            genericMem.NodeI = nodei;
            genericMem.NodeJ = nodej;
            genericMem.InitialForce = tension;
            if (DbScreen.GenericMember.Add(genericMem))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A click on row 7 relabels the row and refreshes the lists, and a click on its label cell
        /// also shows the tension hint. On other rows, a label-cell click opens the matching
        /// dialog, and value-cell clicks do nothing here.
        /// </summary>
        private void gdv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == 7)
            {
                ResetAfter();
                if (e.ColumnIndex == 0)
                {
                    CheckTension();
                }
                return;
            }
            else if (e.ColumnIndex == 0)
            {
                OpenDialogue(e);
                return;
            }
        }

        /// <summary>
        /// Ends any edit in progress so the typed value is committed to the cell.
        /// </summary>
        private void dgv1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            Dgv1.EndEdit();
        }
        private void gdv1_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {            
        }

        /// <summary>
        /// The group dialog opens with the current name, or "Cond1" when blank. The material dialog
        /// opens with its current value, and the section dialog only when the section is found in
        /// the project. After a modal dialog closes, the lists are reloaded so new entries appear.
        /// </summary>
        private void OpenDialogue(DataGridViewCellEventArgs e)
        {
            FrmCapBase form = null;

            if (e.RowIndex == 0)
            {
                string grp = (string)Dgv1.Rows[0].Cells[1].Value;
                if (grp != null && grp.Length > 0)
                {
                    form = new FrmDbGroup(grp, 1);
                }
                else
                {
                    grp = "Cond1";
                    form = new FrmDbGroup(grp, 1);
                }
            }
            else if (e.RowIndex == 2)
            {
                form = new FrmDbGenericMaterial((string)Dgv1.Rows[2].Cells[1].Value);
            }
            else if (e.RowIndex == 3)
            {
                string sec = (string)Dgv1.Rows[3].Cells[1].Value;
                if (DbScreen.AiscProject.GetIfNotCopy(sec) > 0)
                {
                    form = new FrmDbAiscProj(sec);
                }
            }
            else if (e.RowIndex == 4)
            {
                DisplayFrmDbNode(
                (string)Dgv1.Rows[4].Cells[1].Value);
            }
            else if (e.RowIndex == 5)
            {
                DisplayFrmDbNode(
                (string)Dgv1.Rows[5].Cells[1].Value);
            }

            if (form != null)
            {
                form.ShowDialogAt(FrmParent);
                ResetAfter();
            }
        }
        /// <summary>
        /// Shows the node dialog through FrmDbDGV, passing this form's dialogue list and parent.
        /// </summary>
        public void DisplayFrmDbNode(string name)
        {
            FrmDbDGV.DisplayFrmDbNode(name,DialogueList, FrmParent);
        }
        /// <summary>
        /// Undoes only entries whose title starts with UndoTitle, and shows a message pointing to
        /// Ctrl+Z for others. When there is no title at all, Apply is still attempted.
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            string oTitle = DbScreen.UndoProj.GetUndoTitleWithoutQueryOnes();
            if (oTitle != null)
            {
                if (!oTitle.StartsWith(this.UndoTitle))
                {
                    string title0 = UndoTitle.Trim();
                    System.Windows.Forms.MessageBox.Show("Cannot undo a '" + oTitle + "' action here from the '" + title0 + "' window.\r\nUse <Cntl> z to undo the '" + oTitle + "' action.");
                    return;
                }
            }

            // After a successful undo, the names recorded by Add are read back in reverse order
            // (node 2, node 1, member) and restored into the rows. The member row changes only
            // when a name is returned, and each named node is passed to ProcessSelected again.
            if (DbScreen.UndoProj.Apply(true))
            {
                string node2Name = (string)DbScreen.UndoProj.GetOriginalName();
                Dgv1.Rows[5].Cells[1].Value = node2Name;

                string node1Name = (string)DbScreen.UndoProj.GetOriginalName();
                Dgv1.Rows[4].Cells[1].Value = node1Name;
                string oName = (string)DbScreen.UndoProj.GetOriginalName();
                if (oName != null)
                {
                    Dgv1.Rows[1].Cells[1].Value = oName;
                }

                if (node1Name != null)
                {
                    ProcessSelected(DbNode.GetNode(node1Name));
                }
                if (node2Name != null)
                {
                    ProcessSelected(DbNode.GetNode(node2Name));
                }
                DbScreen.NewDraw();
                ((Form)iRefesh).Refresh();
            }
        }

        /// <summary>
        /// Builds a hint from two optional parts: the section's rated strength when positive, and,
        /// when two different nodes are picked, the weight of a straight line between them.
        /// Example: weight per length 2 over distance 100 gives 200. Zero distance prompts for node
        /// picks, and an empty hint shows nothing.
        /// </summary>
        private void CheckTension()
        {
            UnitSystem unitSystem = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
            string text = "";
            string secName = (string)Dgv1.Rows[3].Cells[1].Value;
            double ratedStength = GetRatedStrength(secName);
            if (ratedStength > 0)
            {
                text += "\r\nA reasonable value of the tension force is about 15% of this rated strength of the span, "
                    + unitSystem.FromDbForceToDisplayString(ratedStength) + " " + unitSystem.GetForceUnit();
            }



            DrNode n1 = GetNode1();
            DrNode n2 = GetNode2();
            if (n1 != null && n2 != null && !n1.Name.Equals(n2.Name))
            {
                double distance = 0;
                if (n2 != null && n2 != null)
                {
                    distance = n2.PointT.GetDistanceTo(n1.PointT);
                }
                if (distance == 0)
                {
                    MessageBox.Show("Please select the top and bottom catenary nodes first.");
                    return;
                }
                if (secName == null || secName.Length == 0)
                {
                    return;
                }
                SecAISC secAISC = DbScreen.AiscProject.GetFrom3Libs(secName);

                double weight = ((SecSpan)secAISC.GetExpandedSection()).WeightPerFt * distance;
                text += "Total weight of a straight line between the selected two nodes (" + unitSystem.FromDbLengthToDisplayString(distance)  + unitSystem.GetLengthUnit() +")  = "
                    + ObjectUtil.ToDisplayStringShort(weight) + " " + unitSystem.GetForceUnit();

            }

            if (text.Length > 0)
            {
                System.Windows.Forms.MessageBox.Show(text);
            }
        }

        /// <summary>
        /// Shows fixed usage text for picking nodes with Ctrl and the mouse buttons.
        /// </summary>
        private void btnInstruction_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(
                 "To Add a new Span:" +
                 "\r\n1) Make sure the data of Group Name, First Member Name, Material Name, Section Name, Generation Type, Tension, No. of Nodes are all properly provided."+
                 "\r\n2) Hold down the <Cntrl> key continuously until Step 5."+ 
                 "\r\n3) Move the mouse cursor to the first Node and click the Left Mouse button to select the first end node of Span." +
                 "\r\n4) Move the mouse cursor to the second Node and click the Right Mouse button to select the second end node of Span and create a new Span,"+
                 "\r\n   or move the mouse cursor to the second Node and click the Left Mouse button to select the second node and then click the 'Add' button to create a new member." +
                 "\r\n5) You can repeat Steps 3 and 4 for adding additional new spans." +
                 "\r\n6) Release the <Contrl> key to stop the action of the new member addition." +

                 "\r\n\r\nTo Add a new Material type: " +
                 "\r\n* If you cannot find a right Mateerial to use in the Material Name combo box, you can create a new Material type by clicking the 'Material Name' area to enter the Material Library." +

                 "\r\nTo Add a new Section type: " +
                 "\r\n* If you cannot find a right Section to use in the Section Name combo box, you can create a new Section by clicking the 'Material Name' area to enter the Section Library." +

                 "\r\n\r\nNotes:" +
                 "\r\n* When the event action of focus is set on the graphic window, you can use the 'Esc' Key repeatedly to clear the node selection one by one and then exit this feature." +
                 "\r\n* The weight, Young's modulus, and size properties of Span are defined in Section type."

                 , "Instruction to New Spans");
        }

        #region Designer Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout of the three buttons; SetChildIndex 0 brings each one in front of the
        /// inherited controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnInstruction = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(11, 4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(56, 23);
            this.btnAdd.TabIndex = 11;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Location = new System.Drawing.Point(74, 4);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(56, 23);
            this.btnUndo.TabIndex = 12;
            this.btnUndo.Text = "Undo";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnInstruction
            // 
            this.btnInstruction.Location = new System.Drawing.Point(136, 4);
            this.btnInstruction.Name = "btnInstruction";
            this.btnInstruction.Size = new System.Drawing.Size(68, 23);
            this.btnInstruction.TabIndex = 14;
            this.btnInstruction.Text = "Instruction";
            this.btnInstruction.UseVisualStyleBackColor = true;
            this.btnInstruction.Click += new System.EventHandler(this.btnInstruction_Click);
            // 
            // FrmAddCatenaryDGV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(279, 246);
            this.Controls.Add(this.btnInstruction);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnAdd);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddCatenaryDGV";
            this.Text = "FrmAddCatenaryDGV";
            this.Load += new System.EventHandler(this.FrmAddCatenaryDGV_Load);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnUndo, 0);
            this.Controls.SetChildIndex(this.btnInstruction, 0);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
