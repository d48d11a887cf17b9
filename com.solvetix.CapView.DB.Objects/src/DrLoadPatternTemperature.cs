/*
 * Maps a temperature load pattern, a name and its display color, between the
 * LoadPatternTemperature table and the object. The color is stored as one integer: SetFrom
 * rebuilds it with Color.FromArgb, and ConvertToStrings packs it with ToArgb. Both keep the column
 * order of DbColumnNames, which the insert statement, the update statement and the row comparison
 * reuse.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A LoadPatternTemperature record of the LoadPatternTemperature table.
    /// </summary>
    public class DrLoadPatternTemperature : LoadPatternTemperature, IDrHasName
    {
        public static string[] DbColumnNames = { "Name", "ColorRep" };

        public DrLoadPatternTemperature() : base() { }
        public DrLoadPatternTemperature(LoadPatternTemperature o) : base(o) { }
        public DrLoadPatternTemperature(DataRow dr) { SetFrom(dr); }
        public DrLoadPatternTemperature(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            // FromArgb on the stored integer restores alpha, red, green and blue but not a
            // known-color name. A reloaded color may therefore not be Equal to one set by name,
            // even though their integers match.
            ColorRep = Color.FromArgb(r.Int());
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
            // Opaque red, for example, packs to 0xFFFF0000, which is stored as the signed integer
            // -65536.
            return new DrRecord.Writer()
                .Add(Name)
                .Add(ColorRep.ToArgb())
                .ToArray();
        }
        public string GetTableName()
        {
            return "LoadPatternTemperature";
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
            return DrRecord.EqualRows(this, hn);
        }
        #endregion
    }
}
