/*
 * Window that changes the on-screen selection of a table's entities from a typed list of names. A
 * subclass supplies the table through GetDb and the captions through SetLabel. Each button acts on
 * that table and then calls DbScreen.ReDraw so the change shows at once.
 */
using System;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Selects or unselects on screen the entities of a table named in a list of names (blank or
    /// comma separated). The subclass names the table.
    /// </summary>
    public class FrmSelectByNames : FrmCapBase
    {
        private Label lblNames;
        private TextBox txtNames;
        private Button btnSelect;
        private Button btnUnselect;
        private Button btnClear;
        private Button btnClose;

        public FrmSelectByNames()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The table whose entities are selected.
        /// </summary>
        protected virtual DbEntityListHasName GetDb()
        {
            return null;
        }

        protected void SetLabel(string entities)
        {
            Text = "Select " + entities + " by Names";
            lblNames.Text = entities + " names (blank or comma separated):";
        }

        /// <summary>
        /// Nothing is kept from the data, so there is nothing to bring up to date.
        /// </summary>
        public void RefreshData(bool always)
        {
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Select passes the raw text to SelectInList, whereas Unselect splits the names here
            // before passing them on.
            GetDb().SelectInList(txtNames.Text);
            DbScreen.ReDraw();
        }

        private void btnUnselect_Click(object sender, EventArgs e)
        {
            // The names are split on blanks and commas and passed to UpdateQuery with false.
            GetDb().UpdateQuery(StringUtil.SplitBlankAndComma(txtNames.Text), false);
            DbScreen.ReDraw();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clears the table's whole current selection, whatever names are typed.
            GetDb().ClearCurrentSelect();
            DbScreen.ReDraw();
        }

        private void InitializeComponent()
        {
            this.lblNames = new System.Windows.Forms.Label();
            this.txtNames = new System.Windows.Forms.TextBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnUnselect = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblNames
            // 
            this.lblNames.Location = new System.Drawing.Point(8, 8);
            this.lblNames.Name = "lblNames";
            this.lblNames.Size = new System.Drawing.Size(330, 16);
            // 
            // txtNames
            // 
            this.txtNames.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNames.Location = new System.Drawing.Point(8, 28);
            this.txtNames.Multiline = true;
            this.txtNames.Name = "txtNames";
            this.txtNames.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNames.Size = new System.Drawing.Size(330, 120);
            this.txtNames.TabIndex = 0;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelect.Location = new System.Drawing.Point(8, 156);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 25);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "&Select";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnUnselect
            // 
            this.btnUnselect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUnselect.Location = new System.Drawing.Point(89, 156);
            this.btnUnselect.Name = "btnUnselect";
            this.btnUnselect.Size = new System.Drawing.Size(75, 25);
            this.btnUnselect.TabIndex = 2;
            this.btnUnselect.Text = "&Unselect";
            this.btnUnselect.Click += new System.EventHandler(this.btnUnselect_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClear.Location = new System.Drawing.Point(170, 156);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(85, 25);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "Unselect &All";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(263, 156);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += delegate { Close(); };
            // 
            // FrmSelectByNames
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(346, 189);
            this.Controls.Add(this.lblNames);
            this.Controls.Add(this.txtNames);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnUnselect);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmSelectByNames";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
