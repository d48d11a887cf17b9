using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The SecGeneral table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbSecGeneral : DbListHasName
    {
        public static SortedList List = new SortedList();
        public static bool IsDataChanged = false;
        public static bool IsDataChangedBk = false;

        public DrSecGeneral SecGen = new DrSecGeneral();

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
            return new DrSecGeneral((DrSecGeneral)obj);
        }
        public override object NewObject(DataRow dr)
        {
            return new DrSecGeneral(dr);
        }
        public override object NewObject(string[] dr)
        {
            return new DrSecGeneral(dr);
        }
        public override object ODr
        {
            get { return SecGen; }
            set { SecGen = (DrSecGeneral)value; }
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
            return DrSecGeneral.DbColumnNames;
        }

        public DbSecGeneral()
        {
        }
        public DbSecGeneral(string name) : base(name)
        {
        }

        public SecGeneral GetSecGeneral(string name)
        {
            return name == null ? null : (SecGeneral)List[name];
        }
    }
}
