/*
 * Base class for wind load element imports. Subclasses split and map each row, and Import decides
 * whether the row updates a stored element, adds a new one or is skipped. Import looks the member
 * name up in dbWLE, applies the row through the abstract SetData to a record built from the stored
 * one, and compares the two with EqualD. Prompt answers are kept in updateAll, addAll and
 * confirmImport for later rows, and Cancel sets IsImportCanceled. For a new element, its group is
 * created first when missing.
 */
using System;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using Unit = com.solvetix.CapView.Util.CapUnit;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Wind Load Element Import
	/// </summary>
	public abstract class ReadWindLoadElement : Read
	{
        /// <summary>
        /// Set the data for the input member data wle.
        /// </summary>
        /// <param name="wle"></param>
        /// <param name="rowDataStr"></param>
        protected abstract void SetData(DrWindLoadElem wle, String[] rowDataStr);

        public ReadWindLoadElement(String dataFileName) : base(dataFileName)
		{	}

        /// <summary>
        /// Used for lookup, deletion and insertion; Get runs before ODr is read.
        /// </summary>
        public DbWindLoadElem dbWLE = new DbWindLoadElem();
        /// <summary>
        /// This instance is used only to add groups; group lookup goes through the static
        /// DbGroup.GetGroup.
        /// </summary>
        private DbGroup dbGroup = new DbGroup();

        /// <summary>
        /// Returns true only when Add stored a record. Identical data, a No or Cancel answer, or a
        /// failed Add return false.
        /// </summary>
        protected bool Import(String[] rowDataStr, String name)
        {
            IsDataGood(rowDataStr);

            if (dbWLE.Get(name))
            {
                DrWindLoadElem wle = new DrWindLoadElem((DrWindLoadElem)dbWLE.ODr);
                // The node-checking subclasses throw from SetData. On this path that happens
                // before Delete, so the stored element is untouched.
                SetData(wle, rowDataStr);
                if (!((DrWindLoadElem)dbWLE.ODr).EqualD(wle))
                {
                    bool doUpdate = true;
                    // OK sets updateAll for later rows, and Cancel sets IsImportCanceled and
                    // returns false. No keeps the stored element, and any other answer updates
                    // this one.
                    if (!updateAll)
                    {
                        DialogResult dr = new FrmMessageBoxYesToAll("Do you want to update Wind Load element '" + wle.Name + "'?").ShowDialog();
                        if (DialogResult.OK.Equals(dr))
                            updateAll = true;
                        else
                            if (DialogResult.Cancel.Equals(dr))
                        {
                            IsImportCanceled = true;
                            return false;
                        }
                        else if (DialogResult.No.Equals(dr))
                            doUpdate = false;
                    }
                    if (updateAll | doUpdate)
                    {
                        // Delete runs just after Get found this name. Add then stores the edited
                        // element, and its result is returned.
                        dbWLE.Delete();
                        return dbWLE.Add(wle);
                    }
                }
                else
                    if (!confirmImport)
                {
                    // For identical data the user is asked only once. Any answer but No sets
                    // confirmImport so later identical elements pass silently, and No flags
                    // cancellation. This record returns false either way.
                    DialogResult dr = MessageUtil.Confirmation("Skip the data update to Wind Load element '" + wle.Name 
                        + "' since this record of data are the same as those in database.\r\nDo you want to continue for the rest of data import?'");
                    if (DialogResult.No.Equals(dr))
                        IsImportCanceled = true;
                    else
                        confirmImport = true;
                }
            }
            else
            {
                bool doNew = true;
                // Answers are handled as in the update prompt, but tracked in addAll.
                if (!addAll)
                {
                    DialogResult dr = new FrmMessageBoxYesToAll("Do you want to add new Wind Load element '" + name + "'?").ShowDialog();
                    if (DialogResult.OK.Equals(dr))
                        addAll = true;
                    else
                        if (DialogResult.Cancel.Equals(dr))
                    {
                        IsImportCanceled = true;
                        return false;
                    }
                    else if (DialogResult.No.Equals(dr))
                        doNew = false;
                }
                if (addAll | doNew)
                {
                    // add the group
                    string groupName = GroupBase.GetGroupNameWithDash(rowDataStr[0]);
                    // The group name is derived from the first column. ElementType 4 is written
                    // only on a group created here; an existing group is reused as it is.
                    DrGroup groupD = DbGroup.GetGroup(groupName);
                    if (groupD == null)
                    {
                        groupD = new DrGroup();
                        groupD.Name = groupName;
                        groupD.ElementType = 4;
                        dbGroup.Add(groupD);
                    }

                    // add the member
                    DrWindLoadElem drWLE = new DrWindLoadElem();
                    SetData(drWLE, rowDataStr);
                    DbEntity.UpdateQuery(drWLE, true);
                    if (dbWLE.Add(drWLE))
                        return true;
                }
            }
            return false;
        }
        
    } // ReadWindLoadElement
}
