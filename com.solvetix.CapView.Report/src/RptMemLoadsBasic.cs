/*
 * Turns the member loads held by the base report into an 11-column table, one row per load. Each
 * row gets display labels for load type, degree of freedom and coordinate system, and its values
 * are converted from database units to the current units. SetHeaders fixes the column order that
 * SetData fills by index, so the two must change together. The member's end node names come from a
 * database lookup by member name.
 */
using System;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Summary description for RptMemLoadsBasic.
	/// </summary>
	public class RptMemLoadsBasic : RptMemLoads
	{
		public RptMemLoadsBasic ()
		{
			Title2 = "//" + CapPropList.IEF_MEMBER_LOADS + 
				" (" + Unit.GetCurrentUnits () + ")";
		} // end of constructor

		public override void SetTitle ()
		{
			Title = "//CAP " + CapPropList.IEF_MEMBER_LOADS + " Report " + GetTitleAppended ();
		} // end of SetTitle

		public override void SetHeaders ()
		{
			string len = Unit.GetLengthUnit () + ")";
			string force = Unit.GetForceUnit () + " or " + 
								Unit.GetMomentUnit () + ")";

			Headers = new string [] {"//Load_Name", "Member_Name", "Type", "DOF",
									"Coor_Sys",
									"Distance2I(" + len,
									"Force_I_Value(" + force,
									"Loading_Length(" + len,
									"Force_J_Value(" + force,
									"Node_I", "Node_J"};
		} // end of SetHeaders
		
		private string GetLabel (int dof)
		{
			// Codes 2 to 6 map to Fy, Fz, Mx, My and Mz; any other code, including 1, falls to Fx.
			switch (dof)
			{
				case 2:
					 return "Fy";
				case 3:
					return "Fz";
				case 4:
					return "Mx";
				case 5:
					return "My";
				case 6:
					return "Mz";
				default:
					return "Fx";
			}
		} // end of GetLabel

		private string GetType (int type)
		{
			// Zero means concentrated; every other value is shown as distributed.
			if (type == 0)
				return "CONC";
			else
				return "DIST";
		}

		private string GetCoor (int coor)
		{
			if (coor == 0)
				return "GLOBAL";
			else
				return "LOCAL";
		}

		public override void SetData ()
		{
			int n = (MemLoads == null) ? 0 : MemLoads.Length;
			Data = new string [n, 11];
			for (int i = 0; i < n; i ++)
			{
				DrMemberLoad load = (DrMemberLoad) MemLoads [i];
				Data [i, 0] = load.Name;
				Data [i, 1] = load.MemberName;
				DrGenericMember mem = DbGenericMember.GetGenericMember (load.MemberName);
				// When no member has this name, the Node_I and Node_J cells stay null.
				if (mem != null)
				{
					Data [i, 9] = mem.NodeI;
					Data [i, 10] = mem.NodeJ;
				}

				Data [i, 2] = GetType (load.LoadType);
				Data [i, 3] = GetLabel (load.DOF);
				Data [i, 4] = GetCoor (load.CoordinateSystem);
				Data [i, 5] = ToDisplayString (Unit.FromDbLength (load.Distance2I));
				// For concentrated loads, DOF 1 to 3 are forces and higher codes are moments, so a
				// DOF 5 load shows My with its value converted as a moment. The loading length and
				// J value are fixed at 0.0.
				if (load.LoadType == 0)
				{
					if (load.DOF <= 3)
						Data [i, 6] = ToDisplayString (Unit.FromDbForce (load.ForceValueI));
					else
						Data [i, 6] = ToDisplayString (Unit.FromDbMoment (load.ForceValueI));
					Data [i, 7] = "0.0";
					Data [i, 8] = "0.0";
				}
				else 
				{
					Data [i, 7] = ToDisplayString (Unit.FromDbLength (load.ForceLength));
					// Distributed force intensities convert as force per length, while distributed
					// moment intensities (DOF above 3) convert with the force conversion.
					if (load.DOF <= 3)
					{
						Data [i, 6] = 
							ToDisplayString (Unit.FromDbForcePerLength (load.ForceValueI));
						Data [i, 8] = 
							ToDisplayString (Unit.FromDbForcePerLength (load.ForceValueJ));
					}
					else
					{
						Data [i, 6] = 
							ToDisplayString (Unit.FromDbForce (load.ForceValueI));
						Data [i, 8] = 
							ToDisplayString (Unit.FromDbForce (load.ForceValueJ));
					}
				}
			}
		} // end of SetData
	} // end of RptMemLoadsBasic
} // end of com.solvetix.CapView.Report
