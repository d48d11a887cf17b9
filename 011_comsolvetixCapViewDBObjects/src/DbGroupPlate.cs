using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The GroupPlate table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbGroupPlate : DbListHasName
    {
        public static SortedList List = new SortedList();
        public static bool IsDataChanged = false;
        public static bool IsDataChangedBk = false;

        public DrGroupPlate GroupPlate = new DrGroupPlate();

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
            return new DrGroupPlate((DrGroupPlate)obj);
        }
        public override object NewObject(DataRow dr)
        {
            return new DrGroupPlate(dr);
        }
        public override object NewObject(string[] dr)
        {
            return new DrGroupPlate(dr);
        }
        public override object ODr
        {
            get { return GroupPlate; }
            set { GroupPlate = (DrGroupPlate)value; }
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
            return DrGroupPlate.DbColumnNames;
        }

        public DbGroupPlate()
        {
        }
        public DbGroupPlate(string name) : base(name)
        {
        }
    }
}
