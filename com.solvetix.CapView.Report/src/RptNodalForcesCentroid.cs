/*
 * Estimates, for each load group of the selected nodal forces, the point where one force component
 * acts as a resultant, and the same point for all groups combined. DOF picks the component (0 for
 * X, 1 for Y, anything else for Z), and UseAbsolute takes its magnitude. Each non-zero value is
 * spread into a vector with that value on all three axes, and its moment is taken at the node's
 * position. Forces and moments are summed per group in two SortedLists keyed the same way, and the
 * summed moment is then divided by the summed load to give the coordinates.
 */
using System;
using System.Collections;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Summary description for RptNodalForcesCentroid.
	/// </summary>
	public class RptNodalForcesCentroid : Rpt
	{
		private int DOF = 2;
		private bool UseAbsolute = true;

		/// <summary>
		/// dof chooses the component and useAbs whether signs are dropped; both also shape the
		/// titles.
		/// </summary>
		public RptNodalForcesCentroid (int dof, bool useAbs)
		{
			DOF = dof;
			UseAbsolute = useAbs;
			Title2 = "//Nodal " + GetDOFLabel () + 
				" Component Forces Report for Centroid Location (" + Unit.GetCurrentUnits () + ")";
		} // end of RptNodalForcesCentroid

		public override void GetSelected ()
		{
		} // end of GetSelected

		public override void SetData ()
		{
			SetData (DbScreen.NodalForce.GetSelectedList());
		} // end of SetData

		public void SetData (IList nfs)
		{
			SortedList GPCloads = new SortedList ();
			SortedList GPC34Moments = new SortedList ();
			Double3D TotalF = new Double3D ();
			Double3D TotalM = new Double3D ();
			int nlds = (nfs == null) ? 0 : nfs.Count;
			for (int n = 0; n < nlds; n ++)
			{
				DrNodalForce nf = (DrNodalForce) nfs [n];
				if (nf != null)
				{
					// Forces whose node cannot be fetched are skipped; on success the node is read
					// from DbScreen.Node.Node.
					if (DbScreen.Node.Get (nf.Node) == false)
						continue;
					DrNode node = DbScreen.Node.Node;
					double load = 0f;
					if (DOF == 0)
						load = nf.Force.X;
					else 
						if (DOF == 1)
							load = nf.Force.Y;
						else
							load = nf.Force.Z;
					// With UseAbsolute, opposite forces add rather than cancel, so -3 and 5 give 8
					// instead of 2.
					if (UseAbsolute)
						load = Math.Abs (load);
					// Zero components are skipped, so they neither add groups nor weight the
					// centroid.
					if (load != 0.0f)
					{
						Double3D tLoad = new Double3D (load, load, load);
						TotalF.Add (tLoad);
						Double3D moment = tLoad.CrossProductForMoment (node.PointT);
						TotalM.Add (moment);
					
						string groupName = GroupBase.GetGroupName (nf.Name);
						Double3D oneGp = (Double3D) GPCloads [groupName];
						// The load and moment lists are always added to together, so index n in
						// both refers to the same group.
						if (oneGp == null)
						{
							GPCloads.Add (groupName, tLoad);
							GPC34Moments.Add (groupName, moment);
						}
						else
						{
							oneGp.Add (tLoad);
							((Double3D)GPC34Moments [groupName]).Add (moment);
						}
					}
				}
			}

			int ngps = GPCloads.Count;
			Data = new string [ngps + 1, 5];
			for (int n = 0; n < ngps; n ++)
			{
				Data [n, 0] = GPCloads.GetKey (n).ToString ();
				Double3D load = (Double3D) GPCloads.GetByIndex (n);
				Double3D moment = (Double3D) GPC34Moments.GetByIndex (n);
				// CrossDivisionForMomentBy changes moment in place, and the coordinates are read
				// from it afterwards.
				moment.CrossDivisionForMomentBy (load);
				Data [n, 1] = ToDisplayString (Unit.FromDbLength (moment.X));
				Data [n, 2] = ToDisplayString (Unit.FromDbLength (moment.Y));
				Data [n, 3] = ToDisplayString (Unit.FromDbLength (moment.Z));
				// The last column reports the group's summed load on the Z axis. This equals the
				// sum of the chosen component, because every axis of tLoad carries the same value.
				Data [n, 4] = ToDisplayString (Unit.FromDbForce (load.Z));
			}
			
			Data [ngps, 0] = "//All Combined";
			// The combined row divides the total moment by the total load in the same way.
			TotalM.CrossDivisionForMomentBy (TotalF);
			Data [ngps, 1] = ToDisplayString (Unit.FromDbLength (TotalM.X));
			Data [ngps, 2] = ToDisplayString (Unit.FromDbLength (TotalM.Y));
			Data [ngps, 3] = ToDisplayString (Unit.FromDbLength (TotalM.Z));
			Data [ngps, 4] = ToDisplayString (Unit.FromDbForce (TotalF.Z));		
		} // end of SetData

		private string GetDOFLabel ()
		{
			if (UseAbsolute)
			{
				if (DOF == 0)
					return "Absolute X";
				else
					if (DOF == 1)
						return "Absolute Y";
					else
						return "Absolute Z";
			}
			else
				if (DOF == 0)
					return "X";
				else
					if (DOF == 1)
						return "Y";
					else
						return "Z";
		} // end of GetDOFLabel

		public override void SetTitle ()
		{
			Title = "//CAP " + CapPropList.IEF_NODAL_FORCES + 
				" Report - Centroid Location from " + GetDOFLabel () + " Component Forces" + 
				GetTitleAppended ();
		} // end of SetTitle

		public override void SetHeaders ()
		{
			string len = Unit.GetLengthUnit () + ")";
			Headers = new string [] {"//Group_Name", 
									"X(" + len,
									"Y(" + len,
									"Z(" + len,
									"Total Z Force(" + Unit.GetForceUnit () + ")"};
		} // end of SetHeaders
	} // end of RptNodalForcesCentroid
} // end of com.solvetix.CapView.Report
