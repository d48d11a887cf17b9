/*
 * Turns catalog tree actions into changes to the model display, dialogs, prints or selections.
 * PerformCatalogAction is the entry point: it checks the node, then routes by the node's Tag,
 * which is either an int catalog id or a model object, and by the combo type and action index.
 * Display-default requests go to RunCatalogsView first, and fall back to RunDisplayDefaults only
 * when that returns -2, meaning the id was not handled. Both write display flags on the shared
 * DbScreen, update the node's context-menu check mark and request a redraw. The rest of the file
 * holds menu handlers for load cases, DXF import, node deletion, dummy materials and the
 * active-dialogue id.
 */
using System;
using System.Collections;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Import.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;


namespace com.solvetix.CapView.Forms
{
    /// <summary>
    /// Summary description for frmCapView.
    /// </summary>
    public partial class FrmCapView : Form, IAddAction, IRefresh
    {
        /// <summary>
        /// Sets one display option chosen by the node's text, its parent's text and its int Tag,
        /// then redraws and returns cmbType unchanged. When cmbAction is -1, the option steps to
        /// the next context-menu item and wraps to 0. Otherwise the option is set to cmbAction. In
        /// each branch the Tag is cast straight to int, so those nodes must carry an int id. From
        /// PerformCatalogAction this method is reached only with cmbAction other than -1.
        /// </summary>
        public int RunDisplayDefaults(TreeNode tn, int cmbAction, int cmbType)
        {
            int retVal = cmbType;

            // Step mode. Each option moves up by one and wraps after the last menu item. With 3
            // items, a value of 1 becomes 2, and a value of 2 becomes 0 because 2 < 3 - 1 is
            // false. Boundary reactions and Legend/Label nodes have no branch here, so in this
            // mode they only get the redraw.
            if (cmbAction == -1)
            {
                // The unit-system node is matched by the start of its text, before any parent
                // check, so it is handled whatever its parent is.
                if (tn.Text.StartsWith("Unit System"))
                {
                    // The index also picks the name in UnitSystem.Names, so the menu must not have
                    // more items than that array has names.
                    DbScreen.Unit.Current =
                        DbScreen.Unit.Current < tn.ContextMenu.MenuItems.Count - 1
                            ? DbScreen.Unit.Current + 1
                            : 0;
                    // The chosen unit system is saved by name in the project properties, not by
                    // index.
                    GS.ProjProp.Put(CapPropList.UNIT_SYSTEM, UnitSystem.Names[DbScreen.Unit.Current]);
                    CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.Unit.Current);
                }
                else if (tn.Parent.Text.Equals("Object"))
                {
                    if ((int)tn.Tag == CatalogIds.OBJECT_NODE)
                    {
                        DbScreen.ShowNode = DbScreen.ShowNode < tn.ContextMenu.MenuItems.Count - 1
                            ? DbScreen.ShowNode + 1
                            : 0;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.ShowNode);
                    }
                    else if ((int)tn.Tag == CatalogIds.OBJECT_MEMBER)
                    {
                        DbScreen.ShowMember = DbScreen.ShowMember < tn.ContextMenu.MenuItems.Count - 1
                            ? DbScreen.ShowMember + 1
                            : 0;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.ShowMember);
                    }
                    else if ((int)tn.Tag == CatalogIds.OBJECT_LOAD)
                    {
                        DbScreen.ShowLoad = DbScreen.ShowLoad < tn.ContextMenu.MenuItems.Count - 1
                            ? DbScreen.ShowLoad + 1
                            : 0;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.ShowLoad);
                    }
                    else if ((int)tn.Tag == CatalogIds.OBJECT_WATER_SUEFACE)
                    {
                        DbScreen.ShowWaterSurface = DbScreen.ShowWaterSurface < tn.ContextMenu.MenuItems.Count - 1
                            ? DbScreen.ShowWaterSurface + 1
                            : 0;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.ShowWaterSurface);
                    }
                    else if ((int)tn.Tag == CatalogIds.OBJECT_MUDLINE)
                    {
                        DbScreen.ShowMudline = DbScreen.ShowMudline < tn.ContextMenu.MenuItems.Count - 1
                            ? DbScreen.ShowMudline + 1
                            : 0;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.ShowMudline);
                    }
                    else if ((int)tn.Tag == CatalogIds.OBJECT_BOUNDARY_CONDITION)
                    {
                        // After the boundary-condition option changes, the cached end figures on
                        // DrNode are cleared so the next draw rebuilds them.
                        DbScreen.ShowBoundaryCondition =
                            DbScreen.ShowBoundaryCondition < tn.ContextMenu.MenuItems.Count - 1
                                ? DbScreen.ShowBoundaryCondition + 1
                                : 0;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.ShowBoundaryCondition);
                        DrNode.ClearEndFigures();
                    }
                }
                else if (tn.Parent.Text.Equals("ID"))
                {
                    // ID-label options follow the same step-and-wrap rule as the Object options
                    // above.
                    if ((int)tn.Tag == CatalogIds.ID_OBJECT_SELECTED)
                    {
                        DbScreen.ShowOnlySelectedObjectId =
                            DbScreen.ShowOnlySelectedObjectId < tn.ContextMenu.MenuItems.Count - 1
                                ? DbScreen.ShowOnlySelectedObjectId + 1
                                : 0;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.ShowOnlySelectedObjectId);
                    }
                    else if ((int)tn.Tag == CatalogIds.ID_NODE)
                    {
                        DbScreen.ShowNodeId = DbScreen.ShowNodeId < tn.ContextMenu.MenuItems.Count - 1
                            ? DbScreen.ShowNodeId + 1
                            : 0;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.ShowNodeId);
                    }
                    else if ((int)tn.Tag == CatalogIds.ID_MEMBER)
                    {
                        DbScreen.ShowMemberId = DbScreen.ShowMemberId < tn.ContextMenu.MenuItems.Count - 1
                            ? DbScreen.ShowMemberId + 1
                            : 0;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.ShowMemberId);
                    }
                    else if ((int)tn.Tag == CatalogIds.ID_NODAL_LOAD)
                    {
                        DbScreen.ShowNodalLoadId = DbScreen.ShowNodalLoadId < tn.ContextMenu.MenuItems.Count - 1
                            ? DbScreen.ShowNodalLoadId + 1
                            : 0;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.ShowNodalLoadId);
                    }
                    else if ((int)tn.Tag == CatalogIds.OBJECT_ID_TEXT_SIZE)
                    {
                        DbScreen.DisplayTextSize = DbScreen.DisplayTextSize < tn.ContextMenu.MenuItems.Count - 1
                            ? DbScreen.DisplayTextSize + 1
                            : 0;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.DisplayTextSize);
                    }
                }
            }
            else
            {
                // Direct mode: cmbAction is stored as the option value as it is and is not checked
                // against the menu size.
                if (tn.Text.StartsWith("Unit System"))
                {
                    DbScreen.Unit.Current = cmbAction;
                    GS.ProjProp.Put(CapPropList.UNIT_SYSTEM, UnitSystem.Names[DbScreen.Unit.Current]);
                    CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.Unit.Current);
                }
                else if (tn.Parent.Text.Equals("Object"))
                {
                    if ((int)tn.Tag == CatalogIds.OBJECT_NODE)
                    {
                        DbScreen.ShowNode = cmbAction;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.ShowNode);
                    }
                    else if ((int)tn.Tag == CatalogIds.OBJECT_MEMBER)
                    {
                        DbScreen.ShowMember = cmbAction;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.ShowMember);
                    }
                    else if ((int)tn.Tag == CatalogIds.OBJECT_LOAD)
                    {
                        DbScreen.ShowLoad = cmbAction;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.ShowLoad);
                    }
                    else if ((int)tn.Tag == CatalogIds.OBJECT_WATER_SUEFACE)
                    {
                        DbScreen.ShowWaterSurface = cmbAction;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.ShowWaterSurface);
                    }
                    else if ((int)tn.Tag == CatalogIds.OBJECT_MUDLINE)
                    {
                        DbScreen.ShowMudline = cmbAction;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.ShowMudline);
                    }
                    else if ((int)tn.Tag == CatalogIds.OBJECT_BOUNDARY_CONDITION)
                    {
                        DbScreen.ShowBoundaryCondition = cmbAction;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.ShowBoundaryCondition);
                        DrNode.ClearEndFigures();
                    }
                    else if ((int)tn.Tag == CatalogIds.OBJECT_BOUNDARY_REACTION)
                    {
                        // Action 0 turns reaction display off by clearing the component set. Every
                        // other action needs analysis results.
                        if (cmbAction == 0)
                        {
                            DbScreen.DisplayBoundaryReactions = null;
                        }
                        else
                        {
                            // With no current load step, the largest available step is tried. If
                            // that is still 0 or less, no results exist and a message is shown
                            // instead.
                            if (DbScreen.CurrentLoadStep <= 0)
                            {
                                DbScreen.CurrentLoadStep = LoadCaseUtil.GetMaxLoadStep();
                            }

                            if (DbScreen.CurrentLoadStep > 0)
                            {
                                DbScreen.DisplayBoundaryReactions = new Bool6D();

                                // Actions 1 to 6 each turn on one component, at index cmbAction -
                                // 1. For example, action 3 sets Data[2]. Actions 7 and 8 call the
                                // two-flag Set, and 9 calls the one-flag Set(true). A fresh Bool6D
                                // is made first, so only the chosen components stay on.
                                if (cmbAction == 1)
                                {
                                    DbScreen.DisplayBoundaryReactions.Data[0] = true;
                                }
                                else if (cmbAction == 2)
                                {
                                    DbScreen.DisplayBoundaryReactions.Data[1] = true;
                                }
                                else if (cmbAction == 3)
                                {
                                    DbScreen.DisplayBoundaryReactions.Data[2] = true;
                                }
                                else if (cmbAction == 4)
                                {
                                    DbScreen.DisplayBoundaryReactions.Data[3] = true;
                                }
                                else if (cmbAction == 5)
                                {
                                    DbScreen.DisplayBoundaryReactions.Data[4] = true;
                                }
                                else if (cmbAction == 6)
                                {
                                    DbScreen.DisplayBoundaryReactions.Data[5] = true;
                                }
                                else if (cmbAction == 7)
                                {
                                    DbScreen.DisplayBoundaryReactions.Set(true, false);
                                }
                                else if (cmbAction == 8)
                                {
                                    DbScreen.DisplayBoundaryReactions.Set(false, true);
                                }
                                else if (cmbAction == 9)
                                {
                                    DbScreen.DisplayBoundaryReactions.Set(true);
                                }
                            }
                            else
                            {
                                MessageBox.Show(
                                    "No analysis results are available for the display of boundary reactions. Perform analysis first.");
                            }
                        }

                        // The menu check always follows cmbAction here, including when the results
                        // message was shown.
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, cmbAction);
                    }
                }
                else if (tn.Parent.Text.Equals("ID"))
                {
                    if ((int)tn.Tag == CatalogIds.ID_OBJECT_SELECTED)
                    {
                        DbScreen.ShowOnlySelectedObjectId = cmbAction;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.ShowOnlySelectedObjectId);
                    }
                    else if ((int)tn.Tag == CatalogIds.ID_NODE)
                    {
                        DbScreen.ShowNodeId = cmbAction;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.ShowNodeId);
                    }
                    else if ((int)tn.Tag == CatalogIds.ID_MEMBER)
                    {
                        DbScreen.ShowMemberId = cmbAction;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.ShowMemberId);
                    }
                    else if ((int)tn.Tag == CatalogIds.ID_NODAL_LOAD)
                    {
                        DbScreen.ShowNodalLoadId = cmbAction;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.ShowNodalLoadId);
                        DrNode.ClearEndFigures();
                    }
                    else if ((int)tn.Tag == CatalogIds.OBJECT_ID_TEXT_SIZE)
                    {
                        DbScreen.DisplayTextSize = cmbAction;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.DisplayTextSize);
                    }
                }
                else if (tn.Parent.Text.Equals("Legend/Label"))
                {
                    // The direction text size is stored as a size, not an index. The menu index is
                    // worked back from the stored size, so the check mark matches the value
                    // actually kept.
                    if ((int)tn.Tag == CatalogIds.OBJECT_DISPLAY_LEGEND_AND_LABELS_DIRECTION_TEXT_SIZE)
                    {
                        DbScreen.DisplayCurrentDirectionSize = CatalogsBase.DisplayCurrentDirectionSize(cmbAction);
                        CatalogsBase.CheckContextMenu(tn.ContextMenu,
                            CatalogsBase.DisplayCurrentDirectionIndex(DbScreen.DisplayCurrentDirectionSize));
                    }
                    else if ((int)tn.Tag == CatalogIds.OBJECT_DISPLAY_LEGEND_AND_LABELS_VALUE_LABEL_MAX_IR)
                    {
                        // These two labels are on/off switches: only action 1 turns them on, and
                        // any other value turns them off.
                        DbScreen.LabelMaxIR = cmbAction == 1;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.LabelMaxIR ? 1 : 0);
                    }
                    else if ((int)tn.Tag == CatalogIds.OBJECT_DISPLAY_LEGEND_AND_LABELS_VALUE_LABEL_INELASTIC)
                    {
                        DbScreen.LabelInelastic = cmbAction == 1;
                        CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.LabelInelastic ? 1 : 0);
                    }
                }
            }

            // Every path, including step mode and unmatched nodes, ends with one redraw.
            DbScreen.NewDraw();
            return retVal;
        }

        private void CatalogsResetCmbType(int cmbType)
        {
        }

        /// <summary>
        /// Handles catalog ids for view actions, prints and helper forms. It returns -2 when the id
        /// is not one of them, so the caller can try RunDisplayDefaults. It returns -1 for handled
        /// ids that leave the combo type alone, and cmbType for the nodes-distance close and the
        /// model-view toggle. A Tag that is not an int counts as -1, which matches no id.
        /// </summary>
        public int RunCatalogsView(TreeNode tn, int cmbAction, int cmbType)
        {
            // The label flag is reset before the id is checked, even when the node turns out to be
            // unhandled.
            DbScreen.ShowLabel = 0;

            int value = -1;
            if (tn.Tag is int)
            {
                value = (int)tn.Tag;
            }

            int retVal = -1;

            if (value == CatalogIds.SITE_MODIFY_ASCE10_TYPE_OF_MEMBER)
            {
                DbScreen.NewDraw_ASCE10MemberType(cmbAction);
            }
            else if (value == CatalogIds.SITE_MODIFY_ASCE10_SPECIAL_CODE)
            {
                DbScreen.NewDraw_ASCE10SpecialCodeType(cmbAction);
            }
            else if (value == CatalogIds.SITE_MODIFY_END_RELEASE)
            {
                // Negative actions are ignored here. Action 0 hides end releases. Actions 1, 2 and
                // 3 show them with sizes 2, 4 and 6; for example, action 2 gives code 1 with size
                // 4. Any higher action sets the code to 1 and keeps the last size.
                if (cmbAction >= 0)
                {
                    if (cmbAction == 0)
                    {
                        DbScreen.EndReleaseDrawCode = 0;
                    }
                    else
                    {
                        DbScreen.EndReleaseDrawCode = 1;
                        if (cmbAction == 1)
                        {
                            DbScreen.EndReleaseDrawSize = 2;
                        }
                        else if (cmbAction == 2)
                        {
                            DbScreen.EndReleaseDrawSize = 4;
                        }
                        else if (cmbAction == 3)
                        {
                            DbScreen.EndReleaseDrawSize = 6;
                        }
                    }

                    DbScreen.NewDraw();
                }
            }
            else if (value == CatalogIds.SITE_MODIFY_END_CONNECTION_TYPE_CODE)
            {
                // End-connection and bolt-count displays shut each other off. Turning on
                // connections sets the bolt code to 0 first, and the next branch does the reverse.
                if (cmbAction >= 0)
                {
                    if (cmbAction == 0)
                    {
                        DbScreen.EndConnectionDrawCode = 0;
                    }
                    else
                    {
                        DbScreen.NoOfBoltsDisplayCode = 0;
                        DbScreen.EndConnectionDrawCode = 1;
                    }

                    DbScreen.NewDraw();
                }
            }
            else if (value == CatalogIds.SITE_MODIFY_END_CONNECTION_NO_OF_BOLTS_CODE)
            {
                if (cmbAction >= 0)
                {
                    if (cmbAction == 0)
                    {
                        DbScreen.NoOfBoltsDisplayCode = 0;
                    }
                    else
                    {
                        DbScreen.EndConnectionDrawCode = 0;
                        DbScreen.NoOfBoltsDisplayCode = 1;
                    }

                    DbScreen.NewDraw();
                }
            }
            else if (value == CatalogIds.SITE_MODIFY_SHOW_WIREFRAME_ONLY)
            {
                // Action 0 switches members to the ShowMember_Lor mode. Action 1 changes the mode
                // to 4 only if that mode is still active, so switching off does not undo another
                // member mode picked in the meantime.
                if (cmbAction == 0)
                {
                    DbScreen.ShowMember = DbScreen.ShowMember_Lor;
                }
                else if (cmbAction == 1 && DbScreen.ShowMember == DbScreen.ShowMember_Lor)
                {
                    DbScreen.ShowMember = 4;
                }

                DbScreen.SetDefaultWireframeView();
                DbScreen.NewDraw();
            }
            else if (value == CatalogIds.SITE_MODIFY_SHOW_MEMBER_COLORS)
            {
                // Axial-force colours need a load step with results, found the same way as for
                // boundary reactions. Action 1 goes back to type colouring only when axial-force
                // colouring is the current plot mode.
                if (DbScreen.CurrentLoadStep <= 0)
                {
                    DbScreen.CurrentLoadStep = LoadCaseUtil.GetMaxLoadStep();
                }

                if (DbScreen.CurrentLoadStep > 0)
                {
                    if (cmbAction == 0)
                    {
                        DbScreen.PlotMode = DbScreen.PLOT_MODE_AXIAL_FORCE;
                    }
                    else if (cmbAction == 1 && DbScreen.PlotMode == DbScreen.PLOT_MODE_AXIAL_FORCE)
                    {
                        DbScreen.PlotMode = DbScreen.PLOT_MODE_TYPE;
                    }

                    DbScreen.NewDraw();
                }
                else
                {
                    MessageBox.Show(
                        "No analysis results are available for the display of member axial force colors. Perform analysis first.");
                }
            }
            else if (value == CatalogIds.SITE_MODIFY_SHOW_MEMBER_SECTION_SIZE)
            {
                if (cmbAction == 0)
                {
                    DbScreen.ShowMember = DbScreen.ShowMember_AISCSection;
                }
                else if (cmbAction == 1 && DbScreen.ShowMember == DbScreen.ShowMember_AISCSection)
                {
                    DbScreen.ShowMember = 4;
                }

                DbScreen.SetDefaultWireframeView();
                DbScreen.NewDraw();
            }
            else if (value == CatalogIds.SITE_MODIFY_SHOW_LOAD)
            {
                // Action 0 gives load display 2 with labels on, 1 gives load display 1, and 2
                // hides loads. Action 4 only resets colours from the NFC value list. Action 3 just
                // clears labels and redraws.
                if (cmbAction >= 0)
                {
                    DbScreen.ShowLabel = 0;
                    if (cmbAction == 0)
                    {
                        DbScreen.ShowLoad = 2;
                        DbScreen.ShowLabel = 1;
                    }
                    else if (cmbAction == 1)
                    {
                        DbScreen.ShowLoad = 1;
                    }
                    else if (cmbAction == 2)
                    {
                        DbScreen.ShowLoad = 0;
                    }
                    else if (cmbAction == 4)
                    {
                        DbScreen.ResetColor(DbStatic.NFC.GetList().GetValueList());
                    }

                    DbScreen.NewDraw();
                }
            }
            else if ((value == CatalogIds.SITE_MODIFY_SHOW_DxSCORECARD_DEFAULT))
            {
                if (cmbAction == 0)
                {
                    FrmDxScorecardDefault frmDxScorecardDefault = new FrmDxScorecardDefault();
                    frmDxScorecardDefault.ShowDialog();
                }
            }
            else if ((value == CatalogIds.SITE_MODIFY_SHOW_PRINT_SCORECARD_CURRENT_VIEW))
            {
                if (cmbAction == 0)
                {
                    PrintScorecardCurrentView();
                }
            }
            else if ((value == CatalogIds.SITE_MODIFY_SHOW_PRINT_HPLAN_CURRENT_VIEW))
            {
                if (cmbAction == 0)
                {
                    PrintHPlanView();
                }
            }
            else if ((value == CatalogIds.SITE_MODIFY_SHOW_PRINT_X_LEG_VIEW))
            {
                if (cmbAction == 0)
                {
                    PrintLegViews(0);
                }
            }
            else if ((value == CatalogIds.SITE_MODIFY_SHOW_PRINT_Y_LEG_VIEW))
            {
                if (cmbAction == 0)
                {
                    PrintLegViews(1);
                }
            }
            else if ((value == CatalogIds.SITE_MODIFY_SHOW_PRINT_Z_LEG_VIEW))
            {
                if (cmbAction == 0)
                {
                    PrintLegViews(2);
                }
            }
            else if ((value == CatalogIds.SITE_MODIFY_SHOW_DXSCORECARD_VIEW))
            {
                if (cmbAction == 0)
                {
                    PrintScorecardCurrentView();
                }
            }
            else if ((value == CatalogIds.SITE_MODIFY_SHOW_DRAW_HPLAN))
            {
                if (cmbAction == 0)
                {
                    DisplayHPlanView();
                }
            }
            else if ((value == CatalogIds.SITE_MODIFY_SHOW_DRAW_VPLAN_FROM_TWO_TAG_MEMBERS))
            {
                if (cmbAction == 0)
                {
                    DisplayVerticalViewFromTwoSelectedMembers();
                }
            }
            else if ((value == CatalogIds.SITE_MODIFY_SHOW_DRAW_ALL))
            {
                if (cmbAction == 0)
                {
                    DisplayAll();
                }
            }
            else if ((value == CatalogIds.SITE_NODES_DISTANCE))
            {
                // Action 1 closes the nodes-distance form and returns cmbType. Action 0 opens it
                // or refreshes it. This branch returns straight away, so the fall-through return
                // below is not used.
                if	(cmbAction == 1)
				{
					CloseMainFrameForm(FrmNodesDistanceDGV1);
					retVal = cmbType;
				}
				else if (cmbAction == 0)
				{ 
					// A new form is built only when none exists or the old one was disposed. The
					// current selection is passed to the new form, while a form that is still open
					// is refreshed with SetAfter.
					if(FrmNodesDistanceDGV1==null || FrmNodesDistanceDGV1.IsDisposed)
					{
						FrmNodesDistanceDGV1 = new FrmNodesDistanceDGV(this);
						SelectedItemsInfoToAdd(FrmNodesDistanceDGV1);
					}
					else
					{
						FrmNodesDistanceDGV1.SetAfter();
					}
				}

                return retVal;
            }
            else if ((value == CatalogIds.SITE_MODELVIEW_FORM))
            {
                // Action 1 shows the model view, and any other non-negative action hides it. The
                // check mark is then read back from Visible, not from cmbAction.
                if (cmbAction >= 0)
                {
                    if (cmbAction == 1)
                    {
                        DbScreen.DxDraw1.Visible = true;
                    }
                    else
                    {
                        DbScreen.DxDraw1.Visible = false;
                    }

                    CatalogsBase.CheckContextMenu(tn.ContextMenu, DbScreen.DxDraw1.Visible ? 1 : 0);
                    DbScreen.NewDraw();
                    retVal = cmbType;
                }
            }
            else
            {
                // Signals the caller that this id is not a view action, so it may be treated as a
                // display default.
                return -2;
            }

            return retVal;
        }

        /// <summary>
        /// Main entry for a catalog tree action. It returns -1 without doing anything when
        /// mniOpenProject is enabled, when the node is null or when its Tag is null. Otherwise it
        /// returns cmbType, or the value passed back by the display-default path. The branches are
        /// tried in a fixed order: the default view first, then the display-default combo type,
        /// ASCE 10 ids, rename (action 0), and finally select or hide for all other actions.
        /// </summary>
        public int PerformCatalogAction(TreeNode tn, int cmbAction, int cmbType)
        {
            int retVal = -1;

            if (mniOpenProject.Enabled || tn == null)
            {
                return retVal;
            }

            if (tn.Tag == null)
            {
                return retVal;
            }

            // Object tags such as DrGroup leave value at -1, so they never match a catalog id and
            // reach the object branches below.
            int value = -1;
            if (tn.Tag is int)
            {
                value = (int)tn.Tag;
            }

            retVal = cmbType;

            if (value == CatalogIds.SITE_MODIFY_DEFAULT_VIEW)
            {
                DbScreen.NewDraw_Default();
            }
            else if (cmbType == FrmCatalogs2.Get_Display_Default_Values()) //sets display default values+
            {
                // RunCatalogsView runs first. Only an unhandled id (-2) with a real action goes on
                // to RunDisplayDefaults. With action -1 the -2 is returned as it is.
                retVal = RunCatalogsView(tn, cmbAction, cmbType);
                if (retVal == -2 && cmbAction != -1)
                {
                    retVal = RunDisplayDefaults(tn, cmbAction, cmbType);
                }
            }
            // ASCE 10 code types of the member code check forms
            else if (value == CatalogIds.SITE_MODIFY_ASCE10_TYPE_OF_MEMBER)
            {
                DbScreen.NewDraw_ASCE10MemberType(cmbAction);
            }
            else if (value == CatalogIds.SITE_MODIFY_ASCE10_SPECIAL_CODE)
            {
                DbScreen.NewDraw_ASCE10SpecialCodeType(cmbAction);
            }
            else if (cmbAction == 0) //replace object name with selected item name
            {
                #region --Object name replace

                // The specific tag types are checked before the general HasName test, so a tag
                // that matches both goes to its own handler.
                if (tn.Tag is DrNodalForceCase)
                {
                    ReplaceNodalForceCaseName(tn.Tag as DrNodalForceCase);
                }
                else if (tn.Tag is DrGroup)
                {
                    ReplaceMemberGroupName(tn.Tag as DrGroup);
                }
                else if (tn.Tag is HasName)
                {
                    DragDropReplace(tn.Tag as HasName);
                }
                else
                {
                    DragDropReplace(tn, cmbAction, cmbType);
                }

                #endregion
            }
            else //select objects from database, or hide matched ones for 6 & 7
            {
                // Actions 6 and 7 hide the items that match the node instead of selecting them.
                // The flag passed on is true for 7 and false for 6.
                if (tn.Tag is DrNodalForceCase && (cmbAction == 6 || cmbAction == 7))
                {
                    HideMatchedNodalForces(tn.Tag as DrNodalForceCase, cmbAction == 7);
                }
                else if (tn.Tag is DrNodalForceCase)
                {
                    SelectNodalForces(tn.Tag as DrNodalForceCase, cmbAction);
                }
                else if (tn.Tag is DrGroup && (cmbAction == 6 || cmbAction == 7))
                {
                    HideMatchedGroup(tn.Tag as DrGroup, cmbAction == 7);
                }
                else if (tn.Tag is DrGroup)
                {
                    DragDropSelect(tn.Tag as DrGroup, cmbAction);
                }
                else if (tn.Tag is HasName && (cmbAction == 6 || cmbAction == 7))
                {
                    HideMatchedGenericMembers(tn.Tag as HasName, cmbAction == 7);
                }
                else if (tn.Tag is HasName)
                {
                    DragDropSelect(tn.Tag as HasName, cmbAction);
                }
                else if ((cmbAction == 6 || cmbAction == 7) && value != CatalogIds.SITE_TAG_NODE &&
                         value != CatalogIds.SITE_UNTAGGED_MEMBER && value != CatalogIds.SITE_TAGGED_MEMBER)
                {
                    // Tag-node and tagged or untagged member ids are left out of hiding, so
                    // actions 6 and 7 on them fall through to DragDropSelect.
                    HideMatched(tn, cmbAction == 7, cmbType);
                }
                else
                {
                    DragDropSelect(tn, cmbAction, cmbType);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Opens the static-load editor only when the folder for the current load case exists, and
        /// does nothing otherwise.
        /// </summary>
        private void mniEditLcStatLoads_Click(object sender, EventArgs e)
        {
            string lcPath = LoadCaseUtil.GetLoadCaseFullName();
            if (LoadCaseUtil.doesLoadCaseFolderExist(lcPath))
            {
                FrmEditLcStaticLoads frm = new FrmEditLcStaticLoads(lcPath);
                frm.ShowDialog();
            }
        }

        private void mniCatalog_Click(object sender, EventArgs e)
        {
            OpenCatalogs2(true);
        }

        private void mniDxfImport_Click(object sender, EventArgs e)
        {
            OpenDxfImportDialogue(null);
        }

        /// <summary>
        /// A null file name is passed when the dialog is opened from the menu. After OK, the schema
        /// is updated and the model opened; if that reports false, the redraw is skipped.
        /// </summary>
        private void OpenDxfImportDialogue(string fileName)
        {
            FrmImportAutoCadDxf frm = new FrmImportAutoCadDxf(fileName);
            DialogResult dr = frm.ShowDialogAt(MainParent);
            if (dr.Equals(DialogResult.OK))
            {
                bool dialogResult = UpdateSchemaAndOpenModel(true, false, true);
                if (!dialogResult)
                {
                    return;
                }
                DbScreen.DrawOriginal(DbScreen.DxDraw1);
            }
        }
        /// <summary>
        /// Runs the ASCE 10 check with false as the first argument, and only when
        /// HasValidLoadCaseData passes.
        /// </summary>
        private void mniASCE10Direct_Click(object sender, EventArgs e)
        {
            if (HasValidLoadCaseData())
            {
                string lcPath = LoadCaseUtil.GetLoadCaseFullName();
                PerformASCE10Check(false, lcPath);
            }
        }

        /// <summary>
        /// The undo entry is started before the deletion and added after it, so the whole node
        /// removal is one undo step.
        /// </summary>
        private void mniDeleteNodes1_Click(object sender, EventArgs e)
        {
            if (HasSelectedNodes())
            {
                DbScreen.UndoProj.InitializeCurrentList("Delete Selected Nodes");
                DbScreen.DeleteSelectedNodes();
                DbScreen.UndoProj.AddToUndoList();
            }
        }

        /// <summary>
        /// Removes only the slaving data, passing true, and starts no undo entry here.
        /// </summary>
        private void mniDeleteNodesSlaving_Click(object sender, EventArgs e)
        {
            if (HasSelectedNodes())
            {
                DbScreen.DeleteSelectedNodesSlaving(true);
            }
        }


        /// <summary>
        /// Slaving data is removed, passing false, before the nodes themselves. Both deletions go
        /// into one undo step.
        /// </summary>
        private void mniDelNodeAndSlav_Click(object sender, EventArgs e)
        {
            if (HasSelectedNodes())
            {
                DbScreen.UndoProj.InitializeCurrentList("Delete Selected Node Slaving Properties");
                DbScreen.DeleteSelectedNodesSlaving(false);
                DbScreen.DeleteSelectedNodes();
                DbScreen.UndoProj.AddToUndoList();
            }
        }

        private void mniRestE_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies to the members selected at the time of the click. The undo manager is passed so
        /// the material change can be undone.
        /// </summary>
        private void mniToDummyMat_Click(object sender, EventArgs e)
        {
            ArrayList selectedGMList = DbScreen.GenericMember.GetSelectedList();
            DbScreen.GenericMember.UpdateToDummyMaterial(selectedGMList, DbScreen.UndoProj);
        }

        /// <summary>
        /// Works like the dummy-material change above, on the current selection and with the same
        /// undo manager.
        /// </summary>
        private void mniFromDummyMaterial_Click(object sender, EventArgs e)
        {
            ArrayList selectedGMList = DbScreen.GenericMember.GetSelectedList();
            DbScreen.GenericMember.RestoreFromDummyMaterial(selectedGMList, DbScreen.UndoProj);
        }

        /// <summary>
        /// Calls SelectDummyMaterial with false.
        /// </summary>
        private void mniWithDummyMaterial_Click(object sender, EventArgs e)
        {
            DbScreen.GenericMember.SelectDummyMaterial(false);
        }

        private void mniSecReduction_Click(object sender, EventArgs e)
        {
            ProcessEdgeAndThicknessLoss();
        }

        /// <summary>
        /// The load form opens only when members are selected. It gets the water data of the load
        /// case and is set to the wind load type.
        /// </summary>
        private void mniGenerateWindLoad_Click(object sender, EventArgs e)
        {
            if (HasSelectedMembers())
            {
                new FrmMemberCurrentLoad(DbScreen.LoadCaseWaterData, LoadCaseStaticConstants.LOAD_TYPE_WIND).ShowAt(
                    MainParent);
            }
        }

        /// <summary>
        /// The selection is cleared first so that only members matching the current load step are
        /// left selected. Kind 0 is used here, and kind 1 in the tension handler below.
        /// </summary>
        private void mniSelectCompression_Click(object sender, EventArgs e)
        {
            DbScreen.GenericMember.ClearSelectedList();
            DbScreen.SelectMemberFromAxialForceType(DbScreen.CurrentLoadStep, 0);
        }

        private void mniSelectTension_Click(object sender, EventArgs e)
        {
            DbScreen.GenericMember.ClearSelectedList();
            DbScreen.SelectMemberFromAxialForceType(DbScreen.CurrentLoadStep, 1);
        }

        // Ensures that no more than one FrmCapBase form is opened at a time.
        public void ActiveDialogueEnter(int dialogueID)
        {
            ActiveDialogueID = dialogueID;
        }

        /// <summary>
        /// The id is released only when the dialogue that exits is the one recorded as active. A
        /// late exit from an older dialogue therefore does not change the id a newer one has set.
        /// </summary>
        public void ActiveDialogueExit(int dialogueID)
        {
            if (ActiveDialogueID == dialogueID)
            {
                AssignActiveDialogueIDDifferentFrom(dialogueID);
            }
        }
    }
}
