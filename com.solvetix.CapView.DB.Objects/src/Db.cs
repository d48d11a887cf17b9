using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Summary description for DB Abstract class.
	/// 
	///  11/17/2011 AddOrReplace
	/// </summary>
	public abstract class Db : IDbInterfaceDr
	{
		#region Control Variables
		public virtual object ODr {
            get {
				return null;
			}
			set {
			}
		}

		/// <summary> Database command (Select) </summary>
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
	
		/// <summary> Database command (Insert) </summary>
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;

		/// <summary> Database command (Update) </summary>
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		
		/// <summary> Database command (Delete) </summary>
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;

		/// <summary> Dataset (temporary space from Database to load the current table/select search) </summary>
		private System.Data.DataSet dsDataSet;

		/// <summary> Database adapter between Selecting and Database </summary>
		private System.Data.OleDb.OleDbDataAdapter daDataAdapter;

		/// <summary> Database connection </summary>
		protected OleDbConnection dcConnection;

		/// <summary> Data storage, dsDataSet.Tables[], for a current selection. </summary>
		private DataTable dtDataTable;
		/// <summary> Database / file name: *.mdb, that table resides. </summary>
		public string DataBaseName = null;
		/// <summary>
		/// Batch size for the IN lists built by UpdateColumn and the delete methods; 12000 keys go
		/// out as batches of 4999, 4999 and 2002.
		/// </summary>
		private const int MaxNoOfRecordsToUpdate = 4999;
        /// <summary>
        /// 0 selects the cap.mdb file; any other value selects the capDB folder used for CSV files.
        /// </summary>
        public static int DbOption = 2;
		public static bool CapMdbActive = true;
		/// <summary>
		/// One shared connection for all Db subclasses; while it is set, ExecuteSqlStmt sends every
		/// statement through it instead of the per-instance connection.
		/// </summary>
		private static ConnectionShared connectionShared = null;
		#endregion

		#region SHARED CONNECTION FUNCTIONS
		private bool IsLocalConnectionOpen = false;
		/// <summary>
		/// Reuses the shared connection while the database name is unchanged and replaces it when
		/// the name differs; the replaced one is not closed here.
		/// </summary>
		public void OpenSharedConnection()
		{
            if (connectionShared == null)
            {
                connectionShared = new ConnectionShared(GetDatabaseName());
            }
            else
            {
                var dbName = GetDatabaseName();
                if (dbName != null && !dbName.Equals(connectionShared.DataBaseName))
                {
                    connectionShared = new ConnectionShared(dbName);
                }
            }
        }
        /// <summary>
        /// Setting it back to null sends later statements through each instance's own connection
        /// again.
        /// </summary>
        public void CloseSharedConnection()
		{
            if (connectionShared != null)
            {
                connectionShared.CloseConnection();
				connectionShared = null;
            }
		}
        /// <summary>
        /// While IsLocalConnectionOpen is true, ExecuteSqlStmt neither opens nor closes
        /// dcConnection, so a batch of statements shares one open connection.
        /// </summary>
        public void OpenLocalConnection()
        {
            dcConnection.Close();
            dcConnection.Open();
            IsLocalConnectionOpen = true;
        }
        public void CloseLocalConnection()
        {
            dcConnection.Close();
            IsLocalConnectionOpen = false;
        }
        #endregion
        #region SPECIFIC DB VARIABLES

        protected DataTable DtDataTable
		{
			get{ return dtDataTable; }
			set{ dtDataTable = value; }
		}

		protected DataSet DsDataSet
		{
			get{ return dsDataSet; }
			set{ dsDataSet = value; }
		}
		#endregion

		#region Abstract Functions
		public abstract void SetIsDataChanged(bool flag);
        public abstract bool GetIsDataChanged();

		/// <summary>
		/// Get the titles of DB columns to use columns where a part of variables are
		/// used for Vectoring. The titles of the column are ordered consistently with 
		/// Data class for Vectoring and data class will treat those ordered in the column
		/// from the downloaded database through Convert From/To methods.
		/// </summary>
		/// <returns></returns>
		public abstract string[] GetDbColumnNames();
		/// <summary>
		/// Return the query to receive all records.
		/// </summary>
		/// <returns></returns>
		protected abstract string GetSelectAllStmt();
		
		/// <summary>
		/// Return the query to receive all records within limits.
		/// </summary>
		/// <returns></returns>
		protected abstract string GetSelectStmt();
		/// <summary>
		/// Return the query to delete a record.
		/// </summary>
		/// <returns></returns>
		protected abstract string GetDeleteStmt();
		/// <summary>
		/// Return the query to update a record.
		/// </summary>
		/// <returns></returns>
		protected abstract string GetUpdateStmt();
		/// <summary>
		/// Return the query to insert a new record.
		/// </summary>
		/// <returns></returns>
		protected abstract string GetInsertStmt ();
		protected abstract string GetInsertStmt (bool useDbId);
		/// <summary>
		/// Return the table name of DB.
		/// </summary>
		/// <returns></returns>
		public abstract string GetTableName();
		/// <summary>
		/// Add a new record. Do ConvertToDataRow first then AddBase.
		/// </summary>
		/// <returns></returns>
		public abstract bool Add();

		/// <summary>
		/// Delete a current record. Use Goto first.
		/// </summary>
		/// <returns></returns>
		public abstract bool Delete();

		/// <summary>
		/// Get a record at a previous position (0 base).
		/// </summary>
		/// <param name="position"></param>
		/// <returns></returns>
		public abstract bool Get(int position);


		/// <summary>
		/// data convert from object type of AnyData to Data type in order for 
		/// DB replacement/update.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public abstract object NewObject(object obj);

		/// <summary>
		/// Set default values in the Db class instance so that the deleted record
		/// or the canceled editing will be put in these default values.
		/// This would be also useful when nothing had been in DB.
		/// </summary>
		protected abstract void SetDataDefaults();

		/// <summary>
		/// PURPOSE 	:	Convert a UserType data to its generic DataRow type in order for easy handling
		///						in DB and File.
		/// </summary>
		/// <param name="dr"></param>
		protected abstract void  ConvertToDataRow(DataRow dr);

		/// <summary>
		/// PURPOSE 	:	Convert a DataRow data from DB or File back to its UserType data.
		/// </summary>
		/// <param name="dr"></param>
		protected abstract void ConvertFromDataRow(DataRow dr);
		#endregion

		#region Constructor
		public Db()
		{
			InitializeComponent();
			InitializeDBAccess();
		}
		public Db(string dataBaseName)
		{
			DataBaseName = dataBaseName;
			InitializeComponent();
			InitializeDBAccess();
		}
		/// <summary>
		/// Builds an instance from a row without setting up database access; this instance has no
		/// connection string.
		/// </summary>
		public Db(DataRow dr)
		{
			InitializeComponent();
			ConvertFromDataRow(dr);
		}

		#endregion

		#region Initialization
		private void InitializeComponent()
		{
			// Mono has no OleDb (its classes throw NotImplementedException, and a made one again
			// when finalized, which ends the process): only the .mdb database (DbOption 0 or an
			// .mdb file named) makes them; with the CSV one they stay null.
			if (DbOption == 0 || File.Exists(DataBaseName)) try
			{
			this.daDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.dcConnection = new System.Data.OleDb.OleDbConnection();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			}
			catch (NotImplementedException)
			{
			}
			this.dsDataSet = new System.Data.DataSet();
			this.dtDataTable = new System.Data.DataTable();
			// 
			// daDataAdapter
			// 
			if (this.daDataAdapter != null)
			{
			this.daDataAdapter.DeleteCommand = this.oleDbDeleteCommand1;
			this.daDataAdapter.InsertCommand = this.oleDbInsertCommand1;
			this.daDataAdapter.SelectCommand = this.oleDbSelectCommand1;
			}
			// 
			// dsDataSet
			// 
			this.dsDataSet.DataSetName = "NewDataSet";
			this.dsDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsDataSet.Tables.AddRange(new System.Data.DataTable[] {dtDataTable});

		}
		/// <summary>
		/// Check if the Db table exists.
		/// </summary>
		/// <returns></returns>
		public bool DoesMDBExist()
		{
			if(File.Exists(GetMdbName()))
				return true;
			return false;
		}

		/// <summary>
		/// The name depends on DataBaseName or DbOption; with option 0 it is an .mdb file,
		/// otherwise a folder, and File.Exists is false for a folder, so no connection is
		/// configured.
		/// </summary>
		protected virtual bool InitializeDBAccess()
		{
			string dbFileName = GetDatabaseName();
			return InitializeDBAccess(dbFileName);
		}
		protected bool InitializeDBAccess(string dbFileName)
		{
			if(File.Exists(dbFileName))
			{
				dtDataTable.TableName = GetTableName();
				dcConnection.Close();
				this.dcConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbFileName;

				// 
				// oleDbDeleteCommand1
				// 
				this.oleDbDeleteCommand1.Connection = this.dcConnection;
				// 
				// oleDbInsertCommand1
				// 
				this.oleDbInsertCommand1.Connection = this.dcConnection;
				// 
				// oleDbUpdateCommand1
				// 
				this.oleDbUpdateCommand1.Connection = this.dcConnection;
				// 
				// oleDbSelectCommand1
				// 
				this.oleDbSelectCommand1.Connection = this.dcConnection;
				return true;
			}
			return false;
		}
		#endregion

		public string GetMdbName()
		{
			if(DataBaseName != null)
				return DataBaseName;
			// Always the .mdb path regardless of DbOption, unlike GetDatabaseName.
			string projLocation = GS.GetString(CapPropList.PROJECT_LOCATION);

			return projLocation + "\\cap.mdb";
		}
		public virtual string GetDatabaseName()
		{
            return GetDatabaseName(DbOption);
		}
		public string GetDatabaseName(int dbOption)
		{
			if(DataBaseName != null)
				return DataBaseName;
            return GetDataBaseDefaultName(dbOption);
        }
        public static string GetDataBaseDefaultName(int dbOption)
        {
            string projLocation = GS.GetString(CapPropList.PROJECT_LOCATION);

            string defaultDbName = null;
            if (dbOption == 0)
            {
                defaultDbName = projLocation + "\\cap.mdb";
            }
            else
            {
                defaultDbName = projLocation + "\\capDB";
            }

            return defaultDbName;
        }

        public string GetCsvFileName()
		{
			// Only a valid path when the database name is a folder (DbOption other than 0 or a
			// folder name set explicitly), e.g. <project>\capDB\CableElem.csv.
			return GetDatabaseName() + "\\" + GetTableName() + ".csv";
		}
		/// <summary>
		/// Save the data list to the CSV file of the table.
		/// </summary>
		/// <returns></returns>
		public bool SaveToCsvFile(IList dataList, bool isEntity)
		{
			// A null list leaves any existing file alone, while an empty list deletes it, so an
			// empty table leaves no CSV behind.
			if(dataList == null)
				return true;

			// Empty data without any record in the DB.
			if(dataList.Count < 1)
			{
                String fName = GetCsvFileName();
				if(File.Exists(fName))
					File.Delete(fName);
				return true;
			}

			ArrayList pArrayList = GetArrayForCsv(dataList, isEntity);
			return SaveToCsvFile(pArrayList);

		}

		public static ArrayList GetArrayForCsv(IList dataList, bool isEntity)
		{
			ArrayList pArrayList = new ArrayList();
			foreach(object od in dataList)
			{
				if(isEntity)
				{
					if(od is CapView.Objects.Entity)
					{
						CapView.Objects.Entity entity = (CapView.Objects.Entity)od;
						// Entities with Id of 0 or below are left out of the file; the warning is
						// not shown for DfSoilData.
						if(entity.Id > 0L)
							pArrayList.Add(entity.ConvertToIdStrings());
						else if(!(od is DfSoilData))
							MessageBox.Show("Entity Id " + entity.Id + " cannot be less than 0. Ignore the data.", "Warning!" );
					}
				}
				else
				{
					if(od is IDr)
					{
						IDr iDr = (IDr)od;
						pArrayList.Add(iDr.ConvertToStrings());
					}
				}
			}
			return pArrayList;
		}
		public bool SaveToCsvFile(ArrayList csvArray)
		{
			string dFolderName = GetDatabaseName();
            /// During the ending backup only
			if(DbHasName.IsSavingToBackup())
				dFolderName = DbHasName.GetBackUpName(dFolderName);

			string tableName = GetTableName();
			string[] columns = GetDbColumnNames();

            return SaveToCsvFile(csvArray, columns, dFolderName, tableName);
		}
		public static bool SaveToCsvFile(ArrayList stringsList, string[] header, string jsFolderName, string tableName)
		{
			if(! Directory.Exists(jsFolderName))
			{
				try
				{
					Directory.CreateDirectory(jsFolderName);
				}
				catch
				{
					MessageBox.Show("Cannot create folder " + jsFolderName + ". Please check if the disk can be accessed.");
					return false;
				}
			}

			string csvFileName = jsFolderName + "\\" + tableName + ".csv";
			// Returns true even if the file could not be opened, because the inner overload
			// returns silently in that case.
			SaveToCsvFile(stringsList, header, csvFileName);
			return true;
		}
		public static void SaveToCsvFile(ArrayList stringsList, string[] header, string outFileName)
		{
			UtilG.WriteToTextFile writeFile = new UtilG.WriteToTextFile(outFileName);
			System.IO.StreamWriter sr = writeFile.OpenFileToWriteAlways();

			if(sr == null)
				return;

			// Fields are joined with commas as they are; a value containing a comma will shift the
			// columns of that line.
			sr.WriteLine(UtilG.StringUtil.Merge(header, ","));
			foreach(string[] str in stringsList)
			{
				sr.WriteLine(UtilG.StringUtil.Merge(str, ","));
			}
			writeFile.CloseFileToWrite();
		}


		/// <summary>
		/// Get all records using dsDataSet and daDataAdapter.
		/// 
		/// 04/23/2004 Using Private dsDataSet, daDataAdapter
		/// 
		/// </summary>
		/// <returns></returns>
		protected ArrayList GetAllRecords()
		{
			return GetRecordList("select * from " + GetTableName().ToString());
		}

		protected ArrayList GetRecordList(string selectStmt)
		{
			ArrayList dList = new ArrayList();

			// Set/restore oleDbSelectCommand1
			oleDbSelectCommand1.CommandText = selectStmt;
			daDataAdapter.SelectCommand = oleDbSelectCommand1;

			// Clear dsDataSet
			dsDataSet.Clear();
			
			try
			{
				// Read the selected records and move it to the dsDataSet
				daDataAdapter.Fill(dsDataSet, GetTableName());

				// Move the DataRows from dsDataSet.Tables[i] to dList.  
				dList.AddRange(dtDataTable.Rows);
			}
			catch
			{
				// These tables are missing from older databases, so their absence is ignored
				// without a warning.
				string tableName = GetTableName();
				// Just to avoid the potential problem from the previous cap.mdb
				// where these tables didn't exist.
				if(! (tableName.Equals("GroupTruss") 
					|| tableName.Equals("GroupPlate")
					|| tableName.Equals("NodalTemperature")
					|| tableName.Equals("LoadPatternTemperature")
					|| tableName.Equals("GroupFiber18")
					|| tableName.Equals("GroupFiber19")
					|| tableName.Equals("GroupDPBC")))
					MessageBox.Show("cap.mdb doesn't contain table " + tableName + ". Please remove and regenerate the database, cap.mdb.", 
						"Obsolete Database");
			}
			return dList;
		}

		/// <summary>
		/// Clear (= Reset DB variables to defaults).
		/// </summary>
		public void Clear()
		{
			SetDataDefaults();

		}


		protected virtual void ConvertToDataRowBase(DataRow dr)
		{
			ConvertToDataRow(dr);
		}
		protected virtual void ConvertFromDataRowBase(DataRow dr)
		{
			ConvertFromDataRow(dr);
		}

		protected DataRow GetDataRow(object primaryKey0)
		{
			try
			{
				// The key is pasted into the statement as text in place of "{1}"; string keys must
				// already carry their own quotes.
				string selectStmt = GetSelectStmt().Replace("{1}", primaryKey0.ToString());
				oleDbSelectCommand1.CommandText = selectStmt;
				daDataAdapter.SelectCommand = oleDbSelectCommand1;

				// Clear dsDataSet
				dsDataSet.Clear();

				// Read the selected records and move it to the dsDataSet
				daDataAdapter.Fill(dsDataSet, GetTableName());

				DataTable dTable = dsDataSet.Tables[GetTableName()];
				if(dTable.Rows.Count > 0)
					return dTable.Rows[0];
			}
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.Message + ex.StackTrace.ToString(), "DB Access Error");
			}

			return null;
		}
		/// <summary>
		/// First item in DB.
		/// </summary>
		/// <returns>false: unless it works.</returns>
		public bool First()
		{
			return Get(0);
		}

		/// <summary>
		/// Replace the current record with the data of DB. Use GoTo first.
		/// </summary>
		/// <returns>true: already replaced.</returns>
		public virtual bool Replace()
		{
			SetIsDataChanged(true);
			return true;
		}
		#region Add or Update
		/// <summary>
		/// Updates data with the data list on DB. PK should exist.
		/// </summary>
		public virtual int Replace(ArrayList aList)
		{
			return AddOrReplace(aList, null, false);
		}

		/// <summary>
		/// Returns the number of rows processed, or its negative when an exception stops the loop,
		/// e.g. failing on the fourth row returns -3. Each statement's own failure is only shown by
		/// ExecuteSqlStmt and still counts.
		/// </summary>
		public int AddOrReplace(ArrayList aList, string msg, bool add)
		{
			int listCnt = (aList == null ? 0 : aList.Count);
			if(listCnt == 0)
				return 0;

			String modeName = null;
			if(add)
				modeName = "Adding ";
			else
				modeName = "Replacing ";

			int size = 0;
			try
			{
				UtilG.FrmStatusReport frmSt = new UtilG.FrmStatusReport(modeName + msg + " ...", listCnt);

				// LOCAL CONNECTION begins
				if(connectionShared == null)
					OpenLocalConnection();

				foreach(object o in aList)
				{
					if(frmSt != null)
						frmSt.Next();

					/// Convert from AnyData to Data for updating
					this.ODr = NewObject(o);

					string sqlStmt = null;
					if(add)
						sqlStmt = GetInsertStmt(false);
					else
						sqlStmt = GetUpdateStmt();

					ExecuteSqlStmt(sqlStmt);
					
					/// Get next
					size++;
				}

				if(frmSt != null)
					frmSt.Exit();

				// LOCAL CONNECTION ends
				if(connectionShared == null)
					CloseLocalConnection();

				return size;
			}
			catch(System.Exception ex)
			{
				// Also closes the local connection when the shared one is in use; that is harmless
				// because statements then run on the shared one.
				CloseLocalConnection();
				MessageBox.Show(ex.Message + ex.StackTrace.ToString(), "DB Access Error");
				return -size;
			}
		}
		#endregion

		/// <summary>
		/// Always returns true; the result of each batch is ignored.
		/// </summary>
		public bool UpdateColumn(string columnName, object columnValue, string pkName, 
			ArrayList pkList)
		{
			int size = pkList.Count;
			if(size == 0)
				return true;

			// PK Exists.
			UtilG.FrmStatusBox statBox = new UtilG.FrmStatusBox("Database Update");
			statBox.NextMessage("Update " + GetTableName() + " ...");

			int start = 0;
			while(start < size)
			{
				int moreToGo = size-start;
				if(moreToGo > MaxNoOfRecordsToUpdate)
					moreToGo = MaxNoOfRecordsToUpdate;

				ArrayList list = pkList.GetRange(start, moreToGo);
				UpdateColumn5000(columnName, columnValue, pkName, list);
				start += moreToGo;
			}
			statBox.Exit();
			return true;
		}
		private bool UpdateColumn5000(string columnName, object columnValue, string pkName, 
			ArrayList pkList)
		{
			if(pkList.Count > 0)
			{
                // Values and keys are inserted as text; columnName and pkName are not quoted.
                string p_sqlStmt = "update " + GetTableName() + " set " + columnName + "=" + ObjectUtil.ToDB(columnValue) + " where " + pkName + " in (";
				p_sqlStmt += UtilG.StringUtil.GetNameListString(pkList, ", ");
				p_sqlStmt += ")";
        
				return ExecuteSqlStmt(p_sqlStmt);
			}

			return true;
		}

		/// <summary>
		/// Get the total number of records in the member variable 'dtDataTable'.
		/// </summary>
		/// <returns></returns>
		public int DtDataTableRowCount()
		{
			return dtDataTable.Rows.Count;
		}
		#region Delete
		/// <summary>
		/// Relies on Delete returning false once no record is left; otherwise the loop never ends.
		/// </summary>
		public void DeleteAll()
		{
			if(First())
			{
				do
				{

				}while(Delete());
			}
		}
		/// <summary>
		/// Delete all the records within the list.
		/// </summary>
		/// <param name="idList"></param>
		public bool DeleteIdList(ArrayList idList)
		{
			// A null list throws here; an empty list runs no statements and returns true.
			int listCnt = idList.Count;

			// To avoid the overflow of 10 Mb handling, 
			// split it into pieces.
			int start = 0;

			// ID Exists.
			UtilG.FrmStatusBox statBox = new UtilG.FrmStatusBox("Delete Data from Database");
			statBox.NextMessage("Delete Columns in " + GetTableName() + " ...");

			while(start < listCnt)
			{
				int moreToGo = listCnt-start;
				if(moreToGo > MaxNoOfRecordsToUpdate)
					moreToGo = MaxNoOfRecordsToUpdate;

				ArrayList list = idList.GetRange(start, moreToGo);
				DeleteIdList500(list);
		
				start += moreToGo;
			}

			statBox.Exit();
			return true;
		}
		private bool DeleteIdList500(ArrayList idList)
		{
			if (idList.Count > 0)
			{
				string p_sqlStmt = "Delete From " + GetTableName() + " Where Id in (";
				p_sqlStmt += UtilG.StringUtil.GetNameListString(idList, ", ");
				p_sqlStmt += ")";

				return ExecuteSqlStmt(p_sqlStmt);
			}
			return true;
		}

        /// <summary>
        /// Returns the number of names sent, not rows deleted, and counts batches that were refused
        /// or failed.
        /// </summary>
        public int DeleteNameList(ArrayList nameList)
		{
			int listCnt = nameList.Count;
			if(listCnt == 0)
				return 0;

			// To avoid the overflow of 10 Mb handling, 
			// split it into pieces.
			int start = 0;

			// Name Exists.
			UtilG.FrmStatusBox statBox = new UtilG.FrmStatusBox("Delete Data from Database");
			statBox.NextMessage("Delete Columns in " + GetTableName() + " ...");

			while(start < listCnt)
			{
				int moreToGo = listCnt-start;
				if(moreToGo > MaxNoOfRecordsToUpdate)
					moreToGo = MaxNoOfRecordsToUpdate;

				ArrayList list = nameList.GetRange(start, moreToGo);
                DeleteNameList5000(list);
		
				start += moreToGo;
			}

			statBox.Exit();
			return start;
		}
		private bool DeleteNameList5000(ArrayList nameList)
		{
			if(nameList.Count > 0)
			{
				string p_sqlStmt = "Delete From " + GetTableName() + " Where Name in (";
				for(int index=0; index<nameList.Count; index++) 
				{
					object name = nameList[index];
					string oName = (string)name;
					// Single quotes are doubled so names like O'Brien stay inside the SQL string
					// literal.
					string dbName = (oName == null) ? null : oName.Replace("'", "''");
					// One name that may not be deleted cancels the whole batch, not only that
					// name.
					if(IsOKToDelete(true, oName))
					{
						if(index == 0) 
							p_sqlStmt = p_sqlStmt + "'" + dbName + "'";
						else
							p_sqlStmt = p_sqlStmt + ", '" + dbName + "'";
					}
					else
						return false;
				}
				p_sqlStmt += ")";

				return ExecuteSqlStmt(p_sqlStmt);
			}
			return true;
		}

		
		/// <summary>
		/// Execute the SQL statement, "sqlStmt", using the member variable dcConnection
		/// after opening it.
		/// </summary>
		/// <param name="sqlStmt">SQL Statement to execute</param>
		/// <returns>
		/// if Exception, return false; else, return true.
		/// </returns> 
		public bool ExecuteSqlStmt(string sqlStmt)
		{
			try
			{
				if(connectionShared == null)
				{
					// Opens and closes around this single statement unless a local connection is
					// already held open.
					if(! IsLocalConnectionOpen)
						dcConnection.Open();

					OleDbCommand oleDbCommand = dcConnection.CreateCommand();
				
					oleDbCommand.CommandText = sqlStmt;

					oleDbCommand.ExecuteNonQuery();

					if(! IsLocalConnectionOpen)
						dcConnection.Close();
				}
				else
				{
					// The shared method reports its own failures and its result is ignored, so
					// this path returns true even when the statement failed.
					connectionShared.ExecuteSqlStmtWithOpenConnection(sqlStmt);
				}

			} 
			catch(Exception ex)
			{
				if(connectionShared == null && ! IsLocalConnectionOpen && dcConnection != null)
					dcConnection.Close();
				MessageBox.Show("Fail to execute: " + sqlStmt + ex.Message + ex.StackTrace.ToString(), "DB Error");
				return false;
			}

			return true;
		}

		public void DeleteBase(object primaryKey0)
		{
			string deleteStmt = GetDeleteStmt().Replace("{1}", primaryKey0.ToString());

			ExecuteSqlStmt(deleteStmt);

		}
		/// <summary>
		/// Removes the first parenthesised part, e.g. "insert into T (a,b) values (1,2)" becomes
		/// "insert into T  values (1,2)". Throws if there is no "(" or ")".
		/// </summary>
		public string GetAddStatmentCleanedUp(string addStmt)
		{
			int pos = addStmt.IndexOf("(");
			int pos1 = addStmt.IndexOf(")");

			return addStmt.Substring(0, pos) + addStmt.Substring(pos1+1);
		}
		public void AddBase()
		{
			string insertStmt = GetInsertStmt();
			ExecuteSqlStmt(insertStmt);

		}

		#endregion

		public virtual bool IsOKToDelete(bool warning, string oName)
		{
			return true;
		}
		#region Data type compatible functions
		public static string ConvertToDB(object data)
		{
			return ObjectUtil.ToDB(data);
		}
		public static string ToString(object data)
		{
			return ObjectUtil.ToString(data);
		}
		public static double ToDouble(object data)
		{
			return ObjectUtil.ToDouble(data);
		}
		public static int ToInt(object value1)
		{
			return ObjectUtil.ToInt(value1);
		}

		/// <summary>
		/// Add additional number to the current updated numbers.
		/// 
		/// 06/05/2012 - To work with Override/Copy/Paste features, modification automatically sent to the server.
		///						The original sign notation has started to be used.
		/// </summary>
		/// <param name="noOfUpdated"></param>
		/// <param name="additional"></param>
		/// <returns></returns>
		public static int AddUpdatedNumber(int noOfUpdated, int additional)
		{
			if(additional < 0)
			{
				if(noOfUpdated > 0)
					return -noOfUpdated + additional;
				else
					return noOfUpdated + additional;
			}
			else
			{
				if(noOfUpdated < 0)
					return noOfUpdated - additional;
				else
					return noOfUpdated + additional;
			}
		}
		#endregion
	}
}
