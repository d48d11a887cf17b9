/*
 * Builds a material property report on the Rpt base. A GetSelected overload fills Materials with
 * either one named material or every material in DbScreen.GenMat; SetTitle, SetHeaders and SetData
 * then turn that list into a title, fourteen column headers and a string grid with one row per
 * material. Stress and density values are converted from database units to the current display
 * units, and the header unit labels come from the same Unit settings.
 */
using System.Collections;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
    /// <summary>
    /// Member material properties; by default this covers every material in the database, not only
    /// those on selected members.
    /// </summary>
    public class RptMaterial : Rpt
    {
        /// <summary>
        /// Null until a GetSelected overload assigns it; SetData reads its Count, so selection must
        /// run first.
        /// </summary>
        public IList Materials;
        public RptMaterial()
        {
            Title2 = "//" + CapPropList.IEF_MEMBER_MATERIAL + " (" + Unit.GetCurrentUnits() + ")";
        }

        /// <summary>
        /// A named material gives a single row; anything else lists all materials.
        /// </summary>
        public override void GetSelected(object objOfInterest)
        {
            if (HasName(objOfInterest) && objOfInterest is DrGenericMaterial)
            {
                // An array implements IList, so this gives a fixed one-element list.
                Materials = new object[] { (DrGenericMaterial)objOfInterest };
            }
            else
            {
                GetSelected();
            }
        }

        /// <summary>
        /// Values of the sorted material list, so rows are ordered by its key.
        /// </summary>
        public override void GetSelected()
        {
            Materials = DbScreen.GenMat.GetList().GetValueList();
        }

        public override void SetTitle()
        {
            Title = "//CAP Member Material Report for All Materials in Database " + GetTitleAppended();
        }

        public override void SetHeaders()
        {
            // Each unit string already ends with the closing parenthesis, so a header such as
            // "Youngs_Modulus(" + stress comes out as Youngs_Modulus(unit).
            string stress = Unit.GetStressUnit() + ")";
            string wtDensity = Unit.GetWeightDensityUnit() + ")";

            Headers = new string[]
            {
                "//Material_Name",
                "Tensile_Yield_Stress(" + stress,
                "Compressive_Yield_Stress(" + stress,
                "Youngs_Modulus(" + stress,
                "Poisson_Ratio",
                "Weight_Density(" + wtDensity,
                "Internal_Fluid_Density(" + wtDensity,
                "Internal_Fluid_Pressure(" + stress,
                "Hardening_Ratio",
                "Softening_Ratio_1",
                "Softening_Ratio_2",
                "Fracture_Flag",
                "Fracutre_Strain",
                "Thermal_E_Coeff"
            };
        }

        public override void SetData()
        {
            int n = Materials.Count;
            // Fourteen columns, one per header, so column j of each row lines up with Headers[j].
            Data = new string[n, 14];
            for (int i = 0; i < n; i++)
            {
                DrGenericMaterial m = (DrGenericMaterial)Materials[i];
                Data[i, 0] = m.Name;
                // Stresses, the modulus and the fluid pressure go through FromDbStress, and the
                // densities through FromDbWeightDensity; ratios, strains, the flag and the thermal
                // coefficient are shown as stored.
                Data[i, 1] = ToDisplayString(Unit.FromDbStress(m.YieldStress));
                Data[i, 2] = ToDisplayString(Unit.FromDbStress(m.CompYieldStress));
                Data[i, 3] = ToDisplayString(Unit.FromDbStress(m.YoungsModulus));
                Data[i, 4] = ToDisplayString(m.PoissonsRatio);
                Data[i, 5] = ToDisplayString(Unit.FromDbWeightDensity(m.WeightDensity));
                Data[i, 6] = ToDisplayString(Unit.FromDbWeightDensity(m.FluidDensity));
                Data[i, 7] = ToDisplayString(Unit.FromDbStress(m.FluidPressure));
                Data[i, 8] = ToDisplayString(m.StrainHM);
                // The two softening ratios are read from the MStrut sub-object, not from the
                // material itself.
                Data[i, 9] = ToDisplayString(m.MStrut.StrainSM1);
                Data[i, 10] = ToDisplayString(m.MStrut.StrainSM2);
                Data[i, 11] = m.FractureFlag.ToString();
                Data[i, 12] = ToDisplayString(m.FractureStrain);
                Data[i, 13] = ToDisplayString(m.ThermalEC);
            }
        }
    }
}
