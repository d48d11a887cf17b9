using System;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// The nodal load patterns applied by STAT macros with their scale factors
	/// (RptLcGroupStatNodalLoadPatterns).
	/// </summary>
	public class ReadLcStatNodalLoadPatterns : ReadLcStatBase, ICapImport
	{
		public const String INSTRUCTION = "LcName  STAT  MacroSeq#  NLP_Name1  NLP_ScaleFactor1  NLP_Name2  NLP_ScaleFactor2 ...\r\n\r\n" +
			"where the nodal load patterns listed are applied with their scale factors and the other patterns of the macro are not applied." +
			"\r\n\r\nExamples:\r\nlc1.lcd  STAT  1  LP1-  1.0  LP2-  0.5";

		public ReadLcStatNodalLoadPatterns(String dataFileName) : base(dataFileName) {}

		public String GetInstruction()
		{
			return INSTRUCTION;
		}

		public String GetLabel()
		{
			return CapPropList.IEF_LC_NODAL_LOAD_SCALE_FACTORS_ACTIVE;
		}

		protected override int SetFrom(String[] strs, MacroStatSegment s)
		{
			return UpdatePatternPairs(strs, s.ndlFFcrcount, s.ndlFFcrStr, s.ndlFFcrCh, s.ndlFFcr);
		}
	}
}
