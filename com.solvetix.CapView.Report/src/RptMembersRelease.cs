using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Summary description for RptMembersRelease.
	/// </summary>
	public class RptMembersRelease : RptMembers
	{
		/// <summary>
		/// Set only by the constructor. When false, every member gets a row, including those with
		/// nothing released.
		/// </summary>
		private bool CondensedData = false;
		public RptMembersRelease()
		{
			Initialization();
		}

		public RptMembersRelease(bool condenseData)
		{
			Initialization();
			// Initialization runs in both constructors, so Title2 is the same whichever one is
			// used.
			CondensedData = condenseData;
		}

		private void Initialization()
		{
			Title2 = "//" + CapPropList.IEF_MEMBER_END_RELEASE;
		}

		public override void SetTitle()
		{
			Title = "//CAP Member End Release Report - True=1, False=0 " + GetTitleAppended();
		}

		public override void SetHeaders()
		{
			Headers = new string[]{		
									 "//Group_Name",  "Member_Name",
									 "I_X", "I_Y", "I_Z", 
									 "I_Rx", "I_Ry", "I_Rz",
									 "J_X", "J_Y", "J_Z", 
									 "J_Rx", "J_Ry", "J_Rz"};
		}
		public override void SetData()
		{
			System.Collections.ArrayList arrCondensed = new System.Collections.ArrayList();
			int iMemberCount = members.Length;

			if(CondensedData)
			{
				// Only selected the members that can-not-be-all-false.
				for(int iMember = 0; iMember < iMemberCount; iMember ++)
				{
					DrGenericMember member = (DrGenericMember)members[iMember];
					// A member is kept when either end has any true flag. For example, a member
					// released only in J_Rz stays, while one with all twelve flags false is
					// dropped.
					if(!member.CanI.EndRelease.IsAllFalse() || 
						!member.CanJ.EndRelease.IsAllFalse())
					{
						arrCondensed.Add(member);
					}
				}
				// From here iMemberCount is the condensed count, so the loop below must index
				// arrCondensed, not members, to match the row it writes.
				iMemberCount = arrCondensed.Count;
			}

			Data = new string[iMemberCount, 14];

			for(int iMember = 0; iMember < iMemberCount; iMember ++)
			{
				DrGenericMember member = null;
				if(CondensedData)
				{
					member = (DrGenericMember)arrCondensed[iMember];
				}
				else
				{
					member = (DrGenericMember)members[iMember];
				}
				Data[iMember, 0] = GetGroupName(member.Name);
				Data[iMember, 1] = GetMemberName(member.Name);
				
				Bool6D endRelease = member.CanI.EndRelease;

				Data[iMember, 2] = (endRelease.X)? "1" : "0";
				Data[iMember, 3] = (endRelease.Y)? "1" : "0";
				Data[iMember, 4] = (endRelease.Z)? "1" : "0";
				Data[iMember, 5] = (endRelease.Rx)? "1" : "0";
				Data[iMember, 6] = (endRelease.Ry)? "1" : "0";
				Data[iMember, 7] = (endRelease.Rz)? "1" : "0";

				endRelease = member.CanJ.EndRelease;

				Data[iMember, 8] = (endRelease.X)? "1" : "0";
				Data[iMember, 9] = (endRelease.Y)? "1" : "0";
				Data[iMember, 10] = (endRelease.Z)? "1" : "0";
				Data[iMember, 11] = (endRelease.Rx)? "1" : "0";
				Data[iMember, 12] = (endRelease.Ry)? "1" : "0";
				Data[iMember, 13] = (endRelease.Rz)? "1" : "0";
			}
		}
	}
}
