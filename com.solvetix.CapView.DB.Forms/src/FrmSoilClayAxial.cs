/*
 * Field dialog for the clay axial curve parameters of a soil layer. The constructor sets the
 * properties object as the target and builds the title. AddFields then lists one field per
 * parameter, each bound by a getter and a setter on the properties.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Clay Axial Soil Curve Parameters of a soil layer; OK keeps the edits in the layer given.
    /// </summary>
    public class FrmSoilClayAxial : FrmFieldsDialog
    {
        public FrmSoilClayAxial(DfSoilProperties prop, DfSoilData soilData)
        {
            Target = prop;
            // The soil data's name is added in brackets; for example, a name S1 gives "Clay Axial
            // Soil Curve Parameters (S1)".
            Text = "Clay Axial Soil Curve Parameters" + " (" + soilData.Name + ")";
        }

        protected override void AddFields()
        {
            UnitSystem u = Unit;
            string len = " (" + u.GetLengthUnit() + ")";
            string str = " (" + u.GetStressUnit() + ")";
            Fields.AddInt<SoilProperties>("Axial Soil Curve Type", p => p.SEMIAXL, (p, v) => p.SEMIAXL = v);
            // No converters are passed, so these ratios and factors are shown exactly as stored.
            // RR is also bound in the clay lateral dialog under another label, so an edit made
            // here shows there too.
            Fields.AddDouble<SoilProperties>("Clay TZ Residual Ratio", p => p.RR, (p, v) => p.RR = v, null, null);
            Fields.AddDouble<SoilProperties>("Critical Range Factor", p => p.FKONE, (p, v) => p.FKONE = v, null, null);
            Fields.AddDouble<SoilProperties>("Residual Band Thickness Factor", p => p.FKTWO, (p, v) => p.FKTWO = v, null, null);
            Fields.AddDouble<SoilProperties>("Resilient to Critical Displacement Ratio", p => p.FKTHERE, (p, v) => p.FKTHERE = v, null, null);
            Fields.AddDouble<SoilProperties>("Limiting Skin Friction Factor", p => p.SFVLIM, (p, v) => p.SFVLIM = v, null, null);
        }
    }
}
