using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Edits the wind load settings of the analysis options; OK keeps the edits in the options given.
    /// </summary>
    public class FrmEditMacroWind : FrmFieldsDialog
    {
        public FrmEditMacroWind(DfEditMacro editMacro)
        {
            Target = editMacro;
            Text = "Wind Load Options";
        }

        protected override void AddFields()
        {
            Fields.AddFields(o => o, "",
                "WindVelocity", "Wind Velocity at 33 ft above Surface",
                "WindDirDeg", "Wind Direction (deg)",
                "WindDurationType", "Wind Duration (0 one hour, 1 one minute)",
                "WindVariationType", "Wind Variation (0 two-sided, 1 one-sided)",
                "WindAllApplicable", "Applied to All Elements (1 yes, 0 some)",
                "WindLoadNumber", "Wind Load Number");
        }
    }
}
