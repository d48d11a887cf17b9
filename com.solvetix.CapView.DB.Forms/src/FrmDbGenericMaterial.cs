/*
 * Edits member materials. Each field binds one GenericMaterial value, reaching into its MStrut and
 * Bc parts where the value lives there. Stresses and weight densities are converted between stored
 * and user units; ratios, flags, counts and strains are shown as stored. AddRatios adds three
 * fields for each beam-column rigidity, so the four rigidities give the last twelve fields.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Member material table form.
    /// </summary>
    public class FrmDbGenericMaterial : FrmDbFields
    {
        public FrmDbGenericMaterial() : this(null)
        {
        }

        public FrmDbGenericMaterial(string name)
        {
            Text = "Member Material";
            DB = new DbGenericMaterial(name);
            Open(name);
        }

        protected override void AddFields()
        {
            UnitSystem u = Unit;
            // Only stress and weight density labels carry a unit; every other value on this form
            // is shown without one.
            string str = " (" + u.GetStressUnit() + ")";
            string wd = " (" + u.GetWeightDensityUnit() + ")";
            Fields.AddDouble<GenericMaterial>("Tensile Yield Stress" + str, m => m.YieldStress, (m, v) => m.YieldStress = v, u.FromDbStress, u.ToDbStress);
            Fields.AddDouble<GenericMaterial>("Compressive Yield Stress" + str, m => m.CompYieldStress, (m, v) => m.CompYieldStress = v, u.FromDbStress, u.ToDbStress);
            Fields.AddDouble<GenericMaterial>("Young's Modulus" + str, m => m.YoungsModulus, (m, v) => m.YoungsModulus = v, u.FromDbStress, u.ToDbStress);
            Fields.AddDouble<GenericMaterial>("Poisson's Ratio", m => m.PoissonsRatio, (m, v) => m.PoissonsRatio = v, null, null);
            Fields.AddDouble<GenericMaterial>("Weight Density" + wd, m => m.WeightDensity, (m, v) => m.WeightDensity = v, u.FromDbWeightDensity, u.ToDbWeightDensity);
            Fields.AddDouble<GenericMaterial>("Internal Fluid Density" + wd, m => m.FluidDensity, (m, v) => m.FluidDensity = v, u.FromDbWeightDensity, u.ToDbWeightDensity);
            Fields.AddDouble<GenericMaterial>("Internal Fluid Pressure" + str, m => m.FluidPressure, (m, v) => m.FluidPressure = v, u.FromDbStress, u.ToDbStress);
            Fields.AddDouble<GenericMaterial>("Hardening Ratio", m => m.StrainHM, (m, v) => m.StrainHM = v, null, null);
            // Softening and buckling ratios are held on MStrut, so these setters write into that
            // object of the material.
            Fields.AddDouble<GenericMaterial>("Softening Ratio 1", m => m.MStrut.StrainSM1, (m, v) => m.MStrut.StrainSM1 = v, null, null);
            Fields.AddDouble<GenericMaterial>("Softening Ratio 2", m => m.MStrut.StrainSM2, (m, v) => m.MStrut.StrainSM2 = v, null, null);
            Fields.AddDouble<GenericMaterial>("Compressive Yield / Fy", m => m.MStrut.Cyie2Fy, (m, v) => m.MStrut.Cyie2Fy = v, null, null);
            Fields.AddDouble<GenericMaterial>("Compressive Buckling / Compressive Yield", m => m.MStrut.Cbuk2Cyie, (m, v) => m.MStrut.Cbuk2Cyie = v, null, null);
            Fields.AddDouble<GenericMaterial>("Tensile Yield / Fy", m => m.MStrut.Tyie2Fy, (m, v) => m.MStrut.Tyie2Fy = v, null, null);
            Fields.AddDouble<GenericMaterial>("Tensile Buckling / Tensile Yield", m => m.MStrut.Tbuk2Tyie, (m, v) => m.MStrut.Tbuk2Tyie = v, null, null);
            Fields.AddInt<GenericMaterial>("Fracture Flag", m => m.FractureFlag, (m, v) => m.FractureFlag = v);
            Fields.AddDouble<GenericMaterial>("Fracture Strain", m => m.FractureStrain, (m, v) => m.FractureStrain = v, null, null);
            Fields.AddDouble<GenericMaterial>("Fracture Ductility in Bending", m => m.FraDuctBend, (m, v) => m.FraDuctBend = v, null, null);
            Fields.AddDouble<GenericMaterial>("Fracture Ductility in Compression", m => m.FraDuctComp, (m, v) => m.FraDuctComp = v, null, null);
            Fields.AddInt<GenericMaterial>("Nrds", m => m.Nrds, (m, v) => m.Nrds = v);
            Fields.AddInt<GenericMaterial>("Nrdsax", m => m.Nrdsax, (m, v) => m.Nrdsax = v);
            Fields.AddDouble<GenericMaterial>("Thermal Expansion Coefficient", m => m.ThermalEC, (m, v) => m.ThermalEC = v, null, null);
            Fields.AddInt<GenericMaterial>("Beam-Column Curvature Flag", m => m.Bc.CurvatureFlag, (m, v) => m.Bc.CurvatureFlag = v);
            // With name EAx the labels read EAx2/EAx1, EAx3/EAx1 and EAx4/EAx1, bound to X, Y and
            // Z of Bc.ARigidity.
            AddRatios("EAx", m => m.Bc.ARigidity);
            AddRatios("GIx", m => m.Bc.TRigidity);
            AddRatios("EIy", m => m.Bc.MyRigidity);
            AddRatios("EIz", m => m.Bc.MzRigidity);
        }

        /// <summary>
        /// The stiffness ratios 2, 3 and 4 of one beam-column rigidity, relative to the first.
        /// </summary>
        private void AddRatios(string name, System.Func<GenericMaterial, com.solvetix.Objects.Double3D> rigidity)
        {
            // The selector is called on every read and write, so each field reaches the Double3D
            // the material holds at that moment.
            Fields.AddDouble<GenericMaterial>(name + "2/" + name + "1", m => rigidity(m).X, (m, v) => rigidity(m).X = v, null, null);
            Fields.AddDouble<GenericMaterial>(name + "3/" + name + "1", m => rigidity(m).Y, (m, v) => rigidity(m).Y = v, null, null);
            Fields.AddDouble<GenericMaterial>(name + "4/" + name + "1", m => rigidity(m).Z, (m, v) => rigidity(m).Z = v, null, null);
        }
    }
}
