/*
 * Maps a nodal force case to one row of the NodalForceCase table and back via DrRecord. It has the
 * same fields as a displacement case, plus ForceType as the last column. Reads in SetFrom and
 * writes in ConvertToStrings must stay in DbColumnNames order.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A NodalForceCase record of the NodalForceCase table.
    /// </summary>
    public class DrNodalForceCase : NodalForceCase, IDrHasName
    {
        /// <summary>
        /// Seven columns; ForceType is last, so a table without that column still loads, with
        /// ForceType 0.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "ColorRep", "StaticFactor", "PushoverFactor", "IsStaticApplied", "IsPushoverApplied", "ForceType" };

        public DrNodalForceCase() : base() { }
        public DrNodalForceCase(NodalForceCase o) : base(o) { }
        public DrNodalForceCase(DataRow dr) { SetFrom(dr); }
        public DrNodalForceCase(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            // A blank ColorRep reads as ARGB 0, a fully transparent black.
            ColorRep = Color.FromArgb(r.Int());
            StaticFactor = r.Dbl();
            PushoverFactor = r.Dbl();
            IsStaticApplied = r.Bool();
            IsPushoverApplied = r.Bool();
            // Int parses through double and truncates, so a stored "2.0" reads as 2 and "2.9" also
            // as 2.
            ForceType = r.Int();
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
                .Add(ColorRep.ToArgb())
                .Add(StaticFactor)
                .Add(PushoverFactor)
                .Add(IsStaticApplied)
                .Add(IsPushoverApplied)
                .Add(ForceType)
                .ToArray();
        }
        public string GetTableName()
        {
            return "NodalForceCase";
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
            // Records of another type never compare equal, even with the same name and factors.
            return DrRecord.EqualRows(this, hn);
        }
        #endregion
    }
}
