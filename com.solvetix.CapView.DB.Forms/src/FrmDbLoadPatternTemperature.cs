/*
 * Opens a temperature load pattern as a field table whose only column is its color, stored as a
 * 32-bit ARGB integer.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Temperature Load Pattern table form.
    /// </summary>
    public class FrmDbLoadPatternTemperature : FrmDbFields
    {
        public FrmDbLoadPatternTemperature() : this(null)
        {
        }

        public FrmDbLoadPatternTemperature(string name)
        {
            Text = "Temperature Load Pattern";
            DB = new DbLoadPatternTemperature(name);
            Open(name);
        }

        protected override void AddFields()
        {
            // The field is typed on HasNameColor and reads the color through that type. int.Parse
            // and Color.FromArgb turn text such as -16777216 back into opaque black.
            Fields.Add<HasNameColor>("Color (ARGB)", c => c.ColorRep.ToArgb().ToString(), (c, v) => c.ColorRep = System.Drawing.Color.FromArgb(int.Parse(v)));
        }
    }
}
