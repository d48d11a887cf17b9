/*
 * Edits a pile element record as a field table. It covers the free field, pile and axial direction
 * nodes, the material, diameters and tributary length, and the lateral and axial capacities and
 * deflections. Damping, gap settings, flags and curve numbers follow.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Pile Element table form.
    /// </summary>
    public class FrmDbPileElem : FrmDbFields
    {
        public FrmDbPileElem() : this(null)
        {
        }

        public FrmDbPileElem(string name)
        {
            Text = "Pile Element";
            DB = new DbPileElem(name);
            Open(name);
        }

        protected override void AddFields()
        {
            UnitSystem u = Unit;
            // Both unit labels are built once. Lengths use the length converters and capacities
            // the force converters, so each column converts in the unit its label shows.
            string l = " (" + u.GetLengthUnit() + ")";
            string f = " (" + u.GetForceUnit() + ")";
            // Node and material entries are names, stored as typed.
            Fields.Add<PileElem>("Node I (Free Field)", p => p.NodeIFreeField, (p, v) => p.NodeIFreeField = v);
            Fields.Add<PileElem>("Node J (Pile)", p => p.NodeJPile, (p, v) => p.NodeJPile = v);
            Fields.Add<PileElem>("Node K (Axial Direction)", p => p.NodeKAxialDir, (p, v) => p.NodeKAxialDir = v);
            Fields.Add<PileElem>("Material", p => p.MatName, (p, v) => p.MatName = v);
            Fields.AddDouble<PileElem>("Lateral Pile Diameter" + l, p => p.PileDiamLateral, (p, v) => p.PileDiamLateral = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<PileElem>("Axial Pile Diameter" + l, p => p.PileDiamAxial, (p, v) => p.PileDiamAxial = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<PileElem>("Tributary Length" + l, p => p.TributaryLength, (p, v) => p.TributaryLength = v, u.FromDbLength, u.ToDbLength);
            // Capacities and deflections alternate: Pu, Tuc and Tut are forces and Yc and Zc are
            // lengths, each paired with the matching converters.
            Fields.AddDouble<PileElem>("Pu Lateral Load" + f, p => p.PuLateralLoad, (p, v) => p.PuLateralLoad = v, u.FromDbForce, u.ToDbForce);
            Fields.AddDouble<PileElem>("Yc Lateral Deflection" + l, p => p.YcLateralDeflect, (p, v) => p.YcLateralDeflect = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<PileElem>("Tuc Axial Compression" + f, p => p.TucAxialCompress, (p, v) => p.TucAxialCompress = v, u.FromDbForce, u.ToDbForce);
            Fields.AddDouble<PileElem>("Zc Axial Deflection" + l, p => p.ZcLateralDeflect, (p, v) => p.ZcLateralDeflect = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<PileElem>("Tut Axial Tension" + f, p => p.TutAxial, (p, v) => p.TutAxial = v, u.FromDbForce, u.ToDbForce);
            // The gap parameter and both damping values pass null converters and show no unit in
            // their labels.
            Fields.AddDouble<PileElem>("Gap Parameter", p => p.GapParam, (p, v) => p.GapParam = v, null, null);
            Fields.AddDouble<PileElem>("Lateral Damping", p => p.DampLateral, (p, v) => p.DampLateral = v, null, null);
            Fields.AddDouble<PileElem>("Axial Damping", p => p.DampAxial, (p, v) => p.DampAxial = v, null, null);
            Fields.AddBool<PileElem>("Tip", p => p.IsTip, (p, v) => p.IsTip = v);
            Fields.AddBool<PileElem>("Print", p => p.ToPrint, (p, v) => p.ToPrint = v);
            // The gap type and the curve numbers LsDLat1, LsDLat2 and LsDAxial are integers
            // entered directly.
            Fields.AddInt<PileElem>("Gap Type", p => p.GapType, (p, v) => p.GapType = v);
            // The SeaStar name is free text, written back unchanged.
            Fields.Add<PileElem>("SeaStar Name", p => p.SeastarName, (p, v) => p.SeastarName = v);
            Fields.AddInt<PileElem>("Lateral Curve 1", p => p.LsDLat1, (p, v) => p.LsDLat1 = v);
            Fields.AddInt<PileElem>("Lateral Curve 2", p => p.LsDLat2, (p, v) => p.LsDLat2 = v);
            Fields.AddInt<PileElem>("Axial Curve", p => p.LsDAxial, (p, v) => p.LsDAxial = v);
        }
    }
}
