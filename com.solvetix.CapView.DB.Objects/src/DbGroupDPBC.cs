/*
 * Fits the DrGroupDPBC record into the generic list table: the NewObject overloads build a record
 * from another record, a DataRow or an array of field strings, and ODr exposes GroupDPBC as the
 * current record.
 */
using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The GroupDPBC table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbGroupDPBC : DbListOf<DbGroupDPBC>
    {
        public DrGroupDPBC GroupDPBC = new DrGroupDPBC();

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
            // A value of any other record type makes this cast throw; null is accepted.
            set { GroupDPBC = (DrGroupDPBC)value; }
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
