/*
 * Shows the occurrence probabilities of one wave direction of a scatter diagram in a grid, with
 * heights down the first column and periods across. Picking a direction rebuilds the grid from the
 * WaveOccurrences at the same index of WaveOccurrenceList, and Shown records which table the grid
 * now holds. KeepEdits copies parsed cell values back into Shown.Probabilities before each rebuild
 * and on closing, so edits go straight into the diagram passed in. DisplayOnly makes the grid
 * read-only, which also turns KeepEdits off.
 */
using System;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// The wave occurrence probabilities of a wave scatter diagram, one wave direction at a time:
    /// a row per wave height and a column per wave period. Edits of the probabilities go into
    /// the diagram given unless the form only displays it.
    /// </summary>
    public class FrmWaveOccurrences : Form
    {
        private WaveScatterDiagrams Diagrams;
        /// <summary>
        /// Null until the first direction is shown; KeepEdits does nothing while it is null.
        /// </summary>
        private WaveOccurrences Shown;
        private Label lblDir;
        private ComboBox cmbDir;
        private DataGridView dgv;
        private Button btnClose;

        public FrmWaveOccurrences(WaveScatterDiagrams wsd)
        {
            Diagrams = wsd;
            // Must come first because it hooks SelectedIndexChanged, so setting SelectedIndex
            // below already calls ShowDirection and fills the grid.
            InitializeComponent();
            Text = "Wave Occurrences of " + wsd.Name;
            foreach (object dir in wsd.GetDirsInString())
                cmbDir.Items.Add(dir);
            if (cmbDir.Items.Count > 0)
                cmbDir.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the diagram without letting it be changed.
        /// </summary>
        public void DisplayOnly()
        {
            dgv.ReadOnly = true;
            Show();
        }

        private void ShowDirection(int index)
        {
            // Runs before Shown is replaced; otherwise the grid's edits would be lost or written
            // into the newly chosen direction.
            KeepEdits();
            Shown = (WaveOccurrences)Diagrams.WaveOccurrenceList.GetByIndex(index);
            dgv.Columns.Clear();
            dgv.Rows.Clear();
            dgv.Columns.Add("H", "Height \\ Period");
            dgv.Columns[0].ReadOnly = true;
            foreach (double t in Shown.WavePeriods)
                dgv.Columns.Add("T", ObjectUtil.ToDisplayString(t));
            for (int i = 0; i < Shown.WaveHeights.Count; i++)
            {
                // One cell per period plus the height in cell 0, so three periods make a row of
                // four cells and probability [i, j] sits in cell j + 1.
                object[] row = new object[Shown.WavePeriods.Count + 1];
                row[0] = ObjectUtil.ToDisplayString((double)Shown.WaveHeights[i]);
                for (int j = 0; j < Shown.WavePeriods.Count; j++)
                    row[j + 1] = ObjectUtil.ToDisplayString(Shown.Probabilities[i, j]);
                dgv.Rows.Add(row);
            }
        }

        /// <summary>
        /// Writes the probabilities shown back into the direction they belong to.
        /// </summary>
        private void KeepEdits()
        {
            if (Shown == null || dgv.ReadOnly)
                return;
            // Commits a cell still being edited so that its value is read too.
            dgv.EndEdit();
            for (int i = 0; i < Shown.WaveHeights.Count; i++)
            {
                for (int j = 0; j < Shown.WavePeriods.Count; j++)
                {
                    double p;
                    object v = dgv.Rows[i].Cells[j + 1].Value;
                    // A cell that is empty or does not parse as a double keeps the stored
                    // probability, so typing abc changes nothing.
                    if (v != null && double.TryParse(v.ToString(), out p))
                        Shown.Probabilities[i, j] = p;
                }
            }
        }

        private void cmbDir_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDir.SelectedIndex >= 0)
                ShowDirection(cmbDir.SelectedIndex);
        }

        private void FrmWaveOccurrences_FormClosing(object sender, FormClosingEventArgs e)
        {
            KeepEdits();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblDir = new System.Windows.Forms.Label();
            this.cmbDir = new System.Windows.Forms.ComboBox();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDir
            // 
            this.lblDir.Location = new System.Drawing.Point(8, 11);
            this.lblDir.Name = "lblDir";
            this.lblDir.Size = new System.Drawing.Size(120, 18);
            this.lblDir.Text = "Wave Direction (deg)";
            // 
            // cmbDir
            // 
            this.cmbDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDir.Location = new System.Drawing.Point(134, 8);
            this.cmbDir.Name = "cmbDir";
            this.cmbDir.Size = new System.Drawing.Size(120, 21);
            this.cmbDir.TabIndex = 0;
            this.cmbDir.SelectedIndexChanged += new System.EventHandler(this.cmbDir_SelectedIndexChanged);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv.Location = new System.Drawing.Point(8, 38);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.Size = new System.Drawing.Size(560, 300);
            this.dgv.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(493, 346);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmWaveOccurrences
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(576, 380);
            this.Controls.Add(this.lblDir);
            this.Controls.Add(this.cmbDir);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmWaveOccurrences";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWaveOccurrences_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
