/*
 * Shifts or duplicates the selected nodes or members of the model by a distance typed into a
 * two-column grid. The constructor picks one of four actions, sets the window title and fills the
 * grid through SetBefore with a unit row followed by Dx, Dy and Dz rows. Apply reads the unit and
 * the three offsets back and converts them to database lengths. It then runs the matching move or
 * copy path between opening and closing an undo entry, and redraws. Member paths first add shifted
 * node copies, recording old-to-new names in a sorted list, and then repoint or copy the members
 * through that mapping.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
    public class FrmMoveObjectsDGV : FrmDataGridViewApply
    {
        /// <summary>
        /// Action codes compared against the constructor argument; a value matching none of them
        /// keeps the designer title.
        /// </summary>
        private const int MoveNodesAction = 0;
        private const int MoveMembersAction = 1;
        private const int CopyNodesAction = 2;
        private const int CopyMembersAction = 3;

        private int ActionType;

        /// <summary>
        /// Unit used to format the grid cells and to parse them back; the constructor takes it from
        /// the project unit system, and Apply replaces it with the unit chosen in the combo box.
        /// </summary>
        private readonly UnitSystemLength LocalLengthUnit = new UnitSystemLength();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private readonly Container components = null;
        /// <summary>
        /// Static, so every instance of the dialog shares it; SetBefore shows its X, Y and Z as the
        /// starting Dx, Dy and Dz.
        /// </summary>
        private static readonly Double3D Dist3D = new Double3D();

        /// <summary>
        /// Builds only the controls: ActionType keeps its default 0, which is MoveNodesAction, and
        /// without SetBefore the grid has no rows.
        /// </summary>
        public FrmMoveObjectsDGV()
        {
            InitializeComponent();
        }

        public FrmMoveObjectsDGV(int actionType)
        {
            InitializeComponent();

            ActionType = actionType;
            if (ActionType == MoveNodesAction)
            {
                Text = @"Move Selected Nodes";
            }
            else if (ActionType == MoveMembersAction)
            {
                Text = @"Move Selected Members";
            }
            else if (ActionType == CopyNodesAction)
            {
                Text = @"Copy Selected Nodes";
            }
            else if (ActionType == CopyMembersAction)
            {
                Text = @"Copy Selected Members";
            }

            // The unit system is built from the project's stored setting string, and its length
            // unit becomes the display unit for the grid.
            var system_unit =
                new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
            LocalLengthUnit.SetCurrent(system_unit.GetLengthUnit());
            SetBefore();
        }

        /// <summary>
        /// Row order is fixed by the readers: Apply reads the unit from row 0 and GetDistance reads
        /// Dx, Dy and Dz from rows 1 to 3, so inserting a row here shifts all of them.
        /// </summary>
        public void SetBefore()
        {
            Dgv1.Columns.Clear();
            Dgv1.ColumnCount = 2;
            Dgv1.AllowUserToResizeColumns = true;
            Dgv1.Columns[0].Width = 122;
            Dgv1.Columns[1].Width = 122;
            Dgv1.ColumnHeadersVisible = false;

            DataGridViewUtil.AddLabelWithComboBoxRow("Distance Unit",
                UnitSystemLength.Names[LocalLengthUnit.Current],
                UnitSystemLength.Names, Dgv1);
            AddNewStringRow("Dx", LocalLengthUnit.FromDbLengthToDisplayString(Dist3D.X),
                Dgv1);
            AddNewStringRow("Dy", LocalLengthUnit.FromDbLengthToDisplayString(Dist3D.Y),
                Dgv1);
            AddNewStringRow("Dz", LocalLengthUnit.FromDbLengthToDisplayString(Dist3D.Z),
                Dgv1);

            AutoSize = false;
            // AutoSize is turned off first so that the size computed from the grid content sticks.
            Size = new System.Drawing.Size(GetWidth(), GetHeight());
        }

        private void FrmMoveObjectsDGV_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each cell's text is parsed in the current LocalLengthUnit and converted to database
        /// length, so the unit must be set before this runs.
        /// </summary>
        private Double3D GetDistance()
        {
            var distance = new Double3D
            {
                X = LocalLengthUnit.ToDbLength(Dgv1.Rows[1].Cells[1].Value.ToString()),
                Y = LocalLengthUnit.ToDbLength(Dgv1.Rows[2].Cells[1].Value.ToString()),
                Z = LocalLengthUnit.ToDbLength(Dgv1.Rows[3].Cells[1].Value.ToString())
            };
            return distance;
        }

        protected override bool Apply()
        {
            // Has to come before GetDistance, since ToDbLength parses the cell text in the unit
            // chosen here.
            LocalLengthUnit.SetCurrent((string)Dgv1.Rows[0].Cells[1].Value);
            var shift = GetDistance();
            // An all-zero shift is rejected before the undo entry is opened.
            if (shift.EqualsZero())
            {
                MessageBox.Show(@"Dx, Dy, and Dz cannot be all zero.");
                return false;
            }

            // The undo records made by the move and copy helpers between this call and
            // AddToUndoList form one undoable step.
            DbScreen.UndoProj.InitializeCurrentList("Move Objects");
            if (ActionType == MoveNodesAction ||
                ActionType == CopyNodesAction)
            {
                ArrayList nodes = DbScreen.Node.GetSelectedList();
                if (nodes.Count == 0)
                {
                    MessageBox.Show("No nodes are selected.");
                    return false;
                }

                if (ActionType == MoveNodesAction)
                {
                    MoveNodes(nodes, shift);
                }
                else if (ActionType == CopyNodesAction)
                {
                    CopyNodes(nodes, shift);
                }
            }
            else if (ActionType == MoveMembersAction ||
                     ActionType == CopyMembersAction)
            {
                ArrayList members = DbScreen.GenericMember.GetSelectedList();
                if (members.Count == 0)
                {
                    MessageBox.Show("No members are selected. Please select members first.");
                    return false;
                }

                if (ActionType == MoveMembersAction)
                {
                    MoveMembers(members, shift);
                }
                else if (ActionType == CopyMembersAction)
                {
                    CopyMembers(members, shift);
                }
            }

            DbScreen.UndoProj.AddToUndoList();
            DbScreen.NewDraw();

            return true;
        }

        private void MoveNodes(ArrayList nList, Double3D dis)
        {
            DbScreen.UndoProj.AddOriginalName("Move Selected Nodes");
            // Passes the screen's undo list and node store to the static helper, which other
            // callers can use with their own.
            MoveNodes(nList, dis, DbScreen.UndoProj, DbScreen.Node);
        }

        private void CopyNodes(ArrayList nList, Double3D dis)
        {
            DbScreen.UndoProj.AddOriginalName("Copy Selected Nodes");
            // The copy names start from the first name GetNewName returns for the seed "1001"; no
            // mapping is needed because no members are repointed.
            var nextnode = new StringBuilder(DbScreen.Node.GetNewName("1001"));
            CopyNodes(nList, dis, DbScreen.UndoProj, DbScreen.Node, nextnode, null);
        }

        private void MoveMembers(ArrayList mList, Double3D dis)
        {
            DbScreen.UndoProj.AddOriginalName("Move Selected Members");

            // Collects each distinct I, J and K node of the selected members. AddNodes adds
            // shifted copies of them and fills the mapping, and the members are then repointed to
            // those copies; the original nodes are not moved.
            var nodesToAdd = GetNodesLinkedToSelectedMembers();

            var nodeMappingList = new SortedList();
            var startAddNodeName = new StringBuilder("1001");
            if (FrmAddSelected.AddNodes(nodesToAdd, dis, DbScreen.UndoProj,
                    DbScreen.Node, startAddNodeName, nodeMappingList))
            {
                MoveMembers(DbScreen.GenericMember.GetSelectedList(), nodeMappingList,
                    DbScreen.GenericMember, DbScreen.UndoProj);
            }
        }

        private void CopyMembers(ArrayList mList, Double3D dis)
        {
            DbScreen.UndoProj.AddOriginalName("Copy Selected Members");

            // Unlike the move path, this also copies the selected nodes, so free nodes in the
            // selection are duplicated alongside the members.
            var nodesToAdd = GetNodesLinkedToSelectedNodesAndMembers();

            var startAddNodeName = new StringBuilder("1001");
            var nodeMappingList = new SortedList();
            if (FrmAddSelected.AddNodes(nodesToAdd, dis, DbScreen.UndoProj,
                    DbScreen.Node, startAddNodeName, nodeMappingList))
            {
                var isCopyGeneratedName = true;
                var copyGeneratedMemberPrefex = false;
                var copyGeneratedMemberSuffex = false;
                var CopyMemberPrefix = "";
                var CopyMemberSuffix = "";
                // The new members are built from the selection with their end nodes looked up in
                // the mapping filled by AddNodes; the prefix and suffix are passed as empty
                // strings by reference.
                FrmAddSelected.AddMembers(
                    DbScreen.GenericMember.GetSelectedList(),
                    isCopyGeneratedName,
                    copyGeneratedMemberPrefex, copyGeneratedMemberSuffex,
                    ref CopyMemberPrefix, ref CopyMemberSuffix, nodeMappingList,
                    DbStatic.Group, DbScreen.GenericMember, DbScreen.UndoProj);
            }
        }

        public static ArrayList GetNodesLinkedToSelectedNodesAndMembers()
        {
            var nodesToAdd = new ArrayList();
            // Selected nodes are added without a duplicate check, and member end nodes are added
            // only when their name is not already in the list.
            foreach (DrNode dn in DbScreen.Node.GetSelectedList())
            {
                nodesToAdd.Add(dn.Name);
            }

            foreach (DrGenericMember gm in DbScreen.GenericMember.GetSelectedList())
            {
                var member = gm;
                VectorUtil.AddStringToArrayIfNotExist(member.NodeI, nodesToAdd);
                VectorUtil.AddStringToArrayIfNotExist(member.NodeJ, nodesToAdd);
                VectorUtil.AddStringToArrayIfNotExist(member.NodeK, nodesToAdd);
            }

            return nodesToAdd;
        }

        public static ArrayList GetNodesLinkedToSelectedMembers()
        {
            var nodesToAdd = new ArrayList();
            // Same walk over member ends as above, but the selected nodes are left out.
            foreach (DrGenericMember gm in DbScreen.GenericMember.GetSelectedList())
            {
                var member = gm;
                VectorUtil.AddStringToArrayIfNotExist(member.NodeI, nodesToAdd);
                VectorUtil.AddStringToArrayIfNotExist(member.NodeJ, nodesToAdd);
                VectorUtil.AddStringToArrayIfNotExist(member.NodeK, nodesToAdd);
            }

            return nodesToAdd;
        }

        /// <summary>
        /// Each copy keeps the original's data, moves by shift and gets a new entity id. Its name
        /// is the next free one after the previous copy's, so names run on from nextNodeName. The
        /// first failed add stops the loop with a message and returns false, and copies added
        /// before it stay in place.
        /// </summary>
        public static bool CopyNodes(ArrayList nodeList, Double3D shift,
            Undo undo1, DbNode dbNode1, StringBuilder nextNodeName,
            SortedList nodeMappingList)
        {
            var returnValue = true;
            var nextnode = nextNodeName.ToString();
            foreach (DrNode no in nodeList)
            {
                //add new nodes in undo list
                var drNode = new DrNode(no) {Name = dbNode1.GetNewName(nextnode)};
                nextnode = drNode.Name;
                drNode.PointT.Add(shift);
                drNode.Id = DbEntity.GetNextEntityId();
                DbEntity.UpdateQuery(drNode, false);
                if (dbNode1.Add(drNode))
                {
                    // Undoing an addition means deleting the new node, so a delete is recorded.
                    undo1.Delete(drNode);
                    if (nodeMappingList != null)
                    {
                        // Keyed by the original name; SortedList.Add throws if the same node
                        // appears twice in nodeList.
                        nodeMappingList.Add(no.Name, drNode.Name);
                    }
                }
                else
                {
                    returnValue = false;
                    MessageBox.Show("Failed to add Node " + drNode.Name);
                    break;
                }
            }

            // Writes the last name used back into the caller's builder, so that a later call
            // continues from it.
            nextNodeName.Replace(nextNodeName.ToString(), nextnode);

            return returnValue;
        }

        public static bool MoveNodes(ArrayList nodeList, Double3D shift,
            Undo undo1, DbNode dbNode1)
        {
            var returnValue = true;
            foreach (DrNode no in nodeList)
            {
                // A snapshot is taken before the shift so that undo can restore the old position
                // through Replace.
                var drNode = new DrNode(no);
                no.PointT.Add(shift);
                if (dbNode1.Replace(no))
                {
                    undo1.Replace(drNode);
                }
                else
                {
                    returnValue = false;
                    MessageBox.Show("Failed to update Node " + no.Name);
                    break;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Each member is snapshotted and its I, J and K names are remapped, then it is written
        /// back. The first failed Replace returns false at once, without a message, leaving the
        /// earlier members updated.
        /// </summary>
        public static bool MoveMembers(ArrayList memList, SortedList nodeMapping,
            DbGenericMember dbMember, Undo undo)
        {
            var returnValue = true;
            foreach (DrGenericMember member in memList)
            {
                var drGenericMember = new DrGenericMember(member);
                member.NodeI = GetNewNodeName(member.NodeI, nodeMapping);
                member.NodeJ = GetNewNodeName(member.NodeJ, nodeMapping);
                member.NodeK = GetNewNodeName(member.NodeK, nodeMapping);
                if (dbMember.Replace(member))
                {
                    undo.Replace(drGenericMember);
                }
                else
                {
                    return false;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// A null name, such as an absent K node, stays null. The SortedList indexer returns null
        /// for a missing key, so unmapped names are kept: with mapping {"5" → "1002"}, "5" becomes
        /// "1002" and "7" stays "7".
        /// </summary>
        private static string GetNewNodeName(string oldNodeName, SortedList nodeMapping)
        {
            if (oldNodeName == null)
            {
                return null;
            }

            var newNodeName = (string)nodeMapping[oldNodeName];
            if (newNodeName == null)
            {
                newNodeName = oldNodeName;
            }

            return newNodeName;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true, and the base form is
            // disposed in both cases.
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // BtnApply
            // 
            BtnApply.Location = new System.Drawing.Point(5, 5);
            // 
            // FrmMoveObjectsDGV
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(251, 185);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmMoveObjectsDGV";
            Text = "FrmMoveObjectsDGV";
            Load += FrmMoveObjectsDGV_Load;
            ResumeLayout(false);
        }

        #endregion
    }
}
