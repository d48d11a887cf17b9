using System;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// The common step and iteration parameters of STAT macros (RptLcGroupStatAnalysisCommon).
	/// </summary>
	public class ReadLcStaticAnalysisCommon : ReadLcStatBase, ICapImport
	{
		public const String INSTRUCTION = "LcName  STAT  MacroSeq#  Step_Type  Initial_Factor  Max_#_of_Steps  Max_#_of_Iterations  Step_Control  Iterations_For_Stiffness  " +
			"Iterations_For_State  Arc_Length  Tolerance  Termination_Code  Tol_Norm  #_OF_STEPS_To_SAVE  Factor_To_Save  Min_Step_Size  Restepping_termination_code" +
			"\r\n\r\nExamples:\r\nlc1.lcd  STAT  1  0  1.0  1000  5  1  1  6  0.0  0.1  0  0  0  1.0  0.01  0";

		public ReadLcStaticAnalysisCommon(String dataFileName) : base(dataFileName) {}

		public String GetInstruction()
		{
			return INSTRUCTION;
		}

		public String GetLabel()
		{
			return CapPropList.IEF_LC_STATIC_ANALYSIS_CONTROL_COMMON;
		}

		protected override int SetFrom(String[] strs, MacroStatSegment s)
		{
			if (strs.Length < 18) return 0;
			int result = 2, k = 3;
			UpdateFlag(ref s.ktys, strs[k++], ref result);
			UpdateDouble(ref s.stepi, strs[k++], ref result);
			UpdateInt(ref s.maxst, strs[k++], ref result);
			UpdateInt(ref s.maxit, strs[k++], ref result);
			UpdateInt(ref s.kufs, strs[k++], ref result);
			UpdateInt(ref s.kufi, strs[k++], ref result);
			UpdateInt(ref s.kufsd, strs[k++], ref result);
			UpdateDouble(ref s.arcl, strs[k++], ref result);
			UpdateDouble(ref s.tol, strs[k++], ref result);
			UpdateFlag(ref s.iquit, strs[k++], ref result);
			UpdateFlag(ref s.inrm, strs[k++], ref result);
			UpdateInt(ref s.kpsavn, strs[k++], ref result);
			UpdateDouble(ref s.paccf, strs[k++], ref result);
			UpdateDouble(ref s.stpmin, strs[k++], ref result);
			UpdateFlag(ref s.lquit, strs[k++], ref result);
			return result;
		}
	}
}
