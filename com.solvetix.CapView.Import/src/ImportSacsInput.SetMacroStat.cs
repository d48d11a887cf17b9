using System.Collections;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Import
{
	public partial class ImportSacsInput : ImportTextInput
	{
		/// <summary>
		/// Sets the static macros of load combination loadCombination from its (load condition,
		/// factor) pairs, each scaled by factor. A pair naming another combination is expanded
		/// with the product of the factors. Returns the load case's macro holding the wave and
		/// current of the conditions.
		/// </summary>
		private DfEditMacro SetMacroStat(DfMacroStat macroStatDead, DfMacroStat macroStat, string loadCombination,
			ArrayList loadCaseList, double factor, Hashtable loadCondition)
		{
			DfEditMacro result = new DfEditMacro();
			if (loadCaseList == null)
				return result;
			foreach (StringDoublePair pair in loadCaseList)
			{
				double f = factor * pair.Val;
				DfEditMacro em;
				if (!pair.Name.Equals(loadCombination) && loadCondition.ContainsKey(pair.Name))
					em = SetMacroStat(macroStatDead, macroStat, pair.Name, (ArrayList)loadCondition[pair.Name], f, loadCondition);
				else
					em = SetLoadCase(macroStatDead, macroStat, pair.Name, f);
				if (em != null)
					MergeWaveCurrent(result, em);
			}
			return result;
		}
	}
}
