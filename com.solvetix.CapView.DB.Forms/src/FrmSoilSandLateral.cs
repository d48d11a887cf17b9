/*
 * Field dialog for the sand lateral curve parameters of a soil layer. The constructor sets the
 * properties object as the target and a fixed title. AddFields binds each parameter through a
 * getter and a setter. Every field here is also bound in the clay lateral dialog, so a change made
 * in either dialog shows in the other.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Sand Lateral Soil Curve Parameters of a soil layer; OK keeps the edits in the layer given.
    /// </summary>
    public class FrmSoilSandLateral : FrmFieldsDialog
    {
        public FrmSoilSandLateral(DfSoilProperties prop)
        {
            Target = prop;
            Text = "Sand Lateral Soil Curve Parameters";
        }

        protected override void AddFields()
        {
            UnitSystem u = Unit;
            string len = " (" + u.GetLengthUnit() + ")";
            string str = " (" + u.GetStressUnit() + ")";
            // The curve type is the only integer field, and a field with null converters keeps its
            // stored value as shown.
            Fields.AddInt<SoilProperties>("Lateral Soil Curve Type", p => p.SEMILAT, (p, v) => p.SEMILAT = v);
            Fields.AddDouble<SoilProperties>("Effective Length Coefficient", p => p.EFIF, (p, v) => p.EFIF = v, null, null);
            Fields.AddDouble<SoilProperties>("Empirical Velocity Coefficient", p => p.EMPA, (p, v) => p.EMPA = v, null, null);
            Fields.AddDouble<SoilProperties>("Initial Gap Size Factor", p => p.GAP, (p, v) => p.GAP = v, null, null);
            Fields.AddDouble<SoilProperties>("Gap Closure Depth Factor", p => p.ZCRIT, (p, v) => p.ZCRIT = v, null, null);
            Fields.AddDouble<SoilProperties>("Cyclic to Static Resistance Ratio", p => p.RL, (p, v) => p.RL = v, null, null);
            // The two depth fields get the length unit in their labels and pass the length
            // converters, so each is shown in that unit and converted back when stored.
            Fields.AddDouble<SoilProperties>("Depth to Top of Liquified Soil" + len, p => p.DL, (p, v) => p.DL = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<SoilProperties>("Cyclic Backbone Factor", p => p.BA, (p, v) => p.BA = v, null, null);
            Fields.AddDouble<SoilProperties>("Depth below Top of Liquified Zone" + len, p => p.DA, (p, v) => p.DA = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<SoilProperties>("Island Formation Modulus Scale Factor", p => p.GMODA, (p, v) => p.GMODA = v, null, null);
        }
    }
}
