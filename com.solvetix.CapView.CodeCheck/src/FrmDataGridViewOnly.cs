/*
 * Shows a small two-column summary of one member's code-check results: the utilization ratio plus
 * the error and warning counts, read from a SortedList under the keys "URmax", "Error", "Warning"
 * and, optionally, "CheckLocation". The constructor builds the rows with SetBefore so the form can
 * be sized early. The Load handler then calls SetAfter, which titles the second column with the
 * member name, rewrites the rows and refreshes only the detail dialogues that are already open.
 * Clicks in the first column open or reuse those dialogues, which are tracked in the inherited
 * DialogueList and closed by Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.CodeCheck;
using System.Data.SqlClient;
using com.solvetix.CapView.Util;


namespace com.solvetix.CapView.CodeCheck
{
    public class FrmDataGridViewOnly : FrmDataGridViewBase
    {
        private string HName0;
        private int DataType;
        /// <summary>
        /// Values are a DoubleString under "URmax", ArrayLists under "Error" and "Warning", and a
        /// double under "CheckLocation". A null list makes every row read "N.A.".
        /// </summary>
        private SortedList Results;
        public FrmDataGridViewOnly()
        {
            InitializeComponent();
        }
        public FrmDataGridViewOnly(Form parent, int dataType, string hN, SortedList results)
        {
            FrmParent = parent;
            DataType = dataType;
            Results = results;
            InitializeComponent();

            this.Text = "ASCE 10 Code Check";
            HName0 = hN;
            // Rows are created here, before the form is shown, so the height computed in SetBefore
            // is already correct when it appears.
            SetBefore(hN, results);
        }
        private void FrmDbDataDisplay_Load(object sender, EventArgs e)
        {
            SetAfter(HName0, Results);
        }
        public void SetBefore(string hN, SortedList results)
        {
            // The designer's columns are dropped and ColumnCount recreates two plain ones, so the
            // first column can be renamed and the second later titled with the member name.
            dgv1.Columns.Clear();
            dgv1.ColumnCount = 2;
            SetColumn(dgv1.Columns[0], "Name");
            dgv1.AllowUserToResizeColumns = true;

            dgv1.Columns[0].Name = "Member Name";

            if (results == null)
            {
                AddNewStringRow("UR", "N.A.", dgv1);
                AddNewStringRow("No. of Errors", "N.A.", dgv1);
                AddNewStringRow("No. of Warnings", "N.A.", dgv1);
            }
            else
            {
                // The UR label carries the governing value's comment, so a comment X gives the
                // label "UR(X)". Without a "URmax" entry the row falls back to "UR" and "N.A.".
                DoubleString d2 = (DoubleString)results["URmax"];
                if (d2 != null)
                    AddNewStringRow("UR(" + d2.Comment + ")", d2.Data.ToDisplayStringShort(), dgv1);
                else
                    AddNewStringRow("UR", "N.A.", dgv1);

                ArrayList al = (ArrayList)(results["Error"]);
                // A missing list counts as zero errors. "N.A." appears only when the whole results
                // list is null.
                int count = (al == null) ? 0 : al.Count;
                AddNewStringRow("No. of Errors", count.ToString(), dgv1);

                ArrayList al1 = (ArrayList)(results["Warning"]);
                int count1 = (al1 == null) ? 0 : al1.Count;
                AddNewStringRow("No. of Warnings", count1.ToString(), dgv1);
            }
            // The designer enables AutoSize with GrowAndShrink, which would override the explicit
            // height below, so it is turned off first.
            this.AutoSize = false;
            // Allows 22 pixels per row plus 70 for the header and frame; the three rows give 3 *
            // 22 + 70 = 136.
            Size = new Size(Size.Width, dgv1.Rows.Count * 22 + 70);
            dgv1.CellClick += new DataGridViewCellEventHandler(gdv1_CellClick);
            dgv1.CellDoubleClick += new DataGridViewCellEventHandler(gdv1_CellDoubleClick);
        }
        public void SetAfter(string hN, SortedList results)
        {
            HName0 = hN;
            Results = results;
            // Titles the value column with the member name supplied to this call.
            SetColumn(dgv1.Columns[1], hN);

            if (results == null)
            {
                ReplaceRow("UR", "N.A.", dgv1);
                ReplaceRow("No. of Errors", "N.A.", dgv1);
                ReplaceRow("No. of Warnings", "N.A.", dgv1);
            }
            else
            {                
                DoubleString d2 = (DoubleString)results["URmax"];
                if (d2 != null)
                    ReplaceRow("UR(" + d2.Comment + ")", d2.Data.ToDisplayStringShort(), dgv1);
                else
                    ReplaceRow("UR", "N.A.", dgv1);

                ArrayList al = (ArrayList)(results["Error"]);
                int count = (al == null) ? 0 : al.Count;
                ReplaceRow("No. of Errors", count.ToString(), dgv1);

                ArrayList al1 = (ArrayList)(results["Warning"]);
                int count1 = (al1 == null) ? 0 : al1.Count;
                ReplaceRow("No. of Warnings", count1.ToString(), dgv1);
            }
            // Passing true means only an already open member dialogue is refreshed, so loading
            // this form never opens new windows.
            DisplayFrmDbGenericMember(true);

            // Row 0 is the UR row, so an open code-check dialogue switches to its "tabUC" tab.
            DisplayFrmMemberCodeCheckASCE10I(0, true);
        }

        protected void gdv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            OpenDialogue(e);
        }
        protected void gdv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            OpenDialogue(e);
        }
        protected void OpenDialogue(DataGridViewCellEventArgs e)
        {
            // Only the label column reacts. A RowIndex of -1 is the column header, which opens the
            // member dialogue instead of the code-check one.
            if (e.ColumnIndex != 0) return;

            if (e.RowIndex == -1)
            {
                DisplayFrmDbGenericMember(false);
                return;
            }

            DisplayFrmMemberCodeCheckASCE10I(e.RowIndex, false);
        }
        private void DisplayFrmDbGenericMember(bool noNew)
        {
            FrmDbGenericMember form1 = null;
            // Reuses the first live member dialogue. Disposed entries are skipped but stay in the
            // list.
            foreach (FrmCapBase form in DialogueList)
            {
                if (!(form is FrmDbGenericMember) || form.IsDisposed) continue;
                form1 = (FrmDbGenericMember)form;
                break;
            }

            if (form1 == null)
            {
                if (noNew) return;
                form1 = new FrmDbGenericMember(HName0);
                form1.ShowAt(FrmParent);
                DialogueList.Add(form1);
                return;
            }
            form1.Set(HName0);
            form1.Refresh();
        }
        private void DisplayFrmMemberCodeCheckASCE10I(int rowIndex, bool noNew)
        {
            // The edit macro is used only when a new dialogue has to be created; an existing one
            // is returned as it is.
            FrmMemberCodeCheckASCE10I f = GetFrmMemberCodeCheckASCE10I(DbScreen.LoadCaseEditMacro, noNew);
            if (f == null) return;

            double x = 0;
            // The check location defaults to 0 when the results lack it or are null.
            if (Results != null && Results.Contains("CheckLocation"))
                x = (double)Results["CheckLocation"];

            // Rows 1 and 2 (errors and warnings) both show the "tabError" tab. Any other row
            // leaves the dialogue unrefreshed, although it may just have been created.
            if (rowIndex == 0)
                f.Refresh(HName0, DbScreen.CurrentLoadStep, x, "tabUC");
            else if (rowIndex == 1 || rowIndex == 2)
                f.Refresh(HName0, DbScreen.CurrentLoadStep, x, "tabError");
        }
        private FrmMemberCodeCheckASCE10I GetFrmMemberCodeCheckASCE10I(DfEditMacro em, bool NoNew)
        {
            foreach (FrmCapBase form in DialogueList)
            {
                if (form is FrmMemberCodeCheckASCE10I && !form.IsDisposed)
                    return (FrmMemberCodeCheckASCE10I)form;
            }
            // With NoNew set, absence is reported as null, which callers treat as nothing to
            // refresh.
            if (NoNew) return null;
            FrmMemberCodeCheckASCE10I f = new FrmMemberCodeCheckASCE10I(this, em);
            f.ShowAt(FrmParent);
            DialogueList.Add(f);

            return f;
        }
        #region Designer
        /// <summary> 
        /// 필요한 디자이너 변수입니다.
        /// </summary>
        protected System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Child dialogues are closed before the components are released, so none outlives this
            // summary form.
            CloseChildrenDialogues();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dgv1.Location = new System.Drawing.Point(3, 2);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv1.Size = new System.Drawing.Size(247, 182);
            this.dgv1.TabIndex = 4;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FrmDataGridViewOnly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(251, 185);
            this.Controls.Add(this.dgv1);
            this.Name = "FrmDataGridViewOnly";
            this.Text = "FrmDbDataDisplay";
            this.Load += new System.EventHandler(this.FrmDbDataDisplay_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;

        #endregion

        #endregion
    }
}
