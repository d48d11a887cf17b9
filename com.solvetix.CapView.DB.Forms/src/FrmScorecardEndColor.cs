/*
 * Dialog that edits a scorecard end colour: the constructor loads the item's name and colour into
 * the shared controls, and the base OK handler calls SaveToItem to write them back.
 */
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Edits a scorecard member end colour: name and colour.
    /// </summary>
    public class FrmScorecardEndColor : FrmScorecardItem
    {
        private ScorecardDefault.EndColor item;

        public FrmScorecardEndColor(ScorecardDefault.EndColor ec, bool isNew)
        {
            item = ec;
            Text = "Scorecard End Color";
            // No value label is given, so only the name and colour rows show; the name can be
            // changed only when the item is new.
            SetRows(isNew, null, true);
            txtName.Text = ec.Name;
            btnColor.BackColor = ec.EColor;
        }

        protected override bool SaveToItem()
        {
            item.Name = txtName.Text.Trim();
            item.EColor = btnColor.BackColor;
            return true;
        }
    }
}
