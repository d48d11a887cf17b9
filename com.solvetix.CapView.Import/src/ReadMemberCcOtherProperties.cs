using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Member code check properties not imported elsewhere: group, member and ring spacing.
	/// </summary>
	public class ReadMemberCcOtherProperties : ReadMember, ICapImport
	{
		public const string INSTRUCTION = "GrpName  MemName  Ring_Spacing\r\n\r\nExamples:\r\nleg  1001  10.0";

		public ReadMemberCcOtherProperties(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_MEMBER_CC_OTHER_PROPERTIES;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 3;
		}

		protected override void SetData(DrGenericMember m, string[] rowDataStr)
		{
			m.RingSpacing = Unit.ToDbLength(rowDataStr[2]);
		}
	}
}
