using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Member material basic properties: name, tensile and compressive yield stresses, Young's
	/// modulus, Poisson's ratio, weight density, internal fluid density and pressure, hardening
	/// ratio, softening ratios 1 and 2, fracture flag, fracture strain and thermal expansion
	/// coefficient; a row may give only the first ones.
	/// </summary>
	public class ReadMaterialBasic : ReadMaterial, ICapImport
	{
		public const string INSTRUCTION = "MatName  Tensile_Yield_Stress  Compressive_Yield_Stress  Youngs_Modulus  Poisson_Ratio  Weight_Density  "
			+ "[Internal_Fluid_Density  Internal_Fluid_Pressure  Hardening_Ratio  Softening_Ratio_1  Softening_Ratio_2  Fracture_Flag  Fracture_Strain  Thermal_E_Coeff]\r\n\r\n"
			+ "Examples:\r\nsteel  5184  5184  4176000  0.3  0.49";

		public ReadMaterialBasic(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_MATERIAL_BAISC;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 6;
		}

		protected override void SetData(DrGenericMaterial m, string[] rowDataStr)
		{
			int n = rowDataStr.Length;
			m.YieldStress = Unit.ToDbStress(rowDataStr[1]);
			m.CompYieldStress = Unit.ToDbStress(rowDataStr[2]);
			m.YoungsModulus = Unit.ToDbStress(rowDataStr[3]);
			m.PoissonsRatio = ObjectUtil.ToDouble(rowDataStr[4]);
			m.WeightDensity = Unit.ToDbWeightDensity(rowDataStr[5]);
			if (n > 6) m.FluidDensity = Unit.ToDbWeightDensity(rowDataStr[6]);
			if (n > 7) m.FluidPressure = Unit.ToDbStress(rowDataStr[7]);
			if (n > 8) m.StrainHM = ObjectUtil.ToDouble(rowDataStr[8]);
			if (n > 9) m.MStrut.StrainSM1 = ObjectUtil.ToDouble(rowDataStr[9]);
			if (n > 10) m.MStrut.StrainSM2 = ObjectUtil.ToDouble(rowDataStr[10]);
			if (n > 11) m.FractureFlag = int.Parse(rowDataStr[11]);
			if (n > 12) m.FractureStrain = ObjectUtil.ToDouble(rowDataStr[12]);
			if (n > 13) m.ThermalEC = ObjectUtil.ToDouble(rowDataStr[13]);
		}
	}
}
