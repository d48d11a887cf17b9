/*
 * Keeps a name-keyed sorted list of entities and handles loading, adding, deleting, selecting and
 * numbering them. CreateList fills the list from a CSV file and then from the database table. It
 * registers each id in DbEntity.ListForCheckTheirUsage so a repeated id is swapped for a fresh
 * one. Add and AddQuick take DbEntity.NextEntityId, write the record through the shared static
 * DbEntity1 and then call the base class. Deletes remove the record, drop the list entry and push
 * it onto the undo list when that list is active. Selection goes through DbEntity.UpdateQuery, and
 * numbering sets ObjectNumber to 1..n.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;

using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Entity Database Object for Entities that have Names
	/// </summary>
	/// 
	public abstract class DbEntityListHasName : DbListHasName, IDbHasList
	{
		/// <summary>
		/// Static, so every instance of every subclass shares this one record object in Add,
		/// AddQuick and DeleteListExecute; its Id and Entity are overwritten on each call.
		/// </summary>
		static public DbEntity DbEntity1 = new DbEntity();

		/// <summary>
		/// Subclass hooks: build an entity from a table row or from the comma-split fields of a CSV
		/// line, return the entity held now, and stamp an id on it before it is written.
		/// </summary>
		public abstract Entity NewEntity(DataRow dr);
		public abstract Entity NewEntity(string[] strs);
		public abstract Entity GetEntity();
		public abstract void SetEntityId(long id);

		public DbEntityListHasName(): base() {}

		public DbEntityListHasName(string name):	base(name) {}

		/// <summary>
		/// Names are the sorted-list keys. A name repeated within the CSV shows a warning and keeps
		/// its first entry, and a database row whose name is already loaded is skipped.
		/// </summary>
		public override void CreateList()
		{
			ArrayList nameList = new ArrayList();
			ArrayList list = new ArrayList();
			SortedList s = new SortedList();

			string tableName = GetTableName();
			bool dEntity = true;

			if(Db.DbOption!=0 && System.IO.Directory.Exists(GetDatabaseName()))
			{
				string csvFileName = GetCsvFileName();
				ReadAsciiFlexibleFormat ra = new ReadAsciiFlexibleFormat(csvFileName);
				if(ra.OpenFile())
				{
					ra.GetNextLine(); // skip the first line
					while(ra.GetNextLine())
					{ 
						// Fields are split on every comma; the first field is the key, and the
						// whole array goes to NewEntity.
						string[] strs = ra.CurrentLine.Split(',');
						string name = strs[0];
						if(s.Contains(name))
						{
							System.Windows.Forms.MessageBox.Show("Object name " + name.ToString() + " is repeated in file " + csvFileName + ".", "Warning!");
						}
						else
						{
							Entity e = NewEntity(strs);
							AddEntity(e, name, list, s);
						}
					}
					ra.CloseFile();
				}
			}
			// The database is read after the file, so its rows go into the same sorted list; a
			// name already loaded from the file is skipped.
			if(Db.CapMdbActive && dEntity)
			{
				// DbOption is set to 0 for the table read and put back afterwards, whether or not
				// InitializeDBAccess succeeds.
				int getoption = Db.DbOption;
				Db.DbOption = 0;
				if(InitializeDBAccess())
				{
					ArrayList drs = GetRecordList("select * from " + tableName);
					foreach(DataRow dr in drs)
					{
						string name = dr["name"].ToString();
						if(s.Contains(name)) continue;
						Entity e = NewEntity(dr);
						AddEntity(e, name, list, s);
					}
				}
				Db.DbOption = getoption;
			}
			// The new sorted list is installed before UpdateListWithItsChildren runs.
			SetList(s);
			UpdateListWithItsChildren();
		}
		/// <summary>
		/// If the id is already registered, fresh ids are drawn until one is free, and the data is
		/// marked changed so the new id gets saved. For example, a file entity and a table row both
		/// with id 5 but different names leave the second with a new id. If DbEntity.List already
		/// holds that id, its state is copied in with Set. sList.Add throws on a repeated name, so
		/// callers check Contains first.
		/// </summary>
		private void AddEntity(Entity e, string name, ArrayList nameList, SortedList sList)
		{
			while(DbEntity.ListForCheckTheirUsage.Contains(e.Id))
			{
				e.Id = DbEntity.GetNextEntityId();
				SetIsDataChanged(true);
			}
			DbEntity.ListForCheckTheirUsage.Add(e.Id, null); // for checking id duplication
			DbEntity.Restore(e);
			sList.Add(name, e);
			nameList.Add(name);
			int index = DbEntity.List.IndexOfKey(e.Id);
			if(index >= 0)
			{
				Entity entity = (Entity)DbEntity.List.GetByIndex(index); 
				e.Set(entity);
			}
		}

		#region Query
		/// <summary>
		/// Updates the query selection of the entities matching the name
		/// </summary>
		/// <param name="entityName">Entity Name or entityName with wildcard "*" at the start or end of the string</param>
		/// <param name="querySelected">bool</param>
		/// <returns>True if any entity was found</returns>
		public bool UpdateQuery(string entityName, bool querySelected)
		{
			// A null name or no matches gives false. A name with "*" can select several entities
			// at once.
			if(entityName==null) return false;
			ArrayList aList = GetEntities(entityName);
			if(aList==null || aList.Count==0) return false;
			foreach(Entity entity in aList)
			{
				DbEntity.UpdateQuery(entity, querySelected, null);
			}
			return true;
		}

		public void DeleteSelected()
		{
			ArrayList ss = GetSelectedNameList();
			Delete(ss);
		}
	
		/// <summary>
		/// Option 0 deletes through the base Delete(list). Any other value goes through
		/// DeleteListExecute.
		/// </summary>
		public void DeleteSelected(int option)
		{
			if(option==0)
			{
				ArrayList ss = GetSelectedNameList();
				Delete(ss);
				return;
			}

			ArrayList list = GetSelectedNameList();
			DeleteListExecute(list);

			return;
		}

		/// <summary>
		/// An empty list returns true with no change, and a negative DeleteNameList result returns
		/// false. The names are copied first so the loop works on the names as passed in. Names no
		/// longer in the list are skipped, and the collected ids are then deleted through
		/// DbEntity1.
		/// </summary>
		public bool DeleteListExecute(ArrayList aList)
		{
			if(aList.Count>0)
			{
				SetIsDataChanged(true);
				ArrayList aList1 = new ArrayList(aList);
				if(DeleteNameList(aList)>=0)
				{
					ArrayList aList2 = new ArrayList();
					foreach(object o in aList1)
					{
						int index = GetList().IndexOfKey(o);
						if(index>=0)
						{
							Entity e = (Entity)GetList().GetValueList()[index];
							aList2.Add(e.Id);
							if(DbScreen.UndoProj.CurrentListActive)
							{
								DbScreen.UndoProj.Add(e);
							}
							GetList().RemoveAt(index);
						}
					}
					return DbEntity1.DeleteListExecute(aList2);
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// The name is read before the deletes. The entity record is deleted before base.Delete
		/// runs, and the list entry is removed only if base.Delete succeeds.
		/// </summary>
		public override bool Delete()
		{
			string name = Name;
			DbEntity dbE = new DbEntity(GetEntity().Id);
			dbE.Delete();
			bool ok = base.Delete();
			if(ok)
			{
				int index = GetList().IndexOfKey(name);
				if(index>=0)
				{
					if(DbScreen.UndoProj.CurrentListActive)
					{
						Entity e = (Entity)GetList().GetValueList()[index];
						DbScreen.UndoProj.Add(e);
					}
					GetList().RemoveAt(index);
					SetIsDataChanged(true);
				}
			}
			return ok;
		}
		
		/// <summary>
		/// A record already stored under the next id is deleted first so the add does not collide.
		/// NextEntityId advances before base.Add, so it moves on even if that add fails. The list
		/// entry is added only on success and only when the name is not already a key.
		/// </summary>
		public override bool Add()
		{
			long id = DbEntity.NextEntityId;
			if(DbEntity1.Get(id))
			{
				DbEntity1.Delete();
			}
			DbEntity1.Id = id;
			this.SetEntityId(id);
			DbEntity1.Entity = new DrEntity(this.GetEntity());
			DbEntity1.Add();
			DbEntity.NextEntityId++;
			bool t = base.Add();
			if(t && GetList().IndexOfKey(this.Name)<0)
			{
				object o = NewObject(this.ODr);
				GetList().Add(this.Name, o); 
				SetIsDataChanged(true);
			}
			return t;
		}

		/// <summary>
		/// Unlike Add, there is no check for an existing record under the id and no list insertion.
		/// </summary>
		public override bool AddQuick()
		{
			long id = DbEntity.NextEntityId;
			DbEntity1.Id = id;
			this.SetEntityId(id);
			DbEntity1.Entity = new DrEntity(this.GetEntity());
			DbEntity1.AddQuick();
			DbEntity.NextEntityId++;
			return base.AddQuick();
		}

		/// <summary>
		/// Linear scan; the first entity with that number wins, and null means none.
		/// </summary>
		public virtual string GetName(int objectNumber)
		{
			foreach(Entity e in GetList().GetValueList())
			{
				if(e.ObjectNumber==objectNumber) return e.Name;
			}
			return null;
		}

		/// <summary>
		/// SortedList.Add throws on a repeated ObjectNumber, so numbers must be unique;
		/// NeedRenumbering and Renumbering give that.
		/// </summary>
		public SortedList GetObjectNumberAndEntitySortedList()
		{
			SortedList s = new SortedList();
			foreach(Entity e in GetList().GetValueList())
			{
				s.Add(e.ObjectNumber, e);
			}
			return s;
		}

		public object GetEntity(int objectNumber)
		{
			foreach(Entity e in GetList().GetValueList())
			{
				if(e.ObjectNumber==objectNumber) return e;
			}
			return null;
		}

		/// <summary>
		/// With more than one entity this makes every number equal, so NeedRenumbering reports true
		/// afterwards.
		/// </summary>
		public void ResetAllEntitiesObjectNumberTo(int on)
		{
			foreach(Entity e in this.GetList().GetValueList())
			{
				e.ObjectNumber = on;
			}
		}
		#endregion Query

		#region Selected List
		public DbEntityListHasName(DataRow dr): base(dr) {}

		/// <summary>
		/// Each value is cast to IDraw and tested against the rectangle 0..Width by 0..Height of
		/// the image.
		/// </summary>
		public ArrayList GetShownOnScreenList(ScreenEntity se, Image image)
		{
			ArrayList aList = new ArrayList();
			foreach(IDraw e in GetList().GetValueList()) 
			{
				if(e.IsShownOnScreen(se,0,image.Width, 0, image.Height)) aList.Add(e);
			}
			return aList;
		}

		public ArrayList GetSelectedList()
		{
			ArrayList aList = new ArrayList();
			foreach(Entity entity in GetList().GetValueList())
			{
				if(entity.QuerySelected) aList.Add(entity);
			}
			return aList;
		}
		public Entity GetFirstSelectedEntity()
		{
			foreach(Entity entity in GetList().GetValueList())
			{
				if(entity.QuerySelected) return entity;
			}
			return null;
		}
		public string GetSelectedListName()
		{
			return DbHasName.GetSelectedListName(GetList().GetValueList());
		}
		public ArrayList GetSelectedNameList()
		{
			ArrayList aList = new ArrayList();
			foreach(object o in GetList().GetValueList())
			{
				Entity e = (Entity)o;
				if(e.QuerySelected) aList.Add(e.Name);
			}
			return aList;
		}
		public ArrayList GetSelectedObjectNumberList()
		{
			ArrayList aList = new ArrayList();
			foreach(object o in GetList().GetValueList())
			{
				Entity e = (Entity)o;
				if(e.QuerySelected) aList.Add(e.ObjectNumber);
			}
			return aList;
		}

		public int CountSelectedList()
		{
			int count=0;
			foreach(object o in GetList().GetValueList())
			{
				Entity e = (Entity)o;
				if(e.QuerySelected) count++;
			}
			return count;
		}

		public void ClearSelectedList()
		{
			foreach(object o in GetList().GetValueList())
			{
				Entity e = (Entity)o;
				if(e.QuerySelected) DbEntity.UpdateQuery(e, false, null);
			}
		}

		/// <summary>
		/// Static; sets the flag directly on each value instead of going through
		/// DbEntity.UpdateQuery.
		/// </summary>
		public static void Select(SortedList entities)
		{
			foreach(Entity e in entities.GetValueList())
			{
				e.QuerySelected = true;
			}
		}

		#endregion Selected List

		#region Renumbering
		/// <summary>
		/// True unless the numbers are exactly a permutation of 1..count. With three entities,
		/// {2,3,1} gives false, {1,3,3} gives true (duplicate) and {1,2,4} gives true (4 &gt; 3).
		/// </summary>
		public bool NeedRenumbering()
		{
			//Either 1) zero or negative numbers, 2) duplicate numbers, or 3) having numbers larger than count
			System.Collections.IList l = this.GetList().GetValueList();
			int count = l.Count;
			ArrayList numberList = new ArrayList();
			foreach(Entity e in l)
			{
				if(e.ObjectNumber<=0 || e.ObjectNumber>count || numberList.Contains(e.ObjectNumber)) return true;
				numberList.Add(e.ObjectNumber);
			}
			return false;
		}

		/// <summary>
		/// Numbers follow the list's key order, which is name order, so "A", "B", "C" become 1, 2,
		/// 3.
		/// </summary>
		public virtual void Renumbering()
		{
			System.Collections.IList l = this.GetList().GetValueList(); 
			int i=0;
			foreach(Entity e in l)
			{
				e.ObjectNumber = ++i;
			}
		}

		/// <summary>
		/// Returns 0 for an empty list or when no number is positive.
		/// </summary>
		public virtual int GetMaxObjectNumber()
		{
			System.Collections.IList l = this.GetList().GetValueList(); 
			int maxI=0;
			foreach(Entity e in l)
			{
				if(e.ObjectNumber>maxI) maxI = e.ObjectNumber;
			}
			return maxI;
		}
		#endregion Renumbering
	
		#region Get Something
		public SortedList GetListInNumberOrder()
		{
			return GetListInNumberOrder(GetList().GetValueList());
		}
		/// <summary>
		/// Throws on a repeated ObjectNumber, just as the pair list above does.
		/// </summary>
		static public SortedList GetListInNumberOrder(IList list)
		{
			SortedList s = new SortedList();
			foreach(Entity e in list) s.Add(e.ObjectNumber, e);
			return s;
		}

		public Entity GetEntity(string name)
		{
			int i = GetList().IndexOfKey(name);
			if(i<0) return null;
			return (Entity)GetList().GetValueList()[i];
		}
		/// <summary>
		/// "*AB*" matches names containing "AB", "*AB" names ending in it and "AB*" names starting
		/// with it. "*" alone matches every name, because the stripped text is empty. A "*" only in
		/// the middle, as in "A*B", matches nothing. A null argument throws, so the string overload
		/// of UpdateQuery checks for null first.
		/// </summary>
		public ArrayList GetEntities(string nameWithWildCard)
		{
				ArrayList aList = new ArrayList();
				// Without "*" the result is the single exact match, or empty when there is none.
				if(!nameWithWildCard.Contains("*"))
				{
					Entity exact = this.GetEntity(nameWithWildCard);
					if(exact!=null) aList.Add(exact);
				}
				else
				{
					string basicName = nameWithWildCard.Replace("*","");
					SortedList slist = GetList();
					if(nameWithWildCard.StartsWith("*"))
					{
						if(nameWithWildCard.EndsWith("*"))
						{
							foreach(string s in slist.GetKeyList())
							{
								if(s.Contains(basicName)) aList.Add(slist[s]);
							}
						}
						else
						{
							foreach(string s in slist.GetKeyList())
							{
								if(s.EndsWith(basicName)) aList.Add(slist[s]);
							}
						}
					}
					else if(nameWithWildCard.EndsWith("*"))
					{
						foreach(string s in slist.GetKeyList())
						{
							if(s.StartsWith(basicName)) aList.Add(slist[s]);
						}
					}
				}
				return aList;
		}
		/// <summary>
		/// Returns -1 when no entity has that name.
		/// </summary>
		public virtual int GetObjectNumber(string name)
		{
			if(GetEntity(name)==null) return -1;
			return GetEntity(name).ObjectNumber;
		}

		public object[] GetEntityNames()
		{
			object[] os = new object[GetList().GetKeyList().Count];
			GetList().GetKeyList().CopyTo(os, 0);
			return os;
		}

		/// <summary>
		/// The group and member parts come from the first entity in name order. A null result means
		/// the list is empty.
		/// </summary>
		public string GetNextMemberFullName()
		{
			SortedList list = GetList();
			if(list.Count==0) return null;
			HasName hasName = (HasName)list.GetByIndex(0);
			string gName = GroupBase.GetGroupNameWithDash(hasName.Name);
			string mName = MemberUtil.GetMemberName(hasName.Name);
			string nextMemberName = GetNextMemberName(gName, mName);
			while(list.Contains(nextMemberName))
			{
				nextMemberName = GetNextMemberName(gName, nextMemberName);
			}
			return gName + nextMemberName;
		}
		/// <summary>
		/// Steps GetNextName at least once, so the member name passed in is never returned.
		/// Stepping goes on until group-plus-member is not a key, and a dash is added to the group
		/// when missing.
		/// </summary>
		public string GetNextMemberName(string groupName, string memberName)
		{
			if(!groupName.EndsWith("-")) groupName+="-";
			string nextMemberName = StringUtil.GetNextName(memberName);
			while (GetList().ContainsKey(groupName + nextMemberName))
			{
				nextMemberName = StringUtil.GetNextName(nextMemberName);
			}
			return nextMemberName;
		}
		/// <summary>
		/// Same as GetNextMemberName, but returns the member name unchanged when group-plus-member
		/// is free.
		/// </summary>
		public string GetNewMemberName(string groupName, string memberName)
		{
			if(!groupName.EndsWith("-")) groupName+="-";
			string newMemberName = memberName;

			while (GetList().ContainsKey(groupName + newMemberName))
			{
				newMemberName = StringUtil.GetNextName(newMemberName);
			}
			return newMemberName;
		}

		/// <summary>
		/// Selecting splits on blanks and commas, while unselecting splits with SplitBlank. Each
		/// piece may carry "*".
		/// </summary>
		public void SelectInList(string nodeList)
		{
			string[] names = StringUtil.SplitBlankAndComma(nodeList);
			UpdateQuery(names, true);
		}
		public void UnselectInList(string nodeList)
		{
			string[] names = StringUtil.SplitBlank(nodeList);
			UpdateQuery(names, false);
		}

		public void UpdateQuery(string[] names, bool querySelected)
		{
			if(names==null) return;
			foreach(string entityName in names)
			{
				this.UpdateQuery(entityName, querySelected);
			}
		}

		/// <summary>
		/// The ids are ObjectNumbers; the number map is built once, and numbers with no entity give
		/// null and are skipped.
		/// </summary>
		public void UpdateQuery(int[] ids, bool querySelected)
		{
			if(ids==null || ids.Length==0) return;
			SortedList list = GetObjectNumberAndEntitySortedList();
			foreach(int id in ids)
			{
				Entity e = (Entity)list[id];
				if(e!=null) DbEntity.UpdateQuery(e, querySelected, null);
			}
		}

		/// <summary>
		/// Only the first entity with that number is updated.
		/// </summary>
		public bool UpdateQuery(int id, bool querySelected)
		{
			foreach(Entity e in GetList().GetValueList())
			{
				if(e.ObjectNumber==id)
				{
					DbEntity.UpdateQuery(e, querySelected, null);
					return true;
				}
			}
			return false;
		}

		public void ClearCurrentSelect()
		{
			foreach(Entity e in GetList().GetValueList())
			{
				if(e.QuerySelected)	DbEntity.UpdateQuery(e, false, null);
			}
		}

		/// <summary>
		/// Every entity is touched: matches are selected and all others unselected. The count of
		/// matches is returned.
		/// </summary>
		public int SelectEntitiesWithNameStartingWith(string prefixed)
		{
			int uc=0;
			foreach(Entity e in GetList().GetValueList())
			{
				if(e.Name.StartsWith(prefixed)) 
				{
					DbEntity.UpdateQuery(e, true, null);
					uc++;
				}
				else
				{
					DbEntity.UpdateQuery(e, false, null);
				}
			}
			return uc;
		}

		public ArrayList GetEntitiesWithNameStartingWith(string prefixed)
		{
			ArrayList list = new ArrayList();
			foreach(Entity e in GetList().GetValueList())
			{
				if(e.Name.StartsWith(prefixed)) list.Add(e);
			}
			return list;
		}

		public ArrayList GetAllVisible()
		{
			ArrayList list = new ArrayList();
			foreach(Entity e in GetList().GetValueList())
			{
				if(e.Visible) list.Add(e);
			}
			return list;
		}

		public SortedList GetAllGroupNames()
		{
			SortedList list = new SortedList();
			foreach(object o in this.GetList().GetKeyList()) 
			{
				string groupName=GroupBase.GetGroupName((string)o);
				// Names with no group, where GetGroupName returns null or an empty string, are
				// left out. Each group is listed once, without and with its dash, as the cases
				// are named either way ("LIVE-4" gives "LIVE" and "LIVE-").
				if(groupName!=null && groupName!="" && !list.Contains(groupName))
				{
					list.Add(groupName, null);
					// The indexer is used instead of Add so that a dash form already present does
					// not throw.
					list[GroupBase.GetGroupNameWithDash((string)o)] = null;
				}
			}
			return list;
		}


		#endregion Get Something
	}
}
