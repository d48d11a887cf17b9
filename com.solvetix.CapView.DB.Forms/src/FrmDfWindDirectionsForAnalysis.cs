/*
 * Shows a DfWindDirectionsForAnalysis object as editable fields, none with unit conversion:
 * direction count, data type codes, starting angle and interval in degrees, initial load ratio and
 * the save step count. Verify checks the edited target before it is accepted.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Edits the wind directions a load case is analysed for; OK keeps the edits in the object
    /// given, which the caller writes.
    /// </summary>
    public class FrmDfWindDirectionsForAnalysis : FrmFieldsDialog
    {
        public FrmDfWindDirectionsForAnalysis(DfWindDirectionsForAnalysis windDirections)
        {
            // The object passed in is edited directly as Target; this form does not write it
            // anywhere.
            Target = windDirections;
            Text = "Wind Directions for Analysis";
        }

        protected override void AddFields()
        {
            Fields.AddInt<WindDirectionsForAnalysis>("Number of Directions", w => w.NumberOfDirections, (w, v) => w.NumberOfDirections = v);
            Fields.AddInt<WindDirectionsForAnalysis>("Wind Direction Data Type", w => w.WindDirectionDataType, (w, v) => w.WindDirectionDataType = v);
            Fields.AddDouble<WindDirectionsForAnalysis>("Starting Angle (deg)", w => w.StartingAngleInDeg, (w, v) => w.StartingAngleInDeg = v, null, null);
            Fields.AddDouble<WindDirectionsForAnalysis>("Angle Interval (deg)", w => w.AngleIntervalInDeg, (w, v) => w.AngleIntervalInDeg = v, null, null);
            Fields.AddInt<WindDirectionsForAnalysis>("Analysis Data Type", w => w.AnalysisDataType, (w, v) => w.AnalysisDataType = v);
            Fields.AddDouble<WindDirectionsForAnalysis>("Initial Load Ratio", w => w.initialLoadRatio, (w, v) => w.initialLoadRatio = v, null, null);
            Fields.AddInt<WindDirectionsForAnalysis>("Number of Steps for Data Save", w => w.NumberOfStepsForDataSave, (w, v) => w.NumberOfStepsForDataSave = v);
        }

        /// <summary>
        /// Returns null to accept, or a message text. Only the direction count is checked: a count
        /// of 0 or below yields the message, while every other value passes as entered.
        /// </summary>
        protected override string Verify()
        {
            WindDirectionsForAnalysis w = (WindDirectionsForAnalysis)Target;
            if (w.NumberOfDirections < 1)
                return "The number of directions must be at least 1.";
            return null;
        }
    }
}
