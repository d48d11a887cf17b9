using System;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// A table form whose record is shown as a grid of named values (Fields). The subclass sets
    /// DB and lists the rows in AddFields, in the unit system of the form.
    /// </summary>
    public class FrmDbFields : FrmDb
    {
        protected FieldGrid Fields;

        public FrmDbFields()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds the rows of the record to Fields.
        /// </summary>
        protected virtual void AddFields()
        {
        }

        /// <summary>
        /// Makes name the record shown: the record when it exists, else a new one of that name.
        /// </summary>
        protected void Open(string name)
        {
            EntityName = name;
            FindDB(name);
        }

        public override void ConvertFromDB()
        {
            if (DB == null)
                return;
            EntityName = DB.Name;
            SetToScreen(DB.ODr);
        }

        public override bool ConvertToDB()
        {
            if (DB == null)
                return false;
            DB.Name = EntityName;
            return SetFromScreen(DB.ODr);
        }

        protected override void SetToScreen(object obj)
        {
            Fields.Clear();
            AddFields();
            if (obj != null)
                Fields.ShowValues(obj);
        }

        protected override bool SetFromScreen(object obj)
        {
            try
            {
                Fields.Apply(obj);
                return true;
            }
            catch (FormatException ex)
            {
                MessageBox.Show(ex.Message, "Bad Data");
                return false;
            }
        }

        public override bool IsDataChanged(bool showDifference)
        {
            return DB != null && DB.ODr != null && Fields.Differs(DB.ODr);
        }

        public override void Set(string memberName)
        {
            EntityName = memberName;
            if (DB != null && memberName != null)
                DB.Get(memberName);
        }

        private void InitializeComponent()
        {
            this.Fields = new FieldGrid();
            ((System.ComponentModel.ISupportInitialize)(this.Fields)).BeginInit();
            this.SuspendLayout();
            // 
            // Fields
            // 
            this.Fields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Fields.Location = new System.Drawing.Point(7, 42);
            this.Fields.Name = "Fields";
            this.Fields.Size = new System.Drawing.Size(560, 210);
            this.Fields.TabIndex = 1;
            // 
            // FrmDbFields
            // 
            this.ClientSize = new System.Drawing.Size(574, 322);
            this.Controls.Add(this.Fields);
            this.Name = "FrmDbFields";
            ((System.ComponentModel.ISupportInitialize)(this.Fields)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
