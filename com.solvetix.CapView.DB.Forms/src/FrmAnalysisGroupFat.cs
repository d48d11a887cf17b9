/*
 * Lets the user edit a probability value for each load case, check or normalize their total, send
 * the values to a file or a table view, read them from a file, and write them back to the caller's
 * object. When the form loads, createLoadCases builds one label and text box row per entry of
 * AGroupFat. Apply, Cancel, Normalized and both exports first rebuild a new DfAnalysisGroupFat
 * from the text boxes with GetAnalysisGroupFatFromScreen, and any non-numeric box stops the
 * action. Only SaveAndExit writes to AGroupFat. The row arrays are null until the Load event runs,
 * so every handler depends on the form having loaded.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.UtilG;

using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Dialog for editing each load case's probability of occurrence. Row i of loadCaseChks and
    /// loadCaseTxts pairs with entry i of AGroupFat.LoadCasesData.
    /// </summary>
    public class FrmAnalysisGroupFat : Form
    {
        private Button btnDone;
        private System.ComponentModel.IContainer components;

        private Panel pnlLoadCases;
        private GroupBox grpLoadCases;

        private Button btnPercentage;
        private ToolTip toolTip1;
        /// <summary>
        /// The caller's object. Its entries build the rows, Cancel compares against it, and
        /// SaveAndExit overwrites it through Set.
        /// </summary>
        private DfAnalysisGroupFat AGroupFat;
        private Button btnExport;
        private Button btnImport;
        private Button btnCancel;
        private Label label1;
        private Button btnNormalized;
        private Label label2;
        private Button btnToTable;
        private SortedList RegWaveData;
        /// <summary>
        /// Each label's Text is a load-case key, and that key becomes the entry key when the screen
        /// is read back.
        /// </summary>
        Label[] loadCaseChks;
        /// <summary>
        /// Each box shows the first (X) component of the matching entry and is read back as that
        /// value.
        /// </summary>
        TextBox[] loadCaseTxts;

        /// <summary>
        /// agf is edited in place: it only receives the screen values when a save is accepted.
        /// </summary>
        public FrmAnalysisGroupFat(DfAnalysisGroupFat agf, SortedList regWaveData)
        {
            InitializeComponent();
            AGroupFat = agf;
            RegWaveData = regWaveData;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// btnCancel is also the form's CancelButton, so pressing Escape runs btnCancel_Click and
        /// its check for unsaved changes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnDone = new System.Windows.Forms.Button();
            this.pnlLoadCases = new System.Windows.Forms.Panel();
            this.grpLoadCases = new System.Windows.Forms.GroupBox();
            this.btnPercentage = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnNormalized = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnToTable = new System.Windows.Forms.Button();
            this.pnlLoadCases.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDone.Location = new System.Drawing.Point(8, 468);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(162, 23);
            this.btnDone.TabIndex = 2;
            this.btnDone.Text = "Apply";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // pnlLoadCases
            // 
            this.pnlLoadCases.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLoadCases.AutoScroll = true;
            this.pnlLoadCases.Controls.Add(this.grpLoadCases);
            this.pnlLoadCases.Location = new System.Drawing.Point(8, 57);
            this.pnlLoadCases.Name = "pnlLoadCases";
            this.pnlLoadCases.Size = new System.Drawing.Size(349, 366);
            this.pnlLoadCases.TabIndex = 18;
            // 
            // grpLoadCases
            // 
            this.grpLoadCases.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpLoadCases.Location = new System.Drawing.Point(0, 3);
            this.grpLoadCases.Name = "grpLoadCases";
            this.grpLoadCases.Size = new System.Drawing.Size(346, 293);
            this.grpLoadCases.TabIndex = 12;
            this.grpLoadCases.TabStop = false;
            // 
            // btnPercentage
            // 
            this.btnPercentage.Location = new System.Drawing.Point(184, 29);
            this.btnPercentage.Name = "btnPercentage";
            this.btnPercentage.Size = new System.Drawing.Size(78, 23);
            this.btnPercentage.TabIndex = 19;
            this.btnPercentage.Text = "Total";
            this.toolTip1.SetToolTip(this.btnPercentage, "Sum up to 100%?");
            this.btnPercentage.UseVisualStyleBackColor = true;
            this.btnPercentage.Click += new System.EventHandler(this.btnPercentage_Click);
            // 
            // btnNormalized
            // 
            this.btnNormalized.Location = new System.Drawing.Point(271, 29);
            this.btnNormalized.Name = "btnNormalized";
            this.btnNormalized.Size = new System.Drawing.Size(76, 23);
            this.btnNormalized.TabIndex = 25;
            this.btnNormalized.Text = "Normalized";
            this.toolTip1.SetToolTip(this.btnNormalized, "Sum up to 100%?");
            this.btnNormalized.UseVisualStyleBackColor = true;
            this.btnNormalized.Click += new System.EventHandler(this.btnNormalized_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExport.Location = new System.Drawing.Point(133, 441);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(99, 22);
            this.btnExport.TabIndex = 21;
            this.btnExport.Text = "Export to File";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImport.Location = new System.Drawing.Point(249, 441);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(98, 22);
            this.btnImport.TabIndex = 22;
            this.btnImport.Text = "Import from File";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(192, 468);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(168, 23);
            this.btnCancel.TabIndex = 23;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "Load Case Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(197, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(131, 13);
            this.label2.TabIndex = 26;
            this.label2.Text = "Probability of Occurrences";
            // 
            // btnToTable
            // 
            this.btnToTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnToTable.Location = new System.Drawing.Point(20, 441);
            this.btnToTable.Name = "btnToTable";
            this.btnToTable.Size = new System.Drawing.Size(99, 22);
            this.btnToTable.TabIndex = 27;
            this.btnToTable.Text = "Export to Table";
            this.btnToTable.Click += new System.EventHandler(this.btnToTable_Click);
            // 
            // FrmAnalysisGroupFat
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(365, 504);
            this.Controls.Add(this.btnToTable);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnNormalized);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnPercentage);
            this.Controls.Add(this.pnlLoadCases);
            this.Controls.Add(this.btnDone);
            this.Name = "FrmAnalysisGroupFat";
            this.Text = "Fatigue Participation of Load Cases";
            this.Load += new System.EventHandler(this.FrmMacroStatLoad_Load);
            this.pnlLoadCases.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void btnDone_Click(object sender, System.EventArgs e)
        {
            // Reading the screen comes first, so a bad number shows its message and stops before
            // any total check or save prompt.
            DfAnalysisGroupFat aGroupFat = GetAnalysisGroupFatFromScreen();
            if (aGroupFat == null)
            {
                return;
            }
            // The form closes only when the data was saved. A declined prompt leaves the user's
            // edits on screen.
            if (SaveAndExit(aGroupFat))
            {
                Close();
            }
        }

        /// <summary>
        /// Sums from 0.99 to 1.01 inclusive save without asking. Any other sum saves only after the
        /// user confirms. Returns false when the user declines, so the dialog stays open.
        /// </summary>
        private bool SaveAndExit(DfAnalysisGroupFat aGroupFat)
        {
            // For example, 0.995 saves without a prompt and 0.98 asks first. Only the X components
            // are added up.
            double sum = TotalProbability(aGroupFat);
            if (sum > 1.01 || sum < 0.99)
            {
                if (!MessageUtil.Confirmation("Total probability, " + sum.ToString() + ", does not equal to 1.0" +
                    " Do you really want to save the data and exit this window?").Equals(DialogResult.Yes))
                {
                    return false;
                }
            }
            // Writes the screen values into the object given to the constructor.
            AGroupFat.Set(aGroupFat);
            return true;
        }

        /// <summary>
        /// The rows are built here and not in the constructor, so the arrays stay null until the
        /// form is first shown.
        /// </summary>
        private void FrmMacroStatLoad_Load(object sender, System.EventArgs e)
        {
            createLoadCases();
        }

        /// <summary>
        /// Reads the text boxes directly. double.Parse uses the current culture and throws on empty
        /// or non-numeric text.
        /// </summary>
        private double TotalProbability()
        {
            double sum = 0;
            // loadCaseChks and loadCaseTxts are allocated together, so they always have the same
            // length.
            for (int i = 0; i < loadCaseChks.Length; i++)
            {
                sum += double.Parse(loadCaseTxts[i].Text);
            }
            return sum;
        }

        /// <summary>
        /// Rebuilds the data from the screen, keyed by each row's label text. The second Double2D
        /// component is always 0, so any stored second value is not kept.
        /// </summary>
        private DfAnalysisGroupFat GetAnalysisGroupFatFromScreen()
        {
            // A new object is filled, so AGroupFat is untouched if a box fails to parse.
            DfAnalysisGroupFat aGroupFat = new DfAnalysisGroupFat();
            // Clearing the list first means it holds only the screen rows, whatever the
            // constructor puts in it.
            aGroupFat.LoadCasesData.Clear();
            for (int i = 0; i < loadCaseChks.Length; i++)
            {
                double value;
                // TryParse uses the current culture. The first box that fails discards every row
                // already read.
                if (!double.TryParse(loadCaseTxts[i].Text, out value))
                {
                    MessageBox.Show("The probability of " + loadCaseChks[i].Text + " is not a number.");
                    return null;
                }
                Double2D data = new Double2D(value, 0);
                aGroupFat.LoadCasesData.Add(loadCaseChks[i].Text, data);
            }
            return aGroupFat;
        }

        /// <summary>
        /// Adds up the X component of every entry. An empty list gives 0.
        /// </summary>
        double TotalProbability(DfAnalysisGroupFat aGroupFat)
        {
            double sum = 0;
            foreach (Double2D d in aGroupFat.LoadCasesData.GetValueList())
            {
                sum += d.X;
            }
            return sum;
        }

        /// <summary>
        /// Builds one label and text box row per load case. An empty case list leaves zero-length
        /// arrays, so the other loops run zero times instead of failing on null.
        /// </summary>
        private void createLoadCases()
        {
            int loadCases;
            // Only this count sets how many rows are built.
            loadCases = AGroupFat.LoadCasesData.Count;
            this.grpLoadCases.Controls.Clear();
            if (loadCases <= 0)
            {
                loadCaseChks = new Label[0];
                loadCaseTxts = new TextBox[0];
                return;
            }
            loadCaseChks = new Label[loadCases];
            loadCaseTxts = new TextBox[loadCases];

            // Labels are 200 px wide at x = 5 and text boxes are 150 px wide at x = 220, so each
            // row has a 15 px gap.
            Size boxSize = new Size(200, 16);
            Size txtSize = new Size(150, 16);
            // Rows start at y = 16 and are 25 px apart.
            int y = 16; int x = 5;
            int xVal = 220;
            for (int i = 0; i < loadCases; i++)
            {
                loadCaseChks[i] = new Label();
                loadCaseTxts[i] = new TextBox();
                loadCaseChks[i].Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
                         | System.Windows.Forms.AnchorStyles.Left)));
                loadCaseTxts[i].Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
                         | System.Windows.Forms.AnchorStyles.Left)));
                loadCaseChks[i].Location = new Point(x, y);
                loadCaseTxts[i].Location = new Point(xVal, y);
                loadCaseChks[i].Size = boxSize;
                loadCaseTxts[i].Size = txtSize;
                y += 25;

                // Tab order follows the row index.
                loadCaseChks[i].Name = "checkBox" + i;
                loadCaseChks[i].TabIndex = i;
                // Rows follow LoadCasesData's index order, so row i shows key i and value i.
                loadCaseChks[i].Text = (string)AGroupFat.LoadCasesData.GetKey(i);
                Double2D d = (Double2D)AGroupFat.LoadCasesData.GetByIndex(i);
                // ToString uses the current culture, the same culture that TryParse and Parse use
                // to read the value back.
                loadCaseTxts[i].Text = d.X.ToString();
                loadCaseTxts[i].TextAlign = HorizontalAlignment.Center;
                this.grpLoadCases.Controls.Add(loadCaseChks[i]);
                this.grpLoadCases.Controls.Add(loadCaseTxts[i]);
            }
            // A 10 px bottom margin is added. For example, 12 cases give 16 + 12*25 + 10 = 326, so
            // the group grows from 293 to 326 and the panel scrolls. The group is never shrunk.
            y += 10;
            if (grpLoadCases.Size.Height < y)
            {
                grpLoadCases.Size = new Size(grpLoadCases.Size.Width, y);
            }
        }

        private void btnPercentage_Click(object sender, System.EventArgs e)
        {
            // Unlike Apply, this reads the boxes with double.Parse, so non-numeric text throws
            // here instead of showing a message.
            double sum = TotalProbability();
            // This check passes only strictly between 0.99 and 1.01.
            if (sum < 1.01 && sum > 0.99)
            {
                MessageBox.Show("Good! The total probability of participation, " + sum.ToString() + ", is about 1.");
            }
            else
            {
                MessageBox.Show("The total probability of participation, " + sum.ToString() + "%, needs to be 1.");
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // A null result means a box failed to parse, the message has already been shown, and
            // nothing is written.
            ArrayList data = GetData();
            if (data == null)
            {
                return;
            }
            ProjectUtil.WriteDataToFile(data);
        }

        /// <summary>
        /// Produces one {name, value} pair per load case, in LoadCasesData key order. Export and
        /// the table view both use this.
        /// </summary>
        private ArrayList GetData()
        {
            ArrayList output = new ArrayList();
            // The data comes from the screen as it is now, unsaved edits included, not from
            // AGroupFat.
            DfAnalysisGroupFat aGroupFat = this.GetAnalysisGroupFatFromScreen();
            if (aGroupFat == null)
            {
                return null;
            }
            foreach (string s in aGroupFat.LoadCasesData.GetKeyList())
            {
                string[] ss = new string[2];
                ss[0] = s;
                Double2D d = (Double2D)aGroupFat.LoadCasesData[s];
                ss[1] = d.X.ToString();
                output.Add(ss);
            }
            return output;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // A null list leaves the rows unchanged.
            ArrayList list = ProjectUtil.ReadDataFromImportFile(2);
            if (list == null)
            {
                return;
            }
            // Each entry is read as a two-string array: ss[0] is the load-case name and ss[1] is
            // the value text.
            foreach (string[] ss in list)
            {
                for (int i = 0; i < loadCaseChks.Length; i++)
                {
                    // Matching is by prefix: each imported value goes to the first row whose name
                    // starts with the imported name. Names with no match are ignored. Values are
                    // not checked until they are parsed.
                    if (this.loadCaseChks[i].Text.StartsWith(ss[0]))
                    {
                        // The imported text goes into the box as it is. Nothing is saved until
                        // Apply or Cancel runs.
                        loadCaseTxts[i].Text = ss[1];
                        break;
                    }
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // A bad number keeps the dialog open even on Cancel, because the screen must be read
            // to detect changes.
            DfAnalysisGroupFat aGroupFat = GetAnalysisGroupFatFromScreen();
            if (aGroupFat == null)
            {
                return;
            }
            // Unchanged data closes at once. Changed data is saved only if the user agrees, and
            // then goes through the same total check and save prompt as Apply.
            if (!aGroupFat.EqualD(AGroupFat))
            {
                // If the user answers anything but Yes, the || stops there and the form closes
                // without saving. If the user answers Yes, the form closes only when SaveAndExit
                // returns true.
                if (!MessageUtil.SaveChangesBeforeExist().Equals(DialogResult.Yes) || SaveAndExit(aGroupFat))
                {
                    Close();
                }
            }
            else
            {
                Close();
            }
        }

        private void btnNormalized_Click(object sender, EventArgs e)
        {
            // Every box must parse before the prompt, so the later double.Parse calls get text
            // that has already been checked.
            DfAnalysisGroupFat aGroupFat = GetAnalysisGroupFatFromScreen();
            if (aGroupFat == null)
            {
                return;
            }
            // The sum is taken once from the rebuilt data and used as the divisor for every row.
            double sum = TotalProbability(aGroupFat);
            if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Total probability is " + sum.ToString() + ". Do you really want to normalize it to 1.0?")))
            {
                return;
            }
            // This is checked after the confirmation, so an empty list still asks first.
            int len = loadCaseTxts.Length;
            if (len == 0)
            {
                return;
            }
            // With a zero total, every row gets an equal share. For example, 4 cases give 0.25
            // each.
            if (sum == 0)
            {
                for (int i = 0; i < len; i++)
                {
                    loadCaseTxts[i].Text = ObjectUtil.ToDisplayString(1.0 / this.loadCaseTxts.Length);
                }
            }
            else
            {
                // Each value is divided by the sum taken before the loop. For example, 2, 3 and 5
                // become 0.2, 0.3 and 0.5.
                for (int i = 0; i < len; i++)
                {
                    // Only the text boxes change. The normalized values reach AGroupFat only
                    // through a later Apply or Cancel save.
                    loadCaseTxts[i].Text = ObjectUtil.ToDisplayString(double.Parse(this.loadCaseTxts[i].Text) / sum);
                }
            }
        }

        private void btnToTable_Click(object sender, EventArgs e)
        {
            // The same name and value pairs as the file export, so a bad number also stops the
            // table view.
            ArrayList values = GetData();
            if (values == null)
            {
                return;
            }
            string title = "Annual Probability of Occurrences ";
            string[] titles = { "Load Case Name", "Probability" };
            // Opens a separate table view of the pairs. This dialog and AGroupFat are not changed.
            FrmViewTable ft = new FrmViewTable(values, titles, title);
            ft.ToTable();
        }

    }
}
