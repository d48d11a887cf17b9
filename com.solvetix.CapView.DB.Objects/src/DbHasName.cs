using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects.Util;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Base for records keyed by Name. ODr holds the current record; with cap.mdb (DbOption 0 and
	/// CapMdbActive) the statements of the record (IDr) reach the table, otherwise the CSV file of
	/// the table is read and written by the list classes.
	/// Also holds the change flags shared by all tables and the automatic backup of the project.
	/// </summary>
	public abstract class DbHasName : Db
	{
		public string Name;

		/// <summary>
		/// Number of stored operations after which the project is saved to its backup folder.
		/// </summary>
		public static int MaxNoOfChangesBK = 1;
		private static int noOfChangesBK = 0;
		private static bool autoBackupOn = true;
		private static bool savingToBackup = false;
		private const string BackupExtension = ".bk";
		private const string BackupIndicatorFileName = "BackupIndicator.txt";

		#region Constructor
		public DbHasName() : base()
		{
		}
		public DbHasName(DataRow dr) : base(dr)
		{
		}
		/// <summary>
		/// Loads the record of that name into ODr when it exists.
		/// </summary>
		public DbHasName(string name) : base()
		{
			Get(name);
		}
		public DbHasName(string name, string dataBaseName) : base(dataBaseName)
		{
			Get(name);
		}
		#endregion

		public abstract object NewObject(DataRow dr);
		public abstract object NewObject(string[] strs);

		#region Statements of the current record
		private static bool IsMdbUsed()
		{
			return Db.DbOption == DbOptions.MDB && Db.CapMdbActive;
		}
		public override string GetTableName()
		{
			IDr dr = ODr as IDr;
			return dr == null ? null : dr.GetTableName();
		}
		protected override string GetSelectAllStmt()
		{
			return "select * from " + GetTableName();
		}
		protected override string GetSelectStmt()
		{
			return "select * from " + GetTableName() + " where Name={1}";
		}
		protected override string GetDeleteStmt()
		{
			return "delete from " + GetTableName() + " where Name={1}";
		}
		protected override string GetUpdateStmt()
		{
			return ((IDr)ODr).GetUpdateStmt();
		}
		protected override string GetInsertStmt()
		{
			return ((IDr)ODr).GetInsertStmt();
		}
		protected override string GetInsertStmt(bool useDbId)
		{
			return ((IDr)ODr).GetInsertStmt();
		}
		protected override void SetDataDefaults()
		{
			IDr dr = ODr as IDr;
			if (dr != null) dr.SetDefaults();
		}
		protected override void ConvertToDataRow(DataRow dr)
		{
			((IDr)ODr).ConvertTo(dr);
		}
		protected override void ConvertFromDataRow(DataRow dr)
		{
			ODr = NewObject(dr);
		}
		#endregion

		#region Get
		public virtual bool Get(string recordName)
		{
			if (recordName == null || !IsMdbUsed()) return false;
			DataRow dr = GetDataRow(ObjectUtil.ToDB(recordName));
			if (dr == null) return false;
			ConvertFromDataRowBase(dr);
			Name = recordName;
			return true;
		}
		public override bool Get(int position)
		{
			IList names = GetNameList();
			if (names == null || position < 0 || position >= names.Count) return false;
			return Get((string)names[position]);
		}
		private int CurrentPosition()
		{
			IList names = GetNameList();
			return names == null ? -1 : names.IndexOf(Name);
		}
		public bool Next()
		{
			return Get(CurrentPosition() + 1);
		}
		public bool Previous()
		{
			int i = CurrentPosition();
			return i > 0 && Get(i - 1);
		}
		public bool Last()
		{
			IList names = GetNameList();
			return names != null && Get(names.Count - 1);
		}
		/// <summary>
		/// True when the current record carries a name, that is, the last Get found it.
		/// </summary>
		public bool ODrHasName()
		{
			HasName hn = ODr as HasName;
			return hn != null && hn.Name != null;
		}

		public virtual IList GetNameList()
		{
			return GetAllRecordNameList();
		}
		public virtual ArrayList GetAllRecordNameList()
		{
			ArrayList names = new ArrayList();
			if (!IsMdbUsed()) return names;
			foreach (DataRow dr in GetRecordList("select Name from " + GetTableName() + " order by Name"))
			{
				names.Add(dr["Name"].ToString());
			}
			return names;
		}
		public string[] GetNameArray(IList names)
		{
			if (names == null) return new string[0];
			string[] s = new string[names.Count];
			for (int i = 0; i < names.Count; i++) s[i] = (string)names[i];
			return s;
		}
		public virtual string GetNewName(string name)
		{
			string newName = (name == null || name.Trim().Length == 0) ? "1" : name;
			IList names = GetNameList();
			while (names != null && names.Contains(newName))
			{
				newName = StringUtil.GetNextName(newName);
			}
			return newName;
		}

		/// <summary>
		/// All records as they are stored, keyed by name: the CSV file of the table when
		/// DbOption is not 0, otherwise the table of cap.mdb.
		/// </summary>
		public SortedList GetListDB()
		{
			if (Db.DbOption != DbOptions.MDB)
			{
				return GetListFromCsvFile(GetCsvFileName());
			}
			SortedList list = new SortedList();
			if (!Db.CapMdbActive || !InitializeDBAccess()) return list;
			foreach (DataRow dr in GetAllRecords())
			{
				string name = dr["Name"].ToString();
				if (!list.ContainsKey(name)) list.Add(name, NewObject(dr));
			}
			return list;
		}
		/// <summary>
		/// The first line is the header; the name is the first column of each record.
		/// </summary>
		public virtual SortedList GetListFromCsvFile(string csvFileName)
		{
			SortedList list = new SortedList();
			if (!File.Exists(csvFileName)) return list;
			ReadAsciiFlexibleFormat ra = new ReadAsciiFlexibleFormat(csvFileName);
			if (!ra.OpenFile()) return list;
			ra.GetNextLine();
			while (ra.GetNextLine())
			{
				string[] strs = ra.CurrentLine.Split(',');
				if (!list.ContainsKey(strs[0])) list.Add(strs[0], NewObject(strs));
			}
			ra.CloseFile();
			return list;
		}
		#endregion

		#region Add, Replace and Delete
		public override bool Add()
		{
			if (IsMdbUsed()) AddBase();
			SetIsDataChanged(true);
			return true;
		}
		public bool Add(object obj)
		{
			ODr = obj;
			Name = ((HasName)obj).Name;
			return Add();
		}
		public override bool Replace()
		{
			if (IsMdbUsed() && !ExecuteSqlStmt(GetUpdateStmt())) return false;
			return base.Replace();
		}
		public virtual bool Replace(HasName hasName)
		{
			ODr = NewObject(hasName);
			Name = hasName.Name;
			return Replace();
		}
		/// <summary>
		/// Loads the stored record first, so only a record that differs is written.
		/// </summary>
		public bool ReplaceDBOnlyNeeded(HasName hasName)
		{
			IDrHasName dr = ODr as IDrHasName;
			if (dr != null && hasName.Name != null && hasName.Name.Equals(dr.GetName())
				&& dr.EqualForObjectsInTableOnly(hasName)) return false;
			return Replace(hasName);
		}
		public override bool Delete()
		{
			return Delete(true);
		}
		public bool Delete(bool updateDB)
		{
			if (!IsOKToDelete(true, Name)) return false;
			if (updateDB && IsMdbUsed()) DeleteBase(ObjectUtil.ToDB(Name));
			SetIsDataChanged(true);
			return true;
		}
		public virtual bool Delete(string name)
		{
			return Get(name) && Delete();
		}
		public bool Delete(HasName hasName)
		{
			return Get(hasName.Name) && Delete();
		}
		/// <summary>Deletes every record named in the list; true when all were deleted.</summary>
		public bool Delete(IList names)
		{
			bool all = true;
			if (names == null) return true;
			foreach (object o in new ArrayList(names))
				if (o != null && !Delete(o.ToString())) all = false;
			return all;
		}
		/// <summary>True when a record of this name is in the table.</summary>
		public bool HasThisNameInList(string name)
		{
			if (name == null) return false;
			IDbHasList hasList = this as IDbHasList;
			if (hasList != null && hasList.GetList() != null) return hasList.GetList().ContainsKey(name);
			foreach (string n in GetNameList()) if (n.Equals(name)) return true;
			return false;
		}
		/// <summary>Restores the entity attributes (query, visible) of a record built by name.</summary>
		protected static void Restore(Entity e)
		{
			DbEntity.Restore(e);
		}
		/// <summary>Name with a trailing dash, the prefix of the names of the records it owns.</summary>
		protected static string GetNameWithDash(string name)
		{
			return GroupBase.AddDashIfNot(name);
		}
		protected static bool UpdateQuery(Entity e, bool querySelected, ArrayList undoList)
		{
			return DbEntity.UpdateQuery(e, querySelected, undoList);
		}
		public void Close()
		{
			if (dcConnection != null) dcConnection.Close();
		}
		#endregion

		#region Messages and combo
		public string GetDataCheckMessage()
		{
			HasName hn = ODr as HasName;
			return hn == null ? null : hn.GetDataCheckMessage();
		}
		public void ShowAllRecords()
		{
			IList names = GetNameList();
			int count = names == null ? 0 : names.Count;
			new MessageTextBox(StringUtil.GetNameListString(names, ", "), "All records (" + count + ") in " + GetTableName());
		}
		/// <summary>
		/// One entry per group of the names, e.g. "G1-*" for "G1-3" and "G1-4"; names without a
		/// group are listed as they are.
		/// </summary>
		/// <summary>
		/// The record names in the combo, nothing selected.
		/// </summary>
		public virtual void PopulateComboOnly(ComboBox cmb)
		{
			cmb.Items.Clear();
			IList names = GetNameList();
			if (names == null) return;
			foreach (object n in names) cmb.Items.Add(n);
		}
		/// <summary>
		/// The record names in the combo, the first selected.
		/// </summary>
		public virtual void PopulateCombo(ComboBox cmb)
		{
			PopulateComboOnly(cmb);
			if (cmb.Items.Count > 0) cmb.SelectedIndex = 0;
		}
		/// <summary>
		/// The record names in the combo after a blank one when asked (a name that may be left
		/// out), the first selected.
		/// </summary>
		public void PopulateCombo(ComboBox cmb, bool addBlankFirst)
		{
			PopulateComboOnly(cmb);
			if (addBlankFirst) cmb.Items.Insert(0, "");
			if (cmb.Items.Count > 0) cmb.SelectedIndex = 0;
		}
		public virtual void PopulateComboEndWildcard(ComboBox cmb)
		{
			cmb.Items.Clear();
			IList names = GetNameList();
			if (names == null) return;
			ArrayList items = new ArrayList();
			foreach (string name in names)
			{
				string item = name.IndexOf("-") > 0 ? GroupBase.GetGroupNameWithDash(name) + "*" : name;
				if (!items.Contains(item)) items.Add(item);
			}
			cmb.Items.AddRange(items.ToArray());
			if (items.Count > 0) cmb.SelectedIndex = 0;
		}
		public static string GetSelectedListName(IList list)
		{
			ArrayList names = new ArrayList();
			foreach (HasName hn in list)
				if (!(hn is Entity e) || e.QuerySelected) names.Add(hn.Name);
			return StringUtil.GetNameListString(names, ", ");
		}
		public static string GetNameAppended3DigitsInteger(string name, int k)
		{
			return name + k.ToString("000");
		}
		/// <summary>
		/// Reports the objects that could not be changed and those that were changed.
		/// </summary>
		public static void ShowMessage(ArrayList errorList, ArrayList changedList)
		{
			string msg = "";
			if (errorList.Count > 0)
				msg += errorList.Count + " objects cannot be changed: " + GetSelectedListName(errorList) + "\r\n";
			msg += changedList.Count + " objects are changed.";
			MessageBox.Show(msg, "Information");
		}
		#endregion

		#region Change flags and backup
		/// <summary>
		/// A change sets both flags; clearing clears the backup flag while the backup is saved and
		/// the project flag otherwise, so a backup does not count as saving the project.
		/// </summary>
		public static void SetIsDataChanged0(ref bool isDataChanged, ref bool isDataChangedBk, bool flag)
		{
			if (flag)
			{
				isDataChanged = true;
				isDataChangedBk = true;
			}
			else if (savingToBackup)
			{
				isDataChangedBk = false;
			}
			else
			{
				isDataChanged = false;
			}
		}
		public static bool GetIsDataChanged0(bool isDataChanged, bool isDataChangedBk)
		{
			return savingToBackup ? isDataChangedBk : isDataChanged;
		}
		public static bool IsSavingToBackup()
		{
			return savingToBackup;
		}
		public static string GetBackUpName(string name)
		{
			return name + BackupExtension;
		}
		public static string GetDataFileName(string fileName)
		{
			string fullName = ProjectUtil.GetFullName(fileName);
			return savingToBackup ? GetBackUpName(fullName) : fullName;
		}
		private static string GetBackupFolderName(string projectLocation)
		{
			return GetBackUpName(projectLocation + "\\capDB");
		}
		public static void TurnOffAutoBackup()
		{
			autoBackupOn = false;
		}
		public static void TurnOnAutoBackup()
		{
			autoBackupOn = true;
		}
		/// <summary>
		/// Counts one stored operation (Undo calls it for each); every MaxNoOfChangesBK operations
		/// the project is saved to the backup, unless auto backup is off.
		/// </summary>
		public static void SaveToAutoBackup()
		{
			if (!autoBackupOn || savingToBackup || DbScreen.NoProjectOpened) return;
			if (++noOfChangesBK >= MaxNoOfChangesBK) SaveToAutoBackup(false);
		}
		/// <summary>
		/// Saves the changes made since the last backup into the backup copies of the project
		/// files and marks the backup as newer than the project.
		/// </summary>
		public static void SaveToAutoBackup(bool showMessage)
		{
			if (DbScreen.NoProjectOpened || savingToBackup) return;
			savingToBackup = true;
			int n;
			try
			{
				n = DbStatic.SaveProject(null, false);
				string backupFolder = GetBackupFolderName(GS.GetString(CapPropList.PROJECT_LOCATION));
				Directory.CreateDirectory(backupFolder);
				File.WriteAllText(backupFolder + "\\" + BackupIndicatorFileName, DateTime.Now.ToString());
			}
			finally
			{
				savingToBackup = false;
				noOfChangesBK = 0;
			}
			if (showMessage) MessageBox.Show(n + " records are saved to the backup.", "Information");
		}
		public static void RemoveBackupIndicatorFile()
		{
			string indicator = GetBackupFolderName(GS.GetString(CapPropList.PROJECT_LOCATION)) + "\\" + BackupIndicatorFileName;
			if (File.Exists(indicator)) File.Delete(indicator);
		}
		/// <summary>
		/// When the project was left with a backup newer than its data, asks whether to restore
		/// the backup. Returns false when the user cancels opening the project.
		/// </summary>
		public static bool CheckAutoBackup(string projectLocation)
		{
			string backupFolder = GetBackupFolderName(projectLocation);
			string indicator = backupFolder + "\\" + BackupIndicatorFileName;
			if (!File.Exists(indicator)) return true;
			DialogResult result = MessageUtil.ConfirmationCancel("The project " + projectLocation
				+ " has a backup saved after its last save. Do you want to restore the backup?");
			if (DialogResult.Cancel.Equals(result)) return false;
			if (DialogResult.Yes.Equals(result))
			{
				string dbFolder = projectLocation + "\\capDB";
				Directory.CreateDirectory(dbFolder);
				foreach (string f in Directory.GetFiles(backupFolder, "*.csv"))
				{
					File.Copy(f, dbFolder + "\\" + FileUtil.GetLastPortionName(f), true);
				}
				foreach (string f in Directory.GetFiles(projectLocation, "*" + BackupExtension))
				{
					File.Copy(f, f.Substring(0, f.Length - BackupExtension.Length), true);
				}
			}
			File.Delete(indicator);
			return true;
		}
		#endregion

		#region Node names kept in records
		/// <summary>
		/// The name of the first record of the list with nodeName in one of the node fields that
		/// nodes gives, or null.
		/// </summary>
		public static string NodeUsedBy<T>(SortedList list, string nodeName, Func<T, string[]> nodes) where T : HasName
		{
			foreach (T e in list.GetValueList())
			{
				foreach (string n in nodes(e))
				{
					if (nodeName.Equals(n)) return e.Name;
				}
			}
			return null;
		}

		/// <summary>
		/// Renames the node in the records of the list: rename sets each node field of a record to
		/// what the map given makes of it. Each record changed goes to undoProj as it was, and sets
		/// isDataChanged. True when any record changed.
		/// </summary>
		public static bool ReplaceNodeName<T>(SortedList list, string oldNodeName, string newNodeName, Undo undoProj,
			ref bool isDataChanged, Func<T, T> copy, Action<T, Func<string, string>> rename) where T : class
		{
			bool replaced = false;
			foreach (T e in list.GetValueList())
			{
				T prev = null;
				rename(e, n =>
				{
					if (!oldNodeName.Equals(n)) return n;
					if (prev == null) prev = copy(e);
					return newNodeName;
				});
				if (prev != null)
				{
					replaced = true;
					if (undoProj != null) undoProj.Replace(prev);
				}
			}
			if (replaced) isDataChanged = true;
			return replaced;
		}
		#endregion
	}
}
