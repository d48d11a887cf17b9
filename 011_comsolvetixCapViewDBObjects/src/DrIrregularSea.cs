using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// An IrregularSea record of the IrregularSea table; its spectra and wave components are kept in their own tables.
    /// </summary>
    public class DrIrregularSea : IrregularSea, IDrHasName
    {
        public static string[] DbColumnNames = { "Name", "EntityId", "Depth", "Cutoff", "Tolerance", "Iterations", "Type", "StretchCode", "BlockType", "DirectionX", "DirectionY", "DirectionZ", "MinFrequency", "MaxFrequency", "FrequencyInc", "WindVelocity", "FetchInFt", "ISeed", "GenerationType", "QualificationType", "Hs", "Tp", "Gamma", "Hs2", "Tp2", "Lambda2", "TimeMaxOccurs", "WaveDurtion", "TimeInterval", "TargetWaveHeight", "WaveHeightTolRatio", "CrestToHmaxMin", "CrestToHmaxMax", "NoOfWaveComponents" };

        public DrIrregularSea() : base() { }
        public DrIrregularSea(IrregularSea o) : base(o)
        {
            DrIrregularSea d = o as DrIrregularSea;
            if (d != null)
            {
                WaveHeightScaleFactor = d.WaveHeightScaleFactor;
                RegWave = d.RegWave;
            }
        }

        /// <summary>
        /// Scale on the wave heights set by the load case (not a column of the table).
        /// </summary>
        public double WaveHeightScaleFactor = 1.0;
        /// <summary>
        /// The nonlinear (regular) wave embedded in this sea for display, or null.
        /// </summary>
        public DrWaveNonlinear RegWave;

        /// <summary>
        /// Takes a copy of the nonlinear wave whose crest is embedded in this sea.
        /// </summary>
        public void SetRegWave(WaveNonlinear w)
        {
            RegWave = w == null ? null : new DrWaveNonlinear(w);
        }
        public DrIrregularSea(DataRow dr) { SetFrom(dr); }
        public DrIrregularSea(string[] strs) { SetFrom(strs); }

        #region Table
        /// <summary>
        /// The order of DbColumnNames.
        /// </summary>
        public void SetFrom(string[] strs)
        {
            DrRecord.Reader r = new DrRecord.Reader(strs);
            Name = r.Str();
            Id = r.Long();
            Depth = r.Dbl();
            Cutoff = r.Dbl();
            Tolerance = r.Dbl();
            Iterations = r.Int();
            Type = r.Int();
            StretchCode = r.Int();
            BlockType = r.Int();
            Direction = r.D3();
            MinFrequency = r.Dbl();
            MaxFrequency = r.Dbl();
            FrequencyInc = r.Dbl();
            WindVelocity = r.Dbl();
            FetchInFt = r.Dbl();
            ISeed = r.Int();
            GenerationType = r.Int();
            QualificationType = r.Int();
            Hs = r.Dbl();
            Tp = r.Dbl();
            Gamma = r.Dbl();
            Hs2 = r.Dbl();
            Tp2 = r.Dbl();
            Lambda2 = r.Dbl();
            TimeMaxOccurs = r.Dbl();
            WaveDurtion = r.Dbl();
            TimeInterval = r.Dbl();
            TargetWaveHeight = r.Dbl();
            WaveHeightTolRatio = r.Dbl();
            CrestToHmaxMin = r.Dbl();
            CrestToHmaxMax = r.Dbl();
            NoOfWaveComponents = r.Int();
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
                .Add(Depth)
                .Add(Cutoff)
                .Add(Tolerance)
                .Add(Iterations)
                .Add(Type)
                .Add(StretchCode)
                .Add(BlockType)
                .Add(Direction)
                .Add(MinFrequency)
                .Add(MaxFrequency)
                .Add(FrequencyInc)
                .Add(WindVelocity)
                .Add(FetchInFt)
                .Add(ISeed)
                .Add(GenerationType)
                .Add(QualificationType)
                .Add(Hs)
                .Add(Tp)
                .Add(Gamma)
                .Add(Hs2)
                .Add(Tp2)
                .Add(Lambda2)
                .Add(TimeMaxOccurs)
                .Add(WaveDurtion)
                .Add(TimeInterval)
                .Add(TargetWaveHeight)
                .Add(WaveHeightTolRatio)
                .Add(CrestToHmaxMin)
                .Add(CrestToHmaxMax)
                .Add(NoOfWaveComponents)
                .ToArray();
        }
        public string GetTableName()
        {
            return "IrregularSea";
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
