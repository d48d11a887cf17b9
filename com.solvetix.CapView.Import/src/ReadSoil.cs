/*
 * Base class for importing soil material rows. A subclass splits and maps each row, and Import
 * decides whether the row updates a stored material, adds a new one or is skipped. Import looks
 * the name up in dbSoilPyMat, applies the row through the abstract SetData to a record built from
 * the stored one, and compares the two with EqualD. Dialog answers are kept in updateAll, addAll
 * and confirmImport so later rows can skip the prompt. A Cancel answer sets IsImportCanceled.
 */
using System;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Rendering3D;
using com.solvetix.UtilG;
using netDxf;
using Unit = com.solvetix.CapView.Util.CapUnit;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Soil Material Data Import
	/// </summary>
	public abstract class ReadSoil : Read
	{
        /// <summary>
        /// Set the data for the input soil data s
        /// </summary>
        /// <param name="s"></param>
        /// <param name="rowDataStr"></param>
        protected abstract void SetData(DrSoilPyMat s, String[] rowDataStr);

        public ReadSoil(String dataFileName) : base(dataFileName)
		{ }

        /// <summary>
        /// Import calls Get on this object before reading ODr, so ODr is taken as the stored record
        /// for the looked-up name.
        /// </summary>
        public DbSoilPyMat dbSoilPyMat = new DbSoilPyMat();

        /// <summary>
        /// Returns true only when Add stored a record. Identical data, a No or Cancel answer and a
        /// failed Add all return false.
        /// </summary>
        protected bool Import(String[] rowDataStr, String name)
        {
            IsDataGood(rowDataStr);

            if (dbSoilPyMat.Get(name))
            {
                // The row is applied to a record built from the stored one, so EqualD can compare
                // the edited version against what is stored.
                DrSoilPyMat s = new DrSoilPyMat((DrSoilPyMat)dbSoilPyMat.ODr);
                SetData(s, rowDataStr);
                if (!((DrSoilPyMat)dbSoilPyMat.ODr).EqualD(s))
                {
                    bool doUpdate = true;
                    // An OK answer sets updateAll, so later differing records are replaced without
                    // asking. Cancel stops the import, No leaves this record as stored, and any
                    // other answer updates just this one.
                    if (!updateAll)
                    {
                        DialogResult dr = new FrmMessageBoxYesToAll("Do you want to update Soil Material, '"+ s.Name + "'?").ShowDialog();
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
                        // Delete is called with no key right after Get found this name. Add then
                        // stores the edited record, and its result becomes the return value.
                        dbSoilPyMat.Delete();
                        return dbSoilPyMat.Add(s);
                    }
                }
                else
                    if (!confirmImport)
                {
                    // For identical data the user is asked only once. Any answer but No sets
                    // confirmImport, so later identical records are skipped silently; No flags the
                    // import as canceled. Either way this record returns false.
                    DialogResult dr = MessageUtil.Confirmation("Skip the data update to soil material " + s.Name + " since this record of data are the same as those in database.\r\nDo you want to continue for the rest of data import?'");
                    if (DialogResult.No.Equals(dr))
                        IsImportCanceled = true;
                    else
                        confirmImport = true;
                }
            }
            else
            {
                bool doNew = true;
                // Answers are handled the same way as in the update prompt, but tracked in addAll.
                if (!addAll)
                {
                    DialogResult dr = new FrmMessageBoxYesToAll("Do you want to add new Soil Material, '" + name + "'?").ShowDialog();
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
                    // New records start from a fresh DrSoilPyMat, so fields the row does not
                    // supply keep whatever the new object holds.
                    DrSoilPyMat s = new DrSoilPyMat();
                    SetData(s, rowDataStr);
                    if (dbSoilPyMat.Add(s))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Return the name of the soil object
        /// </summary>
        /// <param name="names"></param>
        /// <returns></returns>
        protected String GetSoilName(String[] names)
        {
            // The soil name is the first column.
            return names[0];
        }
    }
}
