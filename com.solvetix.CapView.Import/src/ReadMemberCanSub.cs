using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Member can/stub properties: group, member, outside diameter, thickness and stub length at
	/// end I and at end J, then optionally the stub materials of ends I and J.
	/// </summary>
	public class ReadMemberCanSub : ReadMember, ICapImport
	{
		public const string INSTRUCTION = "GrpName  MemName  I_ODiam  I_Thickness  I_Stub_Length  J_ODiam  J_Thickness  J_Stub_Length  [I_Stub_Mat  J_Stub_Mat]\r\n\r\n"
			+ "Examples:\r\nleg  1001  4.0  0.125  6.0  4.0  0.125  6.0  steel  steel";

		public ReadMemberCanSub(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_MEMBER_CAN_STUB;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 8;
		}

		protected override void SetData(DrGenericMember m, string[] rowDataStr)
		{
			m.CanI.Tube.OutsideDiameter = Unit.ToDbLength(rowDataStr[2]);
			m.CanI.Tube.WallThickness = Unit.ToDbLength(rowDataStr[3]);
			m.CanI.Length = Unit.ToDbLength(rowDataStr[4]);
			m.CanJ.Tube.OutsideDiameter = Unit.ToDbLength(rowDataStr[5]);
			m.CanJ.Tube.WallThickness = Unit.ToDbLength(rowDataStr[6]);
			m.CanJ.Length = Unit.ToDbLength(rowDataStr[7]);
			if (rowDataStr.Length > 8)
				m.CanI.MatName = ObjectUtil.ToStringNoNullText(rowDataStr[8]);
			if (rowDataStr.Length > 9)
				m.CanJ.MatName = ObjectUtil.ToStringNoNullText(rowDataStr[9]);
		}
	}
}
