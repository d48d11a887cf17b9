using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Base of the table imports that keep one record a row under the row's name: a stored record
	/// is changed on a copy, so values a row leaves out keep theirs, and replaced after
	/// confirmation when the row changes it; a new record is added after confirmation, with its
	/// group when GetElementType names one. Kind names the records in the questions.
	/// </summary>
	public abstract class ReadRecord<T> : Read where T : HasName
	{
		protected DbListHasName Db;
		private string Kind;
		private DbGroup dbGroup = new DbGroup();

		protected ReadRecord(string dataFileName, DbListHasName db, string kind) : base(dataFileName)
		{
			Db = db;
			Kind = kind;
		}

		protected abstract T Copy(T stored);

		protected abstract T NewRecord();

		/// <summary>
		/// Sets the record (named already) from the row.
		/// </summary>
		protected abstract void SetData(T r, string[] rowDataStr);

		/// <summary>
		/// By default the group and member names of the first two columns.
		/// </summary>
		protected virtual string GetRecordName(string[] rowDataStr)
		{
			return GetMemberName(rowDataStr);
		}

		protected virtual bool IsUnchanged(T stored, T changed)
		{
			return stored.Equal(changed);
		}

		/// <summary>
		/// The element type of the group (named in the first column) a new record's group is
		/// created with, or -1 for records without groups.
		/// </summary>
		protected virtual int GetElementType(string[] rowDataStr)
		{
			return -1;
		}

		/// <summary>
		/// Readies the project for the new record of the row, by default its group; false skips
		/// the row.
		/// </summary>
		protected virtual bool PrepareNew(string[] rowDataStr)
		{
			int elementType = GetElementType(rowDataStr);
			string groupName = GroupBase.GetGroupNameWithDash(rowDataStr[0]);
			if (elementType >= 0 && DbGroup.GetGroup(groupName) == null)
			{
				DrGroup group = new DrGroup();
				group.Name = groupName;
				group.ElementType = elementType;
				dbGroup.Add(group);
			}
			return true;
		}

		protected override bool Import(string[] rowDataStr)
		{
			string name = GetRecordName(rowDataStr);
			if (Db.Get(name))
			{
				T stored = (T)Db.ODr;
				T changed = Copy(stored);
				SetData(changed, rowDataStr);
				if (IsUnchanged(stored, changed))
				{
					ConfirmSkipUnchanged(Kind, name);
					return false;
				}
				if (!Confirm(ref updateAll, "Do you want to update " + Kind + " '" + name + "'?\r\nTo exit the import, click the 'Cancel' button."))
					return false;
				DbEntity.UpdateQuery(changed, true);
				return Db.Replace(changed);
			}
			if (!Confirm(ref addAll, "Do you want to add new " + Kind + " '" + name + "'?") || !PrepareNew(rowDataStr))
				return false;
			T r = NewRecord();
			r.Name = name;
			SetData(r, rowDataStr);
			DbEntity.UpdateQuery(r, true);
			return Db.Add(r);
		}

		/// <summary>
		/// Skips the row with a message when the node is not in the model.
		/// </summary>
		protected bool NodeExists(string nodeName)
		{
			if (DbScreen.Node.Contains(nodeName))
				return true;
			status.NextMessage("Skip the data of undefined node " + nodeName + ": " + CurrentLine);
			return false;
		}
	}
}
