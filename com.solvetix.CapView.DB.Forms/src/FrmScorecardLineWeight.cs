/*
 * Dialog that edits a scorecard line weight: the thickness goes in the value row, and the colour
 * row is hidden.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Edits a scorecard line weight: name and thickness in pixels.
    /// </summary>
    public class FrmScorecardLineWeight : FrmScorecardItem
    {
        private ScorecardDefault.LineWeight item;

        public FrmScorecardLineWeight(ScorecardDefault.LineWeight lw, bool isNew)
        {
            item = lw;
            Text = "Scorecard Line Weight";
            SetRows(isNew, "Thickness", false);
            txtName.Text = lw.Name;
            txtValue.Text = lw.Thickness.ToString();
        }

        protected override bool SaveToItem()
        {
            int thickness;
            // Text that is not a whole number, or is below 1 (for example "0", "-2" or "1.5"), is
            // refused; nothing is written before this check, so returning false leaves the item
            // unchanged and the dialog open.
            if (!int.TryParse(txtValue.Text.Trim(), out thickness) || thickness < 1)
            {
                MessageUtil.BadData("The thickness must be a positive whole number.");
                return false;
            }
            item.Name = txtName.Text.Trim();
            item.Thickness = thickness;
            return true;
        }
    }
}
