/*
 * Shows the force profile at one load step: for each name of the list, read as an elevation, one
 * value per checked component comes from the inherited ReadSeries with first and last load step
 * both set to the last load step field. Plot gives one graph per component, with force on the
 * horizontal axis and elevation on the vertical one. Table gives one row per elevation and one
 * column per component. The first load step field is not used.
 */
using System;
using System.Windows.Forms;

using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// The force profile of the structure at the last load step given: the total force above
	/// each elevation of the list, plotted against the elevation or tabulated.
	/// </summary>
	public class FrmForceProfile : FrmElevationForce
	{
		public FrmForceProfile(Form parent) : base(parent, "Force Profile")
		{
		}

		/// <summary>
		/// The forces of component comp at load step ls above the elevations, in display units.
		/// </summary>
		private double[,] ReadProfile(string[] elevations, int comp, int ls)
		{
			// One row per elevation and a single column.
			double[,] f = new double[elevations.Length, 1];
			float[] y = new float[1];
			for (int i = 0; i < elevations.Length; i++)
			{
				// Reset first, so an elevation whose read writes nothing shows 0 and not the value
				// of the one before.
				y[0] = 0;
				// Equal first and last load step read a single value.
				ReadSeries(elevations[i], comp, ls, ls, y);
				f[i, 0] = y[0];
			}
			return f;
		}

		private double[] GetElevations(string[] names)
		{
			double[] z = new double[names.Length];
			for (int i = 0; i < z.Length; i++)
				z[i] = double.Parse(names[i]);
			return z;
		}

		protected override void btnPlot_Click(object sender, EventArgs e)
		{
			string[] names = GetNames();
			if (names == null || !IsDataGoodAfterReinitialize())
				return;
			int ls = (int)nudLastLoadStep.Value;
			double[] z = GetElevations(names);
			foreach (int comp in GetCheckedComponents())
			{
				double[,] f = ReadProfile(names, comp, ls);
				// Force goes on the x axis and elevation on the y axis, so the profile is drawn
				// upright as one curve.
				double[] x = new double[z.Length];
				for (int i = 0; i < x.Length; i++)
					x[i] = f[i, 0];
				double[,] y = new double[z.Length, 1];
				for (int i = 0; i < z.Length; i++)
					y[i, 0] = z[i];
				string component = lstComponents.Items[comp].ToString();
				new FrmShowCapView2DPlots(x, y, new string[] { "LS " + ls }, "Force Profile " + component, component, "Elevation",
					GetUnit(comp), Unit.GetLengthUnit(), LoadCaseUtil.GetProjectTitle()).ShowFirst(this);
			}
		}

		protected override void btnTable_Click(object sender, EventArgs e)
		{
			string[] names = GetNames();
			if (names == null || !IsDataGoodAfterReinitialize())
				return;
			int ls = (int)nudLastLoadStep.Value;
			int[] comps = GetCheckedComponents();
			double[,] data = new double[names.Length, comps.Length];
			string[] headers = new string[comps.Length];
			for (int j = 0; j < comps.Length; j++)
			{
				double[,] f = ReadProfile(names, comps[j], ls);
				for (int i = 0; i < names.Length; i++)
					data[i, j] = f[i, 0];
				// Headers join the component and its unit, e.g. a component "Fx" with unit "kN"
				// gives "Fx(kN)".
				headers[j] = lstComponents.Items[comps[j]] + "(" + GetUnit(comps[j]) + ")";
			}
			new FrmViewTable(GetElevations(names), data, "//Elevation(" + Unit.GetLengthUnit() + ")", headers,
				"//Force Profile at Load Step " + ls + ProjectAndLoadCaseNames()).ShowTable(this);
		}
	}
}
