/*
 * Shows and edits the load cases that a load case generation creates, in a grid with one row for
 * each case. The constructor fills the rows from the generation's parallel lists and pads with
 * blank rows up to waveDirs. The height and probability columns are always present and are only
 * shown or hidden. On OK, the grid is read into new lists; they replace the generation's lists
 * only if every named row parses. Heights are shown in display units and converted back to
 * database units on OK.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// The load cases a load case generation creates: a row per case with its name, wave
    /// direction, period and, as asked, height and probability. At least waveDirs rows are shown;
    /// OK keeps the rows that have a name.
    /// </summary>
    public class FrmReadLoadCaseOverrideProperties : Form
    {
        private DfLoadCaseGeneration Lcg;
        private UnitSystem Unit;
        private DataGridView dgv;
        private Button btnOK;
        private Button btnCancel;

        public FrmReadLoadCaseOverrideProperties(int waveDirs, DfLoadCaseGeneration lcg, UnitSystem unit,
            bool withProbability, bool withHeight)
        {
            Lcg = lcg;
            Unit = unit;
            InitializeComponent();
            dgv.Columns.Add("Name", "Load Case Name");
            dgv.Columns.Add("Dir", "Wave Direction (deg)");
            dgv.Columns.Add("Period", "Wave Period (sec)");
            dgv.Columns.Add("Height", "Wave Height (" + unit.GetLengthUnit() + ")");
            dgv.Columns.Add("Prob", "Probability");
            // Hidden columns keep their values and are still read back on OK.
            dgv.Columns[3].Visible = withHeight;
            dgv.Columns[4].Visible = withProbability;
            int n = lcg.LoadCaseNames.Count;
            // For example, 2 stored names and waveDirs = 4 give 2 filled rows and 2 blank rows
            // with an empty name and zeros.
            for (int i = 0; i < Math.Max(n, waveDirs); i++)
            {
                if (i < n)
                    dgv.Rows.Add(lcg.LoadCaseNames[i], CellText(lcg.WaveDirections, i, 1.0), CellText(lcg.WavePeriods, i, 1.0),
                        CellText(lcg.WaveHeights, i, unit.FromDbLength(1.0)), CellText(lcg.WaveProbabilities, i, 1.0));
                else
                    dgv.Rows.Add("", "0", "0", "0", "0");
            }
        }

        /// <summary>
        /// A list shorter than the names gives "0" for that cell. The factor scales the stored
        /// value: 1.0 leaves it as it is, and for heights it is the display value of one database
        /// length.
        /// </summary>
        private static string CellText(ArrayList values, int i, double factor)
        {
            return i < values.Count ? ObjectUtil.ToDisplayString((double)values[i] * factor) : "0";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so its value is read below.
            dgv.EndEdit();
            // New lists are built so that a parse failure leaves the generation's lists untouched.
            ArrayList names = new ArrayList(), dirs = new ArrayList(), periods = new ArrayList(),
                heights = new ArrayList(), probs = new ArrayList();
            try
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    // A row with an empty name is skipped. This includes the new-row line the grid
                    // keeps at the bottom.
                    string name = row.Cells[0].Value == null ? "" : row.Cells[0].Value.ToString().Trim();
                    if (name.Length == 0)
                        continue;
                    names.Add(name);
                    // A named row with an empty or non-numeric cell throws here; the catch shows
                    // the message and keeps the dialog open.
                    dirs.Add(double.Parse(row.Cells[1].Value.ToString()));
                    periods.Add(double.Parse(row.Cells[2].Value.ToString()));
                    // Heights are entered in display units and stored in database units.
                    heights.Add(Unit.ToDbLength(row.Cells[3].Value.ToString()));
                    probs.Add(double.Parse(row.Cells[4].Value.ToString()));
                }
            }
            catch (Exception ex)
            {
                MessageUtil.BadData("Please check data.\r\n" + ex.Message);
                return;
            }
            // Reached only after every named row has parsed; the five lists stay the same length
            // and in row order.
            Lcg.LoadCaseNames = names;
            Lcg.WaveDirections = dirs;
            Lcg.WavePeriods = periods;
            Lcg.WaveHeights = heights;
            Lcg.WaveProbabilities = probs;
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
            this.dgv.AllowUserToAddRows = true;
            this.dgv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.Location = new System.Drawing.Point(8, 8);
            this.dgv.Name = "dgv";
            this.dgv.Size = new System.Drawing.Size(600, 300);
            this.dgv.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(452, 316);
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
            this.btnCancel.Location = new System.Drawing.Point(533, 316);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            // 
            // FrmReadLoadCaseOverrideProperties
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(616, 350);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmReadLoadCaseOverrideProperties";
            this.Text = "Load Case Wave Properties";
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
