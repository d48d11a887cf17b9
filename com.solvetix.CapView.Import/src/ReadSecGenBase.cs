/*
 * Holds the add-or-update logic shared by general-section readers. Import looks the row's name up
 * in the section database. For an existing section, the subclass's SetData is applied to a
 * DrSecGeneral built from the stored record, which is replaced only if the result differs. A
 * missing section is built fresh and added. Dialogs ask before each change unless a yes-to-all
 * answer was given, and updateAll, addAll, confirmImport and IsImportCanceled keep those answers
 * across rows.
 */
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;
using FrmMessageBoxYesToAll = com.solvetix.UtilG.FrmMessageBoxYesToAll;

namespace com.solvetix.CapView.Import
{

	public abstract class ReadSecGenBase : Read
	{
		protected abstract void SetData(DrSecGeneral sec, string[] rowDataStr);

		public DbSecGeneral dbSecGen = DbScreen.SecGen;

		public ReadSecGenBase(string dataFileName) : base(dataFileName)
		{ }

		protected bool Import(string[] rowDataStr, string name)
		{
			if (!IsDataGood(rowDataStr))
			{
				return false;
			}

			if (dbSecGen.Get(name))
			{
				// Built from the stored section, so that EqualD can tell whether the row changes
				// anything.
				DrSecGeneral sec = new DrSecGeneral(
					(SecGeneral) dbSecGen.ODr);

				SetData(sec, rowDataStr);

				if (!((SecGeneral) dbSecGen.ODr).EqualD(sec))
				{
					bool update = true;

					if (!updateAll)
					{
						DialogResult result =
							new FrmMessageBoxYesToAll(
								"Do you want to update general Section, '" + sec.Name + "'?")
							.ShowDialog();

						// OK means yes to all and sets updateAll, and Cancel stops the whole
						// import. No skips only this row. Any other result leaves update true.
						if (DialogResult.OK.Equals(result))
						{
							updateAll = true;
						}
						else if (DialogResult.Cancel.Equals(result))
						{
							IsImportCanceled = true;
							return false;
						}
						else if (DialogResult.No.Equals(result))
						{
							update = false;
						}
					} //end of !updateAll

					if (updateAll || update)
					{
						// Delete takes no name, so it acts on the record selected by the earlier
						// Get; the edited copy is then added in its place.
						dbSecGen.Delete();
						return dbSecGen.Add(sec);
					}
				} //end of not equal with existing section
				else
				{
					// An unchanged row is reported once. No marks the import as canceled, while
					// any other answer suppresses further reports of unchanged rows.
					if (!confirmImport)
					{
						DialogResult result =
							MessageUtil.Confirmation("Skip the data update to general section " + sec.Name +
							                         " since this record of data are the same as those in database.\r\n" +
							                         "Do you want to continue for the rest of data import?'");
						if (DialogResult.No.Equals(result))
						{
							IsImportCanceled = true;
						}
						else
						{
							confirmImport = true;
						}
					}
				}
			} //end of section exists
			else
			{
				bool add = true;
				if (!addAll)
				{
					DialogResult result =
						new FrmMessageBoxYesToAll(
							"Do you want to add new general Section, '" + name + "'?")
						.ShowDialog();

					if (DialogResult.OK.Equals(result))
					{
						addAll = true;
					}
					else if (DialogResult.Cancel.Equals(result))
					{
						IsImportCanceled = true;
						return false;
					}
					else if (DialogResult.No.Equals(result))
					{
						add = false;
					}
				} //end of !addAll

				if (addAll || add)
				{
					// A fresh object, so any optional columns the row omits keep whatever defaults
					// DrSecGeneral has.
					DrSecGeneral sec = new DrSecGeneral();

					SetData(sec, rowDataStr);

					if (dbSecGen.Add(sec))
					{
						return true;
					}
				} //end of add
			} //end of section does not exist

			// Skipped, unchanged, declined and failed rows all return false, so false alone does
			// not mean an error.
			return false;
		} //End of import
	}
}
