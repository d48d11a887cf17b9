/*
 * Edits the gap sizes between pairs of braces in a three-column grid: brace A, brace B, and the
 * gap in display length units. ShowRows fills the grid from the DfMembersGapSizes object given to
 * the constructor. OK checks every row and converts the gaps to database units; only when the new
 * list differs does it replace the object's list and mark it changed. Cancel closes without
 * touching the object.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// The gap sizes between pairs of braces, one grid row a pair; OK keeps the edited table.
    /// </summary>
    public class FrmDfMembersGapSizes : FrmCapBase
    {
        private DfMembersGapSizes df;
        /// <summary>
        /// Holds the unit system in effect when the form is created; ReShow rebuilds it when the
        /// global setting has changed.
        /// </summary>
        private UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
        private DataGridView dgv;
        private Button btnOK;
        private Button btnCancel;

        public FrmDfMembersGapSizes(DfMembersGapSizes df0)
        {
            InitializeComponent();
            df = df0;
            ShowRows();
        }

        public void ReShow(string name)
        {
            // Comparing by name keeps the existing instance when the setting is unchanged.
            if (!Unit.GetName().Equals(GS.GetString(CapPropList.UNIT_SYSTEM)))
                Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
            ShowRows();
            Reshow();
        }

        private void ShowRows()
        {
            // Relabels the gap column with the current unit, then rebuilds every row from df.List,
            // which drops any unsaved edits in the grid.
            dgv.Columns[2].HeaderText = "Gap Size (" + Unit.GetLengthUnit() + ")";
            dgv.Rows.Clear();
            foreach (MembersGapSize g in df.List)
                dgv.Rows.Add(g.BraceAName, g.BraceBName, ObjectUtil.ToDisplayString(Unit.FromDbLength(g.GapSize)));
        }

        private static string Cell(DataGridViewRow r, int i)
        {
            // Empty and null cells both read as "", and surrounding blanks are removed.
            return r.Cells[i].Value == null ? "" : r.Cells[i].Value.ToString().Trim();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a cell that is still being edited so its text is included.
            dgv.EndEdit();
            ArrayList list = new ArrayList();
            foreach (DataGridViewRow r in dgv.Rows)
            {
                // A row with both brace names empty is skipped, even if a gap was typed.
                if (r.IsNewRow || (Cell(r, 0).Length == 0 && Cell(r, 1).Length == 0))
                    continue;
                double gap;
                // One bad row stops the whole save, leaving df unchanged and the dialog open.
                if (Cell(r, 0).Length == 0 || Cell(r, 1).Length == 0 || !double.TryParse(Cell(r, 2), out gap))
                {
                    MessageBox.Show("Row " + (r.Index + 1) + ": give both braces and the gap size.", "Bad Data");
                    return;
                }
                list.Add(new MembersGapSize(Cell(r, 0), Cell(r, 1), Unit.ToDbLength(gap)));
            }
            // Setting the list only when something really differs keeps the changed flag clear
            // when OK is pressed without edits.
            if (!df.IsTheSame(list))
            {
                df.SetList(list);
                df.SetIsDataChanged(true);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.dgv = new System.Windows.Forms.DataGridView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.Columns.Add("BraceA", "Brace A");
            this.dgv.Columns.Add("BraceB", "Brace B");
            this.dgv.Columns.Add("Gap", "Gap Size");
            this.dgv.Location = new System.Drawing.Point(8, 8);
            this.dgv.Name = "dgv";
            this.dgv.Size = new System.Drawing.Size(384, 260);
            this.dgv.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(236, 276);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(317, 276);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += delegate { Close(); };
            // 
            // FrmDfMembersGapSizes
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 309);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmDfMembersGapSizes";
            this.Text = "Members Gap Sizes";
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
