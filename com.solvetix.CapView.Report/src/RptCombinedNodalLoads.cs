/*
 * Builds a table of the combined load on each node, in the current force and moment units. Member
 * loads from the base class are first turned into per-node six-component sums. Selected nodal
 * forces with a non-zero force or moment are then merged in. One row is written per node in key
 * order, followed by a total row.
 */
namespace com.solvetix.CapView.Report
{
	using System.Collections;
	using System.Collections.Generic;
	using com.solvetix.Objects;
	using DbMemberLoad = DB.Objects.DbMemberLoad;
	using DrNodalForce = DB.Objects.DrNodalForce;
	using Double6D = com.solvetix.Objects.Double6D;
	using DoubleBase = com.solvetix.Objects.DoubleBase;

    public class RptCombinedNodalLoads : RptMemLoads
	{
		public RptCombinedNodalLoads()
		{
			Title2 = "//Combined Nodal Load Report (" + Unit.GetCurrentUnits() + ")";
		}

		public override void SetTitle()
		{
			Title = "//CAP Combined Nodal Load Report " + GetTitleAppended();
		}

		public override void SetHeaders()
		{
			Headers = new string[]{"//Node_Name", "X_Force", "Y_Force", "Z_Force", "X_Moment", "Y_Moment", "Z_Moment"};
		}

		public override void SetData()
		{
			// The list is keyed by node, so each node has exactly one Double6D entry that later
			// loads add into.
			SortedList combinedSL = DbMemberLoad.ConvertedToNodalForces(MemLoads);
			foreach (DrNodalForce nodalForce in DB.Objects.DbScreen.NodalForce.GetSelectedList())
			{
				if (!nodalForce.Force.EqualsZero() || !nodalForce.Moment.EqualsZero())
				{
					// A missing key gives null here, which marks a node that no member load
					// reached.
					Double6D d6d = (Double6D) combinedSL[nodalForce.Node];
					if (d6d == null)
					{
						d6d = new Double6D(nodalForce.Force, nodalForce.Moment);
						combinedSL.Add(nodalForce.Node, d6d);
					}
					else
					{
						// The stored object is updated through Add, with no new list entry; e.g. a
						// member-derived X force of 1 plus a nodal X force of 2 gives 3.
						d6d.Add(new Double6D(nodalForce.Force, nodalForce.Moment));
					}
				}
			}
			Double6D total6D = new Double6D();

			int resultSize = combinedSL.Count;
			// The extra row holds the totals, so with no loaded nodes Data holds only that row.
			Data = new string[resultSize + 1, 7];
			int i = 0;
			// Each key is cast to string.
			foreach (string name in combinedSL.GetKeyList())
			{
				Double6D d6 = (Double6D) combinedSL[name];
				Data[i, 0] = name;
				// Columns 1–3 are force components and columns 4–6 are moment components, each
				// converted with its own unit.
				Data[i, 1] = ToDisplayString(Unit.FromDbForce(d6.Data[0]));
				Data[i, 2] = ToDisplayString(Unit.FromDbForce(d6.Data[1]));
				Data[i, 3] = ToDisplayString(Unit.FromDbForce(d6.Data[2]));
				Data[i, 4] = ToDisplayString(Unit.FromDbMoment(d6.Data[3]));
				Data[i, 5] = ToDisplayString(Unit.FromDbMoment(d6.Data[4]));
				Data[i, 6] = ToDisplayString(Unit.FromDbMoment(d6.Data[5]));
				total6D.Add(d6);
				i++;
			}
			Data[i, 0] = "//Total";
			Data[i, 1] = ToDisplayString(Unit.FromDbForce(total6D.Data[0]));
			Data[i, 2] = ToDisplayString(Unit.FromDbForce(total6D.Data[1]));
			Data[i, 3] = ToDisplayString(Unit.FromDbForce(total6D.Data[2]));
			Data[i, 4] = ToDisplayString(Unit.FromDbMoment(total6D.Data[3]));
			Data[i, 5] = ToDisplayString(Unit.FromDbMoment(total6D.Data[4]));
			Data[i, 6] = ToDisplayString(Unit.FromDbMoment(total6D.Data[5]));
		}
	}

}
