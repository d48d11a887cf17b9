/*
 * Builds the edit dialog for a STAT static macro, with one block of rows for each of its load
 * segments. The constructor keeps the macro both as the untyped Target and as a typed reference,
 * Stat. AddFields uses Stat to count the segments and adds the macro rows first, then one block
 * for each segment, with labels prefixed by the segment number.
 */
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Edits a static analysis (STAT) macro and its load segments; OK keeps the edits in the
    /// macro given.
    /// </summary>
    public class FrmMacroStat : FrmFieldsDialog
    {
        /// <summary>
        /// Holds the same object as Target, typed so that AddFields can reach the segment list. It
        /// must be set before AddFields runs.
        /// </summary>
        private MacroStat Stat;

        public FrmMacroStat(MacroStat macro, int seaStarGravityWaterLoadGenerationCode)
        {
            Target = macro;
            Stat = macro;
            // The generation code is used only in the window title.
            Text = "Static Analysis Macro (STAT), Gravity and Water Load Generation Code " + seaStarGravityWaterLoadGenerationCode;
            Width = 520;
            Height = 560;
        }

        protected override void AddFields()
        {
            Fields.Add<Macro>("Title", m => m.MacTitle, (m, v) => m.MacTitle = v);
            Fields.AddFields(o => o, "",
                "nsas", "Number of Load Segments",
                "lastnsas", "Last Load Segment",
                "sas", "Load Segment Code");
            // Rows are made for the segments that exist when AddFields runs, so a segment added
            // later gets no rows.
            for (int i = 0; i < Stat.segments.Count; i++)
            {
                // Each lambda needs its own copy of the index. The for loop's i is one shared
                // variable, so a lambda that captured it would read the count after the loop ends
                // and index past the last segment.
                int k = i;
                // Each row reads segment k of the target. The label prefix counts from 1, so k = 0
                // gives "Segment 1: ".
                Fields.AddFields(o => ((MacroStat)o).segments[k], "Segment " + (k + 1) + ": ",
                    "ktys", "Load Vector Type (code)", "kpas", "Load Method (code)",
                    "disi", "Displacement", "nves", "Number of Stepping Vectors",
                    "kdir", "Direction (code)", "stepi", "Step Size", "maxst", "Maximum Steps",
                    "ievent", "Event Flag (code)", "ktyi", "Iteration Type (code)", "kpai", "Iteration Method (code)",
                    "maxit", "Maximum Iterations per Step", "kufs", "Reassemble Frequency",
                    "kufi", "Reassemble Frequency for Iteration", "kbfgs", "Update Frequency (code)",
                    "arcl", "Arc Length", "stpsze", "Starting Arc Length",
                    "kprin", "Print Frequency (code)", "ksave", "Save Last Step Only (code)",
                    "paccf", "Acceleration Factor", "tol", "Displacement Tolerance",
                    "tolf", "Force Norm Tolerance", "maxls", "Number of Line Searches",
                    "tols", "Line Search Tolerance", "dnfac", "Minimum Load Increment Scale Factor",
                    "stpmin", "Minimum Load Increment", "stpmax", "Maximum Load Increment",
                    "minit", "Initial Iterations before Convergence Check", "upfac", "Load Increment Upper Bound",
                    "tolmax", "Maximum Unbalance",
                    "weight", "Self Weight (code)", "facsw", "Self Weight Factor",
                    "buoyancy", "Buoyancy (code)", "facby", "Buoyancy Factor",
                    "statCurrent", "Static Current (code)", "facic", "Current Factor",
                    "IsWindApplied", "Wind Applied (1 yes)", "WindSF", "Wind Scale Factor");
            }
        }
    }
}
