using System;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Colours the members and joints of the main window by their largest interaction ratios of
	/// the code check, up to or at a load step, in the current load case or over all load cases
	/// of the selected analysis group. One such window at a time; closing it returns the display
	/// to the default plot mode.
	/// </summary>
	public class FrmMaxIRPlot : FrmResultsInputBase
	{
		/// <summary>
		/// True while an interaction ratio window is open.
		/// </summary>
		public static bool IsOpened;
		private static readonly string[] Displays = { "Member IR", "Joint IR", "Member and Joint IR" };
		private static readonly string[] Values = { "None", "All members", "Selected members" };
		private bool IsGroup;
		private NumericUpDown nudLoadStep;
		private ComboBox cmbDisplay;
		private ComboBox cmbValues;
		private CheckBox chkPrevious;

		public FrmMaxIRPlot(Form parent, bool isGroup, IRendering rendering) : base(parent)
		{
			IsGroup = isGroup;
			Rendering = rendering;
			if (isGroup)
			{
				DbScreen.SelectedAGroup.ReadAndCleanup(LoadCaseUtil.GetAnalysisGroupFullFileName());
				MaxLoadStep = LoadCaseUtil.GetMaxLoadStepForCodeCheck(DbScreen.SelectedAGroup.LoadCases);
				Text = "Maximum Interaction Ratios (" + GS.GetString(CapPropList.ANALYSIS_GROUP_NAME) + ")";
			}
			else
			{
				Text = "Maximum Interaction Ratios (" + CurrentLoadCaseName + ")";
			}
			nudLoadStep = AddLoadStep("Load Step:");
			cmbDisplay = AddCombo("Display:", Displays, DbScreen.maxIrOption.IrDisplayType);
			cmbValues = AddCombo("Values shown for:", Values, DbScreen.maxIrOption.DisplayValueOption);
			chkPrevious = AddWide(new CheckBox());
			chkPrevious.Text = "Include ratios of previous load steps";
			chkPrevious.Checked = DbScreen.maxIrOption.includePrevious;
			AddButton("&Plot", new EventHandler(btnPlot_Click));
			IsOpened = true;
			Closed += new EventHandler(FrmMaxIRPlot_Closed);
		}

		private void btnPlot_Click(object sender, EventArgs e)
		{
			DbScreen.PlotMode = DbScreen.PLOT_MODE_IR;
			DbScreen.DisplayGroup = IsGroup ? GS.GetString(CapPropList.ANALYSIS_GROUP_NAME) : "";
			DbScreen.maxIrOption.IrDisplayType = cmbDisplay.SelectedIndex;
			DbScreen.maxIrOption.DisplayValueOption = cmbValues.SelectedIndex;
			DbScreen.maxIrOption.includePrevious = chkPrevious.Checked;
			DbScreen.maxIrOption.currentloadStep = (int)nudLoadStep.Value;
			if (!IsGroup)
				DbScreen.SetDisplayParameters((int)nudLoadStep.Value);
			Draw();
		}

		private void FrmMaxIRPlot_Closed(object sender, EventArgs e)
		{
			IsOpened = false;
			if (DbScreen.PlotMode != DbScreen.PLOT_MODE_IR)
				return;
			DbScreen.PlotMode = DbScreen.PLOT_MODE_DEFAULT;
			DbScreen.DisplayGroup = "";
			Draw();
		}
	}
}
