using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Member initial axial forces: group, member and axial force.
	/// </summary>
	public class ReadMemberForces : ReadMember, ICapImport
	{
		public const string INSTRUCTION = "GrpName  MemName  Axial_Force\r\n\r\nExamples:\r\nleg  1001  -120.5";

		public ReadMemberForces(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_MEMBER_FORCES;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 3;
		}

		protected override void SetData(DrGenericMember m, string[] rowDataStr)
		{
			m.InitialForce = Unit.ToDbForce(rowDataStr[2]);
		}
	}
}
