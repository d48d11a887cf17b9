/*
 * Edits slip-slide groups. Tube sizes, stiffnesses and the axial force tolerance are converted
 * between stored and user units. The friction coefficient and KTHO are shown as stored, and the
 * slide nodes are edited as one line of names.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Slip-slide group table form: the slip and slide tubes, stiffnesses, friction and the
    /// slide nodes.
    /// </summary>
    public class FrmDbGroupSlipSlide : FrmDbFields
    {
        public FrmDbGroupSlipSlide() : this(null)
        {
        }

        public FrmDbGroupSlipSlide(string name)
        {
            Text = "Slip-Slide Group";
            DB = new DbGroupSlipSlide(name);
            Open(name);
        }

        protected override void AddFields()
        {
            UnitSystem u = Unit;
            string len = " (" + u.GetLengthUnit() + ")";
            // Both stiffnesses are force per length, so they share one label suffix and one pair
            // of conversions.
            string fpl = " (" + u.GetForcePerLengthUnit() + ")";
            Fields.AddDouble<GroupSlipSlide>("Slip Tube OD" + len, g => g.OdSlip, (g, v) => g.OdSlip = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<GroupSlipSlide>("Slip Tube Thickness" + len, g => g.ThSlip, (g, v) => g.ThSlip = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<GroupSlipSlide>("Slide Tube OD" + len, g => g.OdSlide, (g, v) => g.OdSlide = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<GroupSlipSlide>("Slide Tube Thickness" + len, g => g.ThSlide, (g, v) => g.ThSlide = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<GroupSlipSlide>("Radial Stiffness" + fpl, g => g.SkR, (g, v) => g.SkR = v, u.FromDbForcePerLength, u.ToDbForcePerLength);
            Fields.AddDouble<GroupSlipSlide>("Axial Stiffness" + fpl, g => g.SkA, (g, v) => g.SkA = v, u.FromDbForcePerLength, u.ToDbForcePerLength);
            Fields.AddDouble<GroupSlipSlide>("Friction Coefficient", g => g.CFric, (g, v) => g.CFric = v, null, null);
            Fields.AddDouble<GroupSlipSlide>("Axial Force Tolerance (" + u.GetForceUnit() + ")", g => g.TolA, (g, v) => g.TolA = v, u.FromDbForce, u.ToDbForce);
            Fields.AddInt<GroupSlipSlide>("KTHO", g => g.KTHO, (g, v) => g.KTHO = v);
            // Nodes are shown joined by a comma and a space; on input the text is split on blanks
            // and commas, and the group's own list is cleared and refilled.
            Fields.Add<GroupSlipSlide>("Slide Nodes", g => StringUtil.GetNameListString(g.SlideNodes, ", "),
                (g, v) => { g.SlideNodes.Clear(); g.SlideNodes.AddRange(StringUtil.SplitBlankAndComma(v)); });
        }
    }
}
