/*
 * Edits joint override records by name through the FrmDxFields base. New records are created as
 * xJointOverride.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Joint overrides of the chord end fixity C and the chord length, by joint name (J-N).
    /// </summary>
    public class FrmDxJointOverride : FrmDxFields
    {
        public FrmDxJointOverride(DxJointOverride dx, string name) : base(dx, name)
        {
            Text = "Joint Overrides";
            Set(name);
        }

        protected override IXmlRecord NewRecord(string name)
        {
            return new xJointOverride(name);
        }

        protected override void AddFields()
        {
            UnitSystem u = Unit;
            Fields.AddDouble<JointOverride>("Chord End Fixity C", j => j.FixityC, (j, v) => j.FixityC = v, null, null);
            // Chord length is shown through FromDbLength and read back through ToDbLength. Fixity
            // C has no converters, so it appears as stored.
            Fields.AddDouble<JointOverride>("Chord Length (" + u.GetLengthUnit() + ")", j => j.ChordLength, (j, v) => j.ChordLength = v, u.FromDbLength, u.ToDbLength);
        }
    }
}
