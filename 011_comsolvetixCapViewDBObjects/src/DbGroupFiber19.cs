using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The GroupFiber19 table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbGroupFiber19 : DbListHasName
    {
        public static SortedList List = new SortedList();
        public static bool IsDataChanged = false;
        public static bool IsDataChangedBk = false;

        public DrGroupFiber19 GroupFiber19 = new DrGroupFiber19();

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
            return new DrGroupFiber19((DrGroupFiber19)obj);
        }
        public override object NewObject(DataRow dr)
        {
            return new DrGroupFiber19(dr);
        }
        public override object NewObject(string[] dr)
        {
            return new DrGroupFiber19(dr);
        }
        public override object ODr
        {
            get { return GroupFiber19; }
            set { GroupFiber19 = (DrGroupFiber19)value; }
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
            return DrGroupFiber19.DbColumnNames;
        }

        public DbGroupFiber19()
        {
        }
        public DbGroupFiber19(string name) : base(name)
        {
        }
    }
}
