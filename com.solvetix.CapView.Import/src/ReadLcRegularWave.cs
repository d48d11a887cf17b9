using System;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Regular waves of load cases as RptLcGroupRegularWave writes them. A height, period or
	/// direction that differs from the one the load case uses becomes its local value.
	/// </summary>
	public class ReadLcRegularWave : ReadLcBase, ICapImport
	{
		public const String INSTRUCTION = "LcName  WaveType  WaveHeight  WavePeriod(sec)  WaveDirection(deg)\r\n\r\n" +
			"where WaveType is 0 for a regular wave." +
			"\r\n\r\nExamples:\r\nlc1.lcd  0  30.0  12.0  45.0";

		public ReadLcRegularWave(String dataFileName) : base(dataFileName) {}

		public String GetInstruction()
		{
			return INSTRUCTION;
		}

		public String GetLabel()
		{
			return CapPropList.IEF_LC_REGULAR_WAVE;
		}

		/// <summary>
		/// Height, period and direction apply to a regular wave (type 0) only.
		/// </summary>
		protected override int SetFrom(String[] strs, DfEditMacro em)
		{
			if (strs.Length < 2) return 0;
			int result = 2;
			UpdateInt(ref em.WaveSelection, strs[1], ref result);
			if (strs.Length < 5 || em.WaveSelection != 0) return result;
			double height = Unit.ToDbLength(strs[2]), period = double.Parse(strs[3]), angle = double.Parse(strs[4]);
			if (!ObjectUtil.EqualUnderDisplay(height, em.GetRegularWaveHeight()))
			{
				UpdateChar(ref em.WaveHeightFlag, '\u0001', ref result);
				UpdateDouble(ref em.WaveHeight, height, ref result);
			}
			if (!ObjectUtil.EqualUnderDisplay(period, em.GetRegularWavePeriod()))
			{
				UpdateChar(ref em.WavePeriodFlag, '\u0001', ref result);
				UpdateDouble(ref em.WavePeriod, period, ref result);
			}
			if (!ObjectUtil.EqualUnderDisplay(angle, em.GetRegularWaveAngleInDeg()))
			{
				UpdateChar(ref em.WaveDirFlag, '\u0001', ref result);
				UpdateInt(ref em.WaveDirType, 1, ref result);
				UpdateDouble(ref em.WaveAngleInDeg, angle, ref result);
			}
			return result;
		}
	}
}
