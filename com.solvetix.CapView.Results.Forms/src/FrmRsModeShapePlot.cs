/*
 * Builds a dialog with a mode number, that mode's period, which is read-only, and a scale factor.
 * Plot passes the mode to DbScreen.Node and the scale to the shared DbScreen.ModeShapeScale, then
 * redraws. A zero scale is the state in which no mode shape is plotted, which is what closing
 * restores.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Shows in the main window a mode shape of the eigenvalue analysis, scaled by the factor
	/// given. Closing the dialog returns the display to the deflected shape.
	/// </summary>
	public class FrmRsModeShapePlot : FrmResultsInputBase
	{
		private NumericUpDown nudMode;
		private TextBox txtPeriod;
		private TextBox txtScale;
		private ArrayList Periods;

		public FrmRsModeShapePlot(Form parent, IRendering rendering) : base(parent)
		{
			Rendering = rendering;
			Text = "Mode Shape (" + CurrentLoadCaseName + ")";
			Periods = LoadCaseUtil.GetModeShapePeriods();
			nudMode = AddRow("Mode:", new NumericUpDown());
			nudMode.Minimum = 1;
			// Kept at least 1 to stay above Minimum; with no periods the period box stays empty.
			nudMode.Maximum = Math.Max(Periods.Count, 1);
			nudMode.ValueChanged += new EventHandler(nudMode_ValueChanged);
			txtPeriod = AddText("Period (sec):", "");
			txtPeriod.ReadOnly = true;
			// A scale used before is offered again; otherwise 100.
			txtScale = AddText("Scale Factor:", DbScreen.ModeShapeScale != 0 ? DbScreen.ModeShapeScale.ToString() : "100");
			AddButton("&Plot", new EventHandler(btnPlot_Click));
			// Fills the period of mode 1 before the dialog is shown.
			nudMode_ValueChanged(null, null);
			Closed += new EventHandler(FrmRsModeShapePlot_Closed);
		}

		private void nudMode_ValueChanged(object sender, EventArgs e)
		{
			int mode = (int)nudMode.Value;
			// Modes are 1 based and Periods is 0 based, e.g. mode 2 shows Periods[1].
			txtPeriod.Text = mode <= Periods.Count ? Periods[mode - 1].ToString() : "";
		}

		private void btnPlot_Click(object sender, EventArgs e)
		{
			double scale;
			// Nothing is plotted without periods or with a scale that GetDouble rejects.
			if (Periods.Count == 0 || !GetDouble(txtScale, "Scale Factor", out scale))
				return;
			DbScreen.Node.SetModeShape((int)nudMode.Value);
			DbScreen.ModeShapeScale = scale;
			Draw();
		}

		private void FrmRsModeShapePlot_Closed(object sender, EventArgs e)
		{
			// No redraw when no mode shape is on screen.
			if (DbScreen.ModeShapeScale == 0)
				return;
			DbScreen.ModeShapeScale = 0;
			Draw();
		}
	}
}
