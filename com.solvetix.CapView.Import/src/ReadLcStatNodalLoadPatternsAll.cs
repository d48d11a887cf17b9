using System;
using System.Collections.Generic;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// The scale factors of all nodal load patterns of STAT macros, in the columns the header line
	/// names (RptLcGroupStatNodalLoadPatternsAll).
	/// </summary>
	public class ReadLcStatNodalLoadPatternsAll : ReadLcStatBase, ICapImport
	{
		public const String INSTRUCTION = "//Load_Case_Name  STAT  0  NLP_Name1  NLP_Name2  NLP_Name3 ...\r\n" +
			"LcName  STAT  MacroSeq#  ScaleFactor1  ScaleFactor2  ScaleFactor3 ...\r\n\r\n" +
			"where the header line names the nodal load patterns of the columns; a pattern with a zero scale factor is not applied." +
			"\r\n\r\nExamples:\r\n//Load_Case_Name  STAT  0  LP1-  LP2-\r\nlc1.lcd  STAT  1  1.0  0.0";

		private List<string> HeaderNames;

		public ReadLcStatNodalLoadPatternsAll(String dataFileName) : base(dataFileName) {}

		public String GetInstruction()
		{
			return INSTRUCTION;
		}

		public String GetLabel()
		{
			return CapPropList.IEF_LC_NODAL_LOAD_SCALE_FACTORS_ALL;
		}

		public override bool Process(string text)
		{
			HeaderNames = GetHeaderNames(text);
			return base.Process(text);
		}

		protected override int SetFrom(String[] strs, MacroStatSegment s)
		{
			return UpdatePatternColumns(strs, HeaderNames, s.ndlFFcrcount, s.ndlFFcrStr, s.ndlFFcrCh, s.ndlFFcr);
		}
	}
}
