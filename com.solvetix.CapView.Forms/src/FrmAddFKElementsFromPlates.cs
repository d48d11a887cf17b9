/*
 * A Windows Forms dialog that turns the currently selected quad plates and nodes into
 * Froude-Krylov wave load elements, one per node. On load and on Reselect it takes a snapshot of
 * the selected plates and nodes. Apply assigns each plate to its nearest selected node and writes
 * one text file per node with the panel corners as offsets from that node. It then adds an element
 * that points at that file, naming each element from the group's dashed prefix plus a numeric name
 * that is incremented after each one. Generation and group deletion are each recorded as one step
 * on the inherited undo object.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
	public class FrmAddFKElementsFromPlates : FrmAddMemberBase
	{
        System.Windows.Forms.Button btnAdd;
        System.Windows.Forms.Button btnUndo;
        System.Windows.Forms.Button btnDone;
        System.Windows.Forms.TabPage tabMember;
        System.Windows.Forms.ComboBox cmbMemberType;
        System.Windows.Forms.Label label5;
        System.Windows.Forms.Button btnMemberQuery;
        System.Windows.Forms.Button btnGroup;
        System.Windows.Forms.TextBox txtMemberName;
        System.Windows.Forms.Label label4;
        System.Windows.Forms.TabControl tabCatenaryName;
        System.Windows.Forms.TextBox txtGroup;
        System.Windows.Forms.GroupBox groupBox2;
        System.Windows.Forms.Button btnReselect;
        System.Windows.Forms.GroupBox groupBox1;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.TextBox txtNodes;
        System.Windows.Forms.Button btnNodes;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.TextBox txtPlates;
        System.Windows.Forms.Button btnPlates;
        System.Windows.Forms.Button btnDelete;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        
        /// <summary>
        /// Snapshot filled by btnReselect_Click and read by GenFK, so selection changes made after
        /// Reselect are ignored until Reselect is pressed again; GenFK casts its items to
        /// DrQuadElem.
        /// </summary>
        private ArrayList SelectedPlates = new ArrayList();
        private ArrayList SelectedNodes = new ArrayList();
        /// <summary>
        /// Captured when the form is constructed; it is used for name lookups and listing, while
        /// GenFK and btnDelete_Click add to and delete from DbScreen.FroudeKrylovWaveE directly.
        /// </summary>
        protected DbFroudeKrylovWave dbFK = DbScreen.FroudeKrylovWaveE;
		public FrmAddFKElementsFromPlates(IAddAction parent) : base(parent)
		{
            InitializeComponent();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.tabCatenaryName = new System.Windows.Forms.TabControl();
            this.tabMember = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNodes = new System.Windows.Forms.TextBox();
            this.btnNodes = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPlates = new System.Windows.Forms.TextBox();
            this.btnPlates = new System.Windows.Forms.Button();
            this.btnReselect = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.cmbMemberType = new System.Windows.Forms.ComboBox();
            this.txtGroup = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMemberName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnGroup = new System.Windows.Forms.Button();
            this.btnMemberQuery = new System.Windows.Forms.Button();
            this.tabCatenaryName.SuspendLayout();
            this.tabMember.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAdd.Location = new System.Drawing.Point(30, 307);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(97, 23);
            this.btnAdd.TabIndex = 68;
            this.btnAdd.Text = "Apply";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUndo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnUndo.Location = new System.Drawing.Point(278, 307);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(89, 23);
            this.btnUndo.TabIndex = 67;
            this.btnUndo.Text = "Undo";
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDone.Location = new System.Drawing.Point(158, 307);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(89, 23);
            this.btnDone.TabIndex = 66;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // tabCatenaryName
            // 
            this.tabCatenaryName.Controls.Add(this.tabMember);
            this.tabCatenaryName.Location = new System.Drawing.Point(0, 8);
            this.tabCatenaryName.Name = "tabCatenaryName";
            this.tabCatenaryName.SelectedIndex = 0;
            this.tabCatenaryName.Size = new System.Drawing.Size(402, 286);
            this.tabCatenaryName.TabIndex = 69;
            // 
            // tabMember
            // 
            this.tabMember.Controls.Add(this.groupBox2);
            this.tabMember.Controls.Add(this.groupBox1);
            this.tabMember.Location = new System.Drawing.Point(4, 22);
            this.tabMember.Name = "tabMember";
            this.tabMember.Size = new System.Drawing.Size(394, 260);
            this.tabMember.TabIndex = 1;
            this.tabMember.Text = "Member Data";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtNodes);
            this.groupBox2.Controls.Add(this.btnNodes);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtPlates);
            this.groupBox2.Controls.Add(this.btnPlates);
            this.groupBox2.Controls.Add(this.btnReselect);
            this.groupBox2.Location = new System.Drawing.Point(11, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(374, 113);
            this.groupBox2.TabIndex = 82;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Current Selections";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(13, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(171, 17);
            this.label2.TabIndex = 81;
            this.label2.Text = "Number of Nodes to attach";
            // 
            // txtNodes
            // 
            this.txtNodes.Location = new System.Drawing.Point(189, 84);
            this.txtNodes.Name = "txtNodes";
            this.txtNodes.ReadOnly = true;
            this.txtNodes.Size = new System.Drawing.Size(80, 20);
            this.txtNodes.TabIndex = 82;
            this.txtNodes.Text = "0";
            this.txtNodes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnNodes
            // 
            this.btnNodes.Location = new System.Drawing.Point(301, 84);
            this.btnNodes.Name = "btnNodes";
            this.btnNodes.Size = new System.Drawing.Size(24, 23);
            this.btnNodes.TabIndex = 83;
            this.btnNodes.Text = "?";
            this.btnNodes.Click += new System.EventHandler(this.btnNodes_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(13, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 16);
            this.label1.TabIndex = 78;
            this.label1.Text = "Number of Plates";
            // 
            // txtPlates
            // 
            this.txtPlates.Location = new System.Drawing.Point(189, 55);
            this.txtPlates.Name = "txtPlates";
            this.txtPlates.ReadOnly = true;
            this.txtPlates.Size = new System.Drawing.Size(80, 20);
            this.txtPlates.TabIndex = 79;
            this.txtPlates.Text = "0";
            this.txtPlates.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnPlates
            // 
            this.btnPlates.Location = new System.Drawing.Point(301, 55);
            this.btnPlates.Name = "btnPlates";
            this.btnPlates.Size = new System.Drawing.Size(24, 23);
            this.btnPlates.TabIndex = 80;
            this.btnPlates.Text = "?";
            this.btnPlates.Click += new System.EventHandler(this.btnPlates_Click);
            // 
            // btnReselect
            // 
            this.btnReselect.Location = new System.Drawing.Point(189, 21);
            this.btnReselect.Name = "btnReselect";
            this.btnReselect.Size = new System.Drawing.Size(80, 23);
            this.btnReselect.TabIndex = 77;
            this.btnReselect.Text = "Reselect";
            this.btnReselect.Click += new System.EventHandler(this.btnReselect_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.cmbMemberType);
            this.groupBox1.Controls.Add(this.txtGroup);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtMemberName);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.btnGroup);
            this.groupBox1.Controls.Add(this.btnMemberQuery);
            this.groupBox1.Location = new System.Drawing.Point(7, 127);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(378, 115);
            this.groupBox1.TabIndex = 81;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Elements to Add";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(287, 53);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(65, 23);
            this.btnDelete.TabIndex = 81;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // cmbMemberType
            // 
            this.cmbMemberType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMemberType.Location = new System.Drawing.Point(143, 23);
            this.cmbMemberType.Name = "cmbMemberType";
            this.cmbMemberType.Size = new System.Drawing.Size(218, 21);
            this.cmbMemberType.TabIndex = 79;
            // 
            // txtGroup
            // 
            this.txtGroup.Location = new System.Drawing.Point(143, 53);
            this.txtGroup.Name = "txtGroup";
            this.txtGroup.ReadOnly = true;
            this.txtGroup.Size = new System.Drawing.Size(132, 20);
            this.txtGroup.TabIndex = 80;
            this.txtGroup.Text = "FKGen";
            this.txtGroup.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(17, 82);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(121, 17);
            this.label4.TabIndex = 74;
            this.label4.Text = "First Element Name";
            // 
            // txtMemberName
            // 
            this.txtMemberName.Location = new System.Drawing.Point(143, 82);
            this.txtMemberName.Name = "txtMemberName";
            this.txtMemberName.Size = new System.Drawing.Size(130, 20);
            this.txtMemberName.TabIndex = 75;
            this.txtMemberName.Text = "2501";
            this.txtMemberName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(17, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 16);
            this.label5.TabIndex = 78;
            this.label5.Text = "Member Type";
            // 
            // btnGroup
            // 
            this.btnGroup.Location = new System.Drawing.Point(17, 50);
            this.btnGroup.Name = "btnGroup";
            this.btnGroup.Size = new System.Drawing.Size(105, 24);
            this.btnGroup.TabIndex = 76;
            this.btnGroup.Text = "Group Name";
            this.btnGroup.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnMemberQuery
            // 
            this.btnMemberQuery.Location = new System.Drawing.Point(305, 82);
            this.btnMemberQuery.Name = "btnMemberQuery";
            this.btnMemberQuery.Size = new System.Drawing.Size(24, 24);
            this.btnMemberQuery.TabIndex = 77;
            this.btnMemberQuery.Text = "?";
            this.btnMemberQuery.Click += new System.EventHandler(this.btnMemberQuery_Click);
            // 
            // FrmAddFKElementsFromPlates
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnDone;
            this.ClientSize = new System.Drawing.Size(417, 337);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.tabCatenaryName);
            this.Name = "FrmAddFKElementsFromPlates";
            this.Text = "Froude-Krylov Wave Load Elements Generation";
            this.Load += new System.EventHandler(this.FrmAddFKElementsFromPlates_Load);
            this.tabCatenaryName.ResumeLayout(false);
            this.tabMember.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private void btnDone_Click(object sender, EventArgs e)
        {
            if (btnDone_Click())
            {
                Close();
            }
        }

        /// <summary>
        /// Loads the single allowed element type, takes the selection snapshot, then picks the
        /// group name: the default prefix when no FK group exists, otherwise the existing group's
        /// name together with its next free member name.
        /// </summary>
        private void FrmAddFKElementsFromPlates_Load(object sender, System.EventArgs e)
        {
            cmbMemberType.Items.Clear();
            cmbMemberType.Items.AddRange(new object[] { MemberUtil.ElementTypes[18] });
            // The list holds exactly one entry, so index 0 always selects it.
            cmbMemberType.SelectedIndex = 0;
            btnReselect_Click(sender, e);
            ArrayList names = DbStatic.Group.GetNameList(MemberUtil.GetElementType("Froude-Krylov Wave"));
            int n = names.Count;
            if (n == 0)
            {
                txtGroup.Text = "FKGen-";
            }
            else if (n > 0)
            {
                if (n > 1)
                {
                    MessageBox.Show("Please be noted that there are " + n + " Froude-Krylov Wave Load Groups in your model. Only one group is allowed. You need to consolidate them into one group before you can use this option.");
                    Close();
                }
                txtGroup.Text = (string)names[0];
                if (DbStatic.Group.Get(txtGroup.Text))
                {
                    string lastName = dbFK.GetNextMemberFullName();
                    // With no member name returned, numbering restarts at the default 2501;
                    // otherwise only the member part of the returned full name is kept.
                    if (lastName == null)
                    {
                        txtMemberName.Text = "2501";
                    }
                    else
                    {
                        txtMemberName.Text = MemberUtil.GetMemberName(lastName);
                    }
                }
            }
        }

        /// <summary>
        /// Increment member name(s)
        /// </summary>
        private void incrementMember()
        {
            // Called once per created element in GenFK, so consecutive nodes get distinct names
            // such as 2501, 2502 when the store hands out the next number.
            txtMemberName.Text = dbFK.GetNextMemberName(txtGroup.Text.Trim(), txtMemberName.Text.Trim());
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            this.Add();
        }

        private void btnUndo_Click(object sender, System.EventArgs e)
        {
            Undo();
        }

        public override void Undo()
        {
            // With nothing recorded, the user is told and no confirmation is asked; otherwise the
            // most recent recorded step, generation or deletion, is applied after a Yes.
            int count = undo.UndoRemainingActionCount();
            if (count == 0)
            {
                System.Windows.Forms.MessageBox.Show("No previous FK element generation is available for an undo action.");
                return;
            }
            DialogResult result = System.Windows.Forms.DialogResult.Yes;
            if (result.Equals(MessageUtil.Confirmation("Do you want to undo the previous FK element generation?")))
            {
                undo.Apply(false);
            }
        }
        
        private bool IsNewMemberNameValid()
        {
            return IsNewMemberNameValid(txtGroup.Text.Trim(), txtMemberName.Text.Trim());
        }
        
        public override void Add()
        {
            // The numeric name check runs before any selection or file work, so an invalid name
            // leaves the model and files untouched.
            if (!IsNewMemberNameValid())
            {
                MessageBox.Show("FK member first name must be a numerical number.");
                return;
            }
            try
            {
                GenFK();
                DbScreen.NewDraw();
            }
            catch (Exception x)
            {
                System.Windows.Forms.MessageBox.Show("Please verify the data: " + x.ToString(), "Bad Data");
            }
        }

       
        private string GetMemberName(string groupName)
        {
            // Builds the same prefix-plus-name format that GenFK assigns to new elements, so
            // ResetMemberNameToNew's lookup finds collisions with generated names.
            return GroupBase.GetGroupNameWithDash(groupName) + Trim(txtMemberName.Text);
        }

        private void btnGroup_Click(object sender, System.EventArgs e)
        {
            ShowGroup(txtGroup.Text.Trim());
        }

        private void btnMemberQuery_Click(object sender, System.EventArgs e)
        {
            dbFK.ShowAllRecords();
        }

        /// <summary>
        /// Returns false only when the typed name is already taken and the user declines the
        /// suggested replacement; it returns true when the name is free or has been replaced.
        /// </summary>
        private bool ResetMemberNameToNew()
        {
            // The existence check looks up the FK elements with the same dashed group prefix as
            // the generated names.
            if (dbFK.GetList().ContainsKey(GetMemberName(txtGroup.Text.Trim())))
            {
                string name = dbFK.GetNextMemberName(txtGroup.Text.Trim(), txtMemberName.Text.Trim());
                if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Current member name " + txtMemberName.Text + " is used already. Do you want to reset it to next available new member name " + name + "?")))
                {
                    return false;
                }
                txtMemberName.Text = name;
            }
            return true;
        }
        
        private void GenFK()
        {
            if (!ResetMemberNameToNew())
            {
                return;
            }
            ArrayList nodes = SelectedNodes;
            ArrayList elems = SelectedPlates;
            int nNodes = nodes.Count;
            int nElems = elems.Count;
            // Both lists must be non-empty, because without nodes no plate has a nearest node and
            // without plates no file would have panels.
            if (nNodes == 0 || nElems == 0)
            {
                MessageBox.Show("Need to select plates and nodes to generate FK panels, each of which attaches to the closest node.");
                return;
            }
            if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you generate " + nNodes + " Froude-Krylov Wave Load elements with a total of " + nElems + " panels?")))
            {
                return;
            }
            
            //create the SortedList with list of elements for each node
            SortedList nodesList = new SortedList();
            
            foreach (DrQuadElem elem in elems)
            {
                Double3D center = elem.GetCenter();
                string closestNode = null;
                // This starting distance is exceeded by any real distance, and the strict
                // comparison means a plate equidistant from two nodes goes to the one earlier in
                // the selection list.
                double closestDist = 1e+19;
                foreach (DrNode node in nodes)
                {
                    double dist = center.GetDistanceTo(node.PointT);
                    if (dist < closestDist)
                    {
                        closestDist = dist;
                        closestNode = node.Name;
                    }
                }
                // The first plate assigned to a node creates that node's list; later plates append
                // to it.
                ArrayList nodeElems = (ArrayList)nodesList[closestNode];
                if (nodeElems == null)
                {
                    nodeElems = new ArrayList();
                    nodeElems.Add(elem);
                    nodesList.Add(closestNode, nodeElems);
                }
                else
                {
                    nodeElems.Add(elem);
                }
            }
            
            // The undo step is opened before any element is added, so every element created in
            // this run is undone together.
            undo.InitializeCurrentList("Generate FK Elements");
            string groupFullName = GroupBase.GetGroupNameWithDash(txtGroup.Text);
            // The group is created on first use, and its element count is set to the number of
            // selected nodes.
            DbStatic.Group.CreateNewGroupIfNotExist(txtGroup.Text, MemberUtil.GetElementType("Froude-Krylov Wave"), false);
            DbStatic.Group.MemberGroup.NumOfElements = nNodes;
           
            Double3D point = null;
            foreach (string closestNode in nodesList.GetKeyList())
            {
                //open file for writing
                string filename = "FK" + closestNode.ToString() + ".txt";
                WriteData wdata = new WriteData(ProjectUtil.GetSaveFolderLocation() + "\\" + filename, false);
                wdata.OpenFileToWriteAlways();
                ArrayList subElemList = (ArrayList)nodesList[closestNode];
                // File layout: the panel count first, then exactly four coordinate lines per
                // panel, so three plates give 1 + 12 lines.
                wdata.WriteLine(subElemList.Count.ToString());      // Number of panels attached to the node
                DrNode node = DbNode.GetNode(closestNode);
                if (node == null)
                {
                    return;
                }
                foreach (DrQuadElem elem in subElemList)
                {
                    int nValidNodes = elem.NoOfValidNodes();
                    for (int i = 0; i < 4; i++)
                    {
                        // For a plate with only three valid nodes, the fourth written corner
                        // repeats corner index 2, keeping four lines per panel for triangles.
                        if (i < 3 || nValidNodes > 3) 
                        {
                            point = elem.GetCoordinates(i);
                        }
                        else
                        {
                            point = elem.GetCoordinates(2);
                        }
                        // Subtracting the node's position makes each written line an offset from
                        // the node the element attaches to.
                        point.Subtract(node.PointT);
                        wdata.WriteLine(point.X.ToString() + " " + point.Y.ToString() + " " + point.Z.ToString());

                    }
                }
                wdata.CloseFileToWrite();
                //create the element
                DrFroudeKrylovWave newelem = new DrFroudeKrylovWave();
                // Uses the same dashed prefix format as GetMemberName, with the current text box
                // name, which incrementMember then advances.
                newelem.Name = groupFullName + txtMemberName.Text.Trim();
                newelem.NodeN = closestNode;
                newelem.PgName = filename;
                newelem.XYZRefCode = 1;
                newelem.QuerySelected = true;
                
                // Only elements the store accepted are recorded for undo, but the name is advanced
                // either way.
                if (DbScreen.FroudeKrylovWaveE.Add(newelem))
                {
                    undo.Delete(newelem);
                }
                //increment name
                incrementMember();
            }
            // Closes the undo step opened above so the whole generation is undone as one action.
            undo.AddToUndoList();
        }
        
        private void btnReselect_Click(object sender, System.EventArgs e)
        {
            // Replaces both snapshots with the live selections and shows their counts; GenFK uses
            // these lists.
            SelectedPlates = DbScreen.QuadElem.GetSelectedList();
            txtPlates.Text = SelectedPlates.Count.ToString();
            SelectedNodes = DbScreen.Node.GetSelectedList();
            txtNodes.Text = SelectedNodes.Count.ToString();
        }
        
        private void btnPlates_Click(object sender, System.EventArgs e)
        {
            // Shows the live selection, which can differ from the snapshot counts if the selection
            // changed after Reselect.
            new MessageTextBox(DbScreen.QuadElem.GetSelectedListName(), "Selected Plate Elements (" + DbScreen.QuadElem.CountSelectedList() + ")", this);
        }
        private void btnNodes_Click(object sender, System.EventArgs e)
        {
           new MessageTextBox(DbScreen.Node.GetSelectedListName(), "Selected Nodes (" + DbScreen.Node.CountSelectedList() + ")", this);
        }
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            string fullGroupName = GroupBase.GetGroupNameWithDash(txtGroup.Text);
            // Every FK element whose name begins with the group's dashed prefix is deleted, which
            // matches the names GenFK creates for this group.
            ArrayList fmlist = DbScreen.FroudeKrylovWaveE.GetNamesStartWith(fullGroupName);
            if (fmlist.Count == 0)
            {
                MessageBox.Show("No Froude-Krylov Wave Load elements are available to delete.");
                return;
            }
            DialogResult result = System.Windows.Forms.DialogResult.Yes;
            if (!result.Equals(MessageUtil.Confirmation("Do you wat to delete all " + fmlist.Count + " Froude-Krylov Wave elements in group " + txtGroup.Text + "?")))
            {
                return;            // NO
            }
            undo.InitializeCurrentList("Delete FK Elements");
            foreach (DrFroudeKrylovWave fm in fmlist)
            {
                // Each element is recorded before it is deleted so the undo step can restore it,
                // and all deletions form one step closed by AddToUndoList.
                undo.Add(fm);
                DbScreen.FroudeKrylovWaveE.Delete(fm);
            }
            undo.AddToUndoList();
        }
    }
}
