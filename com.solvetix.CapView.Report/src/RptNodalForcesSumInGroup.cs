/*
 * Sums the force and moment of nodal forces per load group and over all of them, giving one row
 * per group, sorted by group name, plus a total row. The parameterless SetData reads the current
 * selection, while the overload takes any list, so a caller can report a chosen set. Group sums
 * live in a SortedList of Double6D values keyed by the group name derived from each force's name.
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
	/// Summary description for RptNodalForcesSumInGroup.
	/// </summary>
	public class RptNodalForcesSumInGroup : Rpt
	{
		public RptNodalForcesSumInGroup ()
		{
			Title2 = "//Nodal Force Sum in Group (" + Unit.GetCurrentUnits () + ")";
		} // end of constructor
		
		public override void GetSelected ()
		{
		} // end of GetSelected

		public override void SetData ()
		{
			SetData (DbScreen.NodalForce.GetSelectedList());
		} // end of SetData

		public void SetData (IList nfs)
		{
			SortedList ForceSumInGroups = new SortedList ();
			Double6D total = new Double6D ();
			// A null list gives no group rows, only the total row; null entries are skipped.
			int nlds = (nfs == null) ? 0 : nfs.Count;
			for (int n = 0; n < nlds; n ++)
			{
				DrNodalForce nf = (DrNodalForce) nfs [n];
				if (nf != null)
				{
					// Forces with zero force and zero moment are skipped before grouping, so they
					// add no group row.
					if (nf.Force.EqualsZero () && nf.Moment.EqualsZero ())
						continue;
					total.Add (nf.Force, nf.Moment);
					string groupName = GroupBase.GetGroupName (nf.Name);
					Double6D oneGp = (Double6D) ForceSumInGroups [groupName];
					// The first force of a group is copied into a new Double6D; later ones are
					// added to it.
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
			}

			int ngps = ForceSumInGroups.Count;

			// Columns 1 to 3 are force components and 4 to 6 are moment components, each converted
			// with its own unit; the extra row holds the total.
			Data = new string [ngps + 1, 7];
			for (int i = 0; i < ngps; i ++)
			{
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
			Title = "//CAP " + CapPropList.IEF_NODAL_FORCES + " Report " + 
				GetTitleAppended ();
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
	} // end of RptNodalForcesSumInGroup
} // end of com.solvetix.CapView.Report
