using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Member end releases: group, member, then six flags (1 released, 0 fixed) for X, Y, Z, Rx,
	/// Ry and Rz at end I and six at end J.
	/// </summary>
	public class ReadMemberEndRelease : ReadMember, ICapImport
	{
		public const string INSTRUCTION = "GrpName  MemName  I_X  I_Y  I_Z  I_Rx  I_Ry  I_Rz  J_X  J_Y  J_Z  J_Rx  J_Ry  J_Rz\r\n\r\nExamples:\r\nbr  1002  0 0 0 0 1 1  0 0 0 0 1 1";

		public ReadMemberEndRelease(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_MEMBER_END_RELEASE;
		}

		public override string GetUnitLabel()
		{
			return GetNoUnitLabel();
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 14;
		}

		protected override void SetData(DrGenericMember m, string[] rowDataStr)
		{
			m.CanI.EndRelease = ToRelease(rowDataStr, 2);
			m.CanJ.EndRelease = ToRelease(rowDataStr, 8);
		}

		private static Bool6D ToRelease(string[] rowDataStr, int start)
		{
			Bool6D release = new Bool6D();
			for (int i = 0; i < 6; i++)
				release.Data[i] = ObjectUtil.ToBool(rowDataStr[start + i]);
			return release;
		}
	}
}
