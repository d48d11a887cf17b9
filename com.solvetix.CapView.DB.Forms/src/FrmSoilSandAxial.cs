/*
 * Field dialog for the sand axial curve parameters of a soil layer. The constructor sets the
 * properties object as the target and a fixed title. AddFields binds each parameter to the
 * properties through a getter and a setter. Several fields, from the critical range factor on, are
 * the same properties that the clay axial dialog shows.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Sand Axial Soil Curve Parameters of a soil layer; OK keeps the edits in the layer given.
    /// </summary>
    public class FrmSoilSandAxial : FrmFieldsDialog
    {
        public FrmSoilSandAxial(DfSoilProperties prop)
        {
            Target = prop;
            Text = "Sand Axial Soil Curve Parameters";
        }

        protected override void AddFields()
        {
            UnitSystem u = Unit;
            string len = " (" + u.GetLengthUnit() + ")";
            string str = " (" + u.GetStressUnit() + ")";
            // The curve type is the only integer field; the rest are doubles.
            Fields.AddInt<SoilProperties>("Axial Soil Curve Type", p => p.SEMIAXL, (p, v) => p.SEMIAXL = v);
            Fields.AddDouble<SoilProperties>("At-Rest Earth Pressure Coefficient", p => p.EK0, (p, v) => p.EK0 = v, null, null);
            // The label says degrees, but no converter is passed, so the angle is shown and stored
            // as the same number.
            Fields.AddDouble<SoilProperties>("Interface Friction Angle (deg)", p => p.DELTA, (p, v) => p.DELTA = v, null, null);
            Fields.AddDouble<SoilProperties>("Critical Range Factor", p => p.FKONE, (p, v) => p.FKONE = v, null, null);
            Fields.AddDouble<SoilProperties>("Residual Band Thickness Factor", p => p.FKTWO, (p, v) => p.FKTWO = v, null, null);
            Fields.AddDouble<SoilProperties>("Resilient to Critical Displacement Ratio", p => p.FKTHERE, (p, v) => p.FKTHERE = v, null, null);
            Fields.AddDouble<SoilProperties>("Limiting Skin Friction Factor", p => p.SFVLIM, (p, v) => p.SFVLIM = v, null, null);
        }
    }
}
