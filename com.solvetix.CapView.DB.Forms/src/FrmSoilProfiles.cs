/*
 * Window listing the project's soil profiles by key. Edit, or a double click on the list, opens
 * the soil control dialog on a copy of the chosen profile. Only when that dialog returns OK is the
 * copy put back under the same key and the profiles written.
 */
using System;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Lists the soil profiles of the project; Edit opens the soil data of the one selected and
    /// writes the profiles when the edits are kept.
    /// </summary>
    public class FrmSoilProfiles : FrmCapBase
    {
        private ListBox lstProfiles;
        private Button btnEdit;
        private Button btnClose;

        public FrmSoilProfiles()
        {
            InitializeComponent();
            foreach (string name in DbScreen.SoilProfiles.SoilProfiles.GetKeyList())
                lstProfiles.Items.Add(name);
            // The first profile is selected so that Edit works at once; with no profiles, Edit is
            // disabled.
            if (lstProfiles.Items.Count > 0)
                lstProfiles.SelectedIndex = 0;
            btnEdit.Enabled = lstProfiles.Items.Count > 0;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            string name = (string)lstProfiles.SelectedItem;
            if (name == null)
                return;
            // The dialog edits a copy, so Cancel leaves the stored profile exactly as it was.
            DfSoilData copy = new DfSoilData((DfSoilData)DbScreen.SoilProfiles.SoilProfiles[name]);
            if (new FrmDataSoilControl(copy).ShowDialog(this) == DialogResult.OK)
            {
                DbScreen.SoilProfiles.SoilProfiles[name] = copy;
                DbScreen.SoilProfiles.Write();
            }
        }

        private void InitializeComponent()
        {
            this.lstProfiles = new System.Windows.Forms.ListBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstProfiles
            // 
            this.lstProfiles.Location = new System.Drawing.Point(8, 8);
            this.lstProfiles.Name = "lstProfiles";
            this.lstProfiles.Size = new System.Drawing.Size(200, 160);
            this.lstProfiles.TabIndex = 0;
            this.lstProfiles.DoubleClick += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(216, 8);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 25);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "&Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(216, 143);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Close";
            // 
            // FrmSoilProfiles
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(299, 176);
            this.Controls.Add(this.lstProfiles);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmSoilProfiles";
            this.Text = "Soil Profiles";
            this.ResumeLayout(false);
        }
    }
}
