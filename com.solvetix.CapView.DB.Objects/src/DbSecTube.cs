using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// The SecTube table: the records of the project keyed by name in one list shared by all instances.
    /// </summary>
    public class DbSecTube : DbListOf<DbSecTube>
    {
        public DrSecTube SecTube1 = new DrSecTube();

        public override object NewObject(object obj)
        {
            return new DrSecTube((DrSecTube)obj);
        }
        public override object NewObject(DataRow dr)
        {
            return new DrSecTube(dr);
        }
        public override object NewObject(string[] dr)
        {
            return new DrSecTube(dr);
        }
        public override object ODr
        {
            get { return SecTube1; }
            set { SecTube1 = (DrSecTube)value; }
        }
        public override string[] GetDbColumnNames()
        {
            return DrSecTube.DbColumnNames;
        }

        public DbSecTube()
        {
        }
        public DbSecTube(string name) : base(name)
        {
        }
    }
}
