/*
 * Connects the GroupPlate table to DrGroupPlate records made from a copy, a DataRow or a string
 * array; records and changed flags live in the statics of DbListOf<DbGroupPlate>.
 */
using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The GroupPlate table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbGroupPlate : DbListOf<DbGroupPlate>
    {
        /// <summary>
        /// The current record behind ODr; the setter's cast throws InvalidCastException for another
        /// type.
        /// </summary>
        public DrGroupPlate GroupPlate = new DrGroupPlate();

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
        public override string[] GetDbColumnNames()
        {
            // Every instance returns the same static DrGroupPlate.DbColumnNames.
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
