/*
 * Maps one wave component, with its period, height, phase angle in degrees and X, Y and Z
 * components, to and from the IrregMultiDirWaveComp table. The seven values pass through a string
 * array in DbColumnNames order. SetFrom reads them with DrRecord.Reader and ConvertToStrings
 * writes them with DrRecord.Writer, and the DataRow, insert, update and equality members build on
 * those two.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A IrregMultiDirWaveComp record of the IrregMultiDirWaveComp table.
    /// </summary>
    public class DrIrregMultiDirWaveComp : IrregMultiDirWaveComp, IDrHasName
    {
        public static string[] DbColumnNames = { "Name", "Period", "Height", "PhaseAngleInDeg", "XComponent", "YComponent", "ZComponent" };

        public DrIrregMultiDirWaveComp() : base() { }
        public DrIrregMultiDirWaveComp(IrregMultiDirWaveComp o) : base(o) { }
        /// <summary>
        /// The implicit base constructor runs first, and SetFrom then overwrites all seven fields
        /// from the row's columns.
        /// </summary>
        public DrIrregMultiDirWaveComp(DataRow dr) { SetFrom(dr); }
        public DrIrregMultiDirWaveComp(string[] strs) { SetFrom(strs); }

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
            // The phase angle is read and stored as the value stands, with no unit conversion
            // here.
            PhaseAngleInDeg = r.Dbl();
            XComponent = r.Dbl();
            YComponent = r.Dbl();
            ZComponent = r.Dbl();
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
                .Add(XComponent)
                .Add(YComponent)
                .Add(ZComponent)
                .ToArray();
        }
        public string GetTableName()
        {
            return "IrregMultiDirWaveComp";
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
            // Compares the two records through DrRecord.EqualRows rather than field by field here.
            return DrRecord.EqualRows(this, hn);
        }
        #endregion
    }
}
