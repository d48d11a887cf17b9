using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;

using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Summary description	: Shared Connection to the database.
	/// 
	/// CapView.exe 
	/// 
	///  01/08/2012 - Marked Initialized as virtual functions.
	/// </summary>
	public class ConnectionShared
	{
		#region Most Updated Control Variables
		//  07/09/2003 - Create it for a unified processing.
		#endregion


		#region Control Variables
		/// <summary> Database command (Select) </summary>
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
	
		/// <summary> Database command (Insert) </summary>
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;

		/// <summary> Database command (Update) </summary>
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		
		/// <summary> Database command (Delete) </summary>
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;

		/// <summary> Database connection </summary>
		public OleDbConnection dcConnection;

		/// <summary> Database / file name: *.mdb, that table resides. </summary>
		public string DataBaseName = null;
		#endregion

		#region Data Transfer/File IO Functions

		#region Public Methods
		/// <summary>
		/// Closes before opening so a connection that is already open is reopened instead of
		/// throwing; calling this twice in a row is allowed.
		/// </summary>
		public void OpenConnection()
		{
			{
				dcConnection.Close();
				dcConnection.Open();
			}
		}
		public void CloseConnection()
		{
			{
				dcConnection?.Close();
			}
		}

		#endregion

		#endregion

		#region Constructor
		/// <summary>
		/// Uses the default database path for the current Db.DbOption; if that file does not exist
		/// the connection is left without a connection string.
		/// </summary>
		public ConnectionShared()
		{
			DataBaseName = Db.GetDataBaseDefaultName(Db.DbOption);
			InitializeComponent();
			InitializeDBAccess();
		}
		public ConnectionShared(string dataBaseName)
		{
			DataBaseName = dataBaseName;
			InitializeComponent();
			InitializeDBAccess();
		}
		#endregion


		#region Initialization
		private void InitializeComponent()
		{
			// Mono has no OleDb (its classes throw NotImplementedException, and a made one again
			// when finalized, which ends the process): only the .mdb database (DbOption 0 or an
			// .mdb file named) makes them; with the CSV one they stay null.
			if (Db.DbOption == 0 || File.Exists(DataBaseName)) try
			{
			this.oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.dcConnection = new System.Data.OleDb.OleDbConnection();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			}
			catch (NotImplementedException)
			{
			}
		}
		/// <summary>
		/// Returns false and leaves the connection unconfigured when the file is missing, so later
		/// Open calls on dcConnection will fail.
		/// </summary>
		protected virtual bool InitializeDBAccess()
		{
			if(File.Exists(DataBaseName))
			{
				// The connection string can only be changed while closed, so this must come before
				// the assignment.
				CloseConnection();
				this.dcConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DataBaseName;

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

				// Leaves the connection open; the caller owns it until CloseConnection.
				OpenConnection();
				return true;
			}
			return false;
		}
		#endregion

		#region BASE db functions - SQL statement execution 
		/// <summary>
		/// Execute the SQL statement, "sqlStmt", using the member variable dcConnection 
		/// WITHOUT OPENING IT FIRST.
		/// </summary>
		/// <param name="sqlStmt">SQL Statement to execute</param>
		/// <returns>
		/// if Exception, return false; else, return true.
		/// </returns>
		public bool ExecuteSqlStmtWithOpenConnection(string sqlStmt)
		{
			try
			{
				OleDbCommand oleDbCommand = dcConnection.CreateCommand();
				
				oleDbCommand.CommandText = sqlStmt;

				oleDbCommand.ExecuteNonQuery();
			} 
			catch(Exception ex)
			{
				MessageBox.Show("Fail to execute: " + sqlStmt + ex.Message + ex.StackTrace.ToString(), "DB Error");
				return false;
			}

			return true;
		}

		/// <summary>
		/// Execute the SQL statement, "sqlStmt", using the member variable dcConnection 
		/// WITHOUT OPENING IT FIRST.
		/// </summary>
		/// <param name="sqlStmt">SQL Statement to execute</param>
		/// <returns>
		/// if Exception, return false; else, return true.
		/// </returns>
		public bool ExecuteSqlStmtWithOpenConnectionWithoutWarning(string sqlStmt)
		{
			try
			{
				OleDbCommand oleDbCommand = dcConnection.CreateCommand();
				
				oleDbCommand.CommandText = sqlStmt;

				oleDbCommand.ExecuteNonQuery();
			} 
			catch
			{
				return false;
			}

			return true;
		}
		
		/// <summary>
		/// Execute the SQL Select statement, "sqlStmt", to store the selected values into ArrayList.
		/// </summary>
		/// <param name="sqlStmt"></param>
		/// <returns>
		/// ArrayList of the selected values.
		/// 	At each element of the ArrayList, there is another ArrayList that contains the values
		///			of one row.
		/// </returns>
		public ArrayList ExecuteSelectSqlStmtWithOpenConnection(string sqlStmt)
		{
			ArrayList rows = new ArrayList();

            OleDbCommand sqlCommand = new OleDbCommand(sqlStmt, dcConnection);

			OleDbDataReader reader = null;
			try
			{
				reader = sqlCommand.ExecuteReader();
				// One buffer is reused for every row; each value is copied into a new per-row list
				// so later reads do not overwrite earlier rows.
				object[] values = new object[reader.FieldCount];

                while (reader.Read())
				{
					reader.GetValues(values);
					ArrayList row = new ArrayList();
					foreach(object value in values)
					{
						row.Add(value);
					}
					rows.Add(row);
				}
			}
			catch(System.Exception ex)
			{
				MessageBox.Show("Error reading list of names. " + ex.Message);
			}
			finally
			{
				// Closed on success and after an exception alike, so the shared connection is not
				// left with an open reader.
				if (reader != null)
					reader.Close();
			}

			return rows;
		}
		#endregion
	}
}
