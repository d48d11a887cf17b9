/*
 * Lists the project's wave scatter diagrams after Diagrams.Read and opens the chosen one in
 * FrmWaveOccurrences as a modal dialog. That form edits the same WaveScatterDiagrams object, so
 * changes stay in memory until Save calls Diagrams.Write for all diagrams at once.
 */
using System;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// The wave scatter diagrams of the project: a diagram is viewed or its probabilities edited,
    /// and Save writes all of them back to the project's diagram file.
    /// </summary>
    public class FrmWaveScatterDiagram : FrmCapBase
    {
        private DfWaveScatterDiagrams Diagrams = new DfWaveScatterDiagrams();
        private Label lblName;
        private ComboBox cmbNames;
        private Button btnEdit;
        private Button btnSave;
        private Button btnClose;

        public FrmWaveScatterDiagram()
        {
            InitializeComponent();
            Diagrams.Read();
            cmbNames.Items.AddRange(Diagrams.GetNames());
            if (cmbNames.Items.Count > 0)
                cmbNames.SelectedIndex = 0;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Records is looked up by the name shown; a name without a record gives null and a
            // message instead of the dialog.
            WaveScatterDiagrams wsd = (WaveScatterDiagrams)Diagrams.Records[cmbNames.Text];
            if (wsd == null)
            {
                MessageBox.Show("Record " + cmbNames.Text + " cannot be found.");
                return;
            }
            new FrmWaveOccurrences(wsd).ShowDialog(this);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The confirmation appears only when Write returns true.
            if (Diagrams.Write())
                MessageBox.Show("The wave scatter diagrams are saved.", "Information");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.cmbNames = new System.Windows.Forms.ComboBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(8, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 18);
            this.lblName.Text = "Scatter Diagram";
            // 
            // cmbNames
            // 
            this.cmbNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNames.Location = new System.Drawing.Point(112, 9);
            this.cmbNames.Name = "cmbNames";
            this.cmbNames.Size = new System.Drawing.Size(200, 21);
            this.cmbNames.TabIndex = 0;
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(8, 44);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(96, 25);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "&View/Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(112, 44);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(96, 25);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(216, 44);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 25);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmWaveScatterDiagram
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(322, 80);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cmbNames);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmWaveScatterDiagram";
            this.Text = "Wave Scatter Diagrams";
            this.ResumeLayout(false);
        }
    }
}
