/*
 * Table wrapper for DrGroupVIV records in the DbListHasName pattern. A static sorted list and a
 * pair of change flags are shared by every instance, and GroupViv is the current record behind
 * ODr.
 */
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace com.solvetix.CapView.DB.Objects
{
	public class DbGroupVIV : DbListHasName
	{
		public DrGroupVIV GroupViv = new DrGroupVIV();
		public DbGroupVIV() {}
		public DbGroupVIV(string name) : base(name) {}
		/// <summary>
		/// Passes a database name to the base along with the record name.
		/// </summary>
		public DbGroupVIV(string name, string dataBaseName) : base(name, dataBaseName) {}
		public DbGroupVIV(DataRow dr) : base(dr) {}
		public static SortedList List = new SortedList();
		public static bool IsDataChanged = false, IsDataChangedBk = false;
        public override SortedList GetList()
        {
            return List;
        }
		public override void SetList(SortedList list)
		{
			List = list;
		}

        public override object NewObject(object obj)
        {
            // obj must be a DrGroupVIV; it is copied through that type's constructor.
            return new DrGroupVIV ( (DrGroupVIV) obj);
        }
        public override object NewObject(DataRow dr)
        {
            return new DrGroupVIV (dr);
        }
        public override object NewObject(string[] dr)
        {
            return new DrGroupVIV (dr);
        }
		public void Initialization()
		{
		}

        public override void SetIsDataChanged(bool flag)
        {
            SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag);
        }

        public override bool GetIsDataChanged()
        {
            return GetIsDataChanged0(DbGroupVIV.IsDataChanged, DbGroupVIV.IsDataChangedBk);
        }

        public override string[] GetDbColumnNames()
        {
            return DrGroupVIV.DbColumnNames;
        }
        public override object ODr 
        {
            get { return GroupViv;}
            set { GroupViv = (DrGroupVIV) value;}
        }
	}
}
