/*
 * Supplies a form base for grid-based dialogues. It keeps a list of child dialogues that can be
 * closed together, and it wraps grid-building helpers in DataGridViewUtil, mostly passing calls
 * straight through. Two wrappers first clear the chosen value when it is not among the offered
 * items. Other helpers format values for display and set column names, widths and sort modes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using com.solvetix.Objects;

namespace com.solvetix.UtilG
{
    public class FrmDataGridViewBase : FrmCapBase
    {
        /// <summary>
        /// Holds child dialogues. CloseChildrenDialogues casts each entry to FrmCapBase, so storing
        /// any other type here raises an InvalidCastException in that method.
        /// </summary>
        protected ArrayList DialogueList = new ArrayList();

        public FrmDataGridViewBase()
        {
        }

        public FrmDataGridViewBase(Form frmParent) : base(frmParent)
        {
        }

        public virtual void CloseChildrenDialogues()
        {
            foreach (FrmCapBase FrmCB in DialogueList)
            {
                // Already disposed dialogues are skipped. The list is emptied afterwards in every
                // case.
                if(!FrmCB.IsDisposed) FrmCB.Close();
            }
            DialogueList.Clear();
        }


        protected void ReplaceComboBox(string label0, string c2Value, object[] cbcNames, DataGridView dgv)
        {
            // A value not found among the items, or any value when the items are null, is passed
            // on as null. For example, c2Value "B" with items {"A","C"} becomes null before the
            // combo box is replaced.
            if (cbcNames == null || cbcNames.Contains(c2Value) == false) { c2Value = null; }

            DataGridViewUtil.ReplaceComboBox(label0, c2Value, cbcNames, dgv);
        }

        protected void SetColumn(DataGridViewColumn dgvc, String name)
        {
            DataGridViewUtil.SetColumn(dgvc, name);
        }

        //Replace a specified row with a new row at the previous position
        protected void ReplaceRow(string label0, string c2Value, DataGridView dgv)
        {
            DataGridViewUtil.ReplaceRow(label0, c2Value, dgv);
        }

        protected String GetStringWithoutUnit(object label) {
        return DataGridViewUtil.GetStringWithoutUnit(label);
    }

        protected void AddNewStringRow(string label, string c2Value, DataGridView dgv)
        {
            DataGridViewUtil.AddNewStringRow(label, c2Value, dgv);
        }

        protected void AddButtonTextBoxRow(string label, string c2Value, DataGridView dgv)
        {
            DataGridViewUtil.AddButtonTextBoxRow(label, c2Value, dgv);
        }

        protected void AddButtonComboBoxRow(string btnLabel, string cbValue, Object[] cbItems, DataGridView dgv)
        {
            // Same rule as ReplaceComboBox: the button row gets a null combo value unless cbValue
            // is one of cbItems.
            if (cbItems == null || cbItems.Contains(cbValue) == false) { cbValue = null; }

            DataGridViewUtil.AddButtonComboBoxRow(btnLabel, cbValue, cbItems, dgv);
        }

        protected Object[] NewStringRow(String label, String c2Value)
        {
            return DataGridViewUtil.NewStringRow(label, c2Value);
        }


        /// <summary>
        /// Only boxed double values go through ObjectUtil.Format. Anything else, including float or
        /// int, goes through ObjectUtil.ToString.
        /// </summary>
        protected string ToDisplayString(object data)
        {
            if (data is double)
            {
                return ObjectUtil.Format((double)data);
            }
            else
            {
                return ObjectUtil.ToString(data);
            }
        }

        /// <summary>
        /// Sets the name and width and disables sorting by header click. SetColumnSortable below
        /// differs only in using automatic sorting.
        /// </summary>
        protected void SetColumnNotSortable(DataGridViewColumn dgvc, string name, int width)
        {
            dgvc.Name = name;
            dgvc.Width = width;
            dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        protected void SetColumnSortable(DataGridViewColumn dgvc, string name, int width)
        {
            dgvc.Name = name;
            dgvc.Width = width;
            dgvc.SortMode = DataGridViewColumnSortMode.Automatic;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmDataGridViewBase
            // 
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "FrmDataGridViewBase";
            this.Load += new System.EventHandler(this.FrmDataGridViewBase_Load);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Shows the message first, then closes this form.
        /// </summary>
        protected void NoAnalysisErrorDialog()
        {
            MessageBox.Show("No analysis result data are available to process. Please perform analysis first.");
            this.Close();
        }

        private void FrmDataGridViewBase_Load(object sender, EventArgs e)
        {

        }

    }
}
