/*
 * Shows the response spectrum settings in a field dialog. The rows are bound to the DfEditMacro
 * options object itself, not to one macro, so an accepted edit changes those options directly.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Edits the response spectrum analysis settings of the analysis options; OK keeps the edits in the options given.
    /// </summary>
    public class FrmMacroRSAData : FrmFieldsDialog
    {
        /// <summary>
        /// Unlike the macro dialogs, this one sets no Unit and no size, and no macro index appears
        /// in its title.
        /// </summary>
        public FrmMacroRSAData(DfEditMacro editMacro)
        {
            Target = editMacro;
            Text = "Response Spectrum Analysis Data";
        }

        protected override void AddFields()
        {
            // Each name is followed by its label; every row reads the options object directly,
            // with no prefix.
            Fields.AddFields(o => o, "",
                "Damping", "Damping",
                "CombType", "Modal Combination Type (code)",
                "XScale", "Excitation X Scale", "YScale", "Excitation Y Scale", "ZScale", "Excitation Z Scale",
                "XSpectrumDir", "X Spectrum Direction (43 +, 45 -)",
                "YSpectrumDir", "Y Spectrum Direction (43 +, 45 -)",
                "ZSpectrumDir", "Z Spectrum Direction (43 +, 45 -)",
                "NodeGenerationMode", "Node Generation Mode (code)",
                "DampingRatioInPercent", "Damping Ratio (%)",
                "DampingRatioShortPeriod", "Short Period Damping Ratio (%)",
                "DampingRatioLongPeriod", "Long Period Damping Ratio (%)");
        }
    }
}
