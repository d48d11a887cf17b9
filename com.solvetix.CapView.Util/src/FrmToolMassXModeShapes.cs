/*
 * Builds pushover loads from two text files chosen in a WinForms dialog: a mode-shape file and a
 * mass file. FileUtil.GetDataFromNodeDofFile reads each file into a SortedList keyed by node-dof
 * strings, with double-array rows. The apply button checks that both paths exist and reads the
 * files in turn behind a status box. MASSxPHI then combines them, and the result becomes a string
 * grid with Node, Dof and one column per mode, shown in FrmViewTable. Browse buttons fill each
 * text box from a file dialog, while the Edit and To Table buttons pass the raw text box contents
 * to helpers.
 */
namespace com.solvetix.CapView.Util
{
    using com.solvetix.UtilG;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Builds modal pushover loads. Each mode-shape row is scaled by the nodal mass with the same
    /// node-dof key, and the results are shown as one table row per key with one column per mode.
    /// </summary>
    public class FrmToolMassXModeShapes: FrmCapBase
    {
        /// <summary>
        /// These paths are static, so every instance shares them. They start at the project folder,
        /// and the shown code only reads them, so each opening of the form starts there.
        /// </summary>
        private static string f1 = ProjectUtil.GetFolderFullName();
        private static string f2 = f1;
        private Button btnBrowse1;
        private Button btnApply;
        private Button btnCancel;
        private TextBox txtF1;
        private ToolTip toolTip1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private TextBox txtF2;
        private Button btnBrowse2;
        private IContainer components;
        private Button btnEdit1;
        private Button btnEdit2;
        private Button btnTable1;
        private Button btnTable2;

        public FrmToolMassXModeShapes()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the ToolTip, because the ToolTip was created
            // with that container.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires their events. The Load handler attached at the
        /// end overwrites the "c:\" defaults set here. Because btnApply is the AcceptButton,
        /// pressing Enter runs btnOK_Click, and Escape triggers btnCancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.btnBrowse1 = new Button();
            this.txtF1 = new TextBox();
            this.btnApply = new Button();
            this.btnCancel = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.groupBox1 = new GroupBox();
            this.btnTable1 = new Button();
            this.btnEdit1 = new Button();
            this.groupBox2 = new GroupBox();
            this.btnTable2 = new Button();
            this.btnEdit2 = new Button();
            this.txtF2 = new TextBox();
            this.btnBrowse2 = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.btnBrowse1.Location = new System.Drawing.Point(0x4b, 0x48);
            this.btnBrowse1.Name = "btnBrowse1";
            this.btnBrowse1.Size = new System.Drawing.Size(0x9d, 0x17);
            this.btnBrowse1.TabIndex = 0;
            this.btnBrowse1.Text = "&Browse";
            this.btnBrowse1.Click += new EventHandler(this.btnBrowse_Click);
            this.txtF1.Anchor = AnchorStyles.Top | (AnchorStyles.Bottom | (AnchorStyles.Left | AnchorStyles.Right));
            this.txtF1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtF1.Location = new System.Drawing.Point(15, 0x25);
            this.txtF1.Name = "txtF1";
            this.txtF1.Size = new System.Drawing.Size(0x2b7, 0x16);
            this.txtF1.TabIndex = 2;
            this.txtF1.Text = "c:\\";
            this.btnApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnApply.Location = new System.Drawing.Point(0x55, 0xf7);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(0xf2, 0x17);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "&Result to Table";
            this.btnApply.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(0x1c4, 0xf7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(0xd7, 0x17);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Done";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.groupBox1.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
            this.groupBox1.Controls.Add(this.btnTable1);
            this.groupBox1.Controls.Add(this.btnEdit1);
            this.groupBox1.Controls.Add(this.txtF1);
            this.groupBox1.Controls.Add(this.btnBrowse1);
            this.groupBox1.Location = new System.Drawing.Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(0x2d2, 0x69);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Mode Shape File (Results>Response Spectrum Analysis>Mode Shapes to Text File)";
            this.btnTable1.Location = new System.Drawing.Point(0x1ef, 70);
            this.btnTable1.Name = "btnTable1";
            this.btnTable1.Size = new System.Drawing.Size(0x9d, 0x18);
            this.btnTable1.TabIndex = 5;
            this.btnTable1.Text = "&To Table";
            this.btnTable1.Click += new EventHandler(this.btnTable1_Click);
            this.btnEdit1.Location = new System.Drawing.Point(0x11c, 0x47);
            this.btnEdit1.Name = "btnEdit1";
            this.btnEdit1.Size = new System.Drawing.Size(0x9e, 0x17);
            this.btnEdit1.TabIndex = 3;
            this.btnEdit1.Text = "&Edit";
            this.btnEdit1.Click += new EventHandler(this.btnEdit1_Click);
            this.groupBox2.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
            this.groupBox2.Controls.Add(this.btnTable2);
            this.groupBox2.Controls.Add(this.btnEdit2);
            this.groupBox2.Controls.Add(this.txtF2);
            this.groupBox2.Controls.Add(this.btnBrowse2);
            this.groupBox2.Location = new System.Drawing.Point(10, 120);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(0x2d2, 0x6f);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Mass File (Results>Summary Report>Mass>SeaStar(DYN2))";
            this.btnTable2.Location = new System.Drawing.Point(0x1ef, 70);
            this.btnTable2.Name = "btnTable2";
            this.btnTable2.Size = new System.Drawing.Size(0x9d, 0x18);
            this.btnTable2.TabIndex = 6;
            this.btnTable2.Text = "&To Table";
            this.btnTable2.Click += new EventHandler(this.btnTable2_Click);
            this.btnEdit2.Location = new System.Drawing.Point(0x11c, 70);
            this.btnEdit2.Name = "btnEdit2";
            this.btnEdit2.Size = new System.Drawing.Size(0x9e, 0x18);
            this.btnEdit2.TabIndex = 4;
            this.btnEdit2.Text = "&Edit";
            this.btnEdit2.Click += new EventHandler(this.btnEdit2_Click);
            this.txtF2.Anchor = AnchorStyles.Top | (AnchorStyles.Bottom | (AnchorStyles.Left | AnchorStyles.Right));
            this.txtF2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtF2.Location = new System.Drawing.Point(15, 0x25);
            this.txtF2.Name = "txtF2";
            this.txtF2.Size = new System.Drawing.Size(0x2b7, 0x16);
            this.txtF2.TabIndex = 2;
            this.txtF2.Text = "c:\\";
            this.btnBrowse2.Location = new System.Drawing.Point(0x4b, 70);
            this.btnBrowse2.Name = "btnBrowse2";
            this.btnBrowse2.Size = new System.Drawing.Size(0x9d, 0x18);
            this.btnBrowse2.TabIndex = 0;
            this.btnBrowse2.Text = "&Browse";
            this.btnBrowse2.Click += new EventHandler(this.btnBrowse2_Click);
            base.AcceptButton = this.btnApply;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            base.CancelButton = this.btnCancel;
            base.ClientSize = new System.Drawing.Size(0x2eb, 280);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnApply);
            base.Name = "FrmToolMassXModeShapes";
            this.Text = "Mass x Mode Shapes (for Modal Pushover Loads)";
            this.Load += new EventHandler(this.FrmToolMassXModeShapes_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Wired only to the first Browse button, so it reads and writes txtF1. btnBrowse2_Click
        /// does the same for txtF2.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // The dialog opens in the folder that FileUtil.GetValidFolder returns for the current
            // text, so the next browse starts where the last path pointed.
            dialog.InitialDirectory = FileUtil.GetValidFolder(this.txtF1.Text);
            // Cancelling the dialog leaves the text box unchanged.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.txtF1.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Returns false for null, empty or whitespace-only text and for paths that do not exist,
        /// after telling the user which path failed.
        /// </summary>
        private bool doesFileExist(string fileName)
        {
            // The null test comes first, and || short-circuits, so Trim never sees null and
            // File.Exists only sees non-blank text.
            if ((fileName == null) || ((fileName.Trim().Length == 0) || !File.Exists(fileName)))
            {
                MessageBox.Show("File " + fileName + " does not exist.", "Input Error");
                return false;
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string fileName = this.txtF1.Text;
            if (!this.doesFileExist(fileName))
            {
                return;
            }
            // Both paths are checked before any reading, so a missing mass file stops the action
            // before the status box appears.
            string massFileName = this.txtF2.Text;
            if (!this.doesFileExist(massFileName))
            {
                return;
            }
            FrmStatusBox statusBox = new FrmStatusBox("Mode Shapes(T) x Mass x Mode Shapes");
            statusBox.NextMessage("Reading mode shape file " + fileName);
            // Both files are read with the same reader and the same argument, so both must use the
            // node-dof layout.
            SortedList modeShapes = FileUtil.GetDataFromNodeDofFile(fileName, 4);
            // An empty or null result closes the status box and returns with no further message
            // from this method.
            if ((modeShapes == null) || (modeShapes.Count == 0))
            {
                statusBox.Exit();
                return;
            }
            statusBox.NextMessage("Reading mass file " + massFileName);
            SortedList massVector = FileUtil.GetDataFromNodeDofFile(massFileName, 4);
            if ((massVector == null) || (massVector.Count == 0))
            {
                statusBox.Exit();
                return;
            }
            statusBox.NextMessage("Matrix multiplicating ... ");
            SortedList scaledShapes = this.MASSxPHI(modeShapes, massVector);
            // The status box is closed before the table is built, so it also closes when MASSxPHI
            // returns an empty list.
            statusBox.Exit();
            int count = scaledShapes.Count;
            // Zero here means the two files shared no node-dof key with non-null rows, and no
            // table is shown.
            if (count == 0)
            {
                return;
            }
            // The column count comes from the first row in key order, and every row is written
            // with that many mode columns.
            double[] row = (double[]) scaledShapes.GetByIndex(0);
            int length = (row == null) ? 0 : row.Length;
            string[,] data = new string[count, 2 + length];
            int rowIndex = 0;
            foreach (string key in scaledShapes.GetKeyList())
            {
                row = (double[]) scaledShapes[key];
                // Keys have the form node-dof and are split at the first dash, so "12-3" gives
                // node "12" and dof "3".
                int index = key.IndexOf("-");
                data[rowIndex, 0] = key.Substring(0, index);
                data[rowIndex, 1] = key.Substring(index + 1);
                for (int i = 0; i < length; i++)
                {
                    // Values are turned into text with the current culture's default number
                    // format.
                    data[rowIndex, i + 2] = row[i].ToString();
                }
                rowIndex++;
            }
            string[] headers = new string[2 + length];
            string title = "//Modal Mass x Mode Shapes";
            headers[0] = "Node";
            headers[1] = "Dof";
            for (int j = 0; j < length; j++)
            {
                // Mode columns are numbered from zero as MS_0, MS_1 and so on.
                headers[j + 2] = "MS_" + j.ToString();
            }
            // Title2 records both source paths next to the table.
            FrmViewTable table = new FrmViewTable(data, headers, title, "") {
                Title2 = "//Mode Shapes File:" + fileName + " //Mass File:" + massFileName
            };
            table.ShowTable(this);
        }

        /// <summary>
        /// Only keys present in both lists with non-null rows produce output, and only the first
        /// value of each mass row is used. For example, mode row [0.5, -0.2] with mass row [10]
        /// gives [5, -2]. It returns an empty list when either input, or its first row, is empty.
        /// </summary>
        private SortedList MASSxPHI(SortedList modeShapes, SortedList massVector)
        {
            double[] scaled;
            SortedList result = new SortedList();
            if ((modeShapes.Count == 0) || (massVector.Count == 0))
            {
                return result;
            }
            // Only the first row of each list is checked for length. The first mode row's length
            // then sets the size of every output row.
            double[] shape = (double[]) modeShapes.GetByIndex(0);
            double[] mass = (double[]) massVector.GetByIndex(0);
            int length = (shape == null) ? 0 : shape.Length;
            int massLength = (mass == null) ? 0 : mass.Length;
            if ((length == 0) || (massLength == 0))
            {
                return result;
            }
            // Because this walks the mass keys, a node-dof that has a mode shape but no mass gets
            // no output row.
            foreach (string key in massVector.GetKeyList())
            {
                // Indexing a SortedList with a missing key gives null, which the test below uses
                // to skip keys that lack a mode shape.
                mass = (double[]) massVector[key];
                shape = (double[]) modeShapes[key];
                if ((mass != null) && (shape != null))
                {
                    // The row is sized by the first mode row, but the loop runs over this key's
                    // own row. A shorter mode row leaves zeros in the remaining slots.
                    scaled = new double[length];
                    for (int i = 0; i < shape.Length; i++)
                    {
                        scaled[i] = shape[i] * mass[0];
                    }
                    // Keys come from a SortedList, so they are unique and Add cannot meet a
                    // duplicate.
                    result.Add(key, scaled);
                }
            }
            return result;
        }

        private void FrmToolMassXModeShapes_Load(object sender, EventArgs e)
        {
            // Replaces the designer's default path with the shared static folder.
            this.txtF1.Text = f1;
            // f2 starts as a copy of f1, so both boxes open on the same folder.
            this.txtF2.Text = f2;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the form. The button's DialogResult is also Cancel.
            base.Close();
        }

        private void btnBrowse2_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = FileUtil.GetValidFolder(this.txtF2.Text);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.txtF2.Text = dialog.FileName;
            }
        }

        private void btnEdit1_Click(object sender, EventArgs e)
        {
            // The text is passed without an existence check, unlike the apply path.
            ProjectUtil.EditFile(this.txtF1.Text);
        }

        private void btnEdit2_Click(object sender, EventArgs e)
        {
            ProjectUtil.EditFile(this.txtF2.Text);
        }

        private void btnTable1_Click(object sender, EventArgs e)
        {
            // Like the Edit buttons, this passes the unchecked text from the first box.
            FileUtil.ViewTableFile(this.txtF1.Text);
        }

        private void btnTable2_Click(object sender, EventArgs e)
        {
            FileUtil.ViewTableFile(this.txtF2.Text);
        }
    }
}
