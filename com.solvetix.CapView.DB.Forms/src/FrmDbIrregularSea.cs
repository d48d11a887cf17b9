/*
 * Edits an irregular sea record as a field table: water depth and cutoff, wave generation and
 * spectrum settings, and the targets used to qualify the generated waves. The constructor opens
 * the named record and can then seed its depth from water data. AddFields lists the columns.
 * Lengths are converted between stored and current units through the unit system, while periods,
 * frequencies, ratios and counts pass null converters.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Irregular sea table form: water and wave generation settings, the spectrum and the
    /// qualification of the generated waves.
    /// </summary>
    public class FrmDbIrregularSea : FrmDbFields
    {
        /// <summary>
        /// Opens with no name and no water data, so the depth seeding never runs.
        /// </summary>
        public FrmDbIrregularSea() : this(null, null)
        {
        }

        /// <summary>
        /// A new sea takes the water depth of waterData when one is given.
        /// </summary>
        public FrmDbIrregularSea(string name, DfWaterData waterData)
        {
            Text = "Irregular Sea";
            DB = new DbIrregularSea(name);
            Open(name);
            // Runs after Open(name), so a depth already held by the record is kept. Only a record
            // whose Depth is exactly 0 takes the mean depth without surge, and only when both
            // waterData and DB.ODr are present. Example: an opened record with Depth 0 and water
            // data whose mean depth is 50 ends with Depth 50, while one with Depth 30 stays 30.
            if (waterData != null && DB.ODr != null && ((IrregularSea)DB.ODr).Depth == 0)
                ((IrregularSea)DB.ODr).Depth = waterData.GetMeanWaterDepthWithoutSurge();
        }

        protected override void AddFields()
        {
            // The unit system is read once and the length label built once, so every length column
            // in this table shows the same unit.
            UnitSystem u = Unit;
            string len = " (" + u.GetLengthUnit() + ")";
            Fields.AddDouble<IrregularSea>("Water Depth" + len, s => s.Depth, (s, v) => s.Depth = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<IrregularSea>("Cutoff Elevation" + len, s => s.Cutoff, (s, v) => s.Cutoff = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<IrregularSea>("Tolerance", s => s.Tolerance, (s, v) => s.Tolerance = v, null, null);
            Fields.AddInt<IrregularSea>("Iterations", s => s.Iterations, (s, v) => s.Iterations = v);
            Fields.AddInt<IrregularSea>("Type", s => s.Type, (s, v) => s.Type = v);
            Fields.AddInt<IrregularSea>("Stretching (0 extended linear, 1 Wheeler)", s => s.StretchCode, (s, v) => s.StretchCode = v);
            Fields.AddInt<IrregularSea>("Sea Block (0 left of 0-180, 1 right, 2 360)", s => s.BlockType, (s, v) => s.BlockType = v);
            Fields.AddDouble<IrregularSea>("Minimum Frequency (cps)", s => s.MinFrequency, (s, v) => s.MinFrequency = v, null, null);
            Fields.AddDouble<IrregularSea>("Maximum Frequency (cps)", s => s.MaxFrequency, (s, v) => s.MaxFrequency = v, null, null);
            Fields.AddDouble<IrregularSea>("Frequency Increment (cps)", s => s.FrequencyInc, (s, v) => s.FrequencyInc = v, null, null);
            // Wind velocity uses the length converters, as a length per second. Its label is the
            // length unit followed by /sec.
            Fields.AddDouble<IrregularSea>("Mean Wind Velocity (" + u.GetLengthUnit() + "/sec)", s => s.WindVelocity, (s, v) => s.WindVelocity = v, u.FromDbLength, u.ToDbLength);
            // Fetch carries a fixed feet label and passes null converters, so unlike the other
            // lengths its label does not follow the unit system.
            Fields.AddDouble<IrregularSea>("Fetch (ft)", s => s.FetchInFt, (s, v) => s.FetchInFt = v, null, null);
            Fields.AddInt<IrregularSea>("Random Seed", s => s.ISeed, (s, v) => s.ISeed = v);
            Fields.AddInt<IrregularSea>("Generation Type", s => s.GenerationType, (s, v) => s.GenerationType = v);
            Fields.AddInt<IrregularSea>("Qualification Type", s => s.QualificationType, (s, v) => s.QualificationType = v);
            Fields.AddDouble<IrregularSea>("Significant Wave Height Hs" + len, s => s.Hs, (s, v) => s.Hs = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<IrregularSea>("Peak Period Tp (sec)", s => s.Tp, (s, v) => s.Tp = v, null, null);
            Fields.AddDouble<IrregularSea>("Peak Enhancement Factor Gamma", s => s.Gamma, (s, v) => s.Gamma = v, null, null);
            // The second Hs, Tp and Lambda stand beside Hs, Tp and Gamma. Of the three, only the
            // height is converted with the length converters.
            Fields.AddDouble<IrregularSea>("Second Hs" + len, s => s.Hs2, (s, v) => s.Hs2 = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<IrregularSea>("Second Tp (sec)", s => s.Tp2, (s, v) => s.Tp2 = v, null, null);
            Fields.AddDouble<IrregularSea>("Second Shape Factor Lambda", s => s.Lambda2, (s, v) => s.Lambda2 = v, null, null);
            Fields.AddDouble<IrregularSea>("Time of Maximum Wave (sec)", s => s.TimeMaxOccurs, (s, v) => s.TimeMaxOccurs = v, null, null);
            Fields.AddDouble<IrregularSea>("Wave Duration (sec)", s => s.WaveDurtion, (s, v) => s.WaveDurtion = v, null, null);
            Fields.AddDouble<IrregularSea>("Time Interval (sec)", s => s.TimeInterval, (s, v) => s.TimeInterval = v, null, null);
            // Target wave height is a length and converts like Hs. The tolerance ratio and the
            // crest-to-Hmax bounds below are plain ratios with null converters.
            Fields.AddDouble<IrregularSea>("Target Wave Height" + len, s => s.TargetWaveHeight, (s, v) => s.TargetWaveHeight = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<IrregularSea>("Wave Height Tolerance Ratio", s => s.WaveHeightTolRatio, (s, v) => s.WaveHeightTolRatio = v, null, null);
            Fields.AddDouble<IrregularSea>("Minimum Crest to Hmax", s => s.CrestToHmaxMin, (s, v) => s.CrestToHmaxMin = v, null, null);
            Fields.AddDouble<IrregularSea>("Maximum Crest to Hmax", s => s.CrestToHmaxMax, (s, v) => s.CrestToHmaxMax = v, null, null);
            Fields.AddInt<IrregularSea>("Number of Wave Components", s => s.NoOfWaveComponents, (s, v) => s.NoOfWaveComponents = v);
        }
    }
}
