/*
 * Base for importing irregular sea records. A subclass splits each input line and calls Import
 * with the fields and a record name, and Import uses the DbIrregularSea accessor to replace an
 * existing record or add a new one. Subclasses fill a DrIrregularSea in SetData and may merge data
 * in Superpose. The inherited flags confirmImport, updateAll and addAll are only ever set true
 * here, and once set they suppress the matching prompt on later Import calls; a Cancel or No at an
 * exit prompt sets IsImportCanceled and ends the row with false.
 */
using System;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Import
{
    /**
     * This is the base class fo reading irregular wave data. 
     */
    public abstract class ReadIrrSea : Read
    {

        /// <summary>
        /// Record store used by Import: after a successful Get, ODr holds the stored record that
        /// Import copies and compares against.
        /// </summary>
        public DbIrregularSea dbIrrSea = new DbIrregularSea();

        /**
         * @param irrSea The object to which the data will be stored.
         * @param rowDataStr The data that can be used to populate the first several fields of the object. 
         * @return true if the data is good.
         */
        protected abstract bool SetData(DrIrregularSea irrSea, String[] rowDataStr);

        public ReadIrrSea(String dataFileName) : base(dataFileName)
        {					
        }

        /// <summary>
        /// Does nothing by default, so without an override a row whose SetData returned false is
        /// stored as SetData left the copy.
        /// </summary>
        protected virtual void Superpose(DrIrregularSea irrSea, Object existing)        
        {
        }

        /// <summary>
        /// True only after all three flags are set, that is after the same-data confirmation and
        /// yes-to-all answers for both updates and additions.
        /// </summary>
        public override bool IsQuery()
        {
            return confirmImport && updateAll && addAll;
        }

        /**
         * @param rowDataStr Splitted string from the input data lines, starting from the first field.
         * @param name Irregular wave name.
         * @return true if the data is imported.
         */
        protected bool Import(String[] rowDataStr, String name)
        {
            IsDataGood(rowDataStr);
            // An existing record is edited as a copy, so the stored one stays unchanged until
            // Replace; an unknown name goes to the add branch.
            if (dbIrrSea.Get(name))
            {
                DrIrregularSea irrSea = new DrIrregularSea((DrIrregularSea)dbIrrSea.ODr);
                bool newOk = SetData(irrSea, rowDataStr);
                // superOk is true when the stored record still equals the copy after SetData,
                // meaning the row changes nothing; the comparison goes through the IrregularSea
                // base type.
                bool superOk = ((IrregularSea)(DrIrregularSea)dbIrrSea.ODr).EqualD(irrSea);
                // The same-data prompt appears at most once per instance, because the first Yes
                // sets confirmImport and later identical rows get no prompt.
                if (!confirmImport && superOk)
                {
                    String message = null;
                    if (!newOk)
                    {

                        message = "The new data for Irregular Wave '" + irrSea.Name
                            + "' are the same as those in database. \r\nDo you want to continue for the data import? \r\n" +
                            "Click 'Yes' to superpose the data to the existing mass. \nClick 'No' to exit the import.";
                    }
                    else
                    {
                        message = "The new data for Irregular Wave '" + irrSea.Name
                            + "' are the same as those in database. \r\nDo you want to continue for the rest of data import? \r\n" +
                            "Click 'Yes' to skip the data import for this record. \nClick 'No' to exit the rest of import.";
                    }
                    DialogResult dr = MessageUtil.Confirmation(message);
                    if (DialogResult.No.Equals(dr))
                    {
                        IsImportCanceled = true;
                        return false;
                    }
                    confirmImport = true;
                }

                // A row is written when it changes the record or when SetData returned false,
                // which routes it through Superpose; an identical, successfully set row falls
                // through to return false.
                if (!superOk || !newOk)
                {
                    bool ok = true;
                    if (!updateAll)
                    {
                        String message = null;
                        if (newOk)
                        {
                            message = "Do you want to override the data of Irregular Wave " + irrSea.Name + "? ";
                        }
                        else
                        {
                            message = "Do you want to superpose the new data to Irregular Wave '" + irrSea.Name + "? ";
                        }
                        message += "\nTo exit the import, click the 'Cancel' button.";
                        // OK means yes to all remaining updates, Cancel stops the import, No skips
                        // this record; any other result keeps ok true and updates only this
                        // record.
                        DialogResult dr = new FrmMessageBoxYesToAll(message).ShowDialog();
                        if (DialogResult.OK.Equals(dr))
                        {
                            updateAll = true;
                        }
                        else if (DialogResult.Cancel.Equals(dr))
                        {
                            IsImportCanceled = true;
                            return false;
                        }
                        else if (DialogResult.No.Equals(dr))
                        {
                            ok = false;
                        }
                    }
                    if (updateAll || ok)
                    {
                        if (!newOk)
                        {
                            this.Superpose(irrSea, dbIrrSea.ODr);
                        }
                        // In both the replace and the add paths the record passes through
                        // DbEntity.UpdateQuery before it is stored.
                        DbEntity.UpdateQuery(irrSea, true);
                        return dbIrrSea.Replace(irrSea);
                    }
                }
            }
            else
            {
                bool ok = true;
                // Same three-way prompt as the update path, with addAll as the yes-to-all flag.
                if (!addAll)
                {
                    DialogResult dr = new FrmMessageBoxYesToAll("Do you want to add Irregular Wave, '" + name + "'?").ShowDialog();
                    if (DialogResult.OK.Equals(dr))
                    {
                        addAll = true;
                    }
                    else if (DialogResult.Cancel.Equals(dr))
                    {
                        IsImportCanceled = true;
                        return false;
                    }
                    else if (DialogResult.No.Equals(dr))
                    {
                        ok = false;
                    }
                }
                if (addAll || ok)
                {
                    // A fresh record is filled from the row; the add path never calls Superpose.
                    DrIrregularSea irrSea2 = new DrIrregularSea();
                    SetData(irrSea2, rowDataStr);
                    DbEntity.UpdateQuery(irrSea2, true);
                    if (dbIrrSea.Add(irrSea2))
                    {
                        return true;
                    }
                }
            }
            // Reached when the record was skipped, its data was unchanged, or Add failed.
            return false;
        }

    }
}
