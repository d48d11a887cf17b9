/*
 * Edits a nodal force load case: its color, the static and pushover factors with their flags, and
 * an integer force type.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Nodal Force Load Case table form.
    /// </summary>
    public class FrmDbNodalForceCase : FrmDbFields
    {
        public FrmDbNodalForceCase() : this(null)
        {
        }

        public FrmDbNodalForceCase(string name)
        {
            Text = "Nodal Force Load Case";
            DB = new DbNodalForceCase(name);
            Open(name);
        }

        protected override void AddFields()
        {
            // The color field is bound through HasNameColor and round-trips through the ARGB
            // integer, so a value of -1 reads back as opaque white.
            Fields.Add<HasNameColor>("Color (ARGB)", c => c.ColorRep.ToArgb().ToString(), (c, v) => c.ColorRep = System.Drawing.Color.FromArgb(int.Parse(v)));
            Fields.AddDouble<NodalForceCase>("Static Factor", c => c.StaticFactor, (c, v) => c.StaticFactor = v, null, null);
            Fields.AddDouble<NodalForceCase>("Pushover Factor", c => c.PushoverFactor, (c, v) => c.PushoverFactor = v, null, null);
            Fields.AddBool<NodalForceCase>("Static Applied", c => c.IsStaticApplied, (c, v) => c.IsStaticApplied = v);
            Fields.AddBool<NodalForceCase>("Pushover Applied", c => c.IsPushoverApplied, (c, v) => c.IsPushoverApplied = v);
            // Force Type is the one field this case has beyond the nodal displacement case,
            // entered as a plain integer.
            Fields.AddInt<NodalForceCase>("Force Type", c => c.ForceType, (c, v) => c.ForceType = v);
        }
    }
}
