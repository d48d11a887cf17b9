/*
 * Table wrapper for DrGroupQuad records in the DbListHasName pattern. One static sorted list and
 * one pair of change flags are shared by all instances, and GroupQuad is the current record
 * exposed through ODr.
 */
using System.Collections;
using System.Data;

using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
	public class DbGroupQuad : DbListHasName
	{
		public DrGroupQuad GroupQuad = new DrGroupQuad();
		public DbGroupQuad() {}
		public DbGroupQuad(string name) : base(name) {}
		public DbGroupQuad(DataRow dr) : base(dr) {}
        public static SortedList List = new SortedList();
        public static bool IsDataChanged =  false, IsDataChangedBk = false;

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
            // The cast through GroupQuad selects that DrGroupQuad constructor overload; obj must
            // be a DrGroupQuad or the first cast throws.
            return new DrGroupQuad((GroupQuad)(DrGroupQuad)obj);
        }
        public override object NewObject(DataRow dr)
        {
            return new DrGroupQuad(dr);
        }
        public override object NewObject(string[] dr)
        {
            return new DrGroupQuad (dr);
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
            return GetIsDataChanged0(DbGroupQuad.IsDataChanged, DbGroupQuad.IsDataChangedBk);
        }
        public override string[] GetDbColumnNames() {
            return DrGroupQuad.DbColumnNames;
        }
        public override object ODr 
        {
            get { return GroupQuad;}
            set { GroupQuad = (DrGroupQuad) value;}
        }
	}
}
