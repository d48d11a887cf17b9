/*
 * A one-choice dialog: the caller shows it and, after OK, reads the chosen reset from the public
 * cmbResetType.
 */
using System;
using System.Windows.Forms;

using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Asks which reset to apply to the analysis macros (cmbResetType); OK when one is chosen.
    /// </summary>
    public class FrmEditMacroReset : FrmCapBase
    {
        public ComboBox cmbResetType;
        private Label lblResetType;
        private Button btnOK;
        private Button btnCancel;

        public FrmEditMacroReset()
        {
            InitializeComponent();
            // Index 0 is selected up front, so OK never comes back with no choice.
            cmbResetType.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            this.lblResetType = new System.Windows.Forms.Label();
            this.cmbResetType = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblResetType
            // 
            this.lblResetType.Location = new System.Drawing.Point(8, 12);
            this.lblResetType.Name = "lblResetType";
            this.lblResetType.Size = new System.Drawing.Size(70, 18);
            this.lblResetType.Text = "Reset Type";
            // 
            // cmbResetType
            // 
            this.cmbResetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResetType.Items.AddRange(new object[] {
            "STAT Macros for Lattice Tower Analysis"});
            this.cmbResetType.Location = new System.Drawing.Point(84, 9);
            this.cmbResetType.Name = "cmbResetType";
            this.cmbResetType.Size = new System.Drawing.Size(250, 21);
            this.cmbResetType.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(178, 42);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(259, 42);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            // 
            // FrmEditMacroReset
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(342, 76);
            this.Controls.Add(this.lblResetType);
            this.Controls.Add(this.cmbResetType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditMacroReset";
            this.Text = "Reset Macros";
            this.ResumeLayout(false);
        }
    }
}
