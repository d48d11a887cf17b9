/*
 * Base for dialogs that page through the records of a Dx list. It owns the navigation, Get, Rep,
 * Add, Del and Close buttons and a status line. Showing and saving a record is left to subclasses
 * through the virtual Set, IsDataChanged, Replace, Add and click handlers; the base versions do
 * nothing or report no change. SaveChanges and CheckDataChangeQueryToSave ask the user before
 * leaving or closing on an edited record, saving through Replace. The unit system is captured on
 * creation and replaced on request when the global setting changes.
 */
using System;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Base of the dialogs that browse and edit the records of an in-memory record list (Dx):
    /// first, previous, next and last, get by name, replace, add and delete, with the record
    /// number in the status bar. The subclass shows the records and handles the buttons.
    /// </summary>
    public class FrmDx : FrmCapBase
    {
        /// <summary>
        /// The record list this dialog edits.
        /// </summary>
        protected Dx dx;
        /// <summary>
        /// Specifies if the save query runs when the dialog closes.
        /// </summary>
        protected bool QueryBeforeClose = true;
        /// <summary>
        /// Subclasses compare this with the global setting through IsUnitChanged and replace it
        /// through RenewUnit.
        /// </summary>
        protected UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
        protected Panel pnlDbButtons;

        private string entityName;
        private bool ActivateAlready = false;
        private Button btnReplace;
        private Button btnAdd;
        private Button btnDelete;
        private Button btnGet;
        private Button btnLast;
        private Button btnNext;
        private Button btnPrev;
        private Button btnFirst;
        private Button btnCancel;
        private StatusBar stbDB;
        private StatusBarPanel stbPanel1;
        private ToolTip ttp;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Leaves dx and the record name null; ShowStatus then reports "Record# 0 of 0" and
        /// SetButtonsAttributes disables navigation.
        /// </summary>
        public FrmDx()
        {
            InitializeComponent();
        }

        public FrmDx(Dx dx0, string name)
        {
            InitializeComponent();
            dx = dx0;
            entityName = name;
        }

        /// <summary>
        /// Name of the record shown.
        /// </summary>
        public virtual string EntityName
        {
            get { return entityName; }
            set { entityName = value; }
        }

        /// <summary>
        /// True when the global unit setting names a different system from the one this dialog
        /// uses.
        /// </summary>
        public bool IsUnitChanged()
        {
            return !Unit.GetName().Equals(GS.GetString(CapPropList.UNIT_SYSTEM));
        }

        /// <summary>
        /// Returns true only when the unit system was actually replaced, so the caller knows to
        /// relabel and redisplay.
        /// </summary>
        public bool RenewUnit()
        {
            if (!IsUnitChanged())
                return false;
            Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
            return true;
        }

        public virtual void RenewUnitLabels()
        {
        }

        /// <summary>
        /// Brings the screen up to date when the dialog is activated.
        /// </summary>
        public virtual void RefreshData()
        {
        }

        /// <summary>
        /// Brings the dialog back to the front for another record.
        /// </summary>
        public virtual void ReShow(string memberName)
        {
            Reshow();
        }

        /// <summary>
        /// Shows record recordName.
        /// </summary>
        protected virtual void Set(string recordName)
        {
        }

        protected virtual bool IsDataChanged()
        {
            return false;
        }

        /// <summary>
        /// A copy of record name, kept for undo before the record is deleted.
        /// </summary>
        protected virtual HasName GetDuplicated(string name)
        {
            return null;
        }

        /// <summary>
        /// Replace and Add return true when the record was saved; the base versions report failure.
        /// </summary>
        protected virtual bool Replace()
        {
            return false;
        }

        protected virtual bool Add()
        {
            return false;
        }

        /// <summary>
        /// Shows "Record# i of n" for record name; an unknown or null name counts as record 0.
        /// </summary>
        public void ShowStatus(string name)
        {
            // Example: a name at list index 2 of 5 records shows "Record# 3 of 5"; a null or
            // unknown name gives index -1 and "Record# 0 of 5".
            int count = dx == null ? 0 : dx.GetList().Count;
            int index = (dx == null || name == null) ? -1 : dx.GetList().IndexOfKey(name);
            stbPanel1.Text = "Record# " + (index + 1) + " of " + count;
        }

        /// <summary>
        /// Enables first and previous when a record precedes the one shown, next and last when one
        /// follows; both ends when the record shown is not in the list.
        /// </summary>
        protected void SetButtonsAttributes()
        {
            // All four start disabled, so a null list leaves them off.
            btnFirst.Enabled = btnPrev.Enabled = btnNext.Enabled = btnLast.Enabled = false;
            if (dx == null)
                return;
            int count = dx.GetList().Count;
            int index = EntityName == null ? -1 : dx.GetList().IndexOfKey(EntityName);
            if (index > -1)
            {
                // Example with 5 records: index 0 enables only next and last, index 4 only first
                // and previous, index 2 all four. A single record leaves all four off.
                btnNext.Enabled = btnLast.Enabled = index < count - 1;
                btnFirst.Enabled = btnPrev.Enabled = index > 0;
            }
            else if (count > 0)
            {
                // When the shown name is not in the list, only the jumps to either end are
                // offered.
                btnFirst.Enabled = btnLast.Enabled = true;
            }
        }

        /// <summary>
        /// Offers to save a changed record; false when the save fails.
        /// </summary>
        protected bool SaveChanges()
        {
            if (IsDataChanged())
            {
                DialogResult result = MessageBox.Show("Save changes before exiting the current record?",
                    "Confirmation", MessageBoxButtons.YesNo);
                // Yes saves through Replace and stops on failure; No keeps nothing and returns
                // true so the caller moves on.
                if (result.Equals(DialogResult.Yes))
                {
                    if (!Replace()) return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Offers to save a changed record before closing; false when the user cancels or the save
        /// fails.
        /// </summary>
        protected bool CheckDataChangeQueryToSave()
        {
            if (IsDataChanged())
            {
                // Three-way answer: Cancel stays open, Yes saves and stays open if the save fails,
                // No closes without saving.
                DialogResult dr = MessageUtil.SaveChangesBeforeExistWithCancel();
                if (dr.Equals(DialogResult.Cancel))
                    return false;
                if (dr.Equals(DialogResult.Yes) && !Replace())
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The navigation and delete handlers are empty here; subclasses override them.
        /// </summary>
        protected virtual void btnFirst_Click(object sender, EventArgs e)
        {
        }

        protected virtual void btnNext_Click(object sender, EventArgs e)
        {
        }

        protected virtual void btnPrev_Click(object sender, EventArgs e)
        {
        }

        protected virtual void btnLast_Click(object sender, EventArgs e)
        {
        }

        protected virtual void btnDelete_Click(object sender, EventArgs e)
        {
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            // Loads whatever name EntityName holds now; a pending edit is offered for saving
            // first, and a failed save keeps the current record.
            if (SaveChanges())
                Set(EntityName);
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            // The result is not used here, so any report of a failure is left to Replace.
            Replace();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Add();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CheckDataChangeQueryToSave())
            {
                // Clears the flag so the close that follows does not ask about saving again.
                QueryBeforeClose = false;
                Close();
            }
        }

        private void FrmDx_Activated(object sender, EventArgs e)
        {
            // Stops re-entry: if RefreshData makes the form activate again, the nested event does
            // nothing.
            if (!ActivateAlready)
            {
                ActivateAlready = true;
                RefreshData();
                ActivateAlready = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip, which is disposed with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons and the status bar sit in pnlDbButtons, anchored to the bottom, leaving the
        /// space above for a subclass's own controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ttp = new System.Windows.Forms.ToolTip(this.components);
            this.pnlDbButtons = new System.Windows.Forms.Panel();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnGet = new System.Windows.Forms.Button();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.stbDB = new System.Windows.Forms.StatusBar();
            this.stbPanel1 = new System.Windows.Forms.StatusBarPanel();
            this.pnlDbButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbPanel1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFirst
            // 
            this.btnFirst.Location = new System.Drawing.Point(8, 8);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(30, 25);
            this.btnFirst.TabIndex = 10;
            this.btnFirst.Text = "<<";
            this.ttp.SetToolTip(this.btnFirst, "Show the first data record");
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(38, 8);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(30, 25);
            this.btnPrev.TabIndex = 11;
            this.btnPrev.Text = "&<";
            this.ttp.SetToolTip(this.btnPrev, "Show previous record");
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(68, 8);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(30, 25);
            this.btnNext.TabIndex = 12;
            this.btnNext.Text = "&>";
            this.ttp.SetToolTip(this.btnNext, "Show next record");
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnLast
            // 
            this.btnLast.Location = new System.Drawing.Point(98, 8);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(30, 25);
            this.btnLast.TabIndex = 13;
            this.btnLast.Text = ">>";
            this.ttp.SetToolTip(this.btnLast, "Show the last data record");
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(180, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(48, 25);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "&Close";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnGet
            // 
            this.btnGet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGet.Location = new System.Drawing.Point(296, 8);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(35, 25);
            this.btnGet.TabIndex = 14;
            this.btnGet.Text = "&Get";
            this.ttp.SetToolTip(this.btnGet, "Get the data record with the given name");
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // btnReplace
            // 
            this.btnReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReplace.Location = new System.Drawing.Point(331, 8);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(37, 25);
            this.btnReplace.TabIndex = 15;
            this.btnReplace.Text = "&Rep";
            this.ttp.SetToolTip(this.btnReplace, "Replace the shown record");
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(368, 8);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(35, 25);
            this.btnAdd.TabIndex = 16;
            this.btnAdd.Text = "&Add";
            this.ttp.SetToolTip(this.btnAdd, "Add this record");
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(403, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(35, 25);
            this.btnDelete.TabIndex = 17;
            this.btnDelete.Text = "&Del";
            this.ttp.SetToolTip(this.btnDelete, "Delete this record");
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // stbDB
            // 
            this.stbDB.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.stbDB.Name = "stbDB";
            this.stbDB.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.stbPanel1});
            this.stbDB.ShowPanels = true;
            this.stbDB.Size = new System.Drawing.Size(446, 24);
            this.stbDB.TabIndex = 19;
            // 
            // stbPanel1
            // 
            this.stbPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.stbPanel1.Name = "stbPanel1";
            this.stbPanel1.Text = "Record# 0 of 0";
            // 
            // pnlDbButtons
            // 
            this.pnlDbButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDbButtons.Controls.Add(this.btnFirst);
            this.pnlDbButtons.Controls.Add(this.btnPrev);
            this.pnlDbButtons.Controls.Add(this.btnNext);
            this.pnlDbButtons.Controls.Add(this.btnLast);
            this.pnlDbButtons.Controls.Add(this.btnCancel);
            this.pnlDbButtons.Controls.Add(this.btnGet);
            this.pnlDbButtons.Controls.Add(this.btnReplace);
            this.pnlDbButtons.Controls.Add(this.btnAdd);
            this.pnlDbButtons.Controls.Add(this.btnDelete);
            this.pnlDbButtons.Controls.Add(this.stbDB);
            this.pnlDbButtons.Location = new System.Drawing.Point(0, 298);
            this.pnlDbButtons.Name = "pnlDbButtons";
            this.pnlDbButtons.Size = new System.Drawing.Size(446, 64);
            this.pnlDbButtons.TabIndex = 14;
            // 
            // FrmDx
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(446, 362);
            this.Controls.Add(this.pnlDbButtons);
            this.KeyPreview = true;
            this.Name = "FrmDx";
            this.Activated += new System.EventHandler(this.FrmDx_Activated);
            this.pnlDbButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stbPanel1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
