/*
 * Imports one parsed data row into the SlipSlide element table, updating a stored element of the
 * same name or adding a new one. Subclasses fill the element from the row through SetData. The
 * updateAll, addAll and confirmImport flags carry the user's "to all" answers from one row to the
 * next, so those prompts stop once chosen. Setting IsImportCanceled records that the user stopped
 * the import.
 */
using System;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;
using System.Windows.Forms;

namespace com.solvetix.CapView.Import
{
    public abstract class ReadSlipSlide : Read
    {
        public DbSlipSlideElem dbSlipSlide = new DbSlipSlideElem();
        /// <summary>
        /// Used only to store a group created for a row whose group does not exist yet.
        /// </summary>
        DbGroup dbGroup = new DbGroup();

        public ReadSlipSlide(string dataFileName)
            : base(dataFileName) { }

        protected bool Import(string[] rowDataStr, string name)
        {
            IsDataGood(rowDataStr);

            if (dbSlipSlide.Get(name))
            {
                // Starts from a copy of the stored record so fields SetData leaves alone keep
                // their database values, and the comparison sees only changes from the row.
                DrSlipSlideElem drSlipSlideElem = new DrSlipSlideElem((DrSlipSlideElem)dbSlipSlide.ODr);
                SetData(drSlipSlideElem, rowDataStr);
                if (!((DrSlipSlideElem)dbSlipSlide.ODr).EqualD(drSlipSlideElem))
                {
                    bool tmpUpdate = true;
                    if (!updateAll)
                    {
                        // OK acts as yes-to-all; any result other than OK, Cancel or No leaves
                        // tmpUpdate true, so only this element is updated.
                        DialogResult dialogResult = (new FrmMessageBoxYesToAll("Do you want to update SlipSlide element '" + drSlipSlideElem.Name + "'?")).ShowDialog();
                        if (DialogResult.OK.Equals(dialogResult))
                        {
                            updateAll = true;
                        }
                        else if (DialogResult.Cancel.Equals(dialogResult))
                        {
                            IsImportCanceled = true;
                            return false;
                        }
                        else if (DialogResult.No.Equals(dialogResult))
                        {
                            tmpUpdate = false;
                        }
                    }

                    if (updateAll || tmpUpdate)
                    {
                        // The record is replaced by deleting the old row and adding the modified
                        // copy, and the result of that add is returned.
                        dbSlipSlide.Delete();
                        return dbSlipSlide.Add(drSlipSlideElem);
                    }
                }
                else if (!confirmImport)
                {
                    // Identical data is skipped. A Yes sets confirmImport so later identical rows
                    // pass without asking, and the row returns false either way.
                    DialogResult dialogResult = MessageUtil.Confirmation("Skip the data update to SlipSlide element '" + drSlipSlideElem.Name
                        + "' since this record of data are the same as those in database.\r\n" + "Do you want to continue for the rest of data import?'");
                    if (DialogResult.No.Equals(dialogResult))
                    {
                        IsImportCanceled = true;
                    }
                    else
                    {
                        confirmImport = true;
                    }
                }
            }
            else
            {
                bool tmpAdd = true;
                if (!addAll)
                {
                    DialogResult dialogResult = (new FrmMessageBoxYesToAll("Do you want to add new SlipSlide element '" + name + "'?")).ShowDialog();
                    if (DialogResult.OK.Equals(dialogResult))
                    {
                        addAll = true;
                    }
                    else if (DialogResult.Cancel.Equals(dialogResult))
                    {
                        IsImportCanceled = true;
                        return false;
                    }
                    else if (DialogResult.No.Equals(dialogResult))
                    {
                        tmpAdd = false;
                    }
                }

                if (addAll || tmpAdd)
                {
                    // The first column is the group name; a missing group is created as a
                    // SlipSlide group before the element is added.
                    string grpName = GroupBase.GetGroupNameWithDash(rowDataStr[0]);
                    DrGroup drGroup = DbGroup.GetGroup(grpName);
                    if (null == drGroup)
                    {
                        drGroup = new DrGroup();
                        drGroup.Name = grpName;
                        drGroup.ElementType = EleType.SlipSlide;
                        dbGroup.Add(drGroup);
                    }

                    DrSlipSlideElem drSlipSlideElem = new DrSlipSlideElem();
                    SetData(drSlipSlideElem, rowDataStr);

                    DbEntity.UpdateQuery(drSlipSlideElem, true);
                    if (dbSlipSlide.Add(drSlipSlideElem))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        protected abstract void SetData(DrSlipSlideElem s, string[] rowDataStr);
    }
}
