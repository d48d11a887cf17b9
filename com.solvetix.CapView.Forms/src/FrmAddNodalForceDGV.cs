/*
 * Adds a nodal force load to one node: a two-column grid holds the load pattern name, the applied
 * node and six force and moment components. SetBefore builds the grid rows in a fixed order, and
 * GetNewForce reads them back by row index, so rows 0 to 7 must keep that order. Highlighting a
 * node previews the load on the main picture, while applying it or pressing Add validates the
 * load, stores it, records an undo entry and redraws. Undo here only reverts actions whose title
 * starts with this dialog's undo title.
 */
using System;
using System.Linq;


using System.Windows.Forms;
using System.Drawing;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Forms
{
    public class FrmAddNodalForceDGV : FrmDrawNodeToNodeDGV, IDrawNodeToNode
    {
        /// <summary>
        /// Public and static but not readonly, so a reassignment changes what GetDialogueID reports
        /// for every instance.
        /// </summary>
        public static int DialogueID = 7;
        public override int GetDialogueID()
        {
            return FrmAddNodalForceDGV.DialogueID;
        }
        /// <summary>
        /// Cached combo lists, filled on first use or reloaded when a getter is called with reget
        /// true.
        /// </summary>
        string[] NfcNames;
        object[] NodeNames;
        /// <summary>
        /// Prefix of every undo title this dialog records; btnUndo_Click matches on it with
        /// StartsWith, and the trailing space keeps it apart from the load name.
        /// </summary>
        string UndoTitle = "Add Nodal Force Load ";

        private System.Windows.Forms.Button btnInstruction;
        private System.Windows.Forms.Button btnUndo;
        private System.Windows.Forms.Button btnAdd;

        public FrmAddNodalForceDGV()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Passes the refresh form to the base, then builds the grid, preselecting the pattern
        /// taken from selectedNodeForceName.
        /// </summary>
        public FrmAddNodalForceDGV(Form refresh, string selectedNodeForceName)
            : base(refresh)
        {
            InitializeComponent();
            SetBefore(selectedNodeForceName);
        }
        private void FrmAddNodalForceDGV_Load(object sender, EventArgs e)
        {
        }

        private string[] GetNfcNames(bool reget)
        {
            // Reloads when nothing is cached yet or a reload is forced.
            if (NfcNames == null | reget)
                NfcNames = StringUtil.ToStringArrayInList(DbStatic.NFC.GetList().GetKeyList());
            return NfcNames;
        }
        private object[] GetNodeNames(bool reget)
        {
            if (NodeNames == null | reget)
                NodeNames = StringUtil.ToObjectArrayInListAddBlankFirst(DbScreen.Node.GetNameList());
            return NodeNames;
        }


        /// <summary>
        /// Always true, and IsBothNodesSet always false, because a nodal load sits on a single node
        /// rather than a pair.
        /// </summary>
        public override bool IsFirstNodeSet()
        {
            return true;
        }
        public override bool IsBothNodesSet()
        {
            return false;
        }

        /// <summary>
        /// Puts the node's name in the Applied Node cell and builds the load from the grid; returns
        /// false for a non-node or when GetNewForce rejects the input and shows its message.
        /// </summary>
        public override bool ProcessHighlighted(HasName n2)
        {
            if (!(n2 is DrNode))
                return false;

            SetToScreen(n2 as DrNode);

            DrNodalForce newForce = GetNewForce();
            if (newForce == null)
                return false;

            // Redraws the scene first, then draws the candidate load in the candidate color over
            // the main picture's image.
            DbScreen.NewDraw();

            Graphics g = Graphics.FromImage(DbScreen.MainPic.Image);
            newForce.Draw(DbScreen.DxDraw1.VP.SE, DbScreen.MainPic.Image, g, DbScreen.CandidateColor, 1, 1, 1);

            return true;
        }

        /// <summary>
        /// Row 1 is the Applied Node row; a null node clears the cell to an empty string, and
        /// nothing happens before the grid exists.
        /// </summary>
        private void SetToScreen(DrNode n2)
        {
            if (Dgv1 == null)
                return;
            string s = "";
            if (n2 != null)
                s = n2.Name;
            Dgv1.Rows[1].Cells[1].Value = s;
        }


        public override bool ProcessApply(HasName node)
        {
            if (!(node is DrNode))
                return false;

            SetToScreen(node as DrNode);

            DrNodalForce newForce = GetNewForce();

            // The && means Add runs only when validation passes, so a rejected load is never
            // stored.
            return IsNewForceValid(newForce) && Add(newForce);
        }

        private bool IsNewForceValid(DrNodalForce newForce)
        {
            // A null force returns quietly because GetNewForce has already told the user why.
            if (newForce == null)
                return false;

            if (newForce.Name == null)
            {
                MessageBox.Show("Must select the applied node or provide a node name first. "
                    , "Bad Data");
                return false;
            }
            // Rejects a load whose combined forces and moments compare equal to zero, since it
            // would add nothing.
            if (newForce.ForceMoment().EqualZero())
            {
                MessageBox.Show("You must input a nonzero force. "
                , "Bad Data");
                return false;
            }

            // Name name exist in node force library
            if (DbScreen.NodalForce.Get(newForce.Name))
            {
                // The message uses the raw pattern cell plus the node, so pattern "Dead" on node
                // "N5" is reported as "Dead-N5".
                string s = (string)Dgv1.Rows[0].Cells[1].Value + "-" + newForce.Node;
                MessageBox.Show("Nodal load " + s + " cannot be added because a load with the same name already existed."
                    + " Please either select a new Load Pattern name or update the existing load instead."
                , "Error");
                return false;
            }
            return true;
        }


        /// <summary>
        /// Row order built here is 0 pattern, 1 node, 2 to 4 forces, 5 to 7 moments; GetNewForce
        /// reads by these indices, so any row inserted or moved must be matched there.
        /// </summary>
        public void SetBefore(string selectedNodalForceName)
        {
            this.Text = "Add Nodal Force";

            Dgv1.Columns.Clear();
            Dgv1.ColumnCount = 2;
            SetColumn(Dgv1.Columns[0], "Add Nodal Force");
            SetColumn(Dgv1.Columns[1], "Data");
            Dgv1.ColumnHeadersVisible = false;

            string[] NodeForceNames = GetNfcNames(true);
            string defaultNFC = "";
            // A default pattern is taken from the selected name only when the library has
            // patterns; otherwise the cell starts empty.
            if (NodeForceNames.Length > 0)
                defaultNFC = GroupBase.GetGroupName(selectedNodalForceName);
            AddButtonComboBoxRow("Load Pattern Name", defaultNFC, NodeForceNames, Dgv1);

            object[] NodeNames;
            NodeNames = GetNodeNames(true);
            AddButtonComboBoxRow("Applied Node", "", NodeNames, Dgv1);
            
            // Labels show the user's units; GetNewForce converts the entered text to database
            // units with ToDbForce and ToDbMoment.
            string forceUnit = "(" + LocalUnit.GetForceUnit() + ")";
            AddNewStringRow("X Force" + forceUnit, ObjectUtil.Format(0.0), Dgv1);
            AddNewStringRow("Y Force" + forceUnit, ObjectUtil.Format(0.0), Dgv1);
            AddNewStringRow("Z Force" + forceUnit, ObjectUtil.Format(0.0), Dgv1);

            string momentUnit = "(" + LocalUnit.GetMomentUnit() + ")";
            AddNewStringRow("X Moment" + momentUnit, ObjectUtil.Format(0.0), Dgv1);
            AddNewStringRow("Y Moment" + momentUnit, ObjectUtil.Format(0.0), Dgv1);
            AddNewStringRow("Z Moment" + momentUnit, ObjectUtil.Format(0.0), Dgv1);

            this.AutoSize = false;

            // Height adds the grid's top offset so the button strip above the grid stays visible.
            Size = new System.Drawing.Size(GetWidth(Dgv1, 22), GetHeight(Dgv1, 40) + Dgv1.Location.Y);


            // Committing the edit when the mouse leaves a cell means a value typed just before
            // clicking in the graphics window is already in the cell when GetNewForce reads it.
            Dgv1.CellMouseLeave += new DataGridViewCellEventHandler(Dgv1_CellMouseLeave);
        }

        public void SetAfter(string selectedNodalForceName)
        {
            // Writes the name exactly as given, without reducing it to its group name as SetBefore
            // does.
            Dgv1.Rows[0].Cells[1].Value = selectedNodalForceName;
        }



        private void Dgv1_CellEndEdit(object sender, EventArgs eArgs)
        {
            Dgv1.CausesValidation = true;
        }
        private void Dgv1_CellMouseLeave(object sender, DataGridViewCellEventArgs eArgs)
        {
            Dgv1.EndEdit();
        }

        /// <summary>
        /// Builds the load name as the pattern's group name, a dash and the node, so pattern "Dead"
        /// and node "N5" give "Dead-N5"; a blank or whitespace node gives a message and null.
        /// </summary>
        public DrNodalForce GetNewForce()
        {
            //Get Data
            string n = GroupBase.GetGroupName((string)Dgv1.Rows[0].Cells[1].Value);  //Name
            string node = (string)Dgv1.Rows[1].Cells[1].Value;  //Node

            if(node == null || node.Trim().Length == 0)
            {
                MessageBox.Show("You must input or hightlight a valid node. "
            , "Bad Data");
                return null;
            }

            DrNodalForce newForce = new DrNodalForce();
            try
            {
                string fx = (string)Dgv1.Rows[2].Cells[1].Value;  //X Direction
                string fy = (string)Dgv1.Rows[3].Cells[1].Value;  //Y Direction
                string fz = (string)Dgv1.Rows[4].Cells[1].Value;  //Z Direction
                newForce.Force = new Double3D(LocalUnit.ToDbForce(fx), LocalUnit.ToDbForce(fy), LocalUnit.ToDbForce(fz));

                string mx = (string)Dgv1.Rows[5].Cells[1].Value;  //X Moment
                string my = (string)Dgv1.Rows[6].Cells[1].Value;  //Y Moment
                string mz = (string)Dgv1.Rows[7].Cells[1].Value;  //Z Moment
                newForce.Moment = new Double3D(LocalUnit.ToDbMoment(mx), LocalUnit.ToDbMoment(my), LocalUnit.ToDbMoment(mz));
            }
            catch (Exception e)
            {
                MessageBox.Show("Bad input data: " + e.ToString(), "Bad Data");
                return null;
            }


            newForce.Name = n + "-" + node;
            // The node is stored as typed, untrimmed, even though the blank check trims it.
            newForce.Node = node;

            return newForce;
        }
        bool Add(DrNodalForce newForce)
        {
            // Recovers the pattern from the combined name so it can be created in the library
            // before the load is added.
            string G = GroupBase.GetGroupName(newForce.Name);
            if (!DbStatic.NFC.CreateNewNodalForceCaseIfNotExist(G, 0, true))
                return false;

            // The load becomes the current nodal force on the screen store before Add is called,
            // since Add takes no argument.
            newForce.QuerySelected = true;
            DbScreen.NodalForce.Name = newForce.Name;
            DbScreen.NodalForce.NodalForce = newForce;

            bool ok = DbScreen.NodalForce.Add();
            if (ok)
            {
                DbScreen.UndoProj.InitializeCurrentList(UndoTitle + newForce.Name);
                // The undo entry records a Delete of a new DrNodalForce built from the added load,
                // so applying that undo removes the load again.
                DbScreen.UndoProj.Delete(new DrNodalForce(newForce));
                DbScreen.UndoProj.AddToUndoList();

                DbScreen.NewDraw();
            }
            return ok;
        }

        /// <summary>
        /// Adds the grid's load when it passes validation; otherwise it retries through
        /// ProcessApply with the highlighted node, which rewrites the Applied Node cell first.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            DrNodalForce newForce = GetNewForce();

            if (IsNewForceValid(newForce))
            {
                Add(newForce);
                return;
            }

            //This is added because sometimes the highlight does not work due to ... corrupted picbox3
            DrNode node = null;
            if (DbScreen.Highlighted is DrNode)
                node = DbScreen.Highlighted as DrNode;
            if (node != null)
                ProcessApply(node as HasName);
        }

        /// <summary>
        /// The latest non-query undo title must be null or start with UndoTitle; any other action
        /// is refused with a hint to use Ctrl+Z instead.
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            string t = DbScreen.UndoProj.GetUndoTitleWithoutQueryOnes();
            if (t != null && !t.StartsWith(UndoTitle))
            {
                MessageBox.Show("Cannot undo a '" + t + "' action here from the '" + UndoTitle.Trim() + "' window.\r\n" + "Use <Cntl> z to undo the '" + t + "' action.");
                return;
            }
            bool ok = DbScreen.UndoProj.Apply(true);
            if (ok)
            {
                DbScreen.NewDraw();
                // The owner form is refreshed as well so its view reflects the undone load.
                this.iRefesh.Refresh();
            }
        }

        /// <summary>
        /// Shows the steps for adding loads with the Ctrl key and the mouse buttons.
        /// </summary>
        private void btnInstruction_Click(object sender, EventArgs e)
        {
            MessageBox.Show("To Add a new Nodal Load:" + "\r\n"
                + "1) Make sure the data of Group Name, 6 component forces are all properly provided." + "\r\n"
                + "2) Hold down the <Cntrl> key continuously until Step 4."  + "\r\n"
                + "3) Move the mouse cursor to the Node and click the Right Mouse button to add a nodal load to this node," + "\r\n"
                + "   or click the Left Mouse button to set the Applied node and then click the 'Add' button to create a new nodal force." + "\r\n"
                + "4) You can repeat Steps 2 nd 3 for adding additional new nodal loads." + "\r\n"
                + "5) Release the <Contrl> key to stop the action of the new nodal load."  + "\r\n"
                + "\r\n"
                + "To Add a new Group Name: " + "\r\n"
                + "* Click the 'Group Name' label to enter the Group Library where you can create a new nodal load group or pattern." + "\r\n"
                + "\r\n"
                + "Note:" + "\r\n"
                + "* When the event action of focus are set on the graphic window, you can use the 'Esc' Key to clear the Applied Node selection and then to exit this feature when the Applied Node is empty."
                , "Instruction to Add New Beam Members");
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Places the Add, Undo and Instruction buttons in a row above the grid and brings each to
        /// the front of the control order.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnInstruction = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnInstruction
            // 
            this.btnInstruction.Location = new System.Drawing.Point(153, 4);
            this.btnInstruction.Name = "btnInstruction";
            this.btnInstruction.Size = new System.Drawing.Size(68, 23);
            this.btnInstruction.TabIndex = 16;
            this.btnInstruction.Text = "Instruction";
            this.btnInstruction.UseVisualStyleBackColor = true;
            this.btnInstruction.Click += new System.EventHandler(this.btnInstruction_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Location = new System.Drawing.Point(79, 4);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(68, 23);
            this.btnUndo.TabIndex = 15;
            this.btnUndo.Text = "Undo";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(5, 4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(68, 23);
            this.btnAdd.TabIndex = 14;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // FrmAddNodalForceDGV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(234, 238);
            this.Controls.Add(this.btnInstruction);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnAdd);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddNodalForceDGV";
            this.Text = "FrmAddNodalForceDGV";
            this.Load += new System.EventHandler(this.FrmAddNodalForceDGV_Load);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnUndo, 0);
            this.Controls.SetChildIndex(this.btnInstruction, 0);
            this.ResumeLayout(false);

        }
        #endregion

        #region IDrawNodeToNode Members

        /// <summary>
        /// The explicit interface members forward to the form's own members, so callers holding
        /// IDrawNodeToNode reach the same behavior.
        /// </summary>
        void IDrawNodeToNode.ActiveDialogActivated()
        {
            this.ActiveDialogActivated();
        }
        void IDrawNodeToNode.ActiveDialogInactivated()
        {
            this.ActiveDialogInactivated();
        }
        void IDrawNodeToNode.ActiveDialogOnResize()
        {
            this.ActiveDialogOnResize();
        }
        void IDrawNodeToNode.ClearRubberBandData()
        {
            this.ClearRubberBandData();
        }




        #endregion

    }
}
