using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Member Load table form.
    /// </summary>
    public class FrmDbMemberLoad : FrmDbFields
    {
        public FrmDbMemberLoad() : this(null)
        {
        }

        public FrmDbMemberLoad(string name)
        {
            Text = "Member Load";
            DB = new DbMemberLoad(name);
            Open(name);
        }

        protected override void AddFields()
        {
            UnitSystem u = Unit;
            // Only the distance and the loaded length carry the length label and converters. The
            // end force values pass null converters and show no unit in their labels.
            string l = " (" + u.GetLengthUnit() + ")";
            Fields.Add<MemberLoad>("Member", m => m.MemberName, (m, v) => m.MemberName = v);
            Fields.AddInt<MemberLoad>("Load Type", m => m.LoadType, (m, v) => m.LoadType = v);
            Fields.AddInt<MemberLoad>("DOF", m => m.DOF, (m, v) => m.DOF = v);
            Fields.AddInt<MemberLoad>("Coordinate System", m => m.CoordinateSystem, (m, v) => m.CoordinateSystem = v);
            Fields.AddDouble<MemberLoad>("Distance from I" + l, m => m.Distance2I, (m, v) => m.Distance2I = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<MemberLoad>("Force at I", m => m.ForceValueI, (m, v) => m.ForceValueI = v, null, null);
            Fields.AddDouble<MemberLoad>("Loaded Length" + l, m => m.ForceLength, (m, v) => m.ForceLength = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<MemberLoad>("Force at J", m => m.ForceValueJ, (m, v) => m.ForceValueJ = v, null, null);
        }
    }
}
