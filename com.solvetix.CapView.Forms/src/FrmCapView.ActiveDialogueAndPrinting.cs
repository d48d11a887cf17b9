/*
 * Sends Escape, selection, apply and mouse-move events from the main drawing to whichever
 * node-to-node dialogue ActiveDialogueID names, always through the IDrawNodeToNode interface. It
 * also builds filtered views and printable images of the model: horizontal plans at chosen node
 * elevations, vertical leg plans grouped by view angle, and scorecard and current-view snapshots,
 * all shown in FrmShowCapViewPlots. Several methods share state: DbScreen, the static
 * DrGenericMember.DxScorecardM that is set before scorecard drawing and cleared afterwards, and
 * DxDraw1, which is switched to a temporary setup by SetTemp and put back by Restore. The
 * visibility changes save copies of entities so that they can be undone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.DirectX;

using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using DXDraw = com.solvetix.CapView.DB.Objects.DXDraw;
using Entity = com.solvetix.CapView.Objects.Entity;
using FormWindowState = System.Windows.Forms.FormWindowState;
using HasName = com.solvetix.CapView.Objects.HasName;
using MessageBox = System.Windows.Forms.MessageBox;
using Node = com.solvetix.CapView.Objects.Node;

namespace com.solvetix.CapView.Forms
{
    public partial class FrmCapView : Form, IAddAction, IRefresh
    {
        /// <summary>
        /// Returns true only when a live active dialogue took the Escape key. It returns false when
        /// no dialogue is active, when the ID matches none of the seven known dialogues, or when
        /// the matching form is null or disposed.
        /// </summary>
        private bool ActiveDialogueProcessEscape()
        {
            if (ActiveDialogueID == DialogUnits.dialogueID.NONE)
            {
                return false;
            }
            else
            {
                if (ActiveDialogueID == FrmNodesDistanceReport.DialogueID)
                {
                    return ActiveDialogueProcessEscapeClearData(frmNodesDistanceReport1);
                }
                else if (ActiveDialogueID == FrmAddCatenaryExplicit.DialogueID)
                {
                    return ActiveDialogueProcessEscapeClearData(frmAdd);
                }
                else if (ActiveDialogueID == FrmNodesDistanceDGV.DialogueID)
                {
                    return ActiveDialogueProcessEscapeClearData(FrmNodesDistanceDGV1);
                }
                else if (ActiveDialogueID == FrmAddMemberDGV.DialogueID)
                {
                    return ActiveDialogueProcessEscapeClearData(FrmCatalogs2.FrmAddMemberDGV1);
                }
                else if (ActiveDialogueID == FrmAddCatenaryDGV.DialogueID)
                {
                    return ActiveDialogueProcessEscapeClearData(FrmCatalogs2.FrmAddCatenaryDGV1);
                }
                else if (ActiveDialogueID == FrmAddNodalForceDGV.DialogueID)
                {
                    return ActiveDialogueProcessEscapeClearData(FrmCatalogs2.FrmAddNodalForceDGV1);
                }
                else if (ActiveDialogueID == FrmAssignEndConnection.DialogueID)
                {
                    return ActiveDialogueProcessEscapeClearData(FrmCatalogs2.FrmAssignEndConnection1);
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// The cast throws if frm does not implement IDrawNodeToNode. A live form always gives
        /// true, even when it decides to stay open, so Escape counts as handled either way. Whether
        /// it closes is left to HandleEscKeyPressedToCloseFormNow.
        /// </summary>
        private bool ActiveDialogueProcessEscapeClearData(Form frm)
        {
            if (IsFrmDisposed(frm))
            {
                IDrawNodeToNode dn = (IDrawNodeToNode)frm;
                if (dn.HandleEscKeyPressedToCloseFormNow())
                {
                    frm.Close();
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The result is true when the form exists and has not been disposed, meaning it is usable.
        /// It is false for null or disposed. Every caller in this class reads it that way.
        /// </summary>
        private bool IsFrmDisposed(Form frm)
        {
            if (frm == null || frm.IsDisposed)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Picks the next active dialogue when one closes. It checks the forms in a fixed priority
        /// order, from end connection, nodal force, member, catenary and distance grid down to the
        /// explicit catenary and distance report forms. The first live form whose ID differs from
        /// currentIDToClose wins. Example: with the end connection and nodal force forms both open
        /// and the end connection one closing, the nodal force ID becomes active. If no form
        /// qualifies, the ID falls back to NONE.
        /// </summary>
        public void AssignActiveDialogueIDDifferentFrom(int currentIDToClose)
        {
            if (IsFrmDisposed(FrmCatalogs2.FrmAssignEndConnection1) && currentIDToClose != FrmAssignEndConnection.DialogueID)
            {
                ActiveDialogueID = FrmAssignEndConnection.DialogueID;
            }
            else if (IsFrmDisposed(FrmCatalogs2.FrmAddNodalForceDGV1) && currentIDToClose != FrmAddNodalForceDGV.DialogueID)
            {
                ActiveDialogueID = FrmAddNodalForceDGV.DialogueID;
            }
            else if (IsFrmDisposed(FrmCatalogs2.FrmAddMemberDGV1) && currentIDToClose != FrmAddMemberDGV.DialogueID)
            {
                ActiveDialogueID = FrmAddMemberDGV.DialogueID;
            }
            else if (IsFrmDisposed(FrmCatalogs2.FrmAddCatenaryDGV1) && currentIDToClose != FrmAddCatenaryDGV.DialogueID)
            {
                ActiveDialogueID = FrmAddCatenaryDGV.DialogueID;
            }
            else if (IsFrmDisposed(FrmNodesDistanceDGV1) && currentIDToClose != FrmNodesDistanceDGV.DialogueID)
            {
                ActiveDialogueID = FrmNodesDistanceDGV.DialogueID;
            }
            else if (IsFrmDisposed(frmAdd) && currentIDToClose != FrmAddCatenaryExplicit.DialogueID)
            {
                ActiveDialogueID = FrmAddCatenaryExplicit.DialogueID;
            }
            else if (IsFrmDisposed(frmNodesDistanceReport1) && currentIDToClose != FrmNodesDistanceReport.DialogueID)
            {
                ActiveDialogueID = FrmNodesDistanceReport.DialogueID;
            }
            else
            {
                ActiveDialogueID = DialogUnits.dialogueID.NONE;
            }
        }

        /// <summary>
        /// Hands a picked object to the active dialogue through the same ID-to-form mapping that
        /// the Escape handling uses. The result is false when no dialogue matches.
        /// </summary>
        private bool ActiveDialogueProcessSelected(HasName hn)
        {
            if (ActiveDialogueID == DialogUnits.dialogueID.NONE)
            {
                return false;
            }
            else
            {
                if (ActiveDialogueID == FrmNodesDistanceReport.DialogueID)
                {
                    return ActiveDialogueProcessSelected(hn, frmNodesDistanceReport1);
                }
                else if (ActiveDialogueID == FrmAddCatenaryExplicit.DialogueID)
                {
                    return ActiveDialogueProcessSelected(hn, frmAdd);
                }
                else if (ActiveDialogueID == FrmNodesDistanceDGV.DialogueID)
                {
                    return ActiveDialogueProcessSelected(hn, FrmNodesDistanceDGV1);
                }
                else if (ActiveDialogueID == FrmAddMemberDGV.DialogueID)
                {
                    return ActiveDialogueProcessSelected(hn, FrmCatalogs2.FrmAddMemberDGV1);
                }
                else if (ActiveDialogueID == FrmAddCatenaryDGV.DialogueID)
                {
                    return ActiveDialogueProcessSelected(hn, FrmCatalogs2.FrmAddCatenaryDGV1);
                }
                else if (ActiveDialogueID == FrmAddNodalForceDGV.DialogueID)
                {
                    return ActiveDialogueProcessSelected(hn, FrmCatalogs2.FrmAddNodalForceDGV1);
                }
                else if (ActiveDialogueID == FrmAssignEndConnection.DialogueID)
                {
                    return ActiveDialogueProcessSelected(hn, FrmCatalogs2.FrmAssignEndConnection1);
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// A null or disposed form gives false. Otherwise the result is whatever the dialogue's
        /// ProcessSelected returns.
        /// </summary>
        private bool ActiveDialogueProcessSelected(HasName hn, Form frm)
        {
            if (frm == null || frm.IsDisposed)
            {
                return false;
            }

            return ((IDrawNodeToNode)frm).ProcessSelected(hn);
        }

        /// <summary>
        /// Same dispatch as selection, but it calls the dialogue's ProcessApply for the object.
        /// </summary>
        private bool ActiveDialogueProcessApply(HasName hn)
        {
            if (ActiveDialogueID == DialogUnits.dialogueID.NONE)
            {
                return false;
            }
            else
            {
                if (ActiveDialogueID == FrmNodesDistanceReport.DialogueID)
                {
                    return ActiveDialogueProcessApply(hn, frmNodesDistanceReport1);
                }
                else if (ActiveDialogueID == FrmAddCatenaryExplicit.DialogueID)
                {
                    return ActiveDialogueProcessApply(hn, frmAdd);
                }
                else if (ActiveDialogueID == FrmNodesDistanceDGV.DialogueID)
                {
                    return ActiveDialogueProcessApply(hn, FrmNodesDistanceDGV1);
                }
                else if (ActiveDialogueID == FrmAddMemberDGV.DialogueID)
                {
                    return ActiveDialogueProcessApply(hn, FrmCatalogs2.FrmAddMemberDGV1);
                }
                else if (ActiveDialogueID == FrmAddCatenaryDGV.DialogueID)
                {
                    return ActiveDialogueProcessApply(hn, FrmCatalogs2.FrmAddCatenaryDGV1);
                }
                else if (ActiveDialogueID == FrmAddNodalForceDGV.DialogueID)
                {
                    return ActiveDialogueProcessApply(hn, FrmCatalogs2.FrmAddNodalForceDGV1);
                }
                else if (ActiveDialogueID == FrmAssignEndConnection.DialogueID)
                {
                    return ActiveDialogueProcessApply(hn, FrmCatalogs2.FrmAssignEndConnection1);
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Like the selection helper, this throws if a live frm does not implement IDrawNodeToNode.
        /// </summary>
        private bool ActiveDialogueProcessApply(HasName node, Form frm)
        {
            if (frm == null || frm.IsDisposed)
            {
                return false;
            }

            return ((IDrawNodeToNode)frm).ProcessApply(node);
        }

        /// <summary>
        /// Only the end connection dialogue goes to the member-only variant. Every other dialogue
        /// uses the two-node rubber-band handling.
        /// </summary>
        private bool ActiveDialogueProcessMouseMovement()
        {
            if (ActiveDialogueID == DialogUnits.dialogueID.NONE)
            {
                return false;
            }
            else
            {
                if (ActiveDialogueID == FrmNodesDistanceReport.DialogueID)
                {
                    return ActiveDialogueProcessMouseMovement(frmNodesDistanceReport1);
                }
                else if (ActiveDialogueID == FrmAddCatenaryExplicit.DialogueID)
                {
                    return ActiveDialogueProcessMouseMovement(frmAdd);
                }
                else if (ActiveDialogueID == FrmNodesDistanceDGV.DialogueID)
                {
                    return ActiveDialogueProcessMouseMovement(FrmNodesDistanceDGV1);
                }
                else if (ActiveDialogueID == FrmAddMemberDGV.DialogueID)
                {
                    return ActiveDialogueProcessMouseMovement(FrmCatalogs2.FrmAddMemberDGV1);
                }
                else if (ActiveDialogueID == FrmAddCatenaryDGV.DialogueID)
                {
                    return ActiveDialogueProcessMouseMovement(FrmCatalogs2.FrmAddCatenaryDGV1);
                }
                else if (ActiveDialogueID == FrmAddNodalForceDGV.DialogueID)
                {
                    return ActiveDialogueProcessMouseMovement(FrmCatalogs2.FrmAddNodalForceDGV1);
                }
                else if (ActiveDialogueID == FrmAssignEndConnection.DialogueID)
                {
                    return ActiveDialogueProcessMouseMovement1(FrmCatalogs2.FrmAssignEndConnection1);
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns true only when the highlighted object is a DrGenericMember and the dialogue
        /// accepts it. Nodes, or having nothing highlighted, give false. Unlike the other variant,
        /// it neither checks whether the highlight changed nor refreshes picMain.
        /// </summary>
        private bool ActiveDialogueProcessMouseMovement1(Form frm)
        {
            if (frm == null || frm.IsDisposed)
            {
                return false;
            }

            if (!(frm is IDrawNodeToNode))
            {
                return false;
            }

            IDrawNodeToNode dn = frm as IDrawNodeToNode;
            return DbScreen.Highlighted is DrGenericMember && dn.ProcessHighlighted(DbScreen.Highlighted);
        }

        /// <summary>
        /// Does nothing until the dialogue reports a first node. After that, one of two branches
        /// decides whether the picture needs a refresh.
        /// </summary>
        private bool ActiveDialogueProcessMouseMovement(Form frm)
        {
            if (frm == null || frm.IsDisposed)
            {
                return false;
            }

            if (!(frm is IDrawNodeToNode))
            {
                return false;
            }

            IDrawNodeToNode dn = frm as IDrawNodeToNode;
            if (dn.IsFirstNodeSet())
            {
                // When both nodes are fixed, the rubber-band line is redrawn on every move, and
                // the result stays true so picMain is refreshed.
                bool retVal = dn.IsBothNodesSet();
                if (retVal)
                {
                    dn.DrawRubberBandLine();
                }
                else
                {
                    // With only the first node set, work goes on only when DbScreen.IsChanged
                    // reports true for the current mouse location, and only when the highlighted
                    // object is a node or a member. The dialogue's ProcessHighlighted result then
                    // decides the outcome.
                    retVal = DbScreen.IsChanged(MouseCurrentLocation);
                    if (retVal)
                    {
                        retVal = DbScreen.Highlighted is DrNode || DbScreen.Highlighted is DrGenericMember;
                        if (retVal)
                        {
                            retVal = dn.ProcessHighlighted(DbScreen.Highlighted);
                        }
                    }
                }

                if (retVal)
                {
                    // picMain is repainted only when one of the branches above ended with true.
                    picMain.Refresh();
                    return true;
                }

                return false;
            }

            return false;
        }

        private void mniResetDocking_Click(object sender, EventArgs e)
        {
            // Opens Windows Explorer on the current user's roaming application data folder.
            var p =System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            System.Diagnostics.Process.Start("explorer.exe", p);
        }

        private void mnuBackup_Click(object sender, EventArgs e)
        {
            // Calls SaveToAutoBackup with true.
            DbHasName.SaveToAutoBackup(true);
        }

        /// <summary>
        /// Shows only the members that are connected horizontally to the last selected node, then
        /// resets the view to look down the Z axis. A message is shown and nothing changes when no
        /// node is selected.
        /// </summary>
        private void DisplayHPlanView()
        {
            DrNode drNode = DbScreen.GetLastSelectedNode();
            if (drNode == null)
            {
                MessageBox.Show(
                    "Please select a node at the location where the horizontal plan view will be displayed.");
                return;
            }

            // The undo entry is started before any visibility is touched, and changedList is
            // registered against it at the end.
            DbScreen.UndoProj.InitializeCurrentList("Hide all except qualified");
            ArrayList changedList = new ArrayList();
            foreach (Entity tt in DbScreen.ScreenList())
            {
                if (tt.Visible)
                {
                    // The copy is taken before Visible changes, so it holds the earlier state.
                    // Only entities whose visibility actually flips are recorded.
                    changedList.Add(new Entity(tt));
                    tt.Visible = false;
                }
            }

            // A member that was visible at the start shows up twice in changedList: once visible,
            // from the first loop, and once hidden, as the first loop left it, before it is shown
            // again here.
            foreach (Entity tt in DbGenericMember.GetAllMembersConnectedHorizontallyTo(drNode))
            {
                if (!tt.Visible)
                {
                    changedList.Add(new Entity(tt));
                    tt.Visible = true;
                }
            }

            // The view reset happens before NewDraw so that the redraw uses the new Z view matrix.
            SetZInView(DbScreen.DxDraw1);
            DbScreen.NewDraw();
            DbScreen.AddToPreviousEntityListForUndo(changedList);
        }

        /// <summary>
        /// Makes every screen entity visible. No undo entry is recorded for this change.
        /// </summary>
        private void DisplayAll()
        {
            foreach (Entity entity in DbScreen.ScreenList())
            {
                entity.Visible = true;
            }

            DbScreen.NewDraw();
        }

        private void mniPrintHPlanView_Click(object sender, EventArgs e)
        {
            PrintHPlanView();
        }

        /// <summary>
        /// Draws the horizontal plan for each of one to six selected nodes onto one letter-sized
        /// image, highest elevation first, and shows it in a plot window.
        /// </summary>
        private void PrintHPlanView()
        {
            ArrayList drawnList = ((DbEntityListHasName)DbScreen.Node)
                .GetSelectedList();
            int n = drawnList.Count;
            if (n <= 0 || n > 6)
            {
                MessageBox.Show(
                    "Please select (1 to 6) nodes at the locations where the Horizontal plan views will be displayed.");
                return;
            }

            SortedList drawnSortDesectionElevation = new SortedList();
            foreach (DrNode drNode in drawnList)
            {
                // The key is the negated elevation, so the ascending SortedList puts higher nodes
                // first. Example: Z = 10, 30, 20 gives keys -30, -20, -10, so the order is 30, 20,
                // 10. A node at an elevation already taken is dropped, so only the first of equal
                // elevations is kept.
                if (!drawnSortDesectionElevation.ContainsKey(-drNode.PointT.Z))
                {
                    drawnSortDesectionElevation.Add(-drNode.PointT.Z, drNode);
                }
            }

            drawnList.Clear();
            foreach (DrNode nd in drawnSortDesectionElevation.GetValueList())
            {
                drawnList.Add(nd);
            }

            // n is counted again because dropped duplicates can leave fewer nodes than were
            // selected.
            n = drawnList.Count;
            Size letterPageSizeDx0Original = DrawUtil.GetLetterSizeInPixels(1);
            Size letterPageSizeDx0 = letterPageSizeDx0Original;
            // Up to three nodes are placed one above another in a single column. Four to six nodes
            // use two side-by-side columns of (n + 1) / 2 cells each. Example: n = 5 gives 2 and
            // 3.
            int noRows = 1;
            int noCols = n;
            if (n > 3)
            {
                noRows = 2;
                noCols = (n + 1) / 2;
            }

            Font f = new Font("Courier New", 12);
            var b = new SolidBrush(Color.Black);
            // noRows divides the width and noCols divides the height, so each cell is page width /
            // noRows wide and page height / noCols tall. Example: n = 5 gives cells of half the
            // page width and a third of the page height. n = 2 gives full-width cells that are
            // half the page height.
            letterPageSizeDx0.Width = letterPageSizeDx0Original.Width / noRows;
            letterPageSizeDx0.Height = letterPageSizeDx0Original.Height / noCols;
            // The page image always covers the whole letter size, whatever the number of cells.
            Image image = new Bitmap(letterPageSizeDx0Original.Width, letterPageSizeDx0Original.Height);
            Graphics imageGh = Graphics.FromImage(image);
            imageGh.Clear(DbScreen.BackgroundColor);
            DXDraw dxTemp = DbScreen.DxDraw1;
            // SetTemp here and Restore after the loop bracket all the off-screen drawing.
            // DxScorecardM is set on the static field only until it is cleared after the loop.
            dxTemp.SetTemp();
            DrGenericMember.DxScorecardM = DbScreen.DxScorecardM;
            // The view is set once, at the cell size, and shared by every node's plan.
            SetZInView(dxTemp, letterPageSizeDx0);
            int destX = 0;
            int destY = 0;
            for (int i = 0; i < n; i++)
            {
                destX = 0;
                int r = i;
                int tempR = 0;
                if (noRows > 1)
                {
                    // With two columns, odd indexes go to the right half and i / 2 gives the cell
                    // row. Example: i = 3 lands at x = cell width, row 1. i = 4 lands at x = 0,
                    // row 2.
                    Math.DivRem(i, noRows, out tempR);
                    if (tempR != 0)
                    {
                        destX = letterPageSizeDx0.Width;
                    }

                    r = i / noRows;
                }

                // In the single-column layout r stays equal to i, so each plan sits one cell
                // height below the one before.
                destY = letterPageSizeDx0.Height * r;

                DrNode drNode = (DrNode)drawnList[i];
                ArrayList allConnectedTheSame =
                    DbGenericMember.GetAllMembersConnectedHorizontallyTo(drNode);
                Image image1 =
                    GetImageForDrawScorecardMembers(allConnectedTheSame, dxTemp, letterPageSizeDx0, true);
                
                // The "####0" format rounds to a whole number with no group separators. Example:
                // 123.6 becomes "Elev. = 124 ft".
                string s = "Elev. = " + drNode.PointT.Z.ToString("####0") + " ft";

                // The label is centred across the cell and placed 10 pixels above the cell's
                // bottom edge.
                DrawUtil.DrawString(Graphics.FromImage(image1), s, f, b, letterPageSizeDx0.Width / 2, letterPageSizeDx0.Height - 10,
                        DbScreen.StrFormatCenter, 0);
                imageGh.DrawImageUnscaled(image1, destX, destY);
                // The legend is drawn onto the full page image on every pass of the loop.
                DbScreen.DxScorecardM.DrawLineColorLegend(imageGh);
            }

            // Clears the static scorecard reference and restores the drawing setup before the
            // normal screen is redrawn.
            DrGenericMember.DxScorecardM = null;
            dxTemp.Restore();
            DbScreen.NewDraw();
            new FrmShowCapViewPlots(new Image[] {image}) { Location = Location }.ShowFirst(MainParent);
        }

        /// <summary>
        /// Resizes the drawing to imageSize before fitting the top-down view, so the fit uses the
        /// image's size.
        /// </summary>
        private void SetZInView(DXDraw dx0, Size imageSize)
        {
            dx0.Set(imageSize);
            SetZInView(dx0);
        }

        /// <summary>
        /// Fits the default view, an identity rotation looking down Z, around the amplified XYZ
        /// list of every node. It then copies the resulting view-port matrix to the Direct3D device
        /// so the next render uses it.
        /// </summary>
        private void SetZInView(DXDraw dx0)
        {
            ArrayList allList = DbNode.GetXYZAmplifiedList(true);
            DbScreen.SetViewMatrixToDefaultView(dx0, Matrix.Identity, 0, allList);
            dx0.d3dDevice.Transform.View = dx0.VP.GetDirectXMatrix();
        }

        /// <summary>
        /// A Z rotation of -π/2 gives the X-direction elevation. SetYInView uses a rotation of 0.
        /// </summary>
        private void SetXInView(DXDraw dx0, Size imageSize)
        {
            SetInViewWithZRotation(dx0, imageSize, -(float)(Math.PI / 2));
        }

        private void SetInViewWithZRotation(DXDraw dx0, Size imageSize, double thetaInRad)
        {
            dx0.Set(imageSize);
            SetInViewWithZRotation(dx0, thetaInRad);
        }

        /// <summary>
        /// The combined matrix first turns the model by theta about Z and then tips it by -π/2
        /// about X, giving a horizontal line of sight. TotalRotate records the same angles, (-π/2,
        /// 0, theta), on the screen transform and applies them.
        /// </summary>
        private void SetInViewWithZRotation(DXDraw dx0, double thetaInRad)
        {
            Matrix m1 = Matrix.RotationZ((float)thetaInRad) * Matrix.RotationX(-(float)(Math.PI / 2));
            ArrayList allList = DbNode.GetXYZAmplifiedList(true);
            DbScreen.SetViewMatrixToDefaultView(dx0, m1, 0, allList);
            dx0.VP.SE.TotalRotate = new Double3D(-Math.PI / 2, 0, thetaInRad);
            dx0.VP.SE.PerformTotalRotate();
            // As in SetZInView, the device's view matrix is updated last, from the view port that
            // was just set.
            dx0.d3dDevice.Transform.View = dx0.VP.GetDirectXMatrix();
        }

        private void SetYInView(DXDraw dx0, Size imageSize)
        {
            SetInViewWithZRotation(dx0, imageSize, 0);
        }

        /// <summary>
        /// Draws the given members' scorecard onto a new bitmap of imageSize, filled with the
        /// screen background colour. With drawAxis set, an axis glyph that matches the current
        /// rotation is overlaid at the bottom-left corner.
        /// </summary>
        private Image GetImageForDrawScorecardMembers(ArrayList members, DXDraw dx0, Size imageSize, bool drawAxis)
        {
            Image image = new Bitmap(imageSize.Width, imageSize.Height);
            Graphics imageGh = Graphics.FromImage(image);
            imageGh.Clear(DbScreen.BackgroundColor);
            DbScreen.DrawMemberScorecard(image, imageGh, dx0.VP.SE, members);
            if (drawAxis)
            {
                DrawUtil.ImagesOverlapedAtBottomLeftCorner(image, imageGh,
                        ScreenAxis.GetAxisImage(dx0.VP.SE.RotationMatrix, DbScreen.DefaultColor));
            }

            return image;
        }

        private void mniPrintCurrent_Click(object sender, EventArgs e)
        {
            PrintCurrentView();
        }

        private void PrintCurrentView()
        {
            // Cloning keeps the stamp that follows off the picture shown on screen.
            Image im = (Image)picMain.Image.Clone();
            DrawUtil.ImagesCapLogAtBottomRightCorner(im, Color.DarkGray);
            new FrmShowCapViewPlots(new[] { im }) { Location = Location }.ShowFirst(MainParent);
        }

        /// <summary>
        /// Renders a scorecard of every screen entity at the picture box size, using the live
        /// DxDraw1 without SetTemp. It stamps the image and adds the legend, then clears the static
        /// scorecard reference and redraws.
        /// </summary>
        private void PrintScorecardCurrentView()
        {
            DrGenericMember.DxScorecardM = DbScreen.DxScorecardM;

            ArrayList members = DbScreen.ScreenList();
            Size imageSize = picMain.Size;
            DXDraw dx0 = DbScreen.DxDraw1;
            Image image = GetImageForDrawScorecardMembers(members, dx0, imageSize, true);
            DrawUtil.ImagesCapLogAtBottomRightCorner(image, Color.DarkGray);
            DbScreen.DxScorecardM.DrawLineColorLegend(image);
            new FrmShowCapViewPlots(new[] { image }) { Location = Location }.ShowFirst(MainParent);
            DrGenericMember.DxScorecardM = null;
            DbScreen.ReDraw();
        }

        /// <summary>
        /// Rotates the view to the vertical plane that holds the last two selected leg members and
        /// shows only the members between their legs. A message is shown when fewer than two
        /// members are selected.
        /// </summary>
        private void DisplayVerticalViewFromTwoSelectedMembers()
        {
            ArrayList lastSelectedMembers = DbScreen.GetLastSelectedElements(2);
            if (lastSelectedMembers.Count < 2)
            {
                MessageBox.Show("Must select two leg members of the vertical plan to display first.");
                return;
            }

            ArrayList lastSelected2LegsMembers = new ArrayList();
            // Each selected member is replaced by its leg's members, kept in a SortedList, and
            // lastSelected2LegsMembers keeps the same index order as lastSelectedMembers.
            foreach (DrGenericMember drm in lastSelectedMembers)
            {
                SortedList legMembers = DbScreen.GenericMember.GetLegMembersConnectedTo(drm);
                lastSelected2LegsMembers.Add(legMembers);
            }

            // Two members form exactly one pair, so the result holds one angle key with one
            // orientation.
            SortedList viewArrangementList = PlanViewArrangementList(lastSelectedMembers, lastSelected2LegsMembers, 3);

            ArrayList planViewInformation = (ArrayList)viewArrangementList.GetByIndex(0);
            // In an orientation, X and Y are the pair's indexes into lastSelected2LegsMembers, and
            // Z is the view angle in radians.
            Double3D orientation = (Double3D)planViewInformation[0];

            // The angle passes through float before being widened back to double.
            SetInViewWithZRotation(DbScreen.DxDraw1, (float)orientation.Z);

            ArrayList list =
                 GetMembersBetween((SortedList)lastSelected2LegsMembers[(int)orientation.X], (SortedList)lastSelected2LegsMembers[(int)orientation.Y]);
            // A null result leaves visibility as it was, although the rotated view has already
            // been applied.
            if (list == null)
            {
                return;
            }

            //Hide all others and display for plan
            DbScreen.UndoProj.InitializeCurrentList("Hide all except qualified");
            // As in the horizontal plan, copies are taken before each change, and a member that
            // starts out visible gets two entries.
            ArrayList changedList = new ArrayList();
            foreach (Entity tt in DbScreen.ScreenList())
            {
                if (tt.Visible)
                {
                    changedList.Add(new Entity(tt));
                    tt.Visible = false;
                }
            }

            foreach (Entity tt in list)
            {
                if (!tt.Visible)
                {
                    changedList.Add(new Entity(tt));
                    tt.Visible = true;
                }
            }

            DbScreen.NewDraw();
            DbScreen.AddToPreviousEntityListForUndo(changedList);
        }

        //Type = 3: all, 1: only X direction plans, 2: yonly Y direction plans
        private void PrintLegViews(int type)
        {
            //Select at postion two corner members from two different legs
            ArrayList lastSelectedMembers = ((DbEntityListHasName)DbScreen.GenericMember).GetSelectedList();
            if (lastSelectedMembers.Count < 2 && lastSelectedMembers.Count > 4)
            {
                MessageBox.Show(
                    "Select At least two cornor leg members (from each of the legs) to show their vertical plans.");
                return;
            }

            //Find all members from the selected memember joints
            ArrayList lastSelected2LegsMembers = new ArrayList();
            foreach (DrGenericMember drm in lastSelectedMembers)
            {
                SortedList legMembers = DbScreen.GenericMember.GetLegMembersConnectedTo(drm);
                lastSelected2LegsMembers.Add(legMembers);
            }

            //Create all possible angle & add orientation to the list
            SortedList viewArrangementList = PlanViewArrangementList(lastSelectedMembers, lastSelected2LegsMembers, 3);

            // Type 1 needs a 90-degree group and type 2 a 0-degree group. Each makes one page. Any
            // other type makes one page for each angle key.
            int num = 0;
            if (type == 1)
            {
                if (viewArrangementList.Contains(90))
                {
                    num = 1;
                }
                else
                {
                    MessageBox.Show("Selected members do not form a vertical plan in X direction.");
                    return;
                }
            }
            else if (type == 2) //Y onlye
            {
                if (viewArrangementList.Contains(0))
                {
                    num = 1;
                }
                else
                {
                    MessageBox.Show("Selected members do not form a vertical plan in Y direction.");
                    return;
                }
            }
            else
            {
                num = viewArrangementList.Count;
            }

            if (num == 0)
            {
                return;
            }

            // As in the horizontal plan, the static scorecard reference and the SetTemp setup last
            // only until the pages are built.
            DrGenericMember.DxScorecardM = DbScreen.DxScorecardM;

            Image[] imList = new Image[num];
            DXDraw dxTemp = DbScreen.DxDraw1;

            Size letterPageSizeDx0 = DrawUtil.GetLetterSizeInPixels(1);
            dxTemp.SetTemp();
            int destX = 0;
            int destY = 0;
            Font f = new Font("Courier New", 14);
            var b = new SolidBrush(Color.Black);
            for (int j = 0; j < num; j++)
            {
                // Keys come out in ascending order. For types 1 and 2, the key is replaced by the
                // fixed angle found earlier.
                int deg = (int)viewArrangementList.GetKey(j);
                string st = null;
                if (type == 1)
                {
                    deg = 90;
                    st = "X Axis View";
                }
                else if (type == 2) //Y only
                {
                    deg = 0;
                    st = "Y Axis View";
                }
                else
                {
                    st = "View Angle = " + deg.ToString() + " Deg";
                }

                // The lookup uses the int angle key. The list holds every leg pair that shares
                // this viewing angle.
                ArrayList aList = (ArrayList)viewArrangementList[deg];
                Image image = new Bitmap(letterPageSizeDx0.Width, letterPageSizeDx0.Height);
                Graphics imageGh = Graphics.FromImage(image);

                int size = aList.Count;
                // The page width is split evenly among the pairs at this angle. Example: two pairs
                // on a page 800 pixels wide give 400-pixel cells.
                Size img1imageSize =
                    new Size(letterPageSizeDx0.Width / size, letterPageSizeDx0.Height);
                // One view setup, sized to the cell, serves every pair at this angle.
                SetInViewWithZRotation(dxTemp, img1imageSize, (float)(deg * Math.PI / 180));

                for (int i = 0; i < size; i++)
                {
                    destX = i * img1imageSize.Width;

                    Double3D orientation = (Double3D)aList[i];
                    ArrayList list = GetMembersBetween(
                               (SortedList)lastSelected2LegsMembers[(int)orientation.X],
                                    (SortedList)lastSelected2LegsMembers[(int)orientation.Y]);

                    // Only the leftmost cell gets the axis glyph.
                    Image image5 =
                                   GetImageForDrawScorecardMembers(
                                           list, dxTemp, img1imageSize, i == 0);
                    imageGh.DrawImageUnscaled(image5, destX, destY);
                }

                int centerAlign = letterPageSizeDx0.Width / 2;
                // The page title is centred 10 pixels above the bottom edge, and the legend is
                // drawn once per page.
                DrawUtil.DrawString(imageGh, st, f, b, centerAlign, letterPageSizeDx0.Height - 10, DbScreen.StrFormatCenter, 0);
                DbScreen.DxScorecardM.DrawLineColorLegend(image);
                imList[j] = image;
            }

            DrGenericMember.DxScorecardM = null;
            dxTemp.Restore();
            DbScreen.NewDraw();
            new FrmShowCapViewPlots((Image[])imList) { Location = Location }.ShowFirst(MainParent);
        }

        /// <summary>
        /// Makes every i &lt; j pair of selected members and splits the pair orientations into
        /// consecutive groups of maxNoOfColumns. Example: four members give six pairs, which with
        /// three columns form two groups of three. Fewer than two members still produce one empty
        /// group.
        /// </summary>
        private ArrayList PlanViewArrangementList0(ArrayList selectedMembers, ArrayList memberGroups,
            int maxNoOfColumns)
        {
            //selectedMembers = corner nodal leg members that are not on the same one-line
            //memberGroups = available leg in each of members in selectedMembers
            int len = selectedMembers.Count;

            //Create all combinations of the plan view arrangement
            ArrayList angleOrientationList = new ArrayList();
            for (int i = 0; i < len - 1; i++)
            {
                for (int j = i + 1; j < len; j++)
                {
                    angleOrientationList.Add(
                        GetPlanViewArrangement(i, j, selectedMembers));
                }
            }

            ArrayList arrangementList = new ArrayList();
            int counter = 0;
            ArrayList ngG = new ArrayList();
            foreach (Double3D orientation in angleOrientationList)
            {
                // ngG is null after a full group is added, so a fresh list is started for the next
                // pair.
                if (ngG == null)
                {
                    ngG = new ArrayList();
                }

                ngG.Add(orientation);
                counter++;
                if (counter == maxNoOfColumns)
                {
                    arrangementList.Add(ngG);
                    ngG = null;
                    counter = 0;
                }
            }

            // Adds the last partial group. It is null here when the pair count divides evenly, so
            // no empty group is added in that case.
            if (ngG != null)
            {
                arrangementList.Add(ngG);
            }

            return arrangementList;
        }

        /// <summary>
        /// Builds every i &lt; j pair of selected members and groups their orientations by viewing
        /// angle in whole degrees. Keys run from 0 to 179, in ascending order. Four members make
        /// 4·3/2 = 6 pairs.
        /// </summary>
        private SortedList PlanViewArrangementList(ArrayList selectedMembers, ArrayList memberGroups,
            int maxNoOfColumns)
        {
            int len = selectedMembers.Count;

            //Create all combinations of the plan view arrangement
            ArrayList angleOrientationList = new ArrayList();
            for (int i = 0; i < len - 1; i++)
            {
                for (int j = i + 1; j < len; j++)
                {
                    angleOrientationList.Add(
                        GetPlanViewArrangement(i, j, selectedMembers));
                }
            }

            SortedList viewArrangementList = new SortedList();
            foreach (Double3D orientation in angleOrientationList)
            {
                // Radians become truncated degrees, then negatives are moved into 0–359 and 180 or
                // more is folded back by 180, because opposite directions look along the same
                // plane. Example: -π/2 gives -90, then 270, then 90. π gives 180, then 0.
                int deg = (int)(orientation.Z / Math.PI * 180);
                if (deg < 0)
                {
                    deg = 360 + deg;
                }

                if (deg >= 180)
                {
                    deg = deg - 180;
                }

                // The indexer gives null for a missing key, so the first orientation at an angle
                // creates its list.
                ArrayList ngG =
                    (ArrayList)viewArrangementList[deg];
                if (ngG == null)
                {
                    ngG = new ArrayList();
                    viewArrangementList.Add(deg, ngG);
                }

                ngG.Add(orientation);
            }

            return viewArrangementList;
        }
    }
}
