/*
 * Handles drawing and view control for the 3D model screen, all through static members that share
 * state: the highlighted entity, plot and label modes, the current time and load step, and the
 * DirectX view held by each DXDraw. The label and legend methods paint text with GDI+ onto a
 * Graphics and pass a ref y-coordinate along, so each block starts below the last. The rotate,
 * pan, zoom and standard-view methods change either the perspective ViewParameters or the
 * orthographic ScreenEntity matrix, depending on IsPerspectiveView and NewGraphicOption. Most of
 * them end by calling Draw to repaint. Several of them first copy dx.VP into dx.pVP.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Font = System.Drawing.Font;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Rendering3D;
using com.solvetix.Objects;
using com.solvetix.Rendering;

namespace com.solvetix.CapView.DB.Objects
{
    public sealed partial class DbScreen : DbHasName
    {
        /// <summary>
        /// PlotMode value that picks the static branch in DrawLabels, and the only mode in which
        /// DrawHighlighted restores a query-selected entity in QuerySelectColor.
        /// </summary>
        private const int PLOT_MODE_STATIC = 0;

        /// <summary>
        /// ShowLabel value for which DrawLabels puts the load-group colour legend at the top.
        /// </summary>
        private const int ShowLabelLoadGroup = 1;

        /// <summary>
        /// Draws up to three text lines (static label, time label plus CurrentTime, load-step label
        /// plus CurrentLoadStep), skipping any label that is null or empty, and adds fontHeight to
        /// py once per line drawn; e.g. py=5 and fontHeight=15 with all three present draws at 5,
        /// 20 and 35 and leaves py at 50 for the caller's next block.
        /// </summary>
        public static void DrawLoadConditionLabels(Graphics g, int px, ref int py, Font font, SolidBrush brush, int fontHeight)
        {
            if ((DisplayStaticLabel != null) && (DisplayStaticLabel.Length > 0))
            {
                g.DrawString(DisplayStaticLabel
                        , font, brush, px, py);
                py += fontHeight;
            }

            if ((DisplayDynamicTimeLabel != null) && (DisplayDynamicTimeLabel.Length > 0))
            {
                // The time line adds the formatted CurrentTime after the label text, so it is
                // drawn only when the label itself is set, even if CurrentTime is 0.
                g.DrawString(DisplayDynamicTimeLabel + ObjectUtil.ToDisplayString(CurrentTime)
                        , font, brush, px, py);
                py += fontHeight;
            }

            if ((DisplayDynamicLsLabel != null) && (DisplayDynamicLsLabel.Length > 0))
            {
                g.DrawString(DisplayDynamicLsLabel + CurrentLoadStep.ToString(), font, brush, px, py);

                py += fontHeight;
            }
        }

        /// <summary>
        /// Builds the screen overlay text from the top-left corner (x=5, y=5) using the default
        /// font and colour; each helper receives mPY by ref and moves it down, so the order of
        /// calls below is the vertical order on screen.
        /// </summary>
        public static void DrawLabels(Graphics g)
        {
            Font font = GetDefaultTextFont();
            int fontHeight = font.Height;

            int px = 5;
            int mPY = 5;

            SolidBrush brush = new SolidBrush(DefaultColor);

            // A blank line's worth of space is added before the load-group legend.
            if (ShowLabel == ShowLabelLoadGroup)
            {
                mPY += fontHeight;
                DbGroup.DrawLoadGroupColorCodeLegend(g, px, ref mPY, font, brush, fontHeight);
            }

            // Static mode adds one more blank line, then shows either load-condition text or a
            // member colour legend.
            if (PlotMode == PLOT_MODE_STATIC)
            {
                mPY += fontHeight;

                // A positive load step means load results are shown, so the condition labels take
                // the place of the member colour legend; at step 0 or below the ShowMember legend
                // is drawn instead.
                if (CurrentLoadStep > 0)
                {
                    DrawLoadConditionLabels(g, px, ref mPY, font, brush, fontHeight);
                }

                else
                {
                    if (ShowMember == ShowMember_MaterialColor)
                    {
                        DbGenericMaterial.DrawMaterialColorCodeLegend(g, px, ref mPY, font, brush, fontHeight);

                    }

                    else if (ShowMember == ShowMember_GroupColor)
                    {
                        DbGroup.DrawMemberGroupColorCodeLegend(g, px, ref mPY, font, brush, fontHeight);
                    }

                    else if (ShowMember == ShowMember_AISCSection)
                    {
                        DbGenericMember.DrawAiscSectionNameColorLegend(g, px, ref mPY, font, brush, fontHeight);
                    }

                    else if (ShowMember == ShowMember_Lor)
                    {
                        DbGenericMember.DrawLorColorLegend(g, px, ref mPY, font, brush, fontHeight);
                    }
                }

                // The ASCE10 member-type and special-check legends are checked apart from the
                // load-step test, so they can appear under the load-condition text too.
                if (ShowMember == ShowMember_ASCE10MemberType)
                {
                    xGenericMemberASCE10.DrawMembeTypeColorCodeLegend(g, px, ref mPY, font, brush, fontHeight);
                }

                else if (ShowMember == ShowMember_ASCE10SpecialCodeType)
                {
                    xGenericMemberASCE10.DrawSpecialCheckTypeColorCodeLegend(g, px, ref mPY, font, brush, fontHeight);
                }
            }


            else
            {
                // Every non-static mode starts with the load-condition labels, then adds at most
                // one mode-specific legend.
                DrawLoadConditionLabels(g, px, ref mPY, font, brush, fontHeight);

                // The IR, inelastic and fatigue legends are drawn only when their Label flag is
                // set; the tension/compression and ASCE10 error legends below have no such flag.
                if (PlotMode == PLOT_MODE_IR)
                {
                    if (LabelMaxIR)
                    {
                        DrGenericMember.DrawIRLabel(g, px, ref mPY, font, brush, fontHeight);
                    }
                }

                else if (PlotMode == PLOT_MODE_INELASTIC)
                {
                    if (LabelInelastic)
                    {
                        MemberInelasticEvent.DrawInelastic(g, px, ref mPY, font, brush, fontHeight);
                    }
                }

                else if (PlotMode == PLOT_MODE_FATIGUE)
                {
                    if (LabelFatigue)
                    {
                        DrGenericMember.DrawFatigue(g, px, ref mPY, font, brush, fontHeight);
                    }
                }

                //Added 10/30/2021 to display tension/compression color legend
                else if (PlotMode == PLOT_MODE_COM_TEN)
                {
                    DbGenericMember.DrawTensionCompressionColorLegend(g, px, ref mPY, font, brush, fontHeight);
                }

                //Added 10/30/2021 to display ASCE 41-17 LCLS error legend
                else if (PlotMode == PLOT_MODE_ASCE_10_EW)
                {
                    DbGenericMember.DrawAsce10ErrorNumberColorLegend(g, px, ref mPY, font, brush, fontHeight);
                }
            }
        }

        /// <summary>
        /// Draws one pass of the entity list: only visible entities whose QuerySelected equals
        /// querySelected, with selected ones in QuerySelectColor. It returns false when at least
        /// one visible entity was skipped because its QuerySelected had the other value, and true
        /// otherwise. An empty list returns true.
        /// </summary>
        private static bool DrawDefault(Image image, Graphics g
                    , ScreenEntity se
                    , ArrayList eList, bool querySelected)
        {
            Entity curEntity;

            bool retVal = true;
            foreach (Object o in eList)
            {
                // Every element is cast to Entity, so a list item of another type throws
                // InvalidCastException here.
                curEntity = (Entity)o;

                if (curEntity.Visible)
                {
                    if (curEntity.QuerySelected == querySelected)
                    {
                        if (o is IDraw)
                        {
                            if (curEntity.QuerySelected)
                            {
                                ((IDraw)o).Draw(se, image, g, QuerySelectColor);
                            }
                            else
                            {
                                ((IDraw)o).Draw(se, image, g);
                            }
                        }
                    }

                    else
                    {
                        // Only visible entities of the other selection state clear the result;
                        // hidden entities and matching entities without IDraw leave it true.
                        retVal = false;
                    }
                }
            }            

            return retVal;
        }

        /// <summary>
        /// Draws the scorecard of each DrGenericMember in the list and ignores other item types; a
        /// null list draws nothing.
        /// </summary>
        public static void DrawMemberScorecard(Image image, Graphics g
                    , ScreenEntity se
                    , ArrayList eList)
        {
            if (eList == null)
            {
                return;
            }

            foreach (Object o in eList)
            {
                DrGenericMember gm = o as DrGenericMember;

                if (gm != null)
                {
                    gm.DrawScoredcard(se, image, g);
                }
            }
        }


        /// <summary>
        /// Draws every IDraw item with its normal colour, with no Visible or QuerySelected test;
        /// each item must still cast to Entity.
        /// </summary>
        public static void DrawAll(Image image, Graphics g
                    , ScreenEntity se
                    , ArrayList eList)
        {

            Entity curEntity;

            foreach (Object o in eList)
            {
                curEntity = (Entity)o;

                if (o is IDraw)
                {
                    ((IDraw)o).Draw(se, image, g);
                }
            }
        }

        /// <summary>
        /// Moves the highlight to newHighlighted when it is drawable and differs from the current
        /// one: the old entity's highlight is painted over in BackgroundColor, then the entity is
        /// redrawn normally. Otherwise Highlighted stays as it is. Either way the current highlight
        /// is repainted at the end.
        /// </summary>
        private static void DrawHighlighted(
                    Image image, Graphics g
                    , Entity newHighlighted)
        {
            if ((newHighlighted is IDraw)
                        && (newHighlighted != Highlighted))
            {
                // Erasing with the background colour comes before the normal redraw, so the redraw
                // is not covered by the erase.
                if ((Highlighted != null) && (Highlighted is IDraw))
                {
                    ((IDraw)Highlighted).DrawHighlighted(DxDraw1.VP.SE, image, g, BackgroundColor);

                    // The old entity returns to QuerySelectColor only in static plot mode; in
                    // other modes it is redrawn in its plain colour even if query-selected.
                    if (((Entity)Highlighted).QuerySelected && PlotMode == PLOT_MODE_STATIC)
                    {
                        ((IDraw)Highlighted).Draw(DxDraw1.VP.SE, image, g, QuerySelectColor);
                    }

                    else
                    {
                        ((IDraw)Highlighted).Draw(DxDraw1.VP.SE, image, g);
                    }
                }
                Highlighted = newHighlighted;
            }

            // Runs even when nothing changed, so the current highlight and the status text are
            // refreshed on each call.
            DrawHighlighted(image, g);
        }

        /// <summary>
        /// Paints Highlighted in HighlightedColor on DxDraw1's screen entity and shows its name in
        /// StatusLabel, or clears the label when nothing drawable is highlighted.
        /// </summary>
        private static void DrawHighlighted(Image image, Graphics g)
        {
            if ((Highlighted != null) && (Highlighted is IDraw))
            {
                ((IDraw)Highlighted).DrawHighlighted(DxDraw1.VP.SE, image, g
                            , HighlightedColor);
                if (StatusLabel != null)
                {
                    // Highlighted must also implement IHasName; the cast throws otherwise.
                    StatusLabel.Text = ((IHasName)Highlighted).GetName();
                }
            }
            else
            {
                if (StatusLabel != null)
                {
                    StatusLabel.Text = null;
                }
            }
        }

        /// <summary>
        /// Rotates the view one step about the model X axis in the positive direction, then
        /// redraws. The step angle comes from GetRotationIncrementInRad(speedCode). Perspective
        /// mode with the new graphic option rotates the view parameters and re-centres; legacy
        /// perspective calls the named ViewParameters rotation. Orthographic mode either adds to
        /// the screen entity's X rotation and re-centres, or multiplies a DirectX rotation into its
        /// matrix.
        /// </summary>
        public static void DrawRotateXP(int speedCode, DXDraw dx)
        {
            // With no Direct3D device there is nothing to render, so the method returns without
            // changing the view.
            Device d3dDevice = dx.d3dDevice;
            if (d3dDevice == null)
            {
                return;
            }
            ViewParameters pVP = dx.VP;

            ScreenEntity se = pVP.SE;
            
            float rotationIncrement;

            if (IsPerspectiveView())
            {
                if (NewGraphicOption())
                {
                    rotationIncrement = se.GetRotationIncrementInRad(speedCode);
                    dx.VP.RotatePViewInIncrement(rotationIncrement, 0, 0);
                    // After an incremental perspective rotation, TranslatePVBackToTheSameCenter
                    // puts the view back on the same centre it had before the turn.
                    dx.TranslatePVBackToTheSameCenter();
                }

                else
                {
                    // The legacy perspective path passes speedCode directly and never uses
                    // rotationIncrement.
                    dx.VP.RotateRightCounterClockWise(speedCode);
                }
            }

            else
            {
                rotationIncrement = se.GetRotationIncrementInRad(speedCode);

                if (NewGraphicOption())
                {
                    
                    se.RotateIncrementRx(rotationIncrement);
                    // After the orthographic rotation, TranslateBackToTheSameCenter restores the
                    // centre as in the perspective path.
                    dx.TranslateBackToTheSameCenter();
                }
                
                else
                {
                    // The legacy orthographic path multiplies a plain DirectX X rotation into the
                    // screen entity matrix and does no re-centring.
                    dx.VP.SE.TranslateDirectXMatrix(Matrix.RotationX(rotationIncrement));
                }
            }

            Draw(dx);
        }

        /// <summary>
        /// Same as DrawRotateXP with the increment negated in every path, and the clockwise variant
        /// in legacy perspective.
        /// </summary>
        public static void DrawRotateXN(int speedCode, DXDraw dx)
        {
            Device d3dDevice = dx.d3dDevice;
            if (d3dDevice == null)
            {
                return;
            }

            ViewParameters pVP = dx.VP;
            ScreenEntity se = pVP.SE;

            float rotationIncrement;
            
            if (IsPerspectiveView())
            {
                if (NewGraphicOption())
                {
                    rotationIncrement = se.GetRotationIncrementInRad(speedCode);
                    dx.VP.RotatePViewInIncrement(-rotationIncrement, 0, 0);
                    dx.TranslatePVBackToTheSameCenter();
                }

                else
                {
                    dx.VP.RotateRightClockWise(speedCode);
                }
            }

            else
            {
                rotationIncrement = se.GetRotationIncrementInRad(speedCode);
                if (NewGraphicOption())
                {
                    se.RotateIncrementRx(-rotationIncrement);
                    dx.TranslateBackToTheSameCenter();
                }

                else
                {
                     se.TranslateDirectXMatrix(Matrix.RotationX(-rotationIncrement));
                }
            }

            Draw(dx);
        }

        /// <summary>
        /// The positive Y step uses the negated increment in all three rotation paths, and the
        /// matching legacy perspective call rotates out of the screen clockwise.
        /// </summary>
        public static void DrawRotateYP(int speedCode, DXDraw dx)
        {
            Device d3dDevice = dx.d3dDevice;
            if (d3dDevice == null)
            {
                return;
            }
            ViewParameters pVP = dx.VP;
            ScreenEntity se = pVP.SE;

            float rotationIncrement;

            if (IsPerspectiveView())
            {
                if (NewGraphicOption())
                {
                    rotationIncrement = se.GetRotationIncrementInRad(speedCode);
                    dx.VP.RotatePViewInIncrement(0, -rotationIncrement, 0);
                    dx.TranslatePVBackToTheSameCenter();
                }

                else
                {
                    dx.VP.RotateOutOfScreenClockWise(speedCode);
                }
            }

            else
            {
                rotationIncrement = se.GetRotationIncrementInRad(speedCode);
                if (NewGraphicOption())
                {
                    se.RotateIncrementRy(-rotationIncrement);
                    dx.TranslateBackToTheSameCenter();
                }

                else
                {
                    // In the legacy orthographic path the model Y keys rotate about the DirectX Z
                    // axis.
                    se.TranslateDirectXMatrix(Matrix.RotationZ(-rotationIncrement));
                }
            }

            Draw(dx);
        }

        /// <summary>
        /// Mirror of DrawRotateYP: the increment keeps its positive sign and legacy perspective
        /// turns counter-clockwise.
        /// </summary>
        public static void DrawRotateYN(int speedCode, DXDraw dx)
        {
            Device d3dDevice = dx.d3dDevice;
            if (d3dDevice == null)
            {
                return;
            }
            ViewParameters pVP = dx.VP;
            ScreenEntity se = pVP.SE;

            float rotationIncrement;
            if (IsPerspectiveView())
            {
                if (NewGraphicOption())
                {
                    rotationIncrement = se.GetRotationIncrementInRad(speedCode);
                    dx.VP.RotatePViewInIncrement(0, rotationIncrement, 0);
                    dx.TranslatePVBackToTheSameCenter();
                }

                else
                {
                    dx.VP.RotateOutOfScreenCounterClockWise(speedCode);
                }
            }

            else
            {
                rotationIncrement = se.GetRotationIncrementInRad(speedCode);
                if (NewGraphicOption())
                {
                    se.RotateIncrementRy(rotationIncrement);
                    dx.TranslateBackToTheSameCenter();
                }

                else
                {
                    se.TranslateDirectXMatrix(Matrix.RotationZ(rotationIncrement));
                }
            }

            Draw(dx);
        }

        /// <summary>
        /// Positive Z rotation: the increment is positive in the new paths, and legacy perspective
        /// turns about the up axis counter-clockwise.
        /// </summary>
        public static void DrawRotateZP(int speedCode, DXDraw dx)
        {
            Device d3dDevice = dx.d3dDevice;
            if (d3dDevice == null)
            {
                return;
            }
            ViewParameters pVP = dx.VP;
            ScreenEntity se = pVP.SE;

            float rotationIncrement;

            if (IsPerspectiveView())
            {
                if (NewGraphicOption())
                {
                    rotationIncrement = se.GetRotationIncrementInRad(speedCode);
                    dx.VP.RotatePViewInIncrement(0, 0, rotationIncrement);
                    dx.TranslatePVBackToTheSameCenter();
                }

                else
                {
                    dx.VP.RotateUpCounterClockWise(speedCode);
                }
            }

            else
            {
                rotationIncrement = se.GetRotationIncrementInRad(speedCode);
                if (NewGraphicOption())
                {
                    se.RotateIncrementRz(rotationIncrement);
                    dx.TranslateBackToTheSameCenter();
                }

                else
                {
                    // In the legacy orthographic path the model Z keys rotate about the DirectX Y
                    // axis.
                    se.TranslateDirectXMatrix(Matrix.RotationY(rotationIncrement));
                }
            }

            Draw(dx);
        }

        /// <summary>
        /// Mirror of DrawRotateZP with the increment negated, using the clockwise up-axis rotation
        /// in legacy perspective.
        /// </summary>
        public static void DrawRotateZN(int speedCode, DXDraw dx)
        {
            Device d3dDevice = dx.d3dDevice;
            if (d3dDevice == null)
            {
                return;
            }
            ViewParameters pVP = dx.VP;
            ScreenEntity se = pVP.SE;
            
            float rotationIncrement;

            if (IsPerspectiveView())
            {
                if (NewGraphicOption())
                {
                    rotationIncrement = se.GetRotationIncrementInRad(speedCode);
                    dx.VP.RotatePViewInIncrement(0, 0, -rotationIncrement);
                    dx.TranslatePVBackToTheSameCenter();
                }

                else
                {
                    dx.VP.RotateUpClockWise(speedCode);
                }
            }

            else
            {
                rotationIncrement = se.GetRotationIncrementInRad(speedCode);
                if (NewGraphicOption())
                {
                    se.RotateIncrementRz(-rotationIncrement);
                    dx.TranslateBackToTheSameCenter();
                }

                else
                {
                    se.TranslateDirectXMatrix(Matrix.RotationY(-rotationIncrement));
                }
            }
            Draw(dx);
        }

        /// <summary>
        /// In perspective mode the eye moves left, the opposite of the method name; the
        /// orthographic branch shifts the matrix along +x. It redraws either way.
        /// </summary>
        public static void DrawRight(int speedCode, DXDraw dx)
        {
            if (IsPerspectiveView())
            {
                dx.VP.EyeMoveLeft(speedCode);
            }

            else
            {
                TranslateViewMatrix(speedCode, 1, dx, dx.VP.SE);
            }
            Draw(dx);
        }

        /// <summary>
        /// Pans the orthographic screen entity by one step: the sign of dof gives the direction,
        /// |dof| of 1 selects x and any other value selects y. The step is
        /// GetShiftIncrementFactor(speedCode) times 14.5; e.g. a factor of 0.2 with dof=-2 gives a
        /// translation of (0, -2.9, 0).
        /// </summary>
        private static void TranslateViewMatrix(int speedCode, int dof, DXDraw dx, ScreenEntity se)
        {
            Device d3dDevice = dx.d3dDevice;
            if (d3dDevice == null)
            {
                return;
            }

            double shiftIncrement = se.GetShiftIncrementFactor(speedCode);

            //Increase the shift speed when the united of the geometry is large - 09/10/2019
            shiftIncrement = shiftIncrement * 14.5;

            if (dof < 0) shiftIncrement = -shiftIncrement;

            if ((Math.Abs(dof) == 1))
            {
                dx.VP.SE.TranslateDirectXMatrix(Matrix.Translation((float)shiftIncrement, 0, 0));
            }

            else
            {
                dx.VP.SE.TranslateDirectXMatrix(Matrix.Translation(0, (float)shiftIncrement, 0));
            }
        }

        /// <summary>
        /// Mirror of DrawRight: the perspective eye moves right, or the orthographic view shifts
        /// along -x.
        /// </summary>
        public static void DrawLeft(int speedCode, DXDraw dx)
        {
            if (IsPerspectiveView())
            {
                dx.VP.EyeMoveRight(speedCode);
            }

            else
            {
                TranslateViewMatrix(speedCode, -1, dx, dx.VP.SE);
            }

            Draw(dx);
        }

        /// <summary>
        /// Perspective moves the eye down; orthographic shifts along +y.
        /// </summary>
        public static void DrawUp(int speedCode, DXDraw dx)
        {
            if (IsPerspectiveView())
            {
                dx.VP.EyeMoveDown(speedCode);
            }

            else
            {
                TranslateViewMatrix(speedCode, 2, dx, dx.VP.SE);
            }

            Draw(dx);
        }

        /// <summary>
        /// Perspective moves the eye up; orthographic shifts along -y.
        /// </summary>
        public static void DrawDown(int speedCode, DXDraw dx)
        {
            if (IsPerspectiveView())
            {
                dx.VP.EyeMoveUp(speedCode);
            }

            else
            {
                TranslateViewMatrix(speedCode, -2, dx, dx.VP.SE);
            }

            Draw(dx);
        }

        /// <summary>
        /// Returns a world point for the first Node or GenericMember found in ProximityEntered. For
        /// a node it is a copy of PointT. For a member it is the midpoint of its end nodes, or the
        /// one end that resolves. It returns null when neither end resolves or no such entity is
        /// present.
        /// </summary>
        private static Double3D GetHighLightedLocation()
        {
            Double3D point = null;

            // Other entity types are skipped, and the search stops at the first node or member in
            // the key enumeration order.
            foreach (Entity e in ProximityEntered.Keys)
            {
                if (e is Node)
                {
                    point = new Double3D(((Node)e).PointT);
                    break;
                }

                else if (e is GenericMember)
                {
                    // Starts from null so that a member whose end nodes cannot be found yields
                    // null.
                    point = null;

                    DrNode nodeI = DbNode.GetNode(((GenericMember)e).NodeI);
                    DrNode nodeJ = DbNode.GetNode(((GenericMember)e).NodeJ);

                    if (nodeI != null)
                    {
                        point = new Double3D(nodeI.PointT);
                    }

                    if (nodeJ != null)
                    {
                        if (point == null)
                        {
                            point = new Double3D(nodeJ.PointT);
                        }

                        else
                        {
                            point.Add(nodeJ.PointT);
                            point.DividedBy(2);
                        }
                    }

                    break;
                }
            }

            return point;
        }
        
        /// <summary>
        /// Moves the orthographic screen entity by the view offset that DXDraw.GetViewAt computes
        /// for a screen point.
        /// </summary>
        private static void ShiftTo(int mouseX, int mouseY, DXDraw dx)
        {
            Device d3dDevice = dx.d3dDevice;
            if (d3dDevice == null)
            {
                return;
            }

            Matrix viewMatrix = dx.GetViewAt(mouseX, mouseY);
            dx.VP.SE.TranslateDirectXMatrix(viewMatrix);
        }
        
        /// <summary>
        /// Zooms by the mouse-derived factor about the cursor, without redrawing. Perspective moves
        /// the eye forward and then toward a target point, keeping a copy of the view parameters to
        /// fall back on. Orthographic shifts to the cursor, scales, and shifts back.
        /// </summary>
        public static void ZoomToMouseLocation0(MouseEventArgs e, int speedCode, DXDraw dx)
        {
            Device d3dDevice = dx.d3dDevice;
            if (d3dDevice == null)
            {
                return;
            }

            double zoomFactor = dx.VP.SE.GetZoomScaleFactor(e, speedCode);

            if (IsPerspectiveView())
            {
                // Copy of the view taken before any change, so a failed move can put it back
                // whole.
                ViewParameters viewParametersBk = new ViewParameters(dx.VP);

                Microsoft.DirectX.Vector3 mouseVectorT = new Microsoft.DirectX.Vector3();

                // A highlighted node is used as the zoom target directly; otherwise the target is
                // the point under the cursor.
                if (Highlighted is DrNode)
                {
                    mouseVectorT = RenderUtil.ToVector(((DrNode)Highlighted).PointT);
                }

                else
                {
                    // The pivot centre is projected only to get its screen depth; swapping in the
                    // mouse X/Y and unprojecting gives the world point under the cursor at that
                    // depth.
                    Microsoft.DirectX.Vector3 mouseVector = dx.VP.GetPivotCenter3();
                    Microsoft.DirectX.Vector3 projectedVector = dx.Project(mouseVector);

                    projectedVector.X = e.X;
                    projectedVector.Y = e.Y;

                    mouseVectorT = dx.Unproject(projectedVector);
                }

                dx.VP.EyeMoveForwardByMouse(zoomFactor);
                
                // If MovePerspectiveView reports failure, the copy undoes both the forward eye
                // move and any partial move.
                if (dx.MovePerspectiveView(mouseVectorT, e.X, e.Y) == false)
                {
                    dx.VP.Set(viewParametersBk);
                }
                
            }

            else
            {
                // The orthographic sequence is shift to the cursor, zoom, then shift back from the
                // point mirrored about the viewport centre.
                ShiftTo(e.X, e.Y, dx);
                // ZoomViewMatrix reads the device's View transform, so the device is given the
                // matrix from the first shift before it is scaled.
                dx.d3dDevice.Transform.View = dx.VP.SE.GetDirectXMatrixFromOrthorgraphicView();

                ZoomViewMatrix(1d / zoomFactor, dx);

                dx.d3dDevice.Transform.View = dx.VP.SE.GetDirectXMatrixFromOrthorgraphicView();

                // The mirrored point mirrors the first shift about the viewport centre; e.g. in an
                // 800x600 viewport a cursor at (200,150) shifts back with (600,450).
                ShiftTo(d3dDevice.Viewport.Width - e.X, d3dDevice.Viewport.Height - e.Y, dx);
            }
        }

        /// <summary>
        /// Zooms about the cursor, then redraws with Draw(dx, false).
        /// </summary>
        public static void ZoomToMouseLocation(MouseEventArgs e, int speedCode, DXDraw dx)
        {
            ZoomToMouseLocation0(e, speedCode, dx);

            Draw(dx,false);
        }

        /// <summary>
        /// Plain zoom by the mouse-derived factor, with no re-centring and no redraw; perspective
        /// moves the eye and orthographic divides by the factor in ZoomViewMatrix.
        /// </summary>
        public static void Zoom0(MouseEventArgs e, int speedCode, DXDraw dx)
        {
            Device d3dDevice = dx.d3dDevice;
            if (d3dDevice == null)
            {
                return;
            }
            double zoomFactor = dx.VP.SE.GetZoomScaleFactor(e, speedCode);

            if (IsPerspectiveView())
            {
                dx.VP.EyeMoveForwardByMouse(zoomFactor);
            }

            else
            {
                ZoomViewMatrix(1d / zoomFactor, dx);
            }
        }


        /// <summary>
        /// Zooms by the mouse-derived factor, then redraws with Draw(dx, false).
        /// </summary>
        public static void Zoom(MouseEventArgs e, int speedCode, DXDraw dx)
        {            
            Zoom0(e, speedCode, dx);

            Draw(dx, false);
        }

        /// <summary>
        /// Zoom-in step: perspective moves the eye forward by speedCode; orthographic passes the
        /// inverse of the scale increment, the opposite of DrawZoomOut.
        /// </summary>
        public static void DrawZoomIn(int speedCode, DXDraw dx)
        {
            Device d3dDevice = dx.d3dDevice;
            if (d3dDevice == null)
            {
                return;
            }

            if (IsPerspectiveView())
            {
                dx.VP.EyeMoveForward(speedCode);
            }

            else
            {
                double zoomFactor = dx.VP.SE.GetScaleIncrementFactor(speedCode);
                ZoomViewMatrix(1.0 / zoomFactor, dx);
            }

            Draw(dx);
        }

        /// <summary>
        /// Orthographic zoom: multiplies the View matrix's M44 by scaleIncrement. For a view matrix
        /// whose M14..M34 are zero, M44 is the w that Direct3D divides by, so a factor below 1
        /// enlarges the model. The result is written to the device and to the screen entity so both
        /// stay in step.
        /// </summary>
        public static void ZoomViewMatrix(double scaleIncrement, DXDraw dx)
        {
            Transforms transForm = dx.d3dDevice.Transform;

            Matrix viewMatrix = transForm.View;

            // When M44 is already below 0.0002, the step is scaled by (M44/0.0002) squared; e.g.
            // M44=0.0001 turns an increment of 1.1 into 1 + 0.1*0.25 = 1.025.
            if ((viewMatrix.M44 < 0.0002) && (viewMatrix.M44 > 0)) //Speed up the zoom 
            {
                scaleIncrement = 1.0 + (scaleIncrement - 1.0) * viewMatrix.M44 * viewMatrix.M44 / (0.0002 * 0.0002);
            }

            viewMatrix.M44 *= (float)scaleIncrement;
            transForm.View = viewMatrix;

            dx.VP.SE.SetDirectXMatrix(viewMatrix);
        }


        /// <summary>
        /// Scales M43 of the current device view and stores the result in the screen entity only;
        /// the device View transform is not assigned here.
        /// </summary>
        private static void ZoomPerspectiveViewMatrix(double scaleIncrement, DXDraw dx)
        {
            Matrix viewMatrix = dx.d3dDevice.Transform.View;

            viewMatrix.M43 *= (float)scaleIncrement;

            dx.VP.SE.SetDirectXMatrix(viewMatrix);
        }

        /// <summary>
        /// Zoom-out step: perspective moves the eye backward; orthographic multiplies M44 by the
        /// scale increment itself.
        /// </summary>
        public static void DrawZoomOut(int speedCode, DXDraw dx)
        {
            Device d3dDevice = dx.d3dDevice;
            if (d3dDevice == null)
            {
                return;
            }

            if (IsPerspectiveView())
            {
                dx.VP.EyeMoveBackward(speedCode);
            }

            else
            {
                ZoomViewMatrix(dx.VP.SE.GetScaleIncrementFactor(speedCode), dx);
            }
            Draw(dx);
        }

        /// <summary>
        /// Copies the current view into pVP, then restores the screen entity that DbScrnEntnty1
        /// loads under the current name: perspective takes its orientation from the first entry of
        /// VPList, orthographic copies the loaded ScrnEntity. If the load fails, it falls back to
        /// DrawOriginal.
        /// </summary>
        public static void DrawHome()
        {
            DxDraw1.pVP.Set(DxDraw1.VP);

            if (DbScrnEntnty1.Get(DxDraw1.VP.SE.Name))
            {
                if (IsPerspectiveView())
                {
                    DxDraw1.VP.SetOrientation((ViewParameters)DxDraw1.VPList[0]);
                }

                else
                {
                    DxDraw1.VP.SE.SetScreenEntity(DbScrnEntnty1.ScrnEntity);
                }

                Draw(DxDraw1, false);
            }
            else
            {
                DrawOriginal(DxDraw1);
            }
        }

        //Orthogram
        public static void DrawZDownView(DXDraw dx)
        {
            // Each standard view copies the current view into pVP, sets a fixed orientation (a
            // perspective preset, or a rotation centred and scaled by SetViewMatrixToDefaultView),
            // and under the new graphic option also sets the matching TotalRotate angles in
            // radians. It then redraws with Draw(dx, false).
            dx.pVP.Set(dx.VP);

            if (IsPerspectiveView())
            {
                dx.SetToTopPerspectiveViewZ(true);
            }

            else
            {
                Matrix viewMatrix0 = Matrix.RotationZ((float)Math.PI);
                SetViewMatrixToDefaultView(dx, viewMatrix0);
            }

            if (NewGraphicOption())
            {
                dx.VP.SE.TotalRotate = new Double3D(0, 0, Math.PI);
                dx.VP.SE.PerformTotalRotate();
            }
            Draw(dx, false);
        }

        /// <summary>
        /// Any GraphicOption value other than 2 selects the new graphics path.
        /// </summary>
        public static bool NewGraphicOption()
        {
            return GraphicOption != 2;
        }

        public static void DrawXNegativeView(DXDraw dx)
        {
            // Negative-X side view: orthographic uses a -90° Z rotation followed by a -90° X
            // rotation.
            dx.pVP.Set(dx.VP);

            if (IsPerspectiveView())
            {
                dx.SetToSidePerspectiveViewX(true);
            }

            else
            {
                Matrix viewMatrix0 = Matrix.RotationZ(-(float)(Math.PI / 2))
                                    * Matrix.RotationX(-(float)(Math.PI / 2));
                SetViewMatrixToDefaultView(dx, viewMatrix0);
            }

            if (NewGraphicOption())
            {
                dx.VP.SE.TotalRotate = new Double3D(-Math.PI / 2, 0, -Math.PI / 2);
                dx.VP.SE.PerformTotalRotate();
            }

            Draw(dx, false);
        }

        public static void DrawYView(DXDraw dx)
        {
            // Y side view: a -90° X rotation, matching TotalRotate (-π/2, 0, 0).
            dx.pVP.Set(dx.VP);

            if (IsPerspectiveView())
            {
                dx.SetToSidePerspectiveViewY(true);
            }

            else
            {
                SetViewMatrixToDefaultView(dx, Matrix.RotationX(-(float)(Math.PI / 2)));
            }

            if (NewGraphicOption())
            {
                dx.VP.SE.TotalRotate = new Double3D(-Math.PI / 2, 0, 0);
                dx.VP.SE.PerformTotalRotate();
            }

            Draw(dx, false);
        }

        public static void DrawXInView(DXDraw dx)
        {
            // X-in side view: a -90° X rotation followed by a +90° Y rotation.
            dx.pVP.Set(dx.VP);

            if (IsPerspectiveView())
            {
                dx.SetToSidePerspectiveViewX(false);
            }

            else
            {
                Matrix viewMatrix0 = Matrix.RotationX(-(float)(Math.PI / 2))
                                    * Matrix.RotationY((float)(Math.PI / 2));
                SetViewMatrixToDefaultView(dx, viewMatrix0);
            }

            if (NewGraphicOption())
            {
                dx.VP.SE.TotalRotate = new Double3D(-Math.PI / 2, 0, Math.PI / 2);
                dx.VP.SE.PerformTotalRotate();
            }

            Draw(dx, false);
        }

        public static void DrawYOutView(DXDraw dx)
        {
            // Y-out side view: a 180° Z rotation followed by a -90° X rotation.
            dx.pVP.Set(dx.VP);

            if (IsPerspectiveView())
            {
                dx.SetToSidePerspectiveViewY(false);
            }

            else
            {
                Matrix viewMatrix0 = Matrix.RotationZ((float)Math.PI)
                                    * Matrix.RotationX(-(float)(Math.PI / 2));
                SetViewMatrixToDefaultView(dx, viewMatrix0);
            }

            if (NewGraphicOption())
            {
                dx.VP.SE.TotalRotate = new Double3D(-Math.PI / 2, 0, Math.PI);
                dx.VP.SE.PerformTotalRotate();
            }

            Draw(dx, false);
        }

        public static void DrawZOutView(DXDraw dx)
        {
            // Z-out view uses the identity rotation and zero TotalRotate.
            dx.pVP.Set(dx.VP);

            if (IsPerspectiveView())
            {
                dx.SetToTopPerspectiveViewZ(true);
            }

            else
            {
                SetViewMatrixToDefaultView(dx, Matrix.Identity);
            }

            if (NewGraphicOption())
            {
                dx.VP.SE.TotalRotate = new Double3D(0, 0, 0);
                dx.VP.SE.PerformTotalRotate();
            }

            Draw(dx, false);
        }

        public static void DrawZInView(DXDraw dx)
        {
            // Z-in view flips the model with 180° turns about Z and then X.
            dx.pVP.Set(dx.VP);

            if (IsPerspectiveView())
            {
                dx.SetToTopPerspectiveViewZ(false);
            }

            else
            {
                Matrix viewMatrix0 = Matrix.RotationZ((float)Math.PI)
                                        * Matrix.RotationX((float)Math.PI);
                SetViewMatrixToDefaultView(dx, viewMatrix0);
            }

            if (NewGraphicOption())
            {
                dx.VP.SE.TotalRotate = new Double3D(Math.PI, 0, Math.PI);
                dx.VP.SE.PerformTotalRotate();
            }

            Draw(dx, false);
        }

        /// <summary>
        /// Builds the orthographic home orientation: -90° about X, then -angle about Y and +angle
        /// about X, where angle is the default rotation increment. It then centres and scales
        /// through SetViewMatrixToDefaultView.
        /// </summary>
        public static void SetHomeView(DXDraw dx)
        {
            float angle = dx.VP.SE.GetRotationIncrementInRad();

            Matrix viewMatrix0 = Matrix.RotationX(-(float)(Math.PI / 2))
                                    * Matrix.RotationY(-angle)
                                    * Matrix.RotationX(angle);
            SetViewMatrixToDefaultView(dx, viewMatrix0);
        }

        public static void Draw3DDefaultView(DXDraw dx)
        {
            // Also reloads the default screen entity through PopulateScreenEntity before the view
            // is set.
            dx.pVP.Set(dx.VP);

            PopulateScreenEntity(SCREEN_DEFAULT_NAME);

            if (IsPerspectiveView())
            {
                dx.SetToHomePerspectiveView();
            }

            else
            {
                SetHomeView(dx);
            }

            if (NewGraphicOption())
            {
                dx.VP.SE.TotalRotate = new Double3D(-0.9326603190344698, 0, 3.9269908169872414);
                dx.VP.SE.PerformTotalRotate();
                // Move2GeometricCenter reads the device View transform in orthographic mode, so
                // the device is given the rotated matrix first. The two centring calls each
                // redraw, so this branch needs no Draw of its own.
                dx.d3dDevice.Transform.View = dx.VP.GetDirectXMatrix();
                Move2GeometricCenter(dx, 0);
                Move2DrawCenter(dx, 0);
            }

            else
            {
                Draw(dx, false);
            }
        }

        public static void SetOriginalView()
        {
            SetOriginalView(MainPic);
        }

        /// <summary>
        /// Resets screen state according to the screen entity's ProjectType. Types 0 and 4 reset
        /// the deformation amplification to 1 and the mode-shape scale to 0; types 3 and 7 apply
        /// the slice rotation. All other types set the rotation from the three named nodes.
        /// CurrentTime is reset to 0 in every case.
        /// </summary>
        public static void SetOriginalView(PictureBox picBox)
        {
            ScreenEntity se = DxDraw1.VP.SE;

            if (se.ProjectType == 0 || se.ProjectType == 4)
            {
                DeformedAmplificationFactor = new Double6D(1);
                ModeShapeScale = 0;
            }

            else if (se.ProjectType == 3
                || se.ProjectType == 7)
            {
                se.SetScreenRotationSlice();
            }

            else
            {
                if (se.ProjectType == 2 
                    || se.ProjectType == 6)
                {
                    // Types 2 and 6 first try the two-member rotation; its result is not checked,
                    // and the three-node rotation still runs after it.
                    SetScreenRotation2Members(se);
                }

                DbNode.SetScreenRotation(se, se.NodeIName, se.NodeJName, se.NodeKName);
            }

            CurrentTime = 0;
        }

        /// <summary>
        /// Returns a translation by the negative centre of the node extents, which moves that
        /// centre to the origin.
        /// </summary>
        public static Matrix GetWorldMatrixAtCenter(ArrayList nList)
        {
            Double6D min6d = Double6D.GetMaximumCoordinates(nList);
            return Matrix.Translation(-RenderUtil.GetCenter(min6d));
        }

        /// <summary>
        /// Uses the amplified node coordinate list and centre code 0.
        /// </summary>
        public static void SetViewMatrixToDefaultView(DXDraw dx, Matrix m)
        {
            ArrayList nList = DbNode.GetXYZAmplifiedList(true);
            SetViewMatrixToDefaultView(dx, m, 0, nList);
        }

        /// <summary>
        /// Sets the device view to the bare rotation mr, then composes it with two
        /// TranslateToCenter results to centre the model. M44 is scaled by 1.25/scaleFactor and the
        /// result is stored in the screen entity; the device View itself stays the bare rotation.
        /// </summary>
        public static void SetViewMatrixToDefaultView(DXDraw dx, Matrix mr
                            , int centerCode, ArrayList nList)
        {
            Device d3dDevice = dx.d3dDevice;

            if (d3dDevice == null)
            {
                return;
            }

            d3dDevice.Transform.View = mr;

            Matrix m = dx.TranslateToCenter(Matrix.Identity, centerCode);
            m = m * mr;

            Matrix trM2 = dx.TranslateToCenter(m, centerCode);
            m = m * trM2;

            double scaleFactor = dx.ScaleFactor(nList);
            // E.g. a ScaleFactor of 2.5 multiplies M44 by 0.5.
            m.M44 *= (float)(1.25 / scaleFactor);

            dx.VP.SE.SetDirectXMatrix(m);
        }

        /// <summary>
        /// Resets to the -90° X default orientation and redraws, with no pVP copy and no
        /// perspective handling.
        /// </summary>
        public static void DrawOriginal(DXDraw dx)
        {
            SetViewMatrixToDefaultView(dx, Matrix.RotationX(-(float)(Math.PI / 2)));            
            Draw(dx);
        }

        //Isometric
        public static void DrawOriginal1(DXDraw dx)
        {
            // Copies the current view into pVP, calls ResetBD1, then applies the same Y side view
            // as DrawYView, but redraws with Draw(dx).
            dx.pVP.Set(dx.VP);

            dx.ResetBD1();

            if (IsPerspectiveView())
            {
                dx.SetToSidePerspectiveViewY(true);
            }

            else
            {
                SetViewMatrixToDefaultView(dx, Matrix.RotationX(-(float)(Math.PI / 2)));
            }

            if (NewGraphicOption())
            {
                dx.VP.SE.TotalRotate = new Double3D(-Math.PI / 2, 0, 0);
                dx.VP.SE.PerformTotalRotate();
            }
            Draw(dx);
        }

        /// <summary>
        /// Sets the screen rotation from the end nodes of the two members named in the screen
        /// entity; it returns false without changes when either member is not found.
        /// </summary>
        public static bool SetScreenRotation2Members(ScreenEntity se)
        {
            DrGenericMember m1 = DbGenericMember.GetGenericMember(se.Member1Name);
            DrGenericMember m2 = DbGenericMember.GetGenericMember(se.Member2Name);

            if (m1 == null || m2 == null)
            {
                return false;
            }

            return DbNode.SetScreenRotation(se, m1.NodeI, m1.NodeJ, m2.NodeI, m2.NodeJ);
        }

        /// <summary>
        /// Copies the current view into pVP, moves the model to the viewport centre, then redraws;
        /// perspective mode delegates to MovePerspectiveViewToCenter.
        /// </summary>
        public static void Move2DrawCenter(DXDraw dx, int centerCode)
        {
            Device d3dDevice = dx.d3dDevice;
            if (d3dDevice == null)
            {
                return;
            }

            dx.pVP.Set(dx.VP);
            
            if (IsPerspectiveView())
            {
                dx.MovePerspectiveViewToCenter(centerCode);
            }

            else
            {
                // Orthographic mode moves the screen box of the model to the viewport centre.
                // Move2GeometricCenter instead centres the geometry through TranslateToCenter.
                Matrix m = TranslateToDrawingCenter(dx);
                dx.VP.SE.TranslateDirectXMatrix(m);
            }
            
            Draw(dx);
        }

        /// <summary>
        /// Copies the current view into pVP and recentres the view on the model, then redraws.
        /// </summary>
        public static void Move2GeometricCenter(DXDraw dx, int centerCode)
        {
            Device d3dDevice = dx.d3dDevice;
            if (d3dDevice == null)
            {
                return;
            }

            dx.pVP.Set(dx.VP);

            if (IsPerspectiveView())
            {
                dx.MovePerspectiveViewToCenter(centerCode);
                //Do not change PerspectiveView unless the user changes it though menu "View/Perspective View"
            }

            else
            {                
                // The centring translation is computed from the device's current View transform,
                // so that transform must already match the screen entity.
                Matrix m = dx.TranslateToCenter(d3dDevice.Transform.View, centerCode);
                dx.VP.SE.TranslateDirectXMatrix(m);
            }

            Draw(dx);
        }

        /// <summary>
        /// Returns the screen-space translation that moves the centre of the model's bounding
        /// rectangle on screen to the viewport centre. X is drawing minus geometric centre and Y is
        /// the reverse, because viewport Y grows downward; e.g. an 800x600 viewport with rectangle
        /// (100,50,200,100) gives (200, -200, 0).
        /// </summary>
        public static Matrix TranslateToDrawingCenter(DXDraw dx)
        {
            Microsoft.DirectX.Vector3 drawingCenter = new Microsoft.DirectX.Vector3(
                            dx.d3dDevice.Viewport.Width / 2.0f
                            , dx.d3dDevice.Viewport.Height / 2.0f, 0.0f);

            ArrayList nList = DbNode.GetXYZAmplifiedList(true);
            System.Drawing.Rectangle r = dx.GetMaximumDrawSize(nList);

            Microsoft.DirectX.Vector3 geomtericCenter = new Microsoft.DirectX.Vector3(r.X + r.Width / 2.0f, r.Y + r.Height / 2.0f, 0.0f);

            return Matrix.Translation(drawingCenter.X - geomtericCenter.X
                            , geomtericCenter.Y - drawingCenter.Y, 0);
        }
    }
}
