/*
 * Stores the shared Entity fields (id, object number, query-selected and visible flags) in the
 * Entity table. It reads and writes each column by its Dc constant instead of through DrRecord,
 * and builds its own SQL text with ObjectUtil.ToDB.
 */
using System.Data;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// One row of the Entity table: the id, object number and the selected and visible flags of
	/// any entity.
	/// </summary>
	public class DrEntity : Entity, IDr
	{
		public static string[] DbColumnNames = { DcId, DcObjectNumber, DcQuerySelected, DcVisible };

		public DrEntity() : base() { }
		public DrEntity(Entity e) : base(e) { }
		public DrEntity(DataRow dr) { SetFrom(dr); }
		public DrEntity(string[] strs) { SetFrom(strs); }

		/// <summary>
		/// Order of DbColumnNames, as written by Entity.ConvertToIdStrings.
		/// </summary>
		public void SetFrom(string[] strs)
		{
			// Fixed positions 0 to 3 follow DbColumnNames; an array shorter than four throws
			// IndexOutOfRangeException.
			Id = ObjectUtil.ToInt(strs[0]);
			ObjectNumber = ObjectUtil.ToInt(strs[1]);
			QuerySelected = ObjectUtil.ToBool(strs[2]);
			Visible = ObjectUtil.ToBool(strs[3]);
		}
		public void SetFrom(DataRow dr)
		{
			Id = ObjectUtil.ToInt(dr[DcId]);
			ObjectNumber = ObjectUtil.ToInt(dr[DcObjectNumber]);
			QuerySelected = ObjectUtil.ToBool(dr[DcQuerySelected]);
			Visible = ObjectUtil.ToBool(dr[DcVisible]);
		}
		public void ConvertTo(DataRow dr)
		{
			dr[DcId] = Id;
			dr[DcObjectNumber] = ObjectNumber;
			dr[DcQuerySelected] = QuerySelected;
			dr[DcVisible] = Visible;
		}
		public string[] ConvertToStrings()
		{
			return ConvertToIdStrings();
		}
		public string GetTableName()
		{
			return "Entity";
		}
		public string GetInsertStmt()
		{
			// Values are inlined with ObjectUtil.ToDB in the same column order as DbColumnNames.
			return "INSERT INTO Entity (Id, ObjectNumber, QuerySelected, Visible) VALUES ("
				+ ObjectUtil.ToDB(Id) + ", " + ObjectUtil.ToDB(ObjectNumber) + ", "
				+ ObjectUtil.ToDB(QuerySelected) + ", " + ObjectUtil.ToDB(Visible) + ")";
		}
		public string GetUpdateStmt()
		{
			// Id is the key in the where clause and is never changed here; only the other three
			// columns are set.
			return "UPDATE Entity SET ObjectNumber=" + ObjectUtil.ToDB(ObjectNumber)
				+ ", QuerySelected=" + ObjectUtil.ToDB(QuerySelected)
				+ ", Visible=" + ObjectUtil.ToDB(Visible) + " where Id=" + ObjectUtil.ToDB(Id);
		}
	}
}
