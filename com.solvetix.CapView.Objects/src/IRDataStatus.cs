/*
 * Remembers the last set of interaction-ratio plot settings (group flag, load case, display group,
 * worst-ratio flag and load step) so a caller can tell whether a new request differs. SetDefault
 * restores the initial values, with -1 as the load step.
 */
namespace com.solvetix.CapView.Objects
{
	using System;
	using com.solvetix.Objects;

	/// <summary>
	///  IR = Interaction Ratio: A status table of model where all the 
	/// IR data are plotted.
	/// </summary>
	public class IRDataStatus
	{
		public bool IsGroup = false;
		public string LoadCaseName = "";
		public string DisplayGroup = "";
		public bool PlotWorstIR = false;
		public int    CurrentLoadStep = -1;

		public void SetDefault () 
		{
			IsGroup = false;
			LoadCaseName = "";
			DisplayGroup = "";
			PlotWorstIR = false;
			CurrentLoadStep = -1; 
		}
		/// <summary>
		/// Returns true and changes nothing when all five inputs match the stored ones; otherwise
		/// it stores them through Set and returns false, so a second identical call returns true.
		/// </summary>
		public bool CheckIfTheSameAndSave(bool isGroup, String loadCaseName,
			String displayGroup, bool plotWorstIR, int currentLoadStep)			
		{
			if (IsGroup == isGroup
				&& ObjectUtil.Equal(LoadCaseName, loadCaseName)
				&& ObjectUtil.Equal(DisplayGroup, displayGroup)
				&& PlotWorstIR == plotWorstIR
				&& CurrentLoadStep == currentLoadStep)
			{
				return true;
			}
			else 
			{
				Set(isGroup, loadCaseName, displayGroup, plotWorstIR, currentLoadStep);
				return false; 
			}
		}

		public void Set (bool isGroup, String loadCaseName,
			String displayGroup, bool plotWorstIR, int currentLoadStep) 
		{
			IsGroup = isGroup;
			LoadCaseName = loadCaseName;
			DisplayGroup = displayGroup;
			PlotWorstIR = plotWorstIR;
			CurrentLoadStep = currentLoadStep;
		}
	}
}
