/*
 * Connects the GroupFiber table to DrGroupFiber records made from a copy, a DataRow or a string
 * array; records and changed flags live in the statics of DbListOf<DbGroupFiber>.
 */
using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The GroupFiber table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbGroupFiber : DbListOf<DbGroupFiber>
    {
        /// <summary>
        /// The current record behind ODr; the setter's cast throws InvalidCastException for another
        /// type.
        /// </summary>
        public DrGroupFiber GroupFiber = new DrGroupFiber();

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
        public override string[] GetDbColumnNames()
        {
            // Every instance returns the same static DrGroupFiber.DbColumnNames.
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
