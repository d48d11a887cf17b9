using System.Windows.Forms;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Before a change of the model (or of the load case when LoadCaseOnly) makes the analysis
	/// results out of date, asks once whether to remove them. Inquiry off never asks.
	/// </summary>
	public class RemoveResultsInquiry
	{
		public bool Inquiry = true;
		public bool LoadCaseOnly;
		private bool resultsExist;

		public RemoveResultsInquiry() { }
		public RemoveResultsInquiry(RemoveResultsInquiry r)
		{
			Inquiry = r.Inquiry;
			LoadCaseOnly = r.LoadCaseOnly;
			resultsExist = r.resultsExist;
		}
		/// <summary>
		/// Looks again for results of the project, or of the current load case.
		/// </summary>
		public void Reset()
		{
			resultsExist = LoadCaseOnly
				? System.IO.File.Exists(LoadCaseUtil.GetLoadCaseFullName() + "\\" + LoadCaseUtil.InputFileName)
				: LoadCaseUtil.DoResultsExist();
		}
		public void SetResultsExistFlagAfterLcRun()
		{
			resultsExist = true;
		}
		/// <summary>
		/// Returns -1 when the user cancels the change, 1 when the results were removed, 0 when
		/// they are kept or there is nothing to ask.
		/// </summary>
		public int Process(IWin32Window owner)
		{
			if (!Inquiry || !resultsExist) return 0;
			DialogResult r = MessageBox.Show(owner, "This change makes the existing analysis results out of date. Do you want to remove the results?",
				"Analysis Results", MessageBoxButtons.YesNoCancel);
			if (r == DialogResult.Cancel) return -1;
			resultsExist = false;
			if (r != DialogResult.Yes) return 0;
			if (LoadCaseOnly) LoadCaseUtil.DeleteLcResultFiles(LoadCaseUtil.GetLoadCaseFullName());
			else LoadCaseUtil.DeleteAllResultFiles();
			return 1;
		}
	}
}
