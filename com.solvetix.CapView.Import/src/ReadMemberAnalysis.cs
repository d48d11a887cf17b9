using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Member analysis parameters: group, member, geometric stiffness code, buoyancy code, print
	/// results code and inner pipe diameter.
	/// </summary>
	public class ReadMemberAnalysis : ReadMember, ICapImport
	{
		public const string INSTRUCTION = "GrpName  MemName  Geometric_Stiffness  Buoyance_Code  Print_Results  Inner_Pipe_Diam\r\n\r\nExamples:\r\nleg  1001  0  4  1  0.0";

		public ReadMemberAnalysis(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_MEMBER_ANALYSIS;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 5;
		}

		protected override void SetData(DrGenericMember m, string[] rowDataStr)
		{
			m.GeomStiffness = int.Parse(rowDataStr[2]);
			m.BuoyancyType = int.Parse(rowDataStr[3]);
			m.SaveTimeHistory = int.Parse(rowDataStr[4]);
			if (rowDataStr.Length > 5)
				m.InnerPipeDiam = Unit.ToDbLength(rowDataStr[5]);
		}
	}
}
