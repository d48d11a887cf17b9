using System;
using System.Windows.Forms;

using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// The largest displacements (node offsets) of the nodes of a list over a range of load
	/// steps: Table lists, for each node and checked component, the minimum and maximum values
	/// and the load steps where they occur; Plot draws the histories.
	/// </summary>
	public class FrmNodesMaxDisplacement : FrmNodalDisplacement
	{
		public FrmNodesMaxDisplacement(Form parent) : base(parent, "Nodal Maximum Displacement")
		{
		}

		protected override void btnTable_Click(object sender, EventArgs e)
		{
			int startsn = (int)nudFirstLoadStep.Value;
			int endsn = (int)nudLastLoadStep.Value;
			if (!IsDataGoodAfterReinitialize() || !AreLoadStepsGood(startsn, endsn))
				return;
			string[] names = GetNames();
			if (names == null)
				return;
			int[] comps = GetCheckedComponents();
			string[,] data = new string[names.Length * comps.Length, 7];
			int row = 0;
			foreach (int comp in comps)
			{
				string[] labels;
				float[,] y = ReadCurves(names, comp, startsn, endsn, out labels);
				for (int j = 0; j < labels.Length; j++)
				{
					int iMin = 0, iMax = 0;
					for (int i = 1; y != null && i < y.GetLength(0); i++)
					{
						if (y[i, j] < y[iMin, j]) iMin = i;
						if (y[i, j] > y[iMax, j]) iMax = i;
					}
					data[row, 0] = labels[j];
					data[row, 1] = lstComponents.Items[comp].ToString().Replace(' ', '_');
					data[row, 2] = GetUnit(comp);
					data[row, 3] = y == null ? "" : y[iMin, j].ToString();
					data[row, 4] = (startsn + iMin).ToString();
					data[row, 5] = y == null ? "" : y[iMax, j].ToString();
					data[row, 6] = (startsn + iMax).ToString();
					row++;
				}
			}
			string[] headers = { "//Node", "Component", "Unit", "Minimum", "Min_Load_Step", "Maximum", "Max_Load_Step" };
			new FrmViewTable(data, headers, "//Nodal Maximum Displacements, Load Steps " + startsn + " to " + endsn + ProjectAndLoadCaseNames(), "").ShowTable(this);
		}
	}
}
