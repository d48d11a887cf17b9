/*
 * Builds a member report listing, for each member, only the wave-load coefficients and marine
 * growth set locally on it. These appear as alternating label and value cells after the group and
 * member names. SetData first collects a variable-length row per member and drops members with no
 * local value. It then copies the remaining rows into the fixed 12-column Data grid.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Summary description for RptMembersLocalParameters.
	/// </summary>
	public class RptMembersLocalParameters :RptMembers
	{
		public RptMembersLocalParameters()
		{
			Title2 = "//" + CapPropList.IEF_MEMBER_LOCAL + 
				" (" + Unit.GetCurrentUnits() + ")" +
				" - Only local (undefault) values of Cd, Cds, Cm, Ckm, Marine Growth are reported.";
		}

		public override void SetTitle()
		{
			Title = "//CAP Member Local Parameters Report " + GetTitleAppended();
		}

		public override void SetHeaders()
		{
			// Only the first two columns are named. The remaining ten hold up to five label/value
			// pairs, and each pair's label sits in the cells themselves.
			Headers = new string[]{"//GroupName", "MemberName", "", "", "", "", "", "", "", "", "", ""
				};
		}

		public override void SetData()
		{
			int iMemberCount = members.Length;
			System.Collections.ArrayList arrArray = new System.Collections.ArrayList();
			int i;

			for(int iMember = 0; iMember < iMemberCount; iMember ++)
			{
				DrGenericMember member = (DrGenericMember)members[iMember];

				GroupBase group = GetGroup(member.Name);
				System.Collections.ArrayList arr = new System.Collections.ArrayList();

				arr.Add(GetGroupName(member.Name));
				arr.Add(GetMemberName(member.Name));

				WaveLoadCoeffs wl = member.GetWaveLoadCoeffs();

				if(member.IsDragCLocal)
				{
					arr.Add("cd");
					arr.Add(ToDisplayString(wl.Drag));
				}
				if(member.IsInertiaCLocal)
				{
					arr.Add("cm");
					arr.Add(ToDisplayString(wl.Inertia));
				}
				if(member.IsAddedMassCLocal)
				{
					arr.Add("ckm");
					arr.Add(ToDisplayString(wl.AddedMass));
				}
				if(member.IsDragTCLocal)
				{
					arr.Add("ctd");
					arr.Add(ToDisplayString(wl.DragTangential));
				}
				if(member.IsMarineGrowthLocal)
				{
					arr.Add("mg");
					arr.Add(ToDisplayString(Unit.FromDbLength(member.GetMarineGrowth())));
				}

				// A row with only the two name cells has no local values, so that member is left
				// out of the report.
				if(arr.Count > 2)
				{
					arrArray.Add(arr);
				}

			}

			iMemberCount = arrArray.Count;
			// Twelve columns fit both names plus all five pairs, and cells a member doesn't use
			// stay null. For example, a member with local cd and mg fills columns 0 to 5 with
			// group, member, "cd", value, "mg", value.
			Data = new string[iMemberCount, 12];
			i = 0;
			foreach(System.Collections.ArrayList arr in arrArray)
			{
				int j = 0;
				foreach(string s in arr)
				{
					Data[i, j] = s;
					j++;
				}
				i++;
			}

		}
	}
}
