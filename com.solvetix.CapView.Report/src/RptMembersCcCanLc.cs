/*
 * Lists the effective length Lc at each end of each member. Each row is one member end, giving the
 * group, member, node and Lc converted from database length to current units. In condensed mode,
 * ends whose Lc shows as zero at display precision are left out. SetData makes two passes over the
 * members: the first counts rows to size Data and the second fills it, so both passes must apply
 * the same test.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// RptMembersCcCanLc is the report for the RptMembersCcCanLc Report in ReportWindow.
	/// </summary>
	public class RptMembersCcCanLc : RptMembers
	{
		/// <summary>
		/// This is false when the parameterless constructor is used, so every member then gives two
		/// rows.
		/// </summary>
		bool	CondensedData;

		public RptMembersCcCanLc()
		{
			Initialization();
		}

		public RptMembersCcCanLc(bool condenseData)
		{
			Initialization();
			CondensedData = condenseData;
		}

		private void Initialization()
		{
			this.Title2 = "//" + CapPropList.IEF_JOINT_CC_Lc;
		}

		public override void SetTitle() 
		{
			this.Title = "//CAP Member Joint Code Check Can Effective Length Report " + this.GetTitleAppended();;
		}

		public override void SetHeaders() 
		{
			this.Headers = new string[] { 
											"//Group_Name",  
											"Member_Name",
											"Node_Name",
											"Lc"
										};
		}

		public override void SetData() 
		{
			int	rows_all = this.members.Length;
			int	rows = 0;
			
			if (this.CondensedData) 
			{
				for(int i = 0; i < rows_all; i ++) 
				{
					GenericMember m = (GenericMember) (DrGenericMember) this.members[i];

					if (!ObjectUtil.EqualUnderDisplay(m.CanI.LcETL, 0)) 
					{
						rows ++;
					}	//	if()

					if (!ObjectUtil.EqualUnderDisplay(m.CanJ.LcETL, 0)) 
					{
						rows ++;
					}	//	if()
				}	//	for()

			}	//	if()
			else 
			{
				rows = rows_all * 2;
			}	//	if()

			this.Data = new string[rows, 4];
			// j is the next free row and advances only when a row is written. It ends equal to
			// rows only when the fill tests match the counting tests.
			int	j = 0;
			
			for(int i = 0; i < rows_all; i ++) 
			{
				DrGenericMember m = (DrGenericMember) this.members[i];

				// With condensing off, the first operand is true, so the end is written whatever
				// its Lc.
				if (!this.CondensedData || !ObjectUtil.EqualUnderDisplay(m.CanI.LcETL, 0)) 
				{
					this.Data[j, 0] = this.GetGroupName(m.Name);
					this.Data[j, 1] = this.GetMemberName(m.Name);
					this.Data[j, 2] = m.NodeI;
					// Lc is stored in database length units and is converted to current units
					// before formatting.
					this.Data[j, 3] = ToDisplayString(Unit.FromDbLength(m.CanI.LcETL));
					j ++;
				}	//	if()

				if (!this.CondensedData || !ObjectUtil.EqualUnderDisplay(m.CanJ.LcETL, 0)) 
				{
					this.Data[j, 0] = this.GetGroupName(m.Name);
					this.Data[j, 1] = this.GetMemberName(m.Name);
					this.Data[j, 2] = m.NodeJ;
					this.Data[j, 3] = ToDisplayString(Unit.FromDbLength(m.CanJ.LcETL));
					j ++;
				}	//	if()
			}	//	for()
		}	//	SetData
	}	//	RptMembersCcCanLc
}	//	namespace
