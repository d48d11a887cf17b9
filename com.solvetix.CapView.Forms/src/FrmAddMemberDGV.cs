/*
 * Adds beam members to the model by collecting a group, a member name, two end nodes, a material
 * and a section in a two-column grid, with node picks coming from the graphic window. SetBefore
 * builds six rows in a fixed order (group, member name, node I, node J, material, section). Every
 * other method reads and writes those rows by index 0 to 5, so that row order must not change.
 * Node picks reach the grid through GetNode1/GetNode2 and SetAfter, which fill the node rows and
 * draw a rubber-band preview once both ends are known. Add records an undo entry and creates the
 * member, and btnUndo_Click reads the recorded names back in reverse order.
 */
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;
using
	System;

using System.Data;

using System.Drawing;

using System.Windows.Forms;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Forms
{
    public class FrmAddMemberDGV : FrmDrawNodeToNodeDGV, IDrawNodeToNode
    {
        /// <summary>
        /// Cached combo-box lists. Each starts null and is filled by its GetXxxNames(reget) method,
        /// which refetches when the cache is null or reget is true.
        /// </summary>
        private object[] GrpNames = null;
        private object[] NodeNames = null;
        private object[] MatNames = null;
        private object[] SecNames = null;

        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnUndo;
        private System.Windows.Forms.Button btnInstruction;

        /// <summary>
        /// Public and static, so one value is shared by every instance; GetDialogueID returns
        /// whatever it currently holds.
        /// </summary>
        public static int DialogueID = 4;
        public override int GetDialogueID()
        {
            return DialogueID;
        }
        /// <summary>
        /// Add appends the full member name to this prefix to form the undo title. btnUndo_Click
        /// matches the same prefix to refuse undoing other actions, and trims the trailing space
        /// before showing it.
        /// </summary>
        private string UndoTitle = "Add a new Beam Member ";

        public FrmAddMemberDGV()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// The grid rows are built here, before Load fires and SetAfter writes into rows 2 and 3.
        /// </summary>
        public FrmAddMemberDGV(System.Windows.Forms.Form refresh)
            : base(refresh)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            SetBefore();
        }

        private void btnDone_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The grid is refreshed with the current node picks before the base class shows the form.
        /// </summary>
        public override void ShowAt(Form frmParent)
        {
            RefreshForm();
            base.ShowAt(-1, frmParent);
        }
        /// <summary>
        /// Any earlier node selection is dropped first, so the reshown form starts with empty node
        /// rows and fresh name lists.
        /// </summary>
        public override void Reshow()
        {
            ClearRubberBandData();
            RefreshForm();  //add the latest names to the node name list
            base.Reshow();
        }
        protected override void OnResize(System.EventArgs e)
        {
            base.ActiveDialogOnResize();
            base.OnResize(e);
        }

        public override bool HandleEscKeyPressedToCloseFormNow()
        {
            if (IsFirstNodeSet())
            {
                ClearRubberBandData();
                return false;
            }
            return true;
        }

        private void FrmNodesDistanceReport_Activated(object sender, System.EventArgs e)
        {
            ActiveDialogActivated();
        }

        protected override void SetTwoNodesLabels()
        {
            DrNode node1 = GetNode1();
            DrNode node2 = GetNode2();
            SetAfter(node1, node2);
        }

        public override void DrawRubberBandLine()
        {
            DrNode node1 = GetNode1();
            DrNode node2 = GetNode2();
            DrawRubberBandLine(node1, node2);
        }
        public override bool ProcessHighlighted(HasName  n2)
        {
            if (!(n2 is DrNode)) return false;

            DrNode node1 = GetNode1();
            DrawRubberBandLine(node1, (DrNode)n2);
            return true;
        }
        /// <summary>
        /// Drawing a preview also fills the node rows, because it goes through SetAfter.
        /// </summary>
        protected override void  DrawRubberBandLine(DrNode n1, DrNode n2)
        {
            SetAfter(n1, n2);
        }

        private void FrmNodesDistanceReport_Load(object sender, System.EventArgs e)
        {
            SetAfter();
        }
        private object[] GetGroupNames(bool reget)
        {
            if (GrpNames == null || reget)
                GrpNames = DbStatic.Group.GetNameListOfGenericBeam().ToArray();
            return GrpNames;
        }
        /// <summary>
        /// Unlike the other lists, node names go through the blank-first helper, which fits node
        /// rows that start empty and are reset to "" after each add.
        /// </summary>
        private object[] GetNodeNames(bool reget)
        {
            if (NodeNames == null || reget)
                NodeNames = StringUtil.ToObjectArrayInListAddBlankFirst(DbScreen.Node.GetNameList());
            return NodeNames;
        }
        private object[] GetMatNames(bool reget)
        {
            if (MatNames == null || reget)
                MatNames = StringUtil.ToObjectArrayInList(DbScreen.GenMat.GetNameList());
            return MatNames;
        }
        private object[] GetSecNames(bool reget)
        {
            if (SecNames == null || reget)
                SecNames = StringUtil.ToObjectArrayInList(DbScreen.AiscProject.GetNameList());
            return SecNames;
        }

        /// <summary>
        /// Each combo defaults to the first entry of its list, or to "" when the list is empty. The
        /// suggested member name comes from the selected group with a starting value of "101". The
        /// form size is taken from the grid's width and height plus fixed margins.
        /// </summary>
        public void SetBefore()
        {
            UnitSystem unitSystem = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM)); 

            this.Text = "Add Member";
            Dgv1.Columns.Clear();
            Dgv1.ColumnCount = 2;

            SetColumn(Dgv1.Columns[0], "Add Member");
            SetColumn(Dgv1.Columns[1], "Data");
            Dgv1.ColumnHeadersVisible = false;

            object[] grpNames = GetGroupNames(true);
            String grpName = "";
            if (grpNames.Length != 0) grpName = grpNames[0].ToString();
            AddButtonComboBoxRow("Group Name", grpName, grpNames, Dgv1);
            String newName = GroupBase.GetFirstName(DbScreen.GenericMember.GetNewMemberName(grpName, "101"));

            AddNewStringRow("Member Name", newName, Dgv1);

            object[] ndsNames = GetNodeNames(true);
            AddButtonComboBoxRow("Node I", "", ndsNames, Dgv1);
            AddButtonComboBoxRow("Node J", "", ndsNames, Dgv1);
            object[] matNames = GetMatNames(true);
            String matName = "";
            if (matNames.Length != 0) matName = matNames[0].ToString();

            AddButtonComboBoxRow("Material Name", matName, matNames, Dgv1);

            object[] secNames = GetSecNames(true);
            String secName = "";
            if (secNames.Length != 0) secName = secNames[0].ToString();

            AddButtonComboBoxRow("Section Name", secName, secNames, Dgv1);

            this.AutoSize = false;
            this.Size = new System.Drawing.Size(GetWidth()+18, GetHeight()+7);
            Dgv1.CellClick += new DataGridViewCellEventHandler(gdv1_CellClick);
        }

        /// <summary>
        /// Node cells are written even when a node is null, so a cleared selection blanks its row.
        /// The preview line needs both ends, whose points are converted to 2D screen coordinates;
        /// the screen is redrawn before the new line is drawn.
        /// </summary>
        public void SetAfter(DrNode node1, DrNode node2)
        {
            if (Dgv1 == null) return;

            String nodeName1 = "";
            if (node1 != null) nodeName1 = node1.Name;
            
            Dgv1.Rows[2].Cells[1].Value = nodeName1;

            String nodeName2 = "";
            if (node2 != null) nodeName2 = node2.Name;
            Dgv1.Rows[3].Cells[1].Value = nodeName2;

            if (node1 != null && node2 != null)
            {
                Point p1 = DbScreen.Get2DPoint(node1.PointT);
                Point p2 = DbScreen.Get2DPoint(node2.PointT);
                DbScreen.ReDraw();
                DbScreen.DrawRubberBandLine(p1, p2, null);
            }
        }
        /// <summary>
        /// Runs after a library dialog closes, since entries may have been added there. Each
        /// current cell value is read by row index before its list is refetched with reget true and
        /// the row is rebuilt by label with the old value kept.
        /// </summary>
        public void ResetAfter()
        {
            if (Dgv1 == null) return;

            SetColumn(Dgv1.Columns[0], "Add Member");
            SetColumn(Dgv1.Columns[1], "Data");


            string grpName = (string)Dgv1.Rows[0].Cells[1].Value;
            GetGroupNames(true);
            ReplaceComboBox("Group Name", grpName, GrpNames, Dgv1);

            string mname = (string)Dgv1.Rows[1].Cells[1].Value;
            ReplaceRow( "Member Name", mname, Dgv1);

            String nickName = (string)Dgv1.Rows[2].Cells[1].Value;
            GetNodeNames(true);
            ReplaceComboBox("Node I", nickName, NodeNames, Dgv1);
            nickName = (string)Dgv1.Rows[3].Cells[1].Value;
            ReplaceComboBox("Node J", nickName, NodeNames, Dgv1);

            String matName = (string)Dgv1.Rows[4].Cells[1].Value;
            GetMatNames(true);
            ReplaceComboBox("Material Name", matName, MatNames, Dgv1);

            String secName = (string)Dgv1.Rows[5].Cells[1].Value;
            GetSecNames(true);
            ReplaceComboBox("Section Name", secName, SecNames, Dgv1);
        } 

        /// <summary>
        /// Keeps the base dialog's activation state and the node rows in step with the current
        /// selection.
        /// </summary>
        private void RefreshForm()
        {
            ActiveDialogActivated();
            SetAfter();
        }

        public void SetAfter()
        {
            DrNode node1 = GetNode1();
            DrNode node2 = GetNode2();
            SetAfter(node1, node2);
        }

        private void btnClear_Click(object sender, System.EventArgs e)
        {
            ClearRubberBandData();
        }
        void IDrawNodeToNode.ClearRubberBandData()
        {
            ClearRubberBandData();
        }
        void IDrawNodeToNode.ActiveDialogActivated()
        {
            ActiveDialogActivated();
        }
        void IDrawNodeToNode.ActiveDialogInactivated()
        {
            ActiveDialogInactivated();
        }

        void IDrawNodeToNode.ActiveDialogOnResize()
        {
            ActiveDialogOnResize();
        }


        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            Add();
        }
        /// <summary>
        /// The base class decides whether the apply is accepted; only then is the member created.
        /// This is the right-click path described in the instructions.
        /// </summary>
        public override bool ProcessApply(HasName node)
        {
            if (!base.ProcessApply(node)) return false;

            Add();
            return true;
        }
        /// <summary>
        /// The member name is first passed through GetNewMemberName for the chosen group, and the
        /// full name is group plus member. For example, with group "B" and "101" coming back
        /// unchanged, fullName is "B101" and the undo title is "Add a new Beam Member B101".
        /// </summary>
        private void Add()
        {
            string grpName = (string)Dgv1.Rows[0].Cells[1].Value;

            string mname = (string)Dgv1.Rows[1].Cells[1].Value;

            mname = DbScreen.GenericMember.GetNewMemberName(grpName, mname);
            String nodeNamei = (string)Dgv1.Rows[2].Cells[1].Value;
            String nodeNamej = (string)Dgv1.Rows[3].Cells[1].Value;
            String matName = (string)Dgv1.Rows[4].Cells[1].Value;
            String secName = (string)Dgv1.Rows[5].Cells[1].Value;

            string fullName = grpName + mname;

            // The undo entry is opened before the member is added. Names are recorded in the order
            // member, node I, node J, and btnUndo_Click reads them back as J, I, member. The entry
            // is pushed at the end even when the add fails.
            DbScreen.UndoProj.InitializeCurrentList(UndoTitle + fullName);
            DbScreen.UndoProj.AddOriginalName(mname);
            DbScreen.UndoProj.AddOriginalName(nodeNamei);
            DbScreen.UndoProj.AddOriginalName(nodeNamej);

            if(AddSingleMemberOnly1(fullName, nodeNamei, nodeNamej, matName, secName))
            {
                // On success, the node selection is cleared, the next name is suggested from the
                // same group based on the name just used, and both node rows are blanked for the
                // next pick. The group, material and section rows keep their values.
                ClearRubberBandData();

                // default to everything again.....
                Dgv1.Rows[1].Cells[1].Value = DbScreen.GenericMember.GetNewMemberName( grpName, mname);
                Dgv1.Rows[2].Cells[1].Value = "";
                Dgv1.Rows[3].Cells[1].Value = "";
            }

            DbScreen.UndoProj.AddToUndoList();
            DbScreen.NewDraw_Default();
        }

        /// <summary>
        /// The section type is always the AISC id, so the section name must come from the AISC
        /// project list. After a successful add, a Delete of a copy of
        /// DbScreen.GenericMember.GenMember is recorded in the open undo entry; returns false and
        /// records nothing when Add fails.
        /// </summary>
        private bool AddSingleMemberOnly1(string memberName, string nodei, string nodej, string matName, string secName)
        {
            DrGenericMember gm = new DrGenericMember();
            gm.Name = memberName;
            gm.NodeI = nodei;
            gm.NodeJ = nodej;
            gm.MaterialName = matName;
            gm.SecType = SecBasic.AISC_SEC_TYPE_ID;
            gm.SecName = secName;

            if (DbScreen.GenericMember.Add(gm))
            { 
                DbScreen.UndoProj.Delete(new DrGenericMember(DbScreen.GenericMember.GenMember));
                return true;
            }
            return false; 
        }

        private void gdv1_CellClick(Object sender, DataGridViewCellEventArgs e)
        {
            OpenDialogue(e);
        }

        /// <summary>
        /// Only clicks on the label column act. Row 1 (member name) opens nothing. Node rows go
        /// through DisplayFrmDbNode and leave frm null, so ResetAfter does not run for them. Group,
        /// material and section rows open a modal library dialog at that row's current value, and
        /// the lists are reloaded when it closes.
        /// </summary>
        private void OpenDialogue(DataGridViewCellEventArgs e)
        {
	
                FrmCapBase	frm = null;
                if(	e.ColumnIndex == 0)
                {
                    if(	e.RowIndex == 0)
                    {
                        frm = new FrmDbGroup((string)Dgv1.Rows[0].Cells[1].Value);
                    }
                    else if(	e.RowIndex == 2)
                    {
                        DisplayFrmDbNode((string)Dgv1.Rows[2].Cells[1].Value);

                    }
                    else if(	e.RowIndex == 3)
                    {
                        DisplayFrmDbNode((string)Dgv1.Rows[3].Cells[1].Value);
                    }
                    else if(	e.RowIndex == 4)
                    {
                        frm = new FrmDbGenericMaterial((string)Dgv1.Rows[4].Cells[1].Value);
                    }
                    else if (e.RowIndex == 5)
                    {
                        frm = new FrmDbAiscProj((string)Dgv1.Rows[5].Cells[1].Value);
                    }
                }
                if(	frm != null)
                {
                    frm.ShowDialogAt(FrmParent);
                    ResetAfter();
                }
		}

        public void DisplayFrmDbNode(string name )
        {
            FrmDbDGV.DisplayFrmDbNode(name, this.DialogueList, this.FrmParent);
        }

        /// <summary>
        /// The latest undo entry is refused when its title lacks this form's prefix; a null title
        /// passes through to Apply. On success, the names are read back in reverse of the order Add
        /// recorded them, and the member row is left unchanged when its name is null. Each non-null
        /// node is reselected so the picks match the restored rows.
        /// </summary>
        private void btnUndo_Click(object sender, System.EventArgs e)
        {
            string undoTitle = DbScreen.UndoProj.GetUndoTitleWithoutQueryOnes();
            if (undoTitle != null && !undoTitle.StartsWith(UndoTitle))
            {
                MessageBox.Show("Cannot undo a '" + undoTitle + "' action here from the '" + UndoTitle.Trim() + "' window.\r\n"
                    + "Use <Cntl> z to undo the '" + undoTitle + "' action.");
                return;
            }

            if (DbScreen.UndoProj.Apply(true))
            {

                string nodeNamej = (string)DbScreen.UndoProj.GetOriginalName();
                Dgv1.Rows[3].Cells[1].Value = nodeNamej;

                string nodeNamei = (string)DbScreen.UndoProj.GetOriginalName();
                Dgv1.Rows[2].Cells[1].Value = nodeNamei;

                string mname = (string)DbScreen.UndoProj.GetOriginalName();
                if(mname != null )
                    Dgv1.Rows[1].Cells[1].Value = mname;

                if (nodeNamei != null)
                    ProcessSelected(DbNode.GetNode(nodeNamei));

                if (nodeNamej != null)
                    ProcessSelected(DbNode.GetNode(nodeNamej));

                DbScreen.NewDraw();
                iRefesh.Refresh();
            }
        }

        /// <summary>
        /// Shows fixed help text describing the Ctrl-held left/right-click workflow and the library
        /// shortcuts on the Material Name and Section Name rows.
        /// </summary>
        private void btnInstruction_Click(object sender, EventArgs e)
        {
            String title = "Instruction to Add New Beam Members";
            String instruction = "To Add a new Beam Member:\r\n" +
                "1) Make sure the data of Group Name, Member Name, Material Name, and Section Name are all properly provided.\r\n" +
                "2) Hold down the <Cntrl> key continuously until Step 5.\r\n" +
                "3) Move the mouse cursor to the first Node and click the Left Mouse button to select member Node I.\r\n" +
                "4) Move the mouse cursor to the second Node and click the Right Mouse button to select Node J and create a new member,\r\n" +
                "   or move the mouse cursor to the second Node and click the Left Mouse button to select Node J and then click the 'Add' button to create a new member.\r\n" +
                "5) You can repeat Steps 3 and 4 for adding additional new members.\r\n" +
                "6) Release the <Contrl> key to stop the action of the new member addition." +
                "\r\n" +
                "\r\nTo Add a new Material type: \r\n" +
                "* If you cannot find a right Mateerial to use in the Material Name combo box, you can create a new Material type by clicking the 'Material Name' area to enter the Material Library.\r\n" +
                "To Add a new Section type: \r\n" +
                "* If you cannot find a right Section to use in the Section Name combo box, you can create a new Section by clicking the 'Section Name' area to enter the Section Library.\r\n" +
                "\r\nNote:\r\n" +
                "* When the event action of focus are set on the graphic window, you can use the 'Esc' Key repeatedly to clear the node selection one by one and then exit this feature." ;
            MessageBox.Show(instruction,title);
        }

        /// <summary>
        /// Three equal buttons are placed in a row at x = 4, 78 and 152. SetChildIndex(…, 0) moves
        /// each one to the front of the control order, so they stay above the grid supplied by the
        /// base form.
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
            this.btnAdd.Location = new System.Drawing.Point(4, 4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(68, 23);
            this.btnAdd.TabIndex = 11;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Location = new System.Drawing.Point(78, 4);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(68, 23);
            this.btnUndo.TabIndex = 12;
            this.btnUndo.Text = "Undo";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnInstruction
            // 
            this.btnInstruction.Location = new System.Drawing.Point(152, 4);
            this.btnInstruction.Name = "btnInstruction";
            this.btnInstruction.Size = new System.Drawing.Size(68, 23);
            this.btnInstruction.TabIndex = 13;
            this.btnInstruction.Text = "Instruction";
            this.btnInstruction.UseVisualStyleBackColor = true;
            this.btnInstruction.Click += new System.EventHandler(this.btnInstruction_Click);
            // 
            // FrmAddMemberDGV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 304);
            this.Controls.Add(this.btnInstruction);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnAdd);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddMemberDGV";
            this.Text = "Add Member";
            this.Activated += new System.EventHandler(this.FrmNodesDistanceReport_Activated);
            this.Load += new System.EventHandler(this.FrmNodesDistanceReport_Load);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnUndo, 0);
            this.Controls.SetChildIndex(this.btnInstruction, 0);
            this.ResumeLayout(false);
        }
    }
}
