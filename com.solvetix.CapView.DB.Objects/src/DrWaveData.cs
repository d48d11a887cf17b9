/*
 * Maps a wave definition between its WaveData object, a database row and a string array ordered by
 * DbColumnNames. Each property takes exactly one column, including the three direction components,
 * which are stored as separate scalars. SetFrom reads through a DrRecord.Reader and
 * ConvertToStrings writes through a DrRecord.Writer. The DataRow and SQL methods all route through
 * these two.
 */
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A WaveData record of the WaveData table.
    /// </summary>
    public partial class DrWaveData : WaveData, IDrHasName
    {
        /// <summary>
        /// There are nineteen names, one per value read in SetFrom, in the same order; Id is stored
        /// under EntityId.
        /// </summary>
        public static string[] DbColumnNames = { "Name", "EntityId", "WaveType", "Height", "Period", "XDirection", "YDirection", "ZDirection", "WaveStart", "Depth", "CutoffA", "CutoffB", "Tolerance", "Iterations", "Stretch", "Norder", "Nthts", "Nutoff", "Kmax" };

        public DrWaveData() : base() { }
        public DrWaveData(WaveData o) : base(o) { }
        public DrWaveData(DataRow dr) { SetFrom(dr); }
        public DrWaveData(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            // Id is read as a long from the EntityId column.
            Id = r.Long();
            WaveType = r.Int();
            Height = r.Dbl();
            Period = r.Dbl();
            XDirection = r.Dbl();
            YDirection = r.Dbl();
            ZDirection = r.Dbl();
            WaveStart = r.Dbl();
            Depth = r.Dbl();
            CutoffA = r.Dbl();
            CutoffB = r.Dbl();
            Tolerance = r.Dbl();
            Iterations = r.Int();
            // Stretch is the only boolean column, and Iterations, Norder, Nthts, Nutoff, Kmax and
            // WaveType are read as integers.
            Stretch = r.Bool();
            Norder = r.Int();
            Nthts = r.Int();
            Nutoff = r.Int();
            Kmax = r.Int();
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
            // Writes in the same order as SetFrom, so a written record read back restores every
            // property.
            return new DrRecord.Writer()
                .Add(Name)
                .Add(Id)
                .Add(WaveType)
                .Add(Height)
                .Add(Period)
                .Add(XDirection)
                .Add(YDirection)
                .Add(ZDirection)
                .Add(WaveStart)
                .Add(Depth)
                .Add(CutoffA)
                .Add(CutoffB)
                .Add(Tolerance)
                .Add(Iterations)
                .Add(Stretch)
                .Add(Norder)
                .Add(Nthts)
                .Add(Nutoff)
                .Add(Kmax)
                .ToArray();
        }
        public string GetTableName()
        {
            return "WaveData";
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
