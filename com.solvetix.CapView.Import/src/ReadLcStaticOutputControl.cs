using System;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// The output control of STAT macros (RptLcGroupStaticOutputControl).
	/// </summary>
	public class ReadLcStaticOutputControl : ReadLcStatBase, ICapImport
	{
		public const String INSTRUCTION = "LcName  STAT  MacroSeq#  PrintResult  SaveToRestart  SaveToPostprocessor  SaveLinearBeam  SaveInterval  ResultFactor" +
			"\r\n\r\nExamples:\r\nlc1.lcd  STAT  1  0  0  1  1  1  1";

		public ReadLcStaticOutputControl(String dataFileName) : base(dataFileName) {}

		public String GetInstruction()
		{
			return INSTRUCTION;
		}

		public String GetLabel()
		{
			return CapPropList.IEF_LC_STATIC_OUTPUT_CONTROL;
		}

		protected override int SetFrom(String[] strs, MacroStatSegment s)
		{
			if (strs.Length < 9) return 0;
			int result = 2, k = 3;
			UpdateFlag(ref s.kprin, strs[k++], ref result);
			UpdateFlag(ref s.ksave, strs[k++], ref result);
			UpdateFlag(ref s.kpsav, strs[k++], ref result);
			UpdateFlag(ref s.kesave, strs[k++], ref result);
			UpdateInt(ref s.kpsavn, strs[k++], ref result);
			UpdateDouble(ref s.paccf, strs[k++], ref result);
			return result;
		}
	}
}
