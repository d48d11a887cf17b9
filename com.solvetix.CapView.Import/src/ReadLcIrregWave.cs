/*
 * Imports irregular wave settings for load cases: after the load case name, up to three fields set
 * the wave selection, scale factor and irregular wave name, each through an inherited Update
 * helper.
 */
using System;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	public class ReadLcIrregWave : ReadLcBase, ICapImport
	{
		public const String INSTRUCTION = "LcName  Type(1)   Scale_Factor  Record_Name \r\n\r\nExamples:\r\nlc1 ....";

		public ReadLcIrregWave(String dataFileName) : base(dataFileName) {}

		public String GetInstruction()
		{
			return INSTRUCTION;
		}

		public String GetLabel()
		{
			return CapPropList.IEF_LC_IRREGULAR_WAVE;
		}

		protected override int SetFrom(String [] strs, DfEditMacro  em)
		{
			// Fields are applied left to right and reading stops at the first missing one, so 'lc1
			// 1 0.5' updates the selection and scale factor but keeps the stored wave name; a line
			// with only a name returns 0.
			if(strs.Length < 2)  return 0;
			int result=2;
			UpdateInt(ref em.WaveSelection, strs[1], ref result);
			if(strs.Length < 3)  return result;
			UpdateDouble(ref em.IrregWaveScaleFactor, strs[2], ref result);
			if(strs.Length < 4)  return result;
			UpdateString(ref em.IrregularWaveName, strs[3], ref result);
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
