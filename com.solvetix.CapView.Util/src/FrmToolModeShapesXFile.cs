/*
 * Shared form for tools that read a mode shape file and a second node-dof file, combine them with
 * the subclass's Multiply and show the result as a table. SetFileGroup builds two identical file
 * boxes, each with a path, Browse, Edit and To Table. The Result to Table button checks that both
 * paths exist and reads each file through FileUtil.GetDataFromNodeDofFile with 4. It then passes
 * both lists to Multiply and turns the product into string rows led by a mode number, with headers
 * from ColumnName. A subclass supplies the captions and titles through the constructor and the
 * arithmetic through the two abstract methods.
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
    /// The form of the Mode Shapes(T) x ... tools: reads a mode shape file and a second node-dof
    /// file, multiplies them with the subclass's Multiply and shows one table row per mode.
    /// </summary>
    public abstract class FrmToolModeShapesXFile : FrmCapBase
    {
        /// <summary>
        /// Shared by every instance; each opening of the form starts at the project folder.
        /// </summary>
        private static string f1 = ProjectUtil.GetFolderFullName();
        /// <summary>
        /// The second path starts from the same project folder as the first.
        /// </summary>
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
        /// <summary>
        /// Set once by the constructor and read only when the result table is built.
        /// </summary>
        private readonly string read2, tableTitle, label1, label2;

        /// <summary>
        /// read2 names the second file in the status box, tableTitle heads the table, and label1
        /// and label2 name the two files in the table's second title.
        /// </summary>
        protected FrmToolModeShapesXFile(string name, string text, string group1, string group2, string read2, string tableTitle, string label1, string label2)
        {
            this.read2 = read2;
            this.tableTitle = tableTitle;
            this.label1 = label1;
            this.label2 = label2;
            this.InitializeComponent(name, text, group1, group2);
        }

        /// <summary>
        /// The product of the mode shapes and the second file: a row for each mode.
        /// </summary>
        protected abstract double[,] Multiply(SortedList modeShapes, SortedList secondData);

        /// <summary>
        /// The header of product column j.
        /// </summary>
        protected abstract string ColumnName(int j);

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Captions come from the constructor. The placeholder text set in SetFileGroup is replaced
        /// by the Load handler below before the form is shown.
        /// </summary>
        private void InitializeComponent(string name, string text, string group1, string group2)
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
            this.SetFileGroup(this.groupBox1, "groupBox1", 10, group1, this.txtF1, this.btnBrowse1, this.btnEdit1, this.btnTable1);
            this.SetFileGroup(this.groupBox2, "groupBox2", 120, group2, this.txtF2, this.btnBrowse2, this.btnEdit2, this.btnTable2);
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
            this.btnCancel.Click += (s, e) => this.Close();
            base.AcceptButton = this.btnApply;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            base.CancelButton = this.btnCancel;
            base.ClientSize = new System.Drawing.Size(747, 280);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnApply);
            base.Name = name;
            this.Text = text;
            this.Load += (s, e) =>
            {
                this.txtF1.Text = f1;
                this.txtF2.Text = f2;
            };
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Lays out the box of one file: its path with Browse, Edit and To Table under it, and
        /// joins the three buttons to that path.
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
            // Each lambda captures its own box's text field, so the buttons in one group never act
            // on the other path, and Edit and To Table read the path as it stands at the click.
            browse.Click += (s, e) => Browse(txt);
            edit.Location = new System.Drawing.Point(284, 71);
            edit.Size = new System.Drawing.Size(158, 23);
            edit.TabIndex = 3;
            edit.Text = "&Edit";
            edit.Click += (s, e) => ProjectUtil.EditFile(txt.Text);
            table.Location = new System.Drawing.Point(495, 70);
            table.Size = new System.Drawing.Size(157, 24);
            table.TabIndex = 5;
            table.Text = "&To Table";
            table.Click += (s, e) => FileUtil.ViewTableFile(txt.Text);
        }

        private static void Browse(TextBox txt)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // The dialog opens in a folder derived from the current text, and cancelling it leaves
            // the path unchanged.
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
            // Null is tested first so that Trim is never called on null.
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
            // The second path is checked only when the first exists, so at most one message
            // appears.
            if (!this.doesFileExist(fileName1) || !this.doesFileExist(fileName2))
            {
                return;
            }
            FrmStatusBox statusBox = new FrmStatusBox(this.Text);
            statusBox.NextMessage("Reading mode shape file " + fileName1);
            SortedList modeShapes = FileUtil.GetDataFromNodeDofFile(fileName1, 4);
            // When a file cannot be read or holds no rows, the status box closes and nothing more
            // happens.
            if ((modeShapes == null) || (modeShapes.Count == 0))
            {
                statusBox.Exit();
                return;
            }
            statusBox.NextMessage("Reading " + this.read2 + " file " + fileName2);
            SortedList secondData = FileUtil.GetDataFromNodeDofFile(fileName2, 4);
            if ((secondData == null) || (secondData.Count == 0))
            {
                statusBox.Exit();
                return;
            }
            statusBox.NextMessage("Matrix multiplicating ... ");
            double[,] product = this.Multiply(modeShapes, secondData);
            statusBox.Exit();
            int rows = product.GetLength(0), cols = product.GetLength(1);
            // One extra column holds the mode number. For example, a 3 by 2 product gives a 3 by 3
            // table with headers "//Mode", ColumnName(0) and ColumnName(1), and row 0 starts with
            // "1".
            string[,] data = new string[rows, cols + 1];
            string[] headers = new string[cols + 1];
            headers[0] = "//Mode";
            for (int j = 0; j < cols; j++)
            {
                headers[j + 1] = this.ColumnName(j);
            }
            for (int i = 0; i < rows; i++)
            {
                data[i, 0] = (i + 1).ToString();
                for (int j = 0; j < cols; j++)
                {
                    // double.ToString uses the current culture's number format.
                    data[i, j + 1] = product[i, j].ToString();
                }
            }
            FrmViewTable table = new FrmViewTable(data, headers, this.tableTitle, "")
            {
                Title2 = "//" + this.label1 + ":" + fileName1 + " //" + this.label2 + ":" + fileName2
            };
            table.ShowTable(this);
        }
    }
}
