/*
 * Keeps the general section records and builds them from a copy, a DataRow or a string array.
 * SecGen is the working record behind ODr, and GetSecGeneral looks a record up by name in List.
 */
using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The SecGeneral table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbSecGeneral : DbListOf<DbSecGeneral>
    {
        public DrSecGeneral SecGen = new DrSecGeneral();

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
            // The value must be a DrSecGeneral, or the cast throws InvalidCastException.
            set { SecGen = (DrSecGeneral)value; }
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
            // A null name returns null without touching List; otherwise the entry stored under
            // that name is cast to SecGeneral.
            return name == null ? null : (SecGeneral)List[name];
        }
    }
}
