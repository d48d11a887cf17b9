using System;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Shows in the main window the members that have yielded (inelastic events of the
	/// analysis) up to or at a load step. Closing the dialog returns the display to the default
	/// plot mode.
	/// </summary>
	public class FrmInelasticPlot : FrmResultsInputBase
	{
		private NumericUpDown nudLoadStep;
		private CheckBox chkPrevious;
		private CheckBox chkWorst;

		public FrmInelasticPlot(Form parent, IRendering rendering) : base(parent)
		{
			Rendering = rendering;
			Text = "Inelastic Events (" + CurrentLoadCaseName + ")";
			nudLoadStep = AddLoadStep("Load Step:");
			chkPrevious = AddWide(new CheckBox());
			chkPrevious.Text = "Include events of previous load steps";
			chkPrevious.Checked = DbScreen.inelasticEventOption.includePrevious;
			chkWorst = AddWide(new CheckBox());
			chkWorst.Text = "Preserve the worst event";
			chkWorst.Checked = DbScreen.inelasticEventOption.preserveWorst;
			AddButton("&Plot", new EventHandler(btnPlot_Click));
			Closed += new EventHandler(FrmInelasticPlot_Closed);
		}

		private void btnPlot_Click(object sender, EventArgs e)
		{
			if (!IsDataGoodAfterReinitialize())
				return;
			DbScreen.PlotMode = DbScreen.PLOT_MODE_INELASTIC;
			DbScreen.inelasticEventOption.includePrevious = chkPrevious.Checked;
			DbScreen.inelasticEventOption.preserveWorst = chkWorst.Checked;
			DbScreen.SetDisplayParameters((int)nudLoadStep.Value);
			Draw();
		}

		private void FrmInelasticPlot_Closed(object sender, EventArgs e)
		{
			if (DbScreen.PlotMode != DbScreen.PLOT_MODE_INELASTIC)
				return;
			DbScreen.PlotMode = DbScreen.PLOT_MODE_DEFAULT;
			Draw();
		}
	}
}
