using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Rendering3D;
using com.solvetix.Rendering;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// The view of the model on the main picture box. It keeps the view parameters (VP, with the
	/// previous ones in pVP), the device whose transforms hold the view, and projects model points
	/// to the picture (Project / Get2DPoint) and back (Unproject). The orthographic view divides by
	/// its M44 to zoom. While Visible, the model is rendered on the device (the members as panels,
	/// with nodes, loads, axes, water and seafloor); otherwise DbScreen draws it as lines.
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
		/// The orthographic view kept when the perspective one is entered, given back on leaving it.
		/// </summary>
		private Matrix orthographicView;
		private Double3D orthographicRotate;
		/// <summary>
		/// The rendered parts: the members (with nodes and loads) and what surrounds them.
		/// </summary>
		private RenderStructure renderStructure;
		private CapRenderDataDirect renderData;
		private Boundary BD = new Boundary();
		private RenderAxis renderAxis = new RenderAxis();
		private RenderWater renderWater;
		private RenderSeafloor renderSeafloor;
		private SortedList renderSoils = new SortedList();
		private bool drawnNode, drawnLoad;
		/// <summary>
		/// Angle of view of the perspective projection, in radians (45 degrees).
		/// </summary>
		private const double FieldOfView = Math.PI / 4;
		/// <summary>
		/// Water surface and seafloor reach this many times the model's reach from its centre.
		/// </summary>
		private const double SurroundingSize = 1.5;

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
			if (d3dDevice != null) XDeviceControl.OnResetDevice(d3dDevice);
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
				// Right-handed, as ViewParameters places the eye on the +look side looking back
				// along -look; depth from 1 to 1e6.
				float zn = 1f, zf = 1.0e6f;
				float yScale = (float)(1.0 / Math.Tan(FieldOfView / 2));
				p.M11 = yScale * h / w;
				p.M22 = yScale;
				p.M33 = zf / (zn - zf);
				p.M34 = -1f;
				p.M43 = zn * zf / (zn - zf);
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
		/// Turns the projection of the view perspective or parallel, keeping its kind of view. The
		/// perspective view looks as the orthographic one did, its eye back far enough to see the
		/// whole model; leaving it gives the orthographic view back (fitted anew when there is none
		/// kept).
		/// </summary>
		public void SetPerspectiveViewModeTo(bool perspective)
		{
			if (perspective == IsPerspectiveView()) return;
			if (perspective)
			{
				orthographicView = VP.SE.GetDirectXMatrixFromOrthorgraphicView();
				orthographicRotate = new Double3D(VP.SE.TotalRotate);
			}
			VP.SE.ProjectType += perspective ? ScreenEntity.PROJECT_TYPE_PERSPECTIVE : -ScreenEntity.PROJECT_TYPE_PERSPECTIVE;
			ResetTransformProjection();
			if (perspective)
			{
				FitPerspectiveView();
			}
			else if (orthographicRotate != null)
			{
				VP.SE.SetDirectXMatrix(orthographicView);
				VP.SE.TotalRotate = orthographicRotate;
				orthographicRotate = null;
			}
			else
			{
				Matrix r = VP.SE.RotationMatrix.GetDirectXMatrix();
				r.M44 = 1;
				DbScreen.SetViewMatrixToDefaultView(this, r);
			}
			ResetTransformProjection();
		}
		/// <summary>
		/// Pivot at the centre of the model, the eye back along the look vector so that the sphere
		/// holding every node fills the narrower angle of view; the eye's step by the model's size.
		/// </summary>
		private void FitPerspectiveView()
		{
			Vector3 c;
			VP.SetMoveSpeed(GetModelSize(out c));
			Double3D centre = RenderUtil.ToDouble3D(c);
			double r = 1;
			foreach (Double3D p in DbNode.GetXYZAmplifiedList(true)) r = Math.Max(r, p.GetDistanceTo(centre));
			Size s = GetViewportSize();
			double half = Math.Atan(Math.Tan(FieldOfView / 2) * Math.Min(1.0, (double)Math.Max(1, s.Width) / Math.Max(1, s.Height)));
			VP.SetPivotCenter(centre);
			VP.SE.Distance = -r / Math.Sin(half);
			VP.ResetEyePosition();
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
		/// Builds the scene anew (panels and buffers) and renders it; the view is shown (Visible).
		/// </summary>
		public void RenderingOnce(int loadStep, double time)
		{
			Visible = true;
			CreateStructurePanels(loadStep, false);
			RenderOnce();
		}
		/// <summary>
		/// Renders the scene built last (built first when there is none, or when nodes or loads were
		/// turned on or off since) with the view's transforms and lights. True when shown (Visible).
		/// </summary>
		public bool RenderOnce()
		{
			ResetTransformProjection();
			if (!Visible || d3dDevice == null) return Visible;
			if (renderStructure == null || drawnNode != IsDrawNode || drawnLoad != IsDrawLoad) CreateStructurePanels(-1, false);
			XDeviceControl.UpdateLighting(d3dDevice, VP);
			d3dDevice.RenderState.CullMode = VP.GetCull();
			d3dDevice.Clear(ClearFlags.Target | ClearFlags.ZBuffer, VP.BackColor, 1f, 0);
			d3dDevice.BeginScene();
			d3dDevice.Transform.World = Matrix.Identity;
			renderStructure.SetDuringRendering(d3dDevice);
			if (VP.AxesShownCode > 0) renderAxis.SetDuringRendering(d3dDevice);
			if (VP.SeafloorShownCode > 0)
			{
				renderSeafloor.SetDuringRendering(d3dDevice);
				foreach (RenderSoil soil in renderSoils.Values) soil.SetDuringRendering(d3dDevice);
			}
			if (VP.WaterShownCode > 0) renderWater.SetDuringRendering(d3dDevice);
			d3dDevice.EndScene();
			d3dDevice.Present();
			return true;
		}
		public void Rendering()
		{
			RenderOnce();
		}
		public bool RecreateAndRenderOnce()
		{
			CreateStructurePanels(-1, false);
			return RenderOnce();
		}
		/// <summary>
		/// The panels of the members (CapRenderDataDirect), with the nodes and loads when shown, and
		/// of the axes, water surface, seafloor and soil layers, each in its vertex buffer on the
		/// device. True when any member is rendered.
		/// </summary>
		public bool CreateStructurePanels(int type, bool reset)
		{
			if (d3dDevice == null) return false;
			if (renderData == null)
			{
				renderStructure = new RenderStructure(ProjectLocation);
				renderData = new CapRenderDataDirect(renderStructure);
				renderWater = new RenderWater(ProjectLocation);
				renderSeafloor = new RenderSeafloor(ProjectLocation);
			}
			bool any = renderData.CreateStructurePanels(type, VP, BD, reset, VP.NoOfSec);
			float size = Math.Max(1f, BD.GetMaxDimension());
			drawnNode = IsDrawNode;
			drawnLoad = IsDrawLoad;
			if (IsDrawNode) renderData.CreateNodePanels(size / 50, Color.Red.ToArgb());
			if (IsDrawLoad) renderData.CreateLoadPanels(size / 10, Color.Yellow.ToArgb());
			renderStructure.CreateBuffer(d3dDevice, VP.ForeColor);
			renderAxis.CreateBuffer(size / 60, d3dDevice);

			WaterData water = DbScreen.LoadCaseWaterData;
			Vector3 c = BD.DensityCenter;
			float reach = BD.GetMaxHoriDistToDensityCenter();
			renderWater.NoData = renderSeafloor.NoData = water.GetWaterDepthWithSurge() <= 0;
			renderWater.waterSrufaceElev = water.GetWaterSurfaceFullElevation();
			renderWater.mudLineElev = renderSeafloor.mudLineElev = water.MudLineZElev;
			renderWater.PNsList.Clear();
			renderWater.CreatePanels(DbScreen.CurrentTime, SurroundingSize, VP.WaterColor, c, reach, VP.CullType, 0);
			renderWater.CreateBuffer(d3dDevice);
			renderSeafloor.PNsList.Clear();
			renderSeafloor.CreatePanels(SurroundingSize, VP.SeafloorColor, new Double3D(c.X, c.Y, 0), reach, VP.CullType);
			renderSeafloor.CreateBuffer(d3dDevice);
			renderSoils.Clear();
			foreach (string name in DbScreen.SoilProfiles.SoilProfiles.Keys)
			{
				RenderSoil soil = new RenderSoil();
				soil.CreatePanels(SurroundingSize, new Double3D(c.X, c.Y, 0), reach, VP.CullType, name, null);
				if (soil.PNsList.TotalCount == 0) continue;
				soil.CreateBuffer(d3dDevice);
				renderSoils.Add(name, soil);
			}
			return any;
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
		/// The 3-D rendering settings (CapRenderPropList): one is picked and given a new value,
		/// kept in the project properties. True when a value changed.
		/// </summary>
		public bool Get3DRenderingMenu1(Form parent)
		{
			Properties p = new Properties();
			VP.SetBasic(p);
			ArrayList keys = new ArrayList(p.properties.Keys);
			keys.Sort();
			object[] items = new object[keys.Count];
			for (int i = 0; i < keys.Count; i++) items[i] = keys[i] + " = " + p.GetString((string)keys[i]);
			FrmGetComboBoxIndex pick = new FrmGetComboBoxIndex(items, "3D Control", "Select a 3D rendering setting");
			if (!DialogResult.OK.Equals(pick.ShowDialog(parent)) || pick.cmbData.SelectedIndex < 0) return false;
			string key = (string)keys[pick.cmbData.SelectedIndex];
			FrmGetString value = new FrmGetString(key, p.GetString(key));
			if (!DialogResult.OK.Equals(value.ShowDialog(parent))) return false;
			string text = value.TextBox.Text.Trim();
			if (text.Length == 0 || text.Equals(p.GetString(key))) return false;
			GS.ProjProp.Put(key, text);
			// the settings read again; the view and light stay as they are
			VP.ReSetDefault();
			return true;
		}
		/// <summary>
		/// The keys that move the eye of the perspective view: + and - forward and back, the
		/// number pad's 4/6, 8/2 and 7/9 turn about the up, right and out-of-screen axes. True
		/// (and rendered again) when the key was one of them.
		/// </summary>
		public bool GetKeyboardInput(Keys keyData)
		{
			if (!IsPerspectiveView()) return false;
			switch (keyData)
			{
				case Keys.Add: case Keys.Oemplus: VP.EyeMoveForward(1); break;
				case Keys.Subtract: case Keys.OemMinus: VP.EyeMoveBackward(1); break;
				case Keys.NumPad4: VP.RotateUpCounterClockWise(1); break;
				case Keys.NumPad6: VP.RotateUpClockWise(1); break;
				case Keys.NumPad8: VP.RotateRightCounterClockWise(1); break;
				case Keys.NumPad2: VP.RotateRightClockWise(1); break;
				case Keys.NumPad7: VP.RotateOutOfScreenCounterClockWise(1); break;
				case Keys.NumPad9: VP.RotateOutOfScreenClockWise(1); break;
				default: return false;
			}
			RenderOnce();
			return true;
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
