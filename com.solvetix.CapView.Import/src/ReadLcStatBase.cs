using System;
using System.Collections.Generic;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Base of the imports of STAT macro data, as the RptLcGroupStat* reports write them: each
	/// row is the load case, "STAT", the macro's sequence number (from 1) in the load case and
	/// the values, which go to the first segment of that STAT macro.
	/// </summary>
	public abstract class ReadLcStatBase : ReadLcBase
	{
		public ReadLcStatBase(string dataFileName) : base(dataFileName) { }

		/// <summary>
		/// 0 skips a row without values, -1 rejects one whose sequence number is not a STAT macro.
		/// </summary>
		protected override int SetFrom(string[] strs, DfEditMacro em)
		{
			if (strs.Length < 4) return 0;
			int seq = int.Parse(strs[2]);
			if (seq < 1 || seq > em.MacroList.Count || !(em.MacroList[seq - 1] is MacroStat)) return -1;
			return SetFrom(strs, (MacroStatSegment)((MacroStat)em.MacroList[seq - 1]).segments[0]);
		}

		/// <summary>
		/// A flag given as its code ("1") or, as the reports write it, as the character itself.
		/// </summary>
		protected static void UpdateFlag(ref char flag, string dataStr, ref int returnFlag)
		{
			if (dataStr.Length == 1 && !char.IsDigit(dataStr[0]))
				UpdateChar(ref flag, dataStr[0], ref returnFlag);
			else
				UpdateChar(ref flag, dataStr, ref returnFlag);
		}

		/// <summary>
		/// The non-blank values after the sequence number.
		/// </summary>
		private static List<string> GetValues(string[] strs)
		{
			List<string> values = new List<string>();
			for (int i = 3; i < strs.Length; i++)
				if (strs[i].Trim().Length > 0) values.Add(strs[i].Trim());
			return values;
		}

		/// <summary>
		/// Values in pairs of a load pattern name and its scale factor: the named patterns of the
		/// segment (names in patternNames, count of them) are switched on with their factors and
		/// the others off.
		/// </summary>
		protected int UpdatePatternPairs(string[] strs, int count, string[] patternNames, char[] checks, double[] patternFactors)
		{
			List<string> values = GetValues(strs), names = new List<string>(), factors = new List<string>();
			for (int i = 0; i + 1 < values.Count; i += 2)
			{
				names.Add(values[i]);
				factors.Add(values[i + 1]);
			}
			return UpdatePatterns(names, factors, count, patternNames, checks, patternFactors, true);
		}

		/// <summary>
		/// Values are the scale factors of the load patterns named in the header line: a zero
		/// factor switches its pattern off and keeps its factor, another switches it on.
		/// </summary>
		protected int UpdatePatternColumns(string[] strs, List<string> headerNames, int count, string[] patternNames, char[] checks, double[] patternFactors)
		{
			if (headerNames == null) return -1;
			return UpdatePatterns(headerNames, GetValues(strs), count, patternNames, checks, patternFactors, false);
		}

		/// <summary>
		/// The load pattern names of the header line the "All" reports write before their rows,
		/// "//Load_Case_Name  STAT  0  name1  name2 ...", or null when the text has none.
		/// </summary>
		protected static List<string> GetHeaderNames(string text)
		{
			foreach (string line in (text == null ? "" : text).Split('\n'))
			{
				if (!line.StartsWith("//Load_Case_Name")) continue;
				string[] strs = line.Split(new char[] { '\t', ' ', '\r' }, StringSplitOptions.RemoveEmptyEntries);
				return strs.Length > 3 ? GetValues(strs) : null;
			}
			return null;
		}

		/// <summary>
		/// Sets the scale factors of the named load patterns of a segment. With listedOnly the
		/// named patterns are switched on and the others off; otherwise a zero factor switches its
		/// pattern off and keeps its factor. -1 when a name is not a pattern of the segment, before
		/// anything is changed.
		/// </summary>
		private int UpdatePatterns(IList<string> names, IList<string> factors, int count, string[] patternNames,
			char[] checks, double[] patternFactors, bool listedOnly)
		{
			int[] index = new int[count];
			for (int j = 0; j < count; j++) index[j] = -1;
			for (int i = 0; i < names.Count && i < factors.Count; i++)
			{
				int j = count == 0 ? -1 : Array.IndexOf(patternNames, names[i], 0, count);
				if (j < 0) return -1;
				index[j] = i;
			}
			int result = (int)ReturnFlag.NO_UPDATE;
			for (int j = 0; j < count; j++)
			{
				if (index[j] < 0)
				{
					if (listedOnly) UpdateChar(ref checks[j], '\0', ref result);
					continue;
				}
				double factor = double.Parse(factors[index[j]]);
				UpdateChar(ref checks[j], listedOnly || factor != 0 ? '\u0001' : '\0', ref result);
				if (listedOnly || factor != 0) UpdateDouble(ref patternFactors[j], factor, ref result);
			}
			return result;
		}
	}
}
