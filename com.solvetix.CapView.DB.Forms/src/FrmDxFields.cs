/*
 * Shows one named record as a name box over a grid of field values, and rebuilds the record from
 * what is on screen. Set looks up the stored record for a name and falls back to NewRecord when
 * none is stored. SetToScreen clears the grid, lets AddFields list the rows again, then shows the
 * record's values. GetRecordFromScreen builds a fresh record, copies the stored values into it and
 * applies the grid last, so grid entries win over stored ones. Subclasses supply NewRecord and
 * AddFields; the base versions add no rows and make no record.
 */
using System;
using System.Windows.Forms;

using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// A record list form whose record is shown as a grid of named values (Fields); the record
    /// is named by the member it belongs to. The subclass lists the rows in AddFields and makes
    /// new records in NewRecord.
    /// </summary>
    public class FrmDxFields : FrmDxBase
    {
        protected FieldGrid Fields;
        private Label lblName;
        private TextBox txtName;

        public FrmDxFields()
        {
            InitializeComponent();
        }

        public FrmDxFields(Dx dx0, string name) : base(dx0, name)
        {
            InitializeComponent();
        }

        public override string EntityName
        {
            get { return txtName.Text; }
            set { txtName.Text = value; }
        }

        protected virtual void AddFields()
        {
        }

        /// <summary>
        /// A new record for member name.
        /// </summary>
        protected virtual IXmlRecord NewRecord(string name)
        {
            return null;
        }

        protected override void Set(string name)
        {
            // A null or empty name clears the grid and status and leaves the name box as it was.
            if (name == null || name.Length == 0)
            {
                SetToScreen((IXmlRecord)null);
                ShowStatus((IXmlRecord)null);
                return;
            }
            EntityName = name;
            IXmlRecord rec = Get(name);
            SetAndShow(rec != null ? rec : NewRecord(name));
        }

        protected override void SetToScreen(IXmlRecord xr)
        {
            Fields.Clear();
            AddFields();
            if (xr != null) EntityName = xr.GetName();
            // With no record the grid shows a new record's values, so it can be read back.
            Fields.ShowValues(xr != null ? xr : NewRecord(EntityName));
        }

        protected override IXmlRecord GetRecordFromScreen()
        {
            IXmlRecord rec = NewRecord(EntityName);
            IXmlRecord stored = Get(EntityName);
            if (stored != null)
                rec.Set(stored);
            try
            {
                Fields.Apply(rec);
            }
            catch (FormatException ex)
            {
                MessageBox.Show(ex.Message, "Bad Data");
                // A value the grid cannot parse shows its message, and null is returned instead of
                // a partly filled record.
                return null;
            }
            return rec;
        }

        protected override HasName GetDuplicated(string name)
        {
            IXmlRecord stored = Get(name);
            return stored == null ? null : (HasName)stored.NewObject(stored);
        }

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.Fields = new FieldGrid();
            ((System.ComponentModel.ISupportInitialize)(this.Fields)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(8, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(90, 18);
            this.lblName.Text = "Member Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(104, 9);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(160, 20);
            this.txtName.TabIndex = 0;
            // 
            // Fields
            // 
            this.Fields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Fields.Location = new System.Drawing.Point(8, 38);
            this.Fields.Name = "Fields";
            this.Fields.Size = new System.Drawing.Size(430, 254);
            this.Fields.TabIndex = 1;
            // 
            // FrmDxFields
            // 
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.Fields);
            this.Name = "FrmDxFields";
            ((System.ComponentModel.ISupportInitialize)(this.Fields)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
