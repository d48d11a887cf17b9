/*
 * Defines the record contracts: IDr fills a record from a DataRow or string array, converts it
 * back, and supplies insert and update statements and a table name. IDxNoList covers a
 * data-changed flag and file read and write, and IDxArrayList adds ArrayList access.
 */
using System.Collections;
using System.Data;

namespace com.solvetix.CapView.DB.Objects {
	/// <summary>
	/// IDr interface.
	/// </summary>
	public interface IDr {
		void  SetDefaults();
		void  SetFrom(DataRow dr);
		void  SetFrom(string[] strs);
		void  ConvertTo(DataRow dr);
		string[] ConvertToStrings();
		string GetInsertStmt();
		string GetUpdateStmt();
		string GetTableName();
	}
	public interface IDxNoList {
		void SetIsDataChanged(bool flag);
		bool GetIsDataChanged();
		string GetDataFileName();
		int WriteData();
		int ReadData();
		void ShowAllRecords();
		string GetNameListString(string separator);
	}
	public interface IDxArrayList : IDxNoList {
		ArrayList GetList();
		void SetList(ArrayList list);
	}
}
