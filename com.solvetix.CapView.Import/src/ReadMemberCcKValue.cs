using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Member effective length factors: group, member, whether they are local, Ky and Kz.
	/// </summary>
	public class ReadMemberCcKValue : ReadMember, ICapImport
	{
		public const string INSTRUCTION = "GrpName  MemName  IsLocal  Ky  Kz\r\n\r\nExamples:\r\nleg  1001  Yes  1.0  1.0";

		public ReadMemberCcKValue(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_MEMBER_CC_K;
		}

		public override string GetUnitLabel()
		{
			return GetNoUnitLabel();
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 5;
		}

		protected override void SetData(DrGenericMember m, string[] rowDataStr)
		{
			m.IsLocalK = ObjectUtil.ToBool(rowDataStr[2]);
			m.KY = ObjectUtil.ToDouble(rowDataStr[3]);
			m.KZ = ObjectUtil.ToDouble(rowDataStr[4]);
		}
	}
}
