/*
 * Connects the GroupSlipSlide table to DrGroupSlipSlide records made from a copy, a DataRow or a
 * string array; records and changed flags live in the statics of DbListOf<DbGroupSlipSlide>.
 */
using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The GroupSlipSlide table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbGroupSlipSlide : DbListOf<DbGroupSlipSlide>
    {
        /// <summary>
        /// The current record behind ODr, named DrGroupSlipSlide1; the setter's cast throws
        /// InvalidCastException for another type.
        /// </summary>
        public DrGroupSlipSlide DrGroupSlipSlide1 = new DrGroupSlipSlide();

        public override object NewObject(object obj)
        {
            return new DrGroupSlipSlide((DrGroupSlipSlide)obj);
        }
        public override object NewObject(DataRow dr)
        {
            return new DrGroupSlipSlide(dr);
        }
        public override object NewObject(string[] dr)
        {
            return new DrGroupSlipSlide(dr);
        }
        public override object ODr
        {
            get { return DrGroupSlipSlide1; }
            set { DrGroupSlipSlide1 = (DrGroupSlipSlide)value; }
        }
        public override string[] GetDbColumnNames()
        {
            // Every instance returns the same static DrGroupSlipSlide.DbColumnNames.
            return DrGroupSlipSlide.DbColumnNames;
        }

        public DbGroupSlipSlide()
        {
        }
        public DbGroupSlipSlide(string name) : base(name)
        {
        }
    }
}
