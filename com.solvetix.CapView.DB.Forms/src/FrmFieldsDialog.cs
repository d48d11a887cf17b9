using System;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// A dialog that edits the values of one object (Target) in a grid of named values: OK writes
    /// the edits into the object, Cancel leaves it as it was. The subclass lists the rows in
    /// AddFields.
    /// </summary>
    public class FrmFieldsDialog : FrmCapBase
    {
        protected UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
        protected FieldGrid Fields;
        protected object Target;
        protected Button btnOK;
        protected Button btnCancel;

        public FrmFieldsDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds the rows of Target to Fields.
        /// </summary>
        protected virtual void AddFields()
        {
        }

        /// <summary>
        /// Checks the edited Target before the dialog closes with OK; the message says why it
        /// cannot be kept, null when it can.
        /// </summary>
        protected virtual string Verify()
        {
            return null;
        }

        /// <summary>
        /// Called once the edits are in Target and verified, to store Target where it belongs.
        /// </summary>
        protected virtual void KeepTarget()
        {
        }

        /// <summary>
        /// Lists the rows of Target and shows its values.
        /// </summary>
        protected void ShowTarget()
        {
            Fields.Clear();
            AddFields();
            Fields.ShowValues(Target);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                Fields.Apply(Target);
            }
            catch (FormatException ex)
            {
                MessageBox.Show(ex.Message, "Bad Data");
                return;
            }
            string msg = Verify();
            if (msg != null)
            {
                MessageBox.Show(msg, "Data Error");
                return;
            }
            KeepTarget();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void FrmFieldsDialog_Load(object sender, EventArgs e)
        {
            if (Target != null && Fields.RowCount == 0)
                ShowTarget();
        }

        private void InitializeComponent()
        {
            this.Fields = new FieldGrid();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Fields)).BeginInit();
            this.SuspendLayout();
            // 
            // Fields
            // 
            this.Fields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Fields.Location = new System.Drawing.Point(8, 8);
            this.Fields.Name = "Fields";
            this.Fields.Size = new System.Drawing.Size(404, 290);
            this.Fields.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(256, 306);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(337, 306);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            // 
            // FrmFieldsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 339);
            this.Controls.Add(this.Fields);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.Name = "FrmFieldsDialog";
            this.Load += new System.EventHandler(this.FrmFieldsDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Fields)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
