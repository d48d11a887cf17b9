/*
 * Persists a GroupFiber18 in the table named GroupFiber, so the class, base and table names all
 * differ. Name and three integers pass through SetFrom and ConvertToStrings in DbColumnNames
 * order, and the DataRow and SQL methods reuse that array.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A fiber group (NLTYPE 18, GroupFiber18) record of the GroupFiber table.
    /// </summary>
    public class DrGroupFiber : GroupFiber18, IDrHasName
    {
        /// <summary>
        /// Four columns; the row carries only the group fields, with no entity id.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "NoOfFibers", "ConnHingeCode", "NumberOfSegments" };

        public DrGroupFiber() : base() { }
        /// <summary>
        /// Wraps an existing GroupFiber18, not a GroupFiber19, which has its own record type.
        /// </summary>
        public DrGroupFiber(GroupFiber18 o) : base(o) { }
        public DrGroupFiber(DataRow dr) { SetFrom(dr); }
        public DrGroupFiber(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            NoOfFibers = r.Int();
            ConnHingeCode = r.Int();
            NumberOfSegments = r.Int();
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
                .Add(NoOfFibers)
                .Add(ConnHingeCode)
                .Add(NumberOfSegments)
                .ToArray();
        }
        public string GetTableName()
        {
            // The table name drops the 18 of the base type; GetInsertStmt and GetUpdateStmt both
            // use this value.
            return "GroupFiber";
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
            // Hides rather than overrides, so the row comparison runs only when called on this
            // type.
            return DrRecord.EqualRows(this, hn);
        }
        #endregion
    }
}
