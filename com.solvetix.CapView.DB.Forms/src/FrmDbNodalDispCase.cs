/*
 * Edits a nodal displacement load case: its display color, and the factors and switches for the
 * static and pushover applications.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Nodal Displacement Load Case table form.
    /// </summary>
    public class FrmDbNodalDispCase : FrmDbFields
    {
        public FrmDbNodalDispCase() : this(null)
        {
        }

        public FrmDbNodalDispCase(string name)
        {
            Text = "Nodal Displacement Load Case";
            DB = new DbNodalDispCase(name);
            Open(name);
        }

        protected override void AddFields()
        {
            // Color is bound through HasNameColor and stored as an ARGB integer. Text that is not
            // an integer makes int.Parse throw FormatException.
            Fields.Add<HasNameColor>("Color (ARGB)", c => c.ColorRep.ToArgb().ToString(), (c, v) => c.ColorRep = System.Drawing.Color.FromArgb(int.Parse(v)));
            Fields.AddDouble<NodalDispCase>("Static Factor", c => c.StaticFactor, (c, v) => c.StaticFactor = v, null, null);
            Fields.AddDouble<NodalDispCase>("Pushover Factor", c => c.PushoverFactor, (c, v) => c.PushoverFactor = v, null, null);
            // Each factor has a matching Applied flag, kept as a separate boolean column.
            Fields.AddBool<NodalDispCase>("Static Applied", c => c.IsStaticApplied, (c, v) => c.IsStaticApplied = v);
            Fields.AddBool<NodalDispCase>("Pushover Applied", c => c.IsPushoverApplied, (c, v) => c.IsPushoverApplied = v);
        }
    }
}
