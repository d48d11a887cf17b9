/*
 * Edits the ASCE 10 code check parameters of one member in the shared field-grid form: NewRecord
 * supplies a new xGenericMemberASCE10 for the name, and AddFields lists the record's properties,
 * each name followed by its row caption.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// ASCE 10 member code check parameters of the members.
    /// </summary>
    public class FrmDxGenericMemberASCE10 : FrmDxFields
    {
        public FrmDxGenericMemberASCE10(DxGenericMemberASCE10 dx, string name) : base(dx, name)
        {
            Text = "ASCE 10 Member Code Check Parameters";
            // Set runs once the base constructor has built the controls, and fills the name box
            // and the grid.
            Set(name);
        }

        protected override IXmlRecord NewRecord(string name)
        {
            return new xGenericMemberASCE10(name);
        }

        protected override void AddFields()
        {
            Fields.AddFields(o => o, "",
                "MemberType", "Member Type (0 none, 1 leg, 2 main, 3 sub, ...)",
                "ConcentricLoadCode", "Concentric Load Code (ASCE 10-97 Table 14)",
                "RestraintCode", "Restraint Code (ASCE 10-97 Table 15)",
                "Fu2Fy", "Fu / Fy",
                "SpecialCheckType", "Special Check Type",
                "JMirrorToI", "End J Mirrors End I (0 no)",
                "AssociatedXBraceName", "Associated X Brace");
        }
    }
}
