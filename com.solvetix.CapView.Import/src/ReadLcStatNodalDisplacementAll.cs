using System;
using System.Collections.Generic;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// The scale factors of all nodal displacement patterns of STAT macros, in the columns the
	/// header line names (RptLcGroupStatNodalDisplacementAll).
	/// </summary>
	public class ReadLcStatNodalDisplacementAll : ReadLcStatBase, ICapImport
	{
		public const String INSTRUCTION = "//Load_Case_Name  STAT  0  NDP_Name1  NDP_Name2 ...\r\n" +
			"LcName  STAT  MacroSeq#  ScaleFactor1  ScaleFactor2 ...\r\n\r\n" +
			"where the header line names the nodal displacement patterns of the columns; a pattern with a zero scale factor is not applied." +
			"\r\n\r\nExamples:\r\n//Load_Case_Name  STAT  0  ND1-  ND2-\r\nlc1.lcd  STAT  1  1.0  0.0";

		private List<string> HeaderNames;

		public ReadLcStatNodalDisplacementAll(String dataFileName) : base(dataFileName) {}

		public String GetInstruction()
		{
			return INSTRUCTION;
		}

		public String GetLabel()
		{
			return CapPropList.IEF_LC_NODAL_DISP_SCALE_FACTORS_ALL;
		}

		public override bool Process(string text)
		{
			HeaderNames = GetHeaderNames(text);
			return base.Process(text);
		}

		protected override int SetFrom(String[] strs, MacroStatSegment s)
		{
			return UpdatePatternColumns(strs, HeaderNames, s.ndlDFcrcount, s.ndlDFcrStr, s.ndlDFcrCh, s.ndlDFcr);
		}
	}
}
