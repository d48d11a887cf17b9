/*
 * Edits the strength reduction fields of a DfEditMacro in the shared field dialog; the constructor
 * sets only Target and the title, and AddFields supplies the rows. Each factor row follows the row
 * saying whether that factor is given, so the two appear next to each other in the grid.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Edits the strut strength reduction settings of the analysis options; OK keeps the edits in the options given.
    /// </summary>
    public class FrmEditMacroStrut : FrmFieldsDialog
    {
        public FrmEditMacroStrut(DfEditMacro editMacro)
        {
            Target = editMacro;
            Text = "Strength Reduction Options";
        }

        protected override void AddFields()
        {
            Fields.AddFields(o => o, "",
                "StrengthReduct", "Strength Reduction Applied (code)",
                "StrengthRType", "Strength Reduction Type",
                "WaterDepthLSRFlag", "Water Depth Factor Given (code)", "WaterDepthLSR", "Water Depth Strength Reduction Factor",
                "WaveHeightLSRFlag", "Wave Height Factor Given (code)", "WaveHeightLSR", "Wave Height Strength Reduction Factor",
                "WavePeriodLSRFlag", "Wave Period Factor Given (code)", "WavePeriodLSR", "Wave Period Strength Reduction Factor",
                "SeismicALSRFlag", "Seismic Factor Given (code)", "SeismicALSR", "Seismic Buckling Strength Reduction Factor");
        }
    }
}
