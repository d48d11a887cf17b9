/*
 * Dialog that edits a scorecard line colour, using the base value row for the title.
 */
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Edits a scorecard line colour: name, title and colour.
    /// </summary>
    public class FrmScorecardLineColor : FrmScorecardItem
    {
        private ScorecardDefault.LineColor item;

        public FrmScorecardLineColor(ScorecardDefault.LineColor lc, bool isNew)
        {
            item = lc;
            Text = "Scorecard Line Color";
            // The value row is labelled Title and the colour row is shown; SaveToItem trims the
            // name and the title before storing them with the button's back colour.
            SetRows(isNew, "Title", true);
            txtName.Text = lc.Name;
            txtValue.Text = lc.Title;
            btnColor.BackColor = lc.LColor;
        }

        protected override bool SaveToItem()
        {
            item.Name = txtName.Text.Trim();
            item.Title = txtValue.Text.Trim();
            item.LColor = btnColor.BackColor;
            return true;
        }
    }
}
