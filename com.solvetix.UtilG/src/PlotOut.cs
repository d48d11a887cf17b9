/*
 * Draws one or more x-y curves into an 800 by 600 bitmap. The constructors normalize the input to
 * one double[] per curve. Draw takes the common range of the chosen curves, rounds it to tick
 * bounds with SetTicks, then paints frame, titles, axes, clipped curves and legend in that order.
 * The tick bounds and the right edge of the plot area are set at the start of each Draw and read
 * by XScreen, YScreen and DrawAxes, so those mappings only hold after a Draw. Every point passes
 * through GetXValue and GetYValue, and SetTicks and TickLabel are virtual, so a subclass can
 * change the axis scale.
 */
using System;
using System.Collections;
using System.Drawing;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// X-Y line chart of one or more curves. XDataArray and YDataArray hold one double[] per
	/// curve; a single x array serves every curve. The chart has a title, the project title, axis
	/// labels with units, ticks chosen on 1-2-5 steps and, when names are given, a legend.
	/// </summary>
	public class PlotOut : Plot
	{
		/// <summary>
		/// Holds one x array per curve, or fewer. GetX gives any curve past the last x array the
		/// last one, so a single x array serves all curves.
		/// </summary>
		public ArrayList XDataArray = new ArrayList();
		public ArrayList YDataArray = new ArrayList();
		public string[] Names;
		public string Title;
		public string XLabel;
		public string YLabel;
		public string XUnit;
		public string YUnit;
		public string ProjectTitle;
		public double DefaultCurveThickness = 2;
		/// <summary>
		/// Each Draw overwrites these from the data, so values set by a caller last only until the
		/// next Draw.
		/// </summary>
		public double xTicMin, xTicMax, yTicMin, yTicMax;

		protected Color[] PenColors;
		protected bool GridLines = true;
		/// <summary>
		/// -1 marks no special curve, since curve indices start at 0.
		/// </summary>
		private int specialCurve = -1;
		/// <summary>
		/// Both are null unless a surface constructor set them. Draw checks only surfaceX, so
		/// surfaceY must be set whenever surfaceX is.
		/// </summary>
		private double[] surfaceX, surfaceY;
		private double xTicStep, yTicStep;

		protected const int Width = 800, Height = 600;
		/// <summary>
		/// These give the plot area edges in pixels; Bottom is 540.
		/// </summary>
		private const int Margin = 10, Left = 90, Top = 70, Bottom = Height - 60, LegendWidth = 150;
		/// <summary>
		/// The right edge is recomputed per Draw: 770 without names, and 620 when the legend takes
		/// LegendWidth.
		/// </summary>
		private int right;

		private static readonly Color[] Palette = {
			Color.Blue, Color.Red, Color.Green, Color.Magenta, Color.DarkOrange, Color.DarkCyan,
			Color.Brown, Color.Purple, Color.Olive, Color.DeepPink, Color.SteelBlue, Color.DarkGray };

		public PlotOut(ArrayList xDataArray, ArrayList yDataArray, string[] names, string title,
			string xLabel, string yLabel, string xUnit, string yUnit, string projectTitle)
		{
			// float[] inputs are copied to double[], while double[] inputs are stored as the same
			// array, so later changes by the caller show in the next Draw.
			foreach (object x in xDataArray) XDataArray.Add(ToDoubles(x));
			foreach (object y in yDataArray) YDataArray.Add(ToDoubles(y));
			Set(names, title, xLabel, yLabel, xUnit, yUnit, projectTitle);
		}

		/// <summary>
		/// The curve (surfaceX, surfaceY) is drawn in black over the others, e.g. a strength
		/// surface around load paths.
		/// </summary>
		public PlotOut(ArrayList xDataArray, ArrayList yDataArray, ArrayList names, string title,
			string xLabel, string yLabel, string xUnit, string yUnit, string projectTitle,
			double[] surfaceX, double[] surfaceY)
			: this(xDataArray, yDataArray, names == null ? null : (string[])names.ToArray(typeof(string)),
				title, xLabel, yLabel, xUnit, yUnit, projectTitle)
		{
			this.surfaceX = surfaceX;
			this.surfaceY = surfaceY;
		}

		/// <summary>
		/// yData[i, j] is point i of curve j.
		/// </summary>
		public PlotOut(double[] xData, double[,] yData, string[] names, string title,
			string xLabel, string yLabel, string xUnit, string yUnit, string projectTitle)
		{
			XDataArray.Add(xData);
			// Each column j of yData becomes one curve array. A 50x3 yData gives three curves of
			// 50 points, all sharing xData.
			for (int j = 0; j < yData.GetLength(1); j++)
			{
				double[] y = new double[yData.GetLength(0)];
				for (int i = 0; i < y.Length; i++) y[i] = yData[i, j];
				YDataArray.Add(y);
			}
			Set(names, title, xLabel, yLabel, xUnit, yUnit, projectTitle);
		}

		public PlotOut(double[] xData, double[,] yData, string[] names, string title,
			string xLabel, string yLabel, string xUnit, string yUnit, string projectTitle, Color[] penColors)
			: this(xData, yData, names, title, xLabel, yLabel, xUnit, yUnit, projectTitle)
		{
			PenColors = penColors;
		}

		public PlotOut(float[] xData, float[,] yData, string[] names, string title,
			string xLabel, string yLabel, string xUnit, string yUnit, string projectTitle)
			: this(ToDoubles(xData), ToDoubles(yData), names, title, xLabel, yLabel, xUnit, yUnit, projectTitle)
		{
		}

		public PlotOut(float[] xData, float[,] yData, string[] names, string title,
			string xLabel, string yLabel, string xUnit, string yUnit, string projectTitle,
			double[] surfaceX, double[] surfaceY)
			: this(xData, yData, names, title, xLabel, yLabel, xUnit, yUnit, projectTitle)
		{
			this.surfaceX = surfaceX;
			this.surfaceY = surfaceY;
		}

		private void Set(string[] names, string title, string xLabel, string yLabel,
			string xUnit, string yUnit, string projectTitle)
		{
			Names = names;
			Title = title;
			XLabel = xLabel;
			YLabel = yLabel;
			XUnit = xUnit;
			YUnit = yUnit;
			ProjectTitle = projectTitle;
		}

		private static double[] ToDoubles(object data)
		{
			float[] f = data as float[];
			// Any object that is neither float[] nor double[] makes this cast throw
			// InvalidCastException; null passes through as null.
			if (f == null) return (double[])data;
			double[] d = new double[f.Length];
			for (int i = 0; i < f.Length; i++) d[i] = f[i];
			return d;
		}

		private static double[,] ToDoubles(float[,] f)
		{
			double[,] d = new double[f.GetLength(0), f.GetLength(1)];
			for (int i = 0; i < f.GetLength(0); i++)
				for (int j = 0; j < f.GetLength(1); j++) d[i, j] = f[i, j];
			return d;
		}

		/// <summary>
		/// The curve of this index is drawn in black and twice as thick.
		/// </summary>
		public void SetSpecialCurve(int curveNo)
		{
			specialCurve = curveNo;
		}

		public double[] GetXArrayData()
		{
			return XDataArray.Count == 0 ? null : (double[])XDataArray[0];
		}

		private double[] GetX(int curve)
		{
			// Example: with one x array, curve 4 gets XDataArray[0].
			return (double[])XDataArray[Math.Min(curve, XDataArray.Count - 1)];
		}

		/// <summary>
		/// The value on the axis scale: the value itself here, its log10 on a log scale.
		/// </summary>
		public virtual double GetXValue(double x)
		{
			return x;
		}

		public virtual double GetYValue(double y)
		{
			return y;
		}

		public int XScreen(double x)
		{
			// Maps xTicMin to Left and xTicMax to right. With ticks 0..8 and right 620, x = 4
			// gives 90 + 265 = 355. The value must already be on the axis scale, as returned by
			// GetXValue.
			return Left + (int)Math.Round((x - xTicMin) / (xTicMax - xTicMin) * (right - Left));
		}

		public int YScreen(double y)
		{
			// Screen y grows downward, so yTicMin lands on Bottom (540) and yTicMax on Top (70).
			return Bottom - (int)Math.Round((y - yTicMin) / (yTicMax - yTicMin) * (Bottom - Top));
		}

		/// <summary>
		/// Left, bottom, right and top of the plot area, then of the outer border, in pixels.
		/// </summary>
		public int[] GetPlotLocationSizes()
		{
			// The outer border is the gray frame Draw paints at Margin from each edge.
			return new int[] { Left, Bottom, right, Top, Margin, Height - Margin, Width - Margin, Margin };
		}

		public override void Draw()
		{
			Draw(0, YDataArray.Count - 1);
		}

		/// <summary>
		/// Draws the curves start to end, both included, into a new Image.
		/// </summary>
		public void Draw(int start, int end)
		{
			// This must come first: XScreen and DrawAxes use right.
			right = Width - 30 - (Names == null ? 0 : LegendWidth);
			// The start values are inverted so that the first finite point sets both ends. If no
			// point is finite they stay inverted, and SetTicks then falls back to 0..1.
			double x0 = double.MaxValue, x1 = double.MinValue, y0 = double.MaxValue, y1 = double.MinValue;
			for (int c = start; c <= end; c++)
			{
				Range(GetX(c), (double[])YDataArray[c], ref x0, ref x1, ref y0, ref y1);
			}
			// The surface curve widens the range as well, so it is never clipped away.
			if (surfaceX != null) Range(surfaceX, surfaceY, ref x0, ref x1, ref y0, ref y1);
			SetTicks(x0, x1, out xTicMin, out xTicMax, out xTicStep);
			SetTicks(y0, y1, out yTicMin, out yTicMax, out yTicStep);

			Bitmap bitmap = new Bitmap(Width, Height);
			using (Graphics g = Graphics.FromImage(bitmap))
			using (Font font = new Font(FontFamily.GenericSansSerif, 9))
			using (Font titleFont = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold))
			{
				g.Clear(Color.White);
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				g.DrawRectangle(Pens.Gray, Margin, Margin, Width - 2 * Margin, Height - 2 * Margin);
				StringFormat center = new StringFormat();
				center.Alignment = StringAlignment.Center;
				g.DrawString(Title, titleFont, Brushes.Black, Width / 2, Margin + 8, center);
				g.DrawString(ProjectTitle, font, Brushes.Black, Width / 2, Margin + 32, center);
				DrawAxes(g, font, center);
				// The clip is one pixel larger than the frame, so the border pixels are included.
				// Thick pens at the extreme ticks are cut at the frame instead of spilling onto
				// the labels.
				g.SetClip(new Rectangle(Left, Top, right - Left + 1, Bottom - Top + 1));
				for (int c = start; c <= end; c++)
				{
					bool special = c == specialCurve;
					Color color = special ? Color.Black : CurveColor(c);
					// With the default thickness of 2, the special curve is drawn 4 pixels wide.
					float thickness = (float)(special ? 2 * DefaultCurveThickness : DefaultCurveThickness);
					using (Pen pen = new Pen(color, thickness))
						DrawCurve(g, pen, GetX(c), (double[])YDataArray[c]);
				}
				if (surfaceX != null)
				{
					using (Pen pen = new Pen(Color.Black, (float)DefaultCurveThickness))
						DrawCurve(g, pen, surfaceX, surfaceY);
				}
				g.ResetClip();
				if (Names != null)
				{
					int y = Top;
					// Legend rows are 18 pixels apart, starting at Top. Curves past the end of
					// Names get no entry, and entries start at Names[start], not Names[0].
					for (int c = start; c <= end && c < Names.Length; c++, y += 18)
					{
						using (Pen pen = new Pen(c == specialCurve ? Color.Black : CurveColor(c), 3))
							g.DrawLine(pen, right + 15, y + 8, right + 40, y + 8);
						g.DrawString(Names[c], font, Brushes.Black, right + 45, y);
					}
				}
			}
			// A new bitmap is built on every call; curves outside start..end are neither drawn nor
			// counted in the range.
			image = bitmap;
		}

		private Color CurveColor(int c)
		{
			// An explicit color wins. Otherwise the palette repeats, so curve 12 gets Blue again.
			if (PenColors != null && c < PenColors.Length) return PenColors[c];
			return Palette[c % Palette.Length];
		}

		private void Range(double[] x, double[] y, ref double x0, ref double x1, ref double y0, ref double y1)
		{
			int n = Math.Min(x.Length, y.Length);
			for (int i = 0; i < n; i++)
			{
				double vx = GetXValue(x[i]), vy = GetYValue(y[i]);
				// Non-finite points are skipped so they cannot make the axis range infinite or
				// NaN.
				if (double.IsNaN(vx) || double.IsInfinity(vx) || double.IsNaN(vy) || double.IsInfinity(vy)) continue;
				x0 = Math.Min(x0, vx); x1 = Math.Max(x1, vx);
				y0 = Math.Min(y0, vy); y1 = Math.Max(y1, vy);
			}
		}

		private void DrawCurve(Graphics g, Pen pen, double[] x, double[] y)
		{
			int n = Math.Min(x.Length, y.Length);
			Point? last = null;
			for (int i = 0; i < n; i++)
			{
				double vx = GetXValue(x[i]), vy = GetYValue(y[i]);
				if (double.IsNaN(vx) || double.IsInfinity(vx) || double.IsNaN(vy) || double.IsInfinity(vy))
				{
					// Breaking the line at a non-finite point leaves a gap instead of joining the
					// points on either side.
					last = null;
					continue;
				}
				Point p = new Point(XScreen(vx), YScreen(vy));
				if (last.HasValue) g.DrawLine(pen, last.Value, p);
				last = p;
			}
		}

		/// <summary>
		/// Axis range covering min..max: whole 1-2-5 steps on a linear scale, whole decades on a
		/// log scale. An empty or single-valued range is widened so the axis is never zero long.
		/// </summary>
		protected virtual void SetTicks(double min, double max, out double ticMin, out double ticMax, out double step)
		{
			// min > max only when no finite point was found (see Draw).
			if (min > max) { min = 0; max = 1; }
			if (min == max)
			{
				// A single value of 5 becomes 4.5..5.5, which gives step 0.2 and ticks 4.4..5.6. A
				// single 0 becomes -1..1.
				double d = min == 0 ? 1 : Math.Abs(min) * 0.1;
				min -= d;
				max += d;
			}
			double raw = (max - min) / 5;
			// The target is about five steps. For 0..7.3, raw is 1.46, so mag is 1, f is 1.46 and
			// step is 2, giving ticks 0..8.
			double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
			double f = raw / mag;
			step = (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * mag;
			// The 1e-9 nudge keeps a bound already on a step, such as 8 / 2 = 4, from gaining an
			// extra step through rounding error.
			ticMin = Math.Floor(min / step + 1e-9) * step;
			ticMax = Math.Ceiling(max / step - 1e-9) * step;
		}

		/// <summary>
		/// The label of the tick at axis value v.
		/// </summary>
		protected virtual string TickLabel(double v, double step)
		{
			// A tick that should be zero but carries rounding error, such as 1E-17, prints as 0.
			if (Math.Abs(v) < step * 1e-9) v = 0;
			return v.ToString("G6");
		}

		private void DrawAxes(Graphics g, Font font, StringFormat center)
		{
			g.DrawRectangle(Pens.Black, Left, Top, right - Left, Bottom - Top);
			StringFormat rightAlign = new StringFormat();
			rightAlign.Alignment = StringAlignment.Far;
			rightAlign.LineAlignment = StringAlignment.Center;
			// Rounding absorbs floating error in the step count: 0..8 by 2 gives nx = 4 and ticks
			// at 0, 2, 4, 6, 8. Grid lines skip the first and last tick because those lie on the
			// frame.
			int nx = (int)Math.Round((xTicMax - xTicMin) / xTicStep);
			for (int i = 0; i <= nx; i++)
			{
				double v = xTicMin + i * xTicStep;
				int px = XScreen(v);
				if (GridLines && i > 0 && i < nx) g.DrawLine(Pens.LightGray, px, Top + 1, px, Bottom - 1);
				g.DrawLine(Pens.Black, px, Bottom, px, Bottom + 5);
				g.DrawString(TickLabel(v, xTicStep), font, Brushes.Black, px, Bottom + 8, center);
			}
			int ny = (int)Math.Round((yTicMax - yTicMin) / yTicStep);
			for (int i = 0; i <= ny; i++)
			{
				double v = yTicMin + i * yTicStep;
				int py = YScreen(v);
				if (GridLines && i > 0 && i < ny) g.DrawLine(Pens.LightGray, Left + 1, py, right - 1, py);
				g.DrawLine(Pens.Black, Left - 5, py, Left, py);
				g.DrawString(TickLabel(v, yTicStep), font, Brushes.Black, Left - 7, py, rightAlign);
			}
			g.DrawString(AxisTitle(XLabel, XUnit), font, Brushes.Black, (Left + right) / 2, Bottom + 28, center);
			StringFormat vertical = new StringFormat(StringFormatFlags.DirectionVertical);
			vertical.Alignment = StringAlignment.Center;
			// The origin moves to the left margin at the plot's mid-height. The 180-degree turn
			// makes the vertical text read from bottom to top.
			g.TranslateTransform(Margin + 14, (Top + Bottom) / 2);
			g.RotateTransform(180);
			g.DrawString(AxisTitle(YLabel, YUnit), font, Brushes.Black, 0, 0, vertical);
			g.ResetTransform();
		}

		private static string AxisTitle(string label, string unit)
		{
			// A null or empty unit gives the label alone, with no empty parentheses.
			if (unit == null || unit.Length == 0) return label;
			return label + " (" + unit + ")";
		}
	}
}
