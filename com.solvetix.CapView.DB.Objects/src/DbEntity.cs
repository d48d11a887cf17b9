using System.Collections;
using System.Data;

using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects.Util;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// The Entity table: id, object number and the selected and visible flags of every entity,
	/// kept in List by id. The selection and visibility of an entity are changed through this
	/// class, which keeps List pointing at the entity changed and marks the table changed.
	/// </summary>
	public class DbEntity : DbHasId
	{
		public static SortedList List = new SortedList();
		/// <summary>
		/// Ids met while the tables of a project are read, to find repeated ids.
		/// </summary>
		public static SortedList ListForCheckTheirUsage = new SortedList();
		public static long NextEntityId = 1;
		public static bool IsDataChanged = false;
		public static bool IsDataChangedBk = false;

		public DrEntity Entity = new DrEntity();

		public DbEntity() { }
		public DbEntity(long id) : base(id) { }

		#region Db
		public override object ODr
		{
			get { return Entity; }
			set { Entity = (DrEntity)value; }
		}
		protected override ArrayList IdList0
		{
			get { return new ArrayList(List.GetKeyList()); }
			set { }
		}
		public override void SetIsDataChanged(bool flag)
		{
			DbHasName.SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag);
		}
		public override bool GetIsDataChanged()
		{
			return DbHasName.GetIsDataChanged0(IsDataChanged, IsDataChangedBk);
		}
		public override string[] GetDbColumnNames()
		{
			return DrEntity.DbColumnNames;
		}
		public override string GetTableName()
		{
			return Entity.GetTableName();
		}
		protected override string GetSelectAllStmt()
		{
			return "select * from Entity";
		}
		protected override string GetSelectStmt()
		{
			return "select * from Entity where Id={1}";
		}
		protected override string GetDeleteStmt()
		{
			return "delete from Entity where Id={1}";
		}
		protected override string GetUpdateStmt()
		{
			return Entity.GetUpdateStmt();
		}
		protected override string GetInsertStmt()
		{
			return Entity.GetInsertStmt();
		}
		protected override string GetInsertStmt(bool useDbId)
		{
			return Entity.GetInsertStmt();
		}
		public override object NewObject(object obj)
		{
			return new DrEntity((Entity)obj);
		}
		protected override void SetDataDefaults()
		{
			Entity.SetDefaults();
		}
		protected override void ConvertToDataRow(DataRow dr)
		{
			Entity.ConvertTo(dr);
		}
		protected override void ConvertFromDataRow(DataRow dr)
		{
			Entity = new DrEntity(dr);
		}
		private static bool IsMdbUsed()
		{
			return Db.DbOption == DbOptions.MDB && Db.CapMdbActive;
		}
		#endregion

		#region Records
		public override bool Get(long newId)
		{
			int i = List.IndexOfKey(newId);
			if (i < 0) return false;
			Entity = new DrEntity((Entity)List.GetByIndex(i));
			Id = newId;
			return true;
		}
		public override bool Add()
		{
			Entity.Id = Id;
			if (IsMdbUsed()) AddBase();
			List[Id] = Entity;
			if (Id >= NextEntityId) NextEntityId = Id + 1;
			SetIsDataChanged(true);
			return true;
		}
		public override bool AddQuick()
		{
			Entity.Id = Id;
			List[Id] = Entity;
			if (Id >= NextEntityId) NextEntityId = Id + 1;
			return true;
		}
		public override bool Delete()
		{
			if (IsMdbUsed()) DeleteBase(Id);
			List.Remove(Id);
			SetIsDataChanged(true);
			return true;
		}
		public bool DeleteListExecute(ArrayList idList)
		{
			if (idList.Count == 0) return true;
			if (IsMdbUsed()) DeleteIdList(idList);
			foreach (object id in idList) List.Remove(id);
			SetIsDataChanged(true);
			return true;
		}

		/// <summary>
		/// Reads the Entity table of the project into List.
		/// </summary>
		public void SetAllEntityList()
		{
			List.Clear();
			NextEntityId = 1;
			if (Db.DbOption != DbOptions.MDB)
			{
				ReadAsciiFlexibleFormat ra = new ReadAsciiFlexibleFormat(GetCsvFileName());
				if (System.IO.File.Exists(GetCsvFileName()) && ra.OpenFile())
				{
					ra.GetNextLine();
					while (ra.GetNextLine())
					{
						AddToList(new DrEntity(ra.CurrentLine.Split(',')));
					}
					ra.CloseFile();
				}
			}
			else if (Db.CapMdbActive && InitializeDBAccess())
			{
				foreach (DataRow dr in GetAllRecords()) AddToList(new DrEntity(dr));
			}
			IsDataChanged = false;
			IsDataChangedBk = false;
		}
		private static void AddToList(DrEntity e)
		{
			List[e.Id] = e;
			if (e.Id >= NextEntityId) NextEntityId = e.Id + 1;
		}

		/// <summary>
		/// Writes the Entity table from the given entities (all entities of the screen).
		/// </summary>
		public bool Save(IList entities, FrmStatusBox statusBox, bool forceToSave)
		{
			if (!forceToSave && !GetIsDataChanged()) return true;
			if (statusBox != null) statusBox.NextMessage("Saving Entity Data ...");
			if (Db.DbOption != DbOptions.MDB)
			{
				if (!SaveToCsvFile(entities, true)) return false;
			}
			else if (IsMdbUsed())
			{
				OpenLocalConnection();
				ExecuteSqlStmt("delete from Entity");
				foreach (Entity e in entities) ExecuteSqlStmt(new DrEntity(e).GetInsertStmt());
				CloseLocalConnection();
			}
			List.Clear();
			foreach (Entity e in entities) List[e.Id] = e;
			SetIsDataChanged(false);
			return true;
		}
		#endregion

		#region Static access
		public static long GetNextEntityId()
		{
			return NextEntityId++;
		}
		public static long GetNextUnusedEntityId()
		{
			while (List.ContainsKey(NextEntityId) || ListForCheckTheirUsage.ContainsKey(NextEntityId)) NextEntityId++;
			return NextEntityId++;
		}
		/// <summary>
		/// Copies the stored id data onto e and makes List point at e from then on.
		/// </summary>
		public static void Restore(Entity e)
		{
			if (e == null) return;
			if (e.Id >= NextEntityId) NextEntityId = e.Id + 1;
			int i = List.IndexOfKey(e.Id);
			if (i < 0) return;
			Entity s = (Entity)List.GetByIndex(i);
			if (s == e) return;
			e.ObjectNumber = s.ObjectNumber;
			e.QuerySelected = s.QuerySelected;
			e.Visible = s.Visible;
			List.SetByIndex(i, e);
		}
		private static void Changed(Entity e)
		{
			List[e.Id] = e;
			IsDataChanged = true;
			IsDataChangedBk = true;
		}
		/// <summary>
		/// Returns true when the selection changed; a copy of the previous state goes to undoList.
		/// </summary>
		public static bool UpdateQuery(Entity e, bool querySelected, ArrayList undoList)
		{
			if (e == null || e.QuerySelected == querySelected) return false;
			if (undoList != null) undoList.Add(new DrEntity(e));
			e.QuerySelected = querySelected;
			Changed(e);
			return true;
		}
		public static bool UpdateQuery(object e, bool querySelected)
		{
			return e is Entity && UpdateQuery((Entity)e, querySelected, null);
		}
		public static bool UpdateQuery(Entity e, bool querySelected)
		{
			return UpdateQuery(e, querySelected, null);
		}
		public static void UpdateQueryInList(IList entities, bool querySelected, ArrayList undoList)
		{
			foreach (Entity e in entities) UpdateQuery(e, querySelected, undoList);
		}
		public static bool UpdateVisible(Entity e, bool visible, ArrayList undoList)
		{
			if (e == null || e.Visible == visible) return false;
			if (undoList != null) undoList.Add(new DrEntity(e));
			e.Visible = visible;
			Changed(e);
			return true;
		}
		/// <summary>
		/// Puts the id data of e (a copy kept for undo) back on the entity with the same id.
		/// </summary>
		public static void Update(Entity e)
		{
			int i = List.IndexOfKey(e.Id);
			if (i < 0) return;
			Entity live = (Entity)List.GetByIndex(i);
			live.ObjectNumber = e.ObjectNumber;
			live.QuerySelected = e.QuerySelected;
			live.Visible = e.Visible;
			Changed(live);
		}
		public static ArrayList GetObjectNumberList(IList entities)
		{
			ArrayList numbers = new ArrayList();
			foreach (Entity e in entities) numbers.Add(e.ObjectNumber);
			return numbers;
		}
		public static void CloseProject()
		{
			List.Clear();
			ListForCheckTheirUsage.Clear();
			NextEntityId = 1;
			IsDataChanged = false;
			IsDataChangedBk = false;
		}
		#endregion
	}
}
