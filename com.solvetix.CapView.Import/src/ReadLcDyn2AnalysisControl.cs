/*
 * Load case import for dynamic analysis control rows that adds only the instruction text and
 * label. It keeps ReadLcBase's SetFrom, which changes nothing and reports DATA_UPDATED, so each
 * accepted row is offered for update and rewritten as read.
 */
using System;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;


namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Summary description for ReadLcDyn2AnalysisControl.
	/// </summary>
	public class ReadLcDyn2AnalysisControl : ReadLcBase,  ICapImport
	{
		public ReadLcDyn2AnalysisControl(string dataFileName): base(dataFileName) {}
	
		public const String INSTRUCTION = "LcName" + 
										"  Macro_Type" +
										"  Sequence#" +
										"  Time_Step_Size" +
										"  No_of_Steps" +
										"  Mass_Damping" +
										"  Alpha" +
										"  Beta" +
										"\r\n\r\n" + 
										"Examples:\r\n" +
										"lc1 ....";
		#region ICapImport Members

		public String GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_LC_DYN2_ANALYSIS_CONTROL;
		}

		#endregion
	}
}
