using System.Collections;
using System.Windows.Forms;

using com.solvetix.CapView.CodeCheck;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Base of the rainflow and spectral fatigue forms: the input file names of the load case and
	/// the S-N curve and SCF data steps they share.
	/// </summary>
	public class FrmFatigue : FrmCapBase
	{
		/// <summary>Load case folder; null until RefreshData takes the current load case.</summary>
		protected string InpFolderName;
		protected string FatFileName;
		protected string InpFileName;
		protected string StressFileName;

		public virtual void RefreshData()
		{
		}

		/// <summary>
		/// The SCF file: 0 the load case override file, 1 the global project file.
		/// </summary>
		protected string GetScfFileLocation(int locationType)
		{
			return FatigueFile.GetInputFileFullName(locationType, FatigueScfFile.InputFileNameStatic);
		}

		/// <summary>Opens the S-N curve file for editing and offers to save changes.</summary>
		protected void DisplaySnFile()
		{
			new FrmEditSnFile().ShowDialog(true);
		}

		/// <summary>Plots every S-N curve of the project on log-log axes.</summary>
		protected void PlotSNCurves()
		{
			FatigueSnFile snFile = new FatigueSnFile();
			if (!snFile.ReadAndClose(true) || snFile.Curves.Count == 0)
			{
				MessageBox.Show("No S-N curve data are available to plot.");
				return;
			}

			UnitSystem unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
			IList cycles = snFile.GetCommonPointsOfCylces();
			double[] x = new double[cycles.Count];
			double[,] y = new double[cycles.Count, snFile.Curves.Count];
			string[] names = new string[snFile.Curves.Count];
			for (int j = 0; j < snFile.Curves.Count; j++)
			{
				FatigueSnCurve curve = (FatigueSnCurve)snFile.Curves[j];
				names[j] = curve.Description;
				for (int i = 0; i < cycles.Count; i++)
				{
					x[i] = (double)cycles[i];
					y[i, j] = unit.FromDbStress(curve.GetStress(x[i]));
				}
			}
			new FrmPlotLogLog(x, y, names, "S-N Curves", "Cycles to Failure", "Hot Spot Stress", "N", unit.GetStressUnit(),
				LoadCaseUtil.GetProjectTitle()).ShowFirst(this);
		}

		/// <summary>
		/// Reads the SCF data of the load case and lists the fatigue check members that have none.
		/// </summary>
		protected void CheckSCFData()
		{
			FatigueScfFile scfFile = new FatigueScfFile(LoadCaseUtil.GetLoadCaseFullName());
			scfFile.ReadAndClose(DbNode.GetFatigueNodeNames());

			ArrayList missing = new ArrayList();
			foreach (string name in DbGenericMember.GetAllFatigueCheckMemberNames(false))
			{
				bool found = false;
				foreach (string key in scfFile.ScfList.Keys)
				{
					if (key.StartsWith(name + "-"))
					{
						found = true;
						break;
					}
				}
				if (!found) missing.Add(name);
			}

			if (missing.Count == 0)
				MessageBox.Show("SCF data are found for all " + scfFile.ScfList.Count + " fatigue check member ends.");
			else
				new MessageTextBox(StringUtil.GetNameListString(missing, ", "), "Fatigue Check Members without SCF Data (" + missing.Count + ")");
		}
	}
}
