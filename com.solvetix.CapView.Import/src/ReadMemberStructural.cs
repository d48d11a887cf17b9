using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Member structural properties: group, member, material, section type (Tube, AISC or
	/// General), then the outside diameter and wall thickness of a tube or the section name.
	/// </summary>
	public class ReadMemberStructural : ReadMember, ICapImport
	{
		public const string INSTRUCTION = "GrpName  MemName  MaterialName  SectionType  OutsideDiameter  WallThickness\r\n"
			+ "GrpName  MemName  MaterialName  SectionType  Sec_Name\r\n\r\nExamples:\r\nleg  1001  steel  Tube  4.0  0.1\r\nbm  1002  steel  AISC  W24X68";

		public ReadMemberStructural(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_MEMBER_STRUCTURAL;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 5;
		}

		protected override void SetData(DrGenericMember m, string[] rowDataStr)
		{
			m.MaterialName = ObjectUtil.ToStringNoNullText(rowDataStr[2]);
			string type = rowDataStr[3].ToUpper();
			if (type.StartsWith("TUBE") && rowDataStr.Length > 5)
			{
				m.SecType = DrGenericMember.SEC_TYPE_TUBULAR_O_INDEX;
				m.Tube.OutsideDiameter = Unit.ToDbLength(rowDataStr[4]);
				m.Tube.WallThickness = Unit.ToDbLength(rowDataStr[5]);
			}
			else
			{
				m.SecType = type.StartsWith("GEN") ? DrGenericMember.SEC_TYPE_GENERAL_AREA_INERTIA_INDEX : DrGenericMember.SEC_TYPE_AISC_SPECIAL_INDEX;
				m.SecName = rowDataStr[rowDataStr.Length - 1];
			}
		}
	}
}
