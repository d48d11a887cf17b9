/*
 * Persists a GroupDPBC in the GroupDPBC table: a KTYP integer and four doubles, A1 to A4, under a
 * name. SetFrom and ConvertToStrings walk the same six positions as DbColumnNames, and the DataRow
 * and INSERT/UPDATE methods are built from that string array.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A GroupDPBC record of the GroupDPBC table.
    /// </summary>
    public class DrGroupDPBC : GroupDPBC, IDrHasName
    {
        /// <summary>
        /// Six columns; KTYP at index 1 is the only integer, and A1 to A4 follow at indices 2 to 5.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "KTYP", "A1", "A2", "A3", "A4" };

        public DrGroupDPBC() : base() { }
        public DrGroupDPBC(GroupDPBC o) : base(o) { }
        public DrGroupDPBC(DataRow dr) { SetFrom(dr); }
        public DrGroupDPBC(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            // KTYP is parsed as an integer and A1 to A4 as doubles. This matches the Add overloads
            // that ConvertToStrings picks from their field types.
            KTYP = r.Int();
            A1 = r.Dbl();
            A2 = r.Dbl();
            A3 = r.Dbl();
            A4 = r.Dbl();
        }
        public void SetFrom(DataRow dr)
        {
            SetFrom(DrRecord.ToStrings(dr, DbColumnNames));
        }
        public void ConvertTo(DataRow dr)
        {
            DrRecord.ToRow(dr, DbColumnNames, ConvertToStrings());
        }
        public string[] ConvertToStrings()
        {
            return new DrRecord.Writer()
                .Add(Name)
                .Add(KTYP)
                .Add(A1)
                .Add(A2)
                .Add(A3)
                .Add(A4)
                .ToArray();
        }
        public string GetTableName()
        {
            return "GroupDPBC";
        }
        public string GetInsertStmt()
        {
            return DrRecord.GetInsertStmt(GetTableName(), DbColumnNames, ConvertToStrings());
        }
        public string GetUpdateStmt()
        {
            return DrRecord.GetUpdateStmt(GetTableName(), DbColumnNames, ConvertToStrings());
        }
        /// <summary>
        /// Equal when the rows of the two records are.
        /// </summary>
        public new bool EqualForObjectsInTableOnly(HasName hn)
        {
            // Because new hides rather than overrides, the comparison used depends on the
            // reference's static type.
            return DrRecord.EqualRows(this, hn);
        }
        #endregion
    }
}
