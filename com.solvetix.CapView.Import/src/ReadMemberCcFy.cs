using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Member code check yield stresses: group, member, whether the value is local (else the
	/// project's member yield stress applies) and the yield stress.
	/// </summary>
	public class ReadMemberCcFy : ReadMember, ICapImport
	{
		public const string INSTRUCTION = "GrpName  MemName  IsLocal  Fy\r\n\r\nExamples:\r\nleg  1001  Yes  50.0";

		public ReadMemberCcFy(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_MEMBER_CC_Fy;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 4;
		}

		protected override void SetData(DrGenericMember m, string[] rowDataStr)
		{
			m.IsLocalYieldStress = ObjectUtil.ToBool(rowDataStr[2]);
			m.YieldStress = Unit.ToDbStress(rowDataStr[3]);
		}
	}
}
