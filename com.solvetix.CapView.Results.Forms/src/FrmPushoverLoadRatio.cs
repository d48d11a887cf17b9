using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// The pushover curve: the load level of the static (STAT) macros of the load factor file
	/// against the displacement of the deck nodes of a list, in the checked directions.
	/// </summary>
	public class FrmPushoverLoadRatio : FrmLsHistoryBase
	{
		private static readonly string[] Components = { "X Displacement", "Y Displacement", "Z Displacement" };

		public FrmPushoverLoadRatio(Form parent)
			: base(parent, "Pushover Load Ratio", "Deck Nodes:", Components, DbScreen.Node)
		{
		}

		protected override string GetUnit(int comp)
		{
			return Unit.GetLengthUnit();
		}

		protected override bool ReadSeries(string name, int comp, int startsn, int endsn, float[] y)
		{
			ToSeaStar.GetNodeDisp(new float[y.Length], y, DbScreen.Node.GetNodeNumber(name), comp + 1, startsn, endsn);
			Scale(y, Unit.GetLengthMultiplier());
			return true;
		}

		/// <summary>
		/// One plot per checked direction: the load level against the displacement of each node.
		/// </summary>
		protected override void btnPlot_Click(object sender, EventArgs e)
		{
			int startsn = (int)nudFirstLoadStep.Value;
			int endsn = (int)nudLastLoadStep.Value;
			string[] names = GetNames();
			if (names == null || !IsDataGoodAfterReinitialize() || !AreLoadStepsGood(startsn, endsn))
				return;
			double[] ratios = ToSeaStar.GetUnbalanceLoad(true, "STAT", startsn, endsn);
			if (ratios == null)
			{
				MessageBox.Show("No load levels are found in the load factor file.", "Information");
				return;
			}
			foreach (int comp in GetCheckedComponents())
			{
				ArrayList xs = new ArrayList();
				ArrayList ys = new ArrayList();
				foreach (string name in names)
				{
					float[] x = new float[endsn - startsn + 1];
					ReadSeries(name, comp, startsn, endsn, x);
					xs.Add(x);
					ys.Add(ratios);
				}
				string component = lstComponents.Items[comp].ToString();
				new FrmShowCapView2DPlots(xs, ys, names, "Pushover Load Ratio vs. " + component, component, "Load Ratio",
					GetUnit(comp), "", LoadCaseUtil.GetProjectTitle()).ShowFirst(this);
			}
		}
	}
}
