/*
 * Edits a list of named records held by dx, one record at a time. The navigation buttons first
 * call SaveChanges, then locate the current record by EntityName and show a neighbour through
 * SetAndShow, which fills the controls and then refreshes buttons and status. Add and Replace read
 * a record back from the controls through GetRecordFromScreen and insert or update it by name,
 * while Delete removes it and records the removal for undo. Subclasses supply SetToScreen and
 * GetRecordFromScreen; here they do nothing or return null.
 */
using System;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
namespace com.solvetix.CapView.DB.Forms
{
    public class FrmDxBase : FrmDx
    {
        public FrmDxBase()
        {
        }
        public FrmDxBase(com.solvetix.CapView.DB.Objects.Dx dx0, String name): base (dx0, name) 
        {
            dx = dx0;  
        }
        private void FrmDxBase_Load(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Fills the controls first, then the status. A null record gives a status with a null
        /// name.
        /// </summary>
        public void SetAndShow(IXmlRecord xr)
        {
            SetToScreen(xr);
            ShowStatus(xr);
        }
        public void ShowStatus(IXmlRecord xr)
        {
            SetButtonsAttributes();

            string xrName = null;
            if (xr != null) xrName = xr.GetName();
            base.ShowStatus(xrName);
        }

        /// <summary>
        /// Returns true when the screen yields no record or its name is not yet in the list, so a
        /// new or unreadable record counts as changed. Otherwise it compares the stored record with
        /// the screen's record through EqualUnderDisplay.
        /// </summary>
        protected override bool IsDataChanged()
        {
            IXmlRecord record = GetRecordFromScreen();
            if (record == null) return true;
            IXmlRecord orgRecord = (IXmlRecord) dx.GetList()[record.GetName()];
            if (orgRecord == null || record == null) return true;
            return (!orgRecord.EqualUnderDisplay(record));
        }

        public IXmlRecord Get(String recordName)
        {
            return (IXmlRecord) dx.GetList()[recordName];
        }
        /// <summary>
        /// Clamps the index into range instead of failing. With 5 records, Get(7) returns index 4
        /// and Get(-1) returns index 0. An empty list gives null.
        /// </summary>
        public IXmlRecord Get(int idx)
        {
            int size = dx.GetList().Count;
            if (size == 0) return null;
            if (size <= idx) return (IXmlRecord) dx.GetList().GetByIndex(size - 1);
            if (idx < 0) return (IXmlRecord) dx.GetList().GetByIndex(0);
            return (IXmlRecord) dx.GetList().GetByIndex(idx);
        }

        /// <summary>
        /// Shows the named record, or a message titled with the current entity name when no record
        /// has that name.
        /// </summary>
        protected override void Set(string recordName)
        {
            IXmlRecord rec = Get(recordName);
            if (rec != null) SetAndShow(rec);
            else MessageBox.Show("Record Not Found", EntityName);
        }

        protected override void btnFirst_Click(object sender, System.EventArgs e)
        {
            if (SaveChanges()) SetAndShow(Get(0));
        }

        protected override void btnNext_Click(object sender, System.EventArgs e)
        {
            if (SaveChanges())
            {
                // IndexOfKey gives -1 for an unknown name, so Next then lands on index 0. At index
                // 4 of 5 records, Next asks for 5, which Get clamps back to 4, so the view stays
                // on the last record.
                int idx = dx.GetList().IndexOfKey(EntityName);
                idx++;
                SetAndShow(Get(idx));
            }
        }

        protected override void btnPrev_Click(object sender, System.EventArgs e)
        {
            if (SaveChanges())
            {
                // From index 0 this asks for -1, which Get clamps to 0, so Prev stays on the first
                // record.
                int idx = dx.GetList().IndexOfKey(EntityName);
                idx--;
                SetAndShow(Get(idx));
            }
        }

        protected override void btnLast_Click(object sender, System.EventArgs e)
        {
            if (SaveChanges())
            {
                int size = dx.GetList().Count;
                SetAndShow(Get(size - 1));
            }
        }

        /// <summary>
        /// Needs a record with a non-blank name. A name already in the list has its stored object
        /// updated in place through Set. A new name is added only after the user confirms. Any
        /// exception is shown with its stack trace and gives false.
        /// </summary>
        protected override bool Replace()
        {
            try
            {
                IXmlRecord newRecord = GetRecordFromScreen();
                if (newRecord == null)
                {
                    MessageBox.Show("Record is not found. No data is replaced. If needed, use 'Add' to add this new record.",
                        "Data Error");
                    return false;
                }
                String newName = newRecord.GetName();
                if (newName == null || newName.Trim().Length == 0)
                {
                    MessageBox.Show("No name is specified. Cannot replace this object.", "Data Error");
                    return false;
                }
                IXmlRecord oldRecord = (IXmlRecord)dx.GetList()[newRecord.GetName()];
                if (oldRecord == null)
                {
                    // Declining leaves the list unchanged and returns false.
                    if (!MessageUtil.Confirmation("This record does not exist. Do you want to add it?").Equals(DialogResult.Yes)) return false;
                    dx.GetList().Add(newName, newRecord);
                }
                else
                {
                    oldRecord.Set(newRecord);
                }
                ShowStatus(newRecord);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message + ee.StackTrace.ToString(), "DB Access Error");
                return false;
            }
            return true;
        }

        protected override void btnDelete_Click(object sender, System.EventArgs e)
        {
            // Works on the record named by EntityName, not on whatever the controls currently
            // hold.
            int idx = dx.GetList().IndexOfKey(EntityName);
            if (idx < 0)
            {
                MessageBox.Show("This record does not exists", EntityName);
                return;
            }
            if (!MessageUtil.Confirmation("Do you really want to delete this record?", "Record " + EntityName).Equals(DialogResult.Yes)) return;
            // Taken before Remove, so the undo entry holds the record as it was while still in the
            // list.
            HasName removed = GetDuplicated(EntityName);
            DbScreen.UndoProj.InitializeCurrentList("Delete " + EntityName + " object Properties");
            dx.GetList().Remove(EntityName);
            DbScreen.UndoProj.Add(removed);
            DbScreen.UndoProj.AddToUndoList();
            // The old index now points at the record that moved into the deleted one's place. If
            // the last record was deleted, Get clamps to the new last one, and an empty list gives
            // null.
            SetAndShow(Get(idx));
        }

        /// <summary>
        /// The blank, duplicate and space checks run on EntityName, but the record is stored under
        /// the name that GetRecordFromScreen reports.
        /// </summary>
        protected override bool Add()
        {
            String name = EntityName;
            if (name == null || name.Trim().Length == 0)
            {
                MessageBox.Show("Data error! Reccord name is not provided.");
                return false;
            }
            if (dx.GetList().IndexOfKey(EntityName) > -1)
            {
                MessageBox.Show("This record exists. Use Replace to update the record.",
                    "Record " + name);
                return false;
            }
            if (EntityName.Contains(" "))
            {
                MessageBox.Show("No space can be used in name. Use a different name.",
                    "Record " + name);
                return false;
            }

            try
            {
                IXmlRecord newRecord = GetRecordFromScreen();
                dx.GetList().Add(newRecord.GetName(), newRecord);
                ShowStatus(newRecord);
                return true;
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message + ee.StackTrace.ToString(), "DB Access Error");
            }
            return false; 
        }
        /// <summary>
        /// The screen's record is read before Unit and the labels are rebuilt, and is then written
        /// back. This keeps the values shown on screen across a change of unit system.
        /// </summary>
        public override void RefreshData()
        {
            if (IsUnitChanged())
            {
                IXmlRecord rec = GetRecordFromScreen();
                Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
                RenewUnitLabels();
                SetToScreen(rec);
            }
        }

        protected virtual void SetToScreen(IXmlRecord obj)
        {
        }
        protected virtual IXmlRecord GetRecordFromScreen()
        {
            MessageBox.Show("Incomplete implementation - 10.");
            return null;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmDxBase
            // 
            this.ClientSize = new System.Drawing.Size(367, 362);
            this.Name = "FrmDxBase";
            this.Load += new System.EventHandler(this.FrmDxBase_Load_1);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// If SaveChanges returns false, the form keeps its current record and only takes focus.
        /// Otherwise it renews units and labels when needed and shows memberName.
        /// </summary>
        public override void ReShow(string memberName)
        {
            base.ReShow(memberName);
            if (!SaveChanges())
            {
                Focus();
                return;
            }
            if (RenewUnit()) RenewUnitLabels();
            Set(memberName);
            Focus();
        }

        private void FrmDxBase_Load_1(object sender, System.EventArgs e)
        {

        }
    }
}
