/*
 * Opens two node-dof files, a mode shape file and a force history file, and shows the modal forces
 * in a table with one row per load step. The Result to Table button checks both paths, reads each
 * file through FileUtil.GetDataFromNodeDofFile with 4 and passes both lists, together with the
 * chosen combo index, to PHITxFORCES. That call returns a step-by-mode matrix, which is turned
 * into string rows led by a step number. The table title names the degree of freedom that was
 * used, and its second title names both files. Browse, Edit and To Table act on the path in their
 * own group.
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
    /// Builds modal force histories as the transposed mode shapes times the nodal forces. For each
    /// load step and mode it sums shape times force over all node-dof keys, or over the keys of one
    /// degree of freedom when one is chosen.
    /// </summary>
    public class FrmToolModeShapesXForces: FrmCapBase
    {
        /// <summary>
        /// These paths are static, so every instance shares them. They start at the project folder,
        /// and the shown code only reads them, so each opening of the form starts there.
        /// </summary>
        private static string f1 = ProjectUtil.GetFolderFullName();
        /// <summary>
        /// The force file path starts from the same project folder as the mode shape path.
        /// </summary>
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
        /// <summary>
        /// The item order matters, because PHITxFORCES reads the selected index as a degree of
        /// freedom, with 0 meaning all six.
        /// </summary>
        private ComboBox cmbDof;
        private Label label1;

        public FrmToolModeShapesXForces()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires each button to its handler. The combo is a DropDownList, so only the seven listed
        /// items can be chosen, and Load selects item 0.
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
            this.cmbDof = new ComboBox();
            this.label1 = new Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.btnBrowse1.Location = new System.Drawing.Point(0x5c, 0x47);
            this.btnBrowse1.Name = "btnBrowse1";
            this.btnBrowse1.Size = new System.Drawing.Size(0x9e, 0x17);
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
            this.btnApply.Location = new System.Drawing.Point(0x66, 0x120);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(0xf2, 0x17);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "&Result to Table";
            this.btnApply.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(0x1af, 0x120);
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
            this.btnTable1.Location = new System.Drawing.Point(0x1d7, 0x47);
            this.btnTable1.Name = "btnTable1";
            this.btnTable1.Size = new System.Drawing.Size(0x9d, 0x17);
            this.btnTable1.TabIndex = 4;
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
            this.groupBox2.Text = "Forces File (Results>Create Nodal Load in Text File>Wave Kinematics>for Multiple Load Steps)";
            this.btnTable2.Location = new System.Drawing.Point(0x1d7, 0x48);
            this.btnTable2.Name = "btnTable2";
            this.btnTable2.Size = new System.Drawing.Size(0x9d, 0x17);
            this.btnTable2.TabIndex = 5;
            this.btnTable2.Text = "&To Table";
            this.btnTable2.Click += new EventHandler(this.btnTable2_Click);
            this.btnEdit2.Location = new System.Drawing.Point(0x11c, 0x48);
            this.btnEdit2.Name = "btnEdit2";
            this.btnEdit2.Size = new System.Drawing.Size(0x9e, 0x17);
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
            this.btnBrowse2.Location = new System.Drawing.Point(0x5c, 0x48);
            this.btnBrowse2.Name = "btnBrowse2";
            this.btnBrowse2.Size = new System.Drawing.Size(0x9e, 0x17);
            this.btnBrowse2.TabIndex = 0;
            this.btnBrowse2.Text = "&Browse";
            this.btnBrowse2.Click += new EventHandler(this.btnBrowse2_Click);
            this.cmbDof.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDof.FormattingEnabled = true;
            this.cmbDof.Items.AddRange(new object[] { "All Six ", "X (1)", "Y (2)", "Z (3)", "Rx (4)", "Ry (5)", "R6 (6)" });
            this.cmbDof.Location = new System.Drawing.Point(0xc5, 0xf8);
            this.cmbDof.Name = "cmbDof";
            this.cmbDof.Size = new System.Drawing.Size(0x73, 0x15);
            this.cmbDof.TabIndex = 7;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 250);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Applicable Degree of Freedom";
            base.AcceptButton = this.btnApply;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            base.CancelButton = this.btnCancel;
            base.ClientSize = new System.Drawing.Size(750, 321);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.cmbDof);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnApply);
            base.Name = "FrmToolModeShapesXFroces";
            this.Text = "Modal Force Histories: Mode Shapes(T) x Forces";
            this.Load += new EventHandler(this.FrmToolModeShapesXForces_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // The dialog opens in a folder derived from the current text, and cancelling it leaves
            // the path unchanged.
            dialog.InitialDirectory = FileUtil.GetValidFolder(this.txtF1.Text);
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
            // The force path is checked only after the mode shape path passes, so at most one
            // message appears.
            string forceFileName = this.txtF2.Text;
            if (!this.doesFileExist(forceFileName))
            {
                return;
            }
            // Every early return after this point closes the status box first.
            FrmStatusBox statusBox = new FrmStatusBox("Mode Shapes x Forces");
            statusBox.NextMessage("Reading mode shape file " + fileName);
            SortedList modeShapes = FileUtil.GetDataFromNodeDofFile(fileName, 4);
            // An unreadable or empty file ends the action here with no further message.
            if ((modeShapes == null) || (modeShapes.Count == 0))
            {
                statusBox.Exit();
                return;
            }
            statusBox.NextMessage("Reading force file " + forceFileName);
            SortedList forceHistory = FileUtil.GetDataFromNodeDofFile(forceFileName, 4);
            if ((forceHistory == null) || (forceHistory.Count == 0))
            {
                statusBox.Exit();
                return;
            }
            // The mode count and step count come from the first row of each file, and the result
            // table is sized from them.
            int modeCount = ((double[]) modeShapes.GetByIndex(0)).Length;
            int stepCount = ((double[]) forceHistory.GetByIndex(0)).Length;
            statusBox.NextMessage("Matrix multiplicating ... ");
            // Index 0 means all six DOFs, and 1 to 6 select keys ending in "-1" to "-6", in the
            // same order as the combo items.
            int selectedIndex = this.cmbDof.SelectedIndex;
            // PHITxFORCES returns null only for empty lists, and those were turned away above, so
            // modalForces is filled here.
            double[,] modalForces = this.PHITxFORCES(modeShapes, forceHistory, selectedIndex);
            statusBox.Exit();
            // The table has one row per load step and one column per mode, plus column 0 holding
            // the step number counted from 1.
            string[,] data = new string[stepCount, modeCount + 1];
            string[] headers = new string[modeCount + 1];
            headers[0] = "//Step_No";
            for (int i = 0; i < stepCount; i++)
            {
                data[i, 0] = (i + 1).ToString();
            }
            // Headers count from 1, so column j shows mode j-1 of modalForces. For example, 2
            // modes and 3 steps give a 3 by 3 table headed "//Step_No", "Mode1" and "Mode2".
            for (int j = 1; j <= modeCount; j++)
            {
                int index = j - 1;
                headers[j] = "Mode" + j.ToString();
                for (int n = 0; n < stepCount; n++)
                {
                    data[n, j] = modalForces[n, index].ToString();
                }
            }
            string title = "//Modal Force History in column for each mode";
            // Indexes 1 to 6 add the matching DOF name, and any other index, 0 included, adds
            // "(all six DOFs)".
            if (selectedIndex == 1)
            {
                title = title + "(only X DOF)";
            }
            else if (selectedIndex == 2)
            {
                title = title + "(only Y DOF)";
            }
            else if (selectedIndex == 3)
            {
                title = title + "(only Z DOF)";
            }
            else if (selectedIndex == 4)
            {
                title = title + "(only Rx DOF)";
            }
            else if (selectedIndex == 5)
            {
                title = title + "(only Ry DOF)";
            }
            else if (selectedIndex == 6)
            {
                title = title + "(only Rz DOF)";
            }
            else
            {
                title = title + "(all six DOFs)";
            }
            // The second title records both source paths, so the table can be traced back to its
            // files.
            FrmViewTable table = new FrmViewTable(data, headers, title, "") {
                Title2 = "//Mode Shapes File:" + fileName + " //Force File:" + forceFileName
            };
            table.ShowTable(this);
        }

        /// <summary>
        /// Computes result[i, k] as the sum over keys of phi[k] * F[i], with i the load step and k
        /// the mode. For example, keys "1-1" with phi [1, 2] and F [10, 20] and "2-1" with phi
        /// [0.5, 0] and F [4, 4] give row 0 = [12, 20] and row 1 = [22, 40]. It returns null when
        /// either list is empty.
        /// </summary>
        private double[,] PHITxFORCES(SortedList modeShapes, SortedList forceHistory, int dof)
        {
            if ((modeShapes.Count == 0) || (forceHistory.Count == 0))
            {
                return null;
            }
            double[] forces = (double[]) forceHistory.GetByIndex(0);
            double[] shape = (double[]) modeShapes.GetByIndex(0);
            // The result is sized as steps by modes, taken from the first force row and the first
            // mode row.
            double[,] result = new double[forces.Length, shape.Length];
            for (int j = 0; j < forces.Length; j++)
            {
                for (int m = 0; m < shape.Length; m++)
                {
                    result[j, m] = 0.0;
                }
            }
            // The loop runs over force keys, so mode shape rows whose keys are not in the force
            // file never contribute.
            foreach (string key in forceHistory.GetKeyList())
            {
                // A dof of 0 keeps every key, and 1 to 6 keep only keys whose dof suffix matches,
                // so "12-1" counts for X but "12-11" does not. Any other value applies no filter.
                if (dof != 0)
                {
                    if (dof == 1)
                    {
                        if (!key.EndsWith("-1"))
                        {
                            continue;
                        }
                    }
                    else if (dof == 2)
                    {
                        if (!key.EndsWith("-2"))
                        {
                            continue;
                        }
                    }
                    else if (dof == 3)
                    {
                        if (!key.EndsWith("-3"))
                        {
                            continue;
                        }
                    }
                    else if (dof == 4)
                    {
                        if (!key.EndsWith("-4"))
                        {
                            continue;
                        }
                    }
                    else if (dof == 5)
                    {
                        if (!key.EndsWith("-5"))
                        {
                            continue;
                        }
                    }
                    else if ((dof == 6) && !key.EndsWith("-6"))
                    {
                        continue;
                    }
                }
                // Force keys with no matching mode-shape row add nothing to the sums.
                forces = (double[]) forceHistory[key];
                shape = (double[]) modeShapes[key];
                if ((forces != null) && (shape != null))
                {
                    // For each key, i runs over this force row's steps and k over this shape row's
                    // modes, and the products are added into result[i, k].
                    for (int i = 0; i < forces.Length; i++)
                    {
                        for (int k = 0; k < shape.Length; k++)
                        {
                            result[i, k] += shape[k] * forces[i];
                        }
                    }
                }
            }
            return result;
        }

        private void FrmToolModeShapesXForces_Load(object sender, EventArgs e)
        {
            // Defaults to all six DOFs, then restores both paths from the shared static folder.
            this.cmbDof.SelectedIndex = 0;
            this.txtF1.Text = f1;
            this.txtF2.Text = f2;
        }

        /// <summary>
        /// Also runs on Escape, since this button is the form's CancelButton.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Does the same for the force path as btnBrowse_Click does for the mode shape path.
        /// </summary>
        private void btnBrowse2_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = FileUtil.GetValidFolder(this.txtF2.Text);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.txtF2.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Opens whatever path is in the box at the time of the click, without checking that it
        /// exists.
        /// </summary>
        private void btnEdit1_Click(object sender, EventArgs e)
        {
            ProjectUtil.EditFile(this.txtF1.Text);
        }

        private void btnEdit2_Click(object sender, EventArgs e)
        {
            ProjectUtil.EditFile(this.txtF2.Text);
        }

        /// <summary>
        /// Shows the file in txtF1 as a table, and btnTable2_Click does the same for the force
        /// file.
        /// </summary>
        private void btnTable1_Click(object sender, EventArgs e)
        {
            FileUtil.ViewTableFile(this.txtF1.Text);
        }

        private void btnTable2_Click(object sender, EventArgs e)
        {
            FileUtil.ViewTableFile(this.txtF2.Text);
        }
    }
}
