using System.Collections;
using System.Data;
using System.Drawing;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// A Node record of the Node table, drawn as a small square on the main picture box, with the
	/// displacements of the load step or mode shape shown. As a comparer it orders nodes by object
	/// number, then name; DrNodeXYZ, DrNodeYXZ and DrNodeZXY order them by coordinates.
	/// The code-check and fatigue flags are for internal use and are not kept in the table.
	/// </summary>
	public class DrNode : Node, IDrHasName, IDraw, IComparer
	{
		public static string[] DbColumnNames = { "Name", "EntityId", "PointTX", "PointTY", "PointTZ", "PointRX", "PointRY", "PointRZ",
			"MassTX", "MassTY", "MassTZ", "MassRX", "MassRY", "MassRZ", "DofTX", "DofTY", "DofTZ", "DofRX", "DofRY", "DofRZ",
			"ChordName", "CatenaryName", "CatenaryNode", "GroutedType" };

		/// <summary>
		/// Displacements of the load step shown and of the mode shape shown.
		/// </summary>
		public Double6D Deformed = new Double6D();
		public Double6D ModeShape = new Double6D();

		/// <summary>
		/// Boundary symbols by fixity and size, made once and cleared when the display changes.
		/// </summary>
		private static Hashtable endFigures = new Hashtable();

		public DrNode() : base() { }
		/// <summary>
		/// A new node, with the defaults set when asked.
		/// </summary>
		public DrNode(bool setDefaults) : base() { if (setDefaults) SetDefaults(); }
		public DrNode(Node n) : base(n) { }
		public DrNode(string name) : base(name) { }
		public DrNode(DataRow dr) { SetFrom(dr); }
		public DrNode(string[] strs) { SetFrom(strs); }

		#region Table
		public void SetFrom(string[] strs)
		{
			DrRecord.Reader r = new DrRecord.Reader(strs);
			Name = r.Str();
			Id = r.Long();
			PointT = r.D3();
			PointR = r.D3();
			MassT = r.D3();
			MassR = r.D3();
			DofT = r.B3();
			DofR = r.B3();
			ChordName = r.Str();
			CatenaryName = r.Str();
			CatenaryNode = r.Int();
			GroutedType = r.Int();
		}
		public void SetFrom(DataRow dr)
		{
			SetFrom(DrRecord.ToStrings(dr, DbColumnNames));
		}
		public void ConvertTo(DataRow dr)
		{
			DrRecord.ToRow(dr, DbColumnNames, ConvertToStrings());
		}
		public string[] ConvertToStrings()
		{
			return new DrRecord.Writer().Add(Name).Add(Id).Add(PointT).Add(PointR).Add(MassT).Add(MassR)
				.Add(DofT).Add(DofR).Add(ChordName).Add(CatenaryName).Add(CatenaryNode).Add(GroutedType).ToArray();
		}
		public string GetTableName()
		{
			return "Node";
		}
		public string GetInsertStmt()
		{
			return DrRecord.GetInsertStmt(GetTableName(), DbColumnNames, ConvertToStrings());
		}
		public string GetUpdateStmt()
		{
			return DrRecord.GetUpdateStmt(GetTableName(), DbColumnNames, ConvertToStrings());
		}
		public new bool EqualForObjectsInTableOnly(HasName hn)
		{
			return DrRecord.EqualRows(this, hn);
		}
		#endregion

		#region Location
		/// <summary>
		/// The displacement drawn: the mode shape times ModeShapeScale when a mode shape is shown,
		/// otherwise the displacement of the load step times the amplification factors, plus the
		/// amplified ground displacement.
		/// </summary>
		public Double3D GetDisplacement3DAmplified()
		{
			if (DbScreen.ModeShapeScale != 0)
			{
				return ModeShape.Force * DbScreen.ModeShapeScale;
			}
			Double3D f = DbScreen.DeformedAmplificationFactor.Force;
			Double3D d = Deformed.Force;
			Double3D a = new Double3D(d.X * f.X, d.Y * f.Y, d.Z * f.Z);
			if (DbScreen.IsCurrentGroundDisplacementsAmplified())
			{
				Double3D g = DbScreen.CurrentGroundDisplacements;
				Double3D gf = DbScreen.GetGmAmplificationFactors();
				a.Add(new Double3D(g.X * gf.X, g.Y * gf.Y, g.Z * gf.Z));
			}
			return a;
		}
		public Double3D GetLocation3DAmplified()
		{
			return PointT + GetDisplacement3DAmplified();
		}
		public bool IsVisible()
		{
			return Visible;
		}
		public bool IsInsideDrawArea(ScreenEntity se, int x0, int x1, int y0, int y1)
		{
			if (!se.InSlice(PointT)) return false;
			Point p = DbScreen.Get2DPoint(GetLocation3DAmplified());
			return p.X >= x0 && p.X <= x1 && p.Y >= y0 && p.Y <= y1;
		}
		public static int GetNumberOfNodesNotFullyFixed(IList nodes)
		{
			int n = 0;
			foreach (Node node in nodes)
			{
				if (!node.IsDofFullyFixed()) n++;
			}
			return n;
		}
		#endregion

		#region Drawing
		public static void ClearEndFigures()
		{
			endFigures.Clear();
		}
		/// <summary>
		/// A triangle under the node for a restrained node, filled when all six are restrained.
		/// </summary>
		private Point[] GetEndFigure(int size)
		{
			string key = DOfsToMytranNumberString() + "/" + size;
			Point[] figure = (Point[])endFigures[key];
			if (figure == null)
			{
				figure = new Point[] { new Point(0, 0), new Point(-2 * size, 3 * size), new Point(2 * size, 3 * size) };
				endFigures[key] = figure;
			}
			return figure;
		}
		public void Draw(ScreenEntity se, Image image, Graphics g)
		{
			Draw(se, image, g, DbScreen.DefaultColor);
		}
		public void Draw(ScreenEntity se, Image image, Graphics g, Color color)
		{
			Draw(se, image, g, color, 1);
		}
		public void DrawHighlighted(ScreenEntity se, Image image, Graphics g, Color color)
		{
			Draw(se, image, g, color, 2);
		}
		private void Draw(ScreenEntity se, Image image, Graphics g, Color color, int thickness)
		{
			if (!IsShownOnScreen(se, 0, image.Width, 0, image.Height)) return;
			Point p = DbScreen.Get2DPoint(GetLocation3DAmplified());
			int s = DbScreen.NodeDisplaySize + thickness - 1;
			Pen pen = new Pen(color, thickness);
			if (DbScreen.ShowNode != 0) g.DrawRectangle(pen, p.X - s, p.Y - s, 2 * s, 2 * s);
			if (DbScreen.ShowBoundaryCondition != 0 && (DofT.X || DofT.Y || DofT.Z || DofR.X || DofR.Y || DofR.Z))
			{
				Point[] f = GetEndFigure(s + 1);
				Point[] q = new Point[f.Length];
				for (int i = 0; i < f.Length; i++) q[i] = new Point(p.X + f[i].X, p.Y + f[i].Y);
				if (IsDofFullyFixed()) g.FillPolygon(new SolidBrush(color), q);
				else g.DrawPolygon(pen, q);
			}
		}
		public bool IsShownOnScreen(ScreenEntity se, int x0, int x1, int y0, int y1)
		{
			return Visible && IsInsideDrawArea(se, x0, x1, y0, y1);
		}
		public bool IsFullyShownOnScreen(ScreenEntity se, int x0, int x1, int y0, int y1)
		{
			return IsShownOnScreen(se, x0, x1, y0, y1);
		}
		public bool IsInsideProximity(ScreenEntity se, Point mouse, int x0, int x1, int y0, int y1)
		{
			if (!IsShownOnScreen(se, x0, x1, y0, y1)) return false;
			Point p = DbScreen.Get2DPoint(GetLocation3DAmplified());
			distance = System.Math.Abs(p.X - mouse.X) + System.Math.Abs(p.Y - mouse.Y);
			return DbScreen.IsInsideProximity(p, mouse, x0, x1, y0, y1);
		}
		#endregion

		/// <summary>
		/// Object number, then name.
		/// </summary>
		public virtual int Compare(object x, object y)
		{
			Node a = (Node)x, b = (Node)y;
			int c = a.ObjectNumber.CompareTo(b.ObjectNumber);
			return c != 0 ? c : string.CompareOrdinal(a.Name, b.Name);
		}
		protected static int CompareCoordinates(double a1, double a2, double b1, double b2, double c1, double c2, Node x, Node y)
		{
			int c = a1.CompareTo(a2);
			if (c == 0) c = b1.CompareTo(b2);
			if (c == 0) c = c1.CompareTo(c2);
			return c != 0 ? c : string.CompareOrdinal(x.Name, y.Name);
		}
	}

	/// <summary>
	/// Orders nodes by X, then Y, then Z, then name.
	/// </summary>
	public class DrNodeXYZ : DrNode
	{
		public override int Compare(object x, object y)
		{
			Node a = (Node)x, b = (Node)y;
			return CompareCoordinates(a.PointT.X, b.PointT.X, a.PointT.Y, b.PointT.Y, a.PointT.Z, b.PointT.Z, a, b);
		}
	}
	/// <summary>
	/// Orders nodes by Y, then X, then Z, then name.
	/// </summary>
	public class DrNodeYXZ : DrNode
	{
		public override int Compare(object x, object y)
		{
			Node a = (Node)x, b = (Node)y;
			return CompareCoordinates(a.PointT.Y, b.PointT.Y, a.PointT.X, b.PointT.X, a.PointT.Z, b.PointT.Z, a, b);
		}
	}
	/// <summary>
	/// Orders nodes by Z, then X, then Y, then name.
	/// </summary>
	public class DrNodeZXY : DrNode
	{
		public override int Compare(object x, object y)
		{
			Node a = (Node)x, b = (Node)y;
			return CompareCoordinates(a.PointT.Z, b.PointT.Z, a.PointT.X, b.PointT.X, a.PointT.Y, b.PointT.Y, a, b);
		}
	}
}
