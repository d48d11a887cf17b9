using System;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// One member can a row: group, member, end (I or J), outside diameter, thickness and stub
	/// length, then optionally the can's material.
	/// </summary>
	public class ReadMemberCanEach : ReadMember, ICapImport
	{
		public const string INSTRUCTION = "GrpName  MemName  End(I/J)  ODiam  Thickness  Stub_Length  [Stub_Mat]\r\n\r\n"
			+ "Examples:\r\nleg  1001  I  4.0  0.125  6.0  steel\r\nleg  1001  J  4.0  0.125  6.0";

		public ReadMemberCanEach(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_MEMBER_CAN_EACH;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 6;
		}

		/// <summary>
		/// Throws when the end is neither I nor J.
		/// </summary>
		protected override void SetData(DrGenericMember m, string[] rowDataStr)
		{
			string end = rowDataStr[2].ToUpper();
			if (end != "I" && end != "J")
				throw new Exception("Member end, I or J: " + rowDataStr[2]);
			MemberCan can = end == "I" ? m.CanI : m.CanJ;
			can.Tube.OutsideDiameter = Unit.ToDbLength(rowDataStr[3]);
			can.Tube.WallThickness = Unit.ToDbLength(rowDataStr[4]);
			can.Length = Unit.ToDbLength(rowDataStr[5]);
			if (rowDataStr.Length > 6)
				can.MatName = ObjectUtil.ToStringNoNullText(rowDataStr[6]);
		}
	}
}
