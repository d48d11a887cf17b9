using System;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Gap sizes between the braces at a member end, as RptMembersCcGapSizes writes them: group,
	/// member, the end's node and the gaps to the second and the third brace.
	/// </summary>
	public class ReadMemberCcGapSizes : ReadMember, ICapImport
	{
		public const string INSTRUCTION = "GrpName  MemName  NodeName  GapTo2ndBrace  GapTo3rdBrace\r\n\r\n"
			+ "Where NodeName is the node at the member end (I or J) the gaps apply to.\r\n\r\nExamples:\r\nleg  1001  101  0.25  0.0";

		public ReadMemberCcGapSizes(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_MEMBER_CC_GAP_SIZES;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 5;
		}

		protected override void SetData(DrGenericMember m, string[] rowDataStr)
		{
			MemberCan can = GetCanAt(m, rowDataStr[2]);
			can.GapTo2ndBrace = Unit.ToDbLength(rowDataStr[3]);
			can.GapTo3rdBrace = Unit.ToDbLength(rowDataStr[4]);
		}

		/// <summary>
		/// The can at the member end of the node; throws when the node ends neither end.
		/// </summary>
		public static MemberCan GetCanAt(DrGenericMember m, string nodeName)
		{
			if (nodeName.Equals(m.NodeI))
				return m.CanI;
			if (nodeName.Equals(m.NodeJ))
				return m.CanJ;
			throw new Exception("Node " + nodeName + " is not an end of member " + m.Name + ".");
		}
	}
}
