/*
 * Provides a separate 3D rendering window that draws the model through its own DXDraw. That DXDraw
 * is created on first use and takes the projection, world and view transforms of the main
 * DbScreen.DxDraw1 device. A right-drag rotates the view, or pans it while Shift is held, and the
 * mouse wheel zooms. Arrow keys and two special key combinations move or reset the view, with a
 * single render after each change. Escape and Dispose only stop rendering and hide the window;
 * DisposeEnd releases it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using com.solvetix.CapView.Rendering3D;

namespace com.solvetix.CapView.Forms
{
	public class FrmCapViewX : System.Windows.Forms.Form, IRendering
	{
		/// <summary>
		/// These are screen cursor positions from the previous and current mouse move; their
		/// difference drives rotation and panning.
		/// </summary>
		private Point ptLastMousePosit;
		private Point ptCurrentMousePosit;
		public PictureBox picMain;
		public DXDraw dxDraw;
		private int mousing;

		/// <summary>
		/// Set in OnKeyDown and cleared in the KeyUp handler; while it is true, a right-drag pans
		/// instead of rotating.
		/// </summary>
		private bool ShiftKeyPressed = false;

		/// <summary>
		/// The Form Constructor
		/// 
		/// </summary>
		public FrmCapViewX(Form frmParent)
		{
			InitializeComponent();

			this.Text = "CAP 3D Rendering";
			this.SetStyle(ControlStyles.Opaque | ControlStyles.AllPaintingInWmPaint, true);
			this.Size = frmParent.Size;

			this.Visible = false;
		}

		/// <summary>
		/// Creates the DXDraw for picMain on first call and returns the same instance afterwards.
		/// When the main view already has a device, its settings and all three transforms are
		/// copied, so this window opens on the same view.
		/// </summary>
		private DXDraw GetDxDraw()
		{
			if (dxDraw == null)
			{
				dxDraw = new DXDraw(GS.GetString(CapPropList.PROJECT_LOCATION), this, this.picMain);

				if (DbScreen.DxDraw1.d3dDevice != null)
				{
					dxDraw.Set(DbScreen.DxDraw1);
					dxDraw.d3dDevice.Transform.Projection = DbScreen.DxDraw1.d3dDevice.Transform.Projection;
					dxDraw.d3dDevice.Transform.World = DbScreen.DxDraw1.d3dDevice.Transform.World;
				    dxDraw.d3dDevice.Transform.View = DbScreen.DxDraw1.d3dDevice.Transform.View;
				}
			}

			return dxDraw;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			Keys k = e.KeyCode;
			if (k == Keys.ShiftKey)
			{
				ShiftKeyPressed = true;
				return;
			}
			else if (k == Keys.Escape)
			{
				// Dispose is overridden below to stop and hide, so Escape closes the window
				// without releasing it.
				Dispose(true);
				return;
			}
		}

	
		#region IRendering Members

		public bool IsVisible()
		{
			return this.Visible;
		}

		public void SetVisible(bool visible)
		{
			this.Visible = visible;
		}

		public void Stop()
		{
			if (dxDraw != null)
				dxDraw.Stop();
			this.Visible = false;
		}

		#endregion


		private void FrmCapViewRendering_Load(object sender, EventArgs e)
		{
			GetDxDraw();
			this.RenderOnce();
		}

		private void picMain_MouseDown(object sender, MouseEventArgs e)
		{
			this.mousing = MouseControl.GetMouseDownCode(e);
		}

		private void picMain_MouseUp(object sender, MouseEventArgs e)
		{
			this.mousing = 0;
		}

		/// <summary>
		/// Stops rendering and hides the form instead of releasing it; DisposeEnd calls the base
		/// Dispose to free it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (dxDraw != null)
				dxDraw.Stop();
			this.Visible = false;
		}

		public void DisposeEnd()
		{
			base.Dispose(true);
		}

		/// <summary>
		/// Changing magnigying factor for the object.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if (dxDraw == null || dxDraw.d3dDevice == null)
				return;

			// Inside picMain the zoom centres on the mouse position; outside it, Zoom is used.
			if (e.X > 0 && e.Y > 0 && e.X < picMain.Width && e.Y < picMain.Height)
			{
				DbScreen.ZoomToMouseLocation0(e, 0, dxDraw);
			}
			else
			{
				DbScreen.Zoom(e, 0, dxDraw);
			}

			this.RenderOnce();
		}

		#region Implementation of IRendering

		public bool RenderOnce()
		{
			this.Visible = true;
			return GetDxDraw().RenderOnce();
		}

		public bool RecreateAndRenderOnce()
		{
			return GetDxDraw().RecreateAndRenderOnce();
		}
		public void Rendering()
		{
			this.Visible = true;
			GetDxDraw().Rendering();

		}

		public bool IsFocused()
		{
			return GetDxDraw().IsFocused();
		}
		#endregion

		protected override void OnResize(EventArgs e)
		{
			// A minimized window skips base resize handling.
			if (this.WindowState == FormWindowState.Minimized)
				return;
			base.OnResize (e);
		}

		#region IRendering Members


		public void RenderingOnce(int type, double currentTime)
		{
			this.Visible = true;
			GetDxDraw().RenderingOnce(type, DbScreen.CurrentTime);
		}

		public void Rendering(int type, double currentTime)
		{
			this.Visible = true;
			GetDxDraw().RenderingOnce(type, DbScreen.CurrentTime);
		}

		#endregion

		#region IRendering Members

		public bool CreateStructurePanels(int type, bool reset)
		{
			return GetDxDraw().CreateStructurePanels(type, reset);
		}

		#endregion
        public void InitializeComponent()
		{
			this.picMain = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picMain)).BeginInit();
			this.SuspendLayout();
			// 
			// picMain
			// 
			this.picMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picMain.Location = new System.Drawing.Point(0, 0);
			this.picMain.Name = "picMain";
			this.picMain.Size = new System.Drawing.Size(282, 255);
			this.picMain.TabIndex = 0;
			this.picMain.TabStop = false;
			this.picMain.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseClick);
			this.picMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseDown);
			this.picMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmCapViewRendering_MouseMove);
			this.picMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseUp);
			// 
			// FrmCapViewX
			// 
			this.ClientSize = new System.Drawing.Size(282, 255);
			this.Controls.Add(this.picMain);
			this.Name = "FrmCapViewX";
			this.Load += new System.EventHandler(this.FrmCapViewRendering_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCapViewX_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmCapViewX_KeyUp);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmCapViewRendering_MouseMove);
			this.Resize += new System.EventHandler(this.FrmCapViewX_Resize);
			((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
			this.ResumeLayout(false);
		}

		#region Mouse Motion
		private void FrmCapViewRendering_MouseMove(object sender, MouseEventArgs e)
		{
			GetDxDraw();
			ptCurrentMousePosit.X = Cursor.Position.X;
			ptCurrentMousePosit.Y = Cursor.Position.Y;

			if (e.Button.Equals(MouseButtons.Right))
			{
				// When either axis change is zero, the method returns before the last position is
				// updated, so movement accumulates. For example, a move of (5, 0) followed by (0,
				// 3) gives a change of (5, 3).
				Point change = new Point(ptCurrentMousePosit.X - ptLastMousePosit.X, ptCurrentMousePosit.Y - ptLastMousePosit.Y);
				if (change.X == 0 || change.Y == 0 || dxDraw.d3dDevice == null)
					return;
				if (ShiftKeyPressed)
				{
					Device device = dxDraw.d3dDevice;
					// Panning looks at the viewport centre offset against the drag: a drag of
					// (+10, +4) on an 800x600 viewport looks at pixel (390, 296).
					dxDraw.VP.SE.TranslateDirectXMatrix(dxDraw.GetViewAt(device.Viewport.Width/2 - change.X, device.Viewport.Height/2 - change.Y));
				}
				else
				{
					//stuff for rotating.
					Vector3 v = DbScreen.GetRotationsFromMouseMovement(ptLastMousePosit, change);
					// The rotation vector is applied as yaw = Z, pitch = Y, roll = X.
					dxDraw.VP.SE.TranslateDirectXMatrix(Microsoft.DirectX.Matrix.RotationYawPitchRoll(v.Z, v.Y, v.X));
				}
				RenderOnce();
			}
			ptLastMousePosit.X = ptCurrentMousePosit.X;
			ptLastMousePosit.Y = ptCurrentMousePosit.Y;
		}
		#endregion

		private void FrmCapViewX_Resize(object sender, EventArgs e)
		{
			GetDxDraw().RenderingOnce(-1, DbScreen.CurrentTime);
		}

		#region IRendering Members
		private void FrmCapViewX_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.ShiftKey)
			{
				ShiftKeyPressed = false;
				return;
			}
		}

		public void SaveVideoToFile(int startStep, int endStep, int stepInc, Form fParent)
		{
			dxDraw.SaveVideoToFile(startStep, endStep, stepInc, fParent);
		}
        public void SaveVideoToFile(bool flag, double magFactor, Form fParent)
		{
			// When flag is set or the DXDraw is not visible, the save dialog opens with the
			// magnification factor; otherwise DXDraw saves directly.
			if (flag || !dxDraw.Visible)
			{
				FrmSaveVideoToFile frm = new FrmSaveVideoToFile(null, magFactor);
				frm.ShowDialog(fParent);
				return;
			}
			dxDraw.SaveVideoToFile(flag, magFactor, fParent);
		}

		#endregion

		private void FrmCapViewX_KeyDown(object sender, KeyEventArgs e)
		{
		}
		protected override bool ProcessCmdKey(ref Message m, Keys keyData)
		{
			// This combination moves the view to the last cursor position, but only when it lies
			// strictly inside picMain; the key is consumed either way.
			if (keyData == (Keys.MButton | Keys.Back | Keys.Shift))
			{
				Point ptClient = picMain.PointToClient(ptCurrentMousePosit);
				if (ptClient.X > 0 && ptClient.Y > 0
					&& ptClient.X < picMain.Width && ptClient.Y < picMain.Height)
				{
					DbScreen.MoveViewTo(ptClient.X, ptClient.Y, dxDraw);
				}
				return true;
			}
			// This combination copies the main window's view transform, stores the current VP in
			// pVP, and rebuilds VP from that transform before rendering.
			if (keyData == (Keys.MButton | Keys.Space | Keys.Shift))
			{
				if (dxDraw.d3dDevice != null)
				{
					dxDraw.d3dDevice.Transform.View = CapView.DB.Objects.DbScreen.DxDraw1.d3dDevice.Transform.View;
					dxDraw.pVP.Set(dxDraw.VP);
					dxDraw.VP.SE.SetDirectXMatrix(dxDraw.d3dDevice.Transform.View);
					this.RenderOnce();
				}
				return true;
			}

			// Arrow keys handled by DbScreen stop here; other keys fall through to the base
			// handling.
			if (DbScreen.HandleArrowKeys(keyData, dxDraw)) return true;

			return base.ProcessCmdKey (ref m, keyData);
		}

		private void picMain_MouseClick(object sender, MouseEventArgs e)
		{
			// A middle click moves the view to the clicked point.
			if (e.Button.Equals(MouseButtons.Middle))
			{
				if (e.X > 0 || e.Y > 0 || e.X < picMain.Width || e.Y < picMain.Height)
				{
					DbScreen.MoveViewTo(e.X, e.Y, dxDraw);
				}
			}
		}
	}
}
