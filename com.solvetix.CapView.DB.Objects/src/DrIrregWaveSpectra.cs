/*
 * Maps one point of a user-defined wave spectrum, a named frequency in cycles per second with its
 * spectral value, between the IrregWaveSpectra table and the object. SetFrom reads the strings in
 * the order of DbColumnNames, and ConvertToStrings writes them back in that order, so a row that
 * is read and rewritten keeps its three columns in place. The insert statement, the update
 * statement and the row comparison all reuse that string array.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A IrregWaveSpectra record of the IrregWaveSpectra table.
    /// </summary>
    public class DrIrregWaveSpectra : IrregWaveSpectra, IDrHasName
    {
        /// <summary>
        /// There are three columns: Name is read and written as a string, while FrequencyInCps and
        /// SpectralValue are read and written as doubles.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "FrequencyInCps", "SpectralValue" };

        public DrIrregWaveSpectra() : base() { }
        public DrIrregWaveSpectra(IrregWaveSpectra o) : base(o) { }
        public DrIrregWaveSpectra(DataRow dr) { SetFrom(dr); }
        public DrIrregWaveSpectra(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            FrequencyInCps = r.Dbl();
            SpectralValue = r.Dbl();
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
                .Add(FrequencyInCps)
                .Add(SpectralValue)
                .ToArray();
        }
        public string GetTableName()
        {
            return "IrregWaveSpectra";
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
            // Hides the base method with new, so only calls made through a DrIrregWaveSpectra
            // reference compare rows this way.
            return DrRecord.EqualRows(this, hn);
        }
        #endregion
    }
}
