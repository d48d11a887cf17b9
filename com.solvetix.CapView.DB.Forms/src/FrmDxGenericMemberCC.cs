/*
 * Edits the AISC code check factors of one member in the shared field-grid form. The constructor
 * loads the named member through Set, so a name with no stored record shows the values of a new
 * xGenericMemberCC from NewRecord.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// AISC member code check parameters of the members.
    /// </summary>
    public class FrmDxGenericMemberCC : FrmDxFields
    {
        public FrmDxGenericMemberCC(DxGenericMemberCC dx, string name) : base(dx, name)
        {
            Text = "AISC Member Code Check Parameters";
            Set(name);
        }

        protected override IXmlRecord NewRecord(string name)
        {
            return new xGenericMemberCC(name);
        }

        protected override void AddFields()
        {
            Fields.AddFields(o => o, "",
                "CbF1d1", "Bending Coefficient Cb",
                "LvOverL", "Lv / L",
                "LbOverL", "Lb / L",
                "An2Ag", "Net Area / Gross Area",
                "Ae2Ag", "Effective Area / Gross Area",
                "Fu2Fy", "Fu / Fy");
        }
    }
}
