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
    }
}
