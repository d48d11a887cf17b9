using com.solvetix.UtilG;

namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// CodeCheck.jnt.mc: per load step and brace, the joint minimum capacity and the brace axial
	/// force, read back by FileJointMinimumCapacitySummary.
	/// </summary>
	public class FileJointMinimumCapacityHistory : WriteToTextFile
	{
		public const string HistoryFileName = "CodeCheck.jnt.mc";

		public FileJointMinimumCapacityHistory(string path) : base(path, HistoryFileName)
		{
		}

		public void WriteHeader()
		{
			WriteLine("//Joint Minimum Capacity History (allowable stress increase factor 1.0)");
			WriteLine("//Load_Step Jnt_Node_Name Chord_Name Brace_Name MinJntCapacity Brace_Axial_Force");
		}

		public void Write(int ls, string nodeName, string chordName, string braceName, double capacity, double braceAxialForce)
		{
			WriteLine(ls + " " + nodeName + " " + chordName + " " + braceName + " " + capacity + " " + braceAxialForce);
		}
	}
}
