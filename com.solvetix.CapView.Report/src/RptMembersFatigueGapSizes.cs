/*
 * Reports gap sizes between pairs of braces as three columns: the two brace names and the gap in
 * current length units. In direct mode, the stored table DbScreen.MembersGapSizes is copied row
 * for row. Otherwise, SetData walks the selected members and looks at each end whose fatigue check
 * is on and whose main joint is a fatigue node. For each such end, Add gathers the brace pairs on
 * the same side at that joint into a new table, using a stored entry when one exists and computing
 * the gap when it does not. That new table then becomes the rows.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// RptMembersFatigueGapSizes is the report for the RptMembersFatigueGapSizes Report in ReportWindow.
	/// </summary>
	public class RptMembersFatigueGapSizes : RptMembers
	{
		/// <summary>
		/// This is set only by the constructor; it chooses the Title2 suffix and which branch of
		/// SetData runs.
		/// </summary>
		bool	DirectFromTable;

		public RptMembersFatigueGapSizes()
		{
			Initialization();
		}

		/// <summary>
		/// DirectFromTable must be set before Initialization, since the title suffix depends on it.
		/// </summary>
		public RptMembersFatigueGapSizes(bool directFromTable)
		{
			DirectFromTable = directFromTable;
			Initialization();
		}

		private void Initialization()
		{
			this.Title2 = "//" + CapPropList.IEF_MEMBER_GAP_SIZES_TABLE;
			
			if (DirectFromTable) 
			{
				this.Title2 += " (Direct from Table)";
			}
			else 
			{
				this.Title2 += " (Default to Computed Values)";
			}	//	if()
		}

		public override void SetTitle() 
		{
			this.Title = "//CAP Report for Member Gap Sizes from Table " + this.GetTitleAppended();;
		}

		public override void SetHeaders() 
		{
			this.Headers = new string[] { 
											"//MemberAName",  
											"MemberBName",
											"Gap Size"
										};
		}	//	SetHeaders()

		public override void SetData() 
		{
			int	rows = 0;
			DfMembersGapSizes  mgs = DbScreen.MembersGapSizes;
			
			if (DirectFromTable) 
			{
				rows = mgs.List.Count;
				this.Data = new string[rows, 3];

				for(int i = 0; i < rows; i ++) 
				{
					MembersGapSize m = (MembersGapSize)mgs.List[i];
					this.Data[i, 0] = m.BraceAName;
					this.Data[i, 1] = m.BraceBName;
					// The gap is converted from database length and formatted with ToString, not
					// ToDisplayString, so its precision follows the default number format.
					this.Data[i, 2] = Unit.FromDbLength(m.GapSize).ToString();
				}	//	for()

				return;
			}	//	if()

			// Both lookups are built once, before the member loop, and reused for every member
			// end.
			System.Collections.ArrayList	fatigueNames = DbNode.GetFatigueNodeNames();
			System.Collections.SortedList	nodeToJoint = DbGenericMember.GetNodeToMainJointListForFlexibilityElements();

			DfMembersGapSizes mgsNew = new DfMembersGapSizes();

			FrmStatusReport st = null;
			// A progress window appears only for more than 10 members. Otherwise st stays null,
			// which is why the calls to Next and Exit are guarded.
			if (this.members.Length > 10)
			{
				st = new FrmStatusReport("Computing gap sizes ... ", this.members.Length);
			}

			foreach(DrGenericMember mem in this.members) 
			{
				if (st != null) st.Next();

				string jointNameI = DbGenericMember.GetMainJointName(mem.NodeI, nodeToJoint);
				string jointNameJ = DbGenericMember.GetMainJointName(mem.NodeJ, nodeToJoint);

				if (mem.CanI.FatigueCheck != 0 && fatigueNames.Contains(jointNameI))
				{
					Add(mem, jointNameI, mgsNew, mgs, true);
				}

				if (mem.CanJ.FatigueCheck != 0 && fatigueNames.Contains(jointNameJ))
				{
					Add(mem, jointNameJ, mgsNew, mgs, true);
				}
			}

			if (st != null) st.Exit();

			rows = mgsNew.List.Count;
			this.Data = new string[rows, 3];

			for(int i = 0; i < rows; i ++) 
			{
				MembersGapSize m = (MembersGapSize)mgsNew.List[i];
				this.Data[i, 0] = m.BraceAName;
				this.Data[i, 1] = m.BraceBName;
				this.Data[i, 2] = Unit.FromDbLength(m.GapSize).ToString();
			}	//	for()
		}	//	SetData()
		
		private void Add(DrGenericMember mem, string nodeName, 
			DfMembersGapSizes dfMGSNew, DfMembersGapSizes dfMGS, bool onlyFatigueCheck) 
		{
			DrNode node = DbScreen.Node.GetNodeWithError(nodeName);

			CodeCheckJoint	joint = JointCodeCheckUtil.GetJoint(node, null, node.ChordName);
			// If no joint is found for the node, this end adds no pairs.
			if (joint == null) return;
			CodeCheckBrace brace = joint.GetBrace(mem.Name);

			// The member must itself be a brace at this joint with its fatigue check on; otherwise
			// no pairs are gathered.
			if (brace == null || brace.FatigueCheck == 0 || brace.NotABrace()) return;

			foreach(CodeCheckBrace mem2 in joint.GetOtherBracesInSameSideForFatigue(brace, onlyFatigueCheck))
			{	
				// Looking up the pair in the new table first means a pair already gathered, for
				// example when the joint is reached through another member, is not added again.
				MembersGapSize		gapNew = dfMGSNew.Get(brace.Name, mem2.Name);
				if (gapNew == null) 
				{
					// A stored table entry for the pair is used as it is; otherwise the gap is
					// computed.
					MembersGapSize	gap = dfMGS.Get(brace.Name, mem2.Name);
					// A stored entry is added to the new table as it is, and continue skips
					// computing the gap for that pair.
					if (gap != null) { dfMGSNew.List.Add(gap); continue; }
		
					gapNew = new MembersGapSize(brace.Name, mem2.Name);
					// The gap is computed from the brace's geometry only when neither table holds
					// the pair.
					gapNew.GapSize = brace.GetGapWidthToBrace(mem2.Name);
					dfMGSNew.List.Add(gapNew);
				}	//	if
			}	//	for
		}	//	Add()
	}	//	RptMembersFatigueGapSizes
}	//	namespace
