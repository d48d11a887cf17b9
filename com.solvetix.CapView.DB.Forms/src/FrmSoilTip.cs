/*
 * Field dialog for the tip curve parameters of a soil layer. The constructor sets the properties
 * object as the target and a title marked clay or sand. AddFields binds each parameter to the
 * properties through a getter and a setter.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Tip Soil Curve Parameters of a soil layer; OK keeps the edits in the layer given.
    /// </summary>
    public class FrmSoilTip : FrmFieldsDialog
    {
        public FrmSoilTip(DfSoilProperties prop, bool clay)
        {
            Target = prop;
            // clay changes only the title; the same fields are listed for clay and for sand.
            Text = "Tip Soil Curve Parameters" + (clay ? " (Clay)" : " (Sand)");
        }

        protected override void AddFields()
        {
            UnitSystem u = Unit;
            string len = " (" + u.GetLengthUnit() + ")";
            string str = " (" + u.GetStressUnit() + ")";
            // The tip curve type is the only integer field. The factor fields that follow pass
            // null converters, so each is shown as stored.
            Fields.AddInt<SoilProperties>("Tip Soil Curve Type", p => p.SEMITIP, (p, v) => p.SEMITIP = v);
            Fields.AddDouble<SoilProperties>("Bca Correction Factor", p => p.BCF, (p, v) => p.BCF = v, null, null);
            Fields.AddDouble<SoilProperties>("Radial Reduction Factor", p => p.RRT, (p, v) => p.RRT = v, null, null);
            Fields.AddDouble<SoilProperties>("Tip Reduction Factor", p => p.TRT, (p, v) => p.TRT = v, null, null);
            Fields.AddDouble<SoilProperties>("Peak Displacement Factor", p => p.AONE, (p, v) => p.AONE = v, null, null);
            Fields.AddDouble<SoilProperties>("Threshold Displacement Factor", p => p.ATWO, (p, v) => p.ATWO = v, null, null);
            Fields.AddDouble<SoilProperties>("Critical Displacement Factor", p => p.ATHREE, (p, v) => p.ATHREE = v, null, null);
            Fields.AddDouble<SoilProperties>("Limiting Peak q/qp", p => p.EBVLIM, (p, v) => p.EBVLIM = v, null, null);
            Fields.AddDouble<SoilProperties>("Cyclic Reduction Factor on Tip", p => p.RT, (p, v) => p.RT = v, null, null);
            // Uplift Depth is the one length field: its label carries the length unit, and the
            // length converters pass its value between the stored and shown units.
            Fields.AddDouble<SoilProperties>("Uplift Depth" + len, p => p.DT, (p, v) => p.DT = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<SoilProperties>("Cyclic Tip Sensitivity", p => p.SENST, (p, v) => p.SENST = v, null, null);
            // Shear Parameter has no unit in its label and no converter.
            Fields.AddDouble<SoilProperties>("Shear Parameter", p => p.STRT, (p, v) => p.STRT = v, null, null);
            // The secant modulus has the stress unit in its label and passes the stress
            // converters, in the same way as the depth field does for length.
            Fields.AddDouble<SoilProperties>("Tip Uplift Secant Modulus" + str, p => p.GMODT, (p, v) => p.GMODT = v, u.FromDbStress, u.ToDbStress);
        }
    }
}
