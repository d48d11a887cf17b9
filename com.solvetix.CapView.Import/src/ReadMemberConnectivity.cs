using System;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Member connectivity: group, member, element type (the group's element type plus 1, used
	/// for a new group), nodes I, J and K ("null" for none) and the rotation angle in degrees.
	/// </summary>
	public class ReadMemberConnectivity : ReadMember, ICapImport
	{
		public const string INSTRUCTION = "GrpName  MemName  Element_Type  Node_I  Node_J  Node_K  Rot_Angle(deg)\r\n\r\nExamples:\r\nleg  1001  3  101  201  null  0\r\nbr  1002  3  101  202  203  90";

		public ReadMemberConnectivity(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_MEMBER_CONNECTIVITY;
		}

		public override string GetUnitLabel()
		{
			return GetNoUnitLabel();
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 5;
		}

		protected override int GetElementType(string[] rowDataStr)
		{
			return int.Parse(rowDataStr[2]) - 1;
		}

		/// <summary>
		/// Throws when node I or J is not in the model or node K is not a valid one.
		/// </summary>
		protected override void SetData(DrGenericMember m, string[] rowDataStr)
		{
			m.NodeI = rowDataStr[3];
			m.NodeJ = rowDataStr[4];
			if (!DbScreen.Node.Contains(m.NodeI))
				throw new Exception("Structure Node I: " + m.NodeI);
			if (!DbScreen.Node.Contains(m.NodeJ))
				throw new Exception("Structure Node J: " + m.NodeJ);
			if (rowDataStr.Length > 5)
			{
				m.NodeK = ObjectUtil.ToStringNoNullText(rowDataStr[5]);
				if (m.NodeK != null && !DbScreen.Node.IsValidKNodeName(m.NodeK))
					throw new Exception("Structure Node K: " + m.NodeK);
			}
			if (rowDataStr.Length > 6)
				m.AngleInDegMSR = ObjectUtil.ToDouble(rowDataStr[6]);
		}
	}
}
