using System;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Base of the result dialogs. It keeps the unit system and the load case the dialog shows,
	/// tells when either changed in the main window, and holds the last load step of the load
	/// case results (-1 when there are none).
	/// </summary>
	public class FrmResultsBase : FrmCapBase
	{
		protected UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		protected string CurrentLoadCaseName;
		protected int MaxLoadStep = -1;

		/// <summary>
		/// Settings of the last data read (see SetDataParameters); null when the data must be
		/// read again.
		/// </summary>
		private object[] dataParameters;

		private static readonly string[] GlobalDofLabels = { "Fx", "Fy", "Fz", "Mx", "My", "Mz" };

		public FrmResultsBase()
		{
			RenewLoadCaseName();
			NeedToReprocess();
		}

		public FrmResultsBase(Form parent) : base(parent)
		{
			RenewLoadCaseName();
			NeedToReprocess();
		}

		/// <summary>
		/// Label of global degree of freedom dof, 1 to 6: Fx, Fy, Fz, Mx, My, Mz.
		/// </summary>
		public static string Get6GlobalDofLabel(int dof)
		{
			return GlobalDofLabels[dof - 1];
		}

		public bool IsUnitChanged()
		{
			return !Unit.GetName().Equals(GS.GetString(CapPropList.UNIT_SYSTEM));
		}

		public bool RenewUnit()
		{
			if (!IsUnitChanged())
				return false;
			Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
			return true;
		}

		public bool IsLoadCaseChanged()
		{
			return !Equals(CurrentLoadCaseName, LoadCaseUtil.GetLoadCaseNameOnly());
		}

		public void RenewLoadCaseName()
		{
			CurrentLoadCaseName = LoadCaseUtil.GetLoadCaseNameOnly();
		}

		/// <summary>
		/// Rereads the last load step of the current load case and drops the settings of the last
		/// data read, so the next request reads the results again.
		/// </summary>
		protected void NeedToReprocess()
		{
			dataParameters = null;
			MaxLoadStep = LoadCaseUtil.GetMaxLoadStep();
		}

		/// <summary>
		/// Brings the dialog up to date with the unit system and load case of the main window;
		/// always forces the update.
		/// </summary>
		public virtual void RefreshData(bool always)
		{
		}

		protected virtual bool IsDataGood()
		{
			if (MaxLoadStep > 0)
				return true;
			MessageBox.Show("No analysis data for Load Case " + CurrentLoadCaseName +
				" are available for processing. Perform SeaStar analysis before executing this option", "Information");
			return false;
		}

		protected bool IsDataGoodAfterReinitialize()
		{
			RefreshData(false);
			return IsDataGood();
		}

		/// <summary>
		/// Records the settings of the data just read.
		/// </summary>
		protected void SetDataParameters(string memberList, int endsn, int startsn, int dof, string lcName, string unitName)
		{
			dataParameters = new object[] { memberList, endsn, startsn, dof, lcName, unitName };
		}

		/// <summary>
		/// True when the data read last had these same settings, so it need not be read again.
		/// </summary>
		protected bool NoDataParametersChange(string memberList, int endsn, int startsn, int dof, string lcName, string unitName)
		{
			if (dataParameters == null)
				return false;
			object[] now = { memberList, endsn, startsn, dof, lcName, unitName };
			for (int i = 0; i < now.Length; i++)
			{
				if (!Equals(now[i], dataParameters[i]))
					return false;
			}
			return true;
		}

		protected bool isLoadCaseSelected()
		{
			string lc = GS.ProjProp.GetString(CapPropList.LOAD_CASE_NAME);
			if (lc != null && lc.Length > 0)
				return true;
			MessageBox.Show("No load case is selected. Please select a load case first.", "Action Order Error!");
			return false;
		}

		/// <summary>
		/// Shows the dialog modally over its parent when a load case is selected.
		/// </summary>
		public virtual DialogResult CheckAndShow()
		{
			if (!isLoadCaseSelected())
				return DialogResult.Cancel;
			return ShowDialogAt();
		}

		protected void ShowNoResults(string name)
		{
			MessageBox.Show("No results are found for " + name + " in Load Case " + CurrentLoadCaseName + ".", "Information");
		}

		/// <summary>
		/// The project and load case names appended to table and plot titles.
		/// </summary>
		protected string ProjectAndLoadCaseNames()
		{
			return " - " + LoadCaseUtil.GetProjectTitle();
		}

		protected void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
