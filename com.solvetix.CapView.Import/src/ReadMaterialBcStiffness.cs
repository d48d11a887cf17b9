using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Member material beam-column stiffness ratios: name, then for stages 2, 3 and 4 the axial,
	/// torsional and bending (y, z) rigidities over those of stage 1.
	/// </summary>
	public class ReadMaterialBcStiffness : ReadMaterial, ICapImport
	{
		public const string INSTRUCTION = "MatName  EAx2/EAx1  GIx2/GIx1  EIy2/EIy1  EIz2/EIz1  EAx3/EAx1  GIx3/GIx1  EIy3/EIy1  EIz3/EIz1  EAx4/EAx1  GIx4/GIx1  EIy4/EIy1  EIz4/EIz1\r\n\r\n"
			+ "Examples:\r\nsteel  0.02 0.02 0.02 0.02  0.01 0.01 0.01 0.01  0.001 0.001 0.001 0.001";

		public ReadMaterialBcStiffness(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_MATERIAL_BC_STIFFNESS;
		}

		public override string GetUnitLabel()
		{
			return GetNoUnitLabel();
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 13;
		}

		protected override void SetData(DrGenericMaterial m, string[] rowDataStr)
		{
			Double3D[] rigidities = { m.Bc.ARigidity, m.Bc.TRigidity, m.Bc.MyRigidity, m.Bc.MzRigidity };
			for (int stage = 0; stage < 3; stage++)
			{
				for (int k = 0; k < 4; k++)
				{
					double ratio = ObjectUtil.ToDouble(rowDataStr[1 + 4 * stage + k]);
					if (stage == 0) rigidities[k].First = ratio;
					else if (stage == 1) rigidities[k].Second = ratio;
					else rigidities[k].Third = ratio;
				}
			}
		}
	}
}
