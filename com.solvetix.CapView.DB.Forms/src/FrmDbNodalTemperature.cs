/*
 * Shows one nodal temperature record as two editable rows, node name and temperature, in the
 * FrmDbFields grid; the constructor sets DB and then opens the named record, or a new one of that
 * name.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Nodal Temperature table form.
    /// </summary>
    public class FrmDbNodalTemperature : FrmDbFields
    {
        public FrmDbNodalTemperature() : this(null)
        {
        }

        public FrmDbNodalTemperature(string name)
        {
            Text = "Nodal Temperature";
            DB = new DbNodalTemperature(name);
            Open(name);
        }

        protected override void AddFields()
        {
            Fields.Add<NodalTemperature>("Node", n => n.Node, (n, v) => n.Node = v);
            // Both converters are null, so the temperature is shown and written back as stored,
            // with no unit conversion.
            Fields.AddDouble<NodalTemperature>("Temperature", n => n.Temperature, (n, v) => n.Temperature = v, null, null);
        }
    }
}
