/*
 * Edits a lumped node record as a field table: the four nodes that place and orient it, the Z
 * angle, the named stiffness, mass and damping matrices, and its integer codes.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Lumped Node table form.
    /// </summary>
    public class FrmDbLumpedNode : FrmDbFields
    {
        public FrmDbLumpedNode() : this(null)
        {
        }

        public FrmDbLumpedNode(string name)
        {
            Text = "Lumped Node";
            DB = new DbLumpedNode(name);
            Open(name);
        }

        protected override void AddFields()
        {
            // Node N, I, J and K are kept as names and written back exactly as typed, with no
            // lookup in the node table here.
            Fields.Add<LumpedNode>("Node N", n => n.NodeN, (n, v) => n.NodeN = v);
            Fields.Add<LumpedNode>("Node I", n => n.NodeI, (n, v) => n.NodeI = v);
            Fields.Add<LumpedNode>("Node J", n => n.NodeJ, (n, v) => n.NodeJ = v);
            Fields.Add<LumpedNode>("Node K", n => n.NodeK, (n, v) => n.NodeK = v);
            // The label fixes degrees, and the field passes null converters.
            Fields.AddDouble<LumpedNode>("Angle about Z (deg)", n => n.AngleZInDeg, (n, v) => n.AngleZInDeg = v, null, null);
            // Matrices are referred to by name only; the typed text becomes the stored name.
            Fields.Add<LumpedNode>("Stiffness Matrix", n => n.StiffMatrixName, (n, v) => n.StiffMatrixName = v);
            Fields.Add<LumpedNode>("Mass Matrix", n => n.MassMatrixName, (n, v) => n.MassMatrixName = v);
            Fields.Add<LumpedNode>("Damping Matrix", n => n.DampMatrixName, (n, v) => n.DampMatrixName = v);
            Fields.AddInt<LumpedNode>("Large Displacement Code", n => n.LargeDispCode, (n, v) => n.LargeDispCode = v);
            Fields.AddInt<LumpedNode>("Output Code", n => n.OutputCode, (n, v) => n.OutputCode = v);
            Fields.AddInt<LumpedNode>("Damping Flag", n => n.DampingFlag, (n, v) => n.DampingFlag = v);
        }
    }
}
