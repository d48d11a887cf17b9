/*
 * Records a joint result for one node and chord pair, which the constructor fixes and the comments
 * mark as the sorting key. Set overwrites every other field except LoadCase without comparing
 * against IrMax. Two array forms give report rows with or without the load case.
 */
namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// Summary description for MaxIrJoint.
	/// </summary>
	public class MaxIrJoint
	{
		//Sorting Key
		public string NodeName;
		public string ChordName;
		//Sorting Key

		public string BraceName;
		public string LoadCase;
		public int LoadStep;
		/// <summary>
		/// Defaults below zero, so a fresh record sits under any zero or positive ratio.
		/// </summary>
		public double IrMax = -0.01;
		public string CaseName;
		public string EquationType;

		public MaxIrJoint(string nodeName, string chordName)
		{
			NodeName = nodeName;
			ChordName = chordName;
		}
		public void Set(int loadStep, double irMax, string braceName, string caseName,
			string equationType)
		{
			// LoadCase is not changed here; only ToArrayWithLoadCase reads it.
			IrMax = irMax;
			CaseName = caseName;
			EquationType = equationType;
			BraceName = braceName;
			LoadStep = loadStep;
		}
		public string[] ToArray()
		{
			return new string[]{NodeName, ChordName,
			                       IrMax.ToString(), 
			                       LoadStep.ToString(),
			                       BraceName, 
			                       CaseName, EquationType};
		}
		public string[] ToArrayWithLoadCase()
		{
			// Returns eight columns: the seven of ToArray with LoadCase inserted before the load
			// step.
			return new string[]{NodeName, ChordName,
			                       IrMax.ToString(), 
								   LoadCase, 
			                       LoadStep.ToString(),
			                       BraceName, 
			                       CaseName, EquationType};
		}
	}
}
