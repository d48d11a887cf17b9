using System;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Shows in the main window the structure deflected at a load step, its displacements
	/// magnified by the factors given for X, Y and Z.
	/// </summary>
	public class FrmDeflectedShapePlot : FrmResultsInputBase
	{
		protected NumericUpDown nudLoadStep;
		private TextBox txtX;
		private TextBox txtY;
		private TextBox txtZ;

		public FrmDeflectedShapePlot(Form parent) : base(parent)
		{
			Text = "Deflected Shape (" + CurrentLoadCaseName + ")";
			nudLoadStep = AddLoadStep("Load Step:");
			txtX = AddText("X Magnification:", DbScreen.DeformedAmplificationFactor.Data[0].ToString());
			txtY = AddText("Y Magnification:", DbScreen.DeformedAmplificationFactor.Data[1].ToString());
			txtZ = AddText("Z Magnification:", DbScreen.DeformedAmplificationFactor.Data[2].ToString());
			AddButton("&Plot", new EventHandler(btnPlot_Click));
			AddButton("&Undeflected", new EventHandler(btnUndeflected_Click));
		}

		/// <summary>
		/// Sets the magnification factors typed; false when one is not a number.
		/// </summary>
		protected bool SetMagnification()
		{
			double x, y, z;
			if (!GetDouble(txtX, "X Magnification", out x) || !GetDouble(txtY, "Y Magnification", out y) || !GetDouble(txtZ, "Z Magnification", out z))
				return false;
			DbScreen.DeformedAmplificationFactor.Set(x, y, z, 1, 1, 1);
			DbScreen.ModeShapeScale = 0;
			return true;
		}

		private void btnPlot_Click(object sender, EventArgs e)
		{
			if (!IsDataGoodAfterReinitialize() || !SetMagnification())
				return;
			DbScreen.SetDisplayParameters((int)nudLoadStep.Value);
			Draw();
		}

		private void btnUndeflected_Click(object sender, EventArgs e)
		{
			DbScreen.DeformedAmplificationFactor.Set(0, 0, 0, 1, 1, 1);
			Draw();
		}

		public override void RefreshData(bool always)
		{
			if (!always && !IsLoadCaseChanged())
				return;
			RenewLoadCaseName();
			NeedToReprocess();
			Text = "Deflected Shape (" + CurrentLoadCaseName + ")";
			nudLoadStep.Maximum = Math.Max(MaxLoadStep, 0);
		}
	}
}
