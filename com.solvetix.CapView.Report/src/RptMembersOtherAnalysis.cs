/*
 * Fills a six-column member report, one row per member in the order of the members array. The
 * columns are group and member names, print-result destination, damage reduction, geometric
 * stiffness and initial axial force.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;


namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Summary description for RptMembersOtherAnalysis.
	/// </summary>
	public class RptMembersOtherAnalysis:RptMembers
	{
		public RptMembersOtherAnalysis()
		{
		}

		public override void SetData()
		{
			int iMemberCount = members.Length;

			Data = new string[iMemberCount, 6];

			for(int iMember = 0; iMember < iMemberCount; iMember ++)
			{
				DrGenericMember member = (DrGenericMember)members[iMember];
				Data[iMember, 0] = GetGroupName(member.Name);
				Data[iMember, 1] = GetMemberName(member.Name);
				// Any SaveTimeHistory value other than the two matched options is reported as
				// None.
				string strPrintResult = "None";
				if(member.SaveTimeHistory == (int)E_PrintResultOption.INCLUDING_CAPCO_TEXT_MEMBER_RESULT)
				{
					strPrintResult = "To SSModel.out";
				}
				else if(member.SaveTimeHistory == (int)E_PrintResultOption.INCLUDING_HISTORY)
				{
					strPrintResult = "To SSModel.rlo";
				}
				Data[iMember, 2] = strPrintResult;

				Data[iMember, 3] = member.DamageReduction.ToString();
				Data[iMember, 4] = member.GeomStiffness.ToString();
				// Only the initial force is converted from database units. Damage reduction and
				// geometric stiffness are printed with ToString as stored.
				Data[iMember, 5] = ToDisplayString(Unit.FromDbForce(member.InitialForce));
			}
		}


		public override void SetTitle()
		{
			Title = "//CAP Member Other Analysis Parameters Report " + GetTitleAppended();
		}

		public override void SetHeaders()
		{
			Headers = new string[]{"//Group_Name", "Member_Name", 
									  "Print_Results",
									  "%_Damage_Reduction",
									  "Geometric_Stiffness",
									  "Initial_Axial_Force"};
		}

	}
}
