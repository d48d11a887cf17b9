using System;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Wave control of load cases as RptLcGroupWaveControl writes it. A ramp time, kinematic
	/// scale factor or type that differs from the one the load case uses becomes its local value.
	/// </summary>
	public class ReadLcWaveControl : ReadLcBase, ICapImport
	{
		public const String INSTRUCTION = "LcName  StormSurge  Ramp(sec)  WK_Scale_Factor  WK_Computation  VariableAddedMass  DragForceVelocity  CutoffDiameter\r\n\r\n" +
			"where WK_Computation, VariableAddedMass and DragForceVelocity are 1 (yes) or 0 (no)." +
			"\r\n\r\nExamples:\r\nlc1.lcd  0.0  10.0  1.0  1  1  1  0.0";

		public ReadLcWaveControl(String dataFileName) : base(dataFileName) {}

		public String GetInstruction()
		{
			return INSTRUCTION;
		}

		public String GetLabel()
		{
			return CapPropList.IEF_LC_WAVE_CONTROL;
		}

		protected override int SetFrom(String[] strs, DfEditMacro em)
		{
			if (strs.Length < 8) return 0;
			int result = 2;
			UpdateDouble(ref em.StormSurge, Unit.ToDbLength(strs[1]), ref result);
			UpdateLocal(ref em.RampTimeLocal, ref em.RampTime, em.GetRampTime(), strs[2], ref result);
			UpdateLocal(ref em.WaveKSFFlag, ref em.WaveKSF, em.GetWaveKSF(), strs[3], ref result);
			UpdateLocal(ref em.WaveKiDeformedLocal, ref em.WaveKiDeformed, em.GetWaveKiDeformedType(), strs[4], ref result);
			UpdateLocal(ref em.VariableAddedMassLocal, ref em.VariableAddedMass, em.GetVariableAddedMassType(), strs[5], ref result);
			UpdateLocal(ref em.DragForceRelVelocityLocal, ref em.DragForceRelVelocity, em.GetDragForceRelVelocityType(), strs[6], ref result);
			UpdateDouble(ref em.CutoffDiamRelVel, strs[7], ref result);
			return result;
		}

		/// <summary>
		/// Sets the local value and its flag when the value differs from the one in use.
		/// </summary>
		private void UpdateLocal(ref char local, ref double value, double inUse, String dataStr, ref int result)
		{
			double d = double.Parse(dataStr);
			if (ObjectUtil.EqualUnderDisplay(d, inUse)) return;
			UpdateChar(ref local, '\u0001', ref result);
			UpdateDouble(ref value, d, ref result);
		}

		private void UpdateLocal(ref char local, ref int value, int inUse, String dataStr, ref int result)
		{
			int i = int.Parse(dataStr);
			if (i == inUse) return;
			UpdateChar(ref local, '\u0001', ref result);
			UpdateInt(ref value, i, ref result);
		}
	}
}
