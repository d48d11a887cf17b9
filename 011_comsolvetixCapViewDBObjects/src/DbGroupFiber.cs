using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The GroupFiber table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbGroupFiber : DbListHasName
    {
        public static SortedList List = new SortedList();
        public static bool IsDataChanged = false;
        public static bool IsDataChangedBk = false;

        public DrGroupFiber GroupFiber = new DrGroupFiber();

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
            return new DrGroupFiber((DrGroupFiber)obj);
        }
        public override object NewObject(DataRow dr)
        {
            return new DrGroupFiber(dr);
        }
        public override object NewObject(string[] dr)
        {
            return new DrGroupFiber(dr);
        }
        public override object ODr
        {
            get { return GroupFiber; }
            set { GroupFiber = (DrGroupFiber)value; }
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
            return DrGroupFiber.DbColumnNames;
        }

        public DbGroupFiber()
        {
        }
        public DbGroupFiber(string name) : base(name)
        {
        }
    }
}
