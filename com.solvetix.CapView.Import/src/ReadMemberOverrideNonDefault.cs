using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Member property overrides (AISC code check): the member's full name, then pairs of an
	/// identifier (An2Ag, Ae2Ag, Fu2Fy, LbOverL, Cb or LvOverL) and its value; values not given
	/// keep theirs. The member must exist; a changed record is stored after confirmation.
	/// </summary>
	public class ReadMemberOverrideNonDefault : Read, ICapImport
	{
		public const string INSTRUCTION = "MemberName  Identifier1  Value1  Identifier2  Value2 ...\r\n\r\n"
			+ "Where the identifier can be any of the following:\r\n\r\nAn2Ag - use 1.0 for the default value.\r\nAe2Ag - use 0.75 for the default value.\r\n"
			+ "Fu2Fy - use 1.4 for the default value.\r\nLbOverL - use 1.0 for the default value.\r\nCb - use 0.0 for the default value.\r\nLvOverL - use 0.0 for the default value.\r\n\r\n"
			+ "Examples:\r\nbr-1002  An2Ag  0.85  LbOverL  0.5";

		public ReadMemberOverrideNonDefault(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_MEMBER_OVERRIDE_NONDEFAULT;
		}

		public override string GetUnitLabel()
		{
			return GetNoUnitLabel();
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 3;
		}

		protected override bool Import(string[] rowDataStr)
		{
			string name = rowDataStr[0];
			if (!DbScreen.GenericMember.Contains(name))
			{
				status.NextMessage("Skip the data of undefined member " + name + ": " + CurrentLine);
				return false;
			}
			xGenericMemberCC stored = DbScreen.DxMemberCC.GetxGenericMemberCC(name);
			xGenericMemberCC changed = new xGenericMemberCC(stored);
			for (int i = 1; i + 1 < rowDataStr.Length; i += 2)
				SetData(changed, rowDataStr[i], ObjectUtil.ToDouble(rowDataStr[i + 1]));
			if (changed.EqualUnderDisplay(stored))
			{
				ConfirmSkipUnchanged("the overrides of Member", name);
				return false;
			}
			if (!Confirm(ref updateAll, "Do you want to update Member '" + name + "' for its override properties?\r\nTo exit the import, click the 'Cancel' button."))
				return false;
			if (DbScreen.DxMemberCC.List.Contains(name))
				stored.SetBasic(changed);
			else
				DbScreen.DxMemberCC.List.Add(name, changed);
			return true;
		}

		/// <summary>
		/// Identifiers are matched as written; an unknown one is skipped with its value.
		/// </summary>
		private static void SetData(xGenericMemberCC m, string identifier, double value)
		{
			if (identifier == "An2Ag") m.SetAn2Ag(value);
			else if (identifier == "Ae2Ag") m.SetAe2Ag(value);
			else if (identifier == "Fu2Fy") m.SetFu2Fy(value);
			else if (identifier == "LbOverL") m.SetLbOverL(value);
			else if (identifier == "Cb") m.SetCbF1d1(value);
			else if (identifier == "LvOverL") m.SetLvOverL(value);
		}
	}
}
