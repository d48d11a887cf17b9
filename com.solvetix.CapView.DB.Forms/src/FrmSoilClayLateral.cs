/*
 * Field dialog for the clay lateral curve parameters of a soil layer. The constructor sets the
 * properties object as the target and a title marked soft or stiff clay. AddFields binds each
 * parameter to the properties through a getter and a setter.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Clay Lateral Soil Curve Parameters of a soil layer; OK keeps the edits in the layer given.
    /// </summary>
    public class FrmSoilClayLateral : FrmFieldsDialog
    {
        public FrmSoilClayLateral(DfSoilProperties prop, bool softClay)
        {
            Target = prop;
            // softClay changes only the title; the same fields are listed for soft and for stiff
            // clay.
            Text = "Clay Lateral Soil Curve Parameters" + (softClay ? " (Soft Clay)" : " (Stiff Clay)");
        }

        protected override void AddFields()
        {
            UnitSystem u = Unit;
            string len = " (" + u.GetLengthUnit() + ")";
            string str = " (" + u.GetStressUnit() + ")";
            Fields.AddInt<SoilProperties>("Lateral Soil Curve Type", p => p.SEMILAT, (p, v) => p.SEMILAT = v);
            // A field with null converters is a plain ratio or factor, so its value passes between
            // the screen and the properties unchanged.
            Fields.AddDouble<SoilProperties>("Empirical Coefficient J", p => p.COEFJ, (p, v) => p.COEFJ = v, null, null);
            Fields.AddDouble<SoilProperties>("Effective Length Coefficient", p => p.EFIF, (p, v) => p.EFIF = v, null, null);
            Fields.AddDouble<SoilProperties>("Strain at Half Ultimate Resistance", p => p.SCK, (p, v) => p.SCK = v, null, null);
            Fields.AddDouble<SoilProperties>("Empirical Velocity Coefficient", p => p.EMPA, (p, v) => p.EMPA = v, null, null);
            Fields.AddDouble<SoilProperties>("Initial Gap Size Factor", p => p.GAP, (p, v) => p.GAP = v, null, null);
            Fields.AddDouble<SoilProperties>("Gap Closure Depth Factor", p => p.ZCRIT, (p, v) => p.ZCRIT = v, null, null);
            Fields.AddDouble<SoilProperties>("Cyclic to Static Resistance Ratio", p => p.RL, (p, v) => p.RL = v, null, null);
            // A length field gets the length unit appended to its label and passes FromDbLength
            // and ToDbLength. The value is therefore shown in that unit and converted back when
            // stored.
            Fields.AddDouble<SoilProperties>("Depth to Top of Liquified Soil" + len, p => p.DL, (p, v) => p.DL = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<SoilProperties>("Cyclic p-y Loop Coefficient", p => p.EMPKL, (p, v) => p.EMPKL = v, null, null);
            // RR is the same property that the clay axial dialog labels Clay TZ Residual Ratio.
            Fields.AddDouble<SoilProperties>("Cyclic Radial Reduction Factor", p => p.RR, (p, v) => p.RR = v, null, null);
            Fields.AddDouble<SoilProperties>("Cyclic Circumferential Reduction Factor", p => p.TR, (p, v) => p.TR = v, null, null);
            Fields.AddDouble<SoilProperties>("Cyclic Backbone Factor", p => p.BA, (p, v) => p.BA = v, null, null);
            Fields.AddDouble<SoilProperties>("Depth below Top of Liquified Zone" + len, p => p.DA, (p, v) => p.DA = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<SoilProperties>("Sensitivity", p => p.SENS, (p, v) => p.SENS = v, null, null);
            // This stress field works like the length fields, with the stress unit in its label
            // and the stress converters.
            Fields.AddDouble<SoilProperties>("Geostatic Shear Stress" + str, p => p.STRA, (p, v) => p.STRA = v, u.FromDbStress, u.ToDbStress);
            Fields.AddDouble<SoilProperties>("Island Formation Modulus Scale Factor", p => p.GMODA, (p, v) => p.GMODA = v, null, null);
        }
    }
}
