/*
 * Reports, for each member end, the gap to the second and to the third brace, converted from
 * database length to current units. Each row gives the group, member and node names and the two
 * gaps. In condensed mode, an end is kept when either gap is non-zero at display precision. Like
 * the other member reports, SetData first counts the rows to size Data, then fills it in a second
 * pass using the same conditions.
 */
using com.solvetix.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// RptMembersCcGapSizes is the report for the RptMembersCcGapSizes Report in ReportWindow.
	/// </summary>
	public class RptMembersCcGapSizes : RptMembers
	{
		/// <summary>
		/// This is false from the parameterless constructor, which gives two rows per member.
		/// </summary>
		bool	CondensedData;

		public RptMembersCcGapSizes()
		{
			Initialization();
		}

		public RptMembersCcGapSizes(bool condenseData)
		{
			Initialization();
			CondensedData = condenseData;
		}

		private void Initialization()
		{
			this.Title2 = "//" + CapPropList.IEF_MEMBER_CC_GAP_SIZES;

		}

		public override void SetTitle() 
		{
			this.Title = "//CAP Member Code Check Gap Sizes Report " + this.GetTitleAppended();;
		}

		public override void SetHeaders() 
		{
			this.Headers = new string[] { 
				"//Group_Name", "Member_Name", "Node_Name", "GapTo2ndBrace", "GapTo3rdBrace" };
		}

		public override void SetData() 
		{
			int	rows_all = this.members.Length;
			int	rows = 0;
			
			if (this.CondensedData) 
			{
				for(int i = 0; i < rows_all; i ++) 
				{
					DrGenericMember m = (DrGenericMember) this.members[i];

					// An end counts if either gap is non-zero. For example, a second-brace gap of
					// 0 with a third-brace gap of 0.05 keeps the row, and the row shows both
					// values, including the zero.
					if (	!ObjectUtil.EqualUnderDisplay(m.CanI.GapTo2ndBrace, 0) ||
							!ObjectUtil.EqualUnderDisplay(m.CanI.GapTo3rdBrace, 0)) 
					{
						rows ++;
					}	//	if()

					if (	!ObjectUtil.EqualUnderDisplay(m.CanJ.GapTo2ndBrace, 0) ||
							!ObjectUtil.EqualUnderDisplay(m.CanJ.GapTo3rdBrace, 0)) 
					{
						rows ++;
					}	//	if()
				}	//	for()

			}	//	if()
			else 
			{
				rows = rows_all * 2;
			}	//	if()

			this.Data = new string[rows, 5];
			int	j = 0;
			
			for(int i = 0; i < rows_all; i ++) 
			{
				DrGenericMember m = (DrGenericMember) this.members[i];

				// These tests must mirror the counting conditions above. Otherwise j runs past the
				// end of Data, or trailing rows are left null.
				if (	!this.CondensedData || 
						!ObjectUtil.EqualUnderDisplay(m.CanI.GapTo2ndBrace, 0) ||
						!ObjectUtil.EqualUnderDisplay(m.CanI.GapTo3rdBrace, 0)) 
				{
					this.Data[j, 0] = this.GetGroupName(m.Name);
					this.Data[j, 1] = this.GetMemberName(m.Name);
					this.Data[j, 2] = m.NodeI;
					this.Data[j, 3] = ToDisplayString(Unit.FromDbLength(m.CanI.GapTo2ndBrace));
					this.Data[j, 4] = ToDisplayString(Unit.FromDbLength(m.CanI.GapTo3rdBrace));
					j ++;
				}	//	if()

				if (	!this.CondensedData || 
						!ObjectUtil.EqualUnderDisplay(m.CanJ.GapTo2ndBrace, 0) ||
						!ObjectUtil.EqualUnderDisplay(m.CanJ.GapTo3rdBrace, 0)) 
				{
					this.Data[j, 0] = this.GetGroupName(m.Name);
					this.Data[j, 1] = this.GetMemberName(m.Name);
					this.Data[j, 2] = m.NodeJ;
					this.Data[j, 3] = ToDisplayString(Unit.FromDbLength(m.CanJ.GapTo2ndBrace));
					this.Data[j, 4] = ToDisplayString(Unit.FromDbLength(m.CanJ.GapTo3rdBrace));
					j ++;
				}	//	if()
			}	//	for()
		}	//	SetData
	}	//	RptMembersCcGapSizes
}	//	namespace
