/*
 * Edits the title and six numeric settings of a frequency analysis macro. The edits are written
 * into the macro when OK is pressed.
 */
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Edits a frequency analysis (EIGN) macro; OK keeps the edits in the macro given.
    /// </summary>
    public class FrmMacroEign : FrmFieldsDialog
    {
        public FrmMacroEign(MacroEign macro)
        {
            Target = macro;
            Text = "Frequency Analysis Macro (EIGN)";
        }

        protected override void AddFields()
        {
            // Title is bound through the Macro base type. In the AddFields call, the arguments
            // after the empty string come in pairs of property name and label.
            Fields.Add<Macro>("Title", m => m.MacTitle, (m, v) => m.MacTitle = v);
            Fields.AddFields(o => o, "",
                "Nf", "Number of Frequencies",
                "Nitr", "Number of Iterations",
                "Ifpr", "Print Flag (code)",
                "Ifss", "Sturm Sequence Check Flag (code)",
                "Coft", "Cutoff Frequency",
                "Shift", "Frequency Shift");
        }
    }
}
