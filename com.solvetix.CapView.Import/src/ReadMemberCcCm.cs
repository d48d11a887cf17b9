using System;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Member Cm types: group, member, whether they are local, Cm about y and about z, each a
	/// type A to D or a value, which is kept as its negative (type E).
	/// </summary>
	public class ReadMemberCcCm : ReadMember, ICapImport
	{
		public const string INSTRUCTION = "GrpName  MemName  IsLocal  CmY  CmZ\r\n\r\nWhere Cm is A, B, C, D or a value.\r\n\r\nExamples:\r\nleg  1001  Yes  A  0.85";

		public ReadMemberCcCm(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_MEMBER_CC_CM;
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
			m.IsLocalCm = ObjectUtil.ToBool(rowDataStr[2]);
			m.CmYTypeValue = ToCmTypeValue(rowDataStr[3]);
			m.CmZTypeValue = ToCmTypeValue(rowDataStr[4]);
		}

		/// <summary>
		/// A to D give 0 to 3; a value v gives -|v|.
		/// </summary>
		private static double ToCmTypeValue(string cm)
		{
			int index = "ABCD".IndexOf(cm.ToUpper());
			if (cm.Length == 1 && index >= 0)
				return index;
			return -Math.Abs(ObjectUtil.ToDouble(cm));
		}
	}
}
