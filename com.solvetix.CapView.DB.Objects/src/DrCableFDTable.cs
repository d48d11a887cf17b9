/*
 * Extends CableFDTable with copy construction and the IDrHasName, ISet and IEqual members. Its row
 * conversion methods leave the object unchanged, ConvertToStrings and GetTableName return null,
 * and the insert and update getters return INSERT_STMT and UPDATE_STMT unchanged.
 */
using System.Data;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using System.Drawing.Drawing2D;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects {
	public class DrCableFDTable : CableFDTable, IDrHasName, ISet, IEqual {
		private static string INSERT_STMT;
		private static string UPDATE_STMT;
		public DrCableFDTable(): base() {}
		public DrCableFDTable(DrCableFDTable ct): base(ct) { }

		public DrCableFDTable(string[] dr) {
			this.SetFrom(dr);
		}
		public void SetFrom(string[] dr) {

		}
		public void SetFrom(DataRow dr) {

		}
		public void ConvertTo(DataRow dr) {

		}
		public string[] ConvertToStrings() {
			return null;
		}
		public string GetTableName() {
			return null;
		}
		/// <summary>
		/// Get the insert statement of this member.
		/// </summary>
		public string GetInsertStmt() {
			return this.GetStmt(INSERT_STMT);
		}
		/// <summary>
		/// Get the update statement of this member.
		/// </summary>
		public string GetUpdateStmt() {
			return this.GetStmt(UPDATE_STMT);
		}

		private string GetStmt(string stmt) {
			return stmt;
		}

	
	}
}
