/*
 * Provides the instruction text and label for importing dynamic output control data, with every
 * parsing step left to the inherited ReadLcBase code.
 */
using System;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;


namespace com.solvetix.CapView.Import
{
	public class ReadLcDyn2OutputControl : ReadLcBase, ICapImport
	{
		public const String INSTRUCTION = "LcName  MacroType  MacroSequence  4NodalDispl  5Element  6Envelope  7Postprocessing  8WaveLoad  9Fatigue 10EnvelopeInitization" +
			"\r\n\r\nExamples:\r\nlc1 ....";

		public ReadLcDyn2OutputControl(String dataFileName) : base(dataFileName) {}

		public String GetInstruction()
		{
			return INSTRUCTION;
		}

		public String GetLabel()
		{
			return CapPropList.IEF_LC_DYN2_OUTPUT_CONTROL;
		}

		void ICapImport.SetDataFile(String dataFile)
		{
			base.SetDataFile(dataFile);
		}

	}
}
