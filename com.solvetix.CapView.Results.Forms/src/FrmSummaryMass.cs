using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Summary of the masses of the SeaStar analysis of the current load case (SSModel.out): the
	/// total masses in the X, Y and Z directions and the sums of the lumped nodal masses; the
	/// nodal masses themselves in a report.
	/// </summary>
	public class FrmSummaryMass : FrmResultsInputBase
	{
		private TextBox txtSummary;

		public FrmSummaryMass()
		{
			Text = "SeaStar Mass Summary (" + CurrentLoadCaseName + ")";
			txtSummary = new TextBox();
			txtSummary.Multiline = true;
			txtSummary.ReadOnly = true;
			txtSummary.Height = 150;
			txtSummary.Font = new System.Drawing.Font("Courier New", 9);
			AddWide(txtSummary);
			AddButton("&Nodal Masses", new EventHandler(btnNodal_Click));
			ShowSummary();
		}

		private void ShowSummary()
		{
			string lcPath = LoadCaseUtil.GetLoadCaseFullName();
			if (!FileUtil.FileExists(lcPath, "SSModel.out"))
			{
				txtSummary.Text = "No SeaStar results (SSModel.out) are found in load case " + CurrentLoadCaseName + ".";
				return;
			}
			double m = Unit.GetMassMultiplier();
			string unit = " (" + Unit.GetMassUnit() + ")";
			string text = "";
			Double3D total = new TotalMass(lcPath).Get();
			if (total != null)
				text += "Total mass" + unit + "\r\n  X: " + total.X * m + "\r\n  Y: " + total.Y * m + "\r\n  Z: " + total.Z * m + "\r\n";
			SortedList nodal = new SeaStarNodalMasses(lcPath).Get();
			if (nodal != null)
			{
				double[] sums = new double[3];
				foreach (object o in nodal.GetValueList())
				{
					double[] masses = ((DoubleBase)o).Data;
					for (int i = 0; i < 3; i++)
						sums[i] += masses[i];
				}
				text += "Lumped nodal masses of " + nodal.Count + " nodes" + unit + "\r\n  X: " + sums[0] * m + "\r\n  Y: " + sums[1] * m + "\r\n  Z: " + sums[2] * m;
			}
			txtSummary.Text = text;
		}

		private void btnNodal_Click(object sender, EventArgs e)
		{
			new RptMassSeaStar().ShowAt(this);
		}
	}
}
