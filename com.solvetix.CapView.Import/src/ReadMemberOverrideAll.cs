using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Member property overrides with every value given, as RptMemberOverrideAll writes them: the
	/// member's full name, An2Ag, Ae2Ag, Fu2Fy, LbOverL, Cb and LvOverL.
	/// </summary>
	public class ReadMemberOverrideAll : ReadMemberOverrideNonDefault, ICapImport
	{
		public new const string INSTRUCTION = "MemberName  An2Ag  Ae2Ag  Fu2Fy  LbOverL  Cb  LvOverL\r\n\r\n"
			+ "Where the default values are 1.0 for An2Ag, 0.75 for Ae2Ag, 1.4 for Fu2Fy, 1.0 for LbOverL, 0.0 for Cb and 0.0 for LvOverL.\r\n\r\n"
			+ "Examples:\r\nbr-1002  0.85  0.75  1.4  0.5  0.0  0.0";

		private static readonly string[] Identifiers = { "An2Ag", "Ae2Ag", "Fu2Fy", "LbOverL", "Cb", "LvOverL" };

		public ReadMemberOverrideAll(string dataFileName) : base(dataFileName)
		{
		}

		public new string GetInstruction()
		{
			return INSTRUCTION;
		}

		public new string GetLabel()
		{
			return CapPropList.IEF_MEMBER_OVERRIDE_ALL;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 7;
		}

		/// <summary>
		/// Imported as the row of identifier and value pairs of ReadMemberOverrideNonDefault.
		/// </summary>
		protected override bool Import(string[] rowDataStr)
		{
			string[] pairs = new string[1 + 2 * Identifiers.Length];
			pairs[0] = rowDataStr[0];
			for (int i = 0; i < Identifiers.Length; i++)
			{
				pairs[1 + 2 * i] = Identifiers[i];
				pairs[2 + 2 * i] = rowDataStr[i + 1];
			}
			return base.Import(pairs);
		}
	}
}
