using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Rendering3D;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// The view of the model on the main picture box. It keeps the view parameters (VP, with the
	/// previous ones in pVP), the device whose transforms hold the view, and projects model points
	/// to the picture (Project / Get2DPoint) and back (Unproject). The orthographic view divides by
	/// its M44 to zoom. The shaded 3-D rendering is not available here: Visible stays false and the
	/// model is drawn as lines on the picture by DbScreen.
	/// </summary>
	public class DXDraw
	{
		public ViewParameters VP = new ViewParameters();
		public ViewParameters pVP = new ViewParameters();
		/// <summary>
		/// Saved views, the home view first.
		/// </summary>
		public ArrayList VPList = new ArrayList();
		public Device d3dDevice;
		public PictureBox picBox;
		public Form frmMain;
		public string ProjectLocation;
		public bool Visible;
		public bool IsDrawLoad;
		public bool IsDrawNode;
		public LineStyle DxLine = new LineStyle();
		private ViewParameters tempVP;
		/// <summary>
		/// Size of the picture drawn instead of the window's (Set), until Restore.
		/// </summary>
		private Size imageSize = Size.Empty;

		/// <summary>
		/// Style of the lines drawn by DrawLine; Pattern is the dash bit pattern, -1 for solid.
		/// </summary>
		public class LineStyle
		{
			public int Pattern = -1;
		}

		public DXDraw(string projectLocation, Form mainForm, PictureBox picBox)
		{
			ProjectLocation = projectLocation;
			frmMain = mainForm;
			this.picBox = picBox;
			d3dDevice = XDeviceControl.GetXDevice(picBox, 0);
			VPList.Add(new ViewParameters(VP));
			ResetTransformProjection();
		}

		#region View state
		public bool IsPerspectiveView()
		{
			return VP.SE.IsPerspectiveView();
		}
		/// <summary>
		/// Takes the blocked state and the screen entity of the previous drawing.
		/// </summary>
		public void SetCarryoverOnly(DXDraw dx)
		{
			if (dx == null) return;
			VP.SE.Set(dx.VP.SE);
			IsDrawLoad = dx.IsDrawLoad;
			IsDrawNode = dx.IsDrawNode;
		}
		public void Set(DXDraw dx)
		{
			VP.Set(dx.VP);
			pVP.Set(dx.pVP);
		}
		/// <summary>
		/// Keeps the view to put it back with Restore.
		/// </summary>
		public void SetTemp()
		{
			tempVP = new ViewParameters(VP);
		}
		public void Restore()
		{
			if (tempVP != null) VP.Set(tempVP);
			imageSize = Size.Empty;
			ResetTransformProjection();
		}
		/// <summary>
		/// The view and projection of the device from the view parameters and the picture size:
		/// orthographic in pixels, or perspective.
		/// </summary>
		public void ResetTransformProjection()
		{
			if (d3dDevice == null) return;
			d3dDevice.Transform.View = VP.GetDirectXMatrix();
			d3dDevice.Transform.Projection = GetProjection();
		}
		private Matrix GetProjection()
		{
			Size vp = GetViewportSize();
			float w = Math.Max(1, vp.Width), h = Math.Max(1, vp.Height);
			Matrix p = new Matrix();
			if (IsPerspectiveView())
			{
				// Field of view of 45 degrees; depth from 1 to 1e6.
				float zn = 1f, zf = 1.0e6f;
				float yScale = (float)(1.0 / Math.Tan(Math.PI / 8.0));
				p.M11 = yScale * h / w;
				p.M22 = yScale;
				p.M33 = zf / (zf - zn);
				p.M34 = 1f;
				p.M43 = -zn * zf / (zf - zn);
			}
			else
			{
				p.M11 = 2f / w;
				p.M22 = 2f / h;
				p.M33 = 1.0e-6f;
				p.M43 = 0.5f;
				p.M44 = 1f;
			}
			return p;
		}
		/// <summary>
		/// Projects to a picture of the size given (drawing to an image) until Restore.
		/// </summary>
		public void Set(Size size)
		{
			imageSize = size;
			ResetTransformProjection();
		}
		/// <summary>
		/// Turns the projection of the view perspective or parallel, keeping its kind of view.
		/// </summary>
		public void SetPerspectiveViewModeTo(bool perspective)
		{
			if (perspective == IsPerspectiveView()) return;
			VP.SE.ProjectType += perspective ? ScreenEntity.PROJECT_TYPE_PERSPECTIVE : -ScreenEntity.PROJECT_TYPE_PERSPECTIVE;
			ResetTransformProjection();
		}
		#endregion

		#region Projection
		private static float[] Transform(Vector3 v, Matrix m)
		{
			return new float[] {
				v.X * m.M11 + v.Y * m.M21 + v.Z * m.M31 + m.M41,
				v.X * m.M12 + v.Y * m.M22 + v.Z * m.M32 + m.M42,
				v.X * m.M13 + v.Y * m.M23 + v.Z * m.M33 + m.M43,
				v.X * m.M14 + v.Y * m.M24 + v.Z * m.M34 + m.M44 };
		}
		private Matrix GetWorldViewProjection()
		{
			if (d3dDevice == null) return VP.GetDirectXMatrix();
			Transforms t = d3dDevice.Transform;
			return t.World * t.View * t.Projection;
		}
		private Size GetViewportSize()
		{
			if (!imageSize.IsEmpty) return imageSize;
			if (d3dDevice != null) return new Size(d3dDevice.Viewport.Width, d3dDevice.Viewport.Height);
			return picBox == null ? new Size(1, 1) : picBox.ClientSize;
		}
		/// <summary>
		/// Model point to picture: X and Y in pixels, Z the depth from 0 to 1.
		/// </summary>
		public Vector3 Project(Vector3 v)
		{
			float[] r = Transform(v, GetWorldViewProjection());
			float w = r[3] == 0 ? 1 : r[3];
			Size s = GetViewportSize();
			return new Vector3((1 + r[0] / w) * s.Width / 2f, (1 - r[1] / w) * s.Height / 2f, r[2] / w);
		}
		/// <summary>
		/// Picture point with its depth back to the model.
		/// </summary>
		public Vector3 Unproject(Vector3 v)
		{
			Size s = GetViewportSize();
			Vector3 ndc = new Vector3(2f * v.X / s.Width - 1, 1 - 2f * v.Y / s.Height, v.Z);
			float[] r = Transform(ndc, Matrix.Invert(GetWorldViewProjection()));
			float w = r[3] == 0 ? 1 : r[3];
			return new Vector3(r[0] / w, r[1] / w, r[2] / w);
		}
		public Vector3 ToScreenVector3(Double3D point)
		{
			return Project(new Vector3((float)point.X, (float)point.Y, (float)point.Z));
		}
		public Double2D Get2DVector(Double3D point)
		{
			Vector3 v = ToScreenVector3(point);
			return new Double2D(v.X, v.Y);
		}
		public Point Get2DPoint(Double3D point)
		{
			Vector3 v = ToScreenVector3(point);
			return new Point(Clip(v.X), Clip(v.Y));
		}
		private static int Clip(float f)
		{
			if (float.IsNaN(f)) return DbScreen.NegMax - 1;
			return (int)Math.Max(DbScreen.NegMax - 1, Math.Min(DbScreen.PosMax + 1, Math.Round(f)));
		}
		/// <summary>
		/// The picture rectangle covering the points (Double3D) given.
		/// </summary>
		public Rectangle GetMaximumDrawSize(IList points)
		{
			if (points == null || points.Count == 0) return Rectangle.Empty;
			float x0 = float.MaxValue, y0 = float.MaxValue, x1 = float.MinValue, y1 = float.MinValue;
			foreach (Double3D p in points)
			{
				Vector3 v = ToScreenVector3(p);
				x0 = Math.Min(x0, v.X); x1 = Math.Max(x1, v.X);
				y0 = Math.Min(y0, v.Y); y1 = Math.Max(y1, v.Y);
			}
			return new Rectangle((int)x0, (int)y0, (int)Math.Ceiling(x1 - x0), (int)Math.Ceiling(y1 - y0));
		}
		/// <summary>
		/// How many times the points drawn now fit in the picture.
		/// </summary>
		public double ScaleFactor(IList points)
		{
			Rectangle r = GetMaximumDrawSize(points);
			Size s = GetViewportSize();
			double f = 1;
			if (r.Width > 0) f = (double)s.Width / r.Width;
			if (r.Height > 0) f = Math.Min(f, (double)s.Height / r.Height);
			return f;
		}
		/// <summary>
		/// Translation taking the centre of the nodes (the selected ones for centerCode 1 when
		/// any), seen through m, to the origin of the view.
		/// </summary>
		public Matrix TranslateToCenter(Matrix m, int centerCode)
		{
			IList nodes = DbNode.GetXYZAmplifiedList(true);
			if (centerCode == 1)
			{
				ArrayList selected = new ArrayList();
				foreach (DrNode n in DbScreen.Node.GetSelectedList()) selected.Add(n.GetLocation3DAmplified());
				if (selected.Count > 0) nodes = selected;
			}
			if (nodes.Count == 0) return Matrix.Identity;
			float[] lo = { float.MaxValue, float.MaxValue, float.MaxValue };
			float[] hi = { float.MinValue, float.MinValue, float.MinValue };
			foreach (Double3D p in nodes)
			{
				float[] r = Transform(new Vector3((float)p.X, (float)p.Y, (float)p.Z), m);
				for (int i = 0; i < 3; i++)
				{
					lo[i] = Math.Min(lo[i], r[i]);
					hi[i] = Math.Max(hi[i], r[i]);
				}
			}
			return Matrix.Translation(-(lo[0] + hi[0]) / 2f, -(lo[1] + hi[1]) / 2f, -(lo[2] + hi[2]) / 2f);
		}
		/// <summary>
		/// Translation of the orthographic view taking the picture point given to the centre.
		/// </summary>
		public Matrix GetViewAt(int mouseX, int mouseY)
		{
			Size s = GetViewportSize();
			return Matrix.Translation(s.Width / 2f - mouseX, mouseY - s.Height / 2f, 0);
		}
		/// <summary>
		/// After a rotation, puts the drawing back in the centre of the picture.
		/// </summary>
		public void TranslateBackToTheSameCenter()
		{
			if (d3dDevice == null) return;
			d3dDevice.Transform.View = VP.GetDirectXMatrix();
			VP.SE.TranslateDirectXMatrix(DbScreen.TranslateToDrawingCenter(this));
			d3dDevice.Transform.View = VP.GetDirectXMatrix();
		}
		/// <summary>
		/// After a rotation of the perspective view, keeps the eye at its distance from the pivot.
		/// </summary>
		public void TranslatePVBackToTheSameCenter()
		{
			VP.ResetEyePosition();
			ResetTransformProjection();
		}
		#endregion

		#region Perspective views
		private float GetModelSize(out Vector3 center)
		{
			Double6D box = Double6D.GetMaximumCoordinates(DbNode.GetXYZAmplifiedList(true));
			center = new Vector3((float)((box.XMin + box.XMax) / 2), (float)((box.YMin + box.YMax) / 2), (float)((box.ZMin + box.ZMax) / 2));
			return (float)Math.Max(1.0, Math.Max(box.XMax - box.XMin, Math.Max(box.YMax - box.YMin, box.ZMax - box.ZMin)));
		}
		public void SetToTopPerspectiveViewZ(bool positive)
		{
			Vector3 c;
			float d = GetModelSize(out c);
			VP.SetToTopView(d, c, positive);
			ResetTransformProjection();
		}
		public void SetToSidePerspectiveViewX(bool positive)
		{
			Vector3 c;
			float d = GetModelSize(out c);
			VP.SetToSideViewX(d, c, positive);
			ResetTransformProjection();
		}
		public void SetToSidePerspectiveViewY(bool positive)
		{
			Vector3 c;
			float d = GetModelSize(out c);
			VP.SetToSideViewY(d, c, positive);
			ResetTransformProjection();
		}
		public void SetToHomePerspectiveView()
		{
			Vector3 c;
			float d = GetModelSize(out c);
			VP.SetToSideViewHome(d, c);
			ResetTransformProjection();
		}
		/// <summary>
		/// Makes the model point given the pivot, keeping the eye distance.
		/// </summary>
		public bool MovePerspectiveView(Vector3 target, int x, int y)
		{
			if (float.IsNaN(target.X) || float.IsNaN(target.Y) || float.IsNaN(target.Z)) return false;
			VP.SetPivotCenter(target);
			VP.ResetEyePosition();
			ResetTransformProjection();
			return true;
		}
		public void MovePerspectiveViewToCenter(int centerCode)
		{
			Matrix t = TranslateToCenter(Matrix.Identity, centerCode);
			VP.SetPivotCenter(new Vector3(-t.M41, -t.M42, -t.M43));
			VP.ResetEyePosition();
			ResetTransformProjection();
		}
		/// <summary>
		/// Back to the home view saved first.
		/// </summary>
		public void ResetBD1()
		{
			if (VPList.Count > 0) VP.SetOrientation((ViewParameters)VPList[0]);
		}
		#endregion

		#region Drawing
		/// <summary>
		/// The shaded rendering: not available here, so nothing is drawn while Visible is false.
		/// </summary>
		public void RenderingOnce(int loadStep, double time)
		{
			ResetTransformProjection();
		}
		/// <summary>
		/// True when the shaded rendering is shown (Visible).
		/// </summary>
		public bool RenderOnce()
		{
			ResetTransformProjection();
			return Visible;
		}
		public void Rendering()
		{
			RenderOnce();
		}
		public bool RecreateAndRenderOnce()
		{
			RenderOnce();
			return Visible;
		}
		public bool CreateStructurePanels(int type, bool reset)
		{
			return false;
		}
		public void Stop()
		{
			Visible = false;
		}
		public bool IsFocused()
		{
			return picBox != null && picBox.Focused;
		}
		/// <summary>
		/// No rendering menu or keys without the 3-D rendering.
		/// </summary>
		public bool Get3DRenderingMenu1(Form parent)
		{
			return false;
		}
		public bool GetKeyboardInput(Keys keyData)
		{
			return false;
		}
		public void SaveVideoToFile(int startStep, int endStep, int stepInc, Form parent)
		{
			MessageBox.Show("Saving a video needs the 3-D rendering, which is not available.", "Information");
		}
		public void SaveVideoToFile(bool flag, double magFactor, Form parent)
		{
			SaveVideoToFile(0, 0, 0, parent);
		}
		/// <summary>
		/// Draws the entity on the picture of the main window.
		/// </summary>
		public void DrawOnly(IDraw e)
		{
			if (picBox == null || picBox.Image == null) return;
			using (Graphics g = Graphics.FromImage(picBox.Image))
			{
				e.Draw(VP.SE, picBox.Image, g);
			}
		}
		public void DrawAndShow(IDraw e)
		{
			DrawOnly(e);
			if (picBox != null) picBox.Refresh();
		}
		/// <summary>
		/// The dashed box with the corners given (a window being picked), shown at once.
		/// </summary>
		public void DrawBox(Point p1, Point p2)
		{
			if (picBox == null || picBox.Image == null) return;
			using (Graphics g = Graphics.FromImage(picBox.Image))
			using (Pen pen = new Pen(DbScreen.HighlightedColor))
			{
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
				g.DrawRectangle(pen, Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Abs(p2.X - p1.X), Math.Abs(p2.Y - p1.Y));
			}
			picBox.Refresh();
		}
		/// <summary>
		/// A line through the picture points given.
		/// </summary>
		public void DrawLine(Vector2[] points, Color color, bool antialias, float width)
		{
			if (picBox == null || picBox.Image == null || points.Length < 2) return;
			PointF[] p = new PointF[points.Length];
			for (int i = 0; i < points.Length; i++) p[i] = new PointF(points[i].X, points[i].Y);
			using (Graphics g = Graphics.FromImage(picBox.Image))
			{
				if (antialias) g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				g.DrawLines(new Pen(color, width), p);
			}
		}
		#endregion
	}
}
