/*
 * Reports the selected member loads as equivalent forces and moments at nodes.
 * DbMemberLoad.ConvertedToNodalForces turns the loads into a sorted map from node name to six
 * values. Each node becomes one row, with its forces and moments converted to display units and
 * its object number in the last column. The rows are also added into a running sum, which becomes
 * a final Total row.
 */
using System;
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Report
{
    public class RptMemLoadsAsNodalLoads : RptMemLoads
    {
        public RptMemLoadsAsNodalLoads() : base()
        {
            Title2 = ("//Member Load Report as Nodal Forces (" + Unit.GetCurrentUnits() + ")");
        }

        public override void SetTitle()
        {
            Title = ("//CAP Member Load Report as Nodal Forces " + GetTitleAppended());
        }

        public override void SetHeaders()
        {
            Headers = new String[]{"//Node_Name", "X_Force", "Y_Force", "Z_Force", "X_Moment", "Y_Moment", "Z_Moment", "SeaStar_Name"};
        }

        public override void SetData()
        {
            // The map is a SortedList keyed by node name, so rows come out in key order and each
            // node appears once however many loads reach it.
            System.Collections.SortedList nl = DbMemberLoad.ConvertedToNodalForces(MemLoads);
            Double6D sum = new Double6D();
            int num = nl.Count;
            // The extra row holds the totals. With an empty map the table has just one row, the
            // Total row, at index 0.
            Data = new String[num + 1, 8];
            int index = 0;
            // The first three values of each entry are forces and go through FromDbForce. The last
            // three are moments and go through FromDbMoment.
            foreach (String nodeName in nl.GetKeyList())
            {
                Double6D nodalForces = (Double6D)nl[nodeName];
                Data[index, 0] = nodeName;
                Data[index, 1] = RptBase.ToDisplayString(Unit.FromDbForce(nodalForces.Data[0]));
                Data[index, 2] = RptBase.ToDisplayString(Unit.FromDbForce(nodalForces.Data[1]));
                Data[index, 3] = RptBase.ToDisplayString(Unit.FromDbForce(nodalForces.Data[2]));
                Data[index, 4] = RptBase.ToDisplayString(Unit.FromDbMoment(nodalForces.Data[3]));
                Data[index, 5] = RptBase.ToDisplayString(Unit.FromDbMoment(nodalForces.Data[4]));
                Data[index, 6] = RptBase.ToDisplayString(Unit.FromDbMoment(nodalForces.Data[5]));
                DrNode node = DbNode.GetNode(nodeName);
                // The node is looked up by name to fill the SeaStar_Name column with its object
                // number.
                Data[index, 7] = node.ObjectNumber.ToString();
                sum.Add(nodalForces);
                index++;
            }

            // Index now equals nl.Count, the spare row. Its last column is left unset because a
            // total has no node.
            Data[index, 0] = "//Total";
            Data[index, 1] = RptBase.ToDisplayString(Unit.FromDbForce(sum.Data[0]));
            Data[index, 2] = RptBase.ToDisplayString(Unit.FromDbForce(sum.Data[1]));
            Data[index, 3] = RptBase.ToDisplayString(Unit.FromDbForce(sum.Data[2]));
            Data[index, 4] = RptBase.ToDisplayString(Unit.FromDbMoment(sum.Data[3]));
            Data[index, 5] = RptBase.ToDisplayString(Unit.FromDbMoment(sum.Data[4]));
            Data[index, 6] = RptBase.ToDisplayString(Unit.FromDbMoment(sum.Data[5]));
        }
    }
}
