using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Member material beam-column strength ratios: name, the axial, torsional and bending (y, z)
	/// strengths of stages 2 and 3 over those of stage 1, then the axial one of stage 4.
	/// </summary>
	public class ReadMaterialBcStrength : ReadMaterial, ICapImport
	{
		public const string INSTRUCTION = "MatName  F2/F1  T2/T1  My2/My1  Mz2/Mz1  F3/F1  T3/T1  My3/My1  Mz3/Mz1  F4/F1\r\n\r\n"
			+ "Examples:\r\nsteel  1.1 1.1 1.1 1.1  1.2 1.2 1.2 1.2  1.3";

		public ReadMaterialBcStrength(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_MATERIAL_BC_STRENGTH;
		}

		public override string GetUnitLabel()
		{
			return GetNoUnitLabel();
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 10;
		}

		protected override void SetData(DrGenericMaterial m, string[] rowDataStr)
		{
			MatBeamColRatio b = m.Bc;
			b.ARatio.First = ObjectUtil.ToDouble(rowDataStr[1]);
			b.TRatio.First = ObjectUtil.ToDouble(rowDataStr[2]);
			b.MyRatio.First = ObjectUtil.ToDouble(rowDataStr[3]);
			b.MzRatio.First = ObjectUtil.ToDouble(rowDataStr[4]);
			b.ARatio.Second = ObjectUtil.ToDouble(rowDataStr[5]);
			b.TRatio.Second = ObjectUtil.ToDouble(rowDataStr[6]);
			b.MyRatio.Second = ObjectUtil.ToDouble(rowDataStr[7]);
			b.MzRatio.Second = ObjectUtil.ToDouble(rowDataStr[8]);
			b.ARatio.Third = ObjectUtil.ToDouble(rowDataStr[9]);
		}
	}
}
