/*
 * Edits a nodal force record as a field table: the loaded node and six components. Forces are
 * converted with the force unit and moments with the moment unit of the current unit system.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Nodal force table form: the node loaded and the force and moment components.
    /// </summary>
    public class FrmDbNodalForce : FrmDbFields
    {
        public FrmDbNodalForce() : this(null)
        {
        }

        public FrmDbNodalForce(string name)
        {
            Text = "Nodal Force";
            DB = new DbNodalForce(name);
            Open(name);
        }

        protected override void AddFields()
        {
            UnitSystem u = Unit;
            // The force and moment labels are built once from the unit system, so each column
            // shows the unit its converter works in.
            string f = " (" + u.GetForceUnit() + ")";
            string m = " (" + u.GetMomentUnit() + ")";
            Fields.Add<NodalForce>("Node", n => n.Node, (n, v) => n.Node = v);
            // Each component field reads and writes one coordinate of the Force or Moment vector
            // in place.
            Fields.AddDouble<NodalForce>("X Force" + f, n => n.Force.X, (n, v) => n.Force.X = v, u.FromDbForce, u.ToDbForce);
            Fields.AddDouble<NodalForce>("Y Force" + f, n => n.Force.Y, (n, v) => n.Force.Y = v, u.FromDbForce, u.ToDbForce);
            Fields.AddDouble<NodalForce>("Z Force" + f, n => n.Force.Z, (n, v) => n.Force.Z = v, u.FromDbForce, u.ToDbForce);
            Fields.AddDouble<NodalForce>("X Moment" + m, n => n.Moment.X, (n, v) => n.Moment.X = v, u.FromDbMoment, u.ToDbMoment);
            Fields.AddDouble<NodalForce>("Y Moment" + m, n => n.Moment.Y, (n, v) => n.Moment.Y = v, u.FromDbMoment, u.ToDbMoment);
            Fields.AddDouble<NodalForce>("Z Moment" + m, n => n.Moment.Z, (n, v) => n.Moment.Z = v, u.FromDbMoment, u.ToDbMoment);
        }
    }
}
