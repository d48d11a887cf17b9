/*
 * Edits a plate material record: modulus and yield stress in the stress unit, weight density in
 * its own unit, and ratios and tolerances without converters.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Plate and solid element material table form.
    /// </summary>
    public class FrmDbQuadMat : FrmDbFields
    {
        public FrmDbQuadMat() : this(null)
        {
        }

        public FrmDbQuadMat(string name)
        {
            Text = "Plate Material";
            DB = new DbQuadMat(name);
            Open(name);
        }

        protected override void AddFields()
        {
            UnitSystem u = Unit;
            // The stress label is shared by Young's modulus and yield stress, which both use the
            // stress converters.
            string str = " (" + u.GetStressUnit() + ")";
            Fields.AddDouble<QuadMat>("Young's Modulus" + str, m => m.YoungsModulus, (m, v) => m.YoungsModulus = v, u.FromDbStress, u.ToDbStress);
            // Poisson's ratio, the error tolerance and the angle in degrees pass null converters.
            Fields.AddDouble<QuadMat>("Poisson's Ratio", m => m.PoissonsRatio, (m, v) => m.PoissonsRatio = v, null, null);
            Fields.AddDouble<QuadMat>("Yield Stress" + str, m => m.YieldStress, (m, v) => m.YieldStress = v, u.FromDbStress, u.ToDbStress);
            // Weight density takes its label and conversion from the weight density unit, not the
            // stress unit.
            Fields.AddDouble<QuadMat>("Weight Density (" + u.GetWeightDensityUnit() + ")", m => m.WeigthDensity, (m, v) => m.WeigthDensity = v, u.FromDbWeightDensity, u.ToDbWeightDensity);
            Fields.AddDouble<QuadMat>("Error Tolerance", m => m.ErrorTol, (m, v) => m.ErrorTol = v, null, null);
            Fields.AddDouble<QuadMat>("Tolerance Angle (deg)", m => m.TolAngle, (m, v) => m.TolAngle = v, null, null);
        }
    }
}
