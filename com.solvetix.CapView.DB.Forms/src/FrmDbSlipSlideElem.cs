/*
 * Edits one slip slide element record, opened through a DbSlipSlideElem table, and shows its slip
 * node as the only field: plain text with no conversion.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Slip Slide Element table form.
    /// </summary>
    public class FrmDbSlipSlideElem : FrmDbFields
    {
        public FrmDbSlipSlideElem() : this(null)
        {
        }

        public FrmDbSlipSlideElem(string name)
        {
            Text = "Slip Slide Element";
            DB = new DbSlipSlideElem(name);
            Open(name);
        }

        protected override void AddFields()
        {
            Fields.Add<SlipSlideElem>("Slip Node", s => s.SlipNode, (s, v) => s.SlipNode = v);
        }
    }
}
