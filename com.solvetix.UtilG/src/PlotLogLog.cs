using System;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// PlotOut on logarithmic x and y scales with whole decades as ticks. Points with a value of
	/// zero or less are left out.
	/// </summary>
	public class PlotLogLog : PlotOut
	{
		public PlotLogLog(double[] xData, double[,] yData, string[] names, string title,
			string xLabel, string yLabel, string xUnit, string yUnit, string projectTitle)
			: base(xData, yData, names, title, xLabel, yLabel, xUnit, yUnit, projectTitle)
		{
		}

		/// <summary>
		/// gridLines draws a line at every decade inside the plot; thickCurves doubles the curve width.
		/// </summary>
		public void Draw(bool gridLines, bool thickCurves)
		{
			GridLines = gridLines;
			double thickness = DefaultCurveThickness;
			if (thickCurves) DefaultCurveThickness = 2 * thickness;
			Draw();
			DefaultCurveThickness = thickness;
		}

		public override double GetXValue(double x)
		{
			return Math.Log10(x);
		}

		public override double GetYValue(double y)
		{
			return Math.Log10(y);
		}

		protected override void SetTicks(double min, double max, out double ticMin, out double ticMax, out double step)
		{
			if (min > max) { min = 0; max = 1; }
			step = 1;
			ticMin = Math.Floor(min);
			ticMax = Math.Ceiling(max);
			if (ticMax == ticMin) ticMax = ticMin + 1;
		}

		protected override string TickLabel(double v, double step)
		{
			return Math.Pow(10, v).ToString("G4");
		}
	}
}
