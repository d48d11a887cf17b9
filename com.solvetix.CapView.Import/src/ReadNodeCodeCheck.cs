using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Node code check properties: name, code check (-1 no, 0 default, 1 yes), chord member
	/// ("null" for none), ring stiffened (Yes or No), joint classification and fatigue check.
	/// </summary>
	public class ReadNodeCodeCheck : ReadNode, ICapImport
	{
		public const string INSTRUCTION = "NodeName  IsCodeCheck  ChordName  IsRingStiffened  JointClassification  IsFatigueCheck\r\n\r\nExamples:\r\n111  1  leg-1001  No  0  1\r\n209  -1  null  No  0  0";

		public ReadNodeCodeCheck(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_NODE_CODE_CHECK;
		}

		public override string GetUnitLabel()
		{
			return GetNoUnitLabel();
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 6;
		}

		protected override void SetData(DrNode n, string[] rowDataStr)
		{
			n.IsCodeCheck = int.Parse(rowDataStr[1]);
			n.ChordName = ObjectUtil.ToStringNoNullText(rowDataStr[2]);
			n.IsRingStiffened = ObjectUtil.ToBool(rowDataStr[3]);
			n.JointClassificationType = int.Parse(rowDataStr[4]);
			n.IsFatigueCheck = int.Parse(rowDataStr[5]);
		}
	}
}
