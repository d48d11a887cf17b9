using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;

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

        #region The embedded regular wave
        /// <summary>
        /// A stream function wave with the default settings, to be given its height and period.
        /// </summary>
        public static DrWaveData GetRegularWave0()
        {
            DrWaveData w = new DrWaveData();
            w.SetDefaults();
            w.WaveType = WaveData.STREAM_FUNCTION_WAVE;
            return w;
        }
        /// <summary>
        /// A copy of the irregular sea named, or null.
        /// </summary>
        public DrIrregularSea GetIrregularWave()
        {
            if (IrregularWaveName == null || !DbScreen.IrregSea1.Get(IrregularWaveName)) return null;
            return new DrIrregularSea(DbScreen.IrregSea1.IrrSea);
        }
        /// <summary>
        /// The stream function wave embedded in the irregular sea: the record's height, period and
        /// order, the direction and depth of the sea, its crest at the origin at the peak time.
        /// </summary>
        public DrWaveData GetRegularWave(bool showWarning)
        {
            DrWaveData w = GetRegularWave0();
            w.Name = Name;
            w.Height = RegularWaveHeight;
            w.Period = RegularWavePeriod;
            w.Norder = NOrderSF;
            DrIrregularSea sea = GetIrregularWave();
            if (sea != null)
            {
                w.XDirection = sea.Direction.X;
                w.YDirection = sea.Direction.Y;
                w.ZDirection = sea.Direction.Z;
                w.Depth = sea.Depth;
            }
            w.WaveStart = GetDistanceToCrest(w, PeakOccrringTime, showWarning);
            return w;
        }
        /// <summary>
        /// Weight of the regular wave against the irregular sea at the time given.
        /// </summary>
        public double GetScaleFactorForEmbededWave(double time)
        {
            return StreamFunction.GetScaleFactorForEmbeddedWave(time, PeakOccrringTime, RegularWavePeriod);
        }
        /// <summary>
        /// The wave start putting the crest of the wave at the origin at the time given: the
        /// distance the crest travels by then, c·t, within one wave length. The wave is solved
        /// with the load case water; 0 (with a message when asked) when it cannot be.
        /// </summary>
        public static double GetDistanceToCrest(DrWaveData waveData, double time, bool showWarning)
        {
            WaterData water = DbScreen.LoadCaseWaterData;
            double depth = waveData.GetDepth(water);
            int nthts = Math.Max(2, waveData.Nthts);
            double[] uvd = new double[5], ufx = new double[5], x = new double[Math.Max(waveData.Norder, 1) + 2];
            double[] theta = new double[nthts], eta = new double[nthts];
            double k = 0, c = 0, l = 0, tc = 0;
            if (!waveData.SetWaveProperties(uvd, ufx, ref k, ref c, ref l, water.GetWaterSurfaceFullElevation(), depth,
                x, theta, eta, water.GetGravity(), ref tc) || l <= 0)
            {
                if (showWarning) MessageBox.Show("Wave Solution does not converge. Please use a realistic wave height and period.", "Data Error");
                return 0;
            }
            double distance = c * time;
            return distance - l * Math.Floor(distance / l);
        }
        #endregion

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
        #endregion
    }
}
