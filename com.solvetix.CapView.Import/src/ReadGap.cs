/*
 * Base for gap element imports, with subclasses parsing rows through SetData. Import either
 * updates an existing element by deleting and re-adding it, or adds a new one after making sure
 * its group exists. Prompts share the updateAll, addAll, confirmImport and IsImportCanceled flags
 * inherited from Read, so yes-to-all and cancel answers hold for the rest of the file.
 */
using System;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;

using System.Windows.Forms;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Summary description for ReadGap.
	/// </summary>
	public abstract class ReadGap:Read
	{
		public DbGapElement dbGap = new DbGapElement();
		/// <summary>
		/// Used only to add a group that DbGroup.GetGroup did not find.
		/// </summary>
		private DbGroup dbGroup = new DbGroup();

		public ReadGap(string dataFileName):base(dataFileName)
		{
		}

		protected abstract void SetData(DrGapElement s, string[] rowDataStr);

		protected bool Import(string[] rowDataStr, string name)
		{
			IsDataGood(rowDataStr);
			if (dbGap.Get(name))
			{
				DrGapElement newOne = new DrGapElement((DrGapElement)dbGap.ODr);
				SetData(newOne, rowDataStr);
				// EqualD compares the stored element with the candidate filled from the row, and
				// an update is offered only when they differ.
				if (! ((GapElement)dbGap.ODr).EqualD(newOne))
				{
					bool b = true;
					if (!updateAll)
					{
						DialogResult result = new FrmMessageBoxYesToAll("Do you want to update Gap element '" + newOne.Name + "'?").ShowDialog();
						if (System.Windows.Forms.DialogResult.OK.Equals(result))
							updateAll = true;
						else if (System.Windows.Forms.DialogResult.Cancel.Equals(result))
						{
							IsImportCanceled = true;
							return false;
						}
						else if (System.Windows.Forms.DialogResult.No.Equals(result))
							b = false;
					}

					if (updateAll | b)
					{
						// Delete acts on the record Get selected, and Add then stores the
						// candidate under the same name.
						dbGap.Delete();
						return dbGap.Add(newOne);
					}
				}
				else
				{
					if (!confirmImport)
					{
						DialogResult r = MessageUtil.Confirmation("Skip the data update to Gap element '" + newOne.Name + "' since this record of data are the same as those in database.\r\nDo you want to continue for the rest of data import?'");
						// Answering No marks the import canceled but still returns false for this
						// row; any other answer stops this prompt from appearing again.
						if (System.Windows.Forms.DialogResult.No.Equals(r)) 
							IsImportCanceled = true;
						else
							confirmImport = true;
					}
				}
			}
			else
			{
				bool b = true;
				if (!addAll)
				{
					DialogResult result = new FrmMessageBoxYesToAll("Do you want to add new Gap element '" + name + "'?").ShowDialog();
					if (System.Windows.Forms.DialogResult.OK.Equals(result))
						addAll = true;
					else if (System.Windows.Forms.DialogResult.Cancel.Equals(result))
					{
						IsImportCanceled = true;
						return false;
					}
					else if (System.Windows.Forms.DialogResult.No.Equals(result))
						b = false;
				}

				if (addAll | b)
				{
					// The group name is derived from the first column, and a missing group is
					// created with ElementType.Gap before the element is added.
					string groupName = GroupBase.GetGroupNameWithDash(rowDataStr[0]);
					DrGroup drGrp = DbGroup.GetGroup(groupName);
					if (drGrp == null)
					{
						drGrp = new DrGroup();
						drGrp.Name = groupName;
						drGrp.ElementType = ElementType.Gap;
						dbGroup.Add(drGrp);
					}
					DrGapElement drGap = new DrGapElement();				
					SetData(drGap, rowDataStr);
					DbEntity.UpdateQuery(drGap, true);
					if (dbGap.Add(drGap))
						return true;
				}
			}
			return false;
		}
	}
}
