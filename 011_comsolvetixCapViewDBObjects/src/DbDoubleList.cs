using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The DoubleList table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbDoubleList : DbListHasName
    {
        public static SortedList List = new SortedList();
        public static bool IsDataChanged = false;
        public static bool IsDataChangedBk = false;

        public DrDoubleList DoubleList = new DrDoubleList();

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
            return new DrDoubleList((DrDoubleList)obj);
        }
        public override object NewObject(DataRow dr)
        {
            return new DrDoubleList(dr);
        }
        public override object NewObject(string[] dr)
        {
            return new DrDoubleList(dr);
        }
        public override object ODr
        {
            get { return DoubleList; }
            set { DoubleList = (DrDoubleList)value; }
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
            return DrDoubleList.DbColumnNames;
        }

        public DbDoubleList()
        {
        }
        public DbDoubleList(string name) : base(name)
        {
        }
    }
}
