/*
 * Shows the ASCE 10 settings kept for one generic member as rows of a two-column grid and writes
 * edits back to the member-data store. The constructor builds the rows with SetBefore, while the
 * Load handler and undo refill them by row label with SetAfter. The btn1 click runs CheckUpdate.
 * The field Asce0 is the working object: SetBefore and SetAfter rebuild it from the stored record,
 * and CheckUpdate writes the grid into it and hands it to Replace. A snapshot taken before those
 * edits restores Asce0 when an edit is invalid or declined.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Forms {
    public class FrmDbGenericMemberASCE10DGV : FrmDbDGV {

        /// <summary>
        /// Working object for the member shown; CheckUpdate fills it from the grid and passes it to
        /// Replace, so it has to be rebuilt whenever the displayed record changes, as SetAfter
        /// does.
        /// </summary>
        private xGenericMemberASCE10  Asce0;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Child dialogues are closed first, while this form is still intact, and only then are the
        /// owned components and the base form disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            this.CloseChildrenDialogues();

            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public FrmDbGenericMemberASCE10DGV() {
            this.InitializeComponent();
        }

        public FrmDbGenericMemberASCE10DGV(System.Windows.Forms.Form parent,HasName hN)
            : base(parent, hN) {
            this.InitializeComponent();
            this.Text = "Beam ASCE 10 Properties";
            this.SetBefore(HName0);
        }        

        private void FrmDbDataDisplay_Load(object sender, System.EventArgs e) {
            this.SetAfter(HName0);
        }
        
        public void SetBefore(HasName hN) {
            Unit0 = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

            Dgv1.Columns.Clear();
            Dgv1.ColumnCount = 2; 
            base.SetColumn(Dgv1.Columns[0], "Name");
            base.SetColumn(Dgv1.Columns[1], hN.Name);
            Dgv1.AllowUserToResizeColumns = true;

            if (hN is GenericMember) {
                Dgv1.Columns[0].Name = "ASCE Member Name";

                xGenericMemberASCE10 asce = DbScreen.DxMemberASCE10.GetOrNew(hN.Name);
                this.Asce0 = new xGenericMemberASCE10(asce);

                // Each combo box is seeded by indexing its names array with the stored code, so
                // each code must lie within the range of its array.
                base.AddButtonComboBoxRow("Member Type", 
                    GenericMemberASCE10.MemberTypeNames[asce.MemberType],
                    GenericMemberASCE10.MemberTypeNames, Dgv1);
                base.AddButtonComboBoxRow("Concentric Load Code", 
                    GenericMemberASCE10.ConcentricLoadCodeNames[asce.ConcentricLoadCode],
                    GenericMemberASCE10.ConcentricLoadCodeNames, Dgv1);
                base.AddButtonComboBoxRow("Restraint Code", 
                    GenericMemberASCE10.RestraintCodeNames[asce.RestraintCode],
                    GenericMemberASCE10.RestraintCodeNames, Dgv1);
                base.AddButtonComboBoxRow("Special Check", 
                    GenericMemberASCE10.SpecialCheckNames[asce.SpecialCheckType],
                    GenericMemberASCE10.SpecialCheckNames, Dgv1);

                // The brace list starts with a blank entry, so a member with no associated X brace
                // can be shown and chosen; CheckUpdate turns that blank back into null.
                object [] list = DbScreen.GenericMember.GetNameList().ToObjectArrayInListAddBlankFirst();
                base.AddButtonComboBoxRow("Associated X Brace",
                    asce.AssociatedXBraceName, list, Dgv1);
                base.AddButtonComboBoxRow("I End Connection Side",
                    GenericMemberASCE10.ConnectionSideNames[asce.ConnectionI.ConnectionSide],
                    GenericMemberASCE10.ConnectionSideNames, Dgv1);
                base.AddNewStringRow("I End An/Ag Ratio",
                    asce.GetAn2AgI().ToDisplayString(), Dgv1);

                // A JMirrorToI of 0 shows as No and any other value shows as Yes; CheckUpdate maps
                // No back to 0 and anything else to 1.
                base.AddButtonComboBoxRow("J End Mirror to I",
                    (asce.JMirrorToI==0?"No":"Yes"),
                    new string[]{"No", "Yes"}, Dgv1);
            }

            this.AutoSize = false;
            this.Size = new Size(base.GetWidth() + 8, base.GetHeight());
            Dgv1.CellClick += new DataGridViewCellEventHandler(this.gdv1_CellClick);
            Dgv1.CellDoubleClick += new DataGridViewCellEventHandler(this.gdv1_CellDoubleClick);
        }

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
        /// Refreshes the values of the rows SetBefore created, matching them by label, so each
        /// label here must equal the one used there. It accepts a GenericMember, whose ASCE record
        /// is looked up by name, or an ASCE record itself. Any other type returns after only HName0
        /// and the header title are updated.
        /// </summary>
        public void SetAfter(HasName hN) {
            Unit0 = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
            HName0 = hN;

            base.SetColumn(Dgv1.Columns[1], hN.Name);

            xGenericMemberASCE10 asce = null;
            if (hN is GenericMember) {
                asce = (xGenericMemberASCE10)DbScreen.DxMemberASCE10.GetOrNew(hN.Name);
            }
            else if (hN is xGenericMemberASCE10) {
                asce = (xGenericMemberASCE10) hN;
            }
            else {
                return;
            }

            // Rebuilt here so that a later CheckUpdate edits and compares against the record now
            // shown, not one from before a reload or an undo.
            this.Asce0 = new xGenericMemberASCE10(asce);

            base.ReplaceComboBox("Member Type",
                GenericMemberASCE10.MemberTypeNames[asce.MemberType],
                GenericMemberASCE10.MemberTypeNames, Dgv1);
            base.ReplaceComboBox("Concentric Load Code",
                GenericMemberASCE10.ConcentricLoadCodeNames[asce.ConcentricLoadCode],
                GenericMemberASCE10.ConcentricLoadCodeNames, Dgv1);
            base.ReplaceComboBox("Restraint Code",
                GenericMemberASCE10.RestraintCodeNames[asce.RestraintCode],
                GenericMemberASCE10.RestraintCodeNames, Dgv1);
            base.ReplaceComboBox("Special Check",
                GenericMemberASCE10.SpecialCheckNames[asce.SpecialCheckType],
                GenericMemberASCE10.SpecialCheckNames, Dgv1);

            object [] list = DbScreen.GenericMember.GetNameList().
                ToObjectArrayInListAddBlankFirst();
            base.ReplaceComboBox("Associated X Brace",
                asce.AssociatedXBraceName, list, Dgv1);
            base.ReplaceComboBox("I End Connection Side",
                GenericMemberASCE10.ConnectionSideNames[asce.ConnectionI.ConnectionSide],
                GenericMemberASCE10.ConnectionSideNames, Dgv1);
            base.ReplaceRow("I End An/Ag Ratio",
                    asce.GetAn2AgI().ToDisplayString(), Dgv1);

            base.ReplaceComboBox("J End Mirror to I",
                (asce.JMirrorToI == 0 ? "No" : "Yes"),
                new string[] { "No", "Yes" }, Dgv1);
        }

        /// <summary>
        /// Only first-column clicks on a DrGenericMember act. The header (row -1) brings up the
        /// member form, and any data row opens the ASCE 10 record form for this member, which is
        /// kept in DialogueList.
        /// </summary>
        protected override void OpenDialogue(DataGridViewCellEventArgs e) {
            FrmCapBase child=null;

            if (((HName0 is DrGenericMember) && (e.ColumnIndex == 0))) {
                if (e.RowIndex == -1) {
                    DisplayFrmDbGenericMember(HName0.Name);
                }
                else {
                    child = new FrmDxGenericMemberASCE10(DbScreen.DxMemberASCE10, HName0.Name);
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
                if ((fbbase is FrmDbNodalForce)&& (!fbbase.IsDisposed)) {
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

        protected override void btn1_Click(object sender, EventArgs e) {
            CheckUpdate(false);
        }

        /// <summary>
        /// Writes the grid into Asce0 and replaces the stored record when it differs. Passing true
        /// for noCheck skips the Update confirmation. A negative result from the results inquiry
        /// cancels the call before any field is touched.
        /// </summary>
        private void CheckUpdate(bool noCheck) {
            if (DbScreen.RemoveResultsInquiry1.Process(this.FrmParent) < 0) {
                MessageBox.Show("The operation has been cancelled. No data replacement occur. ");
                return;
            }

            // Snapshot taken before Asce0 is edited. It is the baseline for the change test and is
            // put back into Asce0 whenever the edit is rejected, so a failed or declined apply
            // leaves the working object as it was.
            xGenericMemberASCE10 asce0 = new xGenericMemberASCE10(this.Asce0);
            
            // Rows are read by fixed index in SetBefore order, and rows 0 to 3 are turned from
            // display names back into codes by the matching Get methods.
            Asce0.MemberType = GenericMemberASCE10.GetMemberType(
                (string) Dgv1.Rows[0].Cells[1].Value);
            Asce0.ConcentricLoadCode = GenericMemberASCE10.GetConcentricLoadCode(
                (string) Dgv1.Rows[1].Cells[1].Value);
            Asce0.RestraintCode = GenericMemberASCE10.GetRestraintCode(
                (string)Dgv1.Rows[2].Cells[1].Value);
            Asce0.SpecialCheckType = GenericMemberASCE10.GetSpecialCheckType(
                (string)Dgv1.Rows[3].Cells[1].Value);
            Asce0.AssociatedXBraceName = (string)Dgv1.Rows[4].Cells[1].Value;

            // A blank or all-space brace name, such as the blank first list entry, is stored as
            // null.
            if ((Asce0.AssociatedXBraceName != null) && 
                (Asce0.AssociatedXBraceName.Trim().Length == 0)) {
                Asce0.AssociatedXBraceName = null;
            } 

            Asce0.ConnectionI.ConnectionSide = GenericMemberASCE10Connect.GetConnectionSide(
                (string)Dgv1.Rows[5].Cells[1].Value);
            // Double.TryParse uses the current culture. Empty or non-numeric text is reported
            // and nothing is replaced.
            double an2Ag;
            if (!Double.TryParse((string)Dgv1.Rows[6].Cells[1].Value, out an2Ag)) {
                MessageBox.Show("The I End An/Ag Ratio value is not a valid number. No data replacement occur. ");
                this.Asce0 = asce0;
                return;
            }
            Asce0.ConnectionI.An2Ag = an2Ag;

            // The match ignores case: No gives 0, while Yes becomes YES, fails the match and gives
            // 1.
            Asce0.JMirrorToI = ((string)Dgv1.Rows[7].Cells[1].Value).ToUpper().Equals("NO")?0:1;

            // Nothing is written when the edited object equals the snapshot under
            // EqualUnderDisplay. Otherwise InitializeCurrentList before Replace and AddToUndoList
            // after it bracket the change into one undo step.
            if (!asce0.EqualUnderDisplay(Asce0)) {
                if(noCheck || Update("ASCE 10-15 Member Data")) {
                    Undo1.InitializeCurrentList("Replace " + Asce0.Name + " object Properties");
                    DbScreen.DxMemberASCE10.Replace(this.Asce0);
                    Undo1.AddToUndoList();
                }
                else {
                    this.Asce0 = asce0;
                }
            }
        }

        /// <summary>
        /// After a successful undo, the record is read again under the shown name, SetAfter refills
        /// both the grid and Asce0, and the view is redrawn.
        /// </summary>
        protected override void btnUndo_Click(object sender, EventArgs e) {
            if (Undo1.Apply(true)) {
                HasName hn = (HasName) DbScreen.DxMemberASCE10.Get(HName0.Name);
                SetAfter(hn);

                DbScreen.ReDraw();
            }
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(251, 185);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDbGenericMemberASCE10DGV";
            this.Load += new System.EventHandler(this.FrmDbDataDisplay_Load);
            this.ResumeLayout(false);

        }
    }
}
