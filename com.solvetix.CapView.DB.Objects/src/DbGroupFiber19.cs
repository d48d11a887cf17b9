/*
 * Connects the GroupFiber19 table to DrGroupFiber19 records made from a copy, a DataRow or a
 * string array; records and changed flags sit in the statics of DbListOf<DbGroupFiber19>, apart
 * from those of DbGroupFiber.
 */
using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The GroupFiber19 table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbGroupFiber19 : DbListOf<DbGroupFiber19>
    {
        /// <summary>
        /// The current record behind ODr; the setter's cast throws InvalidCastException for another
        /// type.
        /// </summary>
        public DrGroupFiber19 GroupFiber19 = new DrGroupFiber19();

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
        public override string[] GetDbColumnNames()
        {
            // Every instance returns the same static DrGroupFiber19.DbColumnNames.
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
