using System;
using System.Windows.Forms;

using com.solvetix.CapView.Report;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Reports the results of one load step of the current load case: member forces, member
	/// deformations, gap forces, plate stresses or deflected node coordinates, for the selected
	/// objects.
	/// </summary>
	public class FrmSingleLoadStepReport : FrmResultsInputBase
	{
		protected const int MemberForces = 0, MemberDeformations = 1, GapForces = 2, PlateStresses = 3, DeflectedCoordinates = 4;
		private static readonly string[] Reports = { "Member Forces", "Member Deformations", "Gap Forces", "Plate Stresses", "Deflected Node Coordinates" };
		protected NumericUpDown nudLoadStep;
		private ComboBox cmbReport;
		/// <summary>
		/// The reports a Report click gives; null for the one chosen in the list.
		/// </summary>
		private int[] FixedReports;

		public FrmSingleLoadStepReport() : this(null, "Load Step Report", null)
		{
		}

		protected FrmSingleLoadStepReport(Form parent, string title, int[] fixedReports) : base(parent)
		{
			Text = title + " (" + CurrentLoadCaseName + ")";
			FixedReports = fixedReports;
			nudLoadStep = AddLoadStep("Load Step:");
			if (fixedReports == null)
				cmbReport = AddCombo("Report:", Reports, 0);
			AddButton("&Report", new EventHandler(btnReport_Click));
		}

		protected Rpt GetReport(int report, int loadStep)
		{
			switch (report)
			{
				case MemberForces: return new RptMemberForces(loadStep);
				case MemberDeformations: return new RptMembersDeformations(loadStep);
				case GapForces: return new RptGapForces(loadStep);
				case PlateStresses: return new RptPlateStresses(loadStep);
				default: return new RptDeflectedNodalCoordinates(loadStep);
			}
		}

		protected virtual void btnReport_Click(object sender, EventArgs e)
		{
			if (!IsDataGoodAfterReinitialize())
				return;
			int[] reports = FixedReports != null ? FixedReports : new int[] { cmbReport.SelectedIndex };
			foreach (int report in reports)
				GetReport(report, (int)nudLoadStep.Value).ShowAt(this);
		}

		public override void RefreshData(bool always)
		{
			if (!always && !RenewUnit() && !IsLoadCaseChanged())
				return;
			RenewLoadCaseName();
			NeedToReprocess();
			nudLoadStep.Maximum = Math.Max(MaxLoadStep, 0);
			nudLoadStep.Value = nudLoadStep.Maximum;
		}
	}
}
