/*
 * Edits a nodal displacement record: the node name, three translations converted between stored
 * and current length units, and three rotations in radians.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Nodal Displacement table form.
    /// </summary>
    public class FrmDbNodalDisp : FrmDbFields
    {
        public FrmDbNodalDisp() : this(null)
        {
        }

        public FrmDbNodalDisp(string name)
        {
            Text = "Nodal Displacement";
            DB = new DbNodalDisp(name);
            Open(name);
        }

        protected override void AddFields()
        {
            UnitSystem u = Unit;
            string l = " (" + u.GetLengthUnit() + ")";
            Fields.Add<NodalDisp>("Node", n => n.Node, (n, v) => n.Node = v);
            // Each component field reads and writes one coordinate of Translation or Rotation in
            // place, so the six columns map to X, Y and Z of two vectors.
            Fields.AddDouble<NodalDisp>("X Translation" + l, n => n.Translation.X, (n, v) => n.Translation.X = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<NodalDisp>("Y Translation" + l, n => n.Translation.Y, (n, v) => n.Translation.Y = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<NodalDisp>("Z Translation" + l, n => n.Translation.Z, (n, v) => n.Translation.Z = v, u.FromDbLength, u.ToDbLength);
            // Rotations keep radians in every unit system: their labels fix the unit and they pass
            // null converters.
            Fields.AddDouble<NodalDisp>("X Rotation (rad)", n => n.Rotation.X, (n, v) => n.Rotation.X = v, null, null);
            Fields.AddDouble<NodalDisp>("Y Rotation (rad)", n => n.Rotation.Y, (n, v) => n.Rotation.Y = v, null, null);
            Fields.AddDouble<NodalDisp>("Z Rotation (rad)", n => n.Rotation.Z, (n, v) => n.Rotation.Z = v, null, null);
        }
    }
}
