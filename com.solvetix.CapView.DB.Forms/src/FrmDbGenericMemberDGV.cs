/*
 * Shows the nodes, material, section, rotation and unbraced lengths of one generic member as a
 * two-column grid and writes edits back to the member collection. The constructor builds the rows
 * with SetBefore, while the Load handler and undo refill them by label with SetAfter. The btn1
 * click runs CheckUpdate. CheckUpdate parses the numeric rows first and then writes every row into
 * HName0. It replaces the stored member only when the result differs from a snapshot, which is
 * recorded for undo. Clicks in the first column open forms for the node, material, section or
 * member named by the clicked row.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Forms {
    public class FrmDbGenericMemberDGV : FrmDbDGV {

        /// <summary>
        /// When CanExitNow returns false, this returns early, so neither the child dialogues are
        /// closed nor the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(this.CanExitNow() == false) {
                return;
            }

            this.CloseChildrenDialogues();

            base.Dispose(disposing);
        }

        public FrmDbGenericMemberDGV() {
            this.InitializeComponent();
        }

        public FrmDbGenericMemberDGV(System.Windows.Forms.Form parent, HasName hN)
            : base(parent, hN) {
            this.InitializeComponent();
            this.Text = "Beam Properties";
            this.SetBefore(HName0);
        }        

        private void FrmDbDataDisplay_Load(object sender, System.EventArgs e) {
            this.SetAfter(HName0);
        }
        
        /// <summary>
        /// Builds the grid: it clears the columns, adds one labelled row per member field, sizes
        /// the form and hooks cell clicks. The row order Node I, Node J, Node K, material, section,
        /// rotation, uL M22, uL M33 gives the indices 0 to 7 that CheckUpdate and OpenDialogue rely
        /// on.
        /// </summary>
        public void SetBefore(HasName hN) {
            Unit0 = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

            Dgv1.Columns.Clear();
            Dgv1.ColumnCount = 2; 
            base.SetColumn(Dgv1.Columns[0], "Name");
            base.SetColumn(Dgv1.Columns[1], hN.Name);
            Dgv1.AllowUserToResizeColumns = true;

            GenericMember genMember = hN as GenericMember;

            if (genMember != null) {
                Dgv1.Columns[0].Name = "Beam Name";

                object[] nodeList = DbScreen.Node.GetNameList().ToObjectArrayInList();
                base.AddButtonComboBoxRow("Node I",
                    genMember.NodeI, nodeList, Dgv1);
                base.AddButtonComboBoxRow("Node J",
                    genMember.NodeJ, nodeList, Dgv1);

                object[] nodeList2 = DbScreen.Node.GetNameList().ToObjectArrayInListAddBlankFirst();
                base.AddButtonComboBoxRow("Node K",
                    this.GetNodeK(genMember.NodeK), nodeList2, Dgv1);

                object[] mList = DbScreen.GenMat.GetNameList().ToObjectArrayInList();
                base.AddButtonComboBoxRow("Material Name",
                    genMember.MaterialName, mList, Dgv1);

                object[] sList = DbScreen.AiscProject.
                    GetNameList().ToObjectArrayInListAddBlankFirst();
                base.AddButtonComboBoxRow("Section Name",
                    genMember.SecName, sList, Dgv1);


                base.AddNewStringRow("Sec Rotation(deg)",
                    genMember.AngleInDegMSR.ToString(), Dgv1);

                // Both unbraced lengths are stored in database units and shown converted to the
                // current unit system, with the unit name in the label; CheckUpdate converts them
                // back with ToDbLength.
                string lenUnitDisplay = " (" + Unit0.GetLengthUnit() + ")";
                base.AddNewStringRow("uL for M22" + lenUnitDisplay,
                    Unit0.FromDbLengthToDisplayString(genMember.UnbracedLengthY), Dgv1);

                base.AddNewStringRow("uL for M33" + lenUnitDisplay,
                    Unit0.FromDbLengthToDisplayString(genMember.UnbracedLengthZ), Dgv1);
            }

            this.AutoSize = false;
            this.Size = new Size(base.GetWidth(), base.GetHeight());
            Dgv1.CellClick += new DataGridViewCellEventHandler(this.gdv1_CellClick);
            Dgv1.CellDoubleClick += new DataGridViewCellEventHandler(this.gdv1_CellDoubleClick);

        }

        /// <summary>
        /// Maps a stored Node K of "0" to null so the row shows no node; null and any other name
        /// pass through unchanged.
        /// </summary>
        private string GetNodeK(string nodek) {
            if (nodek == null) {
                return nodek;
            }
            if (nodek.Equals("0")) {
                return null;
            }
            return nodek;
        }

        /// <summary>
        /// Refreshes the values of the rows SetBefore created, matched by label, so the labels here
        /// must equal those there, including the unit name in the length labels. When hN is not a
        /// GenericMember, only HName0 and the column headers change.
        /// </summary>
        public void SetAfter(HasName hN) {
            Unit0 = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
            HName0 = hN;

            base.SetColumn(Dgv1.Columns[0], "Name");
            base.SetColumn(Dgv1.Columns[1], hN.Name);

            GenericMember genMember = hN as GenericMember;

            if (genMember != null) {

                object[] nodeList = DbScreen.Node.GetNameList().ToObjectArrayInList();
                base.ReplaceComboBox("Node I",
                    genMember.NodeI, nodeList, Dgv1);
                base.ReplaceComboBox("Node J",
                    genMember.NodeJ, nodeList, Dgv1);

                object[] nodeList2 = DbScreen.Node.GetNameList().ToObjectArrayInListAddBlankFirst();
                base.ReplaceComboBox("Node K",
                    this.GetNodeK(genMember.NodeK), nodeList2, Dgv1);

                object[] mList = DbScreen.GenMat.GetNameList().ToObjectArrayInList();
                base.ReplaceComboBox("Material Name", 
                    genMember.MaterialName, mList, Dgv1);

                object[] sList = DbScreen.AiscProject.
                    GetNameList().ToObjectArrayInListAddBlankFirst();
                base.ReplaceComboBox("Section Name", 
                    genMember.SecName, sList, Dgv1);

                base.ReplaceRow("Sec Rotation(deg)", 
                    genMember.AngleInDegMSR.ToString(), Dgv1);

                string lenUnitDisplay = " (" + Unit0.GetLengthUnit() + ")";
                base.ReplaceRow("uL for M22" + lenUnitDisplay,
                    Unit0.FromDbLengthToDisplayString(genMember.UnbracedLengthY), Dgv1);

                base.ReplaceRow("uL for M33" + lenUnitDisplay,
                    Unit0.FromDbLengthToDisplayString(genMember.UnbracedLengthZ), Dgv1);

            }
        }

        protected override void btn1_Click(object sender, EventArgs e) {
            CheckUpdate(false);
        }
        
      
        /// <summary>
        /// Acts only on first-column clicks for a DrGenericMember. The header and row 5 reuse the
        /// member form, and rows 0 to 2 show the node form and return. Rows 3 and 4 open new
        /// material and section forms, and rows 6 and 7 open the code check form; each new form is
        /// shown and kept in DialogueList.
        /// </summary>
        protected override void OpenDialogue(DataGridViewCellEventArgs e) {
            FrmCapBase child=null;
            DrGenericMember gm = HName0 as DrGenericMember;

            if (gm != null && (e.ColumnIndex == 0)) {
                if (e.RowIndex == -1) {
                    DisplayFrmDbGenericMember(HName0.Name);
                }
                else if (e.RowIndex == 0) {
                    DisplayFrmDbNode(gm.NodeI);
                    return;

                }else if (e.RowIndex == 1) {
                        DisplayFrmDbNode(gm.NodeJ);
                        return;
                    
                }else if (e.RowIndex == 2) {
                        DisplayFrmDbNode(gm.NodeK);
                        return ;

                }else if (e.RowIndex == 3) {
                        child = new FrmDbGenericMaterial(gm.MaterialName);

                }else if (e.RowIndex == 4) {
                        child = new FrmDbAiscProj(gm.SecName); 
                    
                }else if (e.RowIndex == 5) {
                        DisplayFrmDbGenericMember(HName0.Name);

                }else if ((e.RowIndex == 6) || (e.RowIndex == 7)) {
                        child = new FrmCodeCheckParam(gm);
                }
            }

            if (child != null) {
                child.ShowAt(this.FrmParent);
                this.DialogueList.Add(child);
            }
        }

        private void DisplayFrmDbNodalForce(string name) {
            FrmDbNodalForce c = null;
            foreach (FrmCapBase fbbase in this.DialogueList) {
                if ((fbbase is FrmDbNodalForce) && (!fbbase.IsDisposed)) {
                    c = (FrmDbNodalForce) fbbase;
                    c.Set(name);
                    c.SetAndShow();
                    return;
                }
            }
            c = new FrmDbNodalForce(name);
            c.ShowAt(this.FrmParent);
            this.DialogueList.Add(c);
        }

        /// <summary>
        /// Reuses the first live FrmDbGenericMember in DialogueList by retargeting it to mName; a
        /// new form is created, shown and recorded only when none is found.
        /// </summary>
        private void DisplayFrmDbGenericMember(string mName) {
            FrmDbGenericMember c = null;
            foreach (FrmCapBase fbbase in this.DialogueList) {
                if ((fbbase is FrmDbGenericMember) && (!fbbase.IsDisposed)) {
                    c = (FrmDbGenericMember) fbbase;
                    c.Set(mName);
                    c.SetAndShow();
                    return;
                }
            }
            c = new FrmDbGenericMember(mName);
            c.ShowAt(this.FrmParent);
            this.DialogueList.Add(c);
        }
        
        /// <summary>
        /// Validates the numeric cells, writes all rows into HName0 and replaces the stored member
        /// if anything changed. Passing true for noCheck skips the Update confirmation. A negative
        /// result from the results inquiry cancels the call before anything is read.
        /// </summary>
        private void CheckUpdate(bool noCheck) {
            if (DbScreen.RemoveResultsInquiry1.Process(this.FrmParent) < 0) {
                MessageBox.Show("The operation has been cancelled. No data replacement occur. ");
                return;
            }

            DrGenericMember gm = HName0 as DrGenericMember;
            if (gm != null) {
                // gm is HName0 itself, so the edits below land on the displayed object. gm0 is
                // built from it before those edits and serves as the baseline for EqualD and as
                // the undo state.
                DrGenericMember gm0 = new DrGenericMember(gm);
                // Row indices match the order in SetBefore. Reordering the rows there breaks this
                // mapping.
                // An empty or non-numeric rotation cell stops the update before any field is changed.
                double angle;
                if (!Double.TryParse(Convert.ToString(Dgv1.Rows[5].Cells[1].Value), out angle)) {
                    MessageBox.Show("Sec Rotation(deg) must be a number. No data replacement occur. ");
                    return;
                }
                double lenY, lenZ;
                if (!Double.TryParse(Convert.ToString(Dgv1.Rows[6].Cells[1].Value), out lenY) ||
                    !Double.TryParse(Convert.ToString(Dgv1.Rows[7].Cells[1].Value), out lenZ)) {
                    MessageBox.Show("Unbraced lengths must be numbers. No data replacement occur. ");
                    return;
                }
                // Lengths typed in display units are converted to database units before they are
                // stored, the reverse of the FromDbLengthToDisplayString used to show them.
                lenY = Unit0.ToDbLength(lenY);
                lenZ = Unit0.ToDbLength(lenZ);
                gm.NodeI = (string) Dgv1.Rows[0].Cells[1].Value;
                gm.NodeJ = (string)Dgv1.Rows[1].Cells[1].Value;
                gm.NodeK = (string)Dgv1.Rows[2].Cells[1].Value;
                gm.MaterialName = (string)Dgv1.Rows[3].Cells[1].Value;
                gm.SecName = (string)Dgv1.Rows[4].Cells[1].Value;

                gm.AngleInDegMSR = angle;
                gm.UnbracedLengthY = lenY;
                gm.UnbracedLengthZ = lenZ;

                // Replace is attempted only when a field changed and the change is confirmed or
                // noCheck is set. The undo entry holding gm0 is recorded only if Replace reports
                // success, while the view is redrawn in either case.
                if (!gm0.EqualD(gm)) {
                    if(noCheck || Update("this Beam object")) {
                        if(DbScreen.GenericMember.Replace(gm)) {
                            this.Undo1.SingleReplaceAction(gm0);
                        }
                        DbScreen.ReDraw();
                    }
                }
            }
        }

        /// <summary>
        /// After a successful undo, Get is called for the shown member's name, the grid is refilled
        /// from GenMember, and the view is redrawn.
        /// </summary>
        protected override void btnUndo_Click(object sender, EventArgs e) {
            if (Undo1.Apply(true)) {
                DbScreen.GenericMember.Get(HName0.Name);
                this.SetAfter(DbScreen.GenericMember.GenMember);
                DbScreen.ReDraw();
            }
        }

        /// <summary>
        /// AutoSize starts as true here; SetBefore turns it off once it has sized the form to the
        /// grid.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(251, 185);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDbGenericMemberDGV";
            this.Load += new System.EventHandler(this.FrmDbDataDisplay_Load);
            this.ResumeLayout(false);

        }
    }
}
