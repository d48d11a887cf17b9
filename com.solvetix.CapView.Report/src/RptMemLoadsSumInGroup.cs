/*
 * Sums the fixed-end forces of the selected member loads per load group and over all groups, laid
 * out as one row per group plus a final total row. SetData looks up each load's member, asks for
 * its twelve fixed-end components, and passes the first and last six through AddForces. AddForces
 * updates both the running total and the group's entry in a SortedList keyed by group name, so
 * rows come out sorted by group name. GetSelected does nothing because SetData reads the selection
 * itself.
 */
using System.Collections;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Summary description RptMemLoadsSumInGroup.
	/// </summary>
	public class RptMemLoadsSumInGroup : Rpt
	{
		public RptMemLoadsSumInGroup ()
		{
			Title2 = "//Member Loads Sum in Group (" + Unit.GetCurrentUnits () + ")";
		} // end of constructor
		
		public override void GetSelected ()
		{
		} // end of GetSelected

		/// <summary>
		/// Adds one six-component set to the total and to its group. Sets whose force and moment
		/// are both zero are skipped, so a group made only of zero contributions gets no row. The
		/// first set for a group is copied into a new Double6D rather than stored directly.
		/// </summary>
		private void AddForces (string groupName, Double6D nf, Double6D tForce, SortedList ForceSumInGroups)
		{
			if (!nf.Force.EqualsZero () || !nf.Moment.EqualsZero ())
			{
				tForce.Add (nf.Force, nf.Moment);
				Double6D oneGp = (Double6D) ForceSumInGroups [groupName];
				if (oneGp == null)
				{
					oneGp = new Double6D (nf.Force, nf.Moment);
					ForceSumInGroups.Add (groupName, oneGp);
				}
				else
				{
					oneGp.Add (nf.Force, nf.Moment);
				}		 
			}
		} // end of AddForces

		public override void SetData ()
		{	
			ArrayList loads = DbScreen.MemLoad.GetSelectedList ();
			SortedList ForceSumInGroups = new SortedList ();
			Double6D total = new Double6D ();
			int nloads = (loads == null) ? 0 : loads.Count;
			for (int n = 0; n < nloads; n ++)
			{
				DrMemberLoad load = (DrMemberLoad) loads [n];
				if (load != null)
				{
					DrGenericMember mem = DbGenericMember.GetGenericMember (load.MemberName);
					Double12D forces = DbMemberLoad.GetFixedEndForces (load, mem);
					// Loads whose twelve components are all zero are skipped before the group name
					// is looked up.
					if (!forces.EqualZero ())
					{
						string groupName = GroupBase.GetGroupName (load.Name);
						AddForces (groupName, forces.GetDouble6D (0), total, ForceSumInGroups);
						AddForces (groupName, forces.GetDouble6D (6), total, ForceSumInGroups);
					}
				}
			}

			int ngps = ForceSumInGroups.Count;

			// One extra row holds the total; with no loads, or only zero ones, the table is just
			// that total row.
			Data = new string [ngps + 1, 7];
			for (int i = 0; i < ngps; i ++)
			{
				// Columns 1 to 3 are force components and 4 to 6 are moment components, each
				// converted with its own unit.
				Data [i, 0] = ForceSumInGroups.GetKey (i).ToString ();
				Double6D force = (Double6D) ForceSumInGroups.GetByIndex (i);
				Data [i, 1] = ToDisplayString (Unit.FromDbForce (force.Data [0]));
				Data [i, 2] = ToDisplayString (Unit.FromDbForce (force.Data [1]));
				Data [i, 3] = ToDisplayString (Unit.FromDbForce (force.Data [2]));
				Data [i, 4] = ToDisplayString (Unit.FromDbMoment (force.Data [3]));
				Data [i, 5] = ToDisplayString (Unit.FromDbMoment (force.Data [4]));
				Data [i, 6] = ToDisplayString (Unit.FromDbMoment (force.Data [5]));
			}

			Data [ngps, 0] = "//total";
			Data [ngps, 1] = ToDisplayString (Unit.FromDbForce (total.Data [0]));
			Data [ngps, 2] = ToDisplayString (Unit.FromDbForce (total.Data [1]));
			Data [ngps, 3] = ToDisplayString (Unit.FromDbForce (total.Data [2]));
			Data [ngps, 4] = ToDisplayString (Unit.FromDbMoment (total.Data [3]));
			Data [ngps, 5] = ToDisplayString (Unit.FromDbMoment (total.Data [4]));
			Data [ngps, 6] = ToDisplayString (Unit.FromDbMoment (total.Data [5]));
		} // end of SetData

		public override void SetTitle ()
		{
			Title = "//CAP Member Loads Report " + GetTitleAppended ();
		} // end of SetTitle

		public override void SetHeaders ()
		{
			string force = Unit.GetForceUnit () + ")"; 
			string moment = Unit.GetMomentUnit () + ")";

			Headers = new string [] {"//Group_Name", 
									"X_Force(" + force,
									"Y_Force(" + force,
									"Z_Force(" + force,
									"X_Moment(" + moment,
									"Y_Moment(" + moment,
									"Z_Moment(" + moment};
		} // end of SetHeaders
	} // end of RptMemLoadsSumInGroup
} // end of com.solvetix.CapView.Report
