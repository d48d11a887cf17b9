/*
 * Connects the DoubleList table to DrDoubleList records made from a copy, a DataRow or a string
 * array; the shared list and changed flags come from DbListOf<DbDoubleList>.
 */
using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The DoubleList table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbDoubleList : DbListOf<DbDoubleList>
    {
        /// <summary>
        /// The current record read and replaced through ODr; the setter's cast throws
        /// InvalidCastException for another type.
        /// </summary>
        public DrDoubleList DoubleList = new DrDoubleList();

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
        /// <summary>
        /// Column names come from the static DrDoubleList.DbColumnNames, so every instance reports
        /// the same list.
        /// </summary>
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
