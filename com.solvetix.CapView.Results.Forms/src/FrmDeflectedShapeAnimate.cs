using System;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Animates the deflected shape in the main window (and its 3D view) over a range of load
	/// steps, or saves the animation of the 3D view as a video. One animation window at a time.
	/// </summary>
	public class FrmDeflectedShapeAnimate : FrmResultsInputBase
	{
		/// <summary>
		/// True while an animation window is open.
		/// </summary>
		public static bool IsOpened;
		private PictureBox picMain;
		private NumericUpDown nudFirst;
		private NumericUpDown nudLast;
		private NumericUpDown nudIncrement;
		private TextBox txtMagnification;
		private Timer timer;
		private int CurrentStep;

		public FrmDeflectedShapeAnimate(Form parent, PictureBox picMain, IRendering rendering) : base(parent)
		{
			this.picMain = picMain;
			Rendering = rendering;
			Text = "Animate Deflected Shape (" + CurrentLoadCaseName + ")";
			nudFirst = AddLoadStep("First Load Step:");
			nudFirst.Value = 0;
			nudLast = AddLoadStep("Last Load Step:");
			nudIncrement = AddLoadStep("Step Increment:");
			nudIncrement.Minimum = 1;
			nudIncrement.Value = 1;
			txtMagnification = AddText("Magnification:", DbScreen.DeformedAmplificationFactor.Data[0].ToString());
			AddButton("&Start/Stop", new EventHandler(btnStart_Click));
			AddButton("Save &Video", new EventHandler(btnVideo_Click));
			timer = new Timer();
			timer.Interval = 200;
			timer.Tick += new EventHandler(timer_Tick);
			IsOpened = true;
			Closed += new EventHandler(FrmDeflectedShapeAnimate_Closed);
		}

		private void btnStart_Click(object sender, EventArgs e)
		{
			if (timer.Enabled)
			{
				timer.Stop();
				return;
			}
			double m;
			if (!IsDataGoodAfterReinitialize() || !GetDouble(txtMagnification, "Magnification", out m))
				return;
			DbScreen.DeformedAmplificationFactor.Set(m, m, m, 1, 1, 1);
			DbScreen.ModeShapeScale = 0;
			CurrentStep = (int)nudFirst.Value;
			timer.Start();
		}

		/// <summary>
		/// Shows the next load step, going back to the first one after the last.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
			if (CurrentStep > (int)nudLast.Value)
				CurrentStep = (int)nudFirst.Value;
			DbScreen.SetDisplayParameters(CurrentStep);
			Draw();
			if (picMain != null)
				picMain.Refresh();
			CurrentStep += (int)nudIncrement.Value;
		}

		private void btnVideo_Click(object sender, EventArgs e)
		{
			if (!IsDataGoodAfterReinitialize())
				return;
			timer.Stop();
			Rendering.SaveVideoToFile((int)nudFirst.Value, (int)nudLast.Value, (int)nudIncrement.Value, this);
		}

		private void FrmDeflectedShapeAnimate_Closed(object sender, EventArgs e)
		{
			timer.Stop();
			IsOpened = false;
		}
	}
}
