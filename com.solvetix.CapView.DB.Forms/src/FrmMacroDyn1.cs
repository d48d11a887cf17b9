/*
 * Builds the edit dialog for a DYN1 dynamic macro. The rows are the macro title, then the time
 * integration rows shared with DYN2, then the DYN1 step control and output interval rows. The
 * constructor sets Target and Unit before the rows are bound, and the window title places the
 * macro in its list.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Edits a dynamic analysis (DYN1) macro, macro number index of editMacro; OK keeps the edits
    /// in the macro given.
    /// </summary>
    public class FrmMacroDyn1 : FrmFieldsDialog
    {
        /// <summary>
        /// The index is zero based; editMacro is used only for the macro count in the title.
        /// </summary>
        public FrmMacroDyn1(MacroDyn1 macro, int index, DfEditMacro editMacro, UnitSystem unit)
        {
            Target = macro;
            Unit = unit;
            // For example, index 0 in a list of 3 macros gives "Macro 1 of 3".
            Text = "Dynamic Analysis Macro (DYN1), Macro " + (index + 1) + " of " + editMacro.MacroList.Count;
            Width = 520;
            Height = 560;
        }

        protected override void AddFields()
        {
            Fields.Add<Macro>("Title", m => m.MacTitle, (m, v) => m.MacTitle = v);
            // Puts the shared DYN1/DYN2 rows after the title, so a change to AddDynFields changes
            // this dialog as well.
            FrmMacroDyn2.AddDynFields(Fields);
            // The strings alternate between field name and row label, so each pair makes one row
            // read from the macro itself (o => o) with no label prefix.
            Fields.AddFields(o => o, "",
                "ktyp", "Integration Type (code)", "icor", "Correction (code)",
                "dtmin", "Minimum Time Step (sec)", "dtmax", "Maximum Time Step (sec)",
                "cred", "Step Reduction Factor", "cinc", "Step Increase Factor",
                "tolup", "Upper Tolerance", "tolow", "Lower Tolerance",
                "imom", "Momentum Check (code)", "capfac", "Capacity Factor",
                "tproc", "Process Time (sec)", "nstep", "Number of Steps",
                "tinc", "Time Increment (sec)", "tol", "Tolerance",
                "dismax", "Maximum Displacement", "dislim", "Displacement Limit",
                "maxsub", "Maximum Substeps", "capvel", "Velocity Capacity",
                "nunb", "Steps before Unbalance Check",
                "nithj", "Joint Output Interval (steps)", "tithj", "Joint Output Interval (sec)",
                "nithe", "Element Output Interval (steps)", "tithe", "Element Output Interval (sec)",
                "nienv", "Envelope Interval (steps)", "tienv", "Envelope Interval (sec)",
                "nisave", "Save Interval (steps)", "tisave", "Save Interval (sec)",
                "npps", "Post-Processing Save (code)", "nppsValue", "Post-Processing Save Value",
                "tpsave", "Post-Processing Save Interval (sec)");
        }
    }
}
