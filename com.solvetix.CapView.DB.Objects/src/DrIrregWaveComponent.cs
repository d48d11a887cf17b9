/*
 * Maps one irregular wave component, a named entry with a period, a height and a phase angle in
 * degrees, between the IrregWaveComponent table and the object. Rows travel through DrRecord as
 * string arrays. SetFrom reads the strings in the order of DbColumnNames, and ConvertToStrings
 * writes them in that same order. The insert statement, the update statement and the row
 * comparison all reuse that array.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A IrregWaveComponent record of the IrregWaveComponent table.
    /// </summary>
    public class DrIrregWaveComponent : IrregWaveComponent, IDrHasName
    {
        /// <summary>
        /// Column order is the contract shared by SetFrom, ConvertToStrings and the statements, so
        /// adding or moving a column means changing all three in step.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "Period", "Height", "PhaseAngleInDeg" };

        public DrIrregWaveComponent() : base() { }
        public DrIrregWaveComponent(IrregWaveComponent o) : base(o) { }
        public DrIrregWaveComponent(DataRow dr) { SetFrom(dr); }
        public DrIrregWaveComponent(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            Period = r.Dbl();
            Height = r.Dbl();
            PhaseAngleInDeg = r.Dbl();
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
                .Add(Period)
                .Add(Height)
                .Add(PhaseAngleInDeg)
                .ToArray();
        }
        public string GetTableName()
        {
            return "IrregWaveComponent";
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
            // Declared with new, so it hides the base method: a call made through a base-class
            // reference does not reach this row comparison.
            return DrRecord.EqualRows(this, hn);
        }
        #endregion
    }
}
