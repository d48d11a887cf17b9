/*
 * Builds the edit dialog for a DYN2 dynamic macro and holds the time integration rows that DYN1
 * shares. AddFields puts the title row first, then the shared rows from AddDynFields, then the
 * DYN2 iteration, update and output rows. Because FrmMacroDyn1 calls AddDynFields too, any row
 * added there shows in both dialogs, in the same place.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Edits a dynamic analysis (DYN2) macro, macro number index of editMacro; OK keeps the edits
    /// in the macro given.
    /// </summary>
    public class FrmMacroDyn2 : FrmFieldsDialog
    {
        public FrmMacroDyn2(MacroDyn2 macro, int index, DfEditMacro editMacro, UnitSystem unit)
        {
            Target = macro;
            Unit = unit;
            // Adds 1 to the zero-based index for display, so index 2 in a list of 5 macros reads
            // "Macro 3 of 5".
            Text = "Dynamic Analysis Macro (DYN2), Macro " + (index + 1) + " of " + editMacro.MacroList.Count;
            Width = 520;
            Height = 560;
        }

        /// <summary>
        /// The rows of the time integration settings both dynamic macros share.
        /// </summary>
        public static void AddDynFields(FieldGrid fields)
        {
            // Name and label strings come in pairs; an odd count would leave a name without a
            // label. The rows read the dialog's target object directly.
            fields.AddFields(o => o, "",
                "dt", "Time Step (sec)", "beta", "Integration Parameter Beta",
                "alpha", "Integration Parameter Alpha", "dampm", "Mass Damping",
                "kodenv", "Envelope Output (code)", "kedump", "Energy Dump (code)",
                "igm", "Ground Motion (code)",
                "VesselMotionDof", "Vessel Motion DOF", "VesselMotionFile", "Vessel Motion File",
                "VesselMotionNode", "Vessel Motion Node",
                "NoDisplacementRecordNumber", "No-Displacement Record Number",
                "FixedAllFreeDOFs", "Fix All Free DOFs (1 yes)");
        }

        protected override void AddFields()
        {
            Fields.Add<Macro>("Title", m => m.MacTitle, (m, v) => m.MacTitle = v);
            // The shared rows go after the title and before the DYN2-only rows, giving the same
            // order as the DYN1 dialog.
            AddDynFields(Fields);
            // This block holds only the DYN2 settings, such as iteration limits and update
            // frequencies; the DYN1 step rows are not listed here.
            Fields.AddFields(o => o, "",
                "nstep", "Number of Steps", "maxit", "Maximum Iterations",
                "ksuf", "Stiffness Update Frequency", "kiuf", "Iteration Update Frequency",
                "ksduf", "Direction Update Frequency", "iquit", "Quit on No Convergence (code)",
                "tol", "Tolerance", "inrm", "Normalization (code)", "mocd", "Modified Displacement Control (code)",
                "nunb", "Steps before Unbalance Check", "kcap", "Capacity Check (code)",
                "nithj", "Joint Output Interval (steps)", "nithe", "Element Output Interval (steps)",
                "nienv", "Envelope Interval (steps)", "ksave", "Save Interval (steps)",
                "kpsave", "Post-Processing Save Interval (steps)", "krisav", "Restart Save (code)");
        }
    }
}
