/*
 * Builds one table at a single load step, with one row per selected lumped node element: its name,
 * then each component of FrmLumpedNodeForces.Components, read through
 * FrmLsHistoryBase.ReadElementComponent and turned into display units. Nothing is shown when no
 * element is selected.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Reports the forces of the selected lumped node elements at one load step.
	/// </summary>
	public class FrmRptLnForces : FrmSingleLoadStepReport
	{
		public FrmRptLnForces(Form parent) : base(parent, "Lumped Node Force Report", new int[0])
		{
		}

		protected override void btnReport_Click(object sender, EventArgs e)
		{
			if (!IsDataGoodAfterReinitialize())
				return;
			ArrayList lumpedNodes = DbScreen.LumpedNodeE.GetSelectedList();
			if (lumpedNodes.Count == 0)
			{
				MessageBox.Show("No lumped node elements are selected.", "Action Order Error!");
				return;
			}
			int ls = (int)nudLoadStep.Value;
			string[] components = FrmLumpedNodeForces.Components;
			string[,] data = new string[lumpedNodes.Count, components.Length + 1];
			string[] headers = new string[components.Length + 1];
			headers[0] = "//Lumped_Node";
			for (int j = 0; j < components.Length; j++)
				headers[j + 1] = components[j] + "(" + (j < 3 ? Unit.GetForceUnit() : Unit.GetMomentUnit()) + ")";
			float[] y = new float[1];
			for (int i = 0; i < lumpedNodes.Count; i++)
			{
				string name = ((Entity)lumpedNodes[i]).Name;
				data[i, 0] = name;
				for (int j = 0; j < components.Length; j++)
				{
					// Reset, so a read that writes nothing starts from 0.
					y[0] = 0;
					// Components are 1 based in the post files, hence j + 1.
					bool found = FrmLsHistoryBase.ReadElementComponent(DbScreen.LumpedNodeE, name, j + 1, ls, ls, y);
					double m = j < 3 ? Unit.GetForceMultiplier() : Unit.GetMomentMultiplier();
					// A missing result becomes an empty cell; otherwise, e.g., 1000 with
					// multiplier 0.001 gives "1".
					data[i, j + 1] = found ? (y[0] * m).ToString() : "";
				}
			}
			new FrmViewTable(data, headers, "//Lumped Node Forces at Load Step " + ls + ProjectAndLoadCaseNames(), "").ShowTable(this);
		}
	}
}
