/*
 * Maps a quad material, with its color and its elastic and strength values, to one row of the
 * QuadMat table and back through DrRecord, in the column order of DbColumnNames.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A QuadMat record of the QuadMat table.
    /// </summary>
    public class DrQuadMat : QuadMat, IDrHasName
    {
        /// <summary>
        /// Names are used verbatim as column names in DataRow lookups and SQL text, WeigthDensity
        /// included.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "ColorRep", "YoungsModulus", "PoissonsRatio", "ErrorTol", "TolAngle", "WeigthDensity", "YieldStress" };

        public DrQuadMat() : base() { }
        public DrQuadMat(QuadMat o) : base(o) { }
        public DrQuadMat(DataRow dr) { SetFrom(dr); }
        public DrQuadMat(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            // Rows compare by the ARGB integer, so a named color and an unnamed one with the same
            // ARGB value count as equal in the table, though Color.Equals tells them apart.
            ColorRep = Color.FromArgb(r.Int());
            YoungsModulus = r.Dbl();
            // A blank field reads as 0, so a row without PoissonsRatio gives a ratio of 0.
            PoissonsRatio = r.Dbl();
            ErrorTol = r.Dbl();
            TolAngle = r.Dbl();
            WeigthDensity = r.Dbl();
            YieldStress = r.Dbl();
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
                .Add(YoungsModulus)
                .Add(PoissonsRatio)
                .Add(ErrorTol)
                .Add(TolAngle)
                .Add(WeigthDensity)
                .Add(YieldStress)
                .ToArray();
        }
        public string GetTableName()
        {
            return "QuadMat";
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
            // Compares the round-trip text of every column, so materials that differ only in
            // YieldStress are not equal.
            return DrRecord.EqualRows(this, hn);
        }
        #endregion
    }
}
