/*
 * Imports an analysis mode for each load case: a line gives the load case name and a mode
 * identifier, and SetFrom writes the identifier into the load case's AnalysisMode character
 * through the inherited UpdateChar helper.
 */
using System;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;


namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// This class is to read the data for analysis mode.
	/// </summary>
	public class ReadLcAnalysisMode : ReadLcBase, ICapImport
	{
		public const String INSTRUCTION = "LcName  Analysis_Mode_ID  Description(Igroned for import)\r\n" +
			"where Analysis_Mode_ID = 0 for 'Generate Pushover Load Pattern'\r\n" +
			"                         1 for 'Fatigue Analysis'\r\n" +
			"                         2 for 'Response Spectrum Analysis'\r\n" +
			"                         3 for 'Other'" + "};" +
			"\r\nExamples:\r\nlc1 3";

		public ReadLcAnalysisMode(String dataFileName) : base(dataFileName) {}

		public String GetInstruction()
		{
			return INSTRUCTION;
		}
		public String GetLabel()
		{
			return CapPropList.IEF_LC_ANALYSIS_MODE;
		}

		/// <summary>
		/// Returns 0 for a line without a mode field; otherwise result starts at 2, the value the
		/// readers here keep when nothing changes, and UpdateChar receives it by reference and may
		/// alter it.
		/// </summary>
		protected override int SetFrom(String [] strs, DfEditMacro  em)
		{
			if(strs.Length < 2)  return 0;
			int result=2;
			UpdateChar(ref em.AnalysisMode, strs[1], ref result);
			return result;
		}

		/// <summary>
		/// Sets input file.
		/// </summary>
		/// <param name="dataFile">data file</param>
		void ICapImport.SetDataFile(String dataFile)
		{
			base.SetDataFile(dataFile);
		}

	}
}
