/*
 * Imports one plate row at a time. Import looks the plate up by name and builds the row's values
 * through the subclass's SetData, either on a copy of the stored plate or on a new one. It then
 * replaces the stored plate or adds the new one. The inherited flags updateAll, addAll,
 * confirmImport and IsImportCanceled keep the user's answers from row to row, so a "yes to all" or
 * a cancel given once holds for the rest of the import. New plates get their group, built from the
 * row's first column, before they are added.
 */
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Base of the plate (quadrilateral) element imports: rows start with the group and member
	/// names; new plates get a plate group when theirs is missing.
	/// </summary>
	public abstract class ReadPlate : Read
	{
		/// <summary>
		/// Get(name) leaves the found plate in ODr, which Import copies and compares.
		/// </summary>
		public DbQuadElem dbQuad = new DbQuadElem();
		/// <summary>
		/// Adds the groups that new plates need when theirs is not found.
		/// </summary>
		private DbGroup dbGroup = new DbGroup();

		public ReadPlate(string dataFileName) : base(dataFileName)
		{
		}

		/// <summary>
		/// Fills c from the row's columns; called for both updated and new plates.
		/// </summary>
		protected abstract void SetData(DrQuadElem c, string[] rowDataStr);

		/// <summary>
		/// An existing plate is updated after confirmation when the row changes it; a new one is
		/// added after confirmation.
		/// </summary>
		protected bool Import(string[] rowDataStr, string name)
		{
			if (dbQuad.Get(name))
			{
				// A copy is changed rather than the stored plate, so EqualD can still compare the
				// row's values with those in the database.
				DrQuadElem q = new DrQuadElem((DrQuadElem)dbQuad.ODr);
				SetData(q, rowDataStr);
				if (!((QuadElem)dbQuad.ODr).EqualD(q))
				{
					bool doUpdate = true;
					if (!updateAll)
					{
						// OK means update this and every later changed plate without asking;
						// Cancel stops the whole import; No skips only this plate; any other
						// answer updates it.
						DialogResult dr = new FrmMessageBoxYesToAll("Do you want to update Plate element '" + q.Name + "'?").ShowDialog();
						if (DialogResult.OK.Equals(dr))
							updateAll = true;
						else if (DialogResult.Cancel.Equals(dr))
						{
							IsImportCanceled = true;
							return false;
						}
						else if (DialogResult.No.Equals(dr))
							doUpdate = false;
					}
					if (updateAll | doUpdate)
					{
						DbEntity.UpdateQuery(q, true);
						return dbQuad.Replace(q);
					}
				}
				else if (!confirmImport)
				{
					DialogResult dr = MessageUtil.Confirmation("Skip the data update to Plate element '" + q.Name + "' since this record of data are the same as those in database.\r\nDo you want to continue for the rest of data import?");
					if (DialogResult.No.Equals(dr))
						IsImportCanceled = true;
					else
						confirmImport = true;
				}
			}
			else
			{
				bool doNew = true;
				if (!addAll)
				{
					// Same answers as for updates: OK adds every later new plate, Cancel stops the
					// import, No skips only this one.
					DialogResult dr = new FrmMessageBoxYesToAll("Do you want to add new Plate element '" + name + "'?").ShowDialog();
					if (DialogResult.OK.Equals(dr))
						addAll = true;
					else if (DialogResult.Cancel.Equals(dr))
					{
						IsImportCanceled = true;
						return false;
					}
					else if (DialogResult.No.Equals(dr))
						doNew = false;
				}
				if (addAll | doNew)
				{
					// The plate group is created as a QUADELEM group only when no group of that
					// name exists yet.
					string groupName = GroupBase.GetGroupNameWithDash(rowDataStr[0]);
					if (DbGroup.GetGroup(groupName) == null)
					{
						DrGroup group = new DrGroup();
						group.Name = groupName;
						group.ElementType = (int)GeneralEnumerators.ElementType.QUADELEM;
						dbGroup.Add(group);
					}
					DrQuadElem c = new DrQuadElem();
					SetData(c, rowDataStr);
					DbEntity.UpdateQuery(c, true);
					return dbQuad.Add(c);
				}
			}
			// False for a skipped, unchanged or canceled row.
			return false;
		}
	}
}
