using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Edits the buckling strength check settings of the analysis options; OK keeps the edits in the options given.
    /// </summary>
    public class FrmEditMacroCodeCheck : FrmFieldsDialog
    {
        public FrmEditMacroCodeCheck(DfEditMacro editMacro)
        {
            Target = editMacro;
            Text = "Code Check Options";
        }

        protected override void AddFields()
        {
            Fields.AddFields(o => o, "",
                "SrEndMomentsGammaRc", "Resistance Factor for Compression",
                "SrEndMomentsGammaRb", "Resistance Factor for Bending",
                "SrEndMomentsCm", "Moment Reduction Factor Cm",
                "ShearAreaRatio", "Shear Area Ratio");
        }
    }
}
