/*
 * Reports, per member, the control ratio, the end-to-end and node-to-node lengths, and the K
 * factors and unbraced lengths about both local axes. Length values are converted from database
 * units with Unit.FromDbLength, while the ratio and K factors are shown as the member returns
 * them.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;


namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Summary description for RptMembersUnbracedLengthRatio.
	/// </summary>
	public class RptMembersUnbracedLengthRatio:RptMembers
	{
		public RptMembersUnbracedLengthRatio()
		{
			Initialization();
		}

		private void Initialization()
		{
			// Title2 defines ControlRatio for readers of the report and also carries the current
			// unit name.
			Title2 = "//ControlRatio = the larger ratio of K22*L22/L and K33*L33/L (" + Unit.GetCurrentUnits() + ")";
		}

		public override void SetData()
		{
			int iMemberCount = members.Length;

			Data = new string[iMemberCount, 9];

			for(int iMember = 0; iMember < iMemberCount; iMember ++)
			{
				DrGenericMember member = (DrGenericMember)members[iMember];

				string memberName = member.Name;

				Data[iMember, 0] = GetGroupName(memberName);
				Data[iMember, 1] = GetMemberName(memberName);

				// Column 2 (ControlRatio) comes from GetSoftK. Columns 4 to 7 pair GetKy with
				// UnbracedLengthY as K22 and L22, and GetKz with UnbracedLengthZ as K33 and L33,
				// following the header order.
				Data[iMember, 2] = ToDisplayString(member.GetSoftK());
				// Column 3 uses the true length and column 8 uses GetMemberLength, matching the
				// EndToEndLength and NodeToNodeLength headers.
				Data[iMember, 3] = ToDisplayString(Unit.FromDbLength(member.GetMemberTrueLength()));
				Data[iMember, 4] = ToDisplayString(member.GetKy());
				Data[iMember, 5] = ToDisplayString(Unit.FromDbLength(member.UnbracedLengthY));
				Data[iMember, 6] = ToDisplayString(member.GetKz());
				Data[iMember, 7] = ToDisplayString(Unit.FromDbLength(member.UnbracedLengthZ));
				Data[iMember, 8] = ToDisplayString(Unit.FromDbLength(member.GetMemberLength()));
			}
		}


		public override void SetTitle()
		{
			Title = "//CAP Member Unbraced Length Ratio Report " + GetTitleAppended();
		}

		public override void SetHeaders()
		{
			Headers = new string[]{"//Group_Name", "Member_Name", 
									  "ControlRatio",
									  "EndToEndLength",
									  "K22",
									  "L22",
									  "K33",
									  "L33",
									  "NodeToNodeLength"};
		}

	}
}
