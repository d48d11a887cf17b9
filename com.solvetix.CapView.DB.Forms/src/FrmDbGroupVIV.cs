/*
 * Binds a VIV group record to an editable field table. The constructor sets the title, creates the
 * table store for the given name and opens it. AddFields lists the columns. Each column pairs a
 * getter that fills the cell with a setter that writes the edited value back into the GroupVIV
 * object.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Vortex-induced vibration (VIV) group table form.
    /// </summary>
    public class FrmDbGroupVIV : FrmDbFields
    {
        /// <summary>
        /// Chains to the named constructor with a null name, so both paths run the same set-up.
        /// </summary>
        public FrmDbGroupVIV() : this(null)
        {
        }

        public FrmDbGroupVIV(string name)
        {
            Text = "VIV Group";
            // The title and the store are assigned before Open(name) is called.
            DB = new DbGroupVIV(name);
            Open(name);
        }

        protected override void AddFields()
        {
            Fields.AddInt<GroupVIV>("Algorithm", g => g.Algorithm, (g, v) => g.Algorithm = v);
            Fields.AddInt<GroupVIV>("Oscillatory Load", g => g.OscillatoryLoad, (g, v) => g.OscillatoryLoad = v);
            Fields.AddInt<GroupVIV>("Correlation Number", g => g.CorrelationNumber, (g, v) => g.CorrelationNumber = v);
            // The double fields in this table pass null for both converters, where unit-bearing
            // fields pass a FromDb and ToDb pair. The times carry seconds in their labels instead.
            Fields.AddDouble<GroupVIV>("Strouhal Number", g => g.StrouhalNumber, (g, v) => g.StrouhalNumber = v, null, null);
            Fields.AddDouble<GroupVIV>("Lift Coefficient", g => g.LiftCoefficient, (g, v) => g.LiftCoefficient = v, null, null);
            Fields.AddDouble<GroupVIV>("Drag Coefficient", g => g.DragCoefficient, (g, v) => g.DragCoefficient = v, null, null);
            Fields.AddDouble<GroupVIV>("Motion Tracking Begin Time (sec)", g => g.TimeMotionTrackingBegin, (g, v) => g.TimeMotionTrackingBegin = v, null, null);
            Fields.AddDouble<GroupVIV>("Lock-in Time (sec)", g => g.TimeLockin, (g, v) => g.TimeLockin = v, null, null);
            Fields.AddDouble<GroupVIV>("Morison Stop Time (sec)", g => g.TimeMorisonStop, (g, v) => g.TimeMorisonStop = v, null, null);
            Fields.AddDouble<GroupVIV>("Distribution Parameter", g => g.DistributionParam, (g, v) => g.DistributionParam = v, null, null);
            Fields.AddDouble<GroupVIV>("Cutoff Amplitude Ratio", g => g.CutoffAmplitudeRatio, (g, v) => g.CutoffAmplitudeRatio = v, null, null);
            // The seed is a long, so it uses the plain string field. ToString fills the cell and
            // long.Parse reads it back, which throws FormatException on non-numeric text and
            // OverflowException beyond the long range.
            Fields.Add<GroupVIV>("Random Number Seed", g => g.RandomNumberSeed.ToString(), (g, v) => g.RandomNumberSeed = long.Parse(v));
            Fields.AddDouble<GroupVIV>("Lock-in Parameter", g => g.LockinParameter, (g, v) => g.LockinParameter = v, null, null);
            Fields.AddInt<GroupVIV>("Prony Method Number of Points", g => g.PronyMethodNOP, (g, v) => g.PronyMethodNOP = v);
            Fields.Add<GroupVIV>("VIV Binary File Name", g => g.VIVBinFileName, (g, v) => g.VIVBinFileName = v);
        }
    }
}
