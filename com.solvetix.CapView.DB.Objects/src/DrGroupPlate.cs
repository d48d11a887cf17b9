/*
 * Persists a GroupPlate in the GroupPlate table as its name and three double factors: BendingSF,
 * StretchSF and TwistSF. SetFrom reads them and ConvertToStrings writes them in DbColumnNames
 * order. DataRow access and SQL text are built from that same array.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A GroupPlate record of the GroupPlate table.
    /// </summary>
    public class DrGroupPlate : GroupPlate, IDrHasName
    {
        /// <summary>
        /// Four columns; each of the three factors is a double.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "BendingSF", "StretchSF", "TwistSF" };

        public DrGroupPlate() : base() { }
        public DrGroupPlate(GroupPlate o) : base(o) { }
        public DrGroupPlate(DataRow dr) { SetFrom(dr); }
        public DrGroupPlate(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            // Factors are read with Dbl in bending, stretch, twist order, and ConvertToStrings
            // must add them in that order too.
            BendingSF = r.Dbl();
            StretchSF = r.Dbl();
            TwistSF = r.Dbl();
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
            // Add picks its overload from each field's type, so the doubles here pair with the Dbl
            // reads.
            return new DrRecord.Writer()
                .Add(Name)
                .Add(BendingSF)
                .Add(StretchSF)
                .Add(TwistSF)
                .ToArray();
        }
        public string GetTableName()
        {
            return "GroupPlate";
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
            // The new modifier hides the inherited member rather than overriding it.
            return DrRecord.EqualRows(this, hn);
        }
        #endregion
    }
}
