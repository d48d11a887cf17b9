using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Drawing and picking shared by the elements drawn as lines between their nodes on the
	/// main picture box: a polyline through the nodes, closed for plates and solids.
	/// </summary>
	public static class DrDraw
	{
		private static Point[] GetPoints(string[] nodeNames, out Double3D[] locations)
		{
			int n = 0;
			foreach (string name in nodeNames)
			{
				if (DbNode.GetNode(name) != null) n++;
			}
			Point[] points = new Point[n];
			locations = new Double3D[n];
			int i = 0;
			foreach (string name in nodeNames)
			{
				DrNode node = DbNode.GetNode(name);
				if (node == null) continue;
				locations[i] = node.GetLocation3DAmplified();
				points[i] = DbScreen.Get2DPoint(locations[i]);
				i++;
			}
			return points;
		}

		public static void Draw(Entity e, string[] nodeNames, bool closed, ScreenEntity se, Image image, Graphics g, Color color, int thickness)
		{
			if (!IsShownOnScreen(e, nodeNames, se, 0, image.Width, 0, image.Height, false)) return;
			Double3D[] locations;
			Point[] points = GetPoints(nodeNames, out locations);
			Pen pen = new Pen(color, thickness);
			if (points.Length == 1)
			{
				int s = DbScreen.NodeDisplaySize + thickness;
				g.DrawRectangle(pen, points[0].X - s, points[0].Y - s, 2 * s, 2 * s);
				return;
			}
			for (int i = 0; i + 1 < points.Length; i++)
			{
				if (DbScreen.IsLineWithinBoundary(points[i], points[i + 1])) g.DrawLine(pen, points[i], points[i + 1]);
			}
			if (closed && points.Length > 2 && DbScreen.IsLineWithinBoundary(points[points.Length - 1], points[0]))
			{
				g.DrawLine(pen, points[points.Length - 1], points[0]);
			}
		}

		/// <summary>
		/// Shown when visible and one node (all nodes when fully) lies inside the area and the
		/// slice of the screen.
		/// </summary>
		public static bool IsShownOnScreen(Entity e, string[] nodeNames, ScreenEntity se, int x0, int x1, int y0, int y1, bool fully)
		{
			if (!e.Visible) return false;
			int inside = 0, found = 0;
			foreach (string name in nodeNames)
			{
				DrNode node = DbNode.GetNode(name);
				if (node == null) continue;
				found++;
				if (node.IsInsideDrawArea(se, x0, x1, y0, y1)) inside++;
			}
			return fully ? found > 0 && inside == found : inside > 0;
		}

		/// <summary>
		/// Keeps in e.distance the distance of the mouse to the nearest side of the element.
		/// </summary>
		public static bool IsInsideProximity(Entity e, string[] nodeNames, bool closed, ScreenEntity se, Point mouse, int x0, int x1, int y0, int y1)
		{
			if (!IsShownOnScreen(e, nodeNames, se, x0, x1, y0, y1, false)) return false;
			Double3D[] locations;
			Point[] points = GetPoints(nodeNames, out locations);
			if (points.Length == 1)
			{
				e.distance = System.Math.Abs(points[0].X - mouse.X) + System.Math.Abs(points[0].Y - mouse.Y);
				return DbScreen.IsInsideProximity(points[0], mouse, x0, x1, y0, y1);
			}
			int best = -1;
			int last = closed && points.Length > 2 ? points.Length : points.Length - 1;
			for (int i = 0; i < last; i++)
			{
				Point p1 = points[(i + 1) % points.Length];
				if (!se.InSlice(locations[i]) || !se.InSlice(locations[(i + 1) % points.Length])) continue;
				int d = DrawUtil.ProximityDistance(points[i], p1, mouse, DbScreen.MemberAperture);
				if (d >= 0 && (best < 0 || d < best)) best = d;
			}
			if (best < 0) return false;
			e.distance = best;
			return true;
		}
	}
}
