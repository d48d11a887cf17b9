using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Drawing helpers for the pictures of the model: legends, rotated text, images placed in a
	/// corner, and the distance of the mouse to a line drawn.
	/// </summary>
	public static class DrawUtil
	{
		/// <summary>
		/// A square of the colour followed by the text, on the line starting at y.
		/// </summary>
		public static void DrawLegend(Graphics g, string text, Font font, Brush brush, int x, int y, Color color, int fontHeight)
		{
			int s = Math.Max(2, fontHeight - 4);
			g.FillRectangle(new SolidBrush(color), x, y + (fontHeight - s) / 2, s, s);
			g.DrawString(text, font, brush, x + s + 4, y);
		}
		/// <summary>
		/// Text at (x, y) aligned by the format and turned by the angle in degrees.
		/// </summary>
		public static void DrawString(Graphics g, string text, Font font, Brush brush, float x, float y, StringFormat format, float angleInDeg)
		{
			GraphicsState state = g.Save();
			g.TranslateTransform(x, y);
			if (angleInDeg != 0) g.RotateTransform(angleInDeg);
			g.DrawString(text, font, brush, 0, 0, format);
			g.Restore(state);
		}
		/// <summary>
		/// A letter page, 8.5 by 11 inches, at 96 pixels per inch times the scale.
		/// </summary>
		public static Size GetLetterSizeInPixels(double scale)
		{
			return new Size((int)(8.5 * 96 * scale), (int)(11 * 96 * scale));
		}
		public static bool IsInside(Point p, int x0, int x1, int y0, int y1)
		{
			return p.X >= x0 && p.X <= x1 && p.Y >= y0 && p.Y <= y1;
		}
		/// <summary>
		/// Distance in pixels from the point to the segment from p1 to p2.
		/// </summary>
		public static int GetProximityDistance(Point p1, Point p2, Point p)
		{
			double dx = p2.X - p1.X, dy = p2.Y - p1.Y;
			double l2 = dx * dx + dy * dy;
			double t = l2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - p1.X) * dx + (p.Y - p1.Y) * dy) / l2));
			double ex = p1.X + t * dx - p.X, ey = p1.Y + t * dy - p.Y;
			return (int)Math.Round(Math.Sqrt(ex * ex + ey * ey));
		}
		/// <summary>
		/// The distance to the segment when within the aperture, otherwise -1.
		/// </summary>
		public static int ProximityDistance(Point p1, Point p2, Point p, int aperture)
		{
			int d = GetProximityDistance(p1, p2, p);
			return d <= aperture ? d : -1;
		}
		public static void ImagesOverlapedAtBottomLeftCorner(Image image, Graphics g, Image overlay)
		{
			g.DrawImageUnscaled(overlay, 0, image.Height - overlay.Height);
		}
		/// <summary>
		/// The name of the program, small, in the bottom right corner.
		/// </summary>
		public static void ImagesCapLogAtBottomRightCorner(Image image, Color color)
		{
			using (Graphics g = Graphics.FromImage(image))
			using (Font f = new Font("Arial", 8))
			{
				SizeF s = g.MeasureString("CapView", f);
				g.DrawString("CapView", f, new SolidBrush(color), image.Width - s.Width - 2, image.Height - s.Height - 2);
			}
		}
	}
}
