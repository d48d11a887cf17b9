/*
 * Base for tables whose records are addressed by a long Id held in a cached list of ids. Positions
 * in that list drive Get(int), while Add and Delete update the database and the list together and
 * mark the table changed.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
	public abstract class DbHasId: Db
    {
		private long id;

        public DbHasId() { }

		/// <summary>
		/// The row's Id must be a boxed long, because the direct cast throws InvalidCastException
		/// for other numeric types, unlike the Convert.ToInt64 used for id lists.
		/// </summary>
		public DbHasId(DataRow dr): base(dr) {
			id = (long) dr["Id"];
		}
		/// <summary>
		/// A positive id loads that record; otherwise reading IdList.Count makes the id list load.
		/// </summary>
		public DbHasId (long id)
		{
			if (id > 0) 
				Get(id);
			else 
			{
				int count = IdList.Count;
			}
		}

		/// <summary>
		/// Storage slot for the cached id list that subclasses override; the base getter returns
		/// null and the setter keeps nothing.
		/// </summary>
		protected virtual ArrayList IdList0
		{
			get { return null;}
			set{}
		}

		
		/// <summary>
		/// Fills the id list on first use, and only when InitializeDBAccess succeeds.
		/// </summary>
		public virtual ArrayList IdList
		{
			get
			{
				if (IdList0 == null &&  InitializeDBAccess())
					IdList0 = GetAllRecordIdList();
				return IdList0;
			}
		}
		public ArrayList GetAllRecordIdList()
		{
			return GetRecordIdList (GetSelectAllStmt());
		}
		protected ArrayList GetRecordIdList(string selectStmt)
		{
			ArrayList objList = GetRecordList (selectStmt);
			ArrayList algIndexList = new ArrayList();
			foreach (DataRow dr in objList)
			{
				algIndexList.Add(Convert.ToInt64(dr["Id"]));
			}
			return algIndexList;
		}

		public virtual long Id
		{
			get {return id;}
			set {id = value;}
		}
		
		public int IndexOf(object obj)
		{
			return IdList.IndexOf(obj);
		}
        /// <summary>
        /// Out-of-range positions return false instead of throwing.
        /// </summary>
        public override bool Get(int position)
        {
            return position >= 0 && position < IdList.Count && Get((long)IdList[position]);
        }
        public virtual bool Get(long newId)
        {
            DataRow dr = GetDataRow(newId);
            if (dr != null)
            {
                ConvertFromDataRowBase(dr);
                this.Id = newId;
                return true;
            }
            else return false;
        }
		public override bool Delete()
		{
			return Delete (true);
		}
		public bool Delete(bool updateDB)
		{
            return DeleteRecord(Id, updateDB);			
		}
        /// <summary>
        /// An id not in the list counts as already deleted. After removal the instance moves to the
        /// record now at the same position, or to the new last one: deleting position 4 of 5 loads
        /// position 3. When the list becomes empty, Get(-1) returns false. Any exception is shown
        /// to the user and returns false.
        /// </summary>
        private bool DeleteRecord (long Id0, bool updateDB)
        {
            int index = IndexOf(Id0);
            if (index < 0)
                return true;
            try
            {
                if (updateDB)
                {
                    DeleteBase(Id0);
                }
                SetIsDataChanged(true);
                IdList.RemoveAt(index);

                if (index >= IdList.Count)
                    index = IdList.Count - 1;
                ((Db)this).Get(index);

                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + ex.StackTrace.ToString(), "DB Access Error");
                return false;
            }
        }

		public override bool Add()
		{
			return Add (true);
		}
		/// <summary>
		/// Refuses an Id already in the list; with updateDB false the id goes only into the list.
		/// </summary>
		public bool Add(bool updateDB)
		{
			if (IndexOf(this.Id) > -1) return false;
			try 
			{
				if (updateDB) 
					this.AddBase();
				SetIsDataChanged (true);
				IdList.Add(this.Id);
				return true;
			}
			catch (Exception ex) 
			{
                System.Windows.Forms.MessageBox.Show(ex.Message + ex.StackTrace.ToString(), "DB Access Error");
				return false;
			}
		}
        /// <summary>
        /// Add record to the end of the list without checking the database to see
        /// if the database has the same record or not. Use with caution
        /// </summary>
        /// <returns></returns>
        public virtual bool AddQuick()
        {
            IdList.Add(this.Id);
            SetIsDataChanged(true);
            return true;
        }
    }
}
