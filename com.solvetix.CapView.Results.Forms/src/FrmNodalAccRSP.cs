using System;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// The acceleration response spectrum of a node: the acceleration history of the node in
	/// one direction (SSModel.nac) drives single degree of freedom oscillators of the periods
	/// and damping given, and their pseudo accelerations (omega^2 times the largest
	/// displacement) are plotted and tabulated against the period.
	/// </summary>
	public class FrmNodalAccRSP : FrmResultsInputBase
	{
		private static readonly string[] Directions = { "X", "Y", "Z" };
		private ComboBox cmbNode;
		private ComboBox cmbDirection;
		private TextBox txtDamping;
		private TextBox txtFirstPeriod;
		private TextBox txtLastPeriod;
		private NumericUpDown nudPeriods;

		public FrmNodalAccRSP(Form parent) : base(parent)
		{
			Text = "Nodal Acceleration Response Spectrum (" + CurrentLoadCaseName + ")";
			cmbNode = AddRow("Node:", new ComboBox());
			cmbNode.Items.AddRange(DbScreen.Node.GetEntityNames());
			cmbNode.Text = DbScreen.GetLastSelectedNodeName();
			cmbDirection = AddCombo("Direction:", Directions, 0);
			txtDamping = AddText("Damping (%):", "5");
			txtFirstPeriod = AddText("First Period (sec):", "0.05");
			txtLastPeriod = AddText("Last Period (sec):", "5");
			nudPeriods = AddRow("Number of Periods:", new NumericUpDown());
			nudPeriods.Minimum = 2;
			nudPeriods.Maximum = 10000;
			nudPeriods.Value = 100;
			AddButton("&Plot", new EventHandler(btnPlot_Click));
			AddButton("&Table", new EventHandler(btnTable_Click));
		}

		/// <summary>
		/// The largest displacement of an oscillator of period t and damping ratio zeta under base
		/// accelerations acc at times time, by Newmark's average acceleration method, starting at
		/// rest.
		/// </summary>
		public static double GetMaximumDisplacement(double[] time, double[] acc, double t, double zeta)
		{
			double w = 2 * Math.PI / t;
			double k = w * w, c = 2 * zeta * w;
			double u = 0, v = 0, a = -acc[0], max = 0;
			for (int i = 1; i < time.Length; i++)
			{
				double dt = time[i] - time[i - 1];
				if (dt <= 0)
					continue;
				double kHat = k + 2 * c / dt + 4 / (dt * dt);
				double p = -acc[i] + (4 / (dt * dt) + 2 * c / dt) * u + (4 / dt + c) * v + a;
				double uNew = p / kHat;
				double vNew = 2 * (uNew - u) / dt - v;
				a = 4 * (uNew - u) / (dt * dt) - 4 * v / dt - a;
				u = uNew;
				v = vNew;
				max = Math.Max(max, Math.Abs(u));
			}
			return max;
		}

		/// <summary>
		/// The periods in x and the pseudo accelerations in y, in display units; false after a
		/// message when the input or the results are not good.
		/// </summary>
		private bool Compute(out double[] periods, out double[,] sa)
		{
			periods = null;
			sa = null;
			double damping, t1, t2;
			if (!IsDataGoodAfterReinitialize() || !GetDouble(txtDamping, "Damping", out damping)
				|| !GetDouble(txtFirstPeriod, "First Period", out t1) || !GetDouble(txtLastPeriod, "Last Period", out t2))
				return false;
			int nodeNumber = DbScreen.Node.GetNodeNumber(cmbNode.Text);
			if (nodeNumber <= 0 || t1 <= 0 || t2 <= t1)
			{
				MessageBox.Show("A valid node and periods 0 < First Period < Last Period are needed.", "Data Error");
				return false;
			}
			int n = MaxLoadStep + 1;
			float[] x = new float[n];
			float[] y = new float[n];
			ToSeaStar.GetNodeAccel(x, y, nodeNumber, cmbDirection.SelectedIndex + 1, 0, MaxLoadStep);
			double[] time = new double[n];
			double[] acc = new double[n];
			for (int i = 0; i < n; i++)
			{
				time[i] = x[i];
				acc[i] = y[i];
			}
			int count = (int)nudPeriods.Value;
			periods = new double[count];
			sa = new double[count, 1];
			double m = Unit.GetLengthMultiplier();
			for (int i = 0; i < count; i++)
			{
				periods[i] = t1 + (t2 - t1) * i / (count - 1);
				double w = 2 * Math.PI / periods[i];
				sa[i, 0] = w * w * GetMaximumDisplacement(time, acc, periods[i], damping / 100) * m;
			}
			return true;
		}

		private string GetTitle()
		{
			return "Node " + cmbNode.Text + " " + cmbDirection.Text + " Acceleration Response Spectrum (" + txtDamping.Text + "% Damping)";
		}

		private void btnPlot_Click(object sender, EventArgs e)
		{
			double[] periods;
			double[,] sa;
			if (!Compute(out periods, out sa))
				return;
			new FrmShowCapView2DPlots(periods, sa, new string[] { cmbNode.Text }, GetTitle(), "Period", "Pseudo Acceleration",
				"sec", Unit.GetAccelerationUnit(), LoadCaseUtil.GetProjectTitle()).ShowFirst(this);
		}

		private void btnTable_Click(object sender, EventArgs e)
		{
			double[] periods;
			double[,] sa;
			if (!Compute(out periods, out sa))
				return;
			new FrmViewTable(periods, sa, "//Period(sec)", new string[] { "Pseudo_Acceleration(" + Unit.GetAccelerationUnit() + ")" },
				"//" + GetTitle() + ProjectAndLoadCaseNames()).ShowTable(this);
		}
	}
}
