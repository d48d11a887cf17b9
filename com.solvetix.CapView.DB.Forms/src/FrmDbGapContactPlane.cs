/*
 * Edits gap contact planes in a grid where each field reads and writes one property of a
 * GapContactPlane. Lengths are converted between the stored unit and the user's unit. The normal
 * vector components and the angle are shown as stored.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Gap contact plane table form: radius, reference point, normal vector and angle.
    /// </summary>
    public class FrmDbGapContactPlane : FrmDbFields
    {
        public FrmDbGapContactPlane() : this(null)
        {
        }

        public FrmDbGapContactPlane(string name)
        {
            Text = "Gap Contact Plane";
            DB = new DbGapContactPlane(name);
            Open(name);
        }

        protected override void AddFields()
        {
            UnitSystem u = Unit;
            string len = " (" + u.GetLengthUnit() + ")";
            Fields.AddDouble<GapContactPlane>("Radius" + len, g => g.Radius, (g, v) => g.Radius = v, u.FromDbLength, u.ToDbLength);
            // The reference point fields write straight into the record's RefNodeCoord, one
            // coordinate per field.
            Fields.AddDouble<GapContactPlane>("Reference Point X" + len, g => g.RefNodeCoord.X, (g, v) => g.RefNodeCoord.X = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<GapContactPlane>("Reference Point Y" + len, g => g.RefNodeCoord.Y, (g, v) => g.RefNodeCoord.Y = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<GapContactPlane>("Reference Point Z" + len, g => g.RefNodeCoord.Z, (g, v) => g.RefNodeCoord.Z = v, u.FromDbLength, u.ToDbLength);
            // The normal vector is taken as entered; nothing here scales it to unit length.
            Fields.AddDouble<GapContactPlane>("Normal Vector X", g => g.VectorNormal.X, (g, v) => g.VectorNormal.X = v, null, null);
            Fields.AddDouble<GapContactPlane>("Normal Vector Y", g => g.VectorNormal.Y, (g, v) => g.VectorNormal.Y = v, null, null);
            Fields.AddDouble<GapContactPlane>("Normal Vector Z", g => g.VectorNormal.Z, (g, v) => g.VectorNormal.Z = v, null, null);
            Fields.AddDouble<GapContactPlane>("Angle (deg)", g => g.Angle, (g, v) => g.Angle = v, null, null);
        }
    }
}
