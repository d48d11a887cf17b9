/*
 * Windows form that adds and renames entity records whose names take the form "group-member". Add
 * checks the name, creates the group record if a subclass names one that is not yet listed, then
 * runs the base add. Renaming asks for confirmation, adds the record under the new name and then
 * deletes the old one. GetGroupNameWithDash returns null here, so no group is created unless a
 * subclass overrides it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// Entity form for records whose names carry a group prefix.
	/// </summary>
    public class FrmDbEntityInGroup : FrmDbEntity
    {
        private System.ComponentModel.Container components;

        public FrmDbEntityInGroup()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // pnlDbButtons
            // 
            this.pnlDbButtons.Location = new System.Drawing.Point(0, 177);
            this.pnlDbButtons.Size = new System.Drawing.Size(477, 74);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(169, 13);
            // 
            // FrmDbEntityInGroup
            // 
            this.ClientSize = new System.Drawing.Size(452, 255);
            this.Name = "FrmDbEntityInGroup";
            this.Text = "FrmDbEntityInGroup";
            this.ResumeLayout(false);

        }
        #endregion
        protected override void btnAdd_Click(object sender, System.EventArgs e)
        {
            // The bool result is dropped because Add already shows a message for each rejected
            // name.
            Add();
        }
        protected override bool Add()
        {
            // Rejects null and short names, so "A-" fails while "A-B" passes.
            if (EntityName == null || EntityName.Length < 3)
            {
                MessageUtil.BadData("The object name requires at least 3 letters with one hyphen character.");
                return false;
            }
            // Checks only that a hyphen is present, not where it is or how many there are, so
            // "-AB" passes.
            if (!EntityName.Contains("-"))
            {
                MessageUtil.BadData("The object name requires one hyphen character to separate its group name from its member name.");
                return false;
            }
            AddGroupIfNeeded();
            return base.Add();
        }
        protected virtual string GetGroupNameWithDash() { return null; }
        private void AddGroupIfNeeded()
        {
            string groupName = GetGroupNameWithDash();
            // No group is added when the subclass supplies no name or when the group is already
            // listed.
            if (groupName == null) return;
            if (DbStatic.Group.HasThisNameInList(groupName)) return;
            AddGroup(groupName);
        }
        private void AddGroup(string groupName)
        {
            // The new group starts as a copy of the group found from the current record's name
            // prefix, then takes the new name.
            DrGroup oDr = new DrGroup(DbGroup.GetGroup(GroupBase.GetGroupNameWithDash(((HasName)DB.ODr).Name)));
            oDr.Name = groupName;
            DbStatic.Group.Add(oDr);
        }
        protected override void ChangeRecordNameWithWarning()
        {
            if (MessageBox.Show("Do you want to change this record name fromw " + DB.Name + " to " + EntityName + "?",
                "New Record Name " + EntityName,
                MessageBoxButtons.YesNo).Equals(DialogResult.No))
            {
                return;
            }
            ChangeRecordName();
        }
        protected virtual void ChangeRecordName()
        {
            string originalName = DB.Name;
            // If Add rejects the name, the old record stays and nothing is deleted.
            if (Add())
            {
                // The new object is built from the current record before the old name is deleted,
                // and it then becomes the shown record.
                HasName newn = (HasName)DB.NewObject(DB.ODr);
                ((DbEntityListHasName)DB).Delete(originalName);
                DB.ODr = newn;
                DB.Name = newn.Name;
                SetAndShow();
            }
        }
    }
}
