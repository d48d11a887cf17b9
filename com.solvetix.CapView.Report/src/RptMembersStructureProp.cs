/*
 * Lists each member's material, section type and section data in a seven-column grid. Which
 * columns are filled depends on the section type. Tubes get outside diameter and wall thickness
 * converted from database length units. AISC and general sections get the section name, and their
 * unused cells stay null.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;


namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Summary description for RptMembersStructureProp.
	/// </summary>
	public class RptMembersStructureProp:RptMembers
	{
		public RptMembersStructureProp()
		{
			Title2 = "//" + CapPropList.IEF_MEMBER_STRUCTURAL + 
				" (" + Unit.GetCurrentUnits() + ")";
		}

		public override void SetTitle()
		{
			Title = "//CAP Member Structural Properties Report " + GetTitleAppended();
		}

		public override void SetHeaders()
		{
			Headers = new string[]{"//GroupName", "MemberName", "MaterialName", 
									 "SectionType",
									 "OutsideDiameter", "WallThickness",
									 "Sec_Name"};
		}
		public override void SetData()
		{
			int iMemberCount = members.Length;

			Data = new string[iMemberCount, 7];

			for(int iMember = 0; iMember < iMemberCount; iMember ++)
			{
				DrGenericMember member = (DrGenericMember)members[iMember];

				GroupBase group = GetGroup(member.Name);
				Data[iMember, 0] = GetGroupName(member.Name);
				Data[iMember, 1] = GetMemberName(member.Name);

				Data[iMember, 2] = ObjectUtil.ToStringBlankAsTextNull(member.MaterialName);

				Data[iMember, 3] = GetSectionType(member);

				// Tube sections leave column 6 empty, while AISC and general sections leave
				// columns 4 and 5 empty. A type matching none of the three fills none of these
				// columns.
				if(member.SecType == Section.SEC_TYPE_TUBE)
				{
					Data[iMember, 4] = ToDisplayString(Unit.FromDbLength(member.Tube.OutsideDiameter));
					Data[iMember, 5] = ToDisplayString(Unit.FromDbLength(member.Tube.WallThickness));
				}
				else if(member.SecType == Section.SEC_TYPE_AISC)
				{
					Data[iMember, 6] = member.SecName;
				}
				else if(member.SecType == Section.SEC_TYPE_GENERAL)
				{
					Data[iMember, 6] = member.SecName;
				}
			}
		}

		/// <summary>
		/// Any SecType that is neither tube nor general is labelled AISC. So a type SetData fills
		/// no columns for still shows AISC in column 3.
		/// </summary>
		private string GetSectionType(DrGenericMember member)
		{
			if(member.SecType == Section.SEC_TYPE_TUBE)
			{
				return "Tube";
			}
			else if(member.SecType == Section.SEC_TYPE_GENERAL)
			{
				return "General";
			}
			return "AISC";
		}
	}
}
