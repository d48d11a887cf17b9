/*
 * Edits a plate element record: its node list, material, thickness in the current length unit,
 * output code, shear factor and render option.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Plate Element table form.
    /// </summary>
    public class FrmDbQuadElem : FrmDbFields
    {
        public FrmDbQuadElem() : this(null)
        {
        }

        public FrmDbQuadElem(string name)
        {
            Text = "Plate Element";
            DB = new DbQuadElem(name);
            Open(name);
        }

        protected override void AddFields()
        {
            UnitSystem u = Unit;
            // The whole node list sits in one cell. NameText.Join turns q.Nodes into text for
            // display, and NameText.Fill parses the edited text back into the same q.Nodes.
            Fields.Add<QuadElem>("Nodes", q => NameText.Join(q.Nodes), (q, v) => NameText.Fill(v, q.Nodes));
            Fields.Add<QuadElem>("Material", q => q.MatName, (q, v) => q.MatName = v);
            // Only thickness is converted with the length converters; the shear factor passes null
            // converters.
            Fields.AddDouble<QuadElem>("Thickness (" + u.GetLengthUnit() + ")", q => q.Thickness, (q, v) => q.Thickness = v, u.FromDbLength, u.ToDbLength);
            Fields.AddInt<QuadElem>("Output Code", q => q.OutputCode, (q, v) => q.OutputCode = v);
            Fields.AddDouble<QuadElem>("Shear Factor", q => q.ShearFactor, (q, v) => q.ShearFactor = v, null, null);
            Fields.AddInt<QuadElem>("Render Option", q => q.RenderOption, (q, v) => q.RenderOption = v);
        }
    }
}
