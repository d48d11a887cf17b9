/*
 * Persists a GroupFiber19 in the GroupFiber19 table: its name, NoOfFibers, PMHingeType and
 * NoOfPMHinges. SetFrom reads them and ConvertToStrings writes them in DbColumnNames order. It
 * shares NoOfFibers with DrGroupFiber but replaces the other two columns, so the two column lists
 * are not interchangeable.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A GroupFiber19 record of the GroupFiber19 table.
    /// </summary>
    public class DrGroupFiber19 : GroupFiber19, IDrHasName
    {
        /// <summary>
        /// Four columns, all integers after Name.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "NoOfFibers", "PMHingeType", "NoOfPMHinges" };

        public DrGroupFiber19() : base() { }
        public DrGroupFiber19(GroupFiber19 o) : base(o) { }
        public DrGroupFiber19(DataRow dr) { SetFrom(dr); }
        public DrGroupFiber19(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            // Reads Name and then the three integers in order; each Int call consumes one string.
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            NoOfFibers = r.Int();
            PMHingeType = r.Int();
            NoOfPMHinges = r.Int();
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
                .Add(PMHingeType)
                .Add(NoOfPMHinges)
                .ToArray();
        }
        public string GetTableName()
        {
            // The table name keeps the class suffix 19, unlike DrGroupFiber, whose table omits 18.
            return "GroupFiber19";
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
            // Declared new, so only calls on a DrGroupFiber19 reference compare rows this way.
            return DrRecord.EqualRows(this, hn);
        }
        #endregion
    }
}
