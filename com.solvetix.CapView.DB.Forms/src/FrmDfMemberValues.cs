using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Edits the twelve initial end values of a member (as stored), one row per label.
    /// </summary>
    public class FrmDfMemberValues : FrmFieldsDialog
    {
        private string[] Labels;

        public FrmDfMemberValues(string[] labels, Double12D values, string title)
        {
            Labels = labels;
            Target = new Double12D(values);
            Text = title;
        }

        protected override void AddFields()
        {
            for (int i = 0; i < Labels.Length; i++)
            {
                int k = i;
                Fields.AddDouble<Double12D>(Labels[k], d => d.Data[k], (d, v) => d.Data[k] = v, null, null);
            }
        }
    }
}
