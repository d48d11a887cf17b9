using System;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// The nodal displacement patterns applied by STAT macros with their scale factors
	/// (RptLcGroupStatNodalDisplacement).
	/// </summary>
	public class ReadLcStatNodalDisplacement : ReadLcStatBase, ICapImport
	{
		public const String INSTRUCTION = "LcName  STAT  MacroSeq#  NDP_Name1  NDP_ScaleFactor1  NDP_Name2  NDP_ScaleFactor2 ...\r\n\r\n" +
			"where the nodal displacement patterns listed are applied with their scale factors and the other patterns of the macro are not applied." +
			"\r\n\r\nExamples:\r\nlc1.lcd  STAT  1  ND1-  1.0";

		public ReadLcStatNodalDisplacement(String dataFileName) : base(dataFileName) {}

		public String GetInstruction()
		{
			return INSTRUCTION;
		}

		public String GetLabel()
		{
			return CapPropList.IEF_LC_NODAL_DISP_SCALE_FACTORS_ACTIVE;
		}

		protected override int SetFrom(String[] strs, MacroStatSegment s)
		{
			return UpdatePatternPairs(strs, s.ndlDFcrcount, s.ndlDFcrStr, s.ndlDFcrCh, s.ndlDFcr);
		}
	}
}
