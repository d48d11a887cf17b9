using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The GroupDPBC table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbGroupDPBC : DbListHasName
    {
        public static SortedList List = new SortedList();
        public static bool IsDataChanged = false;
        public static bool IsDataChangedBk = false;

        public DrGroupDPBC GroupDPBC = new DrGroupDPBC();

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
            return new DrGroupDPBC((DrGroupDPBC)obj);
        }
        public override object NewObject(DataRow dr)
        {
            return new DrGroupDPBC(dr);
        }
        public override object NewObject(string[] dr)
        {
            return new DrGroupDPBC(dr);
        }
        public override object ODr
        {
            get { return GroupDPBC; }
            set { GroupDPBC = (DrGroupDPBC)value; }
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
            return DrGroupDPBC.DbColumnNames;
        }

        public DbGroupDPBC()
        {
        }
        public DbGroupDPBC(string name) : base(name)
        {
        }
    }
}
