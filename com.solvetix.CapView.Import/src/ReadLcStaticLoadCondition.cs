/*
 * Reads one row into the first segment of a STAT macro: the base class picks the macro by its
 * sequence number, and this class checks the row against the segment's nodal load and nodal
 * displacement pattern counts. It then sets the gravity, buoyancy, current and wind values,
 * followed by each pattern's check and factor.
 */
using System;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// The load condition of STAT macros (RptLcGroupStatLoadCondition): gravity, buoyancy, current
	/// and wind factors and flags, then the check and factor of each nodal load and nodal
	/// displacement pattern.
	/// </summary>
	public class ReadLcStaticLoadCondition : ReadLcStatBase, ICapImport
	{
		public const String INSTRUCTION = "LcName  STAT  MacroSeq#  Gravity  Weight  Buoyancy  BuoyancyCheck  Current  CurrentCheck  Wind  WindCheck  LFCount  DFCount  " +
			"LFCheck(0)  LF(0) ...  DFCheck(0)  DF(0) ...\r\n\r\nwhere LFCount and DFCount must be the numbers of nodal load and nodal displacement " +
			"patterns of the macro, each followed by its check (1 or 0) and scale factor in the order of the macro.\r\n" +
			"\r\nExamples:\r\nlc1.lcd  STAT  1  1.0  1  1.0  1  0.0  0  0.0  0  1  0  1  1.0";

		public ReadLcStaticLoadCondition(String dataFileName) : base(dataFileName) {}

		public String GetInstruction()
		{
			return INSTRUCTION;
		}

		public String GetLabel()
		{
			return CapPropList.IEF_LC_STATIC_LOAD_CONDITION;
		}

		/// <summary>
		/// -1 when the pattern counts are not those of the macro.
		/// </summary>
		protected override int SetFrom(String[] strs, MacroStatSegment s)
		{
			// Rows shorter than the two count columns are skipped, not rejected.
			if (strs.Length < 13) return 0;
			int lf = int.Parse(strs[11]), df = int.Parse(strs[12]);
			// With the counts matching, the row needs 13 + 2 × (lf + df) columns. For the example
			// row, lf = 1 and df = 0, so it needs 15 columns, and it has 15.
			if (lf != s.ndlFFcrcount || df != s.ndlDFcrcount || strs.Length < 13 + 2 * (lf + df)) return -1;
			int result = 2, k = 3;
			UpdateDouble(ref s.facsw, strs[k++], ref result);
			UpdateFlag(ref s.weight, strs[k++], ref result);
			UpdateDouble(ref s.facby, strs[k++], ref result);
			UpdateFlag(ref s.buoyancy, strs[k++], ref result);
			UpdateDouble(ref s.facic, strs[k++], ref result);
			UpdateFlag(ref s.statCurrent, strs[k++], ref result);
			UpdateDouble(ref s.WindSF, strs[k++], ref result);
			// The wind flag is stored as an integer rather than as a flag character.
			UpdateInt(ref s.IsWindApplied, strs[k++], ref result);
			// Skips the two count columns 11 and 12, so the pattern pairs start at column 13, each
			// a check followed by a factor.
			k = 13;
			for (int j = 0; j < lf; j++)
			{
				UpdateFlag(ref s.ndlFFcrCh[j], strs[k++], ref result);
				UpdateDouble(ref s.ndlFFcr[j], strs[k++], ref result);
			}
			for (int j = 0; j < df; j++)
			{
				UpdateFlag(ref s.ndlDFcrCh[j], strs[k++], ref result);
				UpdateDouble(ref s.ndlDFcr[j], strs[k++], ref result);
			}
			return result;
		}
	}
}
