/*
 * Lets the user build the macro list of an analysis by picking macro type names in order. Types
 * are copied from the left list to the right, can repeat, and can be removed again. Only OK writes
 * back: it replaces the whole macro list with new macros of the listed types. Cancel leaves the
 * list unchanged.
 */
using System;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Builds a list of new analysis macros: macro types are added in order, and OK replaces the
    /// macros of the options given with new macros of those types.
    /// </summary>
    public class FrmPreMacros : FrmCapBase
    {
        /// <summary>
        /// The options whose macro list OK replaces.
        /// </summary>
        private DfEditMacro EditMacro;
        private ListBox lstTypes;
        private ListBox lstMacros;
        private Button btnAdd;
        private Button btnRemove;
        private Button btnOK;
        private Button btnCancel;

        public FrmPreMacros(DfEditMacro editMacro)
        {
            EditMacro = editMacro;
            InitializeComponent();
            // Type 0 is the header, which every macro list already has.
            for (int type = 1; type < Macro.TYPESTR.Length; type++)
                lstTypes.Items.Add(Macro.TYPESTR[type]);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The same type may be added more than once; each entry becomes its own macro.
            if (lstTypes.SelectedItem != null)
                lstMacros.Items.Add(lstTypes.SelectedItem);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstMacros.SelectedIndex >= 0)
                lstMacros.Items.RemoveAt(lstMacros.SelectedIndex);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Every existing macro is discarded, including any edits made to it, and the list is
            // rebuilt from the names.
            EditMacro.MacroList.Clear();
            foreach (string type in lstMacros.Items)
                EditMacro.MacroList.Add(EditMacro.NewMacro(Array.IndexOf(Macro.TYPESTR, type)));
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.lstTypes = new System.Windows.Forms.ListBox();
            this.lstMacros = new System.Windows.Forms.ListBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstTypes
            // 
            this.lstTypes.Location = new System.Drawing.Point(8, 8);
            this.lstTypes.Name = "lstTypes";
            this.lstTypes.Size = new System.Drawing.Size(120, 160);
            this.lstTypes.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(136, 48);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(70, 25);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add >>";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(136, 80);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(70, 25);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "<< Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lstMacros
            // 
            this.lstMacros.Location = new System.Drawing.Point(214, 8);
            this.lstMacros.Name = "lstMacros";
            this.lstMacros.Size = new System.Drawing.Size(120, 160);
            this.lstMacros.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(178, 178);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(259, 178);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            // 
            // FrmPreMacros
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(342, 212);
            this.Controls.Add(this.lstTypes);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.lstMacros);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPreMacros";
            this.Text = "New Analysis Macros";
            this.ResumeLayout(false);
        }
    }
}
