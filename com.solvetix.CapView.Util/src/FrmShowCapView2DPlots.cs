using System;
using System.Collections;
using System.Drawing;

using com.solvetix.UtilG;
using com.solvetix.UtilG.Plots;

namespace com.solvetix.CapView.Util {
	/// <summary>
	/// Shows x-y curves as one chart image (PlotOut): a single x array for every curve, or one x
	/// array per curve in the ArrayList form; yData[i, j] is point i of curve j.
	/// </summary>
	public class FrmShowCapView2DPlots : FrmShowCapViewPlots {
		/// <summary>
		/// The chart shown; null before one is drawn.
		/// </summary>
		protected PlotOut plot;

		public FrmShowCapView2DPlots() {
		}

		public FrmShowCapView2DPlots(ArrayList xDataArray, ArrayList yDataArray, string[] names, string title,
			string xLabel, string yLabel, string xUnits, string yUnits, string projectTitle) {
			Show(new PlotOut(xDataArray, yDataArray, names, title, xLabel, yLabel, xUnits, yUnits, projectTitle));
		}

		public FrmShowCapView2DPlots(double[] xData, double[,] yData, string[] names, string title,
			string xLabel, string yLabel, string xUnits, string yUnits, string projectTitle)
			: this(xData, yData, names, title, xLabel, yLabel, xUnits, yUnits, projectTitle, (Color[])null) {
		}

		/// <summary>
		/// Curve specialLineNo is drawn in black and twice as thick.
		/// </summary>
		public FrmShowCapView2DPlots(double[] xData, double[,] yData, string[] names, string title,
			string xLabel, string yLabel, string xUnits, string yUnits, string projectTitle, int specialLineNo) {
			PlotOut p = new PlotOut(xData, yData, names, title, xLabel, yLabel, xUnits, yUnits, projectTitle);
			p.SetSpecialCurve(specialLineNo);
			Show(p);
		}

		/// <summary>
		/// penColors gives the colour of each curve; null keeps the default colours.
		/// </summary>
		public FrmShowCapView2DPlots(double[] xData, double[,] yData, string[] names, string title,
			string xLabel, string yLabel, string xUnits, string yUnits, string projectTitle, Color[] penColors) {
			Show(new PlotOut(xData, yData, names, title, xLabel, yLabel, xUnits, yUnits, projectTitle, penColors));
		}

		public FrmShowCapView2DPlots(double[] xData, double[,] yData, string[] names, string title,
			string xLabel, string yLabel, string xUnits, string yUnits, string projectTitle, PlotUtil.CurveUnits curveUnits)
			: this(xData, yData, names, title, xLabel, yLabel, xUnits, yUnits, projectTitle, (Color[])null) {
		}

		public FrmShowCapView2DPlots(float[] xData, float[,] yData, string[] names, string title,
			string xLabel, string yLabel, string xUnits, string yUnits, string projectTitle) {
			Show(new PlotOut(xData, yData, names, title, xLabel, yLabel, xUnits, yUnits, projectTitle));
		}

		/// <summary>
		/// Draws curves curveStart to curveEnd (both included); the y labels and units of those
		/// curves are joined into the axis label.
		/// </summary>
		public FrmShowCapView2DPlots(float[] xData, float[,] yData, string[] names, string title,
			string xLabel, string[] yLabels, string xUnits, string[] yUnits, string projectTitle,
			int curveStart, int curveEnd) {
			plot = new PlotOut(xData, yData, names, title, xLabel, Join(yLabels), xUnits, Join(yUnits), projectTitle);
			plot.Draw(curveStart, curveEnd);
			Titles = new string[] { title };
			SetImages(new Image[] { plot.Image });
		}

		private void Show(PlotOut p) {
			plot = p;
			plot.Draw();
			Titles = new string[] { p.Title };
			SetImages(new Image[] { plot.Image });
		}

		private static string Join(string[] items) {
			if (items == null)
				return null;
			ArrayList distinct = new ArrayList();
			foreach (string s in items) {
				if (s != null && !distinct.Contains(s))
					distinct.Add(s);
			}
			return StringUtil.GetNameListString(distinct, ", ");
		}
	}
}
