/*
 * Shared base for imports that write pile elements. Import finds the element by the given name and
 * either updates it when the row changes it or adds it when it is new, asking the user first
 * unless a yes-to-all answer is already on record. Subclasses supply only SetData, which turns a
 * row into a DrPileElem. This class handles the comparison, the prompts, the group lookup and
 * creation, and the database writes. Each element written passes through DbEntity.UpdateQuery
 * before Replace or Add.
 */
using System;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
    public abstract class ReadPsas : Read
    {
        public DbPileElem dbPileElem = new DbPileElem();
        /// <summary>
        /// This is used only to add a group when no group matches a new element's group name; the
        /// lookup itself goes through the static DbGroup.GetGroup.
        /// </summary>
        private DbGroup dbGroup = new DbGroup();

        public ReadPsas(string dataFileName) : base(dataFileName) { }

        protected bool Import(string[] rowDataStr, string name)
        {            
            IsDataGood(rowDataStr);
            if(dbPileElem.Get(name))
            {
                // The row is overlaid on a copy of the stored element, so an unchanged element is
                // not rewritten.
                DrPileElem m0 = new DrPileElem((DrPileElem)dbPileElem.ODr);
                SetData(m0, rowDataStr);
                if(!((DrPileElem)dbPileElem.ODr).Equal(m0))
                {
                    bool update = true;
                    if(!updateAll)
                    {
                        // OK acts as yes to all for later updates, No skips this element, and
                        // Cancel marks the import cancelled and returns false.
                        DialogResult r = (new UtilG.FrmMessageBoxYesToAll("Do you want to update PSAS element, '" + m0.Name + "'?")).ShowDialog();
                        if(DialogResult.OK.Equals(r)) updateAll = true;
                        else if(DialogResult.Cancel.Equals(r))
                        {
                            IsImportCanceled = true;
                            return false;
                        }
                        else if(DialogResult.No.Equals(r)) update = false;
                    }
                    if(updateAll || update)
                    {                        
                        // The updated element goes through UpdateQuery and then replaces the
                        // stored one; the result of Replace is returned.
                        DbEntity.UpdateQuery(m0, true);
	                    return dbPileElem.Replace(m0);                        
                    }
                }
                else
                {
                    if(!confirmImport)
                    {
                        // For an identical element the user is asked once whether to continue, and
                        // a yes sets confirmImport so later identical rows are skipped without
                        // asking.
                        DialogResult r = MessageUtil.Confirmation("Skip the data update to PSAS element " + m0.Name + " since this record of data are the same as those in database.\r\nDo you want to continue for the rest of data import?'");
                        if(DialogResult.No.Equals(r)) IsImportCanceled = true;
                        else confirmImport = true;
                    }
                }
            }
            else
            {
                bool add = true;
                if(!addAll)
                {
                    DialogResult r = (new UtilG.FrmMessageBoxYesToAll("Do you want to add new PSAS element, '" + name + "'?")).ShowDialog();
                    if(DialogResult.OK.Equals(r)) addAll = true;
                    else if(DialogResult.Cancel.Equals(r))
                    {
                        IsImportCanceled = true;
                        return false;
                    }
                    else if(DialogResult.No.Equals(r)) add = false;
                }
                if(addAll || add)
                {                    
                    // Token 0 holds the group name, which is passed through GetGroupNameWithDash
                    // before the lookup.
                    string gName = GroupBase.GetGroupNameWithDash(rowDataStr[0]);
                    DrGroup group = DbGroup.GetGroup(gName);
                    // When no group exists under that name, one is created with ElementType 8
                    // before the element is added.
                    if(group == null)
                    {
                        group = new DrGroup();
                        group.Name = gName;
                        group.ElementType = 8;
                        dbGroup.Add(group);
                    }
                    DrPileElem m1 = new DrPileElem();
                    SetData(m1, rowDataStr);
                    DbEntity.UpdateQuery(m1, true);
                    if(dbPileElem.Add(m1)) return true;                   
                }
            }
            return false;
        }

        /// <summary>
        /// Subclasses map a row's tokens onto the element; Import calls this both on a copy of an
        /// existing element and on a new one.
        /// </summary>
        protected abstract void SetData(DrPileElem n, string[] rowDataStr);
    }
}
