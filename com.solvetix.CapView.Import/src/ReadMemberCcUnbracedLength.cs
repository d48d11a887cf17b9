using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Member unbraced lengths for the code check: group, member, length about y and about z
	/// (0 for the member length).
	/// </summary>
	public class ReadMemberCcUnbracedLength : ReadMember, ICapImport
	{
		public const string INSTRUCTION = "GrpName  MemName  UnbracedLengthY  UnbracedLengthZ\r\n\r\nExamples:\r\nleg  1001  30.0  30.0";

		public ReadMemberCcUnbracedLength(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_MEMBER_CC_UNBRACED_LENGTH;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 4;
		}

		protected override void SetData(DrGenericMember m, string[] rowDataStr)
		{
			m.UnbracedLengthY = Unit.ToDbLength(rowDataStr[2]);
			m.UnbracedLengthZ = Unit.ToDbLength(rowDataStr[3]);
		}
	}
}
