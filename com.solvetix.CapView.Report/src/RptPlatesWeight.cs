/*
 * Builds a two-column report of dry weight per node for the selected plates, followed by a total
 * row. GetSelected must run before SetData: it fills NodeWeightList, a sorted map from node name
 * to a weight vector, and SetData turns that map into rows.
 */
using System.Collections;

using com.solvetix.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Report
{
	public class RptPlatesWeight : RptWeight
	{
		protected SortedList NodeWeightList = new SortedList ();

		public RptPlatesWeight (IList pList) : base(pList)
		{
		
		}
		public override void GetSelected()
		{
			MassProcess p = new MassProcess ();
			// Replaces the whole list on each call, so weights from an earlier selection are not
			// kept.
			NodeWeightList = p.GetPlateMaterialWeight (PlateList, 1);
		}

		
		public override void SetData ()
		{
			int count = NodeWeightList.Count;
			// Allocates one extra row, at index count, for the total.
			Data = new string[count + 1, 2];
			double totalForce = 0;
			for (int iList = 0; iList < count; iList++) {
				string nodeName = (string)NodeWeightList.GetKey(iList);
				// A node name that cannot be found leaves its row null, and its weight is left out
				// of the total.
				if (!DbScreen.Node.Get(nodeName))
					continue;
				// Only the Z component of the vector is used as the weight.
				double myforce = ((Double3D)NodeWeightList.GetByIndex(iList)).Z;
				totalForce += myforce;
				DrNode nCur = DbScreen.Node.Node;
				Data[iList, 0] = nCur.Name;
				Data [iList, 1] =  ToDisplayStringShort (Unit.FromDbForce (myforce));

			}

			Data [count, 0] = "//Total";
			Data[count,1] = ToDisplayStringShort(Unit.FromDbForce(totalForce));


		}

		public override void SetTitle ()
		{
			Title = "//CAP Weight Summary Report for Selected Plates " + GetTitleAppended ();
		}
		
		public override void SetHeaders ()
		{
			Headers = new string[]{"//Member_Name", "Dry_Weight(" + Unit.GetForceUnit()+")"};
		}
	}
}
