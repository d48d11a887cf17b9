/*
 * Shared dialog for one scorecard display item. A subclass constructor calls SetRows to choose the
 * visible rows and then fills the name, value and colour controls from its item. The colour
 * button's back colour is the colour that is kept, and the colour picker starts from it. On OK a
 * blank name is refused, then SaveToItem copies the screen into the item, and the dialog closes
 * with OK only when that returns true. Cancel closes without calling SaveToItem, so the item is
 * left as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Base of the dialogs that edit one scorecard display item: its name (editable only for a
    /// new item), a value and a colour, each shown when the item has it. OK keeps the edits.
    /// </summary>
    public class FrmScorecardItem : Form
    {
        protected TextBox txtName;
        protected TextBox txtValue;
        protected Button btnColor;
        private Label lblName;
        private Label lblValue;
        private Label lblColor;
        private Button btnOK;
        private Button btnCancel;

        public FrmScorecardItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the value row labelled valueLabel (none when null) and the colour row (when
        /// withColor); the name can be edited only when isNew.
        /// </summary>
        protected void SetRows(bool isNew, string valueLabel, bool withColor)
        {
            txtName.ReadOnly = !isNew;
            // The label and the box are hidden together so an item without a value shows no empty
            // row; the label text changes only when one is given.
            lblValue.Visible = txtValue.Visible = valueLabel != null;
            if (valueLabel != null)
                lblValue.Text = valueLabel;
            lblColor.Visible = btnColor.Visible = withColor;
        }

        /// <summary>
        /// Copies the screen into the item; false with a message when the screen is not valid.
        /// </summary>
        protected virtual bool SaveToItem()
        {
            return true;
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.Color = btnColor.BackColor;
            if (dlg.ShowDialog(this) == DialogResult.OK)
                btnColor.BackColor = dlg.Color;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Because of the Trim, a name of only blanks counts as missing; this check runs before
            // SaveToItem, so no subclass has to repeat it.
            if (txtName.Text.Trim().Length == 0)
            {
                MessageUtil.BadData("The name is missing.");
                return;
            }
            if (!SaveToItem())
                return;
            // The caller sees OK only after SaveToItem succeeds; any earlier return leaves the
            // dialog open.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.btnColor = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(80, 18);
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(100, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(180, 20);
            this.txtName.TabIndex = 0;
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(12, 45);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(80, 18);
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(100, 42);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(180, 20);
            this.txtValue.TabIndex = 1;
            // 
            // lblColor
            // 
            this.lblColor.Location = new System.Drawing.Point(12, 75);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(80, 18);
            this.lblColor.Text = "Color";
            // 
            // btnColor
            // 
            this.btnColor.BackColor = System.Drawing.Color.Black;
            this.btnColor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnColor.Location = new System.Drawing.Point(100, 72);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(60, 22);
            this.btnColor.TabIndex = 2;
            this.btnColor.UseVisualStyleBackColor = false;
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(124, 108);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(205, 108);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            // 
            // FrmScorecardItem
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 145);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmScorecardItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
