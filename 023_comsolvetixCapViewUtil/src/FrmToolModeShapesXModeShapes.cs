namespace com.solvetix.CapView.Util
{
    using com.solvetix.UtilG;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Multiplies the transposed mode shapes of one file by the mode shapes of another: for each
    /// pair of modes the sum over the node-dof keys both files hold of shape times shape. Shown
    /// as one table row per mode of the first file and one column per mode of the second.
    /// </summary>
    public class FrmToolModeShapesXModeShapes : FrmCapBase
    {
        /// <summary>
        /// Shared by every instance; each opening of the form starts at the project folder.
        /// </summary>
        private static string f1 = ProjectUtil.GetFolderFullName();
        private static string f2 = f1;
        private IContainer components;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private TextBox txtF1;
        private TextBox txtF2;
        private Button btnBrowse1;
        private Button btnBrowse2;
        private Button btnEdit1;
        private Button btnEdit2;
        private Button btnTable1;
        private Button btnTable2;
        private Button btnApply;
        private Button btnCancel;

        public FrmToolModeShapesXModeShapes()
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

        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.txtF1 = new TextBox();
            this.txtF2 = new TextBox();
            this.btnBrowse1 = new Button();
            this.btnBrowse2 = new Button();
            this.btnEdit1 = new Button();
            this.btnEdit2 = new Button();
            this.btnTable1 = new Button();
            this.btnTable2 = new Button();
            this.btnApply = new Button();
            this.btnCancel = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.SetFileGroup(this.groupBox1, "groupBox1", 10, "First Mode Shape File (Results>Response Spectrum Analysis>Mode Shapes to Text File)",
                this.txtF1, this.btnBrowse1, this.btnEdit1, this.btnTable1);
            this.SetFileGroup(this.groupBox2, "groupBox2", 120, "Second Mode Shape File (Results>Response Spectrum Analysis>Mode Shapes to Text File)",
                this.txtF2, this.btnBrowse2, this.btnEdit2, this.btnTable2);
            this.btnBrowse1.Click += new EventHandler(this.btnBrowse1_Click);
            this.btnBrowse2.Click += new EventHandler(this.btnBrowse2_Click);
            this.btnEdit1.Click += new EventHandler(this.btnEdit1_Click);
            this.btnEdit2.Click += new EventHandler(this.btnEdit2_Click);
            this.btnTable1.Click += new EventHandler(this.btnTable1_Click);
            this.btnTable2.Click += new EventHandler(this.btnTable2_Click);
            this.btnApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnApply.Location = new System.Drawing.Point(85, 247);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(242, 23);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "&Result to Table";
            this.btnApply.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(452, 247);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(215, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Done";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            base.AcceptButton = this.btnApply;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            base.CancelButton = this.btnCancel;
            base.ClientSize = new System.Drawing.Size(747, 280);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnApply);
            base.Name = "FrmToolModeShapesXModeShapes";
            this.Text = "Mode Shapes(T) x Mode Shapes";
            this.Load += new EventHandler(this.FrmToolModeShapesXModeShapes_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Lays out the box of one file: its path with Browse, Edit and To Table under it.
        /// </summary>
        private void SetFileGroup(GroupBox box, string name, int y, string text, TextBox txt, Button browse, Button edit, Button table)
        {
            box.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            box.Controls.Add(table);
            box.Controls.Add(edit);
            box.Controls.Add(txt);
            box.Controls.Add(browse);
            box.Location = new System.Drawing.Point(10, y);
            box.Name = name;
            box.Size = new System.Drawing.Size(722, 105);
            box.TabStop = false;
            box.Text = text;
            txt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txt.Location = new System.Drawing.Point(15, 37);
            txt.Size = new System.Drawing.Size(695, 22);
            txt.TabIndex = 2;
            txt.Text = "c:\\";
            browse.Location = new System.Drawing.Point(75, 71);
            browse.Size = new System.Drawing.Size(157, 23);
            browse.TabIndex = 0;
            browse.Text = "&Browse";
            edit.Location = new System.Drawing.Point(284, 71);
            edit.Size = new System.Drawing.Size(158, 23);
            edit.TabIndex = 3;
            edit.Text = "&Edit";
            table.Location = new System.Drawing.Point(495, 70);
            table.Size = new System.Drawing.Size(157, 24);
            table.TabIndex = 5;
            table.Text = "&To Table";
        }

        private static void Browse(TextBox txt)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = FileUtil.GetValidFolder(txt.Text);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txt.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Returns false for blank text and paths that do not exist, after telling the user which.
        /// </summary>
        private bool doesFileExist(string f)
        {
            if ((f == null) || ((f.Trim().Length == 0) || !File.Exists(f)))
            {
                MessageBox.Show("File " + f + " does not exist.", "Input Error");
                return false;
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string fileName1 = this.txtF1.Text;
            string fileName2 = this.txtF2.Text;
            if (!this.doesFileExist(fileName1) || !this.doesFileExist(fileName2))
            {
                return;
            }
            FrmStatusBox box1 = new FrmStatusBox("Mode Shapes(T) x Mode Shapes");
            box1.NextMessage("Reading mode shape file " + fileName1);
            SortedList modeShapes1 = FileUtil.GetDataFromNodeDofFile(fileName1, 4);
            if ((modeShapes1 == null) || (modeShapes1.Count == 0))
            {
                box1.Exit();
                return;
            }
            box1.NextMessage("Reading mode shape file " + fileName2);
            SortedList modeShapes2 = FileUtil.GetDataFromNodeDofFile(fileName2, 4);
            if ((modeShapes2 == null) || (modeShapes2.Count == 0))
            {
                box1.Exit();
                return;
            }
            box1.NextMessage("Matrix multiplicating ... ");
            double[,] product = PHITxPHI(modeShapes1, modeShapes2);
            box1.Exit();
            int rows = product.GetLength(0), cols = product.GetLength(1);
            string[,] data = new string[rows, cols + 1];
            string[] headers = new string[cols + 1];
            headers[0] = "//Mode";
            for (int i = 0; i < rows; i++)
            {
                data[i, 0] = (i + 1).ToString();
                for (int j = 0; j < cols; j++)
                {
                    data[i, j + 1] = product[i, j].ToString();
                }
            }
            for (int j = 0; j < cols; j++)
            {
                headers[j + 1] = "Mode" + (j + 1).ToString();
            }
            FrmViewTable table1 = new FrmViewTable(data, headers, "//Mode Shapes(T) x Mode Shapes: a row for each mode of the first file", "")
            {
                Title2 = "//Mode Shapes File 1:" + fileName1 + " //Mode Shapes File 2:" + fileName2
            };
            table1.ShowTable(this);
        }

        /// <summary>
        /// result[i, j] is the sum over the keys both lists hold of phi1[i] * phi2[j]; the mode
        /// counts come from the first row of each list. For example, keys "1-1" with [1, 2] and
        /// [3] and "2-1" with [0.5, 0] and [4] give [[5], [6]].
        /// </summary>
        public static double[,] PHITxPHI(SortedList modeShapes1, SortedList modeShapes2)
        {
            int n1 = ((double[])modeShapes1.GetByIndex(0)).Length;
            int n2 = ((double[])modeShapes2.GetByIndex(0)).Length;
            double[,] product = new double[n1, n2];
            foreach (string key in modeShapes1.GetKeyList())
            {
                double[] phi1 = (double[])modeShapes1[key];
                double[] phi2 = (double[])modeShapes2[key];
                if ((phi1 == null) || (phi2 == null))
                {
                    continue;
                }
                for (int i = 0; i < n1 && i < phi1.Length; i++)
                {
                    for (int j = 0; j < n2 && j < phi2.Length; j++)
                    {
                        product[i, j] += phi1[i] * phi2[j];
                    }
                }
            }
            return product;
        }

        private void FrmToolModeShapesXModeShapes_Load(object sender, EventArgs e)
        {
            this.txtF1.Text = f1;
            this.txtF2.Text = f2;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnBrowse1_Click(object sender, EventArgs e)
        {
            Browse(this.txtF1);
        }

        private void btnBrowse2_Click(object sender, EventArgs e)
        {
            Browse(this.txtF2);
        }

        private void btnEdit1_Click(object sender, EventArgs e)
        {
            ProjectUtil.EditFile(this.txtF1.Text);
        }

        private void btnEdit2_Click(object sender, EventArgs e)
        {
            ProjectUtil.EditFile(this.txtF2.Text);
        }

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
