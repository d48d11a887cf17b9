/*
 * Provides the instruction text and label for importing dynamic load condition data; it overrides
 * no parsing method, so lines are handled entirely by the inherited ReadLcBase code.
 */
using System;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;


namespace com.solvetix.CapView.Import
{
	public class ReadLcDyn2LoadCondition : ReadLcBase, ICapImport
	{
		public const String INSTRUCTION = "LcName  MacroType  MacroSequence  TimeStepSize  No_of_Steps  MassDamping  Alpha  Beta" +
			"\r\n\r\nExamples:\r\nlc1 ....";

		public ReadLcDyn2LoadCondition(String dataFileName) : base(dataFileName) {}

		public String GetInstruction()
		{
			return INSTRUCTION;
		}

		public String GetLabel()
		{
			return CapPropList.IEF_LC_DYN2_LOAD_CONDITION;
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
