/*
 * Handles the 3D view's menu clicks, mouse dragging, wheel zoom and right-click member menu.
 * Mouse-down stores the start point in mouseDown1 and sets a middle-button flag. Mouse-move
 * measures the offset from that point and, by button and shift/control state, pans, rotates or
 * draws a selection box. Navigation drags then move mouseDown1 to the cursor, so each move applies
 * only its own increment. Menu handlers act on DbScreen.Highlighted, and each ShowFrm helper
 * re-shows its existing form unless none exists or it was disposed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Collections;
using System.IO.Compression;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

using com.solvetix.UtilG;
using com.solvetix.Objects;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.CodeCheck;
using com.solvetix.CapView.Results.Forms;
using static com.solvetix.CapView.DB.Objects.DbScreen;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Summary description for FrmCapView.
	/// </summary>	
	public partial class FrmCapView : System.Windows.Forms.Form,IAddAction,IRefresh
	{
		#region Menu Events Handing

		public void mniAnimate_Click(object sender, System.EventArgs e)
		{
            // Only one animation window may be open; a second request shows a message and returns.
            if (FrmDeflectedShapeAnimate.IsOpened)
            {
                System.Windows.Forms.MessageBox.Show("This menu has been opened.");
                return;
            }
            // The animation form is created only when the load case data check passes.
            if (HasValidLoadCaseData()) new FrmDeflectedShapeAnimate(MainParent, picMain, GetRendering()).ShowAt(MainParent);
		}

		private void mniOriginal_Click(object sender, System.EventArgs e)
		{
            // The world transform and accumulated rotation are reset first, so every branch below
            // draws from an unrotated state. Shift is tested before control, so shift wins when
            // both are held.
            DxDraw1.d3dDevice.Transform.World = Matrix.Identity;
            DxDraw1.VP.SE.TotalRotate = new Double3D();
            if (shiftKeyDown)
            {
                DrawXNegativeView(DxDraw1);
                return;
            }
            if (controlKeyDown)
            {
                DrawOriginal1(DxDraw1);
                return;
            }
            Draw3DDefaultView(DxDraw1);
		}
		
		private void btnO_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{}

		private void btnO_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		/// <summary>
		/// Only the right button does anything; other buttons leave the view as it is.
		/// </summary>
		private void OriginalView(System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button.Equals(System.Windows.Forms.MouseButtons.Right))  DrawZInView(DxDraw1);
		}

		private void mniDefault3D_Click(object sender, System.EventArgs e)
		{
            Draw3DDefaultView(DxDraw1);
        }

		private void picMain_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            MouseMoveAction(e);
		}

        private void MouseMoveAction(MouseEventArgs e)
        {
            // The location is stored before the dialogue check, so an active dialogue sees the
            // current cursor position.
            MouseCurrentLocation = new Point(e.X, e.Y);
            if (ActiveDialogueID != 0)
            {
                // If the active dialogue consumes the movement, no panning, rotating or drawing
                // happens.
                if (ActiveDialogueProcessMouseMovement()) return;
            }
            // The offset is measured from the last anchor: anchor (100,50) and cursor (103,48)
            // give (3,-2).
            var newMouseMove = new Point(MouseCurrentLocation.X - mouseDown1.X, MouseCurrentLocation.Y - mouseDown1.Y);
            // A zero offset returns early and skips a redraw.
            if (newMouseMove.X == 0 && newMouseMove.Y == 0) return;
            // Right-button drags and middle-button drags are navigation; they redraw, move the
            // anchor and return before the box-drawing code.
            if (e.Button.Equals(MouseButtons.Right) || MiddleMouseDown)
            {
                var dxDraw = DxDraw1;
                if (dxDraw.d3dDevice == null) return;
                // Panning needs right drag with shift, or middle drag without shift. A plain right
                // drag without shift or control matches neither branch, but it still redraws and
                // moves the anchor.
                if ((shiftKeyDown && !MiddleMouseDown) || ((!shiftKeyDown)  && MiddleMouseDown))
                {
                    // In orthographic view, the view is re-centred on the viewport centre minus
                    // the offset, so the scene follows the cursor by that many pixels.
                    var d3Device = dxDraw.d3dDevice;
                    // strange, move down and move right is fine, but not otherwise.
                    if (IsPerspectiveView())
                    {
                        float speed;
                        // In perspective view, each pixel offset becomes an eye move speed. X is
                        // negated so the eye moves opposite to the drag.
                        speed = dxDraw.VP.GetMoveSpeedByMousePixels(newMouseMove.X);
                        dxDraw.VP.EyeMoveRight(-speed);
                        speed = dxDraw.VP.GetMoveSpeedByMousePixels(newMouseMove.Y);
                        dxDraw.VP.EyeMoveUp(speed);
                    }
                    else dxDraw.VP.SE.TranslateDirectXMatrix(dxDraw.GetViewAt(d3Device.Viewport.Width / 2 - newMouseMove.X, d3Device.Viewport.Height / 2 - newMouseMove.Y));
                }
                else if ((MiddleMouseDown && shiftKeyDown) || (e.Button.Equals(MouseButtons.Right) && controlKeyDown))
                {
                    // Rotation is accumulated at 200 pixels per unit of angle. A 40-pixel vertical
                    // drag adds 0.2 to X. Afterwards the view is translated back to the same
                    // centre, so the model turns in place.
                    if (NewGraphicOption())
                    {
                        double angleX =  newMouseMove.Y / 200.0;
                        double angleZ = newMouseMove.X / 200.0;
                        dxDraw.VP.SE.TotalRotate.X += angleX;
                        dxDraw.VP.SE.TotalRotate.Z += angleZ;
                        dxDraw.VP.SE.PerformTotalRotate();
                        if (IsPerspectiveView())
                        {
                            dxDraw.VP.MovePViewInIncrement(angleX, 0, angleZ);
                            dxDraw.TranslatePVBackToTheSameCenter();
                        }
                        else dxDraw.TranslateBackToTheSameCenter();
                    }
                    else
                    {
                        // Without the new graphic option, rotations come from the start point and
                        // the offset. Perspective applies them to the eye.
                        Vector3 t = GetRotationsFromMouseMovement(mouseDown1, newMouseMove);
                        if (IsPerspectiveView())
                        {
                            dxDraw.VP.RotationYawPitchRoll(0, t.Y, t.X);
                        }
                        else
                        {
                            // In orthographic view, a non-zero Z turn is applied alone; otherwise
                            // the Y and X turns are applied.
                            if (Math.Abs(t.Z) > 0) dxDraw.VP.SE.TranslateDirectXMatrix(Matrix.RotationYawPitchRoll(t.Z, 0, 0));
                            else dxDraw.VP.SE.TranslateDirectXMatrix(Matrix.RotationYawPitchRoll(0, t.Y, t.X));
                        }
                    }
                }
                ReDraw();
                // The anchor moves to the cursor, so the next move's offset is incremental.
                mouseDown1 = MouseCurrentLocation;
                return;
            }
            // Outside navigation, the scene is redrawn when IsChanged reports a change at the
            // cursor or the left button is held.
            bool blDynamic = IsChanged(MouseCurrentLocation);
            bool blLeftB = (e.Button.Equals(MouseButtons.Left));
            if (blDynamic || blLeftB)
            {
                Draw(DxDraw1);
                if (blLeftB)
                {
                    // The selection box spans from the press point, since mouseDown1 is not moved
                    // on left drags. It is drawn on the DirectX surface when that is visible,
                    // otherwise as a rubber band.
                    if (DxDraw1.Visible) DxDraw1.DrawBox(mouseDown1, MouseCurrentLocation);
                    else DrawRubberBand(mouseDown1, MouseCurrentLocation);
                }
                else DrawDynamicOnly(DxDraw1);
                // The picture box is refreshed only when the DirectX surface is hidden.
                if (!DxDraw1.Visible) picMain.Refresh();
            }
        }

        // in case mouse wheel is used through picMain only, such as mouse is not over any menu.
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Only a point strictly inside picMain zooms toward the cursor; a coordinate of 0
            // counts as outside and falls back to plain zoom.
            if (e.X > 0 && e.Y > 0 && e.X < picMain.Width && e.Y < picMain.Height)
                ZoomToMouseLocation(e, GetSpecialKeyCode(), DxDraw1);
            else Zoom(e, GetSpecialKeyCode(), DxDraw1);
        }

        #endregion

        #region Mouse and Key Events
        //Invoked if a mouse button is pressed down over a control.
        private void picMain_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// This flag lets mouse-move treat middle drags as navigation even though it checks
			// e.Button only for the right button.
			if(e.Button.Equals(MouseButtons.Middle)) MiddleMouseDown = true;
			// The press point is the anchor for pan, rotate and box offsets.
			mouseDown1 = new Point(e.X,e.Y);
		}

		private ContextMenu ContextMenuMember()
		{
			ContextMenu cMenu = new ContextMenu();
			cMenu.MenuItems.Add("Member Main Properties",new System.EventHandler(Member_Right_Click1));
			cMenu.MenuItems.Add("ASCE 10 Properties",new System.EventHandler(Member_Right_Click2));
			// The code-check results item is added only when its results file exists; its handler
			// checks for the file again at click time.
			if(System.IO.File.Exists(LoadCaseUtil.GetFullName("ASCE10CodeCheck.mem.irc"))) 
				cMenu.MenuItems.Add("ASCE 10 Code Check Results",new System.EventHandler(Member_Right_Click3));
			cMenu.MenuItems.Add("Scorecard Notation",new System.EventHandler(Member_Right_Click_Scorecard));
			return cMenu;
		}

		private void Member_Right_Click0(object sender, System.EventArgs ea)
		{
			DbEntity.UpdateQuery((Entity)DbScreen.Highlighted,false);
		}


		/// <summary>
		/// Each member handler acts only when the highlighted item is a DrGenericMember, and passes
		/// its name to the form.
		/// </summary>
		private void Member_Right_Click1(object sender, System.EventArgs ea)
		{
			if(DbScreen.Highlighted is DrGenericMember) ShowFrmDbGenericMember(((HasName)DbScreen.Highlighted).Name);
		}

		private void Member_Right_Click2(object sender, System.EventArgs ea)
		{
			if(DbScreen.Highlighted is DrGenericMember) ShowFrmDxGenericMemberASCE10(((HasName)DbScreen.Highlighted).Name);
		}

		private void Member_Right_Click_Scorecard(object sender, System.EventArgs ea)
		{
            if (DbScreen.Highlighted is DrGenericMember) ShowFrmDxScorecardMember(((HasName)DbScreen.Highlighted).Name);
        }

        private void Member_Right_Click3(object sender, System.EventArgs ea)
        {
            if (DbScreen.Highlighted is DrGenericMember && System.IO.File.Exists(LoadCaseUtil.GetFullName("ASCE10CodeCheck.mem.irc")))
            {
                // Checks one member at the current load step. The check location stays 0 when
                // there is no result or it has no CheckLocation entry.
                SortedList p = FrmMemberCodeCheckASCE10.PerformASCE10CheckOneMemberOnly((DrGenericMember)DbScreen.Highlighted,DbScreen.CurrentLoadStep);
                double checkLocation = 0;
                if (p != null && p.Contains("CheckLocation")) checkLocation = (double)p["CheckLocation"];
                ShowFrmASCE10I(((HasName)DbScreen.Highlighted).Name, DbScreen.CurrentLoadStep, checkLocation);
            }
        }

        private void ShowFrmDbWaveInDeck(string name)
        {
            // A new form is built and shown only when none exists or the old one was disposed;
            // otherwise the open one is re-shown for the new name.
            if (FrmDbWaveInDeck1 == null || FrmDbWaveInDeck1.IsDisposed)
            {
                FrmDbWaveInDeck1 = new FrmDbWaveInDeck(name);
                FrmDbWaveInDeck1.Show(MainParent);
            }
            else FrmDbWaveInDeck1.ReShow(name);
        }

        private void ShowFrmDbWindLoadElem(string name)
        {
            if (FrmDbWindLoadElem1 == null || FrmDbWindLoadElem1.IsDisposed)
            {
                FrmDbWindLoadElem1 = new FrmDbWindLoadElem(name);
                FrmDbWindLoadElem1.Show(MainParent);
            }
            else FrmDbWindLoadElem1.ReShow(name);
        }

        private void ShowFrmDbSlipSlideElem(string name)
        {
            if (FrmDbSlipSlideElem1 == null || FrmDbSlipSlideElem1.IsDisposed)
            {
                FrmDbSlipSlideElem1 = new FrmDbSlipSlideElem(name);
                FrmDbSlipSlideElem1.Show(MainParent);
            }
            else FrmDbSlipSlideElem1.ReShow(name);
        }

        private void ShowFrmDbLumpedNode(string name)
        {
            if (FrmDbLumpedNode1 == null || FrmDbLumpedNode1.IsDisposed)
            {
                FrmDbLumpedNode1 = new FrmDbLumpedNode(name);
                FrmDbLumpedNode1.Show(MainParent);
            }
            else FrmDbLumpedNode1.ReShow(name);
        }

        private void ShowFrmDbFroudeKrylovWave(string name)
        {
            if (FrmDbFroudeKrylovWave1 == null || FrmDbFroudeKrylovWave1.IsDisposed)
            {
                FrmDbFroudeKrylovWave1 = new FrmDbFroudeKrylovWave(name);
                FrmDbFroudeKrylovWave1.Show(MainParent);
            }
            else FrmDbFroudeKrylovWave1.ReShow(name);
        }

        private void SelectHighlighted()
        {
            // Adds the highlighted item to the selection held by DbScreen.
            DbScreen.AddHighlightedToSelected();
        }

        private void UnselectHighlighted()
        {
            // Removes the highlighted item from the selection held by DbScreen.
            DbScreen.RemoveHighlightedFromSelected();
        }

        private void ShowFrmDbDiffractionBasedWave(string name)
        {
            // Uses the same create-or-reshow rule as the other ShowFrm helpers.
            if (FrmDbDiffractionBasedWave1 == null || FrmDbDiffractionBasedWave1.IsDisposed)
            {
                FrmDbDiffractionBasedWave1 = new FrmDbDiffractionBasedWave(name);
                FrmDbDiffractionBasedWave1.Show(MainParent);
            }
            else FrmDbDiffractionBasedWave1.ReShow(name);
        }

        #endregion
    }
}
