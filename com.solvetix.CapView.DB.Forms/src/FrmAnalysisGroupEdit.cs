/*
 * Loads an analysis group from the given file when the dialog is built and hands it to the base
 * dialog as Target. Two fields read and write its load cases and additional data. KeepTarget saves
 * the group to the same path it was read from.
 */
using System.Collections;

using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Edits the load cases of an analysis group file; OK writes the group back to the file.
    /// </summary>
    public class FrmAnalysisGroupEdit : FrmFieldsDialog
    {
        private DfAnalysisGroup Group = new DfAnalysisGroup();
        private string FileName;

        public FrmAnalysisGroupEdit(string groupFullFileName)
        {
            FileName = groupFullFileName;
            Group.Read(groupFullFileName);
            Target = Group;
            Text = "Analysis Group " + FileUtil.GetLastPortionName(groupFullFileName);
        }

        protected override void AddFields()
        {
            // Load cases are shown joined with ", " and split on commas when stored; clearing
            // first replaces the whole list rather than appending to it.
            Fields.Add<AnalysisGroup>("Load Cases (separated by commas)",
                g => StringUtil.GetNameListString(g.LoadCases, ", "),
                (g, v) => { g.LoadCases.Clear(); g.LoadCases.AddRange(StringUtil.SplitToArray(v, ',')); });
            Fields.AddInt<AnalysisGroup>("Additional Data", g => g.AdditionData, (g, v) => g.AdditionData = v);
        }

        protected override void KeepTarget()
        {
            // FileName is the path passed to the constructor, so saving overwrites the file that
            // was read.
            Group.Write(FileName);
        }
    }
}
