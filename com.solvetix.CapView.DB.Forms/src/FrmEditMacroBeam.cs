/*
 * Edits the beam and strut buckling fields of a DfEditMacro in the shared field dialog. The
 * constructor sets only the dialog's Target and its title. The grid rows come from AddFields as
 * pairs of property name and caption, in the order they are listed.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Edits the beam and strut buckling settings of the analysis options; OK keeps the edits in the options given.
    /// </summary>
    public class FrmEditMacroBeam : FrmFieldsDialog
    {
        public FrmEditMacroBeam(DfEditMacro editMacro)
        {
            Target = editMacro;
            Text = "Beam Options";
        }

        protected override void AddFields()
        {
            Fields.AddFields(o => o, "",
                "StrengthPcrForTubular", "Tubular Critical Load Option (code)",
                "StrengthPcrForAisc", "Non-Tubular Critical Load Option (code)",
                "StrengthPostPcrForTubular", "Tubular Post-Critical Option (code)",
                "StrengthPostPcrForAisc", "Non-Tubular Post-Critical Option (code)",
                "GeometricStiffnessOverride", "Geometric Stiffness Override",
                "EquivalentDiameterType", "Equivalent Diameter Option (code)",
                "IgnoreCanExtraWeight", "Ignore Can Extra Weight (code)",
                "SaveBcComponentForces", "Save Support Force Components (1 yes)",
                "StiffnessMultiplier", "Stiffness Multiplier");
        }
    }
}
