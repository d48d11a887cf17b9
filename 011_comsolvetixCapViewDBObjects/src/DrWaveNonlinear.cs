using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// A WaveNonlinear record of the WaveNonlinear table.
    /// </summary>
    public class DrWaveNonlinear : WaveNonlinear, IDrHasName
    {
        public static string[] DbColumnNames = { "Name", "EntityId", "IrregularWaveName", "PeakOccrringTime", "RegularWavePeriod", "RegularWaveHeight", "NOrderSF" };

        public DrWaveNonlinear() : base() { }
        public DrWaveNonlinear(WaveNonlinear o) : base(o) { }
        public DrWaveNonlinear(DataRow dr) { SetFrom(dr); }
        public DrWaveNonlinear(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            Id = r.Long();
            IrregularWaveName = r.Str();
            PeakOccrringTime = r.Dbl();
            RegularWavePeriod = r.Dbl();
            RegularWaveHeight = r.Dbl();
            NOrderSF = r.Int();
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
                .Add(Id)
                .Add(IrregularWaveName)
                .Add(PeakOccrringTime)
                .Add(RegularWavePeriod)
                .Add(RegularWaveHeight)
                .Add(NOrderSF)
                .ToArray();
        }
        public string GetTableName()
        {
            return "WaveNonlinear";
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
        public new void SetDefaults()
        {
            base.SetDefaults();
        }
        #endregion
    }
}
