using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Joint code check effective lengths of the cans, as RptMembersCcCanLc writes them: group,
	/// member, the end's node and Lc.
	/// </summary>
	public class ReadMemberCcCanLc : ReadMember, ICapImport
	{
		public const string INSTRUCTION = "GrpName  MemName  NodeName  Lc\r\n\r\n"
			+ "Where NodeName is the node at the member end (I or J) of the can.\r\n\r\nExamples:\r\nleg  1001  101  12.0";

		public ReadMemberCcCanLc(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_JOINT_CC_Lc;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 4;
		}

		protected override void SetData(DrGenericMember m, string[] rowDataStr)
		{
			ReadMemberCcGapSizes.GetCanAt(m, rowDataStr[2]).LcETL = Unit.ToDbLength(rowDataStr[3]);
		}
	}
}
