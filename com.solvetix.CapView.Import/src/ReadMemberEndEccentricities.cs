using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Member end eccentricities: group, member, then X, Y and Z at end I and at end J.
	/// </summary>
	public class ReadMemberEndEccentricities : ReadMember, ICapImport
	{
		public const string INSTRUCTION = "GrpName  MemName  Ix_Ecc  Iy_Ecc  Iz_Ecc  Jx_Ecc  Jy_Ecc  Jz_Ecc\r\n\r\nExamples:\r\nbr  1002  0.0  0.0  1.5  0.0  0.0  -1.5";

		public ReadMemberEndEccentricities(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_MEMBER_END_ECCENTRICITY;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 8;
		}

		protected override void SetData(DrGenericMember m, string[] rowDataStr)
		{
			m.CanI.Eccentricity = new Double3D(Unit.ToDbLength(rowDataStr[2]), Unit.ToDbLength(rowDataStr[3]), Unit.ToDbLength(rowDataStr[4]));
			m.CanJ.Eccentricity = new Double3D(Unit.ToDbLength(rowDataStr[5]), Unit.ToDbLength(rowDataStr[6]), Unit.ToDbLength(rowDataStr[7]));
		}
	}
}
