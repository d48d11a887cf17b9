/*
 * Maps a solid group's name and integration order to and from the GroupSolid3D table, reading and
 * writing the two values in DbColumnNames order through DrRecord, whether the source is a string
 * array or a DataRow.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A GroupSolid3D record of the GroupSolid3D table.
    /// </summary>
    public class DrGroupSolid3D : GroupSolid3D, IDrHasName
    {
        public static string[] DbColumnNames = { "Name", "IntegrationOrder" };

        public DrGroupSolid3D() : base() { }
        public DrGroupSolid3D(GroupSolid3D o) : base(o) { }
        /// <summary>
        /// The implicit base constructor runs first, and then SetFrom overwrites both fields from
        /// the row.
        /// </summary>
        public DrGroupSolid3D(DataRow dr) { SetFrom(dr); }
        public DrGroupSolid3D(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            IntegrationOrder = r.Int();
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
            // The Writer order must match the Reader order in SetFrom so that a record written out
            // and read back keeps its values.
            return new DrRecord.Writer()
                .Add(Name)
                .Add(IntegrationOrder)
                .ToArray();
        }
        public string GetTableName()
        {
            return "GroupSolid3D";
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
            // Because the method is declared new, a call through a HasName or GroupSolid3D
            // reference runs the base version, not this row comparison.
            return DrRecord.EqualRows(this, hn);
        }
        #endregion
    }
}
